/*
 * Holds one permission record, a named, optionally described on/off flag tied to a category, and
 * moves it to and from the database through WELBERIA.Permission. GetAll and Get turn DataTable
 * rows into objects, reading the columns PermissionID, CategoryID, PermissionName, PermissionDesc
 * and PermissionEnable, and load the category by its ID with one more call per record. Add, Update
 * and Remove send the current field values back, with the category represented only by its
 * categoryID. Every data method catches its exceptions, logs them through ExceptionLog with the
 * method name and arguments, and reports the outcome as a bool instead of throwing.
 */
using System;
using System.Data;
using System.Collections.Generic;

using WELBERIA;

namespace OBRITO
{
    /// <summary>
    /// Equality is by value over all five fields, with the category compared only by categoryID;
    /// GetHashCode and Equals(object) are not overridden here, so hash-based collections still use
    /// reference identity.
    /// </summary>
    public class Permission : IEquatable<Permission>
    {
        #region Constants

        /// <summary>
        /// Maximum characters for PermissionName: the setter accepts 64 and throws
        /// ArgumentOutOfRangeException at 65.
        /// </summary>
        private const long PermissionName_Length = 64;
        /// <summary>
        /// Maximum characters for PermissionDescription: 256 passes and 257 throws.
        /// </summary>
        private const long PermissionDescription_Length = 256;

        #endregion Constants

        #region Protected Variables

        /// <summary>
        /// Has no public setter. The default constructor sets it to 0, and Add replaces it with the
        /// key returned by the data layer; Get and GetAll write it from the row.
        /// </summary>
        private long _PermissionID;
        private Category _category;
        private string _PermissionName;
        private string _PermissionDescription;
        private bool _PermissionEnable;

        #endregion Protected Variables

        #region Public Variables/Properties (an alias for Protected Variables)

        public long PermissionID
        {
            get { return _PermissionID; }
        }

        public Category category
        {
            get { return _category; }
            set { _category = value; }
        }

        public string PermissionName
        {
            get { return _PermissionName; }
            set
            {
                // Null and empty both throw ArgumentNullException, with the message text passed as
                // the paramName argument.
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentNullException("Permission Name field is required.");

                if (value.Length > PermissionName_Length)
                    throw new ArgumentOutOfRangeException("Permission Name length exceeded limit of " + PermissionName_Length.ToString() + " characters."); 

                _PermissionName = value;
            }
        }

        public string PermissionDescription
        {
            get { return _PermissionDescription; }
            set 
            {
                // Unlike the name, an empty description is allowed; only the length is checked.
                if (value.Length > PermissionDescription_Length)
                    throw new ArgumentOutOfRangeException("Permission Description length exceeded limit of " + PermissionDescription_Length.ToString() + " characters.");
  
                _PermissionDescription = value;
            }
        }

        public bool PermissionEnable
        {
            get { return _PermissionEnable; }
            set { _PermissionEnable = value; }
        }

        #endregion Public Variables/Properties (an alias for Protected Variables)

        #region Constructor(s)/Destructor

        public Permission()
        {
            _PermissionID = 0;
            _category = new Category();
            _PermissionName = string.Empty;
            _PermissionDescription = string.Empty;
            _PermissionEnable = false;
        }

        /// <summary>
        /// Fields are assigned directly, so name and description bypass the setter checks for
        /// emptiness and length; only category goes through its property.
        /// </summary>
        public Permission(long newPermissionID, Category newCategory, string newPermissionName, string newPermissionDescription, bool newPermissionEnable)
        {
            _PermissionID = newPermissionID;
            category = newCategory;
            _PermissionName = newPermissionName;
            _PermissionDescription = newPermissionDescription;
            _PermissionEnable = newPermissionEnable;
        }

        /// <summary>
        /// Copies field by field from the source's properties; category is assigned as it is rather
        /// than loaded again.
        /// </summary>
        public Permission(Permission newPermission)
        {
            _PermissionID = newPermission.PermissionID;
            _category = newPermission.category;
            _PermissionName = newPermission.PermissionName;
            _PermissionDescription = newPermission.PermissionDescription;
            _PermissionEnable = newPermission.PermissionEnable;
        }

        /// <summary>
        /// Builds the result with the copy constructor, so it carries the same ID and the same
        /// category value as this one.
        /// </summary>
        public Permission Clone()
        {
            return new Permission(this);
        }

        #endregion Constructor(s)/Destructor

        #region IEquatable Members

        /// <summary>
        /// Compares fields in order and stops at the first difference. A null argument makes the
        /// first access throw, which the catch logs and turns into false.
        /// </summary>
        public bool Equals(Permission testPermission)
        {
            try
            {
                if (PermissionID != testPermission.PermissionID)
                    return false;

                // Only the category IDs are compared, not the rest of the category's data.
                if (category.categoryID != testPermission.category.categoryID)
                    return false;

                if (PermissionName != testPermission.PermissionName)
                    return false;

                if (PermissionDescription != testPermission.PermissionDescription)
                    return false;

                if (PermissionEnable != testPermission.PermissionEnable)
                    return false;
            }
            catch (Exception ex)
            {
                string strFunctionName = "OBRITO.Permission.Equals()";
                ExceptionLog.AddExceptionLog(ex, strFunctionName);
                return false;
            }

            return true;
        }

        #endregion IEquatable Members

        #region Business Logic Methods

        /// <summary>
        /// Returns a fresh list even on failure. An empty table gives an empty list and true; when
        /// the data layer or a row conversion throws, rows already converted stay in the list and
        /// the result is false.
        /// </summary>
        public bool GetAll(Category newCategory, out List<Permission> newPermissionList)
        {
            bool retVal = false;
            newPermissionList = new List<Permission>();

            try
            {
                DataTable dataTable = new WELBERIA.Permission().GetAll(newCategory.categoryID);

                foreach (DataRow dr in dataTable.Rows)
                {
                    long newPermissionID = Convert.ToInt64(dr["PermissionID"].ToString());
                    long newCategoryID = Convert.ToInt64(dr["CategoryID"].ToString());
                    string newPermissionName = dr["PermissionName"].ToString();
                    string newPermissionDescription = dr["PermissionDesc"].ToString();
                    bool newPermissionEnable = Convert.ToBoolean(dr["PermissionEnable"].ToString());

                    Permission tempPermission = new Permission();
                    // Written through the field because PermissionID is read-only; this works
                    // because the code runs inside Permission.
                    tempPermission._PermissionID = newPermissionID;
                    // Loads the category into the new object's own Category instance, one
                    // data-layer call per row; the result of Get is not checked.
                    tempPermission.category.Get(newCategoryID);
                    // Going through the setters applies the empty and length checks, so a row that
                    // fails them ends the whole loop through the catch.
                    tempPermission.PermissionName = newPermissionName;
                    tempPermission.PermissionDescription = newPermissionDescription;
                    tempPermission.PermissionEnable = newPermissionEnable;

                    newPermissionList.Add(tempPermission);
                }
                
                retVal = true;
            }
            catch (Exception ex)
            {
                string strFunctionName = "OBRITO.Permission.GetAll(" + newCategory.categoryID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strFunctionName);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Loads the record with the given ID into this object, using only the first row. A null
        /// table or no row returns false with the fields unchanged. The parameter hides the
        /// PermissionID property, so the log text in the catch shows the requested ID.
        /// </summary>
        public bool Get(long PermissionID)
        {
            bool retVal = false;

            try
            {
                DataTable dataTable = new WELBERIA.Permission().Get(PermissionID);

                if (dataTable == null) return false;
                if (dataTable.Rows == null) return false;
                if (dataTable.Rows.Count > 0)
                {
                    long newPermissionID = Convert.ToInt64(dataTable.Rows[0]["PermissionID"].ToString());
                    long newCategoryID = Convert.ToInt64(dataTable.Rows[0]["CategoryID"].ToString());
                    string newPermissionName = dataTable.Rows[0]["PermissionName"].ToString();
                    string newPermissionDescription = dataTable.Rows[0]["PermissionDesc"].ToString();
                    bool newPermissionEnable = Convert.ToBoolean(dataTable.Rows[0]["PermissionEnable"].ToString());

                    // Fields change one at a time, so if a later setter throws, the ID and
                    // category already hold the new values while the rest keep the old ones.
                    _PermissionID = newPermissionID;
                    category.Get(newCategoryID);
                    PermissionName = newPermissionName;
                    PermissionDescription = newPermissionDescription;
                    PermissionEnable = newPermissionEnable;
                    retVal = true;
                }
            }
            catch (Exception ex)
            {
                string strFunctionName = "OBRITO.Permission.Get(" + PermissionID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strFunctionName);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Returns true and sets PermissionID only when the data layer returns 0 without
        /// throwing.
        /// </summary>
        public bool Add()
        {
            bool retVal = false;

            try
            {
                long newPermissionID = 0;

                // Only categoryID is sent for the category, so its other fields are not saved
                // here.
                if (new WELBERIA.Permission().Add(category.categoryID, PermissionName, PermissionDescription, PermissionEnable, out newPermissionID) == 0)
                {
                    _PermissionID = newPermissionID;
                    retVal = true;
                }
            }
            catch (Exception ex)
            {
                string strFunctionName = "OBRITO.Permission.Add(" + PermissionName + ", " + PermissionDescription + ", " + PermissionEnable.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strFunctionName);
                retVal = false;
            }

            return retVal;
        }

        public bool Update()
        {
            bool retVal = false;

            try
            {
                // Identifies the row by PermissionID; true means only that this call did not
                // throw.
                new WELBERIA.Permission().Update(PermissionID, category.categoryID, PermissionName, PermissionDescription, PermissionEnable);
                retVal = true;
            }
            catch (Exception ex)
            {
                string strFunctionName = "OBRITO.Permission.Update(" + PermissionID.ToString() + ", " + PermissionName + ", " + PermissionDescription + ", " + PermissionEnable.ToString() + ")";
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
                // Deletes by PermissionID alone; the object's fields are left as they were, so it
                // can still be read after removal.
                new WELBERIA.Permission().Remove(PermissionID);
                retVal = true;
            }
            catch (Exception ex)
            {
                string strFunctionName = "OBRITO.Permission.Remove(" + PermissionID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strFunctionName);
                retVal = false;
            }

            return retVal;
        }

        #endregion Business Logic Methods
    }
}
