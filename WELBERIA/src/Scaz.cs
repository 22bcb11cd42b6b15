/*
 * Wraps the dbo.udp_Scaz_* stored procedures that read, upsert and delete Scaz rows keyed by site
 * and meter. On upsert it also sends a fixed block of nullable floating-point Molf values. Each
 * method opens a fresh connection from WELBERIA.Configuration.SQLDatabaseConnection, runs one
 * StoredProcedure command with explicitly typed parameters and closes the connection in finally,
 * so calls share no state and need no order. Exceptions are caught and passed to
 * ExceptionLog.AddExceptionLog with the method name and arguments. After that, the Get overloads
 * return null, or the table already created if Fill failed, while Merge and Remove return -1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Collections.Generic;

namespace WELBERIA
{
    /// <summary>
    /// Rows are addressed by SiteID and MeterID, optionally with a timestamp, with no type key; the
    /// class keeps no instance state.
    /// </summary>
    public class Scaz
    {
        #region Constants

        /// <summary>
        /// Number of Molf values Merge sends. The list must contain at least 32 entries, indexes 0
        /// to 31, and anything beyond index 31 is ignored.
        /// </summary>
        public const int MolfSize = 32;

        #endregion

        #region Public Methods

        /// <summary>
        /// <para>
        /// Scaz.Get
        /// </para>
        /// </summary>
        public DataTable Get(
            Int64 SiteID,
            Int64 MeterID)
        {
            // Result stays null unless the table is created before an error occurs. Since errors
            // are only logged, callers must test for null before reading rows.
            SqlConnection SQLConnection = null;
            DataTable      Result       = null;

            try
            {
                SQLConnection = new SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
                SQLConnection.Open();

                SqlCommand  SQLCommand = new SqlCommand();
                            SQLCommand.Connection  = SQLConnection;
                            SQLCommand.CommandText = "dbo.udp_Scaz_Select";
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

                // Fill runs the procedure on the already open connection and loads its rows into a
                // table named Scaz. The connection stays open until the finally block.
                SqlDataAdapter SQLDataAdapter = new SqlDataAdapter(SQLCommand);
                Result = new DataTable("Scaz");
                SQLDataAdapter.Fill(Result);
            }
            catch (Exception   Exception)
            {
                String Source;
                Source  = "WELBERIA.Scaz.Get(";
                Source += SiteID.ToString() + ", ";
                Source += MeterID.ToString() + ")";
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
        /// Scaz.Get
        /// </para>
        /// </summary>
        public DataTable Get(
            Int64    SiteID,
            Int64    MeterID,
            DateTime ScazDateTime)
        {
            // Adds ScazDateTime as a third, DateTime-typed parameter and calls
            // dbo.udp_Scaz_SelectByDateTime. Which rows match the timestamp is up to the
            // procedure.
            SqlConnection SQLConnection = null;
            DataTable      Result       = null;

            try
            {
                SQLConnection = new SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
                SQLConnection.Open();

                SqlCommand  SQLCommand = new SqlCommand();
                            SQLCommand.Connection  = SQLConnection;
                            SQLCommand.CommandText = "dbo.udp_Scaz_SelectByDateTime";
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

                // SQL datetime has a narrower range than .NET DateTime, so a value such as
                // DateTime.MinValue fails during conversion; the catch logs it and the method
                // returns null.
                Parameter = new SqlParameter("@ScazDateTime", System.Data.SqlDbType.DateTime);
                Parameter.Direction = ParameterDirection.Input;
                Parameter.Value     = ScazDateTime;
                SQLCommand.Parameters.Add(Parameter);

                SqlDataAdapter SQLDataAdapter = new SqlDataAdapter(SQLCommand);
                Result = new DataTable("Scaz");
                SQLDataAdapter.Fill(Result);
            }
            catch (Exception   Exception)
            {
                String Source;
                Source  = "WELBERIA.Scaz.Get(";
                Source += SiteID.ToString() + ", ";
                Source += MeterID.ToString() + ", ";
                // Logged with 24-hour HH, so a call at 2:05 PM appears as 14:05:00.
                Source += ScazDateTime.ToString("yyyy/MM/dd HH:mm:ss") + ")";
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
        /// Scaz.Merge
        /// </para>
        /// </summary>
        public Int64 Merge(
            Int64     SiteID,
            Int64     MeterID,
            DateTime  ScazDateTime,
            Int64     QualityID,
            List<Single?> Molf)
        {
            // Returns the procedure's return code, or -1 when any step throws.
            SqlConnection SQLConnection = null;
            Int64         Result        = 0;

            try
            {
                // As in Get, this Configuration is WELBERIA.Configuration, found in the enclosing
                // namespace before the using directives are consulted.
                SQLConnection = new SqlConnection(Configuration.SQLDatabaseConnection);
                SQLConnection.Open();

                SqlCommand  SQLCommand;
                            SQLCommand = new SqlCommand();
                            SQLCommand.Connection  = SQLConnection;
                            SQLCommand.CommandText = "dbo.udp_Scaz_Upsert";
                            SQLCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter   Parameter;
                Parameter = new SqlParameter("@SiteID", System.Data.SqlDbType.BigInt);
                Parameter.Direction  = ParameterDirection.Input;
                Parameter.IsNullable = false;
                Parameter.Value      = SiteID;
                SQLCommand.Parameters.Add(Parameter);

                Parameter = new SqlParameter("@MeterID", System.Data.SqlDbType.BigInt);
                Parameter.Direction  = ParameterDirection.Input;
                Parameter.IsNullable = false;
                Parameter.Value      = MeterID;
                SQLCommand.Parameters.Add(Parameter);

                Parameter = new SqlParameter("@ScazDateTime", System.Data.SqlDbType.DateTime);
                Parameter.Direction  = ParameterDirection.Input;
                Parameter.IsNullable = false;
                Parameter.Value      = ScazDateTime;
                SQLCommand.Parameters.Add(Parameter);

                Parameter = new SqlParameter("@QualityID", System.Data.SqlDbType.BigInt);
                Parameter.Direction  = ParameterDirection.Input;
                Parameter.IsNullable = false;
                Parameter.Value      = QualityID;
                SQLCommand.Parameters.Add(Parameter);

                // Each list position becomes a nullable Float parameter: index 0 gives Molf00 and
                // index 31 gives Molf31. A Single value is sent as SQL float, and a null entry
                // becomes DBNull.Value. A list shorter than MolfSize throws
                // ArgumentOutOfRangeException at its first missing index, and a null list throws
                // NullReferenceException. In both cases Merge logs the error and returns -1 before
                // the procedure runs.
                for (Int32 ChaIdx = 0; ChaIdx < Scaz.MolfSize; ChaIdx++)
                {
                    Parameter = new SqlParameter("Molf" + ChaIdx.ToString("00"), System.Data.SqlDbType.Float);
                    Parameter.Direction  = ParameterDirection.Input;
                    Parameter.IsNullable = true;
                    Parameter.Value      = (object)Molf[ChaIdx] ?? DBNull.Value;
                    SQLCommand.Parameters.Add(Parameter);
                }

                // Read after ExecuteNonQuery, when it holds the procedure's return value;
                // Convert.ToInt64 unboxes it into Merge's result.
                Parameter = SQLCommand.Parameters.Add("@ReturnValue", System.Data.SqlDbType.BigInt);
                Parameter.Direction = ParameterDirection.ReturnValue;

                SQLCommand.ExecuteNonQuery();
                Result = Convert.ToInt64(Parameter.Value);
            }
            catch (Exception   Exception)
            {
                // -1 covers any failure, including a short Molf list. The log names SiteID,
                // MeterID, the timestamp with 12-hour hh, and QualityID.
                Result = -1;
                String Source;
                Source  = "WELBERIA.Scaz.Merge(";
                Source += SiteID.ToString() + ", ";
                Source += MeterID.ToString() + ", ";
                Source += ScazDateTime.ToString("yyyy-MM-dd hh:mm:ss") + ", ";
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
        /// Scaz.Remove
        /// </para>
        /// </summary>
        public Int64 Remove(Int64 SiteID)
        {
            // Calls dbo.udp_Scaz_Delete keyed on SiteID alone, with no meter argument. It returns
            // the procedure's return value, or -1 after logging an exception.
            SqlConnection SQLConnection = null;
            Int64         Result        = 0;

            try
            {
                SQLConnection = new SqlConnection(Configuration.SQLDatabaseConnection);
                SQLConnection.Open();

                SqlCommand  SQLCommand;
                            SQLCommand = new SqlCommand();
                            SQLCommand.Connection  = SQLConnection;
                            SQLCommand.CommandText = "dbo.udp_Scaz_Delete";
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
                Source  = "WELBERIA.Scaz.Remove(";
                Source += SiteID.ToString();
                Source += ")";
                ExceptionLog.AddExceptionLog(Exception, Source);
            }
            finally
            {
                // Runs on every path, and the null check covers a connection constructor that
                // threw.
                if (SQLConnection != null) SQLConnection.Close();
                if (SQLConnection != null) SQLConnection.Dispose();
            }
            return (Result);
        }

        #endregion
    }
}
