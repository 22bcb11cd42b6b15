/*
 * Reads and writes event rows in SQL Server by calling one stored procedure per method, each over
 * its own connection built from Configuration.SQLDatabaseConnection and closed in a finally block.
 * The read methods bind the caller's keys as typed input parameters and fill a new DataTable named
 * "Events" through a SqlDataAdapter. Add binds a full event record and Remove deletes by site, and
 * both hand back the procedure's RETURN value. The class keeps no fields, so calls need no set
 * order and share no state. Every method catches any exception, passes it to
 * ExceptionLog.AddExceptionLog with a text naming the method and its arguments, and reports
 * failure through its return value instead of throwing.
 */
namespace WELBERIA
{
    /// <summary>
    /// Has no fields, so an instance only gives access to these calls: one instance can serve any
    /// number of calls, and concurrent calls share no instance data.
    /// </summary>
    public class EventFact
    {
        /// <summary>
        /// Returns the rows dbo.udp_EventFact_Select yields for SiteID, or null if any step throws.
        /// The catch sets dt back to null, so a table created just before a failing Fill is never
        /// handed back. An empty table, not null, means the call worked and the procedure returned
        /// no rows.
        /// </summary>
        public System.Data.DataTable Get(long SiteID)
        {
            // Stays null until the constructor succeeds; the finally block tests for null because
            // a malformed connection string makes the constructor throw before cn is assigned.
            System.Data.SqlClient.SqlConnection cn = null;
            System.Data.DataTable dt = null;

            try
            {
                // A fresh connection is opened on each call instead of sharing one. If Open can't
                // reach the server it throws, and that exception takes the same catch path as any
                // other.
                cn = new System.Data.SqlClient.SqlConnection(Configuration.SQLDatabaseConnection);
                cn.Open();

                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();

                cmd.Connection = cn;
                cmd.CommandText = "dbo.udp_EventFact_Select";
                // With StoredProcedure as the command type, CommandText is taken as a procedure
                // name rather than SQL text, and the dbo. prefix fixes the schema it is looked up
                // in.
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                // SiteID goes in as a typed BigInt parameter, so its value is never spliced into
                // SQL text; a C# long maps onto BigInt with no loss.
                System.Data.SqlClient.SqlParameter paramSiteID = new System.Data.SqlClient.SqlParameter("@SiteID", System.Data.SqlDbType.BigInt);
                paramSiteID.Direction = System.Data.ParameterDirection.Input;
                paramSiteID.Value = SiteID;
                cmd.Parameters.Add(paramSiteID);

                // The adapter uses cmd as its select command. Because the connection is already
                // open, Fill runs on it and leaves it open, which is why the finally block must
                // close it.
                System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                
                // Fill builds the columns from the result set the procedure returns; the name
                // "Events" stays with the table if a caller adds it to a DataSet or writes it out.
                dt = new System.Data.DataTable("Events");
                da.Fill(dt);
            }
            catch (System.Exception ex)
            {
                dt = null;
                // Despite the variable name, this holds no SQL: it names the method and its
                // argument, so SiteID 7 logs as "WELBERIA.EventFact.Get(7)".
                string strSQL ="WELBERIA.EventFact.Get(" + SiteID.ToString() + ")";

                ExceptionLog.AddExceptionLog(ex, strSQL);
            }
            finally
            {
                // Close and Dispose run whether the try finished or failed, so every path through
                // the method ends with the connection released.
                if (cn != null) cn.Close();
                if (cn != null) cn.Dispose();
            }
        
            return dt;
        }

        /// <summary>
        /// Same steps as Get, but runs dbo.udp_EventFact_List. Its catch leaves dt as it was: an
        /// error before the table is created returns null, while an error during Fill returns the
        /// table created just before it, so a non-null result can follow a logged failure.
        /// </summary>
        public System.Data.DataTable GetAll(long SiteID)
        {
            System.Data.SqlClient.SqlConnection cn = null;
            System.Data.DataTable dt = null;

            try
            {
                cn = new System.Data.SqlClient.SqlConnection(Configuration.SQLDatabaseConnection);
                cn.Open();

                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();

                cmd.Connection = cn;
                cmd.CommandText = "dbo.udp_EventFact_List";
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                System.Data.SqlClient.SqlParameter paramSiteID = new System.Data.SqlClient.SqlParameter("@SiteID", System.Data.SqlDbType.BigInt);
                paramSiteID.Direction = System.Data.ParameterDirection.Input;
                paramSiteID.Value = SiteID;
                cmd.Parameters.Add(paramSiteID);

                System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                
                dt = new System.Data.DataTable("Events");
                da.Fill(dt);
            }
            catch (System.Exception ex)
            {
                // Logs the method and argument only; the detail of the failure travels in ex.
                string strSQL ="WELBERIA.EventFact.GetAll(" + SiteID.ToString() + ")";

                ExceptionLog.AddExceptionLog(ex, strSQL);
            }
            finally
            {
                if (cn != null) cn.Close();
                if (cn != null) cn.Dispose();
            }
        
            return dt;
        }

        /// <summary>
        /// Adds DateID as a second BigInt parameter and runs dbo.udp_EventFact_ListByDate; failure
        /// handling matches GetAll(long), so dt is not reset in the catch.
        /// </summary>
        public System.Data.DataTable GetAll(long SiteID, long DateID)
        {
            System.Data.SqlClient.SqlConnection cn = null;
            System.Data.DataTable dt = null;

            try
            {
                cn = new System.Data.SqlClient.SqlConnection(Configuration.SQLDatabaseConnection);
                cn.Open();

                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();

                cmd.Connection = cn;
                cmd.CommandText = "dbo.udp_EventFact_ListByDate";
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                System.Data.SqlClient.SqlParameter paramSiteID = new System.Data.SqlClient.SqlParameter("@SiteID", System.Data.SqlDbType.BigInt);
                paramSiteID.Direction = System.Data.ParameterDirection.Input;
                paramSiteID.Value = SiteID;
                cmd.Parameters.Add(paramSiteID);

                // With a stored procedure command, SqlClient sends these parameters by name, so
                // the order they are added in does not decide which procedure argument gets which
                // value.
                System.Data.SqlClient.SqlParameter paramDateID = new System.Data.SqlClient.SqlParameter("@DateID", System.Data.SqlDbType.BigInt);
                paramDateID.Direction = System.Data.ParameterDirection.Input;
                paramDateID.Value = DateID;
                cmd.Parameters.Add(paramDateID);

                System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                
                dt = new System.Data.DataTable("Events");
                da.Fill(dt);
            }
            catch (System.Exception ex)
            {
                // Both keys go into the log text: SiteID 7 and DateID 300 give
                // "WELBERIA.EventFact.GetAll(7, 300)".
                string strSQL ="WELBERIA.EventFact.GetAll(" + SiteID.ToString() + ", " + DateID.ToString() + ")";

                ExceptionLog.AddExceptionLog(ex, strSQL);
            }
            finally
            {
                if (cn != null) cn.Close();
                if (cn != null) cn.Dispose();
            }
        
            return dt;
        }

        /// <summary>
        /// Overload resolution decides which procedure runs. GetAll(7, 300, 3600) binds here
        /// because 3600 is an int literal, while GetAll(7, 300, 3600L) or a long variable binds to
        /// the StartDateID/EndDateID overload. An int variable passed as the third argument
        /// therefore always lands here and runs dbo.udp_EventFact_ListByContractDate.
        /// </summary>
        public System.Data.DataTable GetAll(long SiteID, long DateID, int SecondOfDay)
        {
            System.Data.SqlClient.SqlConnection cn = null;
            System.Data.DataTable dt = null;

            try
            {
                cn = new System.Data.SqlClient.SqlConnection(Configuration.SQLDatabaseConnection);
                cn.Open();

                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();

                cmd.Connection = cn;
                cmd.CommandText = "dbo.udp_EventFact_ListByContractDate";
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                System.Data.SqlClient.SqlParameter paramSiteID = new System.Data.SqlClient.SqlParameter("@SiteID", System.Data.SqlDbType.BigInt);
                paramSiteID.Direction = System.Data.ParameterDirection.Input;
                paramSiteID.Value = SiteID;
                cmd.Parameters.Add(paramSiteID);

                System.Data.SqlClient.SqlParameter paramDateID = new System.Data.SqlClient.SqlParameter("@DateID", System.Data.SqlDbType.BigInt);
                paramDateID.Direction = System.Data.ParameterDirection.Input;
                paramDateID.Value = DateID;
                cmd.Parameters.Add(paramDateID);

                // SecondOfDay is bound as Int, not BigInt, to match its C# type. It is passed on
                // without a range check, so any int, negative or larger than the seconds in a day,
                // reaches the procedure as given.
                System.Data.SqlClient.SqlParameter paramSecondOfDay = new System.Data.SqlClient.SqlParameter("@SecondOfDay", System.Data.SqlDbType.Int);
                paramSecondOfDay.Direction = System.Data.ParameterDirection.Input;
                paramSecondOfDay.Value = SecondOfDay;
                cmd.Parameters.Add(paramSecondOfDay);

                System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                
                dt = new System.Data.DataTable("Events");
                da.Fill(dt);
            }
            catch (System.Exception ex)
            {
                // Yields text such as "WELBERIA.EventFact.GetAll(7, 300, 3600)", which has the
                // same shape as the date-range overload's text, so a log entry alone can't tell
                // these two overloads apart.
                string strSQL ="WELBERIA.EventFact.GetAll(" + SiteID.ToString() + ", " + DateID.ToString() + ", " + SecondOfDay.ToString() + ")";

                ExceptionLog.AddExceptionLog(ex, strSQL);
            }
            finally
            {
                if (cn != null) cn.Close();
                if (cn != null) cn.Dispose();
            }
        
            return dt;
        }

        /// <summary>
        /// Runs dbo.udp_EventFact_ListByDateRange with both ends of the range. Nothing here checks
        /// that StartDateID is at most EndDateID; a reversed range, and whether each end is
        /// included, are left to the procedure.
        /// </summary>
        public System.Data.DataTable GetAll(long SiteID, long StartDateID, long EndDateID)
        {
            System.Data.SqlClient.SqlConnection cn = null;
            System.Data.DataTable dt = null;

            try
            {
                cn = new System.Data.SqlClient.SqlConnection(Configuration.SQLDatabaseConnection);
                cn.Open();

                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();

                cmd.Connection = cn;
                cmd.CommandText = "dbo.udp_EventFact_ListByDateRange";
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                System.Data.SqlClient.SqlParameter paramSiteID = new System.Data.SqlClient.SqlParameter("@SiteID", System.Data.SqlDbType.BigInt);
                paramSiteID.Direction = System.Data.ParameterDirection.Input;
                paramSiteID.Value = SiteID;
                cmd.Parameters.Add(paramSiteID);

                System.Data.SqlClient.SqlParameter paramStartDateID = new System.Data.SqlClient.SqlParameter("@StartDateID", System.Data.SqlDbType.BigInt);
                paramStartDateID.Direction = System.Data.ParameterDirection.Input;
                paramStartDateID.Value = StartDateID;
                cmd.Parameters.Add(paramStartDateID);

                System.Data.SqlClient.SqlParameter paramEndDateID = new System.Data.SqlClient.SqlParameter("@EndDateID", System.Data.SqlDbType.BigInt);
                paramEndDateID.Direction = System.Data.ParameterDirection.Input;
                paramEndDateID.Value = EndDateID;
                cmd.Parameters.Add(paramEndDateID);

                System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                
                dt = new System.Data.DataTable("Events");
                da.Fill(dt);
            }
            catch (System.Exception ex)
            {
                string strSQL ="WELBERIA.EventFact.GetAll(" + SiteID.ToString() + ", " + StartDateID.ToString() + ", " + EndDateID.ToString() + ")";

                ExceptionLog.AddExceptionLog(ex, strSQL);
            }
            finally
            {
                // As in every method here, the guard covers the case where the constructor threw
                // and cn was never assigned.
                if (cn != null) cn.Close();
                if (cn != null) cn.Dispose();
            }
        
            return dt;
        }

        /// <summary>
        /// Writes one event through dbo.udp_EventFact_Upsert and returns the procedure's RETURN
        /// value, or -1 if anything throws. Non-nullable arguments are always sent as given, while
        /// each nullable or string argument becomes SQL NULL when absent. The OldValue/NewValue
        /// arguments form six typed pairs, and any pair the caller leaves null is sent as NULL.
        /// </summary>
        public long Add(System.DateTime EventDateTime, System.DateTime TransactionDateTime, long QualityID, long? CustomerID, long? SiteID, long? MeterID, long? StreamID, long? ProverID, long? OperatorID, string OperatorTag, string OperatorName, int EventID, int EventNumber, int LostEventCount, int EventClass, int? SpecialCode, int? GroupCode, int? SubGroupCode, int? SubGroupItemCode, ushort? ModbusAddress, int EventDataType, System.DateTime? dtOldValue, System.DateTime? dtNewValue, bool? bOldValue, bool? bNewValue, int? nOldValue, int? nNewValue, long? lOldValue, long? lNewValue, double? dblOldValue, double? dblNewValue, string sOldValue, string sNewValue)
        {
            System.Data.SqlClient.SqlConnection cn = null;
            // Stays 0 unless the RETURN value is read or the catch sets -1. A procedure's RETURN
            // is a SQL int, which is widened to long here.
            long returnValue = 0;

            try
            {
                cn = new System.Data.SqlClient.SqlConnection(Configuration.SQLDatabaseConnection);
                cn.Open();

                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();

                cmd.Connection = cn;
                cmd.CommandText = "dbo.udp_EventFact_Upsert";
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                // EventFactID is sent as 0 on every call, whatever the arguments, so the procedure
                // never receives an existing row key from this method.
                System.Data.SqlClient.SqlParameter paramEventFactID = new System.Data.SqlClient.SqlParameter("@EventFactID", System.Data.SqlDbType.BigInt);
                paramEventFactID.Direction = System.Data.ParameterDirection.Input;
                paramEventFactID.IsNullable = false;
                paramEventFactID.Value = 0;
                cmd.Parameters.Add(paramEventFactID);

                // SqlDbType.DateTime can't hold every System.DateTime. A default(DateTime) falls
                // below its range, so it makes ExecuteNonQuery throw and Add return -1.
                System.Data.SqlClient.SqlParameter paramEventDateTime = new System.Data.SqlClient.SqlParameter("@EventDateTime", System.Data.SqlDbType.DateTime);
                paramEventDateTime.Direction = System.Data.ParameterDirection.Input;
                paramEventDateTime.IsNullable = false;
                paramEventDateTime.Value = EventDateTime;
                cmd.Parameters.Add(paramEventDateTime);

                System.Data.SqlClient.SqlParameter paramTransactionDateTime = new System.Data.SqlClient.SqlParameter("@TransactionDateTime", System.Data.SqlDbType.DateTime);
                paramTransactionDateTime.Direction = System.Data.ParameterDirection.Input;
                paramTransactionDateTime.IsNullable = false;
                paramTransactionDateTime.Value = TransactionDateTime;
                cmd.Parameters.Add(paramTransactionDateTime);

                System.Data.SqlClient.SqlParameter paramQualityID = new System.Data.SqlClient.SqlParameter("@QualityID", System.Data.SqlDbType.BigInt);
                paramQualityID.Direction = System.Data.ParameterDirection.Input;
                paramQualityID.IsNullable = false;
                paramQualityID.Value = QualityID;
                cmd.Parameters.Add(paramQualityID);

                System.Data.SqlClient.SqlParameter paramCustomerID = new System.Data.SqlClient.SqlParameter("@CustomerID", System.Data.SqlDbType.BigInt);
                paramCustomerID.Direction = System.Data.ParameterDirection.Input;
                // Each nullable ID is passed through from the caller, so an absent ID
                // travels as SQL NULL rather than as zero.
                paramCustomerID.IsNullable = true;
                // Casting a Nullable<long> to object gives a null reference when it has no value,
                // and ?? turns that into DBNull.Value. For example, CustomerID = 42 is sent as a
                // boxed 42, and CustomerID = null is sent as DBNull.
                paramCustomerID.Value = (object)CustomerID ?? System.DBNull.Value;
                cmd.Parameters.Add(paramCustomerID);

                System.Data.SqlClient.SqlParameter paramSiteID = new System.Data.SqlClient.SqlParameter("@SiteID", System.Data.SqlDbType.BigInt);
                paramSiteID.Direction = System.Data.ParameterDirection.Input;
                paramSiteID.IsNullable = true;
                paramSiteID.Value = (object)SiteID ?? System.DBNull.Value;
                cmd.Parameters.Add(paramSiteID);

                System.Data.SqlClient.SqlParameter paramMeterID = new System.Data.SqlClient.SqlParameter("@MeterID", System.Data.SqlDbType.BigInt);
                paramMeterID.Direction = System.Data.ParameterDirection.Input;
                paramMeterID.IsNullable = true;
                paramMeterID.Value = (object)MeterID ?? System.DBNull.Value;
                cmd.Parameters.Add(paramMeterID);

                System.Data.SqlClient.SqlParameter paramStreamID = new System.Data.SqlClient.SqlParameter("@StreamID", System.Data.SqlDbType.BigInt);
                paramStreamID.Direction = System.Data.ParameterDirection.Input;
                paramStreamID.IsNullable = true;
                paramStreamID.Value = (object)StreamID ?? System.DBNull.Value;
                cmd.Parameters.Add(paramStreamID);

                System.Data.SqlClient.SqlParameter paramProverID = new System.Data.SqlClient.SqlParameter("@ProverID", System.Data.SqlDbType.BigInt);
                paramProverID.Direction = System.Data.ParameterDirection.Input;
                paramProverID.IsNullable = true;
                paramProverID.Value = (object)ProverID ?? System.DBNull.Value;
                cmd.Parameters.Add(paramProverID);

                System.Data.SqlClient.SqlParameter paramOperatorID = new System.Data.SqlClient.SqlParameter("@OperatorID", System.Data.SqlDbType.BigInt);
                paramOperatorID.Direction = System.Data.ParameterDirection.Input;
                paramOperatorID.IsNullable = true;
                paramOperatorID.Value = (object)OperatorID ?? System.DBNull.Value;
                cmd.Parameters.Add(paramOperatorID);

                // No Size is set on the NVarChar parameters, so SqlClient sizes each one from the
                // string it carries; a null string becomes DBNull through the same ?? pattern.
                System.Data.SqlClient.SqlParameter paramOperatorTag = new System.Data.SqlClient.SqlParameter("@OperatorTag", System.Data.SqlDbType.NVarChar);
                paramOperatorTag.Direction = System.Data.ParameterDirection.Input;
                paramOperatorTag.IsNullable = true;
                paramOperatorTag.Value = (object)OperatorTag ?? System.DBNull.Value;
                cmd.Parameters.Add(paramOperatorTag);

                System.Data.SqlClient.SqlParameter paramOperatorName = new System.Data.SqlClient.SqlParameter("@OperatorName", System.Data.SqlDbType.NVarChar);
                paramOperatorName.Direction = System.Data.ParameterDirection.Input;
                paramOperatorName.IsNullable = true;
                paramOperatorName.Value = (object)OperatorName ?? System.DBNull.Value;
                cmd.Parameters.Add(paramOperatorName);

                // EventID, EventNumber, LostEventCount, EventClass and EventDataType are plain
                // ints, so they always carry a value, including 0, and are never sent as NULL.
                System.Data.SqlClient.SqlParameter paramEventID = new System.Data.SqlClient.SqlParameter("@EventID", System.Data.SqlDbType.Int);
                paramEventID.Direction = System.Data.ParameterDirection.Input;
                paramEventID.IsNullable = false;
                paramEventID.Value = EventID;
                cmd.Parameters.Add(paramEventID);

                System.Data.SqlClient.SqlParameter paramEventNumber = new System.Data.SqlClient.SqlParameter("@EventNumber", System.Data.SqlDbType.Int);
                paramEventNumber.Direction = System.Data.ParameterDirection.Input;
                paramEventNumber.IsNullable = false;
                paramEventNumber.Value = EventNumber;
                cmd.Parameters.Add(paramEventNumber);

                System.Data.SqlClient.SqlParameter paramLostEventCount = new System.Data.SqlClient.SqlParameter("@LostEventCount", System.Data.SqlDbType.Int);
                paramLostEventCount.Direction = System.Data.ParameterDirection.Input;
                paramLostEventCount.IsNullable = false;
                paramLostEventCount.Value = LostEventCount;
                cmd.Parameters.Add(paramLostEventCount);

                System.Data.SqlClient.SqlParameter paramEventClass = new System.Data.SqlClient.SqlParameter("@EventClass", System.Data.SqlDbType.Int);
                paramEventClass.Direction = System.Data.ParameterDirection.Input;
                paramEventClass.IsNullable = false;
                paramEventClass.Value = EventClass;
                cmd.Parameters.Add(paramEventClass);

                System.Data.SqlClient.SqlParameter paramSpecialCode = new System.Data.SqlClient.SqlParameter("@SpecialCode", System.Data.SqlDbType.Int);
                paramSpecialCode.Direction = System.Data.ParameterDirection.Input;
                paramSpecialCode.IsNullable = true;
                paramSpecialCode.Value = (object)SpecialCode ?? System.DBNull.Value;
                cmd.Parameters.Add(paramSpecialCode);

                System.Data.SqlClient.SqlParameter paramGroupCode = new System.Data.SqlClient.SqlParameter("@GroupCode", System.Data.SqlDbType.Int);
                paramGroupCode.Direction = System.Data.ParameterDirection.Input;
                paramGroupCode.IsNullable = true;
                paramGroupCode.Value = (object)GroupCode ?? System.DBNull.Value;
                cmd.Parameters.Add(paramGroupCode);

                System.Data.SqlClient.SqlParameter paramSubGroupCode = new System.Data.SqlClient.SqlParameter("@SubGroupCode", System.Data.SqlDbType.Int);
                paramSubGroupCode.Direction = System.Data.ParameterDirection.Input;
                paramSubGroupCode.IsNullable = true;
                paramSubGroupCode.Value = (object)SubGroupCode ?? System.DBNull.Value;
                cmd.Parameters.Add(paramSubGroupCode);

                System.Data.SqlClient.SqlParameter paramSubGroupItemCode = new System.Data.SqlClient.SqlParameter("@SubGroupItemCode", System.Data.SqlDbType.Int);
                paramSubGroupItemCode.Direction = System.Data.ParameterDirection.Input;
                paramSubGroupItemCode.IsNullable = true;
                paramSubGroupItemCode.Value = (object)SubGroupItemCode ?? System.DBNull.Value;
                cmd.Parameters.Add(paramSubGroupItemCode);

                // A ushort sent as Int: its whole range, up to 65535, fits. A SmallInt would
                // overflow above 32767, whereas an address such as 40001 goes through unchanged as
                // Int.
                System.Data.SqlClient.SqlParameter paramModbusAddress = new System.Data.SqlClient.SqlParameter("@ModbusAddress", System.Data.SqlDbType.Int);
                paramModbusAddress.Direction = System.Data.ParameterDirection.Input;
                paramModbusAddress.IsNullable = true;
                paramModbusAddress.Value = (object)ModbusAddress ?? System.DBNull.Value;
                cmd.Parameters.Add(paramModbusAddress);

                System.Data.SqlClient.SqlParameter paramEventDataType = new System.Data.SqlClient.SqlParameter("@EventDataType", System.Data.SqlDbType.Int);
                paramEventDataType.Direction = System.Data.ParameterDirection.Input;
                paramEventDataType.IsNullable = false;
                paramEventDataType.Value = EventDataType;
                cmd.Parameters.Add(paramEventDataType);

                // Each value pair below uses the SQL type that matches its C# type: DateTime, Bit,
                // Int, BigInt, Float and NVarChar. A double therefore goes to a 64-bit Float with
                // no loss of precision on the way in.
                System.Data.SqlClient.SqlParameter paramdtOldValue = new System.Data.SqlClient.SqlParameter("@dtOldValue", System.Data.SqlDbType.DateTime);
                paramdtOldValue.Direction = System.Data.ParameterDirection.Input;
                paramdtOldValue.IsNullable = true;
                paramdtOldValue.Value = (object)dtOldValue ?? System.DBNull.Value;
                cmd.Parameters.Add(paramdtOldValue);

                System.Data.SqlClient.SqlParameter paramdtNewValue = new System.Data.SqlClient.SqlParameter("@dtNewValue", System.Data.SqlDbType.DateTime);
                paramdtNewValue.Direction = System.Data.ParameterDirection.Input;
                paramdtNewValue.IsNullable = true;
                paramdtNewValue.Value = (object)dtNewValue ?? System.DBNull.Value;
                cmd.Parameters.Add(paramdtNewValue);

                System.Data.SqlClient.SqlParameter parambOldValue = new System.Data.SqlClient.SqlParameter("@bOldValue", System.Data.SqlDbType.Bit);
                parambOldValue.Direction = System.Data.ParameterDirection.Input;
                parambOldValue.IsNullable = true;
                parambOldValue.Value = (object)bOldValue ?? System.DBNull.Value;
                cmd.Parameters.Add(parambOldValue);

                System.Data.SqlClient.SqlParameter parambNewValue = new System.Data.SqlClient.SqlParameter("@bNewValue", System.Data.SqlDbType.Bit);
                parambNewValue.Direction = System.Data.ParameterDirection.Input;
                parambNewValue.IsNullable = true;
                parambNewValue.Value = (object)bNewValue ?? System.DBNull.Value;
                cmd.Parameters.Add(parambNewValue);

                System.Data.SqlClient.SqlParameter paramnOldValue = new System.Data.SqlClient.SqlParameter("@nOldValue", System.Data.SqlDbType.Int);
                paramnOldValue.Direction = System.Data.ParameterDirection.Input;
                paramnOldValue.IsNullable = true;
                paramnOldValue.Value = (object)nOldValue ?? System.DBNull.Value;
                cmd.Parameters.Add(paramnOldValue);

                System.Data.SqlClient.SqlParameter paramnNewValue = new System.Data.SqlClient.SqlParameter("@nNewValue", System.Data.SqlDbType.Int);
                paramnNewValue.Direction = System.Data.ParameterDirection.Input;
                paramnNewValue.IsNullable = true;
                paramnNewValue.Value = (object)nNewValue ?? System.DBNull.Value;
                cmd.Parameters.Add(paramnNewValue);

                System.Data.SqlClient.SqlParameter paramlOldValue = new System.Data.SqlClient.SqlParameter("@lOldValue", System.Data.SqlDbType.BigInt);
                paramlOldValue.Direction = System.Data.ParameterDirection.Input;
                paramlOldValue.IsNullable = true;
                paramlOldValue.Value = (object)lOldValue ?? System.DBNull.Value;
                cmd.Parameters.Add(paramlOldValue);

                System.Data.SqlClient.SqlParameter paramlNewValue = new System.Data.SqlClient.SqlParameter("@lNewValue", System.Data.SqlDbType.BigInt);
                paramlNewValue.Direction = System.Data.ParameterDirection.Input;
                paramlNewValue.IsNullable = true;
                paramlNewValue.Value = (object)lNewValue ?? System.DBNull.Value;
                cmd.Parameters.Add(paramlNewValue);

                System.Data.SqlClient.SqlParameter paramdblOldValue = new System.Data.SqlClient.SqlParameter("@dblOldValue", System.Data.SqlDbType.Float);
                paramdblOldValue.Direction = System.Data.ParameterDirection.Input;
                paramdblOldValue.IsNullable = true;
                paramdblOldValue.Value = (object)dblOldValue ?? System.DBNull.Value;
                cmd.Parameters.Add(paramdblOldValue);

                System.Data.SqlClient.SqlParameter paramdblNewValue = new System.Data.SqlClient.SqlParameter("@dblNewValue", System.Data.SqlDbType.Float);
                paramdblNewValue.Direction = System.Data.ParameterDirection.Input;
                paramdblNewValue.IsNullable = true;
                paramdblNewValue.Value = (object)dblNewValue ?? System.DBNull.Value;
                cmd.Parameters.Add(paramdblNewValue);

                System.Data.SqlClient.SqlParameter paramsOldValue = new System.Data.SqlClient.SqlParameter("@sOldValue", System.Data.SqlDbType.NVarChar);
                paramsOldValue.Direction = System.Data.ParameterDirection.Input;
                paramsOldValue.IsNullable = true;
                paramsOldValue.Value = (object)sOldValue ?? System.DBNull.Value;
                cmd.Parameters.Add(paramsOldValue);

                System.Data.SqlClient.SqlParameter paramsNewValue = new System.Data.SqlClient.SqlParameter("@sNewValue", System.Data.SqlDbType.NVarChar);
                paramsNewValue.Direction = System.Data.ParameterDirection.Input;
                paramsNewValue.IsNullable = true;
                paramsNewValue.Value = (object)sNewValue ?? System.DBNull.Value;
                cmd.Parameters.Add(paramsNewValue);

                // An output parameter needs no input value. The procedure sets it during
                // ExecuteNonQuery, and it can be read only after that call returns.
                System.Data.SqlClient.SqlParameter paramInsertedID = new System.Data.SqlClient.SqlParameter("@InsertedID", System.Data.SqlDbType.BigInt);
                paramInsertedID.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(paramInsertedID);

                // Parameters.Add with a name and a type both adds the parameter and returns it, so
                // it can be read later. The ReturnValue direction picks up the procedure's RETURN
                // value whatever name the parameter is given.
                System.Data.SqlClient.SqlParameter paramReturnValue = cmd.Parameters.Add("@ReturnValue", System.Data.SqlDbType.BigInt);
                paramReturnValue.Direction = System.Data.ParameterDirection.ReturnValue;

                // Both output values are filled only when this call finishes; reading them any
                // earlier gives nothing. Any error raised by the procedure surfaces here as an
                // exception and goes to the catch.
                cmd.ExecuteNonQuery();

                System.Convert.ToInt64(cmd.Parameters["@InsertedID"].Value.ToString());
                // Whatever int the procedure RETURNs is passed back unchanged as a long; for
                // example, a RETURN of 5 gives 5L.
                returnValue = System.Convert.ToInt64(paramReturnValue.Value);
            }
            catch (System.Exception ex)
            {
                // -1 marks a caught exception; no exception leaves this method, so callers learn
                // of a failure only through this value.
                returnValue = -1;
                // Unlike the read methods, the log text names only the method and none of its 33
                // arguments.
                string strSQL ="WELBERIA.EventFact.Add()";

                ExceptionLog.AddExceptionLog(ex, strSQL);
            }
            finally
            {
                if (cn != null) cn.Close();
                if (cn != null) cn.Dispose();
            }
    
            return returnValue;
        }

        /// <summary>
        /// Runs dbo.udp_EventFact_Delete for one SiteID and returns its RETURN value, or -1 if
        /// anything throws. It takes a site rather than an event key, so how many rows go is up to
        /// what the procedure deletes for that site.
        /// </summary>
        public long Remove(long SiteID)
        {
            System.Data.SqlClient.SqlConnection cn = null;
            long returnValue = 0;

            try
            {
                cn = new System.Data.SqlClient.SqlConnection(Configuration.SQLDatabaseConnection);
                cn.Open();

                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();

                cmd.Connection = cn;
                cmd.CommandText = "dbo.udp_EventFact_Delete";
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                System.Data.SqlClient.SqlParameter paramSiteID = new System.Data.SqlClient.SqlParameter("@SiteID", System.Data.SqlDbType.BigInt);
                paramSiteID.Direction = System.Data.ParameterDirection.Input;
                paramSiteID.Value = SiteID;
                cmd.Parameters.Add(paramSiteID);

                // Only the RETURN value is read back: the command declares no output parameters,
                // and the row count that ExecuteNonQuery returns is discarded.
                System.Data.SqlClient.SqlParameter paramReturnValue = cmd.Parameters.Add("@ReturnValue", System.Data.SqlDbType.BigInt);
                paramReturnValue.Direction = System.Data.ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();

                returnValue = System.Convert.ToInt64(paramReturnValue.Value);
            }
            catch (System.Exception ex)
            {
                // Follows the same -1 convention as Add, with SiteID included in the log text, for
                // example "WELBERIA.EventFact.Remove(7)".
                returnValue = -1;
                string strSQL ="WELBERIA.EventFact.Remove(" + SiteID.ToString() + ")";

                ExceptionLog.AddExceptionLog(ex, strSQL);
            }
            finally
            {
                if (cn != null) cn.Close();
                if (cn != null) cn.Dispose();
            }
    
            return returnValue;
        }
    }
}
