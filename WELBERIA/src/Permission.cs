/*
 * Reads and writes permission rows in SQL Server through stored procedures, with one procedure
 * call per method. Each method builds its own SqlConnection from
 * Configuration.SQLDatabaseConnection, opens it, runs one procedure and closes the connection in a
 * finally block, so calls share no state and can run in any order. The readers fill a DataTable
 * named "Permissions", and the writers return a code. Add and Update both call
 * udp_Permission_Upsert; they differ in the ID they send and in whether @InsertedID is read back.
 * Every exception is caught and passed to ExceptionLog.AddExceptionLog, so callers see a failure
 * only through the return value.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace WELBERIA
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of calls, or a new one can be made for
    /// each use.
    /// </summary>
    public class Permission
    {
        /// <summary>
        /// Lists the permissions of one category through udp_Permission_List. Null comes back if
        /// connecting or building the command throws. If Fill itself throws, the table created just
        /// before it is returned with the rows read so far. In both cases the error is logged, so
        /// callers must check for null before reading rows.
        /// </summary>
        public DataTable GetAll(Int64 CategoryID)
        {
            // Declared outside the try so the finally block can reach it; it stays null if the
            // constructor throws, which the null checks there guard against.
            SqlConnection conn = null;
            DataTable objData = null;
            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                // With CommandType.StoredProcedure, CommandText is taken as a procedure name and
                // the parameters below are passed to it by name.
                cmd.CommandText = "dbo.udp_Permission_List";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter paramCategoryID = new SqlParameter("@CategoryID", SqlDbType.BigInt);
                paramCategoryID.Direction = ParameterDirection.Input;
                paramCategoryID.Value = CategoryID;
                cmd.Parameters.Add(paramCategoryID);

                // The connection is already open, so Fill uses it and leaves it open; closing is
                // left to the finally block.
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                objData = new DataTable("Permissions");
                da.Fill(objData);
            }
            catch (Exception ex)
            {
                // A failure with CategoryID 7 is logged as "WELBERIA.Permission.GetAll(7)". The
                // exception is not rethrown.
                string functionName = "WELBERIA.Permission.GetAll(" + CategoryID.ToString() + ")";
                // Log the exception.
                ExceptionLog.AddExceptionLog(ex, functionName);
            }
            finally
            {
                // Close also runs when Open failed, because the object already exists; the null
                // test covers only a failure in the constructor.
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }
            return objData;
        }

        /// <summary>
        /// Fetches one permission by ID through udp_Permission_Select. The result is still a table,
        /// so callers must check for null and for zero rows before reading the first row.
        /// </summary>
        public DataTable Get(Int64 PermissionID)
        {
            SqlConnection conn = null;
            DataTable objData = null;
            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "dbo.udp_Permission_Select";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter paramPermissionID = new SqlParameter("@PermissionID", SqlDbType.BigInt);
                paramPermissionID.Direction = ParameterDirection.Input;
                paramPermissionID.Value = PermissionID;
                cmd.Parameters.Add(paramPermissionID);

                SqlDataAdapter da = new SqlDataAdapter(cmd);
                objData = new DataTable("Permissions");
                da.Fill(objData);
            }
            catch (Exception ex)
            {
                string functionName = "WELBERIA.Permission.Get(" + PermissionID.ToString() + ")";
                // Log the exception.
                ExceptionLog.AddExceptionLog(ex, functionName);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }
            return objData;
        }

        /// <summary>
        /// Looks up a permission by name within one category, sending both values to
        /// udp_Permission_Select_ByName. Null and error handling match GetAll.
        /// </summary>
        public DataTable Find(Int64 CategoryID, string PermissionName)
        {
            SqlConnection conn = null;
            DataTable objData = null;
            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "dbo.udp_Permission_Select_ByName";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter paramCategoryID = new SqlParameter("@CategoryID", SqlDbType.BigInt);
                paramCategoryID.Direction = ParameterDirection.Input;
                paramCategoryID.Value = CategoryID;
                cmd.Parameters.Add(paramCategoryID);

                SqlParameter paramPermissionName = new SqlParameter("@PermissionName", SqlDbType.NVarChar);
                paramPermissionName.Direction = ParameterDirection.Input;
                paramPermissionName.Value = PermissionName;
                cmd.Parameters.Add(paramPermissionName);

                SqlDataAdapter da = new SqlDataAdapter(cmd);
                objData = new DataTable("Permissions");
                da.Fill(objData);
            }
            catch (Exception ex)
            {
                // A null PermissionName adds nothing to the concatenated text, so the log reads
                // like "WELBERIA.Permission.Find(3, )".
                string functionName = "WELBERIA.Permission.Find(" + CategoryID.ToString() + ", " + PermissionName + ")";
                // Log the exception.
                ExceptionLog.AddExceptionLog(ex, functionName);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }
            return objData;
        }

        public Int64 Add(Int64 CategoryID, string PermissionName, string PermissionDesc, bool PermissionEnable, out Int64 PermissionID)
        {
            SqlConnection conn = null;
            // An out parameter must be assigned on every exit, including the catch path, so it is
            // set before anything can throw.
            PermissionID = 0;
            Int64 ResultCd = 0;
            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "dbo.udp_Permission_Upsert";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter paramPermissionID = new SqlParameter("@PermissionID", SqlDbType.BigInt);
                paramPermissionID.Direction = ParameterDirection.Input;
                // Sending 0 here is what sets Add apart from Update, which sends an existing key
                // to the same procedure.
                paramPermissionID.Value = 0;
                cmd.Parameters.Add(paramPermissionID);

                SqlParameter paramCategoryID = new SqlParameter("@CategoryID", SqlDbType.BigInt);
                paramCategoryID.Direction = ParameterDirection.Input;
                paramCategoryID.Value = CategoryID;
                cmd.Parameters.Add(paramCategoryID);

                SqlParameter paramPermissionName = new SqlParameter("@PermissionName", SqlDbType.NVarChar);
                paramPermissionName.Direction = ParameterDirection.Input;
                paramPermissionName.Value = PermissionName;
                cmd.Parameters.Add(paramPermissionName);

                SqlParameter paramPermissionDesc = new SqlParameter("@PermissionDesc", SqlDbType.NVarChar);
                paramPermissionDesc.Direction = ParameterDirection.Input;
                paramPermissionDesc.Value = PermissionDesc;
                cmd.Parameters.Add(paramPermissionDesc);

                SqlParameter paramPermissionEnable = new SqlParameter("@PermissionEnable", SqlDbType.Bit);
                paramPermissionEnable.Direction = ParameterDirection.Input;
                paramPermissionEnable.Value = PermissionEnable;
                cmd.Parameters.Add(paramPermissionEnable);

                // Output and return values are filled in only when ExecuteNonQuery completes, so
                // both reads below must come after it.
                SqlParameter paramInsertedID = new SqlParameter("@InsertedID", SqlDbType.BigInt);
                paramInsertedID.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(paramInsertedID);

                // Parameters.Add(name, type) creates the parameter and returns it, which keeps a
                // handle for reading the return code later.
                SqlParameter paramReturnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                paramReturnValue.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();
                // The ID is converted before the return code is read. If @InsertedID comes back as
                // DBNull, its ToString is empty and Convert throws. The catch then sets -1,
                // PermissionID stays 0, and the return code is never read.
                PermissionID = Convert.ToInt64(cmd.Parameters["@InsertedID"].Value.ToString());
                ResultCd = Convert.ToInt64(paramReturnValue.Value);
            }
            catch (Exception ex)
            {
                // -1 is set for every caught exception, whatever its cause.
                ResultCd = -1;
                // An empty or null description is logged as the word NULL, and bool.ToString gives
                // True or False, e.g. "WELBERIA.Permission.Add(2, Edit, NULL, True)".
                string functionName = "WELBERIA.Permission.Add(" + CategoryID.ToString() + ", " + PermissionName + ", " + (string.IsNullOrEmpty(PermissionDesc) ? "NULL" : PermissionDesc) + ", " + PermissionEnable.ToString() + ")";
                // Log the exception.
                ExceptionLog.AddExceptionLog(ex, functionName);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }
            return ResultCd;
        }

        public Int64 Update(Int64 PermissionID, Int64 CategoryID, string PermissionName, string PermissionDesc, bool PermissionEnable)
        {
            SqlConnection conn = null;
            Int64 ResultCd = 0;
            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "dbo.udp_Permission_Upsert";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter paramPermissionID = new SqlParameter("@PermissionID", SqlDbType.BigInt);
                paramPermissionID.Direction = ParameterDirection.Input;
                paramPermissionID.Value = PermissionID;
                cmd.Parameters.Add(paramPermissionID);

                SqlParameter paramCategoryID = new SqlParameter("@CategoryID", SqlDbType.BigInt);
                paramCategoryID.Direction = ParameterDirection.Input;
                paramCategoryID.Value = CategoryID;
                cmd.Parameters.Add(paramCategoryID);

                SqlParameter paramPermissionName = new SqlParameter("@PermissionName", SqlDbType.NVarChar);
                paramPermissionName.Direction = ParameterDirection.Input;
                paramPermissionName.Value = PermissionName;
                cmd.Parameters.Add(paramPermissionName);

                SqlParameter paramPermissionDesc = new SqlParameter("@PermissionDesc", SqlDbType.NVarChar);
                paramPermissionDesc.Direction = ParameterDirection.Input;
                paramPermissionDesc.Value = PermissionDesc;
                cmd.Parameters.Add(paramPermissionDesc);

                SqlParameter paramPermissionEnable = new SqlParameter("@PermissionEnable", SqlDbType.Bit);
                paramPermissionEnable.Direction = ParameterDirection.Input;
                paramPermissionEnable.Value = PermissionEnable;
                cmd.Parameters.Add(paramPermissionEnable);

                SqlParameter paramReturnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                paramReturnValue.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();
                ResultCd = Convert.ToInt64(paramReturnValue.Value);
            }
            catch (Exception ex)
            {
                ResultCd = -1;
                string functionName = "WELBERIA.Permission.Update(" + PermissionID.ToString() + ", " + CategoryID.ToString() + ", " + PermissionName + ", " + (string.IsNullOrEmpty(PermissionDesc) ? "NULL" : PermissionDesc) + ", " + PermissionEnable.ToString() + ")";
                // Log the exception.
                ExceptionLog.AddExceptionLog(ex, functionName);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }
            return ResultCd;
        }

        /// <summary>
        /// Deletes one permission through udp_Permission_Delete. It returns the procedure's return
        /// code, or -1 if the call throws, and handles the connection the same way as the other
        /// writers.
        /// </summary>
        public Int64 Remove(Int64 PermissionID)
        {
            SqlConnection conn = null;
            Int64 ResultCd = 0;
            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "dbo.udp_Permission_Delete";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter paramPermissionID = new SqlParameter("@PermissionID", SqlDbType.BigInt);
                paramPermissionID.Direction = ParameterDirection.Input;
                paramPermissionID.Value = PermissionID;
                cmd.Parameters.Add(paramPermissionID);

                SqlParameter paramReturnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                paramReturnValue.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();
                ResultCd = Convert.ToInt64(paramReturnValue.Value);
            }
            catch (Exception ex)
            {
                ResultCd = -1;
                string functionName = "WELBERIA.Permission.Remove(" + PermissionID.ToString() + ")";
                // Log the exception.
                ExceptionLog.AddExceptionLog(ex, functionName);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }
            return ResultCd;
        }
    }
}
