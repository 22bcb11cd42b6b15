/*
 * Wraps the meter stored procedures behind six methods. Each method opens its own SQL Server
 * connection from Configuration.SQLDatabaseConnection, runs one procedure, and closes the
 * connection in a finally block, so calls share no state and need no set order. Reads fill a
 * DataTable named "Meters", and writes return the procedure's return value. Each method catches
 * its own exceptions and logs them through ExceptionLog.AddExceptionLog with the method name and
 * arguments; the caller sees failure only as null or an incomplete table for reads and -1 for
 * writes. AddMeter and UpdateMeter call the same upsert procedure and differ in the @MeterID they
 * send.
 */
using System;
using System.Data;
using System.Configuration;
using System.Xml;
using System.Xml.XPath;
using System.Data.SqlClient;

namespace WELBERIA
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of calls, and no method depends on
    /// another having run first.
    /// </summary>
    public class Meter
    {
        /// <summary>
        /// This procedure gets all Meters for the SiteID
        /// </summary>
        public DataTable GetAllMeters(Int64 SiteID)
        {
            // Declared outside the try so the finally block can reach it; it stays null if the
            // SqlConnection constructor throws, which is why both cleanup lines test for null.
            SqlConnection conn = null;
            // Stays null if opening the connection or building the command fails, and that null is
            // what the caller gets back; a failure inside Fill instead returns the table created
            // below, with no promise about its rows.
            DataTable dt = null;

            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                // Opened here rather than left to Fill, so Fill finds it open and leaves it open;
                // only the finally block closes it.
                conn.Open();

                // Setup SQLCommand objects
                SqlCommand cmd = new SqlCommand()
                {
                    Connection = conn,
                    CommandText = "dbo.udp_Meter_List",
                    CommandType = CommandType.StoredProcedure
                };

                // The site ID is sent as a typed BigInt parameter matching Int64 instead of being
                // written into the command text.
                SqlParameter prmSiteID = new SqlParameter("@SiteID", SqlDbType.BigInt);
                prmSiteID.Direction = ParameterDirection.Input;
                prmSiteID.Value = SiteID;
                cmd.Parameters.Add(prmSiteID);

                SqlDataAdapter da = new SqlDataAdapter(cmd);
                // Every read in this class names its table "Meters", so callers see the same table
                // name whether they list, select or search.
                dt = new DataTable("Meters");
                // Fill runs the procedure and adds a row per result row; a procedure that returns
                // no rows leaves an empty table, not null.
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                // Context text for the log, e.g. SiteID 42 gives
                // "WELBERIA.Meter.GetAllMeters(42)".
                string fn = "WELBERIA.Meter.GetAllMeters(" + SiteID.ToString() + ")";
                // The exception is logged and swallowed here, so the caller learns of it only
                // through the null or incomplete table returned below.
                ExceptionLog.AddExceptionLog(ex, fn);
            }
            finally
            {
                // Runs on success and on failure; Close hands the connection back to the pool when
                // pooling is enabled, and Dispose then releases the object.
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }
            return dt;
        }

        /// <summary>
        /// This procedure gets a meter by a MeterID
        /// </summary>
        public DataTable GetMeter(Int64 MeterID)
        {
            SqlConnection conn = null;
            DataTable dt = null;

            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                // Setup SQLCommand objects
                SqlCommand cmd = new SqlCommand()
                {
                    Connection = conn,
                    CommandText = "dbo.udp_Meter_Select",
                    CommandType = CommandType.StoredProcedure
                };

                // A single ID selects one meter, yet the result is still a table: an unknown ID
                // gives zero rows, while null means the call itself failed.
                SqlParameter prmMeterID = new SqlParameter("@MeterID", SqlDbType.BigInt);
                prmMeterID.Direction = ParameterDirection.Input;
                prmMeterID.Value = MeterID;
                cmd.Parameters.Add(prmMeterID);

                SqlDataAdapter da = new SqlDataAdapter(cmd);
                dt = new DataTable("Meters");
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                // For MeterID 7 the logged context is "WELBERIA.Meter.GetMeter(7)".
                string fn = "WELBERIA.Meter.GetMeter(" + MeterID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, fn);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }
            return dt;
        }

        /// <summary>
        /// This procedure gets Meters by name for the SiteID
        /// </summary>
        public DataTable Find(Int64 SiteID, string MeterName)
        {
            SqlConnection conn = null;
            DataTable dt = null;

            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                // Setup SQLCommand objects
                SqlCommand cmd = new SqlCommand()
                {
                    Connection = conn,
                    CommandText = "dbo.udp_Meter_Select_ByName",
                    CommandType = CommandType.StoredProcedure
                };

                SqlParameter prmSiteID = new SqlParameter("@SiteID", SqlDbType.BigInt);
                prmSiteID.Direction = ParameterDirection.Input;
                prmSiteID.Value = SiteID;
                cmd.Parameters.Add(prmSiteID);

                // No Size is set, so SqlClient takes the NVarChar length from the string; a null
                // MeterName leaves Value null, which ADO.NET sends as an omitted parameter rather
                // than SQL NULL.
                SqlParameter prmMeterName = new SqlParameter("@MeterName", SqlDbType.NVarChar);
                prmMeterName.Direction = ParameterDirection.Input;
                prmMeterName.Value = MeterName;
                cmd.Parameters.Add(prmMeterName);

                SqlDataAdapter da = new SqlDataAdapter(cmd);
                dt = new DataTable("Meters");
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                // A null MeterName joins as an empty string, so SiteID 3 with no name logs
                // "WELBERIA.Meter.Find(3, )".
                string fn = "WELBERIA.Meter.Find(" + SiteID.ToString() + ", " + MeterName + ")";
                ExceptionLog.AddExceptionLog(ex, fn);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }
            return dt;
        }

        /// <summary>
        /// This procedure adds a Meter
        /// </summary>
        public Int64 AddMeter(Int64 SiteID, string MeterName, string MeterDesc, Boolean MeterEnable, XmlDocument MeterConfiguration, out Int64 MeterID)
        {
            SqlConnection conn = null;
            // An out parameter must be assigned on every path, so it starts at 0 and keeps that
            // value whenever the call fails before the inserted ID is read.
            MeterID = 0;
            // Success overwrites this with the procedure's return value and a caught exception
            // with -1.
            Int64 retVal = 0;

            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                // Setup SQLCommand objects
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "dbo.udp_Meter_Upsert";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmMeterID = new SqlParameter("@MeterID", SqlDbType.BigInt);
                prmMeterID.Direction = ParameterDirection.Input;
                // 0 is sent instead of an existing ID; UpdateMeter sends the caller's MeterID to
                // this same upsert procedure.
                prmMeterID.Value = 0;
                cmd.Parameters.Add(prmMeterID);

                SqlParameter prmSiteID = new SqlParameter("@SiteID", SqlDbType.BigInt);
                prmSiteID.Direction = ParameterDirection.Input;
                prmSiteID.Value = SiteID;
                cmd.Parameters.Add(prmSiteID);

                SqlParameter prmMeterName = new SqlParameter("@MeterName", SqlDbType.NVarChar);
                prmMeterName.Direction = ParameterDirection.Input;
                prmMeterName.Value = MeterName;
                cmd.Parameters.Add(prmMeterName);

                SqlParameter prmMeterDesc = new SqlParameter("@MeterDesc", SqlDbType.NVarChar);
                prmMeterDesc.Direction = ParameterDirection.Input;
                prmMeterDesc.Value = MeterDesc;
                cmd.Parameters.Add(prmMeterDesc);

                SqlParameter prmMeterEnable = new SqlParameter("@MeterEnable", SqlDbType.Bit);
                prmMeterEnable.Direction = ParameterDirection.Input;
                prmMeterEnable.Value = MeterEnable;
                cmd.Parameters.Add(prmMeterEnable);

                SqlParameter prmMeterConfiguration = new SqlParameter("@MeterConfiguration", SqlDbType.Xml);
                prmMeterConfiguration.Direction = ParameterDirection.Input;
                // The XML is sent as its serialized text; a null MeterConfiguration throws a
                // NullReferenceException here, and the catch block's MeterConfiguration.ToString()
                // then throws again, so that exception leaves the method after the finally block
                // runs.
                prmMeterConfiguration.Value = MeterConfiguration.OuterXml;
                cmd.Parameters.Add(prmMeterConfiguration);

                // No Value is set because the procedure supplies it; it can only be read after
                // ExecuteNonQuery returns.
                SqlParameter prmInsertedID = new SqlParameter("@InsertedID", SqlDbType.BigInt);
                prmInsertedID.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(prmInsertedID);

                // This Add overload creates and appends the parameter in one call; as a
                // ReturnValue parameter it receives the procedure's RETURN value, and its name
                // only labels it.
                SqlParameter prmReturnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                prmReturnValue.Direction = ParameterDirection.ReturnValue;

                // Output and return values are filled in only when execution completes, which is
                // why both reads come after this call.
                cmd.ExecuteNonQuery();
                // The output value goes through ToString first, so a NULL output (DBNull, whose
                // text is empty) makes Convert.ToInt64 throw a FormatException and the method
                // returns -1 with MeterID still 0.
                MeterID = Convert.ToInt64(cmd.Parameters["@InsertedID"].Value.ToString());
                // Read after MeterID, so if only this conversion failed, MeterID would already
                // hold the new ID while the method returns -1.
                retVal = Convert.ToInt64(prmReturnValue.Value);
            }
            catch (Exception ex)
            {
                // -1 marks a caught exception; a procedure that itself returns -1 looks the same
                // to the caller.
                retVal = -1;
                // XmlDocument does not override ToString, so the log shows its type name, not the
                // XML: SiteID 5, "M1", "D", true gives "WELBERIA.Meter.AddMeter(5, M1, D, True,
                // System.Xml.XmlDocument)".
                string fn = "WELBERIA.Meter.AddMeter(" + SiteID.ToString() + ", " + MeterName + ", " + MeterDesc + ", " 
                    + MeterEnable.ToString() + ", " + MeterConfiguration.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, fn);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }
            return retVal;
        }

        /// <summary>
        /// This procedure updates a Meter
        /// </summary>
        public Int64 UpdateMeter(Int64 MeterID, Int64 SiteID, string MeterName, string MeterDesc, Boolean MeterEnable, XmlDocument MeterConfiguration)
        {
            SqlConnection conn = null;
            // Stays 0 until the procedure's return value is read, and becomes -1 after any caught
            // exception.
            Int64 retVal = 0;

            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                // Setup SQLCommand objects
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "dbo.udp_Meter_Upsert";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmMeterID = new SqlParameter("@MeterID", SqlDbType.BigInt);
                prmMeterID.Direction = ParameterDirection.Input;
                // Passing the caller's MeterID is what separates this call from AddMeter, which
                // sends 0 to the same procedure.
                prmMeterID.Value = MeterID;
                cmd.Parameters.Add(prmMeterID);

                SqlParameter prmSiteID = new SqlParameter("@SiteID", SqlDbType.BigInt);
                prmSiteID.Direction = ParameterDirection.Input;
                prmSiteID.Value = SiteID;
                cmd.Parameters.Add(prmSiteID);

                SqlParameter prmMeterName = new SqlParameter("@MeterName", SqlDbType.NVarChar);
                prmMeterName.Direction = ParameterDirection.Input;
                prmMeterName.Value = MeterName;
                cmd.Parameters.Add(prmMeterName);

                SqlParameter prmMeterDesc = new SqlParameter("@MeterDesc", SqlDbType.NVarChar);
                prmMeterDesc.Direction = ParameterDirection.Input;
                prmMeterDesc.Value = MeterDesc;
                cmd.Parameters.Add(prmMeterDesc);

                SqlParameter prmMeterEnable = new SqlParameter("@MeterEnable", SqlDbType.Bit);
                prmMeterEnable.Direction = ParameterDirection.Input;
                prmMeterEnable.Value = MeterEnable;
                cmd.Parameters.Add(prmMeterEnable);

                SqlParameter prmMeterConfiguration = new SqlParameter("@MeterConfiguration", SqlDbType.Xml);
                prmMeterConfiguration.Direction = ParameterDirection.Input;
                // A null MeterConfiguration fails here, and the log line in the catch block then
                // throws too, as in AddMeter.
                prmMeterConfiguration.Value = MeterConfiguration.OuterXml;
                cmd.Parameters.Add(prmMeterConfiguration);

                // The parameter list matches AddMeter's in full, output included, since both bind
                // to the one upsert procedure.
                SqlParameter prmInsertedID = new SqlParameter("@InsertedID", SqlDbType.BigInt);
                prmInsertedID.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(prmInsertedID);

                SqlParameter prmReturnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                prmReturnValue.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();
                // Only the return value is read; unlike AddMeter, no ID is handed back.
                retVal = Convert.ToInt64(prmReturnValue.Value);
            }
            catch (Exception ex)
            {
                retVal = -1;
                // For MeterID 9, SiteID 5, "M1", "D" and false the log reads
                // "WELBERIA.Meter.UpdateMeter(9, 5, M1, D, False, System.Xml.XmlDocument)".
                string fn = "WELBERIA.Meter.UpdateMeter(" + MeterID.ToString() + ", " + SiteID.ToString() + ", "
                    + MeterName + ", " + MeterDesc + ", " + MeterEnable.ToString() + ", " + MeterConfiguration.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, fn);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }
            return retVal;
        }

        /// <summary>
        /// This procedure removes a Meter 
        /// </summary>
        public Int64 RemoveMeter(Int64 MeterID)
        {
            SqlConnection conn = null;
            Int64 retVal = 0;

            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                // Setup SQLCommand objects
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "dbo.udp_Meter_Delete";
                cmd.CommandType = CommandType.StoredProcedure;

                // The ID is the only input; the procedure's return value is the only result.
                SqlParameter prmMeterID = new SqlParameter("@MeterID", SqlDbType.BigInt);
                prmMeterID.Direction = ParameterDirection.Input;
                prmMeterID.Value = MeterID;
                cmd.Parameters.Add(prmMeterID);

                SqlParameter prmReturnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                prmReturnValue.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();
                // Whatever the procedure returns is passed through unchanged; -1 below marks a
                // caught exception instead.
                retVal = Convert.ToInt64(prmReturnValue.Value);
            }
            catch (Exception ex)
            {
                retVal = -1;
                // For MeterID 7 the logged context is "WELBERIA.Meter.RemoveMeter(7)".
                string fn = "WELBERIA.Meter.RemoveMeter(" + MeterID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, fn);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }
            return retVal;
        }
    }
}
