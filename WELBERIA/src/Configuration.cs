/*
 * Supplies the database connection string from the application config and writes component
 * parameter settings through stored procedures. SQLDatabaseConnection reads the "VELDANIA" entry
 * on each access, and UpdateSQLDatabaseConnection rewrites it and refreshes the cache so later
 * reads in the same process see the new value. AddComponentParameter calls an upsert procedure and
 * returns its return code, UpdateComponentParameter delegates to it, and RemoveComponentParameter
 * calls a delete procedure. Their catch blocks log through ExceptionLog without rethrowing,
 * leaving the result at its initial 0.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
namespace WELBERIA
{
	#region class Configuration
	public class Configuration
	{
		/// <summary>
		/// Nothing is cached, so an update of the config entry takes effect on the next read. A
		/// missing entry throws, and callers inside a try log that like any database error.
		/// </summary>
		public static string SQLDatabaseConnection
		{
			get
			{
				if (ConfigurationManager.ConnectionStrings["VELDANIA"] != null) {
                    return ConfigurationManager.ConnectionStrings["VELDANIA"].ConnectionString;
				} else {
					throw new ArgumentNullException("Application configuration file missing VELDANIA connection string");
				}
			}
		}

		/// <summary>
		/// Writes the new value into the executable's config file and saves it. The "VELDANIA"
		/// entry must already exist there.
		/// </summary>
		public static void UpdateSQLDatabaseConnection(string connectionString)
		{
			// ConfigurationUserLevel.None opens the executable's own config file rather than a
			// per-user one.
			System.Configuration.Configuration cfgFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            ConnectionStringsSection section = (ConnectionStringsSection)cfgFile.GetSection("connectionStrings");
            section.ConnectionStrings["VELDANIA"].ConnectionString = connectionString;
            cfgFile.Save();
            // Drops ConfigurationManager's cached section; without it SQLDatabaseConnection would
            // keep returning the old string until restart.
            ConfigurationManager.RefreshSection("connectionStrings");
		}



		/// <summary>
		/// Sends the three values to the upsert procedure and returns the integer the procedure
		/// gives back with RETURN; what that number means is decided by the procedure.
		/// </summary>
		public Int64 AddComponentParameter(Int64 ComponentID, Int64 ParameterID, String ParameterValue)
		{
			SqlConnection sqlConn = null;
            Int64 returnValue = 0;
			try {
				sqlConn = new SqlConnection(Configuration.SQLDatabaseConnection);
				sqlConn.Open();
				SqlCommand cmdSelect = new SqlCommand();
				cmdSelect.Connection = sqlConn;
                cmdSelect.CommandText = "dbo.udp_Configuration_Upsert";
                cmdSelect.CommandType = CommandType.StoredProcedure;

                SqlParameter paraComponentID = new SqlParameter("@ComponentID", SqlDbType.BigInt);
                paraComponentID.Direction = ParameterDirection.Input;
                paraComponentID.Value = ComponentID;
                cmdSelect.Parameters.Add(paraComponentID);

                SqlParameter paraParameterID= new SqlParameter("@ParameterID", SqlDbType.BigInt);
                paraParameterID.Direction = ParameterDirection.Input;
                paraParameterID.Value = ParameterID;
                cmdSelect.Parameters.Add(paraParameterID);

                SqlParameter paraParameterValue = new SqlParameter("@ParameterValue", SqlDbType.NVarChar);
                paraParameterValue.Direction = ParameterDirection.Input;
                paraParameterValue.Value = ParameterValue;
                cmdSelect.Parameters.Add(paraParameterValue);

                // The ReturnValue direction, not the parameter name, binds this to the procedure's
                // RETURN value.
                SqlParameter paraReturnValue = cmdSelect.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                paraReturnValue.Direction = ParameterDirection.ReturnValue;

                // ExecuteNonQuery suffices because only the return value is read, and it is filled
                // in once the call completes.
                cmdSelect.ExecuteNonQuery();
                returnValue = Convert.ToInt64(paraReturnValue.Value);

			} catch (Exception ex) {
                // Built only on failure. Arguments are joined with ", ", so (5, 7, "abc") logs
                // "WELBERIA.Configuration.AddComponentParameter(5, 7, abc)".
                string CmdText = "WELBERIA.Configuration.AddComponentParameter(" + ComponentID.ToString() + ", " + ParameterID.ToString() + ", " + ParameterValue + ")";
				ExceptionLog.AddExceptionLog(ex, CmdText);
			} finally {
                sqlConn.Close();
                sqlConn.Dispose();
			}
            return returnValue;
		}


        /// <summary>
        /// Adding and updating are the same upsert, so this returns whatever AddComponentParameter
        /// returns. That method logs its own database errors, so this catch only sees exceptions
        /// that leave it.
        /// </summary>
        public Int64 UpdateComponentParameter(Int64 ComponentID, Int64 ParameterID, String ParameterValue)
        {
            SqlConnection sqlConn = null;
            Int64 returnValue = 0;
            try
            {
                returnValue = AddComponentParameter(ComponentID, ParameterID, ParameterValue);
            }
            catch (Exception ex)
            {

                string CmdText = "WELBERIA.Configuration.UpdateComponentParameter(" + ComponentID.ToString() + ", " + ParameterID.ToString() + ", " + ParameterValue + ", )";
                ExceptionLog.AddExceptionLog(ex, CmdText);
            }
            finally
            {
                if (sqlConn != null)
                {
                    sqlConn.Close();
                    sqlConn.Dispose();
                }
            }
            return returnValue;
        }


        /// <summary>
        /// Calls the delete procedure for the component and parameter pair and returns the
        /// procedure's RETURN value, or 0 after a logged failure.
        /// </summary>
        public Int64 RemoveComponentParameter(Int64 ComponentID, Int64 ParameterID)
        {
            SqlConnection sqlConn = null;
            Int64 returnValue = 0;
            try
            {
                // Reads the entry directly instead of through SQLDatabaseConnection. A missing
                // entry then raises NullReferenceException here, which the catch logs.
                sqlConn = new SqlConnection(ConfigurationManager.ConnectionStrings["VELDANIA"].ConnectionString);
                sqlConn.Open();

                SqlCommand cmdSelect = new SqlCommand();
                cmdSelect.Connection = sqlConn;
                cmdSelect.CommandText = "dbo.udp_Configuration_Delete";
                cmdSelect.CommandType = CommandType.StoredProcedure;

                SqlParameter paraComponentID = new SqlParameter("@ComponentID", SqlDbType.BigInt);
                paraComponentID.Direction = ParameterDirection.Input;
                paraComponentID.Value = ComponentID;
                cmdSelect.Parameters.Add(paraComponentID);

                SqlParameter paraParameterID = new SqlParameter("@ParameterID", SqlDbType.BigInt);
                paraParameterID.Direction = ParameterDirection.Input;
                paraParameterID.Value = ParameterID;
                cmdSelect.Parameters.Add(paraParameterID);

                SqlParameter paraReturnValue = cmdSelect.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                paraReturnValue.Direction = ParameterDirection.ReturnValue;

                cmdSelect.ExecuteNonQuery();
                returnValue = Convert.ToInt64(paraReturnValue.Value);

            }
            catch (Exception ex)
            {
                string CmdText = "WELBERIA.Configuration.RemoveComponentParameter(" + ComponentID.ToString() + ParameterID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, CmdText);
            }
            finally
            {
                // The checks matter because the connection-string lookup can throw before sqlConn
                // is assigned.
                if (sqlConn != null) sqlConn.Close();
                if (sqlConn != null) sqlConn.Dispose();
            }
            return returnValue;
        }

    }
	#endregion
}
