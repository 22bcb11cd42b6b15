/*
 * Holds one role of a customer together with its list of role-permission links, and saves it
 * through WELBERIA.Role and RolePermissionAssoc. Get and GetAll load the role row, load its
 * customer by ID and then load its links, whose role property points back at the loading Role
 * object. Add, Update and Remove touch only the role row. ADD, UPDATE and REMOVE open a
 * SqlConnection, start a transaction and handle the role row and its links together before
 * committing. The REMOVE overload that takes a connection and transaction joins a transaction the
 * caller owns, and the data methods log exceptions through ExceptionLog and return a bool.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;

using WELBERIA;

namespace OBRITO
{
    /// <summary>
    /// Equality covers the five role fields plus the link IDs; GetHashCode and Equals(object) are
    /// not overridden here.
    /// </summary>
    public class Role : IEquatable<Role>
    {
        #region Constants

        /// <summary>
        /// Public, unlike the Permission limits; the setter accepts up to 64 characters and throws
        /// on 65.
        /// </summary>
        public const long RoleName_Length = 64;
        public const long RoleDescription_Length = 256;

        #endregion Constants

        #region Protected Variables

        private long _RoleID;
        private Customer _customer;
        private string _RoleName;
        private string _RoleDescription;
        private bool _RoleEnable;
        /// <summary>
        /// Links from this role to its permissions. ADD and UPDATE insert each entry, and each
        /// entry's own role property supplies the RoleID it is saved under.
        /// </summary>
        private List<RolePermissionAssoc> _PermissionList;

        #endregion Protected Variables

        #region Public Variables/Properties (an alias for Protected Variables)

        public long RoleID
        {
            get { return _RoleID; }
        }

        public Customer customer
        {
            get { return _customer; }
            set { _customer = value; }
        }

        public string RoleName
        {
            get { return _RoleName; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentNullException("Role Name field is required.");

                if (value.Length > RoleName_Length)
                    throw new ArgumentOutOfRangeException("Role Name length exceeded limit of " + RoleName_Length.ToString() + " characters."); 

                _RoleName = value;
            }
        }

        public string RoleDescription
        {
            get { return _RoleDescription; }
            set 
            {
                if (value.Length > RoleDescription_Length)
                    throw new ArgumentOutOfRangeException("Role Description length exceeded limit of " + RoleDescription_Length.ToString() + " characters.");
  
                _RoleDescription = value;
            }
        }

        public bool RoleEnable
        {
            get { return _RoleEnable; }
            set { _RoleEnable = value; }
        }

        /// <summary>
        /// The setter stores the given list itself; no copy is made, so later changes to that list
        /// show here.
        /// </summary>
        public List<RolePermissionAssoc> PermissionList
        {
            get { return _PermissionList; }
            set { _PermissionList = value; }
        }

        /// <summary>
        /// Loads every user of this role's customer with User.GetAll and keeps those whose role ID
        /// equals RoleID, so its cost grows with the customer's users, not with the role's.
        /// </summary>
        public List<User> GetUserList()
        {
            List<User> newUserList = new List<User>();
            List<User> newRoleUserList = new List<User>();

            User tempUser = new User();
            tempUser.GetAll(customer, out newUserList);

            foreach (User user in newUserList)
            {
                if (user.role.RoleID == RoleID)
                    newRoleUserList.Add(user);
            }

            return newRoleUserList;
        }

        #endregion Public Variables/Properties (an alias for Protected Variables)

        #region Constructor(s)/Destructor

        public Role()
        {
            _RoleID = 0;
            _customer = new Customer();
            _RoleName = string.Empty;
            _RoleDescription = string.Empty;
            _RoleEnable = false;
            _PermissionList = new List<RolePermissionAssoc>();
        }

        /// <summary>
        /// Stores newPermissionList as given rather than copying it, and assigns the name and
        /// description fields directly, bypassing the setter checks.
        /// </summary>
        public Role(long newRoleID, Customer newCustomer, string newRoleName, string newRoleDescription, bool newRoleEnable, List<RolePermissionAssoc> newPermissionList)
        {
            _RoleID = newRoleID;
            customer = newCustomer;
            _RoleName = newRoleName;
            _RoleDescription = newRoleDescription;
            _RoleEnable = newRoleEnable;
            _PermissionList = newPermissionList;
        }

        /// <summary>
        /// Shares the source's PermissionList object, so Clone gives a role whose link list is the
        /// same list as the original's; adding or removing a link through either changes both.
        /// </summary>
        public Role(Role newRole)
        {
            _RoleID = newRole.RoleID;
            _customer = newRole.customer;
            _RoleName = newRole.RoleName;
            _RoleDescription = newRole.RoleDescription;
            _RoleEnable = newRole.RoleEnable;
            _PermissionList = newRole.PermissionList;
        }

        public Role Clone()
        {
            return new Role(this);
        }

        #endregion Constructor(s)/Destructor

        #region IEquatable Members

        /// <summary>
        /// A null argument throws on first access and is turned into false by the catch. Customers
        /// compare by customerID only.
        /// </summary>
        public bool Equals(Role testRole)
        {
            try
            {
                if (RoleID != testRole.RoleID)
                    return false;

                if (customer.customerID != testRole.customer.customerID)
                    return false;

                if (RoleName != testRole.RoleName)
                    return false;

                if (RoleDescription != testRole.RoleDescription)
                    return false;

                if (RoleEnable != testRole.RoleEnable)
                    return false;

                if (PermissionList.Count != testRole.PermissionList.Count)
                    return false;

                // Permission links are compared in order by their IDs.
                int i = 0;
                // For example, ID lists [5, 7] and [7, 5] have equal counts but differ at index 0,
                // so the result is false.
                foreach (RolePermissionAssoc tempRolePermissionAssoc in PermissionList)
                {
                    if (testRole.PermissionList[i].rolePermissionID != tempRolePermissionAssoc.rolePermissionID)
                        return false;

                    i++;
                }
            }
            catch (Exception ex)
            {
                string strFunctionName = "OBRITO.Role.Equals()";
                ExceptionLog.AddExceptionLog(ex, strFunctionName);
                return false;
            }

            return true;
        }

        #endregion IEquatable Members

        #region Business Logic Methods

        /// <summary>
        /// Each role row costs one call to load the customer and, through
        /// RolePermissionAssoc.GetAll, one call per link to load its permission. If the links fail
        /// to load, the role is still added with the empty list from the default constructor. A
        /// throw partway leaves earlier roles in the list and returns false.
        /// </summary>
        public bool GetAll(Customer newCustomer, out List<Role> newRoleList)
        {
            bool retVal = false;
            newRoleList = new List<Role>();

            try
            {
                DataTable dataTable = new WELBERIA.Role().GetAll(newCustomer.customerID);

                foreach (DataRow dr in dataTable.Rows)
                {
                    long newRoleID = Convert.ToInt64(dr["RoleID"].ToString());
                    long newCustomerID = Convert.ToInt64(dr["CustomerID"].ToString());
                    string newRoleName = dr["RoleName"].ToString();
                    string newRoleDescription = dr["RoleDesc"].ToString();
                    bool newRoleEnable = Convert.ToBoolean(dr["RoleEnable"].ToString());

                    Role tempRole = new Role();
                    tempRole._RoleID = newRoleID;
                    // Fills the default-constructed Customer; the result of Get is not checked.
                    tempRole.customer.Get(newCustomerID);
                    tempRole.RoleName = newRoleName;
                    tempRole.RoleDescription = newRoleDescription;
                    tempRole.RoleEnable = newRoleEnable;

                    List<RolePermissionAssoc> newPermissionList = new List<RolePermissionAssoc>();
                    RolePermissionAssoc rolePermissionAssoc = new RolePermissionAssoc();
                    // Passing tempRole makes each loaded link's role property point to this same
                    // object, so the role and its links reference each other.
                    if (rolePermissionAssoc.GetAll(tempRole, out newPermissionList))
                    {
                        tempRole.PermissionList = newPermissionList;
                    }

                    newRoleList.Add(tempRole);
                }

                retVal = true;
            }
            catch (Exception ex)
            {
                string strFunctionName = "OBRITO.Role.GetAll(" + newCustomer.customerID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strFunctionName);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Reads only the first row; a null table or no row returns false with the fields
        /// unchanged. The parameter hides the RoleID property, so the catch logs the requested ID.
        /// </summary>
        public bool Get(long RoleID)
        {
            bool retVal = false;

            try
            {
                DataTable dataTable = new WELBERIA.Role().Get(RoleID);

                if (dataTable == null) return false;
                if (dataTable.Rows == null) return false;
                if (dataTable.Rows.Count > 0)
                {
                    long newRoleID = Convert.ToInt64(dataTable.Rows[0]["RoleID"].ToString());
                    long newCustomerID = Convert.ToInt64(dataTable.Rows[0]["CustomerID"].ToString());
                    string newRoleName = dataTable.Rows[0]["RoleName"].ToString();
                    string newRoleDescription = dataTable.Rows[0]["RoleDesc"].ToString();
                    bool newRoleEnable = Convert.ToBoolean(dataTable.Rows[0]["RoleEnable"].ToString());

                    _RoleID = newRoleID;
                    customer.Get(newCustomerID);
                    RoleName = newRoleName;
                    RoleDescription = newRoleDescription;
                    RoleEnable = newRoleEnable;
                    List<RolePermissionAssoc> newPermissionList = new List<RolePermissionAssoc>();
                    RolePermissionAssoc rolePermissionAssoc = new RolePermissionAssoc();
                    // If the links fail to load, PermissionList keeps whatever list it held before
                    // this call, not an empty one.
                    if (rolePermissionAssoc.GetAll(this, out newPermissionList))
                        PermissionList = newPermissionList;
                    retVal = true;
                }
            }
            catch (Exception ex)
            {
                string strFunctionName = "OBRITO.Role.Get(" + RoleID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strFunctionName);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Inserts only the role row; the links in PermissionList are not saved. RoleID is set and
        /// true returned only on return code 0.
        /// </summary>
        public bool Add()
        {
            bool retVal = false;

            try
            {
                long newRoleID = 0;

                if (new WELBERIA.Role().Add(customer.customerID, RoleName, RoleDescription, RoleEnable, out newRoleID) == 0)
                {
                    _RoleID = newRoleID;
                    retVal = true;
                }
            }
            catch (Exception ex)
            {
                string strFunctionName = "OBRITO.Role.Add(" + RoleName + ", " + RoleDescription + ", " + RoleEnable.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strFunctionName);
                retVal = false;
            }

            return retVal;
        }
        /// <summary>
        /// Inserts the role and then every link in PermissionList in one transaction, committing
        /// only when all succeed. Each early false return still reaches finally, which closes and
        /// disposes the connection.
        /// </summary>
        public bool ADD()
        {
            // Initialize the connection
            SqlConnection conn = null;
            SqlTransaction transaction = null;
            bool retVal = false;

            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                transaction = conn.BeginTransaction();

                long newRoleID = 0;

                // A nonzero return code from the data layer means the insert failed, as in Add.
                if (new WELBERIA.Role().Add(conn, transaction, customer.customerID, RoleName, RoleDescription, RoleEnable, out newRoleID) != 0)
                {
                    transaction.Rollback();
                    return false;
                }
                // Set before the links are added, because each link reads its role's RoleID when
                // it is inserted.
                _RoleID = newRoleID;

                // A link is saved under the new ID only if its role property is this Role object;
                // a link pointing to another Role instance sends that instance's RoleID. An empty
                // list commits just the role.
                foreach (RolePermissionAssoc tempRolePermissionAssoc in PermissionList)
                {
                    // Add on a link catches its own exceptions, so a failed link is detected by
                    // its result and rolls back the transaction.
                    if (!tempRolePermissionAssoc.Add(conn, transaction))
                    {
                        transaction.Rollback();
                        return false;
                    }
                }

                // retVal becomes true only after Commit returns, so a Commit that throws leaves it
                // false.
                transaction.Commit();
                retVal = true;
            }
            catch (SqlException sqlex)
            {
                // If Open or BeginTransaction throws, transaction is still null and there is
                // nothing to roll back. The connection is closed in finally.
                if (transaction != null)
                    transaction.Rollback();
                string strFunctionName = "OBRITO.Role.ADD(" + customer.customerID.ToString() + ", " + RoleName + ", " + RoleDescription + ", " + RoleEnable.ToString() + ")";
                ExceptionLog.AddExceptionLog(sqlex, strFunctionName);
            }
            catch (Exception ex)
            {
                string strFunctionName = "OBRITO.Role.ADD(" + customer.customerID.ToString() + ", " + RoleName + ", " + RoleDescription + ", " + RoleEnable.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strFunctionName);
                retVal = false;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }

            return retVal;
        }

        /// <summary>
        /// Writes the role row by RoleID only; the links are untouched, and true means only that
        /// the call did not throw.
        /// </summary>
        public bool Update()
        {
            bool retVal = false;

            try
            {
                new WELBERIA.Role().Update(RoleID, customer.customerID, RoleName, RoleDescription, RoleEnable);
                retVal = true;
            }
            catch (Exception ex)
            {
                string strFunctionName = "OBRITO.Role.Update(" + RoleID.ToString() + ", " + RoleName + ", " + RoleDescription + ", " + RoleEnable.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strFunctionName);
                retVal = false;
            }

            return retVal;
        }
        /// <summary>
        /// Replaces the role's links in the database by deleting the current ones, updating the
        /// role row and inserting every entry of PermissionList, all in one transaction committed
        /// at the end.
        /// </summary>
        public bool UPDATE()
        {
            // Initialize the connection
            SqlConnection conn = null;
            SqlTransaction transaction = null;
            bool retVal = false;

            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                transaction = conn.BeginTransaction();

                //remove current role permission list
                //in order to re-assign a new set of
                //role permission to the same role
                List<RolePermissionAssoc> newCurrentRolePermissionAssoc = new List<RolePermissionAssoc>();
                // The GetAll call below takes neither conn nor transaction and looks links up by
                // this role's RoleID, so the links deleted come from the database, not from
                // PermissionList.
                RolePermissionAssoc tempCurrentRolePermissionAssoc = new RolePermissionAssoc();

                //get all the permissions of the current role
                //and then remove the permissions from role
                tempCurrentRolePermissionAssoc.GetAll(this, out newCurrentRolePermissionAssoc);
                foreach (RolePermissionAssoc tempRolePermissionAssoc in newCurrentRolePermissionAssoc)
                {
                    //do not create new transaction
                    //use the connection and transaction
                    //previously opened for this method
                    retVal = tempRolePermissionAssoc.Remove(conn, transaction);
                }

                //resume update on Role
                new WELBERIA.Role().Update(conn, transaction, RoleID, customer.customerID, RoleName, RoleDescription, RoleEnable);
                retVal = true;
                //re-assign a new set of permissions to the role
                foreach (RolePermissionAssoc tempRolePermissionAssoc in PermissionList)
                {
                    // Each Add stores a fresh rolePermissionID in its entry, so the entries in
                    // PermissionList carry the new keys after this loop; an entry's role property
                    // must be this role for its RoleID to match.
                    retVal = tempRolePermissionAssoc.Add(conn, transaction);
                }

                transaction.Commit();
            }
            catch (SqlException sqlex)
            {
                // A SqlException rolls back all link changes and the method reports failure.
                if (transaction != null)
                    transaction.Rollback();
                retVal = false;
                string strFunctionName = "OBRITO.Role.UPDATE(" + RoleID.ToString() + ", " + RoleName + ", " + RoleDescription + ", " + RoleEnable.ToString() + ")";
                ExceptionLog.AddExceptionLog(sqlex, strFunctionName);
            }
            catch (Exception ex)
            {
                string strFunctionName = "OBRITO.Role.UPDATE(" + RoleID.ToString() + ", " + RoleName + ", " + RoleDescription + ", " + RoleEnable.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strFunctionName);
                retVal = false;
            }
            finally
            {
                // If the SqlConnection constructor throws, conn is null.
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            return retVal;
        }
        /// <summary>
        /// Deletes the role row by RoleID only; its links are not touched.
        /// </summary>
        public bool Remove()
        {
            bool retVal = false;

            try
            {
                new WELBERIA.Role().Remove(RoleID);
                retVal = true;
            }
            catch (Exception ex)
            {
                string strFunctionName = "OBRITO.Role.Remove(" + RoleID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strFunctionName);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Deletes the role and its links in one transaction that this method opens, commits and
        /// closes.
        /// </summary>
        public bool REMOVE()
        {
            // Initialize the connection
            SqlConnection conn = null;
            SqlTransaction transaction = null;
            bool retVal = false;

            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                transaction = conn.BeginTransaction();

                // remove all related record in RolePermissionAssoc
                foreach (RolePermissionAssoc tempRolePermissionAssoc in PermissionList)
                {
                    // Only links held in PermissionList are deleted, so the list must be loaded,
                    // as Get does, for every link to go. Each link's Remove catches its own
                    // exceptions, so only a failure from the role delete or Commit reaches the
                    // catch blocks here.
                    retVal = tempRolePermissionAssoc.Remove(conn, transaction);
                }

                // Runs after the links are gone and inside the same transaction; a SqlException
                // from it or from Commit rolls everything back.
                new WELBERIA.Role().Remove(conn, transaction, RoleID);
                retVal = true;

                transaction.Commit();
            }
            catch (SqlException sqlex)
            {
                if (transaction != null)
                    transaction.Rollback();
                retVal = false;
                string strFunctionName = "OBRITO.Role.REMOVE(" + RoleID.ToString() + ")";
                ExceptionLog.AddExceptionLog(sqlex, strFunctionName);
            }
            catch (Exception ex)
            {
                string strFunctionName = "OBRITO.Role.REMOVE(" + RoleID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strFunctionName);
                retVal = false;
            }
            finally
            {
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            return retVal;
        }

        /// <summary>
        /// Enlists in the caller's transaction and leaves the connection open and the transaction
        /// uncommitted, so the caller commits or rolls back by the result.
        /// </summary>
        public bool REMOVE(SqlConnection conn, SqlTransaction transaction)
        {
            bool retVal = false;

            try
            {
                // remove all related record in RolePermissionAssoc
                foreach (RolePermissionAssoc tempRolePermissionAssoc in PermissionList)
                {
                    retVal = tempRolePermissionAssoc.Remove(conn, transaction);
                }

                // Same order as the parameterless REMOVE: links from PermissionList first, then
                // the role row.
                new WELBERIA.Role().Remove(conn, transaction, RoleID);
                retVal = true;
            }
            catch (SqlException sqlex)
            {
                // No rollback here; the transaction stays open for the caller, who sees only the
                // false result.
                retVal = false;
                string strFunctionName = "OBRITO.Role.REMOVE(" + RoleID.ToString() + ")";
                ExceptionLog.AddExceptionLog(sqlex, strFunctionName);
            }
            catch (Exception ex)
            {
                string strFunctionName = "OBRITO.Role.REMOVE(" + RoleID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strFunctionName);
                retVal = false;
            }

            return retVal;
        }

        #endregion Business Logic Methods
    }
}
