/*
 * Reads, upserts and deletes alarm rows in a SQL Server database by calling the
 * dbo.udp_AlarmFact_* stored procedures through ADO.NET. Every public method of AlarmFact follows
 * one pattern: open a fresh connection from Configuration.SQLDatabaseConnection, build a
 * stored-procedure command with typed parameters, run it, and close and dispose the connection in
 * a finally block. No state is kept between calls, so the methods can be called in any order.
 * Exceptions never reach the caller: each method logs them through ExceptionLog.AddExceptionLog
 * and returns a sentinel instead, null for the two readers and -1 for the two writers.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;


namespace WELBERIA
{
    /// <summary>
    /// Holds no fields, so each call is independent and owns its own connection for exactly the
    /// duration of the call.
    /// </summary>
    public class AlarmFact
    {

        #region public methods
        /// <summary>
        /// Runs dbo.udp_AlarmFact_Select for one site and returns the rows as a DataTable named
        /// "Alarms". A successful call with no matching rows gives an empty table, not null, so
        /// callers can tell "nothing found" apart from "query failed", which returns null.
        /// </summary>
        public DataTable Get(Int64 SiteID)
        {
            // Both locals start as null so that the finally block and the return statement have a
            // defined value even if the connection constructor throws.
            SqlConnection oConn = null;
            DataTable oDataTable = null;

            try
            {
                // If the constructor or Open throws, control jumps to the catch with oConn
                // possibly still null, which is why the finally block checks for null before using
                // it.
                oConn = new SqlConnection(Configuration.SQLDatabaseConnection);
                oConn.Open();

                SqlCommand oCmd = new SqlCommand();
                oCmd.Connection = oConn;
                oCmd.CommandText = "dbo.udp_AlarmFact_Select";
                oCmd.CommandType = CommandType.StoredProcedure;


                // SiteID is always a non-nullable Int64 here, so it is sent as BigInt without any
                // DBNull handling.
                SqlParameter oParam = new SqlParameter("@SiteID", SqlDbType.BigInt);
                oParam.Direction = ParameterDirection.Input;
                oParam.Value = SiteID;
                oCmd.Parameters.Add(oParam);


                // Fill opens and closes the connection itself only when it is closed; because Open
                // was already called, it reuses the open connection and leaves it open for the
                // finally block to close.
                SqlDataAdapter oDataAdapter = new SqlDataAdapter(oCmd);
                oDataTable = new DataTable("Alarms");
                oDataAdapter.Fill(oDataTable);
            }
            catch (Exception Exp)
            {
                // Fill may have added some rows before failing, so the table is discarded to make
                // sure a caller never receives a partial result.
                oDataTable = null;
                // The source string carries the method name and argument, for example
                // "WELBERIA.AlarmFact.Get(42)" when called with SiteID 42, so a logged failure can
                // be traced to the exact call.
                string sSource = "WELBERIA.AlarmFact.Get(" + SiteID.ToString() + ")";
                ExceptionLog.AddExceptionLog(Exp, sSource);
            }
            finally
            {
                // Close and Dispose run on both the success and failure paths; the null check
                // covers the case where the SqlConnection constructor itself threw.
                if (oConn != null) oConn.Close();
                if (oConn != null) oConn.Dispose();
            }
            return oDataTable;
        }
        /// <summary>
        /// Identical to Get except that it runs dbo.udp_AlarmFact_List; the same rules apply: an
        /// empty table when there are no rows, and null with a logged exception on failure.
        /// </summary>
        public DataTable GetAll(Int64 SiteID)
        {
            SqlConnection oConn = null;
            DataTable oDataTable = null;

            try
            {
                oConn = new SqlConnection(Configuration.SQLDatabaseConnection);
                oConn.Open();

                SqlCommand oCmd = new SqlCommand();
                oCmd.Connection = oConn;
                oCmd.CommandText = "dbo.udp_AlarmFact_List";
                oCmd.CommandType = CommandType.StoredProcedure;


                SqlParameter oParam = new SqlParameter("@SiteID", SqlDbType.BigInt);
                oParam.Direction = ParameterDirection.Input;
                oParam.Value = SiteID;
                oCmd.Parameters.Add(oParam);

                SqlDataAdapter oDataAdapter = new SqlDataAdapter(oCmd);
                oDataTable = new DataTable("Alarms");
                oDataAdapter.Fill(oDataTable);
            }
            catch (Exception Exp)
            {
                // Resets the result so a partially filled table is not returned after a failed
                // Fill.
                oDataTable = null;
                string sSource = "WELBERIA.AlarmFact.GetAll(" + SiteID.ToString() + ")";
                ExceptionLog.AddExceptionLog(Exp, sSource);
            }
            finally
            {
                // Releases the connection on every path; oConn is null only when construction
                // failed.
                if (oConn != null) oConn.Close();
                if (oConn != null) oConn.Dispose();
            }
            return oDataTable;
        }
        /// <summary>
        /// Sends one alarm record to dbo.udp_AlarmFact_Upsert and returns the procedure's RETURN
        /// value, or -1 if anything throws. The value arrives as a pair of raw and sane values for
        /// each supported type (DateTime, bool, int, long, double, string); callers pass null for
        /// the pairs that do not apply, and those reach the procedure as NULL.
        /// </summary>
        public Int64 Add(
            DateTime AlarmDateTime,
            DateTime TransactionDateTime,
            Int64 QualityID,
            Int64? CustomerID,
            Int64? SiteID,
            Int64? MeterID,
            Int64? StreamID,
            Int64? ProverID,
            Int32 AlarmID,
            Int32 AlarmNumber,
            Int32 LostAlarmCount,
            Int32 AlarmClass,
            Int32? SpecialCode,
            Int32? GroupCode,
            Int32? SubGroupCode,
            Int32? SubGroupItemCode,
            Int64 PreviousAlarms,
            Int64 NewAlarms,
            Int32 AlarmDataType,
            DateTime? dtRawValue,
            DateTime? dtSaneValue,
            Boolean? bRawValue,
            Boolean? bSaneValue,
            Int32? nRawValue,
            Int32? nSaneValue,
            Int64? lRawValue,
            Int64? lSaneValue,
            Double? dblRawValue,
            Double? dblSaneValue,
            string sRawValue,
            string sSaneValue
        )
        {
            // ReturnVal is overwritten on both paths, by the procedure's RETURN value on success
            // or by -1 in the catch.
            SqlConnection oConn = null;
            Int64 ReturnVal = 0;

            try
            {
                oConn = new SqlConnection(Configuration.SQLDatabaseConnection);
                oConn.Open();

                SqlCommand oCmd = new SqlCommand();
                oCmd.Connection = oConn;
                oCmd.CommandText = "dbo.udp_AlarmFact_Upsert";
                oCmd.CommandType = CommandType.StoredProcedure;

                // The identifier is always sent as 0 because Add takes no identifier argument.
                SqlParameter oAlarmFactID = new SqlParameter("@AlarmFactID", SqlDbType.BigInt);
                oAlarmFactID.Direction = ParameterDirection.Input;
                oAlarmFactID.IsNullable = false;
                oAlarmFactID.Value = 0;
                oCmd.Parameters.Add(oAlarmFactID);


                SqlParameter oAlarmDateTime = new SqlParameter("@AlarmDateTime", SqlDbType.DateTime);
                oAlarmDateTime.Direction = ParameterDirection.Input;
                oAlarmDateTime.IsNullable = false;
                oAlarmDateTime.Value = AlarmDateTime;
                oCmd.Parameters.Add(oAlarmDateTime);



                SqlParameter oTransactionDateTime = new SqlParameter("@TransactionDateTime", SqlDbType.DateTime);
                oTransactionDateTime.Direction = ParameterDirection.Input;
                oTransactionDateTime.IsNullable = false;
                oTransactionDateTime.Value = TransactionDateTime;
                oCmd.Parameters.Add(oTransactionDateTime);



                SqlParameter oQualityID = new SqlParameter("@QualityID", SqlDbType.BigInt);
                oQualityID.Direction = ParameterDirection.Input;
                oQualityID.IsNullable = false;
                oQualityID.Value = QualityID;
                oCmd.Parameters.Add(oQualityID);


                SqlParameter oCustomerID = new SqlParameter("@CustomerID", SqlDbType.BigInt);
                oCustomerID.Direction = ParameterDirection.Input;
                oCustomerID.IsNullable = true;
                // Assigning a null Int64? to the object-typed Value boxes to a null reference,
                // which the loop below turns into DBNull; a non-null value is boxed as a plain
                // Int64.
                oCustomerID.Value = CustomerID;
                oCmd.Parameters.Add(oCustomerID);



                SqlParameter oSiteID = new SqlParameter("@SiteID", SqlDbType.BigInt);
                oSiteID.Direction = ParameterDirection.Input;
                oSiteID.IsNullable = true;
                oSiteID.Value = SiteID;
                oCmd.Parameters.Add(oSiteID);


                SqlParameter oMeterID = new SqlParameter("@MeterID", SqlDbType.BigInt);
                oMeterID.Direction = ParameterDirection.Input;
                oMeterID.IsNullable = true;
                oMeterID.Value = MeterID;
                oCmd.Parameters.Add(oMeterID);


                SqlParameter oStreamID = new SqlParameter("@StreamID", SqlDbType.BigInt);
                oStreamID.Direction = ParameterDirection.Input;
                oStreamID.IsNullable = true;
                oStreamID.Value = StreamID;
                oCmd.Parameters.Add(oStreamID);


                SqlParameter oProverID = new SqlParameter("@ProverID", SqlDbType.BigInt);
                oProverID.Direction = ParameterDirection.Input;
                oProverID.IsNullable = true;
                oProverID.Value = ProverID;
                oCmd.Parameters.Add(oProverID);



                SqlParameter oAlarmID = new SqlParameter("@AlarmID", SqlDbType.Int);
                oAlarmID.Direction = ParameterDirection.Input;
                oAlarmID.IsNullable = false;
                oAlarmID.Value = AlarmID;
                oCmd.Parameters.Add(oAlarmID);


                SqlParameter oAlarmNumber = new SqlParameter("@AlarmNumber", SqlDbType.Int);
                oAlarmNumber.Direction = ParameterDirection.Input;
                oAlarmNumber.IsNullable = false;
                oAlarmNumber.Value = AlarmNumber;
                oCmd.Parameters.Add(oAlarmNumber);


                SqlParameter oLostAlarmCount = new SqlParameter("@LostAlarmCount", SqlDbType.Int);
                oLostAlarmCount.Direction = ParameterDirection.Input;
                oLostAlarmCount.IsNullable = false;
                oLostAlarmCount.Value = LostAlarmCount;
                oCmd.Parameters.Add(oLostAlarmCount);


                SqlParameter oAlarmClass = new SqlParameter("@AlarmClass", SqlDbType.Int);
                oAlarmClass.Direction = ParameterDirection.Input;
                oAlarmClass.IsNullable = false;
                oAlarmClass.Value = AlarmClass;
                oCmd.Parameters.Add(oAlarmClass);



                SqlParameter oSpecialCode = new SqlParameter("@SpecialCode", SqlDbType.Int);
                oSpecialCode.Direction = ParameterDirection.Input;
                oSpecialCode.IsNullable = true;
                oSpecialCode.Value = SpecialCode;
                oCmd.Parameters.Add(oSpecialCode);


                SqlParameter oGroupCode = new SqlParameter("@GroupCode", SqlDbType.Int);
                oGroupCode.Direction = ParameterDirection.Input;
                oGroupCode.IsNullable = true;
                oGroupCode.Value = GroupCode;
                oCmd.Parameters.Add(oGroupCode);


                SqlParameter oSubGroupCode = new SqlParameter("@SubGroupCode", SqlDbType.Int);
                oSubGroupCode.Direction = ParameterDirection.Input;
                oSubGroupCode.IsNullable = true;
                oSubGroupCode.Value = SubGroupCode;
                oCmd.Parameters.Add(oSubGroupCode);


                SqlParameter oSubGroupItemCode = new SqlParameter("@SubGroupItemCode", SqlDbType.Int);
                oSubGroupItemCode.Direction = ParameterDirection.Input;
                oSubGroupItemCode.IsNullable = true;
                oSubGroupItemCode.Value = SubGroupItemCode;
                oCmd.Parameters.Add(oSubGroupItemCode);



                SqlParameter oPreviousAlarms = new SqlParameter("@PreviousAlarms", SqlDbType.Int);
                oPreviousAlarms.Direction = ParameterDirection.Input;
                oPreviousAlarms.IsNullable = true;
                oPreviousAlarms.Value = PreviousAlarms;
                oCmd.Parameters.Add(oPreviousAlarms);



                SqlParameter oNewAlarms = new SqlParameter("@NewAlarms", SqlDbType.Int);
                oNewAlarms.Direction = ParameterDirection.Input;
                oNewAlarms.IsNullable = true;
                oNewAlarms.Value = NewAlarms;
                oCmd.Parameters.Add(oNewAlarms);



                SqlParameter oAlarmDataType = new SqlParameter("@AlarmDataType", SqlDbType.Int);
                oAlarmDataType.Direction = ParameterDirection.Input;
                oAlarmDataType.IsNullable = false;
                oAlarmDataType.Value = AlarmDataType;
                oCmd.Parameters.Add(oAlarmDataType);



                // The typed value columns come in raw/sane pairs, and AlarmDataType is passed
                // alongside them.
                SqlParameter odtRawValue = new SqlParameter("@dtRawValue", SqlDbType.DateTime);
                odtRawValue.Direction = ParameterDirection.Input;
                odtRawValue.IsNullable = true;
                odtRawValue.Value = dtRawValue;
                oCmd.Parameters.Add(odtRawValue);



                SqlParameter odtSaneValue = new SqlParameter("@dtSaneValue", SqlDbType.DateTime);
                odtSaneValue.Direction = ParameterDirection.Input;
                odtSaneValue.IsNullable = true;
                odtSaneValue.Value = dtSaneValue;
                oCmd.Parameters.Add(odtSaneValue);



                SqlParameter obRawValue = new SqlParameter("@bRawValue", SqlDbType.Bit);
                obRawValue.Direction = ParameterDirection.Input;
                obRawValue.IsNullable = true;
                obRawValue.Value = bRawValue;
                oCmd.Parameters.Add(obRawValue);


                SqlParameter obSaneValue = new SqlParameter("@bSaneValue", SqlDbType.Bit);
                obSaneValue.Direction = ParameterDirection.Input;
                obSaneValue.IsNullable = true;
                obSaneValue.Value = bSaneValue;
                oCmd.Parameters.Add(obSaneValue);



                SqlParameter onRawValue = new SqlParameter("@nRawValue", SqlDbType.Int);
                onRawValue.Direction = ParameterDirection.Input;
                onRawValue.IsNullable = true;
                onRawValue.Value = nRawValue;
                oCmd.Parameters.Add(onRawValue);


                SqlParameter onSaneValue = new SqlParameter("@nSaneValue", SqlDbType.Int);
                onSaneValue.Direction = ParameterDirection.Input;
                onSaneValue.IsNullable = true;
                onSaneValue.Value = nSaneValue;
                oCmd.Parameters.Add(onSaneValue);



                SqlParameter olRawValue = new SqlParameter("@lRawValue", SqlDbType.BigInt);
                olRawValue.Direction = ParameterDirection.Input;
                olRawValue.IsNullable = true;
                olRawValue.Value = lRawValue;
                oCmd.Parameters.Add(olRawValue);


                SqlParameter olSaneValue = new SqlParameter("@lSaneValue", SqlDbType.BigInt);
                olSaneValue.Direction = ParameterDirection.Input;
                olSaneValue.IsNullable = true;
                olSaneValue.Value = lSaneValue;
                oCmd.Parameters.Add(olSaneValue);



                SqlParameter odblRawValue = new SqlParameter("@dblRawValue", SqlDbType.Float);
                odblRawValue.Direction = ParameterDirection.Input;
                odblRawValue.IsNullable = true;
                odblRawValue.Value = dblRawValue;
                oCmd.Parameters.Add(odblRawValue);


                SqlParameter odblSaneValue = new SqlParameter("@dblSaneValue", SqlDbType.Float);
                odblSaneValue.Direction = ParameterDirection.Input;
                odblSaneValue.IsNullable = true;
                odblSaneValue.Value = dblSaneValue;
                oCmd.Parameters.Add(odblSaneValue);



                // The NVarChar parameters have no explicit Size, so ADO.NET infers the length from
                // the string that is passed.
                SqlParameter osRawValue = new SqlParameter("@sRawValue", SqlDbType.NVarChar);
                osRawValue.Direction = ParameterDirection.Input;
                osRawValue.IsNullable = true;
                osRawValue.Value = sRawValue;
                oCmd.Parameters.Add(osRawValue);


                SqlParameter osSaneValue = new SqlParameter("@sSaneValue", SqlDbType.NVarChar);
                osSaneValue.Direction = ParameterDirection.Input;
                osSaneValue.IsNullable = true;
                osSaneValue.Value = sSaneValue;
                oCmd.Parameters.Add(osSaneValue);

                // Values that are still null are sent as DBNull so the procedure receives NULL.
                foreach (SqlParameter par in oCmd.Parameters)
                {
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
                    }
                }




                // The output parameter is added after the DBNull loop; the procedure fills it
                // during ExecuteNonQuery.
                SqlParameter oParam = new SqlParameter("@InsertedID", SqlDbType.BigInt);
                oParam.Direction = ParameterDirection.Output;
                oCmd.Parameters.Add(oParam);


                // A ReturnValue parameter captures the integer given by the procedure's RETURN
                // statement, which becomes this method's result.
                SqlParameter retVal = oCmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                retVal.Direction = ParameterDirection.ReturnValue;


                // The whole upsert runs as a single call on this connection; no transaction is
                // opened here, so any atomicity comes from the procedure itself.
                oCmd.ExecuteNonQuery();


                // If the procedure leaves @InsertedID as NULL, its value is DBNull, ToString gives
                // an empty string, and Convert.ToInt64 throws, so the method then returns -1
                // through the catch even though the procedure has already run.
                Int64 InsertedID = Convert.ToInt64(oCmd.Parameters["@InsertedID"].Value.ToString());


                // Convert.ToInt64 on a DBNull return value throws InvalidCastException, which the
                // catch also maps to -1.
                ReturnVal = Convert.ToInt64(retVal.Value);
            }
            catch (Exception Exp)
            {
                // -1 marks any failure, including connection, parameter or conversion errors, and
                // the cause is recorded only in the exception log.
                ReturnVal = -1;
                // Unlike the other methods, the source string carries no arguments, because there
                // are too many to list usefully.
                string sSource = "WELBERIA.AlarmFact.Add()";
                ExceptionLog.AddExceptionLog(Exp, sSource);
            }
            finally
            {
                if (oConn != null) oConn.Close();
                if (oConn != null) oConn.Dispose();
            }
            return ReturnVal;
        }
        /// <summary>
        /// Runs dbo.udp_AlarmFact_Delete for one site and returns the procedure's RETURN value, or
        /// -1 after logging if the call throws. Which rows are deleted, and what the return value
        /// means, is decided by the procedure.
        /// </summary>
        public Int64 Remove(Int64 SiteID)
        {
            SqlConnection oConn = null;
            Int64 ReturnVal = 0;

            try
            {
                oConn = new SqlConnection(Configuration.SQLDatabaseConnection);
                oConn.Open();

                SqlCommand oCmd = new SqlCommand();
                oCmd.Connection = oConn;
                oCmd.CommandText = "dbo.udp_AlarmFact_Delete";
                oCmd.CommandType = CommandType.StoredProcedure;


                SqlParameter oParam = new SqlParameter("@SiteID", SqlDbType.BigInt);
                oParam.Direction = ParameterDirection.Input;
                oParam.Value = SiteID;
                oCmd.Parameters.Add(oParam);


                // The return-value parameter is the only way this method gets a result, since
                // ExecuteNonQuery's affected-row count is not used.
                SqlParameter retVal = oCmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                retVal.Direction = ParameterDirection.ReturnValue;


                oCmd.ExecuteNonQuery();

                // On success the value comes straight from the procedure, so a failed call can be
                // recognised only by the -1 set in the catch.
                ReturnVal = Convert.ToInt64(retVal.Value);
            }
            catch (Exception Exp)
            {
                ReturnVal = -1;
                // For example, Remove(42) failing logs the source "WELBERIA.AlarmFact.Remove(42)".
                string sSource = "WELBERIA.AlarmFact.Remove(" + SiteID.ToString() + ")";
                ExceptionLog.AddExceptionLog(Exp, sSource);
            }
            finally
            {
                // Closes and disposes the connection whether the delete succeeded or threw.
                if (oConn != null) oConn.Close();
                if (oConn != null) oConn.Dispose();
            }
            return ReturnVal;
        }
        #endregion
    }
}
