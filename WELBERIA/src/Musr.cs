using System;
using System.Data;
using System.Data.SqlClient;

namespace WELBERIA
{

    /// <summary>
    /// Summary description for Musr.
    /// </summary>
    public class Musr
    {
        #region Get

        #region SelectAll

        /// <summary>
        /// Returns every row the select procedure gives for this site and meter. Exceptions are
        /// logged here and never reach the caller. If the connection cannot be opened, the result
        /// is null. If the fill fails after the table is created, the result is a table holding
        /// whatever rows were read, so callers must check for both null and empty.
        /// </summary>
        public DataTable Get(long SiteID, long MeterID)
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
                // The connection is opened here and closed in the finally block, so each call
                // holds its own connection only for the length of the call.
                conn.Open();

                // specify the stored procedure
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "dbo.udp_Musr_Select";
                // With CommandType.StoredProcedure, the text is only the procedure name and values
                // travel as typed parameters, not as SQL text.
                cmd.CommandType = CommandType.StoredProcedure;

                // specify the stored procedure parameters
                SqlParameter param1 = new SqlParameter("@SiteID", SqlDbType.BigInt);
                param1.Direction = ParameterDirection.Input;
                // BigInt matches the long argument. A site or meter ID with no rows is not an
                // error and gives an empty table.
                param1.Value = SiteID;
                cmd.Parameters.Add(param1);

                // specify the stored procedure parameters
                SqlParameter param2 = new SqlParameter("@MeterID", SqlDbType.BigInt);
                param2.Direction = ParameterDirection.Input;
                param2.Value = MeterID;
                cmd.Parameters.Add(param2);


                // specify the data adapter to fill the datatable
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);

                // The table name is what the result is called once it is placed in a DataSet, and
                // callers may look it up by that name.
                table = new DataTable("Musr");
                // Fill opens no connection of its own here because the connection is already open,
                // and it leaves that connection open for the finally block.
                adapter.Fill(table);
            }
            catch (Exception ex)
            {
                // The method signature with its argument values is written to the log, so a
                // failure can be traced to the exact call.
                string method = "WELBERIA.Musr.Get(" + SiteID.ToString() + ", " + MeterID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, method);
            }
            finally
            {
                // close the connection
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            // return the data to the calling method
            return table;
        }

        #endregion

        #region SelectByDateTime

        /// <summary>
        /// Same contract as the two-argument overload, narrowed to one reading time. A time with no
        /// row gives an empty table, not null.
        /// </summary>
        public DataTable Get(long SiteID, long MeterID, DateTime MusrDateTime)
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
                command.CommandText = "dbo.udp_Musr_SelectByDateTime";
                command.CommandType = CommandType.StoredProcedure;

                // specify the stored procedure parameters
                SqlParameter param1 = new SqlParameter("@SiteID", SqlDbType.BigInt);
                param1.Direction = ParameterDirection.Input;
                param1.Value = SiteID;
                command.Parameters.Add(param1);

                // specify the stored procedure parameters
                SqlParameter param2 = new SqlParameter("@MeterID", SqlDbType.BigInt);
                param2.Direction = ParameterDirection.Input;
                param2.Value = MeterID;
                command.Parameters.Add(param2);

                // specify the stored procedure parameters
                SqlParameter param3 = new SqlParameter("@MusrDateTime", SqlDbType.DateTime);
                param3.Direction = ParameterDirection.Input;
                // The DateTime is sent as SQL datetime, so its precision is limited to that type
                // rather than kept to the full .NET tick.
                param3.Value = MusrDateTime;
                command.Parameters.Add(param3);

                // specify the data adapter to fill the datatable
                SqlDataAdapter adapter = new SqlDataAdapter(command);

                table = new DataTable("Musr");
                adapter.Fill(table);
            }
            catch (Exception ex)
            {
                // The log uses a 24-hour format here, so 13:05 is written as 13:05:00.
                string method = "WELBERIA.Musr.Get(" + SiteID.ToString() + ", " + MeterID.ToString() + ", " + MusrDateTime.ToString("yyyy/MM/dd HH:mm:ss") + ")";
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
        /// Inserts or updates one average reading. The key for that is decided by the upsert
        /// procedure. The result is the procedure's return value, or -1 when any exception was
        /// caught and logged. Because -1 is taken for failure, a procedure that itself returns -1
        /// cannot be told apart from a client-side failure.
        /// </summary>
        public long Merge(
            long SiteID,
            long MeterID,
            DateTime MusrDateTime,
            long QualityID,
            float? Favg00,
            float? Favg01,
            float? Favg02,
            float? Favg03)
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
                command.CommandText = "dbo.udp_Musr_Upsert";
                command.CommandType = CommandType.StoredProcedure;

                // specify the stored procedure parameters
                SqlParameter Param1 = new SqlParameter("@SiteID", SqlDbType.BigInt);
                Param1.Direction = ParameterDirection.Input;
                // The key and quality columns are declared non-nullable. The four averages below
                // are the only values allowed to be NULL.
                Param1.IsNullable = false;
                Param1.Value = SiteID;
                command.Parameters.Add(Param1);

                // specify the stored procedure parameters
                SqlParameter Param2 = new SqlParameter("@MeterID", SqlDbType.BigInt);
                Param2.Direction = ParameterDirection.Input;
                Param2.IsNullable = false;
                Param2.Value = MeterID;
                command.Parameters.Add(Param2);

                // specify the stored procedure parameters
                SqlParameter Param3 = new SqlParameter("@MusrDateTime", SqlDbType.DateTime);
                Param3.Direction = ParameterDirection.Input;
                Param3.IsNullable = false;
                Param3.Value = MusrDateTime;
                command.Parameters.Add(Param3);

                // specify the stored procedure parameters
                SqlParameter Param4 = new SqlParameter("@QualityID", SqlDbType.BigInt);
                Param4.Direction = ParameterDirection.Input;
                Param4.IsNullable = false;
                Param4.Value = QualityID;
                command.Parameters.Add(Param4);

                // specify the stored procedure parameters
                SqlParameter Param5 = new SqlParameter("@Favg00", SqlDbType.Float);
                Param5.Direction = ParameterDirection.Input;
                Param5.IsNullable = true;
                // Each average is optional, and HasValue decides whether the log below shows the
                // number or NULL.
                Param5.Value = Favg00.HasValue ? (object)Favg00.Value : DBNull.Value;
                command.Parameters.Add(Param5);

                // specify the stored procedure parameters
                SqlParameter Param6 = new SqlParameter("@Favg01", SqlDbType.Float);
                Param6.Direction = ParameterDirection.Input;
                Param6.IsNullable = true;
                Param6.Value = Favg01.HasValue ? (object)Favg01.Value : DBNull.Value;
                command.Parameters.Add(Param6);

                // specify the stored procedure parameters
                SqlParameter Param7 = new SqlParameter("@Favg02", SqlDbType.Float);
                Param7.Direction = ParameterDirection.Input;
                Param7.IsNullable = true;
                Param7.Value = Favg02.HasValue ? (object)Favg02.Value : DBNull.Value;
                command.Parameters.Add(Param7);

                // specify the stored procedure parameters
                SqlParameter Param8 = new SqlParameter("@Favg03", SqlDbType.Float);
                Param8.Direction = ParameterDirection.Input;
                Param8.IsNullable = true;
                Param8.Value = Favg03.HasValue ? (object)Favg03.Value : DBNull.Value;
                command.Parameters.Add(Param8);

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
                // Set before logging, so the caller sees -1 even if writing the log fails in turn.
                returnStatus = -1;
                string method = "WELBERIA.Musr.Merge(" +
                    SiteID.ToString() + ", " +
                    MeterID.ToString() + ", " +
                    MusrDateTime.ToString("yyyy-MM-dd hh:mm:ss") + ", " +
                    QualityID.ToString() + ", " +
                    (Favg00.HasValue ? Favg00.ToString() : "NULL") + ", " +
                    (Favg01.HasValue ? Favg01.ToString() : "NULL") + ", " +
                    (Favg02.HasValue ? Favg02.ToString() : "NULL") + ", " +
                    (Favg03.HasValue ? Favg03.ToString() : "NULL") + ")";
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
        /// Deletes by site only, so every reading for every meter of that site is in scope. Returns
        /// the procedure status, or -1 after a logged exception.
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
                command.CommandText = "dbo.udp_Musr_Delete";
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
                returnStatus = -1;
                string method = "WELBERIA.Musr.Remove(" + SiteID.ToString() + ")";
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
