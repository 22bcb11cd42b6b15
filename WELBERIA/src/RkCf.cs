/*
 * Wraps the dbo.udp_RkCf_* stored procedures that read, upsert and delete RkCf rows keyed by site,
 * meter and type. Each method opens its own SqlConnection from
 * WELBERIA.Configuration.SQLDatabaseConnection, builds one typed StoredProcedure command, runs it
 * and closes the connection in a finally block. Calls therefore share no connection or state and
 * need no particular order, and the class holds no fields. Failures are not passed on to the
 * caller. Each method catches any exception and hands it to ExceptionLog.AddExceptionLog, together
 * with a text naming the method and its key arguments. It then signals the failure through its
 * return value: null from the Get overloads and -1 from Merge and Remove.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Collections.Generic;

namespace WELBERIA
{
    /// <summary>
    /// Holds no instance state, so one instance can serve any number of calls; besides the methods
    /// its only member is the width of the RiAd list that Merge sends.
    /// </summary>
    public class RkCf
    {
        #region Constants

        /// <summary>
        /// Number of RiAd values Merge sends, one parameter each. The list passed to Merge must
        /// have at least this many entries, indexes 0 to 99, and any entries past index 99 are
        /// ignored.
        /// </summary>
        public const int RiAdSize = 100;

        #endregion

        #region Public Methods

        /// <summary>
        /// <para>
        /// RkCf.Get
        /// </para>
        /// </summary>
        public DataTable Get(
            Int64 SiteID,
            Int64 MeterID,
            Int32 TypeID)
        {
            // Both locals start as null so the finally block can tell whether a connection was
            // ever created. A failure before the table is created leaves the method returning
            // null. If Fill itself throws, the table already assigned is returned, empty or partly
            // filled.
            SqlConnection SQLConnection = null;
            DataTable      Result       = null;

            try
            {
                // The connection is created outside any using block, which is why the finally
                // clause tests for null: if the constructor throws, for example on a malformed
                // connection string, SQLConnection stays null.
                SQLConnection = new SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
                SQLConnection.Open();

                SqlCommand  SQLCommand = new SqlCommand();
                            SQLCommand.Connection  = SQLConnection;
                            SQLCommand.CommandText = "dbo.udp_RkCf_Select";
                            SQLCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter Parameter;

                // Each parameter is given an explicit SqlDbType, BigInt for the Int64 keys and Int
                // for TypeID, rather than having its type inferred from the CLR value.
                Parameter = new SqlParameter("@SiteID", System.Data.SqlDbType.BigInt);
                Parameter.Direction = ParameterDirection.Input;
                Parameter.Value     = SiteID;
                SQLCommand.Parameters.Add(Parameter);

                Parameter = new SqlParameter("@MeterID", System.Data.SqlDbType.BigInt);
                Parameter.Direction = ParameterDirection.Input;
                Parameter.Value     = MeterID;
                SQLCommand.Parameters.Add(Parameter);

                Parameter = new SqlParameter("@TypeID", System.Data.SqlDbType.Int);
                Parameter.Direction = ParameterDirection.Input;
                Parameter.Value     = TypeID;
                SQLCommand.Parameters.Add(Parameter);

                // The connection is already open, so Fill runs the procedure on it and leaves it
                // open for the finally block to close. The rows land in a table whose TableName is
                // RkCf.
                SqlDataAdapter SQLDataAdapter = new SqlDataAdapter(SQLCommand);
                Result = new DataTable("RkCf");
                SQLDataAdapter.Fill(Result);
            }
            catch (Exception   Exception)
            {
                // The log text rebuilds the call with its arguments; for example, Get(5, 12, 3) is
                // logged as WELBERIA.RkCf.Get(5, 12, 3). The exception goes no further, so callers
                // see only the null or partial result.
                String Source;
                Source  = "WELBERIA.RkCf.Get(";
                Source += SiteID.ToString() + ", ";
                Source += MeterID.ToString() + ", ";
                Source += TypeID.ToString();
                Source += ")";
                ExceptionLog.AddExceptionLog(Exception, Source);
            }
            finally
            {
                // Runs on success and on failure, and the null test skips both calls when the
                // constructor threw. Close and then Dispose release the connection either way.
                if (SQLConnection != null) SQLConnection.Close();
                if (SQLConnection != null) SQLConnection.Dispose();
            }
            return (Result);
        }

        /// <summary>
        /// <para>
        /// RkCf.Get
        /// </para>
        /// </summary>
        public DataTable Get(
            Int64    SiteID,
            Int64    MeterID,
            Int32    TypeID,
            DateTime RkCfDateTime)
        {
            // Follows the same steps as the three-argument overload, but calls
            // dbo.udp_RkCf_SelectByDateTime with the timestamp as a fourth, DateTime-typed
            // parameter. Which rows the timestamp selects is decided by the procedure.
            SqlConnection SQLConnection = null;
            DataTable      Result       = null;

            try
            {
                SQLConnection = new SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
                SQLConnection.Open();

                SqlCommand  SQLCommand = new SqlCommand();
                            SQLCommand.Connection  = SQLConnection;
                            SQLCommand.CommandText = "dbo.udp_RkCf_SelectByDateTime";
                            SQLCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter Parameter;

                Parameter = new SqlParameter("@SiteID", System.Data.SqlDbType.BigInt);
                Parameter.Direction = ParameterDirection.Input;
                Parameter.Value     = SiteID;
                SQLCommand.Parameters.Add(Parameter);

                Parameter = new SqlParameter("@MeterID", System.Data.SqlDbType.BigInt);
                Parameter.Direction = ParameterDirection.Input;
                Parameter.Value     = MeterID;
                SQLCommand.Parameters.Add(Parameter);

                Parameter = new SqlParameter("@TypeID", System.Data.SqlDbType.Int);
                Parameter.Direction = ParameterDirection.Input;
                Parameter.Value     = TypeID;
                SQLCommand.Parameters.Add(Parameter);

                // SQL datetime has a narrower range than .NET DateTime, so a value such as
                // DateTime.MinValue fails when the parameter is converted. That exception ends in
                // the catch, and the method returns null.
                Parameter = new SqlParameter("@RkCfDateTime", System.Data.SqlDbType.DateTime);
                Parameter.Direction = ParameterDirection.Input;
                Parameter.Value     = RkCfDateTime;
                SQLCommand.Parameters.Add(Parameter);

                SqlDataAdapter SQLDataAdapter = new SqlDataAdapter(SQLCommand);
                Result = new DataTable("RkCf");
                SQLDataAdapter.Fill(Result);
            }
            catch (Exception   Exception)
            {
                String Source;
                Source  = "WELBERIA.RkCf.Get(";
                Source += SiteID.ToString() + ", ";
                Source += MeterID.ToString() + ", ";
                Source += TypeID.ToString() + ", ";
                // HH gives 24-hour time, so a call made at 2:05 PM is logged with 14:05:00.
                Source += RkCfDateTime.ToString("yyyy/MM/dd HH:mm:ss") + ")";
                ExceptionLog.AddExceptionLog(Exception, Source);
            }
            finally
            {
                if (SQLConnection != null) SQLConnection.Close();
                if (SQLConnection != null) SQLConnection.Dispose();
            }
            return (Result);
        }

        /// <summary>
        /// <para>
        /// RkCf.Merge
        /// </para>
        /// </summary>
        public Int64 Merge(
            Int64     SiteID,
            Int64     MeterID,
            Int32     TypeID,
            DateTime  RkCfDateTime,
            Int64     QualityID,
            Int32?    TAOp,
            Int32?    Xsiz,
            List<Int32?> RiAd)
        {
            // Result is overwritten either by the procedure's return code or by -1 in the catch,
            // so the caller always receives one of the two.
            SqlConnection SQLConnection = null;
            Int64         Result        = 0;

            try
            {
                // The unqualified Configuration resolves to WELBERIA.Configuration, the same class
                // the Get overloads name in full, because the enclosing namespace is searched
                // before the using directives.
                SQLConnection = new SqlConnection(Configuration.SQLDatabaseConnection);
                SQLConnection.Open();

                SqlCommand  SQLCommand;
                            SQLCommand = new SqlCommand();
                            SQLCommand.Connection  = SQLConnection;
                            SQLCommand.CommandText = "dbo.udp_RkCf_Upsert";
                            SQLCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter   Parameter;
                Parameter = new SqlParameter("@SiteID", System.Data.SqlDbType.BigInt);
                Parameter.Direction  = ParameterDirection.Input;
                // The five key values are non-nullable CLR types, so these parameters always carry
                // a value. Only TAOp, Xsiz and the RiAd entries can be sent as NULL.
                Parameter.IsNullable = false;
                Parameter.Value      = SiteID;
                SQLCommand.Parameters.Add(Parameter);

                Parameter = new SqlParameter("@MeterID", System.Data.SqlDbType.BigInt);
                Parameter.Direction  = ParameterDirection.Input;
                Parameter.IsNullable = false;
                Parameter.Value      = MeterID;
                SQLCommand.Parameters.Add(Parameter);

                Parameter = new SqlParameter("@TypeID", System.Data.SqlDbType.Int);
                Parameter.Direction  = ParameterDirection.Input;
                Parameter.IsNullable = false;
                Parameter.Value      = TypeID;
                SQLCommand.Parameters.Add(Parameter);

                Parameter = new SqlParameter("@RkCfDateTime", System.Data.SqlDbType.DateTime);
                Parameter.Direction  = ParameterDirection.Input;
                Parameter.IsNullable = false;
                Parameter.Value      = RkCfDateTime;
                SQLCommand.Parameters.Add(Parameter);

                Parameter = new SqlParameter("@QualityID", System.Data.SqlDbType.BigInt);
                Parameter.Direction  = ParameterDirection.Input;
                Parameter.IsNullable = false;
                Parameter.Value      = QualityID;
                SQLCommand.Parameters.Add(Parameter);

                Parameter = new SqlParameter("@TAOp", System.Data.SqlDbType.Int);
                Parameter.Direction  = ParameterDirection.Input;
                Parameter.IsNullable = true;
                // Casting an empty Int32? to object yields null, so ?? substitutes DBNull.Value. A
                // plain null Value would leave the parameter unsent instead of passing SQL NULL.
                Parameter.Value      = (object)TAOp ?? DBNull.Value;
                SQLCommand.Parameters.Add(Parameter);

                Parameter = new SqlParameter("@Xsiz", System.Data.SqlDbType.Int);
                Parameter.Direction  = ParameterDirection.Input;
                Parameter.IsNullable = true;
                Parameter.Value      = (object)Xsiz ?? DBNull.Value;
                SQLCommand.Parameters.Add(Parameter);

                // Adds one nullable Int parameter per list position, named with a two-digit
                // suffix: index 0 gives RiAd00, index 7 RiAd07 and index 99 RiAd99. A list shorter
                // than RiAdSize throws ArgumentOutOfRangeException at the first missing index, and
                // a null list throws NullReferenceException. Both are caught below, so Merge
                // returns -1 without running the procedure.
                for (Int32 RiAdIdx = 0; RiAdIdx < RkCf.RiAdSize; RiAdIdx++)
                {
                    Parameter = new SqlParameter("RiAd" + RiAdIdx.ToString("00"), System.Data.SqlDbType.Int);
                    Parameter.Direction  = ParameterDirection.Input;
                    Parameter.IsNullable = true;
                    Parameter.Value      = (object)RiAd[RiAdIdx] ?? DBNull.Value;
                    SQLCommand.Parameters.Add(Parameter);
                }

                // Added after all the inputs and typed BigInt. Once ExecuteNonQuery completes,
                // Value holds the integer the procedure returned, and Convert.ToInt64 turns it
                // into Merge's result.
                Parameter = SQLCommand.Parameters.Add("@ReturnValue", System.Data.SqlDbType.BigInt);
                Parameter.Direction = ParameterDirection.ReturnValue;

                SQLCommand.ExecuteNonQuery();
                Result = Convert.ToInt64(Parameter.Value);
            }
            catch (Exception   Exception)
            {
                // -1 marks a failure at any step: opening the connection, building parameters or
                // executing. The logged text lists SiteID, MeterID, the timestamp in yyyy-MM-dd
                // hh:mm:ss form with 12-hour hh, and QualityID.
                Result = -1;
                String Source;
                Source  = "WELBERIA.RkCf.Merge(";
                Source += SiteID.ToString() + ", ";
                Source += MeterID.ToString() + ", ";
                Source += RkCfDateTime.ToString("yyyy-MM-dd hh:mm:ss") + ", ";
                Source += QualityID.ToString();
                Source += ")";
                ExceptionLog.AddExceptionLog(Exception, Source);
            }
            finally
            {
                if (SQLConnection != null) SQLConnection.Close();
                if (SQLConnection != null) SQLConnection.Dispose();
            }
            return (Result);
        }

        /// <summary>
        /// <para>
        /// RkCf.Remove
        /// </para>
        /// </summary>
        public Int64 Remove(Int64 SiteID)
        {
            // Calls dbo.udp_RkCf_Delete with SiteID as its only argument, so neither a meter nor a
            // type narrows the call. It returns the procedure's return value, or -1 after a logged
            // exception.
            SqlConnection SQLConnection = null;
            Int64         Result        = 0;

            try
            {
                SQLConnection = new SqlConnection(Configuration.SQLDatabaseConnection);
                SQLConnection.Open();

                SqlCommand  SQLCommand;
                            SQLCommand = new SqlCommand();
                            SQLCommand.Connection  = SQLConnection;
                            SQLCommand.CommandText = "dbo.udp_RkCf_Delete";
                            SQLCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter   Parameter;
                Parameter = new SqlParameter("@SiteID", System.Data.SqlDbType.BigInt);
                Parameter.Direction = ParameterDirection.Input;
                Parameter.Value     = SiteID;
                SQLCommand.Parameters.Add(Parameter);

                Parameter = SQLCommand.Parameters.Add("@ReturnValue", System.Data.SqlDbType.BigInt);
                Parameter.Direction = ParameterDirection.ReturnValue;

                SQLCommand.ExecuteNonQuery();
                Result = Convert.ToInt64(Parameter.Value);
            }
            catch (Exception   Exception)
            {
                Result = -1;
                String Source;
                Source  = "WELBERIA.RkCf.Remove(";
                Source += SiteID.ToString();
                Source += ")";
                ExceptionLog.AddExceptionLog(Exception, Source);
            }
            finally
            {
                if (SQLConnection != null) SQLConnection.Close();
                if (SQLConnection != null) SQLConnection.Dispose();
            }
            return (Result);
        }

        #endregion
    }
}
