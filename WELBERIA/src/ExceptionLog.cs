/*
 * Writes one exception record to SQL Server through the stored procedure
 * dbo.udp_ExceptionLog_Upsert and returns the procedure's RETURN value to the caller. The single
 * static method opens its own connection from Configuration.SQLDatabaseConnection. That keeps it
 * independent of any connection or transaction the failing caller held, and the Module and
 * Platform data classes call it from their catch blocks. Failures during the database call are
 * caught and turned into a -1 result instead of being rethrown.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace WELBERIA
{
    public static class ExceptionLog
    {
        /// <summary>
        /// Returns the procedure's RETURN value on success and -1 when opening, executing or
        /// reading the results fails. strExceptionComment is stored as given, so callers put the
        /// method name and arguments there, e.g. "WELBERIA.Module.GetModule(5)".
        /// </summary>
        public static Int64 AddExceptionLog(Exception exLog, string strExceptionComment)
        {
            System.Data.SqlClient.SqlConnection conn = null;
            // Stays 0 until the procedure's return value is read, and is replaced with -1 in the
            // catch.
            Int64 lngInsertedCount = 0;

            try
            {
                conn = new System.Data.SqlClient.SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand();
                command.Connection = conn;
                command.CommandText = "dbo.udp_ExceptionLog_Upsert";
                command.CommandType = System.Data.CommandType.StoredProcedure;

                System.Data.SqlClient.SqlParameter pExceptionLogID = new System.Data.SqlClient.SqlParameter("@ExceptionLogID", System.Data.SqlDbType.BigInt);
                pExceptionLogID.Direction = System.Data.ParameterDirection.Input;
                pExceptionLogID.Value = 0;
                command.Parameters.Add(pExceptionLogID);

                // Taken in UTC, so the stored time does not depend on the server's local time
                // zone.
                DateTime ExceptionDateTime = System.DateTime.UtcNow;
                System.Data.SqlClient.SqlParameter pExceptionDateTime = new System.Data.SqlClient.SqlParameter("@ExceptionDateTime", System.Data.SqlDbType.DateTime);
                pExceptionDateTime.Direction = System.Data.ParameterDirection.Input;
                pExceptionDateTime.Value = ExceptionDateTime;
                command.Parameters.Add(pExceptionDateTime);

                System.Data.SqlClient.SqlParameter pExceptionMsg = new System.Data.SqlClient.SqlParameter("@ExceptionMsg", System.Data.SqlDbType.NVarChar);
                pExceptionMsg.Direction = System.Data.ParameterDirection.Input;
                pExceptionMsg.Value = exLog.Message.ToString();
                command.Parameters.Add(pExceptionMsg);

                System.Data.SqlClient.SqlParameter pExceptionType = new System.Data.SqlClient.SqlParameter("@ExceptionType", System.Data.SqlDbType.NVarChar);
                pExceptionType.Direction = System.Data.ParameterDirection.Input;
                // Only the short type name, such as "SqlException", is stored, without its
                // namespace.
                pExceptionType.Value = exLog.GetType().Name.ToString();
                command.Parameters.Add(pExceptionType);

                System.Data.SqlClient.SqlParameter pExceptionSource = new System.Data.SqlClient.SqlParameter("@ExceptionSource", System.Data.SqlDbType.NVarChar);
                pExceptionSource.Direction = System.Data.ParameterDirection.Input;
                // StackTrace is null for an exception object that was created but never thrown, so
                // an empty string is sent in that case instead of null.
                pExceptionSource.Value = exLog.StackTrace != null ? exLog.StackTrace.ToString() : string.Empty;
                command.Parameters.Add(pExceptionSource);

                System.Data.SqlClient.SqlParameter pExceptionComment = new System.Data.SqlClient.SqlParameter("@ExceptionComment", System.Data.SqlDbType.NVarChar);
                pExceptionComment.Direction = System.Data.ParameterDirection.Input;
                pExceptionComment.Value = strExceptionComment;
                command.Parameters.Add(pExceptionComment);

                System.Data.SqlClient.SqlParameter pInsertedID = new System.Data.SqlClient.SqlParameter("@InsertedID", System.Data.SqlDbType.BigInt);
                pInsertedID.Direction = System.Data.ParameterDirection.Output;
                command.Parameters.Add(pInsertedID);

                // The procedure's RETURN value arrives through a parameter with ReturnValue
                // direction and is only populated after ExecuteNonQuery completes.
                System.Data.SqlClient.SqlParameter parInsertCount = command.Parameters.Add("@ReturnValue", System.Data.SqlDbType.BigInt);
                parInsertCount.Direction = System.Data.ParameterDirection.ReturnValue;

                command.ExecuteNonQuery();
                // If the output parameter comes back as DBNull, ToString yields an empty string
                // and the conversion throws. That lands in the catch and makes the result -1 even
                // though the procedure has already run.
                Int64 intInsertedID = System.Convert.ToInt64(command.Parameters["@InsertedID"].Value.ToString());

                lngInsertedCount = System.Convert.ToInt64(parInsertCount.Value);
            }
            catch (Exception exLogI)
            {
                // -1 tells the caller the entry could not be written. The exception is not
                // rethrown, so a logging failure does not replace the caller's own exception.
                lngInsertedCount = -1;

                String strExceptionCommentI = "ExceptionLog.AddExceptionLog Error: " + exLogI.Message;
            }
            finally
            {
                // conn is still null when the constructor throws, for example on a malformed
                // connection string, hence the check before closing.
                if (conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }

            return lngInsertedCount;
        }
    }
}
