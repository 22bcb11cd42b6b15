/*
 * Wraps four stored procedures for site configuration data. Both Get overloads fill a DataTable
 * from dbo.udp_Scfg_Select. Merge sends a key, a quality id and 28 optional settings to
 * dbo.udp_Scfg_Upsert, and Remove calls dbo.udp_Scfg_Delete with a site id alone. The class keeps
 * no fields, so calls share no state and need no order. Each call builds its own connection from
 * Configuration.SQLDatabaseConnection, runs one command and releases the connection in finally.
 * Exceptions raised in the try blocks are caught and passed to ExceptionLog.AddExceptionLog with
 * text naming the method and its key arguments, and are not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace WELBERIA
{
    /// <summary>
    /// Reads, upserts and deletes site configuration records. Every method opens its own connection
    /// and closes it in finally. Failures are logged and come back as null or -1.
    /// </summary>
    public class Scfg
    {
        /// <summary>
        /// Get the site configuations given the site id and the meter id
        /// </summary>
        public DataTable Get(Int64 SiteID, Int64 MeterID)
        {
            // Stays null unless the fill completes, so a null result means the read failed.
            SqlConnection conn = null;
            DataTable Scfg = null;

            // The try covers building the connection as well as the query, so a bad connection
            // string or a failed Open also ends in the catch and yields null.
            try
            {
                // The connection string is read from Configuration.SQLDatabaseConnection on every
                // call and is not cached in the class.
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                // If Open throws, conn is already assigned, so finally still closes and disposes
                // it.
                conn.Open();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                // The same procedure serves both overloads. This one sends no @ScfgDateTime, so
                // which rows come back when the date is left out is decided in the procedure.
                cmd.CommandText = "dbo.udp_Scfg_Select";
                // With StoredProcedure, CommandText is taken as a procedure name and the
                // parameters are bound by name, not spliced into SQL text.
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter parameter0 = new SqlParameter("@SiteID", SqlDbType.BigInt);
                parameter0.Direction = ParameterDirection.Input;
                // Int64 maps directly to SQL BigInt, so every Int64 id, negatives included, passes
                // without overflow.
                parameter0.Value = SiteID;
                cmd.Parameters.Add(parameter0);

                SqlParameter parameter1 = new SqlParameter("@MeterID", SqlDbType.BigInt);
                parameter1.Direction = ParameterDirection.Input;
                parameter1.Value = MeterID;
                cmd.Parameters.Add(parameter1);

                SqlDataAdapter da = new SqlDataAdapter(cmd);
                // A new table is made on each call and handed to the caller. A query that matches
                // nothing gives an empty table with zero rows, which is distinct from the null
                // returned on failure.
                Scfg = new DataTable("Scfg");

                // Fill leaves an already open connection open. Closing is left to finally.
                da.Fill(Scfg);
            }
            catch (Exception ex)
            {
                // Reset to null because Fill may throw after the table was created, possibly with
                // some rows already added. Returning it would make a failed read look like a
                // partial success.
                Scfg = null;
                // The site and meter ids go into the log text so the failing lookup can be traced.
                string exMsg = "WELBERIA.Scfg.Get(" + SiteID.ToString() + ", " + MeterID.ToString() + ")";
                // After logging, the method falls through to finally and returns, so callers learn
                // of the failure only through the null result.
                ExceptionLog.AddExceptionLog(ex, exMsg);
            }
            finally
            {
                // conn is null only when the SqlConnection constructor itself threw, and then
                // there is nothing to close.
                if (conn != null) conn.Close();
                // Dispose follows Close so the connection object is released even though it is
                // already closed.
                if (conn != null) conn.Dispose();
            }

            // Returns either the filled table or null. Callers must check for null before reading
            // rows.
            return Scfg;
        }

        /// <summary>
        /// Same read as the two-argument overload, narrowed by a configuration timestamp. The
        /// timestamp is sent as SQL DateTime, which holds less precision than .NET DateTime, so
        /// sub-millisecond parts are not kept exactly.
        /// </summary>
        public DataTable Get(Int64 SiteID, Int64 MeterID, DateTime ScfgDateTime)
        {
            SqlConnection conn = null;
            DataTable Scfg = null;

            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "dbo.udp_Scfg_Select";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter parameter0 = new SqlParameter("@SiteID", SqlDbType.BigInt);
                parameter0.Direction = ParameterDirection.Input;
                parameter0.Value = SiteID;
                cmd.Parameters.Add(parameter0);

                SqlParameter parameter1 = new SqlParameter("@MeterID", SqlDbType.BigInt);
                parameter1.Direction = ParameterDirection.Input;
                parameter1.Value = MeterID;
                cmd.Parameters.Add(parameter1);

                // SQL DateTime cannot hold very early .NET values such as default(DateTime). Such
                // a value raises an error while the command runs, which lands in the catch and
                // returns null.
                SqlParameter parameter2 = new SqlParameter("@ScfgDateTime", SqlDbType.DateTime);
                parameter2.Direction = ParameterDirection.Input;
                parameter2.Value = ScfgDateTime;
                cmd.Parameters.Add(parameter2);

                SqlDataAdapter da = new SqlDataAdapter(cmd);
                Scfg = new DataTable("Scfg");

                // Fill into a single DataTable reads the first result set the procedure returns.
                da.Fill(Scfg);
            }
            catch (Exception ex)
            {
                // Same reset as in the two-argument overload, so a partly filled table is never
                // returned.
                Scfg = null;
                // The timestamp is written with a 24-hour clock. For example, 2:05 pm on 3 March
                // appears as "yyyy/03/03 14:05:00".
                string exMsg = "WELBERIA.Scfg.Get(" + SiteID.ToString() + ", " + MeterID.ToString() + ", " + ScfgDateTime.ToString("yyyy/MM/dd HH:mm:ss") + ")";
                ExceptionLog.AddExceptionLog(ex, exMsg);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            return Scfg;
        }

        // Edit or insert a scfg
        public Int64 Merge(Int64 SiteID, Int64 MeterID, DateTime ScfgDateTime,
                Int64 QualityID,
                Int32? CkAS, Int32? Sopt, Int32? CaSl,
                String Pdsc,
                float? PrmS_DfRd, float? PrmS_Visc, float? PrmS_IsXp, float? PrmS_DfFv, float? PrmS_KMfc, float? PrmS_DfEg,
                float? PrmS_DfDn, float? PrmS_DfVp, float? PrmS_BrnD, float? PrmS_Saln, float? PrmS_DfCt, float? PrmS_DfCp, float? PrmS_Shrk, float? PrmS_Alfa,
                float? Mfia_Mfip0_Fctr, float? Mfia_Mfip0_Rate, float? Mfia_Mfip1_Fctr, float? Mfia_Mfip1_Rate, float? Mfia_Mfip2_Fctr, float? Mfia_Mfip2_Rate,
                float? Mfia_Mfip3_Fctr, float? Mfia_Mfip3_Rate, float? Mfia_Mfip4_Fctr, float? Mfia_Mfip4_Rate)
        {
            SqlConnection conn = null;
            // Starts at 0, but every path overwrites it: the procedure's return code on success or
            // -1 in the catch.
            Int64 ExecuteResult = 00;

            try
            {
                // Each Merge call opens its own connection, so the upsert runs as a single command
                // with no caller-supplied transaction.
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "dbo.udp_Scfg_Upsert";
                cmd.CommandType = CommandType.StoredProcedure;

                // The key and quality parameters are typed BigInt or DateTime to match the Int64
                // and DateTime arguments. They are marked non-nullable because their arguments are
                // non-nullable value types.
                SqlParameter parameter0 = new SqlParameter("@SiteID", SqlDbType.BigInt);
                parameter0.Direction = ParameterDirection.Input;
                parameter0.IsNullable = false;
                parameter0.Value = SiteID;
                cmd.Parameters.Add(parameter0);

                SqlParameter parameter1 = new SqlParameter("@MeterID", SqlDbType.BigInt);
                parameter1.Direction = ParameterDirection.Input;
                parameter1.IsNullable = false;
                parameter1.Value = MeterID;
                cmd.Parameters.Add(parameter1);

                // ScfgDateTime is part of the key. A value outside the SQL DateTime range, such as
                // default(DateTime), raises an error at execution and makes Merge return -1.
                SqlParameter parameter2 = new SqlParameter("@ScfgDateTime", SqlDbType.DateTime);
                parameter2.Direction = ParameterDirection.Input;
                parameter2.IsNullable = false;
                parameter2.Value = ScfgDateTime;
                cmd.Parameters.Add(parameter2);


                // QualityID is sent like the key values, always with a value, never DBNull.
                SqlParameter parameter3 = new SqlParameter("@QualityID", SqlDbType.BigInt);
                parameter3.Direction = ParameterDirection.Input;
                parameter3.IsNullable = false;
                parameter3.Value = QualityID;
                cmd.Parameters.Add(parameter3);



                // From here on, each nullable argument goes as DBNull when it is null, with IsNullable
                // set. The type of each parameter must match the column it feeds: Int for the
                // Int32? settings, NVarChar for the text, and Float for the float? values.
                SqlParameter parameter4 = new SqlParameter("CkAS", SqlDbType.Int);
                parameter4.Direction = ParameterDirection.Input;
                parameter4.IsNullable = true;
                // A null Int32? boxes to a null reference, so ?? substitutes DBNull.Value, while
                // CkAS = 5 boxes to the int 5 and is sent as is. A parameter whose Value is a
                // plain null reference is not sent at all, which is why DBNull is used.
                parameter4.Value = (object)CkAS ?? DBNull.Value;
                cmd.Parameters.Add(parameter4);

                SqlParameter parameter5 = new SqlParameter("Sopt", SqlDbType.Int);
                parameter5.Direction = ParameterDirection.Input;
                parameter5.IsNullable = true;
                parameter5.Value = (object)Sopt ?? DBNull.Value;
                cmd.Parameters.Add(parameter5);

                SqlParameter parameter6 = new SqlParameter("CaSl", SqlDbType.Int);
                parameter6.Direction = ParameterDirection.Input;
                parameter6.IsNullable = true;
                parameter6.Value = (object)CaSl ?? DBNull.Value;
                cmd.Parameters.Add(parameter6);

                // No Size is set, so SqlClient sizes the NVarChar parameter from the length of the
                // string passed.
                SqlParameter parameter7 = new SqlParameter("Pdsc", SqlDbType.NVarChar);
                parameter7.Direction = ParameterDirection.Input;
                parameter7.IsNullable = true;
                parameter7.Value = (object)Pdsc ?? DBNull.Value;
                cmd.Parameters.Add(parameter7);

                // float? values are widened to SQL float, which is double precision. The stored
                // number is the exact double of the single-precision input, so 0.1f is stored as
                // about 0.100000001490116.
                SqlParameter parameter8 = new SqlParameter("PrmS_DfRd", SqlDbType.Float);
                parameter8.Direction = ParameterDirection.Input;
                parameter8.IsNullable = true;
                parameter8.Value = (object)PrmS_DfRd ?? DBNull.Value;
                cmd.Parameters.Add(parameter8);

                SqlParameter parameter9 = new SqlParameter("PrmS_Visc", SqlDbType.Float);
                parameter9.Direction = ParameterDirection.Input;
                parameter9.IsNullable = true;
                parameter9.Value = (object)PrmS_Visc ?? DBNull.Value;
                cmd.Parameters.Add(parameter9);

                SqlParameter parameter10 = new SqlParameter("PrmS_IsXp", SqlDbType.Float);
                parameter10.Direction = ParameterDirection.Input;
                parameter10.IsNullable = true;
                parameter10.Value = (object)PrmS_IsXp ?? DBNull.Value;
                cmd.Parameters.Add(parameter10);

                SqlParameter parameter11 = new SqlParameter("PrmS_DfFv", SqlDbType.Float);
                parameter11.Direction = ParameterDirection.Input;
                parameter11.IsNullable = true;
                parameter11.Value = (object)PrmS_DfFv ?? DBNull.Value;
                cmd.Parameters.Add(parameter11);

                SqlParameter parameter12 = new SqlParameter("PrmS_KMfc", SqlDbType.Float);
                parameter12.Direction = ParameterDirection.Input;
                parameter12.IsNullable = true;
                parameter12.Value = (object)PrmS_KMfc ?? DBNull.Value;
                cmd.Parameters.Add(parameter12);

                SqlParameter parameter13 = new SqlParameter("PrmS_DfEg", SqlDbType.Float);
                parameter13.Direction = ParameterDirection.Input;
                parameter13.IsNullable = true;
                parameter13.Value = (object)PrmS_DfEg ?? DBNull.Value;
                cmd.Parameters.Add(parameter13);



                // The second group of PrmS values follows the same float? to Float pattern as the
                // first.
                SqlParameter parameter14 = new SqlParameter("PrmS_DfDn", SqlDbType.Float);
                parameter14.Direction = ParameterDirection.Input;
                parameter14.IsNullable = true;
                parameter14.Value = (object)PrmS_DfDn ?? DBNull.Value;
                cmd.Parameters.Add(parameter14);

                SqlParameter parameter15 = new SqlParameter("PrmS_DfVp", SqlDbType.Float);
                parameter15.Direction = ParameterDirection.Input;
                parameter15.IsNullable = true;
                parameter15.Value = (object)PrmS_DfVp ?? DBNull.Value;
                cmd.Parameters.Add(parameter15);

                SqlParameter parameter16 = new SqlParameter("PrmS_BrnD", SqlDbType.Float);
                parameter16.Direction = ParameterDirection.Input;
                parameter16.IsNullable = true;
                parameter16.Value = (object)PrmS_BrnD ?? DBNull.Value;
                cmd.Parameters.Add(parameter16);

                SqlParameter parameter17 = new SqlParameter("PrmS_Saln", SqlDbType.Float);
                parameter17.Direction = ParameterDirection.Input;
                parameter17.IsNullable = true;
                parameter17.Value = (object)PrmS_Saln ?? DBNull.Value;
                cmd.Parameters.Add(parameter17);

                SqlParameter parameter18 = new SqlParameter("PrmS_DfCt", SqlDbType.Float);
                parameter18.Direction = ParameterDirection.Input;
                parameter18.IsNullable = true;
                parameter18.Value = (object)PrmS_DfCt ?? DBNull.Value;
                cmd.Parameters.Add(parameter18);

                SqlParameter parameter19 = new SqlParameter("PrmS_DfCp", SqlDbType.Float);
                parameter19.Direction = ParameterDirection.Input;
                parameter19.IsNullable = true;
                parameter19.Value = (object)PrmS_DfCp ?? DBNull.Value;
                cmd.Parameters.Add(parameter19);

                SqlParameter parameter20 = new SqlParameter("PrmS_Shrk", SqlDbType.Float);
                parameter20.Direction = ParameterDirection.Input;
                parameter20.IsNullable = true;
                parameter20.Value = (object)PrmS_Shrk ?? DBNull.Value;
                cmd.Parameters.Add(parameter20);

                SqlParameter parameter21 = new SqlParameter("PrmS_Alfa", SqlDbType.Float);
                parameter21.Direction = ParameterDirection.Input;
                parameter21.IsNullable = true;
                parameter21.Value = (object)PrmS_Alfa ?? DBNull.Value;
                cmd.Parameters.Add(parameter21);

                // The five Mfia_Mfip pairs, 0 to 4, each carry a factor and a rate. They are sent
                // in the same order as the method signature.
                SqlParameter parameter22 = new SqlParameter("Mfia_Mfip0_Fctr", SqlDbType.Float);
                parameter22.Direction = ParameterDirection.Input;
                parameter22.IsNullable = true;
                parameter22.Value = (object)Mfia_Mfip0_Fctr ?? DBNull.Value;
                cmd.Parameters.Add(parameter22);

                SqlParameter parameter23 = new SqlParameter("Mfia_Mfip0_Rate", SqlDbType.Float);
                parameter23.Direction = ParameterDirection.Input;
                parameter23.IsNullable = true;
                parameter23.Value = (object)Mfia_Mfip0_Rate ?? DBNull.Value;
                cmd.Parameters.Add(parameter23);

                SqlParameter parameter24 = new SqlParameter("Mfia_Mfip1_Fctr", SqlDbType.Float);
                parameter24.Direction = ParameterDirection.Input;
                parameter24.IsNullable = true;
                parameter24.Value = (object)Mfia_Mfip1_Fctr ?? DBNull.Value;
                cmd.Parameters.Add(parameter24);

                SqlParameter parameter25 = new SqlParameter("Mfia_Mfip1_Rate", SqlDbType.Float);
                parameter25.Direction = ParameterDirection.Input;
                parameter25.IsNullable = true;
                parameter25.Value = (object)Mfia_Mfip1_Rate ?? DBNull.Value;
                cmd.Parameters.Add(parameter25);

                SqlParameter parameter26 = new SqlParameter("Mfia_Mfip2_Fctr", SqlDbType.Float);
                parameter26.Direction = ParameterDirection.Input;
                parameter26.IsNullable = true;
                parameter26.Value = (object)Mfia_Mfip2_Fctr ?? DBNull.Value;
                cmd.Parameters.Add(parameter26);

                SqlParameter parameter27 = new SqlParameter("Mfia_Mfip2_Rate", SqlDbType.Float);
                parameter27.Direction = ParameterDirection.Input;
                parameter27.IsNullable = true;
                parameter27.Value = (object)Mfia_Mfip2_Rate ?? DBNull.Value;
                cmd.Parameters.Add(parameter27);

                SqlParameter parameter28 = new SqlParameter("Mfia_Mfip3_Fctr", SqlDbType.Float);
                parameter28.Direction = ParameterDirection.Input;
                parameter28.IsNullable = true;
                parameter28.Value = (object)Mfia_Mfip3_Fctr ?? DBNull.Value;
                cmd.Parameters.Add(parameter28);

                SqlParameter parameter29 = new SqlParameter("Mfia_Mfip3_Rate", SqlDbType.Float);
                parameter29.Direction = ParameterDirection.Input;
                parameter29.IsNullable = true;
                parameter29.Value = (object)Mfia_Mfip3_Rate ?? DBNull.Value;
                cmd.Parameters.Add(parameter29);

                SqlParameter parameter30 = new SqlParameter("Mfia_Mfip4_Fctr", SqlDbType.Float);
                parameter30.Direction = ParameterDirection.Input;
                parameter30.IsNullable = true;
                parameter30.Value = (object)Mfia_Mfip4_Fctr ?? DBNull.Value;
                cmd.Parameters.Add(parameter30);

                SqlParameter parameter31 = new SqlParameter("Mfia_Mfip4_Rate", SqlDbType.Float);
                parameter31.Direction = ParameterDirection.Input;
                parameter31.IsNullable = true;
                parameter31.Value = (object)Mfia_Mfip4_Rate ?? DBNull.Value;
                cmd.Parameters.Add(parameter31);

                // The procedure's RETURN code becomes the method result, so the caller's reading
                // of success depends on what the procedure returns.
                SqlParameter returnParameter = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                // ReturnValue carries the integer from the procedure's RETURN statement. It is
                // typed BigInt here, so the int code is widened without loss.
                returnParameter.Direction = ParameterDirection.ReturnValue;

                // The row count ExecuteNonQuery returns is discarded. Only the RETURN code is used
                // as the result.
                cmd.ExecuteNonQuery();
                // The return parameter is filled only after ExecuteNonQuery completes. If its
                // value cannot be converted to Int64, the error is caught and the method returns
                // -1.
                ExecuteResult = Convert.ToInt64(returnParameter.Value);
            }
            catch (Exception ex)
            {
                // -1 is the only failure signal. The exception is logged here and not rethrown.
                ExecuteResult = -1;

                // The log line records only the key and the quality id, not the setting values.
                string exMsg = "WELBERIA.Scfg.Merge(" + SiteID.ToString() + ", " + MeterID.ToString() + ", " + ScfgDateTime.ToString("yyyy-MM-dd hh:mm:ss") + ", " + QualityID.ToString() + ")";

                // The key, not the full payload, identifies the failed upsert in the log.
                ExceptionLog.AddExceptionLog(ex, exMsg);
            }
            finally
            {
                // Runs on success and failure alike, so no connection outlives the call.
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            // The caller gets the procedure's code or -1 and has to interpret it. This class
            // attaches no meaning to other values.
            return ExecuteResult;
        }

        // Delete a scfg
        public Int64 Remove(Int64 SiteID)
        {
            SqlConnection conn = null;
            // Initial 0 is always replaced, as in Merge.
            Int64 ExecuteResult = 00;

            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                // A failure to open is caught below and reported as -1, like a failed delete.
                conn.Open();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                // Only the site id is passed. Which configuration rows are removed for that site
                // is decided inside dbo.udp_Scfg_Delete.
                cmd.CommandText = "dbo.udp_Scfg_Delete";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter parameter0 = new SqlParameter("@SiteID", SqlDbType.BigInt);
                parameter0.Direction = ParameterDirection.Input;
                // Unlike Merge, this parameter leaves IsNullable at its default. SiteID is a
                // non-nullable Int64, so a value is always sent.
                parameter0.Value = SiteID;
                cmd.Parameters.Add(parameter0);

                // The RETURN code is read the same way as in Merge, widened to BigInt.
                SqlParameter returnParameter = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                returnParameter.Direction = ParameterDirection.ReturnValue;

                // The affected-row count is ignored here too, so deleting nothing and deleting
                // many rows are told apart only if the procedure's RETURN code does so.
                cmd.ExecuteNonQuery();
                // Read after execution completes. A conversion failure here also ends in the catch
                // with -1.
                ExecuteResult = Convert.ToInt64(returnParameter.Value);
            }
            catch (Exception ex)
            {
                // As in Merge, a procedure that itself returns -1 cannot be told apart from a
                // failed call.
                ExecuteResult = -1;

                // Only the site id is logged, matching the single argument.
                string exMsg = "WELBERIA.Scfg.Remove(" + SiteID.ToString() + ")";

                // The exception is logged and swallowed, and -1 is what the caller sees.
                ExceptionLog.AddExceptionLog(ex, exMsg);
            }
            finally
            {
                // Same release sequence as the other methods. It is skipped only when the
                // connection was never constructed.
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            // Returns the procedure's code on success or -1 after a logged failure.
            return ExecuteResult;
        }
    }
}
