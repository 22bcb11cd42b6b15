/*
 * Wraps the prover stored procedures behind six methods with the same shape as the meter methods.
 * Each method opens its own connection from Configuration.SQLDatabaseConnection, runs one
 * procedure, and disposes the connection in a finally block, so nothing is shared between calls.
 * Reads return a DataTable named "Provers", while writes return the procedure's return value, with
 * AddProver also giving back the inserted ID. Every exception is caught and passed to
 * ExceptionLog.AddExceptionLog; the caller sees failure only as null or an incomplete table for
 * reads and -1 for writes. AddProver and UpdateProver both call the same upsert procedure, told
 * apart by the @ProverID sent.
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
    /// Has no fields; each method builds and releases its own connection, command and parameters.
    /// </summary>
    public class Prover
    {
        /// <summary>
        /// This procedure gets all Provers for the SiteID
        /// </summary>
        public DataTable GetAllProvers(Int64 SiteID)
        {
            // Kept outside the try so the finally block can close it; it remains null if
            // construction throws, hence the null checks there.
            SqlConnection conn = null;
            // Null is returned if the connection or command setup fails; a failure during Fill
            // returns the table created below instead, with no promise about its rows.
            DataTable dt = null;

            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                // Opening first means Fill finds the connection open and does not close it; the
                // finally block does that.
                conn.Open();

                // Setup SQLCommand objects
                SqlCommand cmd = new SqlCommand()
                {
                    Connection = conn,
                    CommandText = "dbo.udp_Prover_List",
                    CommandType = CommandType.StoredProcedure
                };

                // The Int64 site ID goes out as a BigInt parameter, never as part of the command
                // text.
                SqlParameter prmSiteID = new SqlParameter("@SiteID", SqlDbType.BigInt);
                prmSiteID.Direction = ParameterDirection.Input;
                prmSiteID.Value = SiteID;
                cmd.Parameters.Add(prmSiteID);

                SqlDataAdapter da = new SqlDataAdapter(cmd);
                // All three reads name their table "Provers", so callers get one table name from
                // list, select and search alike.
                dt = new DataTable("Provers");
                // Fill runs the procedure; if it returns no rows the table is empty, not null.
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                // For SiteID 42 the logged context is "WELBERIA.Prover.GetAllProvers(42)".
                string fn = "WELBERIA.Prover.GetAllProvers(" + SiteID.ToString() + ")";
                // The exception is logged and not rethrown, so the caller sees only the returned
                // null or incomplete table.
                ExceptionLog.AddExceptionLog(ex, fn);
            }
            finally
            {
                // Runs whether or not an exception occurred; Close returns a pooled connection to
                // the pool when pooling is enabled, and Dispose releases the object.
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }
            return dt;
        }

        /// <summary>
        /// This procedure gets a Prover by a ProverID
        /// </summary>
        public DataTable GetProver(Int64 ProverID)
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
                    CommandText = "dbo.udp_Prover_Select",
                    CommandType = CommandType.StoredProcedure
                };

                // One ID, one prover; an unknown ID still yields a table with zero rows, while
                // null signals a failed call.
                SqlParameter prmProverID = new SqlParameter("@ProverID", SqlDbType.BigInt);
                prmProverID.Direction = ParameterDirection.Input;
                prmProverID.Value = ProverID;
                cmd.Parameters.Add(prmProverID);

                SqlDataAdapter da = new SqlDataAdapter(cmd);
                dt = new DataTable("Provers");
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                // For ProverID 7 the logged context is "WELBERIA.Prover.GetProver(7)".
                string fn = "WELBERIA.Prover.GetProver(" + ProverID.ToString() + ")";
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
        /// This procedure gets Provers by name for the SiteID
        /// </summary>
        public DataTable Find(Int64 SiteID, string ProverName)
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
                    CommandText = "dbo.udp_Prover_Select_ByName",
                    CommandType = CommandType.StoredProcedure
                };

                SqlParameter prmSiteID = new SqlParameter("@SiteID", SqlDbType.BigInt);
                prmSiteID.Direction = ParameterDirection.Input;
                prmSiteID.Value = SiteID;
                cmd.Parameters.Add(prmSiteID);

                // Without a Size, SqlClient sizes the NVarChar from the string; a null ProverName
                // leaves Value null, which ADO.NET sends as an omitted parameter, not SQL NULL.
                SqlParameter prmProverName = new SqlParameter("@ProverName", SqlDbType.NVarChar);
                prmProverName.Direction = ParameterDirection.Input;
                prmProverName.Value = ProverName;
                cmd.Parameters.Add(prmProverName);

                SqlDataAdapter da = new SqlDataAdapter(cmd);
                dt = new DataTable("Provers");
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                // A null ProverName joins as empty text, so SiteID 3 with no name logs
                // "WELBERIA.Prover.Find(3, )".
                string fn = "WELBERIA.Prover.Find(" + SiteID.ToString() + ", " + ProverName + ")";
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
        /// This procedure adds a Prover
        /// </summary>
        public Int64 AddProver(Int64 SiteID, string ProverName, string ProverDesc, Boolean ProverEnable, XmlDocument ProverConfiguration, out Int64 ProverID)
        {
            SqlConnection conn = null;
            // The out parameter is set before anything can fail, so it reads 0 on every path that
            // does not reach the inserted-ID read.
            ProverID = 0;
            // Overwritten with the procedure's return value on success and with -1 in the catch
            // block.
            Int64 retVal = 0;

            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                // Setup SQLCommand objects
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "dbo.udp_Prover_Upsert";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmProverID = new SqlParameter("@ProverID", SqlDbType.BigInt);
                prmProverID.Direction = ParameterDirection.Input;
                // 0 stands in for an ID; UpdateProver calls the same upsert procedure with a real
                // ProverID.
                prmProverID.Value = 0;
                cmd.Parameters.Add(prmProverID);

                SqlParameter prmSiteID = new SqlParameter("@SiteID", SqlDbType.BigInt);
                prmSiteID.Direction = ParameterDirection.Input;
                prmSiteID.Value = SiteID;
                cmd.Parameters.Add(prmSiteID);

                SqlParameter prmProverName = new SqlParameter("@ProverName", SqlDbType.NVarChar);
                prmProverName.Direction = ParameterDirection.Input;
                prmProverName.Value = ProverName;
                cmd.Parameters.Add(prmProverName);

                SqlParameter prmProverDesc = new SqlParameter("@ProverDesc", SqlDbType.NVarChar);
                prmProverDesc.Direction = ParameterDirection.Input;
                prmProverDesc.Value = ProverDesc;
                cmd.Parameters.Add(prmProverDesc);

                SqlParameter prmProverEnable = new SqlParameter("@ProverEnable", SqlDbType.Bit);
                prmProverEnable.Direction = ParameterDirection.Input;
                prmProverEnable.Value = ProverEnable;
                cmd.Parameters.Add(prmProverEnable);

                SqlParameter prmProverConfiguration = new SqlParameter("@ProverConfiguration", SqlDbType.Xml);
                prmProverConfiguration.Direction = ParameterDirection.Input;
                // The document is sent as serialized text; a null ProverConfiguration throws a
                // NullReferenceException here, and the catch block's
                // ProverConfiguration.ToString() then throws again, so that exception leaves the
                // method once the finally block has run.
                prmProverConfiguration.Value = ProverConfiguration.OuterXml;
                cmd.Parameters.Add(prmProverConfiguration);

                // Left without a Value because the procedure sets it; it is read only after
                // execution.
                SqlParameter prmInsertedID = new SqlParameter("@InsertedID", SqlDbType.BigInt);
                prmInsertedID.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(prmInsertedID);

                // Created and appended in one Add call; as a ReturnValue parameter it carries the
                // procedure's RETURN value, and its name is only a label.
                SqlParameter prmReturnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                prmReturnValue.Direction = ParameterDirection.ReturnValue;

                // Output and return values are filled in only once this call completes, so both
                // reads must follow it.
                cmd.ExecuteNonQuery();
                // Converting through ToString means a NULL output (DBNull, whose text is empty)
                // makes Convert.ToInt64 throw a FormatException, giving -1 with ProverID still 0.
                ProverID = Convert.ToInt64(cmd.Parameters["@InsertedID"].Value.ToString());
                // Because ProverID is assigned first, a failure on this line alone would return -1
                // with the new ID already set.
                retVal = Convert.ToInt64(prmReturnValue.Value);
            }
            catch (Exception ex)
            {
                // -1 signals a caught exception; the caller cannot tell it from a procedure that
                // returns -1 itself.
                retVal = -1;
                // ToString on an XmlDocument gives its type name, so SiteID 5, "P1", "D", true
                // logs "WELBERIA.Prover.AddProver(5, P1, D, True, System.Xml.XmlDocument)".
                string fn = "WELBERIA.Prover.AddProver(" + SiteID.ToString() + ", " + ProverName + ", " + ProverDesc + ", "
                    + ProverEnable.ToString() + ", " + ProverConfiguration.ToString() + ")";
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
        /// This procedure updates a Prover
        /// </summary>
        public Int64 UpdateProver(Int64 ProverID, Int64 SiteID, string ProverName, string ProverDesc, Boolean ProverEnable, XmlDocument ProverConfiguration)
        {
            SqlConnection conn = null;
            // Becomes the procedure's return value on success, or -1 after a caught exception.
            Int64 retVal = 0;

            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                // Setup SQLCommand objects
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "dbo.udp_Prover_Upsert";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmProverID = new SqlParameter("@ProverID", SqlDbType.BigInt);
                prmProverID.Direction = ParameterDirection.Input;
                // The caller's ProverID is what turns this call into an update, where AddProver
                // sends 0 to the same procedure.
                prmProverID.Value = ProverID;
                cmd.Parameters.Add(prmProverID);

                SqlParameter prmSiteID = new SqlParameter("@SiteID", SqlDbType.BigInt);
                prmSiteID.Direction = ParameterDirection.Input;
                prmSiteID.Value = SiteID;
                cmd.Parameters.Add(prmSiteID);

                SqlParameter prmProverName = new SqlParameter("@ProverName", SqlDbType.NVarChar);
                prmProverName.Direction = ParameterDirection.Input;
                prmProverName.Value = ProverName;
                cmd.Parameters.Add(prmProverName);

                SqlParameter prmProverDesc = new SqlParameter("@ProverDesc", SqlDbType.NVarChar);
                prmProverDesc.Direction = ParameterDirection.Input;
                prmProverDesc.Value = ProverDesc;
                cmd.Parameters.Add(prmProverDesc);

                SqlParameter prmProverEnable = new SqlParameter("@ProverEnable", SqlDbType.Bit);
                prmProverEnable.Direction = ParameterDirection.Input;
                prmProverEnable.Value = ProverEnable;
                cmd.Parameters.Add(prmProverEnable);

                SqlParameter prmProverConfiguration = new SqlParameter("@ProverConfiguration", SqlDbType.Xml);
                prmProverConfiguration.Direction = ParameterDirection.Input;
                // A null ProverConfiguration fails here, and the log line in the catch block then
                // throws too, exactly as in AddProver.
                prmProverConfiguration.Value = ProverConfiguration.OuterXml;
                cmd.Parameters.Add(prmProverConfiguration);

                // The parameters mirror AddProver's one for one, output included, because both
                // call the same upsert procedure.
                SqlParameter prmInsertedID = new SqlParameter("@InsertedID", SqlDbType.BigInt);
                prmInsertedID.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(prmInsertedID);

                SqlParameter prmReturnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                prmReturnValue.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();
                // Only the return value is read; no ID comes back from an update.
                retVal = Convert.ToInt64(prmReturnValue.Value);
            }
            catch (Exception ex)
            {
                retVal = -1;
                // For ProverID 9, SiteID 5, "P1", "D" and false the log reads
                // "WELBERIA.Prover.UpdateProver(9, 5, P1, D, False, System.Xml.XmlDocument)".
                string fn = "WELBERIA.Prover.UpdateProver(" + ProverID.ToString() + ", " + SiteID.ToString() + ", " + ProverName + ", " + ProverDesc + ", "
                    + ProverEnable.ToString() + ", " + ProverConfiguration.ToString() + ")";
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
        /// This procedure removes a Prover 
        /// </summary>
        public Int64 RemoveProver(Int64 ProverID)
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
                cmd.CommandText = "dbo.udp_Prover_Delete";
                cmd.CommandType = CommandType.StoredProcedure;

                // The ID is the only input, and the procedure's return value is the only result.
                SqlParameter prmProverID = new SqlParameter("@ProverID", SqlDbType.BigInt);
                prmProverID.Direction = ParameterDirection.Input;
                prmProverID.Value = ProverID;
                cmd.Parameters.Add(prmProverID);

                SqlParameter prmReturnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                prmReturnValue.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();
                // The procedure's return value is passed through as is; -1 from the catch block
                // marks a caught exception instead.
                retVal = Convert.ToInt64(prmReturnValue.Value);
            }
            catch (Exception ex)
            {
                retVal = -1;
                // For ProverID 7 the logged context is "WELBERIA.Prover.RemoveProver(7)".
                string fn = "WELBERIA.Prover.RemoveProver(" + ProverID.ToString() + ")";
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
