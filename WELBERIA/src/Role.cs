/*
 * Reads and writes a customer's role rows through SQL Server stored procedures. The readers each
 * open their own connection, fill a DataTable named "Roles" and close the connection in a finally
 * block. The writers come in two forms. One opens and closes its own connection. The other runs on
 * a connection and transaction handed in by the caller, so several changes can be committed or
 * rolled back together. Add and Update both call udp_Role_Upsert; Add sends 0 as the role ID and
 * reads @InsertedID back. Exceptions are logged through ExceptionLog.AddExceptionLog and turned
 * into a null table or a -1 code instead of being thrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace WELBERIA
{
    /// <summary>
    /// Keeps no state; the transactional overloads rely only on the connection and transaction the
    /// caller passes in.
    /// </summary>
    public class Role
    {
        /// <summary>
        /// Lists the roles of one customer through udp_Role_List. Null comes back if connecting or
        /// building the command throws. If Fill throws, the table already created is returned with
        /// the rows read so far. The error is logged either way, so callers must check for null.
        /// </summary>
        public DataTable GetAll(Int64 CustomerID)
        {
            // Kept outside the try so the finally block can close it; a throw from the constructor
            // leaves it null, which the null checks there allow for.
            SqlConnection conn = null;
            DataTable objData = null;
            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "dbo.udp_Role_List";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter paramCustomerID = new SqlParameter("@CustomerID", SqlDbType.BigInt);
                paramCustomerID.Direction = ParameterDirection.Input;
                paramCustomerID.Value = CustomerID;
                cmd.Parameters.Add(paramCustomerID);

                // Fill reuses the already open connection and leaves it open, so closing is left
                // to the finally block.
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                objData = new DataTable("Roles");
                da.Fill(objData);
            }
            catch (Exception ex)
            {
                // Logged as, for example, "WELBERIA.Role.GetAll(12)". The exception is not
                // rethrown, so the caller sees only the return value.
                string functionName = "WELBERIA.Role.GetAll(" + CustomerID.ToString() + ")";
                // Log the exception.
                ExceptionLog.AddExceptionLog(ex, functionName);
            }
            finally
            {
                // When Open fails, the object exists and is still closed and disposed here; the
                // null checks cover only a constructor failure.
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }
            return objData;
        }

        /// <summary>
        /// Returns the row for one role ID from udp_Role_Select as a table. Callers must check for
        /// null and for zero rows before reading the first row.
        /// </summary>
        public DataTable Get(Int64 RoleID)
        {
            SqlConnection conn = null;
            DataTable objData = null;
            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "dbo.udp_Role_Select";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter paramRoleID = new SqlParameter("@RoleID", SqlDbType.BigInt);
                paramRoleID.Direction = ParameterDirection.Input;
                paramRoleID.Value = RoleID;
                cmd.Parameters.Add(paramRoleID);

                SqlDataAdapter da = new SqlDataAdapter(cmd);
                objData = new DataTable("Roles");
                da.Fill(objData);
            }
            catch (Exception ex)
            {
                string functionName = "WELBERIA.Role.Get(" + RoleID.ToString() + ")";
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
        /// Looks up a role by name within one customer, sending both values to
        /// udp_Role_Select_ByName. Null and error handling match GetAll.
        /// </summary>
        public DataTable Find(Int64 CustomerID, string RoleName)
        {
            SqlConnection conn = null;
            DataTable objData = null;
            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "dbo.udp_Role_Select_ByName";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter paramCustomerID = new SqlParameter("@CustomerID", SqlDbType.BigInt);
                paramCustomerID.Direction = ParameterDirection.Input;
                paramCustomerID.Value = CustomerID;
                cmd.Parameters.Add(paramCustomerID);

                SqlParameter paramRoleName = new SqlParameter("@RoleName", SqlDbType.NVarChar);
                paramRoleName.Direction = ParameterDirection.Input;
                paramRoleName.Value = RoleName;
                cmd.Parameters.Add(paramRoleName);

                SqlDataAdapter da = new SqlDataAdapter(cmd);
                objData = new DataTable("Roles");
                da.Fill(objData);
            }
            catch (Exception ex)
            {
                // A null RoleName adds nothing to the concatenated text, so the log reads like
                // "WELBERIA.Role.Find(4, )".
                string functionName = "WELBERIA.Role.Find(" + CustomerID.ToString() + ", " + RoleName + ")";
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

        public Int64 Add(Int64 CustomerID, string RoleName, string RoleDesc, bool RoleEnable, out Int64 RoleID)
        {
            SqlConnection conn = null;
            // C# requires an out parameter to be assigned on every exit, including the catch path,
            // so it is set first.
            RoleID = 0;
            Int64 ResultCd = 0;
            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "dbo.udp_Role_Upsert";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter paramRoleID = new SqlParameter("@RoleID", SqlDbType.BigInt);
                paramRoleID.Direction = ParameterDirection.Input;
                // Sending 0 here is what sets this call apart from Update, which sends an existing
                // key to the same procedure.
                paramRoleID.Value = 0;
                cmd.Parameters.Add(paramRoleID);

                SqlParameter paramCustomerID = new SqlParameter("@CustomerID", SqlDbType.BigInt);
                paramCustomerID.Direction = ParameterDirection.Input;
                paramCustomerID.Value = CustomerID;
                cmd.Parameters.Add(paramCustomerID);

                SqlParameter paramRoleName = new SqlParameter("@RoleName", SqlDbType.NVarChar);
                paramRoleName.Direction = ParameterDirection.Input;
                paramRoleName.Value = RoleName;
                cmd.Parameters.Add(paramRoleName);

                SqlParameter paramRoleDesc = new SqlParameter("@RoleDesc", SqlDbType.NVarChar);
                paramRoleDesc.Direction = ParameterDirection.Input;
                paramRoleDesc.Value = RoleDesc;
                cmd.Parameters.Add(paramRoleDesc);

                SqlParameter paramRoleEnable = new SqlParameter("@RoleEnable", SqlDbType.Bit);
                paramRoleEnable.Direction = ParameterDirection.Input;
                paramRoleEnable.Value = RoleEnable;
                cmd.Parameters.Add(paramRoleEnable);

                // Output and return values are available only after ExecuteNonQuery returns, so
                // they are read below it.
                SqlParameter paramInsertedID = new SqlParameter("@InsertedID", SqlDbType.BigInt);
                paramInsertedID.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(paramInsertedID);

                SqlParameter paramReturnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                paramReturnValue.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();
                // The ID is converted before the return code is read. If @InsertedID comes back as
                // DBNull, its empty ToString makes Convert throw. The catch then sets -1 and the
                // return code is never read.
                RoleID = Convert.ToInt64(cmd.Parameters["@InsertedID"].Value.ToString());
                ResultCd = Convert.ToInt64(paramReturnValue.Value);
            }
            catch (Exception ex)
            {
                ResultCd = -1;
                // A null or empty RoleDesc is logged as NULL, e.g. "WELBERIA.Role.Add(4, Admin,
                // NULL, True)".
                string functionName = "WELBERIA.Role.Add(" + CustomerID.ToString() + ", " + RoleName + ", " + (string.IsNullOrEmpty(RoleDesc) ? "NULL" : RoleDesc) + ", " + RoleEnable.ToString() + ")";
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
        /// Performs the same insert as the other Add, but on a connection and transaction the
        /// caller has already opened. Nothing here opens, closes, commits or rolls back. Exceptions
        /// are logged and turned into -1 instead of being thrown, so the caller must check the
        /// returned code to decide whether to roll back.
        /// </summary>
        public Int64 Add(SqlConnection conn, SqlTransaction transaction, Int64 CustomerID, string RoleName, string RoleDesc, bool RoleEnable, out Int64 RoleID)
        {
            RoleID = 0;
            Int64 ResultCd = 0;
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                // SqlClient throws on execution if the connection has a pending local transaction
                // and the command does not carry it, so this assignment is required whenever the
                // caller has begun one.
                cmd.Transaction = transaction;
                cmd.CommandText = "dbo.udp_Role_Upsert";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter paramRoleID = new SqlParameter("@RoleID", SqlDbType.BigInt);
                paramRoleID.Direction = ParameterDirection.Input;
                paramRoleID.Value = 0;
                cmd.Parameters.Add(paramRoleID);

                SqlParameter paramCustomerID = new SqlParameter("@CustomerID", SqlDbType.BigInt);
                paramCustomerID.Direction = ParameterDirection.Input;
                paramCustomerID.Value = CustomerID;
                cmd.Parameters.Add(paramCustomerID);

                SqlParameter paramRoleName = new SqlParameter("@RoleName", SqlDbType.NVarChar);
                paramRoleName.Direction = ParameterDirection.Input;
                paramRoleName.Value = RoleName;
                cmd.Parameters.Add(paramRoleName);

                SqlParameter paramRoleDesc = new SqlParameter("@RoleDesc", SqlDbType.NVarChar);
                paramRoleDesc.Direction = ParameterDirection.Input;
                paramRoleDesc.Value = RoleDesc;
                cmd.Parameters.Add(paramRoleDesc);

                SqlParameter paramRoleEnable = new SqlParameter("@RoleEnable", SqlDbType.Bit);
                paramRoleEnable.Direction = ParameterDirection.Input;
                paramRoleEnable.Value = RoleEnable;
                cmd.Parameters.Add(paramRoleEnable);

                SqlParameter paramInsertedID = new SqlParameter("@InsertedID", SqlDbType.BigInt);
                paramInsertedID.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(paramInsertedID);

                SqlParameter paramReturnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                paramReturnValue.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();
                RoleID = Convert.ToInt64(cmd.Parameters["@InsertedID"].Value.ToString());
                ResultCd = Convert.ToInt64(paramReturnValue.Value);
            }
            catch (Exception ex)
            {
                // The log text is the same as in the other Add, so it does not show which overload
                // failed.
                ResultCd = -1;
                string functionName = "WELBERIA.Role.Add(" + CustomerID.ToString() + ", " + RoleName + ", " + (string.IsNullOrEmpty(RoleDesc) ? "NULL" : RoleDesc) + ", " + RoleEnable.ToString() + ")";
                // Log the exception.
                ExceptionLog.AddExceptionLog(ex, functionName);
            }
            return ResultCd;
        }

        /// <summary>
        /// Rewrites an existing role on its own connection by sending its real RoleID to
        /// udp_Role_Upsert. It returns the procedure's return code, or -1 on any exception.
        /// </summary>
        public Int64 Update(Int64 RoleID, Int64 CustomerID, string RoleName, string RoleDesc, bool RoleEnable)
        {
            SqlConnection conn = null;
            Int64 ResultCd = 0;
            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "dbo.udp_Role_Upsert";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter paramRoleID = new SqlParameter("@RoleID", SqlDbType.BigInt);
                paramRoleID.Direction = ParameterDirection.Input;
                paramRoleID.Value = RoleID;
                cmd.Parameters.Add(paramRoleID);

                SqlParameter paramCustomerID = new SqlParameter("@CustomerID", SqlDbType.BigInt);
                paramCustomerID.Direction = ParameterDirection.Input;
                paramCustomerID.Value = CustomerID;
                cmd.Parameters.Add(paramCustomerID);

                SqlParameter paramRoleName = new SqlParameter("@RoleName", SqlDbType.NVarChar);
                paramRoleName.Direction = ParameterDirection.Input;
                paramRoleName.Value = RoleName;
                cmd.Parameters.Add(paramRoleName);

                SqlParameter paramRoleDesc = new SqlParameter("@RoleDesc", SqlDbType.NVarChar);
                paramRoleDesc.Direction = ParameterDirection.Input;
                paramRoleDesc.Value = RoleDesc;
                cmd.Parameters.Add(paramRoleDesc);

                SqlParameter paramRoleEnable = new SqlParameter("@RoleEnable", SqlDbType.Bit);
                paramRoleEnable.Direction = ParameterDirection.Input;
                paramRoleEnable.Value = RoleEnable;
                cmd.Parameters.Add(paramRoleEnable);

                // Registered here as in Add, so the procedure gets the same parameter list, but
                // its value is never read; the role keeps the caller's RoleID.
                SqlParameter paramInsertedID = new SqlParameter("@InsertedID", SqlDbType.BigInt);
                paramInsertedID.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(paramInsertedID);

                SqlParameter paramReturnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                paramReturnValue.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();
                ResultCd = Convert.ToInt64(paramReturnValue.Value);
            }
            catch (Exception ex)
            {
                ResultCd = -1;
                // Logged with the role ID first, e.g. "WELBERIA.Role.Update(9, 4, Admin, NULL,
                // False)".
                string functionName = "WELBERIA.Role.Update(" + RoleID.ToString() + ", " + CustomerID.ToString() + ", " + RoleName + ", " + (string.IsNullOrEmpty(RoleDesc) ? "NULL" : RoleDesc) + ", " + RoleEnable.ToString() + ")";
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
        /// Transactional form of Update. It runs on the caller's connection and transaction and
        /// leaves both open and uncommitted. A -1 result means an exception was caught and logged,
        /// and the caller should treat it as a reason to roll back.
        /// </summary>
        public Int64 Update(SqlConnection conn, SqlTransaction transaction, Int64 RoleID, Int64 CustomerID, string RoleName, string RoleDesc, bool RoleEnable)
        {
            Int64 ResultCd = 0;
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.Transaction = transaction;
                cmd.CommandText = "dbo.udp_Role_Upsert";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter paramRoleID = new SqlParameter("@RoleID", SqlDbType.BigInt);
                paramRoleID.Direction = ParameterDirection.Input;
                paramRoleID.Value = RoleID;
                cmd.Parameters.Add(paramRoleID);

                SqlParameter paramCustomerID = new SqlParameter("@CustomerID", SqlDbType.BigInt);
                paramCustomerID.Direction = ParameterDirection.Input;
                paramCustomerID.Value = CustomerID;
                cmd.Parameters.Add(paramCustomerID);

                SqlParameter paramRoleName = new SqlParameter("@RoleName", SqlDbType.NVarChar);
                paramRoleName.Direction = ParameterDirection.Input;
                paramRoleName.Value = RoleName;
                cmd.Parameters.Add(paramRoleName);

                SqlParameter paramRoleDesc = new SqlParameter("@RoleDesc", SqlDbType.NVarChar);
                paramRoleDesc.Direction = ParameterDirection.Input;
                paramRoleDesc.Value = RoleDesc;
                cmd.Parameters.Add(paramRoleDesc);

                SqlParameter paramRoleEnable = new SqlParameter("@RoleEnable", SqlDbType.Bit);
                paramRoleEnable.Direction = ParameterDirection.Input;
                paramRoleEnable.Value = RoleEnable;
                cmd.Parameters.Add(paramRoleEnable);

                SqlParameter paramInsertedID = new SqlParameter("@InsertedID", SqlDbType.BigInt);
                paramInsertedID.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(paramInsertedID);

                SqlParameter paramReturnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                paramReturnValue.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();
                ResultCd = Convert.ToInt64(paramReturnValue.Value);
            }
            catch (Exception ex)
            {
                ResultCd = -1;
                string functionName = "WELBERIA.Role.Update(" + RoleID.ToString() + ", " + CustomerID.ToString() + ", " + RoleName + ", " + (string.IsNullOrEmpty(RoleDesc) ? "NULL" : RoleDesc) + ", " + RoleEnable.ToString() + ")";
                // Log the exception.
                ExceptionLog.AddExceptionLog(ex, functionName);
            }
            return ResultCd;
        }

        /// <summary>
        /// Deletes one role through udp_Role_Delete on its own connection. It returns the
        /// procedure's return code, or -1 if the call throws.
        /// </summary>
        public Int64 Remove(Int64 RoleID)
        {
            SqlConnection conn = null;
            Int64 ResultCd = 0;
            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "dbo.udp_Role_Delete";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter paramRoleID = new SqlParameter("@RoleID", SqlDbType.BigInt);
                paramRoleID.Direction = ParameterDirection.Input;
                paramRoleID.Value = RoleID;
                cmd.Parameters.Add(paramRoleID);

                SqlParameter paramReturnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                paramReturnValue.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();
                ResultCd = Convert.ToInt64(paramReturnValue.Value);
            }
            catch (Exception ex)
            {
                ResultCd = -1;
                string functionName = "WELBERIA.Role.Remove(" + RoleID.ToString() + ")";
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
        /// Deletes a role inside the caller's transaction, so the delete can be undone together
        /// with other changes on the same connection. Opening, closing, committing and rolling back
        /// stay with the caller. Exceptions come back as -1, not as a throw.
        /// </summary>
        public Int64 Remove(SqlConnection conn, SqlTransaction transaction, Int64 RoleID)
        {
            Int64 ResultCd = 0;
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.Transaction = transaction;
                cmd.CommandText = "dbo.udp_Role_Delete";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter paramRoleID = new SqlParameter("@RoleID", SqlDbType.BigInt);
                paramRoleID.Direction = ParameterDirection.Input;
                paramRoleID.Value = RoleID;
                cmd.Parameters.Add(paramRoleID);

                SqlParameter paramReturnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                paramReturnValue.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();
                ResultCd = Convert.ToInt64(paramReturnValue.Value);
            }
            catch (Exception ex)
            {
                ResultCd = -1;
                string functionName = "WELBERIA.Role.Remove(" + RoleID.ToString() + ")";
                // Log the exception.
                ExceptionLog.AddExceptionLog(ex, functionName);
            }
            return ResultCd;
        }
    }
}
