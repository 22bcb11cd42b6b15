/*
 * Represents a category record with an ID, name, description and enable flag, all read-only from
 * outside. A category gets its values either through the four-argument constructor or through one
 * of the Get overloads. Get by ID asks WELBERIA.Category().Get, and Get by name asks Find. Each
 * overload copies the first row of the returned DataTable into the fields and reports whether it
 * found a row. Equals compares all four values, and a null argument makes it return false.
 */
using System;
using System.Data;

namespace OBRITO
{
    public class Category: IEquatable<Category>
    {
        #region class constants
        private const long CategoryName_Length = 64;
        private const long CategoryDescription_Length = 256;
        #endregion

        #region class variables
        /// <summary>
        /// These backing fields change only in the constructors and in a Get call that succeeds,
        /// because the properties have getters only.
        /// </summary>
        private Int64 _categoryID;
        private String _categoryName;
        private String _categoryDescription;
        private Boolean _categoryEnable;
        #endregion

        #region properties
        public Int64 categoryID
        {
            get { return _categoryID; }
        }
        public String categoryName
        {
            get { return _categoryName; }
        }
        public String categoryDescription
        {
            get { return _categoryDescription; }
        }
        public Boolean categoryEnable
        {
            get { return _categoryEnable; }
        }
        #endregion

        /// <summary>
        /// An empty category has ID 0, empty strings and enable false. A failed Get leaves the
        /// fields at these values, or at whatever they held before the call.
        /// </summary>
        public Category()
        {
            _categoryID = 0;
            _categoryName = String.Empty;
            _categoryDescription = String.Empty;
            _categoryEnable = false;
        }

        public Category(Int64 newCategoryID, String newCategoryName, String newCategoryDescription, Boolean newCategoryEnable)
        {
            _categoryID = newCategoryID;
            _categoryName = newCategoryName;
            _categoryDescription = newCategoryDescription;
            _categoryEnable = newCategoryEnable;
        }

        public bool Equals(Category testCategory)
        {
            try
            {
                if (this.categoryID != testCategory.categoryID) { return false; }
                // String inequality in C# compares the characters, not the references, so two
                // separately loaded but identical names count as equal.
                if (this.categoryName != testCategory.categoryName) { return false; }
                if (this.categoryDescription != testCategory.categoryDescription) { return false; }
                if (this.categoryEnable != testCategory.categoryEnable) { return false; }
            }
            catch (Exception exc)
            {
                string strRoutineName = "OBRITO.Category.Equals()";
                WELBERIA.ExceptionLog.AddExceptionLog(exc, strRoutineName);
                return false;
            }
            return true;
        }

        #region Get, Find, and Fill records

        #region Get record (id, key)
        /// <summary>
        /// Retieve a configuration record by CategoryID.
        /// </summary>
        /// <param name="CategoryID"></param>
        /// <returns></returns>
        public Boolean Get(Int64 CategoryID)
        {
            // Stays false unless a row is found and every conversion succeeds, so the result tells
            // the caller whether the fields were loaded.
            Boolean bStatus = false;
            try
            {
                DataTable rs = new WELBERIA.Category().Get(CategoryID);
                if (rs == null) { return false; }
                if (rs.Rows == null) { return false; }
                // If the table holds more than one row, only row 0 is used. An empty table returns
                // false without touching the fields.
                if (rs.Rows.Count > 0)
                {
                    // Each column goes through ToString before conversion. A DBNull ID becomes "",
                    // and Convert.ToInt64 then throws a FormatException that the catch logs.
                    Int64 newCategoryID = Convert.ToInt64(rs.Rows[0]["CategoryID"].ToString());
                    String newCategoryName = rs.Rows[0]["CategoryName"].ToString();
                    String newCategoryDesc = rs.Rows[0]["CategoryDesc"].ToString();
                    // Convert.ToBoolean on a string accepts "True" or "False" in any letter case.
                    // Any other text throws and goes to the catch.
                    Boolean newCategoryEnable = Convert.ToBoolean(rs.Rows[0]["CategoryEnable"].ToString());

                    // All four values are converted into locals before any field is assigned. If
                    // one conversion fails, the object keeps its earlier state instead of being
                    // half-updated.
                    _categoryID = newCategoryID;
                    _categoryName = newCategoryName;
                    _categoryDescription = newCategoryDesc;
                    _categoryEnable = newCategoryEnable;

                    bStatus = true;
                }
            }
            catch (Exception exc)
            {
                // The ID goes into the logged routine text so that a failure can be traced to the
                // record that was requested.
                string strParam = "OBRITO.Category.Get(" + CategoryID.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(exc, strParam);
            }
            return bStatus;
        }
        /// <summary>
        /// Retieve a configuration record by CategoryName.
        /// </summary>
        /// <param name="CategoryName"></param>
        /// <returns></returns>
        public Boolean Get(String CategoryName)
        {
            Boolean bStatus = false;
            try
            {
                // Looks the record up by name through Find, not Get. If several rows match, the
                // first one wins, as in the ID overload.
                DataTable rs = new WELBERIA.Category().Find(CategoryName);
                if (rs == null) { return false; }
                if (rs.Rows == null) { return false; }
                if (rs.Rows.Count > 0)
                {
                    Int64 newCategoryID = Convert.ToInt64(rs.Rows[0]["CategoryID"].ToString());
                    String newCategoryName = rs.Rows[0]["CategoryName"].ToString();
                    String newCategoryDesc = rs.Rows[0]["CategoryDesc"].ToString();
                    Boolean newCategoryEnable = Convert.ToBoolean(rs.Rows[0]["CategoryEnable"].ToString());
                    
                    _categoryID = newCategoryID;
                    _categoryName = newCategoryName;
                    _categoryDescription = newCategoryDesc;
                    _categoryEnable = newCategoryEnable;

                    bStatus = true;
                }
            }
            catch (Exception exc)
            {
                string strParam = "OBRITO.Category.Get(" + CategoryName + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(exc, strParam);
            }
            return bStatus;
        }
        #endregion

        #endregion //Get, Find and Fill records
    }
}
