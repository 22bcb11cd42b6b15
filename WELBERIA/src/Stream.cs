using System;
using System.Data.SqlClient;
using System.Data;
using System.Xml;
using System.IO;

namespace WELBERIA
{
    /// <summary>
    /// Data access for the streams attached to a meter. Every method opens its own connection, runs
    /// one stored procedure and closes the connection again. Failures are logged with the call's
    /// arguments and reported through the return value instead of being thrown.
    /// </summary>
    public class Stream
    {
        #region "Methods"
        #region "Get Streams By Meter"
        /// <summary>
        /// Gets a list of all Streams in the database.
        /// </summary>
        /// <param name="MeterID">Meter ID of the meter to find streams for.</param>
        /// <returns>DataTable with all Streams found.</returns>
        public DataTable GetAllStreams(long MeterID)
        {
            SqlConnection cn = null;
            DataTable Streams = null;

            try
            {
                cn = new SqlConnection(Configuration.SQLDatabaseConnection);
                cn.Open();

                SqlCommand cmd = new SqlCommand
                {
                    Connection = cn,
                    CommandText = "dbo.udp_Stream_List",
                    CommandType = CommandType.StoredProcedure
                };

                SqlParameter parMeter = new SqlParameter("@MeterID", SqlDbType.BigInt);
                parMeter.Direction = ParameterDirection.Input;
                parMeter.Value = MeterID;
                cmd.Parameters.Add(parMeter);

                SqlDataAdapter adap = new SqlDataAdapter(cmd);
                Streams = new DataTable("Streams");
                // Fill uses the connection that is already open, so the connection stays open
                // until the finally block runs.
                adap.Fill(Streams);
            }
            catch (Exception ex)
            {
                Streams = null;
                // Only the meter ID goes into the log text. The exception itself is passed on to
                // ExceptionLog separately.
                string extraInfo= "WELBERIA.Stream.GetAllStreams(" + MeterID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, extraInfo);
            }
            finally
            {
                // This runs even when the constructor or Open failed. If the SqlConnection
                // constructor threw, cn is still null.
                if (cn != null) cn.Close();
                if (cn != null) cn.Dispose();
            }

            // The result is null whenever the query failed, so callers must tell null (error)
            // apart from an empty table (no streams for this meter).
            return Streams;

        }
        #endregion

        #region "Get by StreamID"
        /// <summary>
        /// A DataTable containing the matching Stream. The DataTable will contain a maximum of 1 record.
        /// </summary>
        /// <param name="StreamID">ID of the Stream to be pulled from the DB.</param>
        /// <returns>DataTable with a matching Stream.</returns>
        public DataTable GetStream(long StreamID)
        {
            SqlConnection cn = null;
            DataTable Streams = null;

            try
            {
                cn = new SqlConnection(Configuration.SQLDatabaseConnection);
                cn.Open();

                SqlCommand cmd = new SqlCommand
                {
                    Connection = cn,
                    CommandText = "dbo.udp_Stream_Select",
                    CommandType = CommandType.StoredProcedure
                };

                SqlParameter parStreamID = new SqlParameter("@StreamID", SqlDbType.BigInt);
                parStreamID.Direction = ParameterDirection.Input;
                parStreamID.Value = StreamID;
                cmd.Parameters.Add(parStreamID);

                SqlDataAdapter adap = new SqlDataAdapter(cmd);
                Streams = new DataTable("Streams");
                adap.Fill(Streams);
            }
            catch (Exception ex)
            {
                Streams = null;
                string extraInfo = "WELBERIA.Stream.GetStream(" + StreamID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, extraInfo);
            }
            finally
            {
                if (cn != null) cn.Close();
                if (cn != null) cn.Dispose();
            }

            // The result is null if the lookup failed, and an empty table if no stream has that
            // ID.
            return Streams;
        }
        #endregion

        #region "Get by Name"
        /// <summary>
        /// A DataTable containing all the matching Streams. The DataTable will contain zero or more records.
        /// </summary>
        /// <param name="MeterID">The MeterID to filter on.</param>
        /// <param name="StreamName">The partial Stream Name to be searched for. This can include (*) wildcards.</param>
        /// <returns>DataTable containing all the matching streams.</returns>
        public DataTable Find(long MeterID, string StreamName)
        {
            SqlConnection cn = null;
            DataTable Streams = null;

            try
            {
                cn = new SqlConnection(Configuration.SQLDatabaseConnection);
                cn.Open();

                SqlCommand cmd = new SqlCommand
                {
                    Connection = cn,
                    CommandText = "dbo.udp_Stream_Select_ByName",
                    CommandType = CommandType.StoredProcedure
                };

                SqlParameter parMeterID = new SqlParameter("@MeterID", SqlDbType.BigInt);
                parMeterID.Direction = ParameterDirection.Input;
                parMeterID.Value = MeterID;
                cmd.Parameters.Add(parMeterID);

                // No size is given, so ADO.NET takes the parameter length from the string value it
                // is sent.
                SqlParameter parStreamName = new SqlParameter("@StreamName", SqlDbType.NVarChar);
                parStreamName.Direction = ParameterDirection.Input;
                // The name is passed through as given, including any (*) wildcards. Turning those
                // into a pattern is left to the stored procedure.
                parStreamName.Value = StreamName;
                cmd.Parameters.Add(parStreamName);

                SqlDataAdapter adap = new SqlDataAdapter(cmd);
                Streams = new DataTable("Streams");
                adap.Fill(Streams);
            }
            catch (Exception ex)
            {
                Streams = null;
                // A null StreamName shows up as nothing between the comma and the closing
                // parenthesis in the log text.
                string extraInfo = "WELBERIA.Stream.Find(" + MeterID.ToString() + ", " + StreamName + ")";
                ExceptionLog.AddExceptionLog(ex, extraInfo);
            }
            finally
            {
                if (cn != null) cn.Close();
                if (cn != null) cn.Dispose();
            }

            // The result is null on failure, and an empty table when nothing matches.
            return Streams;
        }
        #endregion

        #region "Add Stream"
        /// <summary>
        /// Inserts a new Stream record into the database.
        /// </summary>
        /// <param name="MeterID">ID of the Meter that controls the data going into the Stream.</param>
        /// <param name="StreamName">Short name of the Stream.</param>
        /// <param name="StreamDesc">Description of the Stream.</param>
        /// <param name="StreamEnable">Is the Stream currently enabled and connected to the meter.</param>
        /// <param name="StreamConfiguration">XML blob of the Streams configuration. The schema is dependent on the StreamType.</param>
        /// <param name="StreamID">Pass by referance for the auto generated Streams ID</param>
        /// <returns>Zero for success, and a negative value for an error.</returns>
        public long AddStream(
            long MeterID, 
            string StreamName, 
            string StreamDesc,
            bool StreamEnable,
            XmlDocument StreamConfiguration,
            out long StreamID)
        {
            SqlConnection cn = null;
            // The out parameter must be assigned on every path. Setting it first leaves 0 as the
            // value seen after a failure.
            StreamID = 0;
            long retVal = 0;
            
            try
            {
                cn = new SqlConnection(Configuration.SQLDatabaseConnection);
                cn.Open();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn;
                cmd.CommandText = "dbo.udp_Stream_Upsert";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter parStreamID = new SqlParameter("@StreamID", SqlDbType.BigInt);
                parStreamID.Direction = ParameterDirection.Input;
                // A StreamID of 0 is what makes dbo.udp_Stream_Upsert take the insert path here.
                // UpdateStream sends the real ID to the same procedure.
                parStreamID.Value = 0;
                cmd.Parameters.Add(parStreamID);

                SqlParameter parMeterID = new SqlParameter("@MeterID", SqlDbType.BigInt);
                parMeterID.Direction = ParameterDirection.Input;
                parMeterID.Value = MeterID;
                cmd.Parameters.Add(parMeterID);

                SqlParameter parStreamName = new SqlParameter("@StreamName", SqlDbType.NVarChar);
                parStreamName.Direction = ParameterDirection.Input;
                parStreamName.Value = StreamName;
                cmd.Parameters.Add(parStreamName);

                SqlParameter parDesc = new SqlParameter("@StreamDesc", SqlDbType.NVarChar);
                parDesc.Direction = ParameterDirection.Input;
                parDesc.Value = StreamDesc;
                cmd.Parameters.Add(parDesc);

                SqlParameter parEnable = new SqlParameter("@StreamEnable", SqlDbType.Bit);
                parEnable.Direction = ParameterDirection.Input;
                parEnable.Value = StreamEnable;
                cmd.Parameters.Add(parEnable);

                SqlParameter parConfig = new SqlParameter("@StreamConfiguration", SqlDbType.Xml);
                parConfig.Direction = ParameterDirection.Input;
                // OuterXml is read before anything is sent, so a null StreamConfiguration throws
                // here. The catch block then logs an empty text in its place.
                parConfig.Value = StreamConfiguration.OuterXml;
                cmd.Parameters.Add(parConfig);

                SqlParameter parInsertedID = new SqlParameter("@InsertedID", SqlDbType.BigInt);
                parInsertedID.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(parInsertedID);

                // A ReturnValue parameter receives the procedure's RETURN status. Its name only
                // has to be unique within the collection.
                SqlParameter parRet = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                parRet.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();

                // The output parameter comes back as DBNull when the procedure does not set it.
                // DBNull.ToString() gives an empty string, so the conversion throws, and the catch
                // block turns that into a -1 result.
                StreamID = Convert.ToInt64(cmd.Parameters["@InsertedID"].Value.ToString());
                // The procedure's RETURN value is passed straight through to the caller. A nonzero
                // value from the procedure therefore reaches the caller as it stands, while -1 is
                // also used below for any exception on this side.
                retVal = Convert.ToInt64(parRet.Value);

            }
            catch (Exception ex)
            {
                // Any exception, from opening the connection to reading the outputs, is reported
                // as -1. StreamID stays 0 unless line 236 already assigned it before a later step
                // failed.
                retVal = -1;
                string extraInfo = "WELBERIA.Stream.AddStream(" + 
                    MeterID.ToString() + ", " +
                    StreamName + ", " +
                    StreamDesc + ", " + 
                    StreamEnable.ToString() + ", " +
                    (StreamConfiguration == null ? "" : StreamConfiguration.OuterXml) + ")";
                ExceptionLog.AddExceptionLog(ex, extraInfo);
            }
            finally
            {
                if (cn != null) cn.Close();
                if (cn != null) cn.Dispose();
            }

            return retVal;
        }
        #endregion

        #region "Update Stream"
        /// <summary>
        /// Updates an existing Stream record in the database.
        /// </summary>
        /// <param name="StreamID">ID of the Stream to be updated.</param>
        /// <param name="MeterID">ID of the Meter that controls the data going into the Stream.</param>
        /// <param name="StreamName">Short name of the Stream.</param>
        /// <param name="StreamDesc">Description of the Stream.</param>
        /// <param name="StreamEnable">Is the Stream currently enabled and connected to the meter.</param>
        /// <param name="StreamConfiguration">XML blob of the Streams configuration. The schema is dependent on the StreamType.</param>
        /// <returns>Zero for success, and a negative value for an error.</returns>
        public long UpdateStream(
            long StreamID,
            long MeterID,
            string StreamName,
            string StreamDesc,
            bool StreamEnable,
            XmlDocument StreamConfiguration)
        {
            SqlConnection cn = null;
            long retVal = 0;

            try
            {

                cn = new SqlConnection(Configuration.SQLDatabaseConnection);
                cn.Open();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn;
                cmd.CommandText = "dbo.udp_Stream_Upsert";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter parStreamID = new SqlParameter("@StreamID", SqlDbType.BigInt);
                parStreamID.Direction = ParameterDirection.Input;
                parStreamID.Value = StreamID;
                cmd.Parameters.Add(parStreamID);

                SqlParameter parMeterID = new SqlParameter("@MeterID", SqlDbType.BigInt);
                parMeterID.Direction = ParameterDirection.Input;
                parMeterID.Value = MeterID;
                cmd.Parameters.Add(parMeterID);

                SqlParameter parStreamName = new SqlParameter("@StreamName", SqlDbType.NVarChar);
                parStreamName.Direction = ParameterDirection.Input;
                parStreamName.Value = StreamName;
                cmd.Parameters.Add(parStreamName);

                SqlParameter parDesc = new SqlParameter("@StreamDesc", SqlDbType.NVarChar);
                parDesc.Direction = ParameterDirection.Input;
                parDesc.Value = StreamDesc;
                cmd.Parameters.Add(parDesc);

                SqlParameter parEnable = new SqlParameter("@StreamEnable", SqlDbType.Bit);
                parEnable.Direction = ParameterDirection.Input;
                parEnable.Value = StreamEnable;
                cmd.Parameters.Add(parEnable);

                SqlParameter parConfig = new SqlParameter("@StreamConfiguration", SqlDbType.Xml);
                parConfig.Direction = ParameterDirection.Input;
                parConfig.Value = StreamConfiguration.OuterXml;
                cmd.Parameters.Add(parConfig);

                // The update calls the same procedure as AddStream, so this output parameter is
                // declared here as well. Its value is never read on the update path.
                SqlParameter parInsertedID = new SqlParameter("@InsertedID", SqlDbType.BigInt);
                parInsertedID.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(parInsertedID);

                SqlParameter parRet = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                parRet.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();

                // On success the method returns the procedure's RETURN value. It is 0 only if the
                // procedure returns 0.
                retVal = Convert.ToInt64(parRet.Value);

            }
            catch (Exception ex)
            {
                // -1 here means this side failed, for example the connection, a null
                // StreamConfiguration or the call itself.
                retVal = -1;
                string extraInfo = "WELBERIA.Stream.UpdateStream(" +
                    StreamID.ToString() + ", " +
                    MeterID.ToString() + ", " +
                    StreamName + ", " +
                    StreamDesc + ", " +
                    StreamEnable.ToString() + ", " +
                    (StreamConfiguration == null ? "" : StreamConfiguration.OuterXml) + ")";
                ExceptionLog.AddExceptionLog(ex, extraInfo);
            }
            finally
            {
                if (cn != null) cn.Close();
                if (cn != null) cn.Dispose();
            }

            return retVal;
        }
        #endregion

        #region "Remove Stream"
        /// <summary>
        /// Removes an existing Stream from the database.
        /// </summary>
        /// <param name="StreamID">The StreamID to remove.</param>
        /// <returns>Zero for success, and a negative value for an error.</returns>
        public long RemoveStream(long StreamID)
        {
            SqlConnection cn = null;
            long retVal = 0;
            
            try
            {
                cn = new SqlConnection(Configuration.SQLDatabaseConnection);
                cn.Open();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn;
                cmd.CommandText = "dbo.udp_Stream_Delete";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter parStreamID = new SqlParameter("@StreamID", SqlDbType.BigInt);
                parStreamID.Direction = ParameterDirection.Input;
                parStreamID.Value = StreamID;
                cmd.Parameters.Add(parStreamID);

                SqlParameter parRet = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                parRet.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();
                // The method gives back whatever status the delete procedure returns. Whether a
                // missing StreamID counts as an error depends on that status.
                retVal = Convert.ToInt64(parRet.Value);
            }
            catch (Exception ex)
            {
                // The result is -1 for any exception, including a failure to connect.
                retVal = -1;
                string extraInfo = "WELBERIA.Stream.RemoveStream(" + StreamID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, extraInfo);
            }
            finally
            {
                if (cn != null) cn.Close();
                if (cn != null) cn.Dispose();
            }
            
            return retVal;
        }
        #endregion

        #endregion
    }
}
