/*
 * Maps one stored user record to an object that the rest of the program edits, loads, saves and
 * checks. Rows come from the WELBERIA.User data layer as DataTables and are copied into the
 * private fields, with domain and password decrypted by CryptoHelper on load and encrypted again
 * in Add and Update. Authenticate and the Get overloads fill the current instance in place, while
 * GetAll builds a new list. IsAuthorized reads the loaded Role's permission list. Every public
 * operation catches its exceptions, records them through WELBERIA.ExceptionLog and reports failure
 * as a false return.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace OBRITO
{
    /// <summary>
    /// Instances are mutable and are filled by the load methods, so one object usually goes from
    /// empty to populated through Get or Authenticate. Equals compares record fields, not
    /// references.
    /// </summary>
    public class User : IEquatable<User>
    {
        /// <summary>
        /// The numeric values are what the AuthenticationType column holds; loaders cast the stored
        /// integer back to this enum and Add/Update cast it to Int32.
        /// </summary>
        public enum eAuthenticationTypes { Local = 0, ActiveDirectory = 1, EDirectory = 2, RADIUS = 2 }
        
        /// <summary>
        /// Limits enforced by the property setters only; the load methods and the parameterized
        /// constructor write the backing fields directly and skip these checks.
        /// </summary>
        public const Int64 UserName_Length        = 64;
        public const Int64 UserDescription_Length = 256;
        public const Int64 UserDomain_Length      = 256;
        public const Int64 UserPassword_Length    = 64;

        /// <summary>
        /// Zero until a record is loaded or Add succeeds; Update and Remove use it to pick the
        /// stored row.
        /// </summary>
        Int64             _userID;
        Customer          _customer;
        Role              _role;
        string            _userName;
        string            _userDescription;
        string            _userDomain;
        bool              _userEnable;
        /// <summary>
        /// Read by the userName setter, by IsAuthorized and by Authenticate to choose between the
        /// database check and the directory login.
        /// </summary>
        eAuthenticationTypes  _authenticationType;
        /// <summary>
        /// Held as plain text in memory; it is encrypted only at Add/Update and when Authenticate
        /// compares it with the stored value.
        /// </summary>
        string            _userPassword;
        DateTime?         _lastLoginDateTime;

        #region Properties

        /// <summary>
        /// Read-only from outside; it changes only inside the load methods and Add.
        /// </summary>
        public Int64 userID
        {
            get { return _userID; }
        }

        public Customer customer
        {
            get { return _customer; }
            set { _customer = value; }
        }

        public Role role
        {
            get { return _role; }
            set { _role = value; }
        }

        public string userName
        {
            get { return _userName; }
            set
            {
                // Null and empty names are both rejected before any length check.
                if (string.IsNullOrEmpty(value) != false)
                {
                    throw new System.ArgumentNullException("User Name field is required.");
                }
                
                // Active Directory doesn't have a set limit
                if (_authenticationType == eAuthenticationTypes.Local)
                {
                    // The limit uses the current _authenticationType, so set authenticationType
                    // first: a 70-character name throws while the type is Local but is accepted
                    // once it is ActiveDirectory.
                    if (value.Length > UserName_Length)
                    {
                        throw new System.ArgumentOutOfRangeException("User Name length exceeded limit of " + UserName_Length.ToString() + " characters.");
                    }
                }
                _userName = value; 
            }
        }

        public string userDescription
        {
            get { return _userDescription; }
            set
            {
                // Unlike userName, there is no separate null or empty check here; an empty
                // description passes because its length is 0.
                if (value.Length > UserDescription_Length)
                {
                    throw new System.ArgumentOutOfRangeException("User Description length exceeded limit of " + UserDescription_Length.ToString() + " characters.");
                }
                _userDescription = value; 
            }
        }

        public string userDomain
        {
            get { return _userDomain; }
            set
            {
                // The limit applies to the clear-text domain; the encrypted form stored by
                // Add/Update can be longer.
                if (value.Length > UserDomain_Length)
                {
                    throw new System.ArgumentOutOfRangeException("User Domain length exceeded limit of " + UserDomain_Length.ToString() + " characters.");
                }
                _userDomain = value; 
            }
        }

        public bool userEnable
        {
            get { return _userEnable; }
            set { _userEnable = value; }
        }

        public eAuthenticationTypes authenticationType
        {
            get { return _authenticationType; }
            set { _authenticationType = value; }
        }

        public string userPassword
        {
            get { return _userPassword; }
            set
            {
                // Checks the clear-text length, for example 65 characters throws and 64 is
                // accepted; an empty password passes.
                if (value.Length > UserPassword_Length)
                {
                    throw new System.ArgumentOutOfRangeException("User Password length exceeded limit of " + UserPassword_Length.ToString() + " characters.");
                }
                _userPassword = value; 
            }
        }

        public DateTime? lastLoginDateTime
        {
            get { return _lastLoginDateTime; }
            set { _lastLoginDateTime = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates Customer and Role objects up front because the load methods call _customer.Get
        /// and _role.Get on them instead of assigning new instances.
        /// </summary>
        public User()
        {
            _userID                 = 0;
            _customer               = new Customer();
            _role                   = new Role();
            _userName               = string.Empty;
            _userDescription        = string.Empty;
            _userDomain             = string.Empty;
            _userEnable             = false;
            _authenticationType     = eAuthenticationTypes.Local;
            _userPassword           = string.Empty;
            _lastLoginDateTime      = null;
        }

        /// <summary>
        /// Assigns fields directly, so no length or required-name checks run, and _userID stays at
        /// its default of 0 until Add or a load sets it.
        /// </summary>
        public User(   Customer          newCustomer,
                       Role              newRole,
                       string            newUserName,
                       string            newUserDescription,
                       string            newUserDomain,
                       bool              newUserEnable,
                       eAuthenticationTypes  newAuthenticationType,
                       string            newUserPassword,
                       DateTime?         newLastLoginDateTime )
        {
            _customer           = newCustomer;
            _role               = newRole;
            _userName           = newUserName;
            _userDescription    = newUserDescription;
            _userDomain         = newUserDomain;
            _userEnable         = newUserEnable;
            _authenticationType = newAuthenticationType;
            _userPassword       = newUserPassword;
            _lastLoginDateTime  = newLastLoginDateTime;
        }

        #endregion

        #region Equals

        /// <summary>
        /// Compares ID, customer ID, role ID and the text, flag and type fields; lastLoginDateTime
        /// is not part of the comparison. A null argument makes the first access throw, which is
        /// caught, logged and reported as not equal.
        /// </summary>
        public bool Equals(User testUser)
        {
            try
	        {
                if (userID != testUser.userID)                          { return false; }
                // Compares only the IDs of the related objects, so two users pointing at
                // separately loaded Customer or Role instances still match.
                if (customer.customerID != testUser.customer.customerID) { return false; }
                if (role.RoleID != testUser.role.RoleID)                { return false; }
                if (userName != testUser.userName)                      { return false; }
                if (userDescription != testUser.userDescription)        { return false; }
                if (userDomain != testUser.userDomain)                  { return false; }
                if (userEnable != testUser.userEnable)                  { return false; }
                if (authenticationType != testUser.authenticationType)  { return false; }
                if (userPassword != testUser.userPassword)              { return false; }
            }
            catch (Exception e)
            {
		        // Any exception, including from a null testUser, customer or role, ends here and
		        // is treated as inequality.
		        string sParameters = "OBRITO.User.Equals()";
		        WELBERIA.ExceptionLog.AddExceptionLog(e, sParameters);
                return false;
            }

            return true;
        }

        #endregion

		#region Check User Permissions
		/// <summary>
		/// Returns true when any entry in the role's permission list has a PermissionID equal to
		/// the enum value cast to Int32. The loop does not stop at the first match, but the result
		/// is the same.
		/// </summary>
		public bool IsAuthorized(ConfigurationEnumerations.ePermission permission)
		{
            bool bAllowed = false;

			try
			{
				// Local and ActiveDirectory users are checked against their role; EDirectory and
				// any other value are always refused.
				switch( _authenticationType )
				{
					case eAuthenticationTypes.Local:
						// Depends on role having been loaded by Get or Authenticate; a default
						// Role yields whatever list it starts with.
						foreach( RolePermissionAssoc permissionAssoc in role.PermissionList )
						{
							if( permissionAssoc.permission.PermissionID == (Int32)permission )
							 { bAllowed = true; }
						}

						break;
	
					case eAuthenticationTypes.ActiveDirectory:
						foreach( RolePermissionAssoc permissionAssoc in role.PermissionList )
						{
							if( permissionAssoc.permission.PermissionID == (Int32)permission )
							 { bAllowed = true; }
						}
						break;

					// Grouped with default, so these types get false without consulting the role.
					case eAuthenticationTypes.EDirectory:
					default:
						bAllowed = false;
						break;
				}
			}
			catch( Exception e )
			{
			    string sParameters = "OBRITO.User.IsAuthorized()";
			    WELBERIA.ExceptionLog.AddExceptionLog( e, sParameters );
				return false;
			}

            return bAllowed;
		}
		#endregion

        #region Get Methods
        /// <summary>
        /// Loads every user of the given customer into a new list and returns true unless an
        /// exception occurs; zero rows gives an empty list and true. If a row fails partway, the
        /// users already added stay in the list and the method returns false.
        /// </summary>
        public bool GetAll(Customer newCustomer, out List<User> newUserList)
        {
            newUserList = new List<User>();
            bool bSuccess = true;

            try
            {
                // Only customerID is taken from the argument; the rows are trusted to belong to
                // that customer.
                DataTable dataTable = new WELBERIA.User().GetAll(newCustomer.customerID);

                foreach (DataRow row in dataTable.Rows)
                {
                    Int64    nUserID                = Convert.ToInt64(row["UserID"].ToString() );
                    Int64    nCustomerID            = Convert.ToInt64(row["CustomerID"].ToString() );
                    Int64    nRoleID                = Convert.ToInt64(row["RoleID"].ToString() );
                    string   sUserName              = row["UserName"].ToString();
                    string   sUserDescription       = row["UserDesc"].ToString();
                    string   sUserDomain            = row["UserDomain"].ToString();
                    Boolean  bUserEnable            = Convert.ToBoolean(row["UserEnable"].ToString() );
                    // The stored integer is cast without validation, so an unknown number becomes
                    // an enum value outside the named members.
                    eAuthenticationTypes   nAuthenticationType    = (eAuthenticationTypes)Convert.ToInt32(row["AuthenticationType"].ToString() );
                    string   sUserPassword          = row["UserPassword"].ToString();
                    DateTime? dLastLoginDateTime    = null;

                    // A database NULL keeps the date as null; any other value is converted through
                    // its string form.
                    if (row["LastLoginDateTime"] != System.DBNull.Value)
                    {
                        dLastLoginDateTime = Convert.ToDateTime(row["LastLoginDateTime"].ToString()); 
                    }

                    // Decrypt the domain and password
                    CryptoHelper cryptoHelper = new CryptoHelper();
                    // Both fields are stored encrypted, so they are decrypted here before being
                    // placed on the object.
                    string sClearUserPassword   = cryptoHelper.Decrypt(sUserPassword);
                    string sClearUserDomain     = cryptoHelper.Decrypt(sUserDomain);

                    User user = new User();
                    // Every user in the list shares the caller's Customer instance rather than
                    // loading one per row.
                    user._customer = newCustomer;
                    // Loads the role into the Role object created by the default constructor.
                    user._role.Get(nRoleID);
                    user._userID                = nUserID;
                    user._userName              = sUserName;
                    user._userDescription       = sUserDescription;
                    user._userDomain            = sClearUserDomain;
                    user._userEnable            = bUserEnable;
                    user._authenticationType    = nAuthenticationType;
                    user._userPassword          = sClearUserPassword;
                    user._lastLoginDateTime     = dLastLoginDateTime;

                    newUserList.Add(user);
                }
            }
            catch (Exception e)
            {
                string sParameters = "OBRITO.User.GetUsers(" + newCustomer.customerID.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(e, sParameters);
                bSuccess = false;
            }

            return bSuccess;
        }

        /// <summary>
        /// Expects customer.customerID, userName and the entered clear-text userPassword to be set
        /// first. It reloads the stored record into this instance, then verifies either against the
        /// directory or against the database, returning false for no match, failed setup or any
        /// exception.
        /// </summary>
        public bool Authenticate()
        {
            DataTable data = null;
            
            try
            {
                WELBERIA.User user = new WELBERIA.User();

                // A customer with no user of this name, or a null result, fails immediately.
                data = user.Find(customer.customerID, userName );
                if( (data == null) || (data.Rows == null) ) { return false; }

                if (data.Rows.Count == 0) { return false; }

                Int64  nUserID              = Convert.ToInt64(data.Rows[0]["UserID"].ToString() );
                Int64  nRoleID              = Convert.ToInt64(data.Rows[0]["RoleID"].ToString() );
                Int64  nCustomerID          = Convert.ToInt64(data.Rows[0]["CustomerID"].ToString() );
                string sUserName            = data.Rows[0]["UserName"].ToString();
                string sUserDescription     = data.Rows[0]["UserDesc"].ToString();
                string sUserDomain          = data.Rows[0]["UserDomain"].ToString();
                bool   bUserEnable          = Convert.ToBoolean(data.Rows[0]["UserEnable"].ToString() );
                eAuthenticationTypes   AuthenicationMethod  = (eAuthenticationTypes)Convert.ToInt32(data.Rows[0]["AuthenticationType"].ToString() );
                string sUserPassword        = data.Rows[0]["UserPassword"].ToString();
                DateTime? dLastLoginDateTime    = null;

                if (data.Rows[0]["LastLoginDateTime"] != System.DBNull.Value)
                {
                    dLastLoginDateTime = Convert.ToDateTime(data.Rows[0]["LastLoginDateTime"].ToString()); 
                }
                
                // Decrypt the domain and password
                CryptoHelper cryptoHelper = new CryptoHelper();
                string sClearUserPassword   = cryptoHelper.Decrypt(sUserPassword);
                string sClearUserDomain     = cryptoHelper.Decrypt(sUserDomain);

                // Overwrites the loaded fields but not _userPassword, so the password the caller
                // entered survives for the checks below.
                _userID                 = nUserID;
                _customer.Get(nCustomerID);
                _role.Get(nRoleID);
                _userName               = sUserName;
                _userDescription        = sUserDescription;
                _userDomain             = sClearUserDomain;
                _userEnable             = bUserEnable;
                _authenticationType     = AuthenicationMethod;
                _lastLoginDateTime      = dLastLoginDateTime;

                // Any non-Local type goes to the external login, which receives the stored
                // decrypted domain together with the entered name and password.
                if (_authenticationType != eAuthenticationTypes.Local)
                {
                    Authenticate authenticate = new Authenticate();
                    if (authenticate.SetDomain(_userDomain) == false) { return false; }
                    if (authenticate.SetUser(userName) == false) { return false; }
                    if (authenticate.SetPass(userPassword) == false) { return false; }
                    // ActiveDirectory passes false and EDirectory passes true; other values skip
                    // this call and log in with whatever default Authenticate has.
                    switch (authenticationType)
                    {
                        case eAuthenticationTypes.ActiveDirectory:
                            authenticate.SetAuthenticationType(false);
                            break;
                        case eAuthenticationTypes.EDirectory:
                            authenticate.SetAuthenticationType(true);
                            break;
                    }
                    // The result of the external login is the result of this method.
                    return authenticate.Login();
                }
                else
                {
                    // Verify Username and Password in DataBase.
                    CryptoHelper cryptoHelper2 = new CryptoHelper();
                    // Matching relies on Encrypt producing the same text for the same password as
                    // when Add or Update stored it, since only ciphertexts are compared.
                    string sEncryptedPassword = cryptoHelper2.Encrypt( userPassword );


                    // At least one returned row means the customer, name and encrypted password
                    // matched a record.
                    data = user.Authenticate(customer.customerID, userName, sEncryptedPassword);

                    if ((data == null) || (data.Rows == null)) { return false; }

                    if (data.Rows.Count == 0) { return false; }

                    return true;
                }
            }
            catch (Exception e)
            {
                // The entered password is replaced by a placeholder so it does not reach the
                // exception log.
                string sParameters = "OBRITO.User.Authenticate(" + userName + ", {Entered Password})";
                WELBERIA.ExceptionLog.AddExceptionLog(e, sParameters);
                return false;
            }
        }

        /// <summary>
        /// Loads the user with this ID into the current instance. Zero rows returns false and
        /// leaves every field unchanged; a row fills all fields, including the decrypted password.
        /// </summary>
        public bool Get(Int64 UserID)
        {
            bool bSuccess = false;

            try
            {
                DataTable searchResult = new WELBERIA.User().Get(UserID);

                // Null results count as not found rather than as errors, so nothing is logged.
                if (searchResult == null) { return false; }

                if (searchResult.Rows == null) { return false; }

                // Only the first row is used if more than one is returned.
                if (searchResult.Rows.Count > 0)
                {
                    Int64  nUserID              = Convert.ToInt64(searchResult.Rows[0]["UserID"].ToString());
                    Int64  nRoleID              = Convert.ToInt64(searchResult.Rows[0]["RoleID"].ToString());
                    Int64  nCustomerID          = Convert.ToInt64(searchResult.Rows[0]["CustomerID"].ToString());
                    string sUserName            = searchResult.Rows[0]["UserName"].ToString();
                    string sUserDescription     = searchResult.Rows[0]["UserDesc"].ToString();
                    string sUserDomain          = searchResult.Rows[0]["UserDomain"].ToString();
                    bool   bUserEnable          = Convert.ToBoolean(searchResult.Rows[0]["UserEnable"].ToString());
                    eAuthenticationTypes   AuthenicationMethod  = (eAuthenticationTypes)Convert.ToInt32(searchResult.Rows[0]["AuthenticationType"].ToString());
                    string sUserPassword        = searchResult.Rows[0]["UserPassword"].ToString();
                    DateTime? dLastLoginDateTime    = null;

                    if (searchResult.Rows[0]["LastLoginDateTime"] != System.DBNull.Value)
                    {
                        dLastLoginDateTime = Convert.ToDateTime(searchResult.Rows[0]["LastLoginDateTime"].ToString()); 
                    }

                    // Decrypt the domain and password
                    CryptoHelper cryptoHelper = new CryptoHelper();
                    string sClearUserPassword   = cryptoHelper.Decrypt(sUserPassword);
                    string sClearUserDomain     = cryptoHelper.Decrypt(sUserDomain);
                    
                    // Fields are written directly, bypassing setter checks, so stored values
                    // longer than the constants are still accepted.
                    _userID                 = nUserID;
                    _customer.Get(nCustomerID);
                    _role.Get(nRoleID);
                    _userName               = sUserName;
                    _userDescription        = sUserDescription;
                    _userDomain             = sClearUserDomain;
                    _userEnable             = bUserEnable;
                    _authenticationType     = AuthenicationMethod;
                    _userPassword           = sClearUserPassword;
                    _lastLoginDateTime      = dLastLoginDateTime;

                    bSuccess = true;
                }

            }
            catch (Exception e)
            {
                string sParameters = "OBRITO.User.Get(" + UserID.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(e, sParameters);
                bSuccess = false;
            }

            return bSuccess;
        }

        /// <summary>
        /// Same loading as Get by ID, but the lookup uses the data layer's Find by customer and
        /// user name, the same query Authenticate starts with.
        /// </summary>
        public bool Get(Int64 CustomerID, string UserName)
        {
            bool bSuccess = false;

            try
            {
                DataTable searchResult = new WELBERIA.User().Find(CustomerID, UserName);

                if (searchResult == null) { return false; }

                if (searchResult.Rows == null) { return false; }

                if (searchResult.Rows.Count > 0)
                {
                    Int64  nUserID              = Convert.ToInt64(searchResult.Rows[0]["UserID"].ToString());
                    Int64  nCustomerID          = Convert.ToInt64(searchResult.Rows[0]["CustomerID"].ToString());
                    Int64  nRoleID              = Convert.ToInt64(searchResult.Rows[0]["RoleID"].ToString());
                    string sUserName            = searchResult.Rows[0]["UserName"].ToString();
                    string sUserDescription     = searchResult.Rows[0]["UserDesc"].ToString();
                    string sUserDomain          = searchResult.Rows[0]["UserDomain"].ToString();
                    bool   bUserEnable          = Convert.ToBoolean(searchResult.Rows[0]["UserEnable"].ToString());
                    eAuthenticationTypes   AuthenicationMethod  = (eAuthenticationTypes)Convert.ToInt32(searchResult.Rows[0]["AuthenticationType"].ToString());
                    string sUserPassword        = searchResult.Rows[0]["UserPassword"].ToString();
                    DateTime? dLastLoginDateTime    = null;

                    if (searchResult.Rows[0]["LastLoginDateTime"] != System.DBNull.Value)
                    {
                        dLastLoginDateTime = Convert.ToDateTime(searchResult.Rows[0]["LastLoginDateTime"].ToString()); 
                    }

                    // Decrypt the domain and password
                    CryptoHelper cryptoHelper = new CryptoHelper();
                    string sClearUserPassword   = cryptoHelper.Decrypt(sUserPassword);
                    string sClearUserDomain     = cryptoHelper.Decrypt(sUserDomain);
                    // Unlike Authenticate, this overwrites _userPassword with the decrypted stored
                    // value.
                    _userID                 = nUserID;
                    _customer.Get(nCustomerID);
                    _role.Get(nRoleID);
                    _userName               = sUserName;
                    _userDescription        = sUserDescription;
                    _userDomain             = sClearUserDomain;
                    _userEnable             = bUserEnable;
                    _authenticationType     = AuthenicationMethod;
                    _userPassword           = sClearUserPassword;
                    _lastLoginDateTime      = dLastLoginDateTime;

                    bSuccess = true;
                }

            }
            catch (Exception e)
            {
                string sParameters = "OBRITO.User.Get(" + CustomerID.ToString() + ", " + UserName + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(e, sParameters);
                bSuccess = false;
            }

            return bSuccess;
        }
        #endregion

        #region Data Modification Methods

        /// <summary>
        /// Inserts the current field values as a new record and, on success, stores the new ID in
        /// userID. A nonzero result from the data layer returns false without logging anything.
        /// </summary>
        public bool Add()
        {
            bool bSuccess = false;

            try
            {
                // Encrypt the domain and password before storing them in the database.
                CryptoHelper cryptoHelper = new CryptoHelper();
                Int64 nUserID;
                // Encryption happens on copies; the object keeps the clear-text password and
                // domain after saving.
                string sUserPassword = cryptoHelper.Encrypt(userPassword);
                string sUserDomain   = cryptoHelper.Encrypt(userDomain);

                // A return value of 0 is treated as success; only then is the out ID copied into
                // the object.
                if( new WELBERIA.User().Add(   customer.customerID
                                            ,role.RoleID
                                            ,userName
                                            ,userDescription
                                            ,sUserDomain
                                            ,userEnable
                                            ,(Int32)authenticationType
                                            ,sUserPassword
                                            ,lastLoginDateTime
                                            ,out nUserID          ) == 0 )
                {
                    // Set only on success, so a failed Add leaves userID at its previous value.
                    _userID = nUserID;
                    bSuccess = true;
                }
            }
            catch (Exception e)
            {
                // The password is masked in the log text, while the domain is written in clear.
                string sParameters = "OBRITO.User.Add("   + customer.customerID.ToString() + ", "
                                                    + role.RoleID.ToString() + ", "
                                                    + userName  + ", "
                                                    + userDescription  + ", "
                                                    + userDomain  + ", "
                                                    + userEnable.ToString() +   authenticationType.ToString() + ", "
                                                    + "{Password}" + ", "
                                                    + lastLoginDateTime.ToString()
                                                    + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(e, sParameters);
                bSuccess = false;
            }

            return bSuccess;
        }

        /// <summary>
        /// Writes every field to the row identified by userID, with password and domain encrypted
        /// the same way as in Add.
        /// </summary>
        public bool Update()
        {
            bool bSuccess = false;

            try
            {
                // Encrypt the domain and password before storing them in the database.
                CryptoHelper cryptoHelper = new CryptoHelper();
                string sUserPassword = cryptoHelper.Encrypt(userPassword);
                string sUserDomain   = cryptoHelper.Encrypt(userDomain);

                // No result is read from this call, so a call that does not throw counts as
                // success even if no row matched userID.
                new WELBERIA.User().Update(   userID
                                           ,customer.customerID
                                           ,role.RoleID
                                           ,userName
                                           ,userDescription
                                           ,sUserDomain
                                           ,userEnable
                                           ,(Int32)authenticationType
                                           ,sUserPassword
                                           ,lastLoginDateTime     );

                // Reached whenever the call above did not throw.
                bSuccess = true;
            }
            catch (Exception e)
            {
                string sParameters = "OBRITO.User.Update(" + userID.ToString() + ", "
                                                     + customer.customerID.ToString() + ", "
                                                     + role.RoleID.ToString() + ", "
                                                     + userName  + ", "
                                                     + userDescription  + ", "
                                                     + userDomain  + ", "
                                                     + userEnable.ToString() + ", "
                                                     + authenticationType.ToString()  + ", "
                                                     + "{Password}" + ", "
                                                     + lastLoginDateTime.ToString()
                                                     + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(e, sParameters);
                bSuccess = false;
            }

            return bSuccess;
        }

        /// <summary>
        /// Deletes every view returned for this user, then the user record. An exception partway
        /// leaves earlier view deletions in place and the user row kept, and returns false.
        /// </summary>
        public bool Remove()
        {
            bool bSuccess = false;

            try
            {
                WELBERIA.View dalView = new WELBERIA.View();                

                // Remove all owned views
                DataTable viewList = dalView.GetAllViews(userID);

                // A null table or row collection skips view removal and still goes on to remove
                // the user.
                if (viewList != null && viewList.Rows != null)
                {
                    for (int nIndex = 0; nIndex < viewList.Rows.Count; nIndex++)
                    {
                        Int64 viewID = Convert.ToInt64(viewList.Rows[nIndex]["ViewID"].ToString());
                        dalView.Remove(viewID);
                    }
                }
                
                // Runs only after the view loop has finished without throwing.
                new WELBERIA.User().Remove(userID);

                bSuccess = true;
            }
            catch (Exception e)
            {
                // Logs only the ID, since the object's other fields play no part in removal.
                string sParameters = "OBRITO.User.Remove(" + userID.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(e, sParameters);
                bSuccess = false;
            }
            return bSuccess;
        }

        #endregion

    }
}
