/*
 * Reads platform rows from SQL Server into DataTables named "Platforms", one method by numeric ID
 * and one by name, each calling dbo.udp_Platform_Select with a single parameter. Both open their
 * own connection from Configuration.SQLDatabaseConnection, fill the table, and close and dispose
 * the connection in finally, so nothing stays open between calls. Errors are caught and passed,
 * with a method-and-argument string, to ExceptionLog.AddExceptionLog. The caller sees a null table
 * when opening failed, or a possibly partial one when Fill failed.
 */
using System;

namespace WELBERIA
{
    public class Platform
    {
        public System.Data.DataTable GetPlatform(Int64 PlatformID)
        {
            System.Data.SqlClient.SqlConnection conn = null;
            System.Data.DataTable dt = null;

            try
            {
                conn = new System.Data.SqlClient.SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter();
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand();

                command.Connection = conn;
                command.CommandText = "dbo.udp_Platform_Select";
                command.CommandType = System.Data.CommandType.StoredProcedure;

                System.Data.SqlClient.SqlParameter PlatformIDParameter = new System.Data.SqlClient.SqlParameter("@PlatformID", System.Data.SqlDbType.BigInt);
                PlatformIDParameter.Direction = System.Data.ParameterDirection.Input;
                PlatformIDParameter.Value = PlatformID;
                command.Parameters.Add(PlatformIDParameter);

                // The adapter built from the command runs it on the open conn. Fill leaves the
                // connection open because it was open before, and finally closes it.
                adapter = new System.Data.SqlClient.SqlDataAdapter(command);
                dt = new System.Data.DataTable("Platforms");
                adapter.Fill(dt);
            }
            catch (Exception exLog)
            {
                string strExceptionComment = "WELBERIA.Platform.GetPlatform(" + PlatformID.ToString() + ")";
                ExceptionLog.AddExceptionLog(exLog, strExceptionComment);
            }
            finally
            {
                // conn is null only when the constructor threw; once it exists, it is closed and
                // disposed whether or not Open succeeded.
                if (conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
            return dt;
        }

        public System.Data.DataTable Find(string PlatformName)
        {
            System.Data.SqlClient.SqlConnection conn = null;
            System.Data.DataTable dt = null;

            try
            {
                conn = new System.Data.SqlClient.SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter();
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand();

                command.Connection = conn;
                command.CommandText = "dbo.udp_Platform_Select";
                command.CommandType = System.Data.CommandType.StoredProcedure;

                System.Data.SqlClient.SqlParameter PlatformNameParameter = new System.Data.SqlClient.SqlParameter("@PlatformName", System.Data.SqlDbType.NVarChar);
                PlatformNameParameter.Direction = System.Data.ParameterDirection.Input;
                PlatformNameParameter.Value = PlatformName;
                command.Parameters.Add(PlatformNameParameter);

                adapter = new System.Data.SqlClient.SqlDataAdapter(command);
                dt = new System.Data.DataTable("Platforms");
                // dt is created before Fill, so an error during Fill still returns a table, empty
                // or partly filled, rather than null.
                adapter.Fill(dt);
            }
            catch (Exception exLog)
            {
                string strExceptionComment = "WELBERIA.Platform.Find(" + PlatformName + ")";
                ExceptionLog.AddExceptionLog(exLog, strExceptionComment);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
            return dt;
        }
    }
}
