/*
 * Reads and writes module rows in SQL Server through stored procedures, returning query results as
 * DataTables named "Modules". Each read method opens its own connection from
 * Configuration.SQLDatabaseConnection, fills the table, and closes the connection in a finally
 * block. Add instead runs on a connection and transaction supplied by the caller, so several
 * writes can commit or roll back together. No catch block rethrows: each passes the exception and
 * a string naming the method and its arguments to ExceptionLog.AddExceptionLog. Callers therefore
 * detect failure from a null or incomplete table, or a -1 result, rather than from an exception.
 */
namespace WELBERIA
{
    public class Module
    {
        /// <summary>
        /// Looks up modules by numeric ID through dbo.udp_Module_Select; the table has no rows if
        /// the procedure returns none. It returns null if the connection cannot be opened. If the
        /// failure happens during Fill, it returns an empty or partly filled table, since dt is
        /// created just before Fill runs.
        /// </summary>
        public System.Data.DataTable GetModule(long ModuleID)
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
                command.CommandText = "dbo.udp_Module_Select";
                command.CommandType = System.Data.CommandType.StoredProcedure;

                System.Data.SqlClient.SqlParameter ModuleIDParameter = new System.Data.SqlClient.SqlParameter("@ModuleID", System.Data.SqlDbType.BigInt);
                ModuleIDParameter.Direction = System.Data.ParameterDirection.Input;
                ModuleIDParameter.Value = ModuleID;
                command.Parameters.Add(ModuleIDParameter);

                // Building the adapter from the command makes it the SelectCommand, so Fill runs
                // the stored procedure on the already open conn. Because the connection was open
                // beforehand, Fill leaves it open and the finally block closes it.
                adapter = new System.Data.SqlClient.SqlDataAdapter(command);

                dt = new System.Data.DataTable("Modules");
                adapter.Fill(dt);
            }
            catch (System.Exception exLog)
            {
                // The ID is embedded so the log entry shows which lookup failed, e.g.
                // "WELBERIA.Module.GetModule(42)".
                string strExceptionComment = "WELBERIA.Module.GetModule(" + ModuleID.ToString() + ")";
                // The logging result is ignored; if logging also fails, the caller still only sees
                // the null or incomplete table.
                ExceptionLog.AddExceptionLog(exLog, strExceptionComment);
            }
            finally
            {
                // conn stays null when the constructor throws, so both calls are guarded. If Open
                // itself failed, the object exists and is still closed and disposed here.
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            return dt;
        }

        /// <summary>
        /// Selects modules matching a platform name and firmware version via
        /// dbo.udp_Module_SelectByPlatformFirmwareVersion. Failure handling and return values
        /// follow the ID overload. Both strings travel as NVarChar parameter values, so the caller
        /// needs no quoting or escaping.
        /// </summary>
        public System.Data.DataTable GetModule(string newPlatformName, string newFirmwareVersion)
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
                command.CommandText = "dbo.udp_Module_SelectByPlatformFirmwareVersion";
                command.CommandType = System.Data.CommandType.StoredProcedure;

                System.Data.SqlClient.SqlParameter PlatformNameParameter = new System.Data.SqlClient.SqlParameter("@PlatformName", System.Data.SqlDbType.NVarChar);
                PlatformNameParameter.Direction = System.Data.ParameterDirection.Input;
                PlatformNameParameter.Value = newPlatformName;
                command.Parameters.Add(PlatformNameParameter);

                System.Data.SqlClient.SqlParameter FirmwareVersionParameter = new System.Data.SqlClient.SqlParameter("@FirmwareVersion", System.Data.SqlDbType.NVarChar);
                FirmwareVersionParameter.Direction = System.Data.ParameterDirection.Input;
                FirmwareVersionParameter.Value = newFirmwareVersion;
                command.Parameters.Add(FirmwareVersionParameter);

                adapter = new System.Data.SqlClient.SqlDataAdapter(command);


                dt = new System.Data.DataTable("Modules"); ;
                // The table is filled with whatever rows the procedure returns for the pair; a
                // pair with no match gives an empty table, not null.
                adapter.Fill(dt);
            }
            catch (System.Exception exLog)
            {
                // Arguments are concatenated as they are, and a null argument appears as empty
                // text, e.g. "WELBERIA.Module.GetModule(, 1.2)".
                string strExceptionComment = "WELBERIA.Module.GetModule(" + newPlatformName + ", " + newFirmwareVersion + ")";
                ExceptionLog.AddExceptionLog(exLog, strExceptionComment);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            return dt;
        }

        /// <summary>
        /// Lists the rows dbo.udp_Module_List returns, with no filter parameters. On failure it
        /// gives null or a partial table, as the other reads do.
        /// </summary>
        public System.Data.DataTable GetAll()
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
                command.CommandText = "dbo.udp_Module_List";
                command.CommandType = System.Data.CommandType.StoredProcedure;

                adapter = new System.Data.SqlClient.SqlDataAdapter(command);

                dt = new System.Data.DataTable("Modules");
                // With no parameters, the only ways to fail are the connection, the procedure call
                // and the fill; each is logged with the fixed text below.
                adapter.Fill(dt);
            }
            catch (System.Exception exLog)
            {
                string strExceptionComment = "WELBERIA.Module.GetAll()";
                ExceptionLog.AddExceptionLog(exLog, strExceptionComment);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            return dt;
        }

        public long Add(System.Data.SqlClient.SqlConnection conn, System.Data.SqlClient.SqlTransaction transaction,
                        string ModuleName, string ModuleDesc, bool ModuleEnable, long PlatformID, string FirmwareVersion,
                        out long ModuleID)
        {
            long lngInsertedCount = 0;
            // An out parameter must be assigned on every path, including the catch, so it starts
            // at 0 here.
            ModuleID = 0;

            try
            {
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand();
                command.Connection = conn;
                // The transaction must belong to conn; otherwise executing the command throws and
                // the method returns -1.
                command.Transaction = transaction;
                command.CommandText = "dbo.udp_Module_Upsert";
                command.CommandType = System.Data.CommandType.StoredProcedure;

                System.Data.SqlClient.SqlParameter ModuleIDParameter = new System.Data.SqlClient.SqlParameter("@ModuleID", System.Data.SqlDbType.BigInt);
                ModuleIDParameter.Direction = System.Data.ParameterDirection.Input;
                // The ID is always sent as 0; this method offers no way to pass an existing
                // module's ID.
                ModuleIDParameter.Value = 0;
                // IsNullable is parameter metadata and does not itself validate Value on the
                // client side.
                ModuleIDParameter.IsNullable = false;
                command.Parameters.Add(ModuleIDParameter);

                System.Data.SqlClient.SqlParameter ModuleNameParameter = new System.Data.SqlClient.SqlParameter("@ModuleName", System.Data.SqlDbType.NVarChar);
                ModuleNameParameter.Direction = System.Data.ParameterDirection.Input;
                ModuleNameParameter.Value = ModuleName;
                ModuleNameParameter.IsNullable = false;
                command.Parameters.Add(ModuleNameParameter);

                System.Data.SqlClient.SqlParameter ModuleDescParameter = new System.Data.SqlClient.SqlParameter("@ModuleDesc", System.Data.SqlDbType.NVarChar);
                ModuleDescParameter.Direction = System.Data.ParameterDirection.Input;
                ModuleDescParameter.Value = ModuleDesc;
                ModuleDescParameter.IsNullable = false;
                command.Parameters.Add(ModuleDescParameter);

                // The bool maps to SQL bit: true becomes 1 and false becomes 0.
                System.Data.SqlClient.SqlParameter ModuleEnableParameter = new System.Data.SqlClient.SqlParameter("@ModuleEnable", System.Data.SqlDbType.Bit);
                ModuleEnableParameter.Direction = System.Data.ParameterDirection.Input;
                ModuleEnableParameter.Value = ModuleEnable;
                ModuleEnableParameter.IsNullable = false;
                command.Parameters.Add(ModuleEnableParameter);

                System.Data.SqlClient.SqlParameter PlatformIDParameter = new System.Data.SqlClient.SqlParameter("@PlatformID", System.Data.SqlDbType.BigInt);
                PlatformIDParameter.Direction = System.Data.ParameterDirection.Input;
                PlatformIDParameter.Value = PlatformID;
                PlatformIDParameter.IsNullable = false;
                command.Parameters.Add(PlatformIDParameter);

                System.Data.SqlClient.SqlParameter FirmwareVersionParameter = new System.Data.SqlClient.SqlParameter("@FirmwareVersion", System.Data.SqlDbType.NVarChar);
                FirmwareVersionParameter.Direction = System.Data.ParameterDirection.Input;
                FirmwareVersionParameter.Value = FirmwareVersion;
                FirmwareVersionParameter.IsNullable = false;
                command.Parameters.Add(FirmwareVersionParameter);

                System.Data.SqlClient.SqlParameter InsertedIDParameter = new System.Data.SqlClient.SqlParameter("@InsertedID", System.Data.SqlDbType.BigInt);
                InsertedIDParameter.Direction = System.Data.ParameterDirection.Output;
                command.Parameters.Add(InsertedIDParameter);

                // Declared BigInt, while a SQL Server RETURN value is an int; Convert.ToInt64
                // below widens it to the long result.
                System.Data.SqlClient.SqlParameter parInsertCount = command.Parameters.Add("@ReturnValue", System.Data.SqlDbType.BigInt); ;
                parInsertCount.Direction = System.Data.ParameterDirection.ReturnValue;

                command.ExecuteNonQuery();

                // Outputs are only readable after ExecuteNonQuery returns. A DBNull output becomes
                // an empty string here, the conversion throws, and the catch sets the result to
                // -1.
                ModuleID = System.Convert.ToInt64(command.Parameters["@InsertedID"].Value.ToString());
                lngInsertedCount = System.Convert.ToInt64(parInsertCount.Value);
            }
            catch (System.Exception exLog)
            {
                lngInsertedCount = -1;

                // Unlike the read methods, this text carries no arguments, so the log entry does
                // not show which module failed to insert.
                string strExceptionComment = "WELBERIA.Module.Add()";
                ExceptionLog.AddExceptionLog(exLog, strExceptionComment);
            }

            return lngInsertedCount;
        }

        /// <summary>
        /// Looks up modules by name via dbo.udp_Module_Select_ByName; how the name is matched is
        /// decided by the procedure. Returns null if the connection fails, and a possibly partial
        /// table if Fill fails.
        /// </summary>
        public System.Data.DataTable Find(string ModuleName)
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
                command.CommandText = "dbo.udp_Module_Select_ByName";
                command.CommandType = System.Data.CommandType.StoredProcedure;

                System.Data.SqlClient.SqlParameter ModuleNameParameter = new System.Data.SqlClient.SqlParameter("@ModuleName", System.Data.SqlDbType.NVarChar);
                ModuleNameParameter.Direction = System.Data.ParameterDirection.Input;
                ModuleNameParameter.Value = ModuleName;
                command.Parameters.Add(ModuleNameParameter);

                adapter = new System.Data.SqlClient.SqlDataAdapter(command);

                dt = new System.Data.DataTable("Modules");
                adapter.Fill(dt);
            }
            catch (System.Exception exLog)
            {
                // A null ModuleName is logged as "WELBERIA.Module.Find()", since string
                // concatenation treats null as empty.
                string strExceptionComment = "WELBERIA.Module.Find(" + ModuleName + ")";
                ExceptionLog.AddExceptionLog(exLog, strExceptionComment);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            return dt;
        }
    }
}
