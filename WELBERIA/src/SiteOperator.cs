using System;
using System.Data;
using System.Data.SqlClient;

namespace WELBERIA
{

    /// <summary>
    /// Summary description for SiteOperator.
    /// </summary>
    public class SiteOperator
    {
        #region Get

        #region SelectAll

        /// <summary>
        /// Returns the operator rows for a site. On an open failure it returns null. On a fill
        /// failure it returns the table as partly filled. Errors are logged and never rethrown.
        /// </summary>
        public DataTable Get(long SiteID)
        {
            // define database connection
            SqlConnection conn = null;

            // define a datatable to hold the results
            DataTable table = null;

            // attempt must be made to capture exceptions
            try
            {
                // create connection instance and open
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                // specify the stored procedure
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                // The procedure name is fixed, and the only input is the site ID.
                cmd.CommandText = "dbo.udp_SiteOperator_Select";
                cmd.CommandType = CommandType.StoredProcedure;

                // specify the stored procedure parameters
                SqlParameter param1 = new SqlParameter("@SiteID", SqlDbType.BigInt);
                param1.Direction = ParameterDirection.Input;
                param1.Value = SiteID;
                cmd.Parameters.Add(param1);

                // specify the data adapter to fill the datatable
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);

                // The table is named so that it can be found by that name in a DataSet.
                table = new DataTable("SiteOperator");
                adapter.Fill(table);
            }
            catch (Exception ex)
            {
                string method = "WELBERIA.SiteOperator.Get(" + SiteID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, method);
            }
            finally
            {
                // close the connection
                if (conn != null) conn.Close();
                // Runs on success and on failure, so the connection is released whichever way the
                // call ends.
                if (conn != null) conn.Dispose();
            }

            // return the data to the calling method
            return table;
        }

        #endregion

        #region SelectByDateTime

        /// <summary>
        /// Same as the one-argument overload, limited to one operator time. No match gives an empty
        /// table.
        /// </summary>
        public DataTable Get(long SiteID, DateTime SiteOperatorDateTime)
        {
            // define database connection
            SqlConnection conn = null;

            // define a datatable to hold the results
            DataTable table = null;

            // attempt must be made to capture exceptions
            try
            {
                // create connection instance and open
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                // specify the stored procedure
                SqlCommand command = new SqlCommand();
                command.Connection = conn;
                command.CommandText = "dbo.udp_SiteOperator_SelectByDateTime";
                command.CommandType = CommandType.StoredProcedure;

                // specify the stored procedure parameters
                SqlParameter param1 = new SqlParameter("@SiteID", SqlDbType.BigInt);
                param1.Direction = ParameterDirection.Input;
                param1.Value = SiteID;
                command.Parameters.Add(param1);

                // specify the stored procedure parameters
                SqlParameter param2 = new SqlParameter("@SiteOperatorDateTime", SqlDbType.DateTime);
                param2.Direction = ParameterDirection.Input;
                param2.Value = SiteOperatorDateTime;
                command.Parameters.Add(param2);

                // specify the data adapter to fill the datatable
                SqlDataAdapter adapter = new SqlDataAdapter(command);

                table = new DataTable("SiteOperator");
                adapter.Fill(table);
            }
            catch (Exception ex)
            {
                // The time is logged in 24-hour form so entries sort and compare unambiguously.
                string method = "WELBERIA.SiteOperator.Get(" + SiteID.ToString() + ", " + SiteOperatorDateTime.ToString("yyyy/MM/dd HH:mm:ss") + ")";
                ExceptionLog.AddExceptionLog(ex, method);
            }
            finally
            {
                // close the connection
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            // return the datatable to the caller
            return table;
        }

        #endregion

        #endregion

        #region Merge

        /// <summary>
        /// Inserts or updates one operator record for a site and time. Returns the procedure
        /// status, or -1 after a caught and logged exception. Every argument after QualityID is
        /// optional.
        /// </summary>
        public long Merge(
            long SiteID,
            DateTime SiteOperatorDateTime,
            long QualityID,
            string Otag,
            int? Onbr,
            int? Role,
            uint? Auth,
            int? Pswd,
            string Onam)
        {
            // define database connection
            SqlConnection conn = null;

            // define database procedure return status
            long returnStatus = 0;

            // attempt must be made to capture exceptions
            try
            {
                // create connection instance and open
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                // specify the stored procedure
                SqlCommand command = new SqlCommand();
                command.Connection = conn;
                command.CommandText = "dbo.udp_SiteOperator_Upsert";
                command.CommandType = CommandType.StoredProcedure;

                // specify the stored procedure parameters
                SqlParameter Param1 = new SqlParameter("@SiteID", SqlDbType.BigInt);
                Param1.Direction = ParameterDirection.Input;
                Param1.IsNullable = false;
                Param1.Value = SiteID;
                command.Parameters.Add(Param1);

                // specify the stored procedure parameters
                SqlParameter Param2 = new SqlParameter("@SiteOperatorDateTime", SqlDbType.DateTime);
                Param2.Direction = ParameterDirection.Input;
                Param2.IsNullable = false;
                Param2.Value = SiteOperatorDateTime;
                command.Parameters.Add(Param2);

                // specify the stored procedure parameters
                SqlParameter Param3 = new SqlParameter("@QualityID", SqlDbType.BigInt);
                Param3.Direction = ParameterDirection.Input;
                Param3.IsNullable = false;
                Param3.Value = QualityID;
                command.Parameters.Add(Param3);

                // specify the stored procedure parameters
                SqlParameter Param4 = new SqlParameter("@Otag", SqlDbType.NVarChar);
                Param4.Direction = ParameterDirection.Input;
                // A null string is one of the inputs this procedure accepts as optional.
                Param4.IsNullable = true;
                Param4.Value = (object)Otag ?? DBNull.Value;
                command.Parameters.Add(Param4);

                // specify the stored procedure parameters
                SqlParameter Param5 = new SqlParameter("@Onbr", SqlDbType.Int);
                Param5.Direction = ParameterDirection.Input;
                Param5.IsNullable = true;
                Param5.Value = (object)Onbr ?? DBNull.Value;
                command.Parameters.Add(Param5);

                // specify the stored procedure parameters
                SqlParameter Param6 = new SqlParameter("@Role", SqlDbType.Int);
                Param6.Direction = ParameterDirection.Input;
                Param6.IsNullable = true;
                Param6.Value = (object)Role ?? DBNull.Value;
                command.Parameters.Add(Param6);

                // specify the stored procedure parameters
                SqlParameter Param7 = new SqlParameter("@Auth", SqlDbType.Int);
                // The value is a nullable uint while the parameter type is SQL int, so its range
                // on the database side is that of a signed 32-bit integer.
                Param7.Direction = ParameterDirection.Input;
                Param7.IsNullable = true;
                Param7.Value = (object)Auth ?? DBNull.Value;
                command.Parameters.Add(Param7);

                // specify the stored procedure parameters
                SqlParameter Param8 = new SqlParameter("@Pswd", SqlDbType.Int);
                Param8.Direction = ParameterDirection.Input;
                Param8.IsNullable = true;
                // Sent to the database as given. Only the failure log below masks it.
                Param8.Value = (object)Pswd ?? DBNull.Value;
                command.Parameters.Add(Param8);

                // specify the stored procedure parameters
                SqlParameter Param9 = new SqlParameter("@Onam", SqlDbType.NVarChar);
                Param9.Direction = ParameterDirection.Input;
                Param9.IsNullable = true;
                Param9.Value = (object)Onam ?? DBNull.Value;
                command.Parameters.Add(Param9);

                // return the stored procedure return value
                SqlParameter outParam = command.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                outParam.Direction = ParameterDirection.ReturnValue;

                // execute the stored procedure
                command.ExecuteNonQuery();

                // set the return status flag
                returnStatus = Convert.ToInt64(outParam.Value);
            }
            catch (Exception ex)
            {
                returnStatus = -1;
                string method = "WELBERIA.SiteOperator.Merge(" +
                    SiteID.ToString() + ", " +
                    SiteOperatorDateTime.ToString("yyyy-MM-dd hh:mm:ss") + ", " +
                    QualityID.ToString() + ", " +
                    (Otag != null ? Otag : "NULL") + ", " +
                    (Onbr.HasValue ? Onbr.ToString() : "NULL") + ", " +
                    (Role.HasValue ? Role.ToString() : "NULL") + ", " +
                    (Auth.HasValue ? Auth.ToString() : "NULL") + ", " +
                    (Pswd.HasValue ? "****" : "NULL") + ", " +
                    (Onam != null ? Onam : "NULL") + ")";
                ExceptionLog.AddExceptionLog(ex, method);
            }
            finally
            {
                // close the connection
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            // return database procedure execution status return value
            return returnStatus;
        }


        #endregion

        #region Remove

        #region DeleteBySiteID

        /// <summary>
        /// Removes all operator rows for the site. Returns the procedure status, or -1 after a
        /// logged failure.
        /// </summary>
        public long Remove(long SiteID)
        {
            // define database connection
            SqlConnection conn = null;

            // define database procedure return status
            long returnStatus = 0;

            // attempt must be made to capture exceptions
            try
            {
                // create connection instance and open
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                // specify the stored procedure command
                SqlCommand command = new SqlCommand();
                command.Connection = conn;
                command.CommandText = "dbo.udp_SiteOperator_Delete";
                command.CommandType = CommandType.StoredProcedure;

                // specify the stored procedure parameters
                SqlParameter param1 = new SqlParameter("@SiteID", SqlDbType.BigInt);
                param1.Direction = ParameterDirection.Input;
                param1.Value = SiteID;
                command.Parameters.Add(param1);

                // return the stored procedure return value
                SqlParameter outParam = command.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                outParam.Direction = ParameterDirection.ReturnValue;

                // execute the stored procedure
                command.ExecuteNonQuery();

                // set the return status flag
                returnStatus = Convert.ToInt64(outParam.Value);
            }
            catch (Exception ex)
            {
                // Reported as -1 to the caller because the exception itself is kept only in the
                // log.
                returnStatus = -1;
                string method = "WELBERIA.SiteOperator.Remove(" + SiteID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, method);
            }
            finally
            {
                // close the connection
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            // return the database procedure return status
            return returnStatus;
        }

        #endregion

        #endregion

    }
}
