/*
 * Links one role to one permission, keyed by rolePermissionID, and reads and writes such links
 * through WELBERIA.RolePermissionAssoc. Loading a link also loads the permission it names. Get and
 * the (roleID, permissionID) constructor load the role too, which in turn loads that role's own
 * links. Add and Remove each come in two forms: one lets the data layer manage the connection, and
 * the other runs on a SqlConnection and SqlTransaction the caller supplies, as Role's ADD, UPDATE
 * and REMOVE do. Every data method catches exceptions, logs them and returns a bool.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;

using WELBERIA;

namespace OBRITO
{
    public class RolePermissionAssoc : IEquatable<RolePermissionAssoc>
    {
        #region Protected Variables

        /// <summary>
        /// Zero until Add stores the key from the data layer or a load sets it.
        /// </summary>
        private long _rolePermissionID;
        private Role _role;
        /// <summary>
        /// Read-only from outside; GetAll and Get fill this default-constructed object through
        /// Permission.Get.
        /// </summary>
        private Permission _permission;

        #endregion Protected Variables

        #region Public Variables/Properties (an alias for Protected Variables)

        public long rolePermissionID
        {
            get { return _rolePermissionID; }
        }

        public Role role
        {
            get { return _role; }
            set { _role = value; }
        }

        public Permission permission
        {
            get { return _permission; }
        }

        #endregion Public Variables/Properties (an alias for Protected Variables)

        #region Constructor(s)/Destructor

        public RolePermissionAssoc()
        {
            _rolePermissionID = 0;
            _role = new Role();
            _permission = new Permission();
        }

        public RolePermissionAssoc(long newRolePermissionID, Role newRole, Permission newPermission)
        {
            _rolePermissionID = newRolePermissionID;
            _role = newRole;
            _permission = newPermission;
        }

        /// <summary>
        /// Loads both ends from the database: the role, with its own links each loading its
        /// permission, and the permission. The results are not checked, so an ID with no row leaves
        /// that end at ID 0. rolePermissionID stays 0, ready for Add.
        /// </summary>
        public RolePermissionAssoc(long newRoleID, long newPermissionID)
        {
            _rolePermissionID = 0;
            _role = new Role();
            _role.Get(newRoleID);
            _permission = new Permission();
            _permission.Get(newPermissionID);
        }

        /// <summary>
        /// Shares the source's role and permission objects rather than copying them.
        /// </summary>
        public RolePermissionAssoc(RolePermissionAssoc newRolePermissionAssoc)
        {
            _rolePermissionID = newRolePermissionAssoc.rolePermissionID;
            _role = newRolePermissionAssoc.role;
            _permission = newRolePermissionAssoc.permission;
        }

        public RolePermissionAssoc Clone()
        {
            return new RolePermissionAssoc(this);
        }

        #endregion Constructor(s)/Destructor

        #region IEquatable Members

        /// <summary>
        /// Equal when the link, role and permission IDs all match; a null argument is logged and
        /// gives false.
        /// </summary>
        public bool Equals(RolePermissionAssoc testRolePermissionAssoc)
        {
            try
            {
                if (rolePermissionID != testRolePermissionAssoc.rolePermissionID)
                   return false;

                if (role.RoleID != testRolePermissionAssoc.role.RoleID)
                    return false;

                if (permission.PermissionID != testRolePermissionAssoc.permission.PermissionID)
                    return false;
            }
            catch (Exception ex)
            {
                string strFunctionName = "OBRITO.RolePermissionAssoc.Equals()";
                ExceptionLog.AddExceptionLog(ex, strFunctionName);
                return false;
            }

            return true;
        }

        #endregion IEquatable Members

        #region Business Logic Methods

        /// <summary>
        /// Reads the links stored for newRole.RoleID. Each link's role is set to newRole itself
        /// rather than reloaded, and its permission is loaded with one call per row. On a throw,
        /// the rows already read stay in the list and the result is false.
        /// </summary>
        public bool GetAll(Role newRole, out List<RolePermissionAssoc> newPermissionList)
        {
            bool retVal = false;
            newPermissionList = new List<RolePermissionAssoc>();

            try
            {
                DataTable dataTable = new WELBERIA.RolePermissionAssoc().GetAll(newRole.RoleID);
                
                foreach (DataRow dr in dataTable.Rows)
                {
                    long newRolePermissionID = Convert.ToInt64(dr["RolePermissionID"].ToString());
                    long newRoleID = Convert.ToInt64(dr["RoleID"].ToString());
                    long newPermissionID = Convert.ToInt64(dr["PermissionID"].ToString());

                    RolePermissionAssoc tempRolePermissionAssoc = new RolePermissionAssoc();
                    tempRolePermissionAssoc._rolePermissionID = newRolePermissionID;
                    tempRolePermissionAssoc.role = newRole;
                    tempRolePermissionAssoc.permission.Get(newPermissionID);

                    newPermissionList.Add(tempRolePermissionAssoc);
                }

                retVal = true;
            }
            catch (Exception ex)
            {
                string strFunctionName = "OBRITO.RolePermissionAssoc.GetAll(" + newRole.RoleID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strFunctionName);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Loads the first row for the given key; a null table or no row gives false with nothing
        /// changed.
        /// </summary>
        public bool Get(long RolePermissionID)
        {
            bool retVal = false;

            try
            {
                DataTable dataTable = new WELBERIA.RolePermissionAssoc().Get(RolePermissionID);

                if (dataTable == null) return false;
                if (dataTable.Rows == null) return false;
                if (dataTable.Rows.Count > 0)
                {
                    long newRolePermissionID = Convert.ToInt64(dataTable.Rows[0]["RolePermissionID"].ToString());
                    long newRoleID = Convert.ToInt64(dataTable.Rows[0]["RoleID"].ToString());
                    long newPermissionID = Convert.ToInt64(dataTable.Rows[0]["PermissionID"].ToString());

                    _rolePermissionID = newRolePermissionID;
                    // Role.Get also reloads that role's links into new objects, so this instance
                    // is not among the role's PermissionList entries.
                    role.Get(newRoleID);
                    permission.Get(newPermissionID);
                    retVal = true;
                }
            }
            catch (Exception ex)
            {
                string strFunctionName = "OBRITO.RolePermissionAssoc.Get(" + RolePermissionID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strFunctionName);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Returns true and stores the new key only when the data layer returns 0 without
        /// throwing.
        /// </summary>
        public bool Add()
        {
            bool retVal = false;

            try
            {
                long newRolePermissionID = 0;

                // role.RoleID must already be the saved role's key; a role with ID 0 is sent as 0.
                if (new WELBERIA.RolePermissionAssoc().Add(role.RoleID, permission.PermissionID, out newRolePermissionID) == 0)
                {
                    _rolePermissionID = newRolePermissionID;
                    retVal = true;
                }
            }
            catch (Exception ex)
            {
                string strFunctionName = "OBRITO.RolePermissionAssoc.Add(" + role.RoleID.ToString() + ", " + permission.PermissionID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strFunctionName);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Same as Add but on the caller's connection and transaction, which it neither commits nor
        /// closes. Exceptions are caught here, so the caller learns of a failure only from the
        /// false result.
        /// </summary>
        public bool Add(SqlConnection conn, SqlTransaction transaction)
        {
            bool retVal = false;

            try
            {
                long newRolePermissionID = 0;

                if (new WELBERIA.RolePermissionAssoc().Add(conn, transaction, role.RoleID, permission.PermissionID, out newRolePermissionID) == 0)
                {
                    _rolePermissionID = newRolePermissionID;
                    retVal = true;
                }
            }
            catch (Exception ex)
            {
                string strFunctionName = "OBRITO.RolePermissionAssoc.Add(" + role.RoleID.ToString() + ", " + permission.PermissionID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strFunctionName);
                retVal = false;
            }

            return retVal;
        }

        public bool Remove()
        {
            bool retVal = false;

            try
            {
                // Deletes by rolePermissionID alone, so a link that was never loaded or added
                // sends 0.
                new WELBERIA.RolePermissionAssoc().Remove(rolePermissionID);
                retVal = true;
            }
            catch (Exception ex)
            {
                string strFunctionName = "OBRITO.RolePermissionAssoc.Remove(" + rolePermissionID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strFunctionName);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Deletes on the caller's connection and transaction and leaves commit or rollback to the
        /// caller; a thrown error is caught and reported as false.
        /// </summary>
        public bool Remove(SqlConnection conn, SqlTransaction transaction)
        {
            bool retVal = false;

            try
            {
                new WELBERIA.RolePermissionAssoc().Remove(conn, transaction, rolePermissionID);
                retVal = true;
            }
            catch (Exception ex)
            {
                string strFunctionName = "OBRITO.RolePermissionAssoc.Remove(" + rolePermissionID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strFunctionName);
                retVal = false;
            }

            return retVal;
        }

        #endregion Business Logic Methods
    }
}
