/*
 * Reads, saves and deletes Macm rows through four stored procedures, one per method. Every call is
 * keyed by a site ID, and all but Remove also take a meter ID. Each method builds its own
 * SqlConnection from WELBERIA.Configuration.SQLDatabaseConnection, runs a single command and
 * closes the connection in a finally block, so no connection or other state is shared between
 * calls and they can be made in any order. Exceptions raised inside each try block are caught,
 * passed to WELBERIA.ExceptionLog.AddExceptionLog with a text rendering of the arguments, and
 * reported through the return value instead: null for both Get overloads and -1 for Merge and
 * Remove.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace WELBERIA
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of calls, and calls on the same
    /// instance do not affect each other.
    /// </summary>
    public class Macm
    {
        /// <summary>
        /// Returns the rows of the first result set of dbo.udp_Macm_Select for this site and meter
        /// pair, loaded into a new DataTable. A query that matches nothing gives a table with zero
        /// rows, not null. Null comes back only when something in the try block threw, such as a
        /// failed Open or an error raised by the procedure.
        /// </summary>
        public DataTable Get(Int64 SiteID, Int64 MeterID)
        {
            // Declared before the try so the finally block can reach it. It stays null if the
            // SqlConnection constructor throws, and the null check in finally relies on that.
            SqlConnection sqlConnection = null;
            DataTable dataTable = null;

            try
            {
                sqlConnection = new SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
                // Opened here rather than left to Fill. Fill then runs on this open connection and
                // leaves it open, so closing it remains the job of the finally block.
                sqlConnection.Open();
                
                SqlCommand sqlCommand_Select = new SqlCommand();
                sqlCommand_Select.Connection = sqlConnection;
                sqlCommand_Select.CommandText = "dbo.udp_Macm_Select";
                // With the StoredProcedure type, SqlClient sends CommandText as a procedure name
                // and binds parameters by name, so the order in which inputs are added has no
                // effect.
                sqlCommand_Select.CommandType = CommandType.StoredProcedure;

                // BigInt matches the Int64 argument exactly, so any SiteID value can be sent
                // without a range check.
                SqlParameter sqlParameter_SiteID = new SqlParameter("@SiteID", SqlDbType.BigInt);
                sqlParameter_SiteID.Direction = ParameterDirection.Input;
                sqlParameter_SiteID.Value = SiteID;
                sqlCommand_Select.Parameters.Add(sqlParameter_SiteID);

                SqlParameter sqlParameter_MeterID = new SqlParameter("@MeterID", SqlDbType.BigInt);
                sqlParameter_MeterID.Direction = ParameterDirection.Input;
                sqlParameter_MeterID.Value = MeterID;
                sqlCommand_Select.Parameters.Add(sqlParameter_MeterID);

                // The adapter takes the configured command as its select command. Only Fill is
                // used, so no insert, update or delete commands are needed on it.
                SqlDataAdapter sqlDataAdapter_Select = new SqlDataAdapter(sqlCommand_Select);

                // Fill adds columns from the result's schema, so callers must read columns by the
                // names the procedure returns. The table is named Macm whatever the procedure
                // returns.
                dataTable = new DataTable("Macm");
                sqlDataAdapter_Select.Fill(dataTable);
            }
            catch (Exception ex)
            {
                // Rows that Fill loaded before the failure are discarded, so a caller never
                // receives a partly filled table.
                dataTable = null;
                // Identifies the overload and its arguments for the log. For SiteID 5 and MeterID
                // 12 the text is WELBERIA.Macm.Get(5,12).
                string sSource = "WELBERIA.Macm.Get(" + SiteID.ToString() + "," + MeterID.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, sSource);
            }
            finally
            {
                // The connection is null only when its constructor threw. In every other case it
                // is closed and released here, including after an exception in Open or Fill.
                if (sqlConnection != null)
                {
                    sqlConnection.Close();
                    sqlConnection.Dispose();
                }
            }

            // For callers, null means failure and an empty table means no matching rows, so the
            // two must be tested separately.
            return dataTable;            
        }

        /// <summary>
        /// Follows the same flow as the two-argument Get, but calls dbo.udp_Macm_SelectByDateTime
        /// with the timestamp as a third input. Which rows match that time is decided by the
        /// procedure. Failure again yields null rather than an exception.
        /// </summary>
        public DataTable Get(Int64 SiteID, Int64 MeterID, DateTime MacmDateTime)
        {
            SqlConnection sqlConnection = null;
            DataTable dataTable = null;

            try
            {
                // This overload opens its own connection too, so the two Get overloads share
                // nothing and can be called in either order.
                sqlConnection = new SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
                sqlConnection.Open();

                SqlCommand sqlCommand_SelectByDateTime = new SqlCommand();
                sqlCommand_SelectByDateTime.Connection = sqlConnection;
                sqlCommand_SelectByDateTime.CommandText = "dbo.udp_Macm_SelectByDateTime";
                sqlCommand_SelectByDateTime.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlParameter_SiteID = new SqlParameter("@SiteID", SqlDbType.BigInt);
                sqlParameter_SiteID.Direction = ParameterDirection.Input;
                sqlParameter_SiteID.Value = SiteID;
                sqlCommand_SelectByDateTime.Parameters.Add(sqlParameter_SiteID);

                SqlParameter sqlParameter_MeterID = new SqlParameter("@MeterID", SqlDbType.BigInt);
                sqlParameter_MeterID.Direction = ParameterDirection.Input;
                sqlParameter_MeterID.Value = MeterID;
                sqlCommand_SelectByDateTime.Parameters.Add(sqlParameter_MeterID);

                // SqlDbType.DateTime is the SQL Server datetime type, whose range is narrower than
                // .NET DateTime. A value before its lower bound, such as DateTime.MinValue, fails
                // when the command runs, takes the catch path and returns null.
                SqlParameter sqlParameter_MacmDateTime = new SqlParameter("@MacmDateTime", SqlDbType.DateTime);
                sqlParameter_MacmDateTime.Direction = ParameterDirection.Input;
                sqlParameter_MacmDateTime.Value = MacmDateTime;
                sqlCommand_SelectByDateTime.Parameters.Add(sqlParameter_MacmDateTime);

                SqlDataAdapter sqlDataAdapter_Select = new SqlDataAdapter(sqlCommand_SelectByDateTime);

                dataTable = new DataTable("Macm");
                sqlDataAdapter_Select.Fill(dataTable);
            }
            catch (Exception ex)
            {
                dataTable = null;
                // The timestamp is logged with a four-digit year and a 24-hour clock down to
                // seconds, so milliseconds in the argument do not appear in the log text.
                string sSource = "WELBERIA.Macm.Get(" + SiteID.ToString() + "," + MeterID.ToString() + "," + MacmDateTime.ToString("yyyy/MM/dd HH:mm:ss") + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, sSource);
            }
            finally
            {
                if (sqlConnection != null)
                {
                    sqlConnection.Close();
                    sqlConnection.Dispose();
                }
            }

            return dataTable;
        }

        /// <summary>
        /// Saves one accumulated record through the upsert procedure and returns that procedure's
        /// RETURN value, or -1 when anything throws. A caller can tell failure apart from success
        /// only by the -1, so the stored procedure must never return -1 itself. Every nullable
        /// argument left without a value is sent as NULL rather than as a number.
        /// </summary>
        public Int64 Merge(Int64 SiteID, Int64 MeterID, DateTime MacmDateTime, Int64 QualityID, Single? PlsK_Dy, Single? PlsK_Hr, UInt16? PlsQ, Single? PlsO, Single? PlsM,
            Single? Acma_Ms_Totl, Single? Acma_Ms_Rsdu, Single? Acma_Eg_Totl, Single? Acma_Eg_Rsdu, Single? Acma_Nt_Totl, Single? Acma_Nt_Rsdu, Single? Acma_Gr_Totl, Single? Acma_Gr_Rsdu, Single? Acma_St_Totl, Single? Acma_St_Rsdu, Single? Acma_Wt_Totl, Single? Acma_Wt_Rsdu,
            Single? Acma_Rsac0_Totl, Single? Acma_Rsac0_Rsdu, Single? Acma_Rsac1_Totl, Single? Acma_Rsac1_Rsdu, Single? Acma_Rsac2_Totl, Single? Acma_Rsac2_Rsdu, Single? Acma_Rsac3_Totl, Single? Acma_Rsac3_Rsdu,
            Single? AcmK_Dy_Totl, Single? AcmK_Dy_Rsdu, Single? AcmK_Hr_Totl, Single? AcmK_Hr_Rsdu, Single? PlsZ)
        {
            // Starts at 0 and is always overwritten, either by the procedure's RETURN value or by
            // -1 in the catch.
            SqlConnection sqlConnection = null;
            Int64 id = 0;

            try
            {
                sqlConnection = new SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
                sqlConnection.Open();

                SqlCommand sqlCommand_Upsert = new SqlCommand();
                sqlCommand_Upsert.Connection = sqlConnection;
                sqlCommand_Upsert.CommandText = "dbo.udp_Macm_Upsert";
                sqlCommand_Upsert.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlParameter_SiteID = new SqlParameter("@SiteID", SqlDbType.BigInt);
                sqlParameter_SiteID.Direction = ParameterDirection.Input;
                sqlParameter_SiteID.IsNullable = false;
                // The four key arguments are non-nullable value types, so these parameters always
                // carry a real value and are never turned into NULL by the loop further down.
                sqlParameter_SiteID.Value = (Int64)SiteID;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_SiteID);

                SqlParameter sqlParameter_MeterID = new SqlParameter("@MeterID", SqlDbType.BigInt);
                sqlParameter_MeterID.Direction = ParameterDirection.Input;
                sqlParameter_MeterID.IsNullable = false;
                sqlParameter_MeterID.Value = MeterID;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_MeterID);

                SqlParameter sqlParameter_MacmDateTime = new SqlParameter("@MacmDateTime", SqlDbType.DateTime);
                sqlParameter_MacmDateTime.Direction = ParameterDirection.Input;
                sqlParameter_MacmDateTime.IsNullable = false;
                sqlParameter_MacmDateTime.Value = MacmDateTime;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_MacmDateTime);

                SqlParameter sqlParameter_QualityID = new SqlParameter("@QualityID", SqlDbType.BigInt);
                sqlParameter_QualityID.Direction = ParameterDirection.Input;
                sqlParameter_QualityID.IsNullable = false;
                sqlParameter_QualityID.Value = QualityID;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_QualityID);

                // Float parameters go to SQL Server as double precision. A Single is widened on
                // the way, so 0.1f arrives as about 0.100000001490116 rather than exactly 0.1.
                SqlParameter sqlParameter_PlsK_Dy = new SqlParameter("@PlsK_Dy", SqlDbType.Float);
                sqlParameter_PlsK_Dy.Direction = ParameterDirection.Input;
                sqlParameter_PlsK_Dy.IsNullable = true;
                // Assigning a nullable with no value boxes it to a null reference. That null is
                // what the loop after the last input detects.
                sqlParameter_PlsK_Dy.Value = PlsK_Dy;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_PlsK_Dy);

                SqlParameter sqlParameter_PlsK_Hr = new SqlParameter("@PlsK_Hr", SqlDbType.Float);
                sqlParameter_PlsK_Hr.Direction = ParameterDirection.Input;
                sqlParameter_PlsK_Hr.IsNullable = true;
                sqlParameter_PlsK_Hr.Value = PlsK_Hr;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_PlsK_Hr);

                // PlsQ is the only input sent as SQL int. Every UInt16 value from 0 to 65535 fits
                // in int, so this parameter cannot overflow.
                SqlParameter sqlParameter_PlsQ = new SqlParameter("@PlsQ", SqlDbType.Int);
                sqlParameter_PlsQ.Direction = ParameterDirection.Input;
                sqlParameter_PlsQ.IsNullable = true;
                sqlParameter_PlsQ.Value = PlsQ;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_PlsQ);

                SqlParameter sqlParameter_PlsO = new SqlParameter("@PlsO", SqlDbType.Float);
                sqlParameter_PlsO.Direction = ParameterDirection.Input;
                sqlParameter_PlsO.IsNullable = true;
                sqlParameter_PlsO.Value = PlsO;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_PlsO);

                SqlParameter sqlParameter_PlsM = new SqlParameter("@PlsM", SqlDbType.Float);
                sqlParameter_PlsM.Direction = ParameterDirection.Input;
                sqlParameter_PlsM.IsNullable = true;
                sqlParameter_PlsM.Value = PlsM;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_PlsM);

                // From here through Rsac3, each Acma group sends a Totl value followed by a Rsdu
                // value. Because binding is by name, each parameter name must match the
                // procedure's parameter exactly, character for character.
                SqlParameter sqlParameter_Acma_Ms_Totl = new SqlParameter("@Acma_Ms_Totl", SqlDbType.Float);
                sqlParameter_Acma_Ms_Totl.Direction = ParameterDirection.Input;
                sqlParameter_Acma_Ms_Totl.IsNullable = true;
                sqlParameter_Acma_Ms_Totl.Value = Acma_Ms_Totl;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_Acma_Ms_Totl);

                SqlParameter sqlParameter_Acma_Ms_Rsdu = new SqlParameter("@Acma_Ms_Rsdu", SqlDbType.Float);
                sqlParameter_Acma_Ms_Rsdu.Direction = ParameterDirection.Input;
                sqlParameter_Acma_Ms_Rsdu.IsNullable = true;
                sqlParameter_Acma_Ms_Rsdu.Value = Acma_Ms_Rsdu;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_Acma_Ms_Rsdu);

                SqlParameter sqlParameter_Acma_Eg_Totl = new SqlParameter("@Acma_Eg_Totl", SqlDbType.Float);
                sqlParameter_Acma_Eg_Totl.Direction = ParameterDirection.Input;
                sqlParameter_Acma_Eg_Totl.IsNullable = true;
                sqlParameter_Acma_Eg_Totl.Value = Acma_Eg_Totl;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_Acma_Eg_Totl);

                SqlParameter sqlParameter_Acma_Eg_Rsdu = new SqlParameter("@Acma_Eg_Rsdu", SqlDbType.Float);
                sqlParameter_Acma_Eg_Rsdu.Direction = ParameterDirection.Input;
                sqlParameter_Acma_Eg_Rsdu.IsNullable = true;
                sqlParameter_Acma_Eg_Rsdu.Value = Acma_Eg_Rsdu;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_Acma_Eg_Rsdu);

                SqlParameter sqlParameter_Acma_Nt_Totl = new SqlParameter("@Acma_Nt_Totl", SqlDbType.Float);
                sqlParameter_Acma_Nt_Totl.Direction = ParameterDirection.Input;
                sqlParameter_Acma_Nt_Totl.IsNullable = true;
                sqlParameter_Acma_Nt_Totl.Value = Acma_Nt_Totl;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_Acma_Nt_Totl);

                SqlParameter sqlParameter_Acma_Nt_Rsdu = new SqlParameter("@Acma_Nt_Rsdu", SqlDbType.Float);
                sqlParameter_Acma_Nt_Rsdu.Direction = ParameterDirection.Input;
                sqlParameter_Acma_Nt_Rsdu.IsNullable = true;
                sqlParameter_Acma_Nt_Rsdu.Value = Acma_Nt_Rsdu;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_Acma_Nt_Rsdu);

                SqlParameter sqlParameter_Acma_Gr_Totl = new SqlParameter("@Acma_Gr_Totl", SqlDbType.Float);
                sqlParameter_Acma_Gr_Totl.Direction = ParameterDirection.Input;
                sqlParameter_Acma_Gr_Totl.IsNullable = true;
                sqlParameter_Acma_Gr_Totl.Value = Acma_Gr_Totl;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_Acma_Gr_Totl);

                SqlParameter sqlParameter_Acma_Gr_Rsdu = new SqlParameter("@Acma_Gr_Rsdu", SqlDbType.Float);
                sqlParameter_Acma_Gr_Rsdu.Direction = ParameterDirection.Input;
                sqlParameter_Acma_Gr_Rsdu.IsNullable = true;
                sqlParameter_Acma_Gr_Rsdu.Value = Acma_Gr_Rsdu;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_Acma_Gr_Rsdu);

                SqlParameter sqlParameter_Acma_St_Totl = new SqlParameter("@Acma_St_Totl", SqlDbType.Float);
                sqlParameter_Acma_St_Totl.Direction = ParameterDirection.Input;
                sqlParameter_Acma_St_Totl.IsNullable = true;
                sqlParameter_Acma_St_Totl.Value = Acma_St_Totl;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_Acma_St_Totl);

                SqlParameter sqlParameter_Acma_St_Rsdu = new SqlParameter("@Acma_St_Rsdu", SqlDbType.Float);
                sqlParameter_Acma_St_Rsdu.Direction = ParameterDirection.Input;
                sqlParameter_Acma_St_Rsdu.IsNullable = true;
                sqlParameter_Acma_St_Rsdu.Value = Acma_St_Rsdu;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_Acma_St_Rsdu);

                SqlParameter sqlParameter_Acma_Wt_Totl = new SqlParameter("@Acma_Wt_Totl", SqlDbType.Float);
                sqlParameter_Acma_Wt_Totl.Direction = ParameterDirection.Input;
                sqlParameter_Acma_Wt_Totl.IsNullable = true;
                sqlParameter_Acma_Wt_Totl.Value = Acma_Wt_Totl;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_Acma_Wt_Totl);

                SqlParameter sqlParameter_Acma_Wt_Rsdu = new SqlParameter("@Acma_Wt_Rsdu", SqlDbType.Float);
                sqlParameter_Acma_Wt_Rsdu.Direction = ParameterDirection.Input;
                sqlParameter_Acma_Wt_Rsdu.IsNullable = true;
                sqlParameter_Acma_Wt_Rsdu.Value = Acma_Wt_Rsdu;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_Acma_Wt_Rsdu);

                SqlParameter sqlParameter_Acma_Rsac0_Totl = new SqlParameter("@Acma_Rsac0_Totl", SqlDbType.Float);
                sqlParameter_Acma_Rsac0_Totl.Direction = ParameterDirection.Input;
                sqlParameter_Acma_Rsac0_Totl.IsNullable = true;
                sqlParameter_Acma_Rsac0_Totl.Value = Acma_Rsac0_Totl;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_Acma_Rsac0_Totl);

                SqlParameter sqlParameter_Acma_Rsac0_Rsdu = new SqlParameter("@Acma_Rsac0_Rsdu", SqlDbType.Float);
                sqlParameter_Acma_Rsac0_Rsdu.Direction = ParameterDirection.Input;
                sqlParameter_Acma_Rsac0_Rsdu.IsNullable = true;
                sqlParameter_Acma_Rsac0_Rsdu.Value = Acma_Rsac0_Rsdu;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_Acma_Rsac0_Rsdu);

                SqlParameter sqlParameter_Acma_Rsac1_Totl = new SqlParameter("@Acma_Rsac1_Totl", SqlDbType.Float);
                sqlParameter_Acma_Rsac1_Totl.Direction = ParameterDirection.Input;
                sqlParameter_Acma_Rsac1_Totl.IsNullable = true;
                sqlParameter_Acma_Rsac1_Totl.Value = Acma_Rsac1_Totl;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_Acma_Rsac1_Totl);

                SqlParameter sqlParameter_Acma_Rsac1_Rsdu = new SqlParameter("@Acma_Rsac1_Rsdu", SqlDbType.Float);
                sqlParameter_Acma_Rsac1_Rsdu.Direction = ParameterDirection.Input;
                sqlParameter_Acma_Rsac1_Rsdu.IsNullable = true;
                sqlParameter_Acma_Rsac1_Rsdu.Value = Acma_Rsac1_Rsdu;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_Acma_Rsac1_Rsdu);

                SqlParameter sqlParameter_Acma_Rsac2_Totl = new SqlParameter("@Acma_Rsac2_Totl", SqlDbType.Float);
                sqlParameter_Acma_Rsac2_Totl.Direction = ParameterDirection.Input;
                sqlParameter_Acma_Rsac2_Totl.IsNullable = true;
                sqlParameter_Acma_Rsac2_Totl.Value = Acma_Rsac2_Totl;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_Acma_Rsac2_Totl);

                SqlParameter sqlParameter_Acma_Rsac2_Rsdu = new SqlParameter("@Acma_Rsac2_Rsdu", SqlDbType.Float);
                sqlParameter_Acma_Rsac2_Rsdu.Direction = ParameterDirection.Input;
                sqlParameter_Acma_Rsac2_Rsdu.IsNullable = true;
                sqlParameter_Acma_Rsac2_Rsdu.Value = Acma_Rsac2_Rsdu;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_Acma_Rsac2_Rsdu);

                SqlParameter sqlParameter_Acma_Rsac3_Totl = new SqlParameter("@Acma_Rsac3_Totl", SqlDbType.Float);
                sqlParameter_Acma_Rsac3_Totl.Direction = ParameterDirection.Input;
                sqlParameter_Acma_Rsac3_Totl.IsNullable = true;
                sqlParameter_Acma_Rsac3_Totl.Value = Acma_Rsac3_Totl;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_Acma_Rsac3_Totl);

                SqlParameter sqlParameter_Acma_Rsac3_Rsdu = new SqlParameter("@Acma_Rsac3_Rsdu", SqlDbType.Float);
                sqlParameter_Acma_Rsac3_Rsdu.Direction = ParameterDirection.Input;
                sqlParameter_Acma_Rsac3_Rsdu.IsNullable = true;
                sqlParameter_Acma_Rsac3_Rsdu.Value = Acma_Rsac3_Rsdu;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_Acma_Rsac3_Rsdu);

                // The AcmK groups follow the same Totl and Rsdu pattern, one pair for Dy and one
                // for Hr.
                SqlParameter sqlParameter_AcmK_Dy_Totl = new SqlParameter("@AcmK_Dy_Totl", SqlDbType.Float);
                sqlParameter_AcmK_Dy_Totl.Direction = ParameterDirection.Input;
                sqlParameter_AcmK_Dy_Totl.IsNullable = true;
                sqlParameter_AcmK_Dy_Totl.Value = AcmK_Dy_Totl;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_AcmK_Dy_Totl);

                SqlParameter sqlParameter_AcmK_Dy_Rsdu = new SqlParameter("@AcmK_Dy_Rsdu", SqlDbType.Float);
                sqlParameter_AcmK_Dy_Rsdu.Direction = ParameterDirection.Input;
                sqlParameter_AcmK_Dy_Rsdu.IsNullable = true;
                sqlParameter_AcmK_Dy_Rsdu.Value = AcmK_Dy_Rsdu;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_AcmK_Dy_Rsdu);

                SqlParameter sqlParameter_AcmK_Hr_Totl = new SqlParameter("@AcmK_Hr_Totl", SqlDbType.Float);
                sqlParameter_AcmK_Hr_Totl.Direction = ParameterDirection.Input;
                sqlParameter_AcmK_Hr_Totl.IsNullable = true;
                sqlParameter_AcmK_Hr_Totl.Value = AcmK_Hr_Totl;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_AcmK_Hr_Totl);

                SqlParameter sqlParameter_AcmK_Hr_Rsdu = new SqlParameter("@AcmK_Hr_Rsdu", SqlDbType.Float);
                sqlParameter_AcmK_Hr_Rsdu.Direction = ParameterDirection.Input;
                sqlParameter_AcmK_Hr_Rsdu.IsNullable = true;
                sqlParameter_AcmK_Hr_Rsdu.Value = AcmK_Hr_Rsdu;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_AcmK_Hr_Rsdu);

                // PlsZ comes last in both the signature and the parameter list. With name binding,
                // its position has no effect on the call.
                SqlParameter sqlParameter_PlsZ = new SqlParameter("@PlsZ", SqlDbType.Float);
                sqlParameter_PlsZ.Direction = ParameterDirection.Input;
                sqlParameter_PlsZ.IsNullable = true;
                sqlParameter_PlsZ.Value = PlsZ;
                sqlCommand_Upsert.Parameters.Add(sqlParameter_PlsZ);                

                // Values that are still null are sent as DBNull so the procedure receives NULL.
                foreach (SqlParameter par in sqlCommand_Upsert.Parameters)
                {
                    // Only a null reference is replaced. A present value of 0 is still sent as 0,
                    // so a caller must pass null, not zero, to store NULL.
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
                    }
                }

                // This parameter is added after the DBNull loop, so the loop never touches it. Its
                // ReturnValue direction makes SqlClient fill it with the procedure's RETURN value
                // after execution, and it is not sent to the procedure as an argument.
                SqlParameter sqlParameter_ReturnValue = sqlCommand_Upsert.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                sqlParameter_ReturnValue.Direction = ParameterDirection.ReturnValue;

                // ExecuteNonQuery is enough because only the RETURN value is read. Any rows the
                // procedure selects are not read.
                sqlCommand_Upsert.ExecuteNonQuery();

                // A SQL Server RETURN value is an int, so it always fits in Int64. A procedure
                // that ends without an explicit RETURN yields 0 here.
                id = Convert.ToInt64(sqlParameter_ReturnValue.Value);
            }
            catch (Exception ex)
            {
                id = -1;
                // Each nullable argument is written in signature order as either NULL or its
                // value, separated by a comma and a space. For QualityID 3, PlsK_Dy null and
                // PlsK_Hr 2.5, the text continues …, 3, NULL, 2.5, … so a logged call shows
                // exactly which inputs were missing.
                string sSource = "WELBERIA.Macm.Merge(" + SiteID.ToString() + ", " + MeterID.ToString() + ", " + MacmDateTime.ToString("yyyy-MM-dd hh:mm:ss") + ", " + QualityID.ToString() + ", " +
                    (!PlsK_Dy.HasValue ? "NULL" : PlsK_Dy.ToString()) + ", " + (!PlsK_Hr.HasValue ? "NULL" : PlsK_Hr.ToString()) + ", " + (!PlsQ.HasValue ? "NULL" : PlsQ.ToString()) + ", " + (!PlsO.HasValue ? "NULL" : PlsO.ToString()) + ", " + (!PlsM.HasValue ? "NULL" : PlsM.ToString()) + ", " +
                    (!Acma_Ms_Totl.HasValue ? "NULL" : Acma_Ms_Totl.ToString()) + ", " + (!Acma_Ms_Rsdu.HasValue ? "NULL" : Acma_Ms_Rsdu.ToString()) + ", " + (!Acma_Eg_Totl.HasValue ? "NULL" : Acma_Eg_Totl.ToString()) + ", " + (!Acma_Eg_Rsdu.HasValue ? "NULL" : Acma_Eg_Rsdu.ToString()) + ", " +
                    (!Acma_Nt_Totl.HasValue ? "NULL" : Acma_Nt_Totl.ToString()) + ", " + (!Acma_Nt_Rsdu.HasValue ? "NULL" : Acma_Nt_Rsdu.ToString()) + ", " + (!Acma_Gr_Totl.HasValue ? "NULL" : Acma_Gr_Totl.ToString()) + ", " + (!Acma_Gr_Rsdu.HasValue ? "NULL" : Acma_Gr_Rsdu.ToString()) + ", " +
                    (!Acma_St_Totl.HasValue ? "NULL" : Acma_St_Totl.ToString()) + ", " + (!Acma_St_Rsdu.HasValue ? "NULL" : Acma_St_Rsdu.ToString()) + ", " + (!Acma_Wt_Totl.HasValue ? "NULL" : Acma_Wt_Totl.ToString()) + ", " + (!Acma_Wt_Rsdu.HasValue ? "NULL" : Acma_Wt_Rsdu.ToString()) + ", " +
                    (!Acma_Rsac0_Totl.HasValue ? "NULL" : Acma_Rsac0_Totl.ToString()) + ", " + (!Acma_Rsac0_Rsdu.HasValue ? "NULL" : Acma_Rsac0_Rsdu.ToString()) + ", " + (!Acma_Rsac1_Totl.HasValue ? "NULL" : Acma_Rsac1_Totl.ToString()) + ", " + (!Acma_Rsac1_Rsdu.HasValue ? "NULL" : Acma_Rsac1_Rsdu.ToString()) + ", " +
                    (!Acma_Rsac2_Totl.HasValue ? "NULL" : Acma_Rsac2_Totl.ToString()) + ", " + (!Acma_Rsac2_Rsdu.HasValue ? "NULL" : Acma_Rsac2_Rsdu.ToString()) + ", " + (!Acma_Rsac3_Totl.HasValue ? "NULL" : Acma_Rsac3_Totl.ToString()) + ", " + (!Acma_Rsac3_Rsdu.HasValue ? "NULL" : Acma_Rsac3_Rsdu.ToString()) + ", " +
                    (!AcmK_Dy_Totl.HasValue ? "NULL" : AcmK_Dy_Totl.ToString()) + ", " + (!AcmK_Dy_Rsdu.HasValue ? "NULL" : AcmK_Dy_Rsdu.ToString()) + ", " + (!AcmK_Hr_Totl.HasValue ? "NULL" : AcmK_Hr_Totl.ToString()) + ", " + (!AcmK_Hr_Rsdu.HasValue ? "NULL" : AcmK_Hr_Rsdu.ToString()) + ", " +
                    (!PlsZ.HasValue ? "NULL" : PlsZ.ToString()) + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, sSource);
            }
            finally
            {
                // The connection is released here whether or not the upsert threw.
                if (sqlConnection != null)
                {
                    sqlConnection.Close();
                    sqlConnection.Dispose();
                }
            }

            // Callers must compare against -1 to detect failure. Any other value is passed through
            // unchanged from the procedure.
            return id;        
        }



        /// <summary>
        /// Calls dbo.udp_Macm_Delete with only the site ID, no meter or time, and returns the
        /// procedure's RETURN value. Which rows are removed, and what that number means, is decided
        /// by the procedure. -1 marks a caught exception, so a procedure that returned -1 itself
        /// would be indistinguishable from a failure.
        /// </summary>
        public Int64 Remove(Int64 SiteID)
        {
            // As in the other methods, this is declared outside the try so that finally can close
            // it.
            SqlConnection sqlConnection = null;
            Int64 rowsAffected = 0;

            try
            {
                sqlConnection = new SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
                sqlConnection.Open();

                SqlCommand sqlCommand_Delete = new SqlCommand();
                sqlCommand_Delete.Connection = sqlConnection;
                sqlCommand_Delete.CommandText = "dbo.udp_Macm_Delete";
                sqlCommand_Delete.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlParameter_SiteID = new SqlParameter("@SiteID", SqlDbType.BigInt);
                sqlParameter_SiteID.Direction = ParameterDirection.Input;
                sqlParameter_SiteID.Value = SiteID;
                sqlCommand_Delete.Parameters.Add(sqlParameter_SiteID);

                // Uses the same return-value pattern as Merge. No DBNull pass is needed because
                // the single input is a non-nullable Int64.
                SqlParameter sqlParameter_ReturnValue = sqlCommand_Delete.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                sqlParameter_ReturnValue.Direction = ParameterDirection.ReturnValue;

                sqlCommand_Delete.ExecuteNonQuery();

                // For example, if the procedure executes RETURN 12, this method returns 12.
                // Without an explicit RETURN it returns 0.
                rowsAffected = Convert.ToInt64(sqlParameter_ReturnValue.Value);
            }
            catch (Exception ex)
            {
                // -1 replaces any earlier value so the caller sees failure even if the command had
                // already run.
                rowsAffected = -1;
                // For SiteID 7 the logged source is WELBERIA.Macm.Remove(7).
                string sSource = "WELBERIA.Macm.Remove(" + SiteID.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, sSource);
            }
            finally
            {
                if (sqlConnection != null)
                {
                    sqlConnection.Close();
                    sqlConnection.Dispose();
                }
            }

            // The result is -1 on failure and otherwise the procedure's own RETURN value, so
            // callers check it the same way as the result of Merge.
            return rowsAffected;
        }

    }
}
