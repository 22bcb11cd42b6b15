/*
 * Reads, writes and deletes stored meter readings by calling SQL Server stored procedures through
 * System.Data.SqlClient. The two Get overloads fill a DataTable named Mrsl from a select
 * procedure. Merge turns its long list of nullable measurement arguments into typed parameters for
 * an upsert procedure and hands back that procedure's RETURN value. Remove calls a delete
 * procedure for a whole site. The class has no fields, so no call depends on an earlier one and
 * callers need no set order of calls. Every method builds and opens its own connection from
 * WELBERIA.Configuration.SQLDatabaseConnection and closes it in finally, and every failure path
 * passes the exception and a text of the method and its arguments to ExceptionLog.AddExceptionLog.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

namespace WELBERIA
{
    /// <summary>
    /// Data access for stored meter readings. Each method opens its own connection from the
    /// configured connection string, runs a single stored procedure and closes the connection in
    /// its finally block. Failures are logged and are never rethrown to the caller.
    /// </summary>
    public class Mrsl
    {
        /// <summary>
        /// Loads every stored reading for one site and meter through dbo.udp_Mrsl_Select. If
        /// anything fails, the error is logged and null is returned. A successful call with no
        /// matching rows gives an empty table instead, so callers must check for null before
        /// reading rows.
        /// </summary>
        public System.Data.DataTable Get(Int64 SiteID, Int64 MeterID)
        {
            // Declared before the try so the finally block can reach it. It stays null when the
            // SqlConnection constructor itself throws, for example on a malformed connection
            // string, and the null checks in finally then skip the close.
            System.Data.SqlClient.SqlConnection sqlCon = null;
            // Starting at null makes null the result of a failed call. A table is returned only
            // when the try runs to its end, because the catch block resets this variable as well.
            System.Data.DataTable dt = null;

            // Everything from building the connection to filling the table sits in this one try. A
            // failure in any step, the open included, therefore ends in the same catch with the
            // same null result.
            try
            {
                // A new connection object is made on every call. Under SqlClient's default
                // connection pooling, which applies unless the connection string turns it off,
                // opening a connection with an unchanged string usually reuses a pooled physical
                // connection rather than making a new one.
                sqlCon = new System.Data.SqlClient.SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
                // Open is called explicitly so that the connection stays open across Fill and is
                // closed only in finally. If Open throws, sqlCon is already assigned, so finally
                // still calls Close and Dispose on the unopened object, which SqlConnection
                // allows.
                sqlCon.Open();

                // No CommandTimeout is set, so the select gets the SqlCommand default of 30
                // seconds. A query that runs longer throws, lands in the catch, and the caller
                // receives null.
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = sqlCon;
                // The name is qualified with the dbo schema, so it resolves the same way whatever
                // default schema the connecting login has.
                cmd.CommandText = @"dbo.udp_Mrsl_Select";
                // StoredProcedure makes SqlClient treat CommandText as a procedure name and bind
                // the parameters below by name. A parameter name that differs from the procedure's
                // declaration therefore fails the call instead of being matched by position.
                cmd.CommandType = CommandType.StoredProcedure;

                // BigInt is SQL Server's signed 64-bit integer, the exact match for Int64. Every
                // SiteID value, negative ones included, reaches the procedure unchanged with no
                // narrowing.
                System.Data.SqlClient.SqlParameter prmSiteID = new System.Data.SqlClient.SqlParameter(@"@SiteID", SqlDbType.BigInt);
                prmSiteID.Direction = ParameterDirection.Input;
                // SiteID is a value type and can never be null here, so this parameter never needs
                // the DBNull replacement that Merge applies to its nullable arguments.
                prmSiteID.Value = SiteID;
                cmd.Parameters.Add(prmSiteID);

                // MeterID is bound with the same BigInt type as SiteID. Which rows match the pair
                // is decided inside dbo.udp_Mrsl_Select, not in this code.
                System.Data.SqlClient.SqlParameter prmMeterID = new System.Data.SqlClient.SqlParameter(@"@MeterID", SqlDbType.BigInt);
                prmMeterID.Direction = ParameterDirection.Input;
                prmMeterID.Value = MeterID;
                // Parameter order does not matter for a stored-procedure call, because binding is
                // by name. Only the names and types have to agree with the procedure.
                cmd.Parameters.Add(prmMeterID);

                // The adapter uses cmd as its SelectCommand. Fill builds the table's columns from
                // the result set, so column names and types come from the procedure and not from
                // anything in this class.
                System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                // The table is named Mrsl so that code looking it up by name in a DataSet finds it
                // under the same name from both Get overloads.
                dt = new System.Data.DataTable("Mrsl");
                // Fill opens and closes the connection itself only when the connection is closed.
                // Here the connection is already open, so it stays open until the finally block
                // runs.
                da.Fill(dt);
            }
            catch (Exception err)
            {
                // Reset to null because the table was created before Fill ran. If Fill throws
                // partway, dt would otherwise hold an empty or partly loaded table, and the caller
                // could not tell a failure from a site and meter that simply have no readings.
                dt = null;
                // The arguments are written into the log entry so that a failed lookup can be
                // repeated by hand.
                string DebugInfo = "WELBERIA.Mrsl.Get(" + SiteID + "," + MeterID.ToString() + ")";
                // SiteID is joined to the string directly while MeterID goes through ToString.
                // Both give the same decimal digits: SiteID 12 and MeterID 3 log as
                // WELBERIA.Mrsl.Get(12,3).
                WELBERIA.ExceptionLog.AddExceptionLog(err, DebugInfo);
            }
            finally
            {
                // Runs after both the success and the failure path. The null check covers the case
                // where the constructor threw before sqlCon was assigned. Close hands a pooled
                // connection back to the pool.
                if (sqlCon != null) sqlCon.Close();
                // Dispose after Close is allowed on a SqlConnection and releases the object
                // itself. Nothing may use sqlCon after this line.
                if (sqlCon != null) sqlCon.Dispose();
            }

            // A DataTable holds its rows in memory and is not tied to the connection, so the
            // caller can read the result even though the connection has already been closed and
            // disposed.
            return dt;
        }

        /// <summary>
        /// Loads the readings for one site and meter at a single timestamp through
        /// dbo.udp_Mrsl_SelectByDateTime. As with the other overload, a failure gives null and no
        /// match gives an empty table.
        /// </summary>
        public System.Data.DataTable Get(Int64 SiteID, Int64 MeterID, DateTime MrslDateTime)
        {
            // Same pattern as the two-argument overload. The connection is declared outside the
            // try so that finally can close it, and it is null when construction fails.
            System.Data.SqlClient.SqlConnection sqlCon = null;
            // Stays null unless Fill completes, which gives the failure result described on the
            // method.
            System.Data.DataTable dt = null;

            try
            {
                // Construction and Open are both inside the try. An unreachable server or a
                // rejected login therefore produces a logged null result and no exception at the
                // caller.
                sqlCon = new System.Data.SqlClient.SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
                sqlCon.Open();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = sqlCon;
                // Only the procedure name and the extra @MrslDateTime parameter set this overload
                // apart from the two-argument Get. The site and meter parameters are built the
                // same way.
                cmd.CommandText = @"dbo.udp_Mrsl_SelectByDateTime";
                cmd.CommandType = CommandType.StoredProcedure;

                // Bound as BigInt like in the other overload. The name has to match the
                // declaration in dbo.udp_Mrsl_SelectByDateTime, which is checked separately from
                // dbo.udp_Mrsl_Select.
                System.Data.SqlClient.SqlParameter prmSiteID = new System.Data.SqlClient.SqlParameter(@"@SiteID", SqlDbType.BigInt);
                prmSiteID.Direction = ParameterDirection.Input;
                prmSiteID.Value = SiteID;
                cmd.Parameters.Add(prmSiteID);

                System.Data.SqlClient.SqlParameter prmMeterID = new System.Data.SqlClient.SqlParameter(@"@MeterID", SqlDbType.BigInt);
                prmMeterID.Direction = ParameterDirection.Input;
                prmMeterID.Value = MeterID;
                cmd.Parameters.Add(prmMeterID);

                // The value is sent as SQL datetime. Its precision is coarser than a .NET
                // DateTime's, so the match is made on the rounded value.
                System.Data.SqlClient.SqlParameter prmMrslDateTime = new System.Data.SqlClient.SqlParameter(@"@MrslDateTime", SqlDbType.DateTime);
                // Input only: the timestamp narrows the select, and no value comes back through
                // this parameter.
                prmMrslDateTime.Direction = ParameterDirection.Input;
                // The DateTime is sent as its clock reading, and its Kind does not shift it, so
                // the caller must use the same time basis the readings were stored in. A value
                // outside the SQL datetime range, such as default(DateTime), makes SqlClient throw
                // before the query runs. That ends in the catch with a null result.
                prmMrslDateTime.Value = MrslDateTime;
                cmd.Parameters.Add(prmMrslDateTime);

                System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                // A new table is made on every call. The caller owns it, and nothing in this class
                // keeps a reference to it.
                dt = new System.Data.DataTable("Mrsl");
                // Fill adds rows to a brand-new table, so the result holds only this query's rows.
                // When nothing matches, the table still gets its columns from the result set but
                // has zero rows, which is the empty-table case the summary describes.
                da.Fill(dt);
            }
            catch (Exception err)
            {
                // Cleared for the same reason as in the other overload. A table created before a
                // failing Fill must not be returned and mistaken for a result that has no matches.
                dt = null;
                // The timestamp is logged to the second with a 24-hour clock, for example
                // 2000/01/02 13:04:05.
                string DebugInfo = "WELBERIA.Mrsl.Get(" + SiteID.ToString() + "," + MeterID.ToString() + "," + MrslDateTime.ToString("yyyy/MM/dd HH:mm:ss") + ")";
                // In a custom DateTime format, the / character is replaced by the current
                // culture's date separator. The same timestamp can therefore be logged with
                // different separators on machines with different culture settings.
                WELBERIA.ExceptionLog.AddExceptionLog(err, DebugInfo);
            }
            finally
            {
                // Same null-guarded close as the other overload. It runs whether the select
                // succeeded or failed.
                if (sqlCon != null) sqlCon.Close();
                // The connection is released here before the method returns, so a caller holding
                // the table holds no open database resource.
                if (sqlCon != null) sqlCon.Dispose();
            }

            // Null means some step failed and was logged. A non-null table with zero rows means
            // the procedure ran and found no reading at that site, meter and timestamp.
            return dt;
        }

        /// <summary>
        /// Writes one full reading for a site and meter at a timestamp through dbo.udp_Mrsl_Upsert.
        /// A null nullable argument means that the value is absent for this reading. The return
        /// codes are described where the result is read.
        /// </summary>
        public Int64 Merge(
            Int64 SiteID,
            Int64 MeterID,
            DateTime MrslDateTime,
            Int64 QualityID,
            uint? Tstp,
            float? FpAc_Ms,
            float? FpAc_Eg,
            float? FpAc_Nt,
            float? FpAc_Gr,
            float? FpAc_St,
            float? FpAc_Wt,
            ushort? Evnt,
            ushort? Alrm,
            ushort? ScnP,
            ushort? ScnC,
            ushort? VSrc,
            uint? Ptik,
            uint? Scpd,
            uint? Malm,
            ushort? LgAl_PriI,
            ushort? LgAl_Temp,
            ushort? LgAl_Pres,
            ushort? LgAl_DnsF,
            ushort? LgAl_Wtrc,
            ushort? LgAl_PlsC,
            ushort? ErCa_DnsC,
            ushort? ErCa_TmpC,
            ushort? ErCa_Vprs,
            ushort? ErCa_PrsC,
            ushort? ErCa_Wtmp,
            ushort? ErCa_WtHi,
            ushort? ErCa_Saln,
            ushort? ErCa_Zclc,
            ushort? ErCa_StcP,
            ushort? ErCa_AzCz,
            ushort? ErCa_OrCz,
            ushort? DnCS,
            ushort? Senb,
            ushort? SmAl,
            uint? CmAl,
            float? I3tb,
            float? I3pb,
            float? InRw_PriI,
            float? InRw_Temp,
            float? InRw_Pres,
            float? InRw_DnsF,
            float? InRw_Wtrc,
            float? InSc_PriI,
            float? InSc_Temp,
            float? InSc_Pres,
            float? InSc_DnsF,
            float? InSc_Wtrc,
            ushort? PlsQ,
            ushort? PlsZ,
            uint? PlsO,
            uint? PlsS,
            uint? PlsC,
            uint? PlsI,
            float? Pfrq,
            float? Kfac,
            float? Mfac,
            float? TmpA,
            float? PrsA,
            float? DFrq,
            float? Molm,
            float? Igrd,
            float? Zref,
            float? MdRf,
            float? AdRf,
            float? Gref,
            float? Zflw,
            float? MdFl,
            float? AdFl,
            float? Ifpv,
            float? A8HN,
            float? A8HM,
            float? A8HV,
            float? A8rG,
            float? Ixtf,
            float? Idfp,
            float? I3do,
            float? I3dt,
            float? I3bt,
            float? Ifdn,
            float? Ivsc,
            float? I3qh,
            float? I3ev,
            float? I3yy,
            float? I3cd,
            float? I3cf,
            float? I3re,
            float? I3tm,
            float? I3pm,
            float? Cprm,
            float? HtgN,
            float? HtgM,
            float? HtgV,
            float? Alfa,
            float? CtpC,
            float? CswM,
            float? DnWF,
            float? CtwU,
            float? CtwA,
            float? Saln,
            float? VpsA,
            float? DnAT,
            float? HydC,
            float? DnsR,
            float? VpsG,
            float? CplA,
            float? CplB,
            float? CplF,
            float? CtlC,
            float? CplC,
            float? CswF,
            float? MlKf,
            float? MltR_Ms,
            float? MltR_Eg,
            float? MltR_Vl,
            float? MltA_Ms,
            float? MltA_Eg,
            float? MltA_Vl,
            float? Incr_Ms,
            float? Incr_Eg,
            float? Incr_Nt,
            float? Incr_Gr,
            float? Incr_St,
            float? Incr_Wt,
            float? Rate_Ms,
            float? Rate_Eg,
            float? Rate_Nt,
            float? Rate_Gr,
            float? Rate_St,
            float? Rate_Wt
            )
        {
            // Kept outside the try, as in Get, so that finally can close it. It stays null only
            // when the constructor never returned.
            System.Data.SqlClient.SqlConnection sqlCon = null;
            // The result stays 0 unless the procedure's value is read or a handler sets an error
            // code.
            Int64 ReturnValue = (Int64)0;

            // Both catch blocks below belong to this try. The SqlException handler must come
            // before the general Exception handler, because C# uses the first matching catch and
            // rejects a later catch that an earlier one already covers.
            try
            {
                // A malformed connection string makes this constructor throw an ArgumentException.
                // That is not a SqlException, so this kind of failure takes the second catch and
                // yields -1.
                sqlCon = new System.Data.SqlClient.SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
                // When the server cannot be reached or the login is refused, Open throws a
                // SqlException, and the first catch turns that into -2.
                sqlCon.Open();

                // No CommandTimeout is set, so the upsert runs under the SqlCommand default of 30
                // seconds. A timeout surfaces as a SqlException and so as -2.
                SqlCommand cmd = new SqlCommand();
                // The command is bound to the connection opened just above. No transaction is
                // attached, so the upsert runs on its own and is not part of any wider unit of
                // work.
                cmd.Connection = sqlCon;
                // The upsert procedure either inserts or updates one reading, keyed on the site,
                // meter and timestamp. Its parameter names must match the names used below
                // exactly, because stored-procedure parameters are bound by name.
                cmd.CommandText = @"dbo.udp_Mrsl_Upsert";
                // The StoredProcedure type is also what lets the ReturnValue parameter added later
                // receive the procedure's RETURN value.
                cmd.CommandType = CommandType.StoredProcedure;

                // Only SiteID, MeterID, MrslDateTime and QualityID are marked non-nullable.
                // Together these four identify the reading being written, and every other value
                // may be absent.
                SqlParameter prmSiteID = new SqlParameter(@"@SiteID", SqlDbType.BigInt);
                // Input is already the default direction for a new SqlParameter. Setting it, here
                // and on every parameter below, only makes the direction explicit.
                prmSiteID.Direction = ParameterDirection.Input;
                // IsNullable does not make SqlClient reject a null value. What keeps these four
                // from ever being null is that their C# types, Int64 and DateTime, are
                // non-nullable value types.
                prmSiteID.IsNullable = false;
                // The boxed Int64 matches BigInt exactly, so no conversion or range check is
                // involved.
                prmSiteID.Value = SiteID;
                cmd.Parameters.Add(prmSiteID);

                SqlParameter prmMeterID = new SqlParameter(@"@MeterID", SqlDbType.BigInt);
                prmMeterID.Direction = ParameterDirection.Input;
                prmMeterID.IsNullable = false;
                prmMeterID.Value = MeterID;
                cmd.Parameters.Add(prmMeterID);

                // Sent as SQL datetime, the same type the by-timestamp Get uses. A reading written
                // here can therefore be found again by passing the same DateTime to that overload.
                SqlParameter prmMrslDateTime = new SqlParameter(@"@MrslDateTime", SqlDbType.DateTime);
                prmMrslDateTime.Direction = ParameterDirection.Input;
                // As with the IDs, the non-null guarantee comes from the DateTime type. The flag
                // only records the intent.
                prmMrslDateTime.IsNullable = false;
                // A DateTime below the SQL datetime range, such as default(DateTime), makes
                // SqlClient throw a SqlTypeException when the command is sent. That is not a
                // SqlException, so this case returns -1 rather than -2.
                prmMrslDateTime.Value = MrslDateTime;
                cmd.Parameters.Add(prmMrslDateTime);

                // QualityID is sent as BigInt on every call. Unlike the measurement values, it
                // cannot be left NULL from this method.
                SqlParameter prmQualityID = new SqlParameter(@"@QualityID", SqlDbType.BigInt);
                prmQualityID.Direction = ParameterDirection.Input;
                prmQualityID.IsNullable = false;
                // Boxed from a non-nullable Int64, so this value is never replaced by the DBNull
                // loop further down.
                prmQualityID.Value = QualityID;
                cmd.Parameters.Add(prmQualityID);

                // Tstp is a uint?, so it goes out as BigInt for the range reason given below at
                // Ptik. It is the first of the optional values.
                SqlParameter prmTstp = new SqlParameter(@"@Tstp", SqlDbType.BigInt);
                prmTstp.Direction = ParameterDirection.Input;
                prmTstp.IsNullable = true;
                // Assigning a uint? to Value boxes it. Tstp = 7 stores a boxed uint 7, but Tstp =
                // null stores a plain null reference, not DBNull. The loop after the last
                // parameter is what turns that null into SQL NULL.
                prmTstp.Value = Tstp;
                cmd.Parameters.Add(prmTstp);

                // SqlDbType.Float is SQL float, which is 64-bit, so every float? argument is
                // widened on the way in and loses no precision.
                SqlParameter prmFpAc_Ms = new SqlParameter(@"@FpAc_Ms", SqlDbType.Float);
                prmFpAc_Ms.Direction = ParameterDirection.Input;
                prmFpAc_Ms.IsNullable = true;
                // A null FpAc_Ms leaves Value as a null reference here, and the null-replacement
                // loop changes it to DBNull.
                prmFpAc_Ms.Value = FpAc_Ms;
                cmd.Parameters.Add(prmFpAc_Ms);

                SqlParameter prmFpAc_Eg = new SqlParameter(@"@FpAc_Eg", SqlDbType.Float);
                prmFpAc_Eg.Direction = ParameterDirection.Input;
                prmFpAc_Eg.IsNullable = true;
                prmFpAc_Eg.Value = FpAc_Eg;
                cmd.Parameters.Add(prmFpAc_Eg);

                SqlParameter prmFpAc_Nt = new SqlParameter(@"@FpAc_Nt", SqlDbType.Float);
                prmFpAc_Nt.Direction = ParameterDirection.Input;
                prmFpAc_Nt.IsNullable = true;
                prmFpAc_Nt.Value = FpAc_Nt;
                cmd.Parameters.Add(prmFpAc_Nt);

                SqlParameter prmFpAc_Gr = new SqlParameter(@"@FpAc_Gr", SqlDbType.Float);
                prmFpAc_Gr.Direction = ParameterDirection.Input;
                prmFpAc_Gr.IsNullable = true;
                prmFpAc_Gr.Value = FpAc_Gr;
                cmd.Parameters.Add(prmFpAc_Gr);

                SqlParameter prmFpAc_St = new SqlParameter(@"@FpAc_St", SqlDbType.Float);
                prmFpAc_St.Direction = ParameterDirection.Input;
                prmFpAc_St.IsNullable = true;
                prmFpAc_St.Value = FpAc_St;
                cmd.Parameters.Add(prmFpAc_St);

                // The FpAc_ parameters are independent nullable Float values. The caller can
                // supply any subset, and the rest are sent as NULL.
                SqlParameter prmFpAc_Wt = new SqlParameter(@"@FpAc_Wt", SqlDbType.Float);
                prmFpAc_Wt.Direction = ParameterDirection.Input;
                prmFpAc_Wt.IsNullable = true;
                prmFpAc_Wt.Value = FpAc_Wt;
                cmd.Parameters.Add(prmFpAc_Wt);

                // The ushort values go out as SQL int rather than smallint. A ushort reaches
                // 65535, while smallint stops at 32767, so a value such as 40000 would not fit.
                SqlParameter prmEvnt = new SqlParameter(@"@Evnt", SqlDbType.Int);
                prmEvnt.Direction = ParameterDirection.Input;
                prmEvnt.IsNullable = true;
                // A ushort is unsigned, so these Int parameters only ever receive values from 0 to
                // 65535 through this method, well inside the Int range.
                prmEvnt.Value = Evnt;
                cmd.Parameters.Add(prmEvnt);

                SqlParameter prmAlrm = new SqlParameter(@"@Alrm", SqlDbType.Int);
                prmAlrm.Direction = ParameterDirection.Input;
                prmAlrm.IsNullable = true;
                prmAlrm.Value = Alrm;
                cmd.Parameters.Add(prmAlrm);

                SqlParameter prmScnP = new SqlParameter(@"@ScnP", SqlDbType.Int);
                prmScnP.Direction = ParameterDirection.Input;
                prmScnP.IsNullable = true;
                prmScnP.Value = ScnP;
                cmd.Parameters.Add(prmScnP);

                SqlParameter prmScnC = new SqlParameter(@"@ScnC", SqlDbType.Int);
                prmScnC.Direction = ParameterDirection.Input;
                prmScnC.IsNullable = true;
                prmScnC.Value = ScnC;
                cmd.Parameters.Add(prmScnC);

                // VSrc is a ushort? like the four before it and is bound the same way.
                SqlParameter prmVSrc = new SqlParameter(@"@VSrc", SqlDbType.Int);
                prmVSrc.Direction = ParameterDirection.Input;
                prmVSrc.IsNullable = true;
                prmVSrc.Value = VSrc;
                cmd.Parameters.Add(prmVSrc);

                // Tstp, Ptik, Scpd and Malm are uint, whose maximum of 4294967295 is above SQL
                // int's 2147483647, so they go out as BigInt. CmAl and PlsO/PlsS/PlsC/PlsI follow
                // the same rule. A narrower type would overflow on large counts.
                SqlParameter prmPtik = new SqlParameter(@"@Ptik", SqlDbType.BigInt);
                prmPtik.Direction = ParameterDirection.Input;
                prmPtik.IsNullable = true;
                // For example, Ptik = 4294967295 is sent as the BigInt 4294967295, with no change
                // of sign or value.
                prmPtik.Value = Ptik;
                cmd.Parameters.Add(prmPtik);

                SqlParameter prmScpd = new SqlParameter(@"@Scpd", SqlDbType.BigInt);
                prmScpd.Direction = ParameterDirection.Input;
                prmScpd.IsNullable = true;
                prmScpd.Value = Scpd;
                cmd.Parameters.Add(prmScpd);

                SqlParameter prmMalm = new SqlParameter(@"@Malm", SqlDbType.BigInt);
                prmMalm.Direction = ParameterDirection.Input;
                prmMalm.IsNullable = true;
                prmMalm.Value = Malm;
                cmd.Parameters.Add(prmMalm);

                // The LgAl_ parameters are all ushort? values sent as Int. Their names must match
                // the procedure's parameters exactly, underscore and letter case as written here.
                SqlParameter prmLgAl_PriI = new SqlParameter(@"@LgAl_PriI", SqlDbType.Int);
                prmLgAl_PriI.Direction = ParameterDirection.Input;
                prmLgAl_PriI.IsNullable = true;
                // Null means no LgAl_PriI value for this reading; after the null-replacement loop
                // it reaches the procedure as NULL.
                prmLgAl_PriI.Value = LgAl_PriI;
                cmd.Parameters.Add(prmLgAl_PriI);

                SqlParameter prmLgAl_Temp = new SqlParameter(@"@LgAl_Temp", SqlDbType.Int);
                prmLgAl_Temp.Direction = ParameterDirection.Input;
                prmLgAl_Temp.IsNullable = true;
                prmLgAl_Temp.Value = LgAl_Temp;
                cmd.Parameters.Add(prmLgAl_Temp);

                SqlParameter prmLgAl_Pres = new SqlParameter(@"@LgAl_Pres", SqlDbType.Int);
                prmLgAl_Pres.Direction = ParameterDirection.Input;
                prmLgAl_Pres.IsNullable = true;
                prmLgAl_Pres.Value = LgAl_Pres;
                cmd.Parameters.Add(prmLgAl_Pres);

                SqlParameter prmLgAl_DnsF = new SqlParameter(@"@LgAl_DnsF", SqlDbType.Int);
                prmLgAl_DnsF.Direction = ParameterDirection.Input;
                prmLgAl_DnsF.IsNullable = true;
                prmLgAl_DnsF.Value = LgAl_DnsF;
                cmd.Parameters.Add(prmLgAl_DnsF);

                SqlParameter prmLgAl_Wtrc = new SqlParameter(@"@LgAl_Wtrc", SqlDbType.Int);
                prmLgAl_Wtrc.Direction = ParameterDirection.Input;
                prmLgAl_Wtrc.IsNullable = true;
                prmLgAl_Wtrc.Value = LgAl_Wtrc;
                cmd.Parameters.Add(prmLgAl_Wtrc);

                SqlParameter prmLgAl_PlsC = new SqlParameter(@"@LgAl_PlsC", SqlDbType.Int);
                prmLgAl_PlsC.Direction = ParameterDirection.Input;
                prmLgAl_PlsC.IsNullable = true;
                prmLgAl_PlsC.Value = LgAl_PlsC;
                cmd.Parameters.Add(prmLgAl_PlsC);

                // The ErCa_ parameters are ushort? values as well, so each one is sent as Int and
                // is either NULL or between 0 and 65535.
                SqlParameter prmErCa_DnsC = new SqlParameter(@"@ErCa_DnsC", SqlDbType.Int);
                prmErCa_DnsC.Direction = ParameterDirection.Input;
                prmErCa_DnsC.IsNullable = true;
                prmErCa_DnsC.Value = ErCa_DnsC;
                cmd.Parameters.Add(prmErCa_DnsC);

                SqlParameter prmErCa_TmpC = new SqlParameter(@"@ErCa_TmpC", SqlDbType.Int);
                prmErCa_TmpC.Direction = ParameterDirection.Input;
                prmErCa_TmpC.IsNullable = true;
                prmErCa_TmpC.Value = ErCa_TmpC;
                cmd.Parameters.Add(prmErCa_TmpC);

                SqlParameter prmErCa_Vprs = new SqlParameter(@"@ErCa_Vprs", SqlDbType.Int);
                prmErCa_Vprs.Direction = ParameterDirection.Input;
                prmErCa_Vprs.IsNullable = true;
                prmErCa_Vprs.Value = ErCa_Vprs;
                cmd.Parameters.Add(prmErCa_Vprs);

                SqlParameter prmErCa_PrsC = new SqlParameter(@"@ErCa_PrsC", SqlDbType.Int);
                prmErCa_PrsC.Direction = ParameterDirection.Input;
                prmErCa_PrsC.IsNullable = true;
                prmErCa_PrsC.Value = ErCa_PrsC;
                cmd.Parameters.Add(prmErCa_PrsC);

                SqlParameter prmErCa_Wtmp = new SqlParameter(@"@ErCa_Wtmp", SqlDbType.Int);
                prmErCa_Wtmp.Direction = ParameterDirection.Input;
                prmErCa_Wtmp.IsNullable = true;
                prmErCa_Wtmp.Value = ErCa_Wtmp;
                cmd.Parameters.Add(prmErCa_Wtmp);

                SqlParameter prmErCa_WtHi = new SqlParameter(@"@ErCa_WtHi", SqlDbType.Int);
                prmErCa_WtHi.Direction = ParameterDirection.Input;
                prmErCa_WtHi.IsNullable = true;
                prmErCa_WtHi.Value = ErCa_WtHi;
                cmd.Parameters.Add(prmErCa_WtHi);

                SqlParameter prmErCa_Saln = new SqlParameter(@"@ErCa_Saln", SqlDbType.Int);
                prmErCa_Saln.Direction = ParameterDirection.Input;
                prmErCa_Saln.IsNullable = true;
                prmErCa_Saln.Value = ErCa_Saln;
                cmd.Parameters.Add(prmErCa_Saln);

                SqlParameter prmErCa_Zclc = new SqlParameter(@"@ErCa_Zclc", SqlDbType.Int);
                prmErCa_Zclc.Direction = ParameterDirection.Input;
                prmErCa_Zclc.IsNullable = true;
                prmErCa_Zclc.Value = ErCa_Zclc;
                cmd.Parameters.Add(prmErCa_Zclc);

                SqlParameter prmErCa_StcP = new SqlParameter(@"@ErCa_StcP", SqlDbType.Int);
                prmErCa_StcP.Direction = ParameterDirection.Input;
                prmErCa_StcP.IsNullable = true;
                prmErCa_StcP.Value = ErCa_StcP;
                cmd.Parameters.Add(prmErCa_StcP);

                SqlParameter prmErCa_AzCz = new SqlParameter(@"@ErCa_AzCz", SqlDbType.Int);
                prmErCa_AzCz.Direction = ParameterDirection.Input;
                prmErCa_AzCz.IsNullable = true;
                prmErCa_AzCz.Value = ErCa_AzCz;
                cmd.Parameters.Add(prmErCa_AzCz);

                SqlParameter prmErCa_OrCz = new SqlParameter(@"@ErCa_OrCz", SqlDbType.Int);
                prmErCa_OrCz.Direction = ParameterDirection.Input;
                prmErCa_OrCz.IsNullable = true;
                prmErCa_OrCz.Value = ErCa_OrCz;
                cmd.Parameters.Add(prmErCa_OrCz);

                // DnCS, Senb and SmAl are ushort? values that continue the Int mapping after the
                // ErCa_ group.
                SqlParameter prmDnCS = new SqlParameter(@"@DnCS", SqlDbType.Int);
                prmDnCS.Direction = ParameterDirection.Input;
                prmDnCS.IsNullable = true;
                prmDnCS.Value = DnCS;
                cmd.Parameters.Add(prmDnCS);

                SqlParameter prmSenb = new SqlParameter(@"@Senb", SqlDbType.Int);
                prmSenb.Direction = ParameterDirection.Input;
                prmSenb.IsNullable = true;
                prmSenb.Value = Senb;
                cmd.Parameters.Add(prmSenb);

                // SmAl is the last ushort? before CmAl. The next parameter switches to BigInt
                // because its argument is a uint?.
                SqlParameter prmSmAl = new SqlParameter(@"@SmAl", SqlDbType.Int);
                prmSmAl.Direction = ParameterDirection.Input;
                prmSmAl.IsNullable = true;
                prmSmAl.Value = SmAl;
                cmd.Parameters.Add(prmSmAl);

                // CmAl is a uint?, so it is sent as BigInt like Ptik, Scpd and Malm.
                SqlParameter prmCmAl = new SqlParameter(@"@CmAl", SqlDbType.BigInt);
                prmCmAl.Direction = ParameterDirection.Input;
                prmCmAl.IsNullable = true;
                // As with the other uint values, a null CmAl stays a null reference until the loop
                // below replaces it.
                prmCmAl.Value = CmAl;
                cmd.Parameters.Add(prmCmAl);

                // From here the float? values resume. Each is sent as a 64-bit SQL float, so the
                // value the server stores is exactly the float the caller passed, widened to
                // double.
                SqlParameter prmI3tb = new SqlParameter(@"@I3tb", SqlDbType.Float);
                prmI3tb.Direction = ParameterDirection.Input;
                prmI3tb.IsNullable = true;
                prmI3tb.Value = I3tb;
                cmd.Parameters.Add(prmI3tb);

                SqlParameter prmI3pb = new SqlParameter(@"@I3pb", SqlDbType.Float);
                prmI3pb.Direction = ParameterDirection.Input;
                prmI3pb.IsNullable = true;
                prmI3pb.Value = I3pb;
                cmd.Parameters.Add(prmI3pb);

                // The InRw_ parameters use the same suffixes as the LgAl_ and InSc_ groups. Each
                // name must still be spelled out in full to match the procedure.
                SqlParameter prmInRw_PriI = new SqlParameter(@"@InRw_PriI", SqlDbType.Float);
                prmInRw_PriI.Direction = ParameterDirection.Input;
                prmInRw_PriI.IsNullable = true;
                prmInRw_PriI.Value = InRw_PriI;
                cmd.Parameters.Add(prmInRw_PriI);

                SqlParameter prmInRw_Temp = new SqlParameter(@"@InRw_Temp", SqlDbType.Float);
                prmInRw_Temp.Direction = ParameterDirection.Input;
                prmInRw_Temp.IsNullable = true;
                prmInRw_Temp.Value = InRw_Temp;
                cmd.Parameters.Add(prmInRw_Temp);

                SqlParameter prmInRw_Pres = new SqlParameter(@"@InRw_Pres", SqlDbType.Float);
                prmInRw_Pres.Direction = ParameterDirection.Input;
                prmInRw_Pres.IsNullable = true;
                prmInRw_Pres.Value = InRw_Pres;
                cmd.Parameters.Add(prmInRw_Pres);

                SqlParameter prmInRw_DnsF = new SqlParameter(@"@InRw_DnsF", SqlDbType.Float);
                prmInRw_DnsF.Direction = ParameterDirection.Input;
                prmInRw_DnsF.IsNullable = true;
                prmInRw_DnsF.Value = InRw_DnsF;
                cmd.Parameters.Add(prmInRw_DnsF);

                SqlParameter prmInRw_Wtrc = new SqlParameter(@"@InRw_Wtrc", SqlDbType.Float);
                prmInRw_Wtrc.Direction = ParameterDirection.Input;
                prmInRw_Wtrc.IsNullable = true;
                prmInRw_Wtrc.Value = InRw_Wtrc;
                cmd.Parameters.Add(prmInRw_Wtrc);

                // The InSc_ parameters are float? values like InRw_, and each one is sent as Float
                // and is NULL when the caller passes null.
                SqlParameter prmInSc_PriI = new SqlParameter(@"@InSc_PriI", SqlDbType.Float);
                prmInSc_PriI.Direction = ParameterDirection.Input;
                prmInSc_PriI.IsNullable = true;
                prmInSc_PriI.Value = InSc_PriI;
                cmd.Parameters.Add(prmInSc_PriI);

                SqlParameter prmInSc_Temp = new SqlParameter(@"@InSc_Temp", SqlDbType.Float);
                prmInSc_Temp.Direction = ParameterDirection.Input;
                prmInSc_Temp.IsNullable = true;
                prmInSc_Temp.Value = InSc_Temp;
                cmd.Parameters.Add(prmInSc_Temp);

                SqlParameter prmInSc_Pres = new SqlParameter(@"@InSc_Pres", SqlDbType.Float);
                prmInSc_Pres.Direction = ParameterDirection.Input;
                prmInSc_Pres.IsNullable = true;
                prmInSc_Pres.Value = InSc_Pres;
                cmd.Parameters.Add(prmInSc_Pres);

                SqlParameter prmInSc_DnsF = new SqlParameter(@"@InSc_DnsF", SqlDbType.Float);
                prmInSc_DnsF.Direction = ParameterDirection.Input;
                prmInSc_DnsF.IsNullable = true;
                prmInSc_DnsF.Value = InSc_DnsF;
                cmd.Parameters.Add(prmInSc_DnsF);

                SqlParameter prmInSc_Wtrc = new SqlParameter(@"@InSc_Wtrc", SqlDbType.Float);
                prmInSc_Wtrc.Direction = ParameterDirection.Input;
                prmInSc_Wtrc.IsNullable = true;
                prmInSc_Wtrc.Value = InSc_Wtrc;
                cmd.Parameters.Add(prmInSc_Wtrc);

                // PlsQ and PlsZ are ushort? values and go out as Int, so they can be NULL or 0 to
                // 65535.
                SqlParameter prmPlsQ = new SqlParameter(@"@PlsQ", SqlDbType.Int);
                prmPlsQ.Direction = ParameterDirection.Input;
                prmPlsQ.IsNullable = true;
                prmPlsQ.Value = PlsQ;
                cmd.Parameters.Add(prmPlsQ);

                SqlParameter prmPlsZ = new SqlParameter(@"@PlsZ", SqlDbType.Int);
                prmPlsZ.Direction = ParameterDirection.Input;
                prmPlsZ.IsNullable = true;
                prmPlsZ.Value = PlsZ;
                cmd.Parameters.Add(prmPlsZ);

                // PlsO, PlsS, PlsC and PlsI are uint? values and go out as BigInt, so counts up to
                // 4294967295 pass without change.
                SqlParameter prmPlsO = new SqlParameter(@"@PlsO", SqlDbType.BigInt);
                prmPlsO.Direction = ParameterDirection.Input;
                prmPlsO.IsNullable = true;
                prmPlsO.Value = PlsO;
                cmd.Parameters.Add(prmPlsO);

                SqlParameter prmPlsS = new SqlParameter(@"@PlsS", SqlDbType.BigInt);
                prmPlsS.Direction = ParameterDirection.Input;
                prmPlsS.IsNullable = true;
                prmPlsS.Value = PlsS;
                cmd.Parameters.Add(prmPlsS);

                SqlParameter prmPlsC = new SqlParameter(@"@PlsC", SqlDbType.BigInt);
                prmPlsC.Direction = ParameterDirection.Input;
                prmPlsC.IsNullable = true;
                prmPlsC.Value = PlsC;
                cmd.Parameters.Add(prmPlsC);

                // PlsI is the last of the pulse-prefixed integers. The parameters after it are
                // float? values again.
                SqlParameter prmPlsI = new SqlParameter(@"@PlsI", SqlDbType.BigInt);
                prmPlsI.Direction = ParameterDirection.Input;
                prmPlsI.IsNullable = true;
                prmPlsI.Value = PlsI;
                cmd.Parameters.Add(prmPlsI);

                // Pfrq starts a long run of float? values that all use Float and nullable Input,
                // with nothing different between them but the name.
                SqlParameter prmPfrq = new SqlParameter(@"@Pfrq", SqlDbType.Float);
                prmPfrq.Direction = ParameterDirection.Input;
                prmPfrq.IsNullable = true;
                prmPfrq.Value = Pfrq;
                cmd.Parameters.Add(prmPfrq);

                // Kfac, like every Float value here, is sent as the caller's float widened to
                // double. For example 2.25f arrives as exactly 2.25.
                SqlParameter prmKfac = new SqlParameter(@"@Kfac", SqlDbType.Float);
                prmKfac.Direction = ParameterDirection.Input;
                prmKfac.IsNullable = true;
                prmKfac.Value = Kfac;
                cmd.Parameters.Add(prmKfac);

                SqlParameter prmMfac = new SqlParameter(@"@Mfac", SqlDbType.Float);
                prmMfac.Direction = ParameterDirection.Input;
                prmMfac.IsNullable = true;
                prmMfac.Value = Mfac;
                cmd.Parameters.Add(prmMfac);

                SqlParameter prmTmpA = new SqlParameter(@"@TmpA", SqlDbType.Float);
                prmTmpA.Direction = ParameterDirection.Input;
                prmTmpA.IsNullable = true;
                prmTmpA.Value = TmpA;
                cmd.Parameters.Add(prmTmpA);

                SqlParameter prmPrsA = new SqlParameter(@"@PrsA", SqlDbType.Float);
                prmPrsA.Direction = ParameterDirection.Input;
                prmPrsA.IsNullable = true;
                prmPrsA.Value = PrsA;
                cmd.Parameters.Add(prmPrsA);

                SqlParameter prmDFrq = new SqlParameter(@"@DFrq", SqlDbType.Float);
                prmDFrq.Direction = ParameterDirection.Input;
                prmDFrq.IsNullable = true;
                prmDFrq.Value = DFrq;
                cmd.Parameters.Add(prmDFrq);

                SqlParameter prmMolm = new SqlParameter(@"@Molm", SqlDbType.Float);
                prmMolm.Direction = ParameterDirection.Input;
                prmMolm.IsNullable = true;
                prmMolm.Value = Molm;
                cmd.Parameters.Add(prmMolm);

                SqlParameter prmIgrd = new SqlParameter(@"@Igrd", SqlDbType.Float);
                prmIgrd.Direction = ParameterDirection.Input;
                prmIgrd.IsNullable = true;
                prmIgrd.Value = Igrd;
                cmd.Parameters.Add(prmIgrd);

                SqlParameter prmZref = new SqlParameter(@"@Zref", SqlDbType.Float);
                prmZref.Direction = ParameterDirection.Input;
                prmZref.IsNullable = true;
                prmZref.Value = Zref;
                cmd.Parameters.Add(prmZref);

                SqlParameter prmMdRf = new SqlParameter(@"@MdRf", SqlDbType.Float);
                prmMdRf.Direction = ParameterDirection.Input;
                prmMdRf.IsNullable = true;
                prmMdRf.Value = MdRf;
                cmd.Parameters.Add(prmMdRf);

                SqlParameter prmAdRf = new SqlParameter(@"@AdRf", SqlDbType.Float);
                prmAdRf.Direction = ParameterDirection.Input;
                prmAdRf.IsNullable = true;
                prmAdRf.Value = AdRf;
                cmd.Parameters.Add(prmAdRf);

                SqlParameter prmGref = new SqlParameter(@"@Gref", SqlDbType.Float);
                prmGref.Direction = ParameterDirection.Input;
                prmGref.IsNullable = true;
                prmGref.Value = Gref;
                cmd.Parameters.Add(prmGref);

                SqlParameter prmZflw = new SqlParameter(@"@Zflw", SqlDbType.Float);
                prmZflw.Direction = ParameterDirection.Input;
                prmZflw.IsNullable = true;
                prmZflw.Value = Zflw;
                cmd.Parameters.Add(prmZflw);

                SqlParameter prmMdFl = new SqlParameter(@"@MdFl", SqlDbType.Float);
                prmMdFl.Direction = ParameterDirection.Input;
                prmMdFl.IsNullable = true;
                prmMdFl.Value = MdFl;
                cmd.Parameters.Add(prmMdFl);

                SqlParameter prmAdFl = new SqlParameter(@"@AdFl", SqlDbType.Float);
                prmAdFl.Direction = ParameterDirection.Input;
                prmAdFl.IsNullable = true;
                prmAdFl.Value = AdFl;
                cmd.Parameters.Add(prmAdFl);

                SqlParameter prmIfpv = new SqlParameter(@"@Ifpv", SqlDbType.Float);
                prmIfpv.Direction = ParameterDirection.Input;
                prmIfpv.IsNullable = true;
                prmIfpv.Value = Ifpv;
                cmd.Parameters.Add(prmIfpv);

                // The A8 parameters mix upper- and lower-case letters (A8rG). Stored-procedure
                // parameters are matched by name, so the spelling here must stay identical to the
                // procedure's.
                SqlParameter prmA8HN = new SqlParameter(@"@A8HN", SqlDbType.Float);
                prmA8HN.Direction = ParameterDirection.Input;
                prmA8HN.IsNullable = true;
                prmA8HN.Value = A8HN;
                cmd.Parameters.Add(prmA8HN);

                SqlParameter prmA8HM = new SqlParameter(@"@A8HM", SqlDbType.Float);
                prmA8HM.Direction = ParameterDirection.Input;
                prmA8HM.IsNullable = true;
                prmA8HM.Value = A8HM;
                cmd.Parameters.Add(prmA8HM);

                SqlParameter prmA8HV = new SqlParameter(@"@A8HV", SqlDbType.Float);
                prmA8HV.Direction = ParameterDirection.Input;
                prmA8HV.IsNullable = true;
                prmA8HV.Value = A8HV;
                cmd.Parameters.Add(prmA8HV);

                SqlParameter prmA8rG = new SqlParameter(@"@A8rG", SqlDbType.Float);
                prmA8rG.Direction = ParameterDirection.Input;
                prmA8rG.IsNullable = true;
                prmA8rG.Value = A8rG;
                cmd.Parameters.Add(prmA8rG);

                SqlParameter prmIxtf = new SqlParameter(@"@Ixtf", SqlDbType.Float);
                prmIxtf.Direction = ParameterDirection.Input;
                prmIxtf.IsNullable = true;
                prmIxtf.Value = Ixtf;
                cmd.Parameters.Add(prmIxtf);

                SqlParameter prmIdfp = new SqlParameter(@"@Idfp", SqlDbType.Float);
                prmIdfp.Direction = ParameterDirection.Input;
                prmIdfp.IsNullable = true;
                prmIdfp.Value = Idfp;
                cmd.Parameters.Add(prmIdfp);

                SqlParameter prmI3do = new SqlParameter(@"@I3do", SqlDbType.Float);
                prmI3do.Direction = ParameterDirection.Input;
                prmI3do.IsNullable = true;
                prmI3do.Value = I3do;
                cmd.Parameters.Add(prmI3do);

                SqlParameter prmI3dt = new SqlParameter(@"@I3dt", SqlDbType.Float);
                prmI3dt.Direction = ParameterDirection.Input;
                prmI3dt.IsNullable = true;
                prmI3dt.Value = I3dt;
                cmd.Parameters.Add(prmI3dt);

                SqlParameter prmI3bt = new SqlParameter(@"@I3bt", SqlDbType.Float);
                prmI3bt.Direction = ParameterDirection.Input;
                prmI3bt.IsNullable = true;
                prmI3bt.Value = I3bt;
                cmd.Parameters.Add(prmI3bt);

                SqlParameter prmIfdn = new SqlParameter(@"@Ifdn", SqlDbType.Float);
                prmIfdn.Direction = ParameterDirection.Input;
                prmIfdn.IsNullable = true;
                prmIfdn.Value = Ifdn;
                cmd.Parameters.Add(prmIfdn);

                SqlParameter prmIvsc = new SqlParameter(@"@Ivsc", SqlDbType.Float);
                prmIvsc.Direction = ParameterDirection.Input;
                prmIvsc.IsNullable = true;
                prmIvsc.Value = Ivsc;
                cmd.Parameters.Add(prmIvsc);

                SqlParameter prmI3qh = new SqlParameter(@"@I3qh", SqlDbType.Float);
                prmI3qh.Direction = ParameterDirection.Input;
                prmI3qh.IsNullable = true;
                prmI3qh.Value = I3qh;
                cmd.Parameters.Add(prmI3qh);

                SqlParameter prmI3ev = new SqlParameter(@"@I3ev", SqlDbType.Float);
                prmI3ev.Direction = ParameterDirection.Input;
                prmI3ev.IsNullable = true;
                prmI3ev.Value = I3ev;
                cmd.Parameters.Add(prmI3ev);

                SqlParameter prmI3yy = new SqlParameter(@"@I3yy", SqlDbType.Float);
                prmI3yy.Direction = ParameterDirection.Input;
                prmI3yy.IsNullable = true;
                prmI3yy.Value = I3yy;
                cmd.Parameters.Add(prmI3yy);

                SqlParameter prmI3cd = new SqlParameter(@"@I3cd", SqlDbType.Float);
                prmI3cd.Direction = ParameterDirection.Input;
                prmI3cd.IsNullable = true;
                prmI3cd.Value = I3cd;
                cmd.Parameters.Add(prmI3cd);

                SqlParameter prmI3cf = new SqlParameter(@"@I3cf", SqlDbType.Float);
                prmI3cf.Direction = ParameterDirection.Input;
                prmI3cf.IsNullable = true;
                prmI3cf.Value = I3cf;
                cmd.Parameters.Add(prmI3cf);

                SqlParameter prmI3re = new SqlParameter(@"@I3re", SqlDbType.Float);
                prmI3re.Direction = ParameterDirection.Input;
                prmI3re.IsNullable = true;
                prmI3re.Value = I3re;
                cmd.Parameters.Add(prmI3re);

                SqlParameter prmI3tm = new SqlParameter(@"@I3tm", SqlDbType.Float);
                prmI3tm.Direction = ParameterDirection.Input;
                prmI3tm.IsNullable = true;
                prmI3tm.Value = I3tm;
                cmd.Parameters.Add(prmI3tm);

                SqlParameter prmI3pm = new SqlParameter(@"@I3pm", SqlDbType.Float);
                prmI3pm.Direction = ParameterDirection.Input;
                prmI3pm.IsNullable = true;
                prmI3pm.Value = I3pm;
                cmd.Parameters.Add(prmI3pm);

                // Cprm and the parameters after it are float? values with no special handling.
                // Only the name differs from one to the next.
                SqlParameter prmCprm = new SqlParameter(@"@Cprm", SqlDbType.Float);
                prmCprm.Direction = ParameterDirection.Input;
                prmCprm.IsNullable = true;
                prmCprm.Value = Cprm;
                cmd.Parameters.Add(prmCprm);

                SqlParameter prmHtgN = new SqlParameter(@"@HtgN", SqlDbType.Float);
                prmHtgN.Direction = ParameterDirection.Input;
                prmHtgN.IsNullable = true;
                prmHtgN.Value = HtgN;
                cmd.Parameters.Add(prmHtgN);

                SqlParameter prmHtgM = new SqlParameter(@"@HtgM", SqlDbType.Float);
                prmHtgM.Direction = ParameterDirection.Input;
                prmHtgM.IsNullable = true;
                prmHtgM.Value = HtgM;
                cmd.Parameters.Add(prmHtgM);

                SqlParameter prmHtgV = new SqlParameter(@"@HtgV", SqlDbType.Float);
                prmHtgV.Direction = ParameterDirection.Input;
                prmHtgV.IsNullable = true;
                prmHtgV.Value = HtgV;
                cmd.Parameters.Add(prmHtgV);

                SqlParameter prmAlfa = new SqlParameter(@"@Alfa", SqlDbType.Float);
                prmAlfa.Direction = ParameterDirection.Input;
                prmAlfa.IsNullable = true;
                prmAlfa.Value = Alfa;
                cmd.Parameters.Add(prmAlfa);

                SqlParameter prmCtpC = new SqlParameter(@"@CtpC", SqlDbType.Float);
                prmCtpC.Direction = ParameterDirection.Input;
                prmCtpC.IsNullable = true;
                prmCtpC.Value = CtpC;
                cmd.Parameters.Add(prmCtpC);

                SqlParameter prmCswM = new SqlParameter(@"@CswM", SqlDbType.Float);
                prmCswM.Direction = ParameterDirection.Input;
                prmCswM.IsNullable = true;
                prmCswM.Value = CswM;
                cmd.Parameters.Add(prmCswM);

                SqlParameter prmDnWF = new SqlParameter(@"@DnWF", SqlDbType.Float);
                prmDnWF.Direction = ParameterDirection.Input;
                prmDnWF.IsNullable = true;
                prmDnWF.Value = DnWF;
                cmd.Parameters.Add(prmDnWF);

                SqlParameter prmCtwU = new SqlParameter(@"@CtwU", SqlDbType.Float);
                prmCtwU.Direction = ParameterDirection.Input;
                prmCtwU.IsNullable = true;
                prmCtwU.Value = CtwU;
                cmd.Parameters.Add(prmCtwU);

                SqlParameter prmCtwA = new SqlParameter(@"@CtwA", SqlDbType.Float);
                prmCtwA.Direction = ParameterDirection.Input;
                prmCtwA.IsNullable = true;
                prmCtwA.Value = CtwA;
                cmd.Parameters.Add(prmCtwA);

                SqlParameter prmSaln = new SqlParameter(@"@Saln", SqlDbType.Float);
                prmSaln.Direction = ParameterDirection.Input;
                prmSaln.IsNullable = true;
                prmSaln.Value = Saln;
                cmd.Parameters.Add(prmSaln);

                SqlParameter prmVpsA = new SqlParameter(@"@VpsA", SqlDbType.Float);
                prmVpsA.Direction = ParameterDirection.Input;
                prmVpsA.IsNullable = true;
                prmVpsA.Value = VpsA;
                cmd.Parameters.Add(prmVpsA);

                SqlParameter prmDnAT = new SqlParameter(@"@DnAT", SqlDbType.Float);
                prmDnAT.Direction = ParameterDirection.Input;
                prmDnAT.IsNullable = true;
                prmDnAT.Value = DnAT;
                cmd.Parameters.Add(prmDnAT);

                SqlParameter prmHydC = new SqlParameter(@"@HydC", SqlDbType.Float);
                prmHydC.Direction = ParameterDirection.Input;
                prmHydC.IsNullable = true;
                prmHydC.Value = HydC;
                cmd.Parameters.Add(prmHydC);

                SqlParameter prmDnsR = new SqlParameter(@"@DnsR", SqlDbType.Float);
                prmDnsR.Direction = ParameterDirection.Input;
                prmDnsR.IsNullable = true;
                prmDnsR.Value = DnsR;
                cmd.Parameters.Add(prmDnsR);

                SqlParameter prmVpsG = new SqlParameter(@"@VpsG", SqlDbType.Float);
                prmVpsG.Direction = ParameterDirection.Input;
                prmVpsG.IsNullable = true;
                prmVpsG.Value = VpsG;
                cmd.Parameters.Add(prmVpsG);

                SqlParameter prmCplA = new SqlParameter(@"@CplA", SqlDbType.Float);
                prmCplA.Direction = ParameterDirection.Input;
                prmCplA.IsNullable = true;
                prmCplA.Value = CplA;
                cmd.Parameters.Add(prmCplA);

                SqlParameter prmCplB = new SqlParameter(@"@CplB", SqlDbType.Float);
                prmCplB.Direction = ParameterDirection.Input;
                prmCplB.IsNullable = true;
                prmCplB.Value = CplB;
                cmd.Parameters.Add(prmCplB);

                SqlParameter prmCplF = new SqlParameter(@"@CplF", SqlDbType.Float);
                prmCplF.Direction = ParameterDirection.Input;
                prmCplF.IsNullable = true;
                prmCplF.Value = CplF;
                cmd.Parameters.Add(prmCplF);

                SqlParameter prmCtlC = new SqlParameter(@"@CtlC", SqlDbType.Float);
                prmCtlC.Direction = ParameterDirection.Input;
                prmCtlC.IsNullable = true;
                prmCtlC.Value = CtlC;
                cmd.Parameters.Add(prmCtlC);

                SqlParameter prmCplC = new SqlParameter(@"@CplC", SqlDbType.Float);
                prmCplC.Direction = ParameterDirection.Input;
                prmCplC.IsNullable = true;
                prmCplC.Value = CplC;
                cmd.Parameters.Add(prmCplC);

                SqlParameter prmCswF = new SqlParameter(@"@CswF", SqlDbType.Float);
                prmCswF.Direction = ParameterDirection.Input;
                prmCswF.IsNullable = true;
                prmCswF.Value = CswF;
                cmd.Parameters.Add(prmCswF);

                SqlParameter prmMlKf = new SqlParameter(@"@MlKf", SqlDbType.Float);
                prmMlKf.Direction = ParameterDirection.Input;
                prmMlKf.IsNullable = true;
                prmMlKf.Value = MlKf;
                cmd.Parameters.Add(prmMlKf);

                // The MltR_ and MltA_ parameters use the suffixes Ms, Eg and Vl. Each suffix is a
                // separate float? argument and a separate parameter.
                SqlParameter prmMltR_Ms = new SqlParameter(@"@MltR_Ms", SqlDbType.Float);
                prmMltR_Ms.Direction = ParameterDirection.Input;
                prmMltR_Ms.IsNullable = true;
                prmMltR_Ms.Value = MltR_Ms;
                cmd.Parameters.Add(prmMltR_Ms);

                SqlParameter prmMltR_Eg = new SqlParameter(@"@MltR_Eg", SqlDbType.Float);
                prmMltR_Eg.Direction = ParameterDirection.Input;
                prmMltR_Eg.IsNullable = true;
                prmMltR_Eg.Value = MltR_Eg;
                cmd.Parameters.Add(prmMltR_Eg);

                SqlParameter prmMltR_Vl = new SqlParameter(@"@MltR_Vl", SqlDbType.Float);
                prmMltR_Vl.Direction = ParameterDirection.Input;
                prmMltR_Vl.IsNullable = true;
                prmMltR_Vl.Value = MltR_Vl;
                cmd.Parameters.Add(prmMltR_Vl);

                SqlParameter prmMltA_Ms = new SqlParameter(@"@MltA_Ms", SqlDbType.Float);
                prmMltA_Ms.Direction = ParameterDirection.Input;
                prmMltA_Ms.IsNullable = true;
                prmMltA_Ms.Value = MltA_Ms;
                cmd.Parameters.Add(prmMltA_Ms);

                SqlParameter prmMltA_Eg = new SqlParameter(@"@MltA_Eg", SqlDbType.Float);
                prmMltA_Eg.Direction = ParameterDirection.Input;
                prmMltA_Eg.IsNullable = true;
                prmMltA_Eg.Value = MltA_Eg;
                cmd.Parameters.Add(prmMltA_Eg);

                SqlParameter prmMltA_Vl = new SqlParameter(@"@MltA_Vl", SqlDbType.Float);
                prmMltA_Vl.Direction = ParameterDirection.Input;
                prmMltA_Vl.IsNullable = true;
                prmMltA_Vl.Value = MltA_Vl;
                cmd.Parameters.Add(prmMltA_Vl);

                // The Incr_ parameters use the same six suffixes as FpAc_ and Rate_, but each one
                // is its own nullable Float value.
                SqlParameter prmIncr_Ms = new SqlParameter(@"@Incr_Ms", SqlDbType.Float);
                prmIncr_Ms.Direction = ParameterDirection.Input;
                prmIncr_Ms.IsNullable = true;
                prmIncr_Ms.Value = Incr_Ms;
                cmd.Parameters.Add(prmIncr_Ms);

                SqlParameter prmIncr_Eg = new SqlParameter(@"@Incr_Eg", SqlDbType.Float);
                prmIncr_Eg.Direction = ParameterDirection.Input;
                prmIncr_Eg.IsNullable = true;
                prmIncr_Eg.Value = Incr_Eg;
                cmd.Parameters.Add(prmIncr_Eg);

                SqlParameter prmIncr_Nt = new SqlParameter(@"@Incr_Nt", SqlDbType.Float);
                prmIncr_Nt.Direction = ParameterDirection.Input;
                prmIncr_Nt.IsNullable = true;
                prmIncr_Nt.Value = Incr_Nt;
                cmd.Parameters.Add(prmIncr_Nt);

                SqlParameter prmIncr_Gr = new SqlParameter(@"@Incr_Gr", SqlDbType.Float);
                prmIncr_Gr.Direction = ParameterDirection.Input;
                prmIncr_Gr.IsNullable = true;
                prmIncr_Gr.Value = Incr_Gr;
                cmd.Parameters.Add(prmIncr_Gr);

                SqlParameter prmIncr_St = new SqlParameter(@"@Incr_St", SqlDbType.Float);
                prmIncr_St.Direction = ParameterDirection.Input;
                prmIncr_St.IsNullable = true;
                prmIncr_St.Value = Incr_St;
                cmd.Parameters.Add(prmIncr_St);

                SqlParameter prmIncr_Wt = new SqlParameter(@"@Incr_Wt", SqlDbType.Float);
                prmIncr_Wt.Direction = ParameterDirection.Input;
                prmIncr_Wt.IsNullable = true;
                prmIncr_Wt.Value = Incr_Wt;
                cmd.Parameters.Add(prmIncr_Wt);

                // The Rate_ parameters close the argument list in the same order as the method
                // signature. Order is not what binds them, though, since the procedure matches by
                // name.
                SqlParameter prmRate_Ms = new SqlParameter(@"@Rate_Ms", SqlDbType.Float);
                prmRate_Ms.Direction = ParameterDirection.Input;
                prmRate_Ms.IsNullable = true;
                prmRate_Ms.Value = Rate_Ms;
                cmd.Parameters.Add(prmRate_Ms);

                SqlParameter prmRate_Eg = new SqlParameter(@"@Rate_Eg", SqlDbType.Float);
                prmRate_Eg.Direction = ParameterDirection.Input;
                prmRate_Eg.IsNullable = true;
                prmRate_Eg.Value = Rate_Eg;
                cmd.Parameters.Add(prmRate_Eg);

                SqlParameter prmRate_Nt = new SqlParameter(@"@Rate_Nt", SqlDbType.Float);
                prmRate_Nt.Direction = ParameterDirection.Input;
                prmRate_Nt.IsNullable = true;
                prmRate_Nt.Value = Rate_Nt;
                cmd.Parameters.Add(prmRate_Nt);

                SqlParameter prmRate_Gr = new SqlParameter(@"@Rate_Gr", SqlDbType.Float);
                prmRate_Gr.Direction = ParameterDirection.Input;
                prmRate_Gr.IsNullable = true;
                prmRate_Gr.Value = Rate_Gr;
                cmd.Parameters.Add(prmRate_Gr);

                SqlParameter prmRate_St = new SqlParameter(@"@Rate_St", SqlDbType.Float);
                prmRate_St.Direction = ParameterDirection.Input;
                prmRate_St.IsNullable = true;
                prmRate_St.Value = Rate_St;
                cmd.Parameters.Add(prmRate_St);

                SqlParameter prmRate_Wt = new SqlParameter(@"@Rate_Wt", SqlDbType.Float);
                prmRate_Wt.Direction = ParameterDirection.Input;
                prmRate_Wt.IsNullable = true;
                prmRate_Wt.Value = Rate_Wt;
                // Last input parameter. Any new parameter has to be added before the
                // null-replacement loop, or a null Value would pass to SqlClient unchanged.
                cmd.Parameters.Add(prmRate_Wt);

                // An absent value is sent as SQL NULL rather than left out of the call.
                foreach (SqlParameter prm in cmd.Parameters)
                {
                    // Only the nullable arguments can produce a null here, since boxing a nullable
                    // with no value gives a null reference. A stored-procedure parameter whose
                    // Value is null is left out of the call, so the procedure would use its own
                    // default or fail for a missing argument.
                    if (prm.Value == null)
                    {
                        // Only Value changes, and the parameter keeps its SqlDbType. A null Kfac
                        // is therefore still sent as a NULL of type float. Changing Value does not
                        // change the collection, so doing it inside the foreach is allowed.
                        prm.Value = DBNull.Value;
                    }
                }

                // The stored procedure's RETURN value comes back through this parameter, and it
                // becomes Merge's result on success. Its name is not matched against the
                // procedure, because a return-value parameter is bound by direction, not by name.
                SqlParameter prmReturnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                // The return-value parameter is added after the loop, so the loop never sees it.
                // Its Value is filled only by ExecuteNonQuery, and BigInt holds any integer a
                // RETURN statement can give.
                prmReturnValue.Direction = ParameterDirection.ReturnValue;

                // The row count that ExecuteNonQuery returns is not used; the result comes only
                // from the return-value parameter. If the procedure raises an error, this call
                // throws a SqlException and the value is never read.
                cmd.ExecuteNonQuery();
                // Merge's result is three-way. On success it is whatever the procedure returns. A
                // database error gives -2, and any other failure gives -1. Callers can only tell a
                // failure from a success if the procedure never returns -1 or -2 itself.
                ReturnValue = Convert.ToInt64(prmReturnValue.Value);
            }
            catch (SqlException SqlErr)
            {

                // A SqlException is reported as -2, so that callers can tell a database-side
                // failure from one raised in this code or in the connection setup.
                ReturnValue = (Int64)(-2);

                // Each argument is logged in the same order the parameters are sent, with nulls
                // shown as NULL. This lets a failed call be matched to the procedure's parameter
                // list by position.
                string DebugInfo =
                    @"WELBERIA.Mrsl.Merge(" +
                    SiteID.ToString() + @", " +
                    MeterID.ToString() + @", " +
                    MrslDateTime.ToString("yyyy-MM-dd hh:mm:ss") + @", " +
                    QualityID.ToString() + @", " +
                    (Tstp == null ? "NULL" : Tstp.ToString()) + @", " +
                    (FpAc_Ms == null ? "NULL" : FpAc_Ms.ToString()) + @", " +
                    (FpAc_Eg == null ? "NULL" : FpAc_Eg.ToString()) + @", " +
                    (FpAc_Nt == null ? "NULL" : FpAc_Nt.ToString()) + @", " +
                    (FpAc_Gr == null ? "NULL" : FpAc_Gr.ToString()) + @", " +
                    (FpAc_St == null ? "NULL" : FpAc_St.ToString()) + @", " +
                    (FpAc_Wt == null ? "NULL" : FpAc_Wt.ToString()) + @", " +
                    (Evnt == null ? "NULL" : Evnt.ToString()) + @", " +
                    (Alrm == null ? "NULL" : Alrm.ToString()) + @", " +
                    (ScnP == null ? "NULL" : ScnP.ToString()) + @", " +
                    (ScnC == null ? "NULL" : ScnC.ToString()) + @", " +
                    (VSrc == null ? "NULL" : VSrc.ToString()) + @", " +
                    (Ptik == null ? "NULL" : Ptik.ToString()) + @", " +
                    (Scpd == null ? "NULL" : Scpd.ToString()) + @", " +
                    (Malm == null ? "NULL" : Malm.ToString()) + @", " +
                    (LgAl_PriI == null ? "NULL" : LgAl_PriI.ToString()) + @", " +
                    (LgAl_Temp == null ? "NULL" : LgAl_Temp.ToString()) + @", " +
                    (LgAl_Pres == null ? "NULL" : LgAl_Pres.ToString()) + @", " +
                    (LgAl_DnsF == null ? "NULL" : LgAl_DnsF.ToString()) + @", " +
                    (LgAl_Wtrc == null ? "NULL" : LgAl_Wtrc.ToString()) + @", " +
                    (LgAl_PlsC == null ? "NULL" : LgAl_PlsC.ToString()) + @", " +
                    (ErCa_DnsC == null ? "NULL" : ErCa_DnsC.ToString()) + @", " +
                    (ErCa_TmpC == null ? "NULL" : ErCa_TmpC.ToString()) + @", " +
                    (ErCa_Vprs == null ? "NULL" : ErCa_Vprs.ToString()) + @", " +
                    (ErCa_PrsC == null ? "NULL" : ErCa_PrsC.ToString()) + @", " +
                    (ErCa_Wtmp == null ? "NULL" : ErCa_Wtmp.ToString()) + @", " +
                    (ErCa_WtHi == null ? "NULL" : ErCa_WtHi.ToString()) + @", " +
                    (ErCa_Saln == null ? "NULL" : ErCa_Saln.ToString()) + @", " +
                    (ErCa_Zclc == null ? "NULL" : ErCa_Zclc.ToString()) + @", " +
                    (ErCa_StcP == null ? "NULL" : ErCa_StcP.ToString()) + @", " +
                    (ErCa_AzCz == null ? "NULL" : ErCa_AzCz.ToString()) + @", " +
                    (ErCa_OrCz == null ? "NULL" : ErCa_OrCz.ToString()) + @", " +
                    (DnCS == null ? "NULL" : DnCS.ToString()) + @", " +
                    (Senb == null ? "NULL" : Senb.ToString()) + @", " +
                    (SmAl == null ? "NULL" : SmAl.ToString()) + @", " +
                    (CmAl == null ? "NULL" : CmAl.ToString()) + @", " +
                    (I3tb == null ? "NULL" : I3tb.ToString()) + @", " +
                    (I3pb == null ? "NULL" : I3pb.ToString()) + @", " +
                    (InRw_PriI == null ? "NULL" : InRw_PriI.ToString()) + @", " +
                    (InRw_Temp == null ? "NULL" : InRw_Temp.ToString()) + @", " +
                    (InRw_Pres == null ? "NULL" : InRw_Pres.ToString()) + @", " +
                    (InRw_DnsF == null ? "NULL" : InRw_DnsF.ToString()) + @", " +
                    (InRw_Wtrc == null ? "NULL" : InRw_Wtrc.ToString()) + @", " +
                    (InSc_PriI == null ? "NULL" : InSc_PriI.ToString()) + @", " +
                    (InSc_Temp == null ? "NULL" : InSc_Temp.ToString()) + @", " +
                    (InSc_Pres == null ? "NULL" : InSc_Pres.ToString()) + @", " +
                    (InSc_DnsF == null ? "NULL" : InSc_DnsF.ToString()) + @", " +
                    (InSc_Wtrc == null ? "NULL" : InSc_Wtrc.ToString()) + @", " +
                    (PlsQ == null ? "NULL" : PlsQ.ToString()) + @", " +
                    (PlsZ == null ? "NULL" : PlsZ.ToString()) + @", " +
                    (PlsO == null ? "NULL" : PlsO.ToString()) + @", " +
                    (PlsS == null ? "NULL" : PlsS.ToString()) + @", " +
                    (PlsC == null ? "NULL" : PlsC.ToString()) + @", " +
                    (PlsI == null ? "NULL" : PlsI.ToString()) + @", " +
                    (Pfrq == null ? "NULL" : Pfrq.ToString()) + @", " +
                    (Kfac == null ? "NULL" : Kfac.ToString()) + @", " +
                    (Mfac == null ? "NULL" : Mfac.ToString()) + @", " +
                    (TmpA == null ? "NULL" : TmpA.ToString()) + @", " +
                    (PrsA == null ? "NULL" : PrsA.ToString()) + @", " +
                    (DFrq == null ? "NULL" : DFrq.ToString()) + @", " +
                    (Molm == null ? "NULL" : Molm.ToString()) + @", " +
                    (Igrd == null ? "NULL" : Igrd.ToString()) + @", " +
                    (Zref == null ? "NULL" : Zref.ToString()) + @", " +
                    (MdRf == null ? "NULL" : MdRf.ToString()) + @", " +
                    (AdRf == null ? "NULL" : AdRf.ToString()) + @", " +
                    (Gref == null ? "NULL" : Gref.ToString()) + @", " +
                    (Zflw == null ? "NULL" : Zflw.ToString()) + @", " +
                    (MdFl == null ? "NULL" : MdFl.ToString()) + @", " +
                    (AdFl == null ? "NULL" : AdFl.ToString()) + @", " +
                    (Ifpv == null ? "NULL" : Ifpv.ToString()) + @", " +
                    (A8HN == null ? "NULL" : A8HN.ToString()) + @", " +
                    (A8HM == null ? "NULL" : A8HM.ToString()) + @", " +
                    (A8HV == null ? "NULL" : A8HV.ToString()) + @", " +
                    (A8rG == null ? "NULL" : A8rG.ToString()) + @", " +
                    (Ixtf == null ? "NULL" : Ixtf.ToString()) + @", " +
                    (Idfp == null ? "NULL" : Idfp.ToString()) + @", " +
                    (I3do == null ? "NULL" : I3do.ToString()) + @", " +
                    (I3dt == null ? "NULL" : I3dt.ToString()) + @", " +
                    (I3bt == null ? "NULL" : I3bt.ToString()) + @", " +
                    (Ifdn == null ? "NULL" : Ifdn.ToString()) + @", " +
                    (Ivsc == null ? "NULL" : Ivsc.ToString()) + @", " +
                    (I3qh == null ? "NULL" : I3qh.ToString()) + @", " +
                    (I3ev == null ? "NULL" : I3ev.ToString()) + @", " +
                    (I3yy == null ? "NULL" : I3yy.ToString()) + @", " +
                    (I3cd == null ? "NULL" : I3cd.ToString()) + @", " +
                    (I3cf == null ? "NULL" : I3cf.ToString()) + @", " +
                    (I3re == null ? "NULL" : I3re.ToString()) + @", " +
                    (I3tm == null ? "NULL" : I3tm.ToString()) + @", " +
                    (I3pm == null ? "NULL" : I3pm.ToString()) + @", " +
                    (Cprm == null ? "NULL" : Cprm.ToString()) + @", " +
                    (HtgN == null ? "NULL" : HtgN.ToString()) + @", " +
                    (HtgM == null ? "NULL" : HtgM.ToString()) + @", " +
                    (HtgV == null ? "NULL" : HtgV.ToString()) + @", " +
                    (Alfa == null ? "NULL" : Alfa.ToString()) + @", " +
                    (CtpC == null ? "NULL" : CtpC.ToString()) + @", " +
                    (CswM == null ? "NULL" : CswM.ToString()) + @", " +
                    (DnWF == null ? "NULL" : DnWF.ToString()) + @", " +
                    (CtwU == null ? "NULL" : CtwU.ToString()) + @", " +
                    (CtwA == null ? "NULL" : CtwA.ToString()) + @", " +
                    (Saln == null ? "NULL" : Saln.ToString()) + @", " +
                    (VpsA == null ? "NULL" : VpsA.ToString()) + @", " +
                    (DnAT == null ? "NULL" : DnAT.ToString()) + @", " +
                    (HydC == null ? "NULL" : HydC.ToString()) + @", " +
                    (DnsR == null ? "NULL" : DnsR.ToString()) + @", " +
                    (VpsG == null ? "NULL" : VpsG.ToString()) + @", " +
                    (CplA == null ? "NULL" : CplA.ToString()) + @", " +
                    (CplB == null ? "NULL" : CplB.ToString()) + @", " +
                    (CplF == null ? "NULL" : CplF.ToString()) + @", " +
                    (CtlC == null ? "NULL" : CtlC.ToString()) + @", " +
                    (CplC == null ? "NULL" : CplC.ToString()) + @", " +
                    (CswF == null ? "NULL" : CswF.ToString()) + @", " +
                    (MlKf == null ? "NULL" : MlKf.ToString()) + @", " +
                    (MltR_Ms == null ? "NULL" : MltR_Ms.ToString()) + @", " +
                    (MltR_Eg == null ? "NULL" : MltR_Eg.ToString()) + @", " +
                    (MltR_Vl == null ? "NULL" : MltR_Vl.ToString()) + @", " +
                    (MltA_Ms == null ? "NULL" : MltA_Ms.ToString()) + @", " +
                    (MltA_Eg == null ? "NULL" : MltA_Eg.ToString()) + @", " +
                    (MltA_Vl == null ? "NULL" : MltA_Vl.ToString()) + @", " +
                    (Incr_Ms == null ? "NULL" : Incr_Ms.ToString()) + @", " +
                    (Incr_Eg == null ? "NULL" : Incr_Eg.ToString()) + @", " +
                    (Incr_Nt == null ? "NULL" : Incr_Nt.ToString()) + @", " +
                    (Incr_Gr == null ? "NULL" : Incr_Gr.ToString()) + @", " +
                    (Incr_St == null ? "NULL" : Incr_St.ToString()) + @", " +
                    (Incr_Wt == null ? "NULL" : Incr_Wt.ToString()) + @", " +
                    (Rate_Ms == null ? "NULL" : Rate_Ms.ToString()) + @", " +
                    (Rate_Eg == null ? "NULL" : Rate_Eg.ToString()) + @", " +
                    (Rate_Nt == null ? "NULL" : Rate_Nt.ToString()) + @", " +
                    (Rate_Gr == null ? "NULL" : Rate_Gr.ToString()) + @", " +
                    (Rate_St == null ? "NULL" : Rate_St.ToString()) + @", " +
                    (Rate_Wt == null ? "NULL" : Rate_Wt.ToString()) +
                    @")";

                // The whole SqlException is passed on, so the server's error number and message
                // stay with the argument text built just above.
                ExceptionLog.AddExceptionLog(SqlErr, DebugInfo);
            }
            catch (Exception err)
            {
                // Any failure that is not a SqlException is reported as -1. That includes a
                // failure to read the configured connection string or to open the connection.
                ReturnValue = (Int64)(-1);

                // The argument text is built again here because only one catch block runs for a
                // given exception, and the string built in the SqlException branch is local to
                // that branch.
                string DebugInfo =
                    @"WELBERIA.Mrsl.Merge(" +
                    SiteID.ToString() + @", " +
                    MeterID.ToString() + @", " +
                    MrslDateTime.ToString("yyyy-MM-dd hh:mm:ss") + @", " +
                    QualityID.ToString() + @", " +
                    (Tstp == null ? "NULL" : Tstp.ToString()) + @", " +
                    (FpAc_Ms == null ? "NULL" : FpAc_Ms.ToString()) + @", " +
                    (FpAc_Eg == null ? "NULL" : FpAc_Eg.ToString()) + @", " +
                    (FpAc_Nt == null ? "NULL" : FpAc_Nt.ToString()) + @", " +
                    (FpAc_Gr == null ? "NULL" : FpAc_Gr.ToString()) + @", " +
                    (FpAc_St == null ? "NULL" : FpAc_St.ToString()) + @", " +
                    (FpAc_Wt == null ? "NULL" : FpAc_Wt.ToString()) + @", " +
                    (Evnt == null ? "NULL" : Evnt.ToString()) + @", " +
                    (Alrm == null ? "NULL" : Alrm.ToString()) + @", " +
                    (ScnP == null ? "NULL" : ScnP.ToString()) + @", " +
                    (ScnC == null ? "NULL" : ScnC.ToString()) + @", " +
                    (VSrc == null ? "NULL" : VSrc.ToString()) + @", " +
                    (Ptik == null ? "NULL" : Ptik.ToString()) + @", " +
                    (Scpd == null ? "NULL" : Scpd.ToString()) + @", " +
                    (Malm == null ? "NULL" : Malm.ToString()) + @", " +
                    (LgAl_PriI == null ? "NULL" : LgAl_PriI.ToString()) + @", " +
                    (LgAl_Temp == null ? "NULL" : LgAl_Temp.ToString()) + @", " +
                    (LgAl_Pres == null ? "NULL" : LgAl_Pres.ToString()) + @", " +
                    (LgAl_DnsF == null ? "NULL" : LgAl_DnsF.ToString()) + @", " +
                    (LgAl_Wtrc == null ? "NULL" : LgAl_Wtrc.ToString()) + @", " +
                    (LgAl_PlsC == null ? "NULL" : LgAl_PlsC.ToString()) + @", " +
                    (ErCa_DnsC == null ? "NULL" : ErCa_DnsC.ToString()) + @", " +
                    (ErCa_TmpC == null ? "NULL" : ErCa_TmpC.ToString()) + @", " +
                    (ErCa_Vprs == null ? "NULL" : ErCa_Vprs.ToString()) + @", " +
                    (ErCa_PrsC == null ? "NULL" : ErCa_PrsC.ToString()) + @", " +
                    (ErCa_Wtmp == null ? "NULL" : ErCa_Wtmp.ToString()) + @", " +
                    (ErCa_WtHi == null ? "NULL" : ErCa_WtHi.ToString()) + @", " +
                    (ErCa_Saln == null ? "NULL" : ErCa_Saln.ToString()) + @", " +
                    (ErCa_Zclc == null ? "NULL" : ErCa_Zclc.ToString()) + @", " +
                    (ErCa_StcP == null ? "NULL" : ErCa_StcP.ToString()) + @", " +
                    (ErCa_AzCz == null ? "NULL" : ErCa_AzCz.ToString()) + @", " +
                    (ErCa_OrCz == null ? "NULL" : ErCa_OrCz.ToString()) + @", " +
                    (DnCS == null ? "NULL" : DnCS.ToString()) + @", " +
                    (Senb == null ? "NULL" : Senb.ToString()) + @", " +
                    (SmAl == null ? "NULL" : SmAl.ToString()) + @", " +
                    (CmAl == null ? "NULL" : CmAl.ToString()) + @", " +
                    (I3tb == null ? "NULL" : I3tb.ToString()) + @", " +
                    (I3pb == null ? "NULL" : I3pb.ToString()) + @", " +
                    (InRw_PriI == null ? "NULL" : InRw_PriI.ToString()) + @", " +
                    (InRw_Temp == null ? "NULL" : InRw_Temp.ToString()) + @", " +
                    (InRw_Pres == null ? "NULL" : InRw_Pres.ToString()) + @", " +
                    (InRw_DnsF == null ? "NULL" : InRw_DnsF.ToString()) + @", " +
                    (InRw_Wtrc == null ? "NULL" : InRw_Wtrc.ToString()) + @", " +
                    (InSc_PriI == null ? "NULL" : InSc_PriI.ToString()) + @", " +
                    (InSc_Temp == null ? "NULL" : InSc_Temp.ToString()) + @", " +
                    (InSc_Pres == null ? "NULL" : InSc_Pres.ToString()) + @", " +
                    (InSc_DnsF == null ? "NULL" : InSc_DnsF.ToString()) + @", " +
                    (InSc_Wtrc == null ? "NULL" : InSc_Wtrc.ToString()) + @", " +
                    (PlsQ == null ? "NULL" : PlsQ.ToString()) + @", " +
                    (PlsZ == null ? "NULL" : PlsZ.ToString()) + @", " +
                    (PlsO == null ? "NULL" : PlsO.ToString()) + @", " +
                    (PlsS == null ? "NULL" : PlsS.ToString()) + @", " +
                    (PlsC == null ? "NULL" : PlsC.ToString()) + @", " +
                    (PlsI == null ? "NULL" : PlsI.ToString()) + @", " +
                    (Pfrq == null ? "NULL" : Pfrq.ToString()) + @", " +
                    (Kfac == null ? "NULL" : Kfac.ToString()) + @", " +
                    (Mfac == null ? "NULL" : Mfac.ToString()) + @", " +
                    (TmpA == null ? "NULL" : TmpA.ToString()) + @", " +
                    (PrsA == null ? "NULL" : PrsA.ToString()) + @", " +
                    (DFrq == null ? "NULL" : DFrq.ToString()) + @", " +
                    (Molm == null ? "NULL" : Molm.ToString()) + @", " +
                    (Igrd == null ? "NULL" : Igrd.ToString()) + @", " +
                    (Zref == null ? "NULL" : Zref.ToString()) + @", " +
                    (MdRf == null ? "NULL" : MdRf.ToString()) + @", " +
                    (AdRf == null ? "NULL" : AdRf.ToString()) + @", " +
                    (Gref == null ? "NULL" : Gref.ToString()) + @", " +
                    (Zflw == null ? "NULL" : Zflw.ToString()) + @", " +
                    (MdFl == null ? "NULL" : MdFl.ToString()) + @", " +
                    (AdFl == null ? "NULL" : AdFl.ToString()) + @", " +
                    (Ifpv == null ? "NULL" : Ifpv.ToString()) + @", " +
                    (Ixtf == null ? "NULL" : Ixtf.ToString()) + @", " +
                    (Idfp == null ? "NULL" : Idfp.ToString()) + @", " +
                    (I3do == null ? "NULL" : I3do.ToString()) + @", " +
                    (I3dt == null ? "NULL" : I3dt.ToString()) + @", " +
                    (I3bt == null ? "NULL" : I3bt.ToString()) + @", " +
                    (Ifdn == null ? "NULL" : Ifdn.ToString()) + @", " +
                    (Ivsc == null ? "NULL" : Ivsc.ToString()) + @", " +
                    (I3qh == null ? "NULL" : I3qh.ToString()) + @", " +
                    (I3ev == null ? "NULL" : I3ev.ToString()) + @", " +
                    (I3yy == null ? "NULL" : I3yy.ToString()) + @", " +
                    (I3cd == null ? "NULL" : I3cd.ToString()) + @", " +
                    (I3cf == null ? "NULL" : I3cf.ToString()) + @", " +
                    (I3re == null ? "NULL" : I3re.ToString()) + @", " +
                    (I3tm == null ? "NULL" : I3tm.ToString()) + @", " +
                    (I3pm == null ? "NULL" : I3pm.ToString()) + @", " +
                    (Cprm == null ? "NULL" : Cprm.ToString()) + @", " +
                    (HtgN == null ? "NULL" : HtgN.ToString()) + @", " +
                    (HtgM == null ? "NULL" : HtgM.ToString()) + @", " +
                    (HtgV == null ? "NULL" : HtgV.ToString()) + @", " +
                    (Alfa == null ? "NULL" : Alfa.ToString()) + @", " +
                    (CtpC == null ? "NULL" : CtpC.ToString()) + @", " +
                    (CswM == null ? "NULL" : CswM.ToString()) + @", " +
                    (DnWF == null ? "NULL" : DnWF.ToString()) + @", " +
                    (CtwU == null ? "NULL" : CtwU.ToString()) + @", " +
                    (CtwA == null ? "NULL" : CtwA.ToString()) + @", " +
                    (Saln == null ? "NULL" : Saln.ToString()) + @", " +
                    (VpsA == null ? "NULL" : VpsA.ToString()) + @", " +
                    (DnAT == null ? "NULL" : DnAT.ToString()) + @", " +
                    (HydC == null ? "NULL" : HydC.ToString()) + @", " +
                    (DnsR == null ? "NULL" : DnsR.ToString()) + @", " +
                    (VpsG == null ? "NULL" : VpsG.ToString()) + @", " +
                    (CplA == null ? "NULL" : CplA.ToString()) + @", " +
                    (CplB == null ? "NULL" : CplB.ToString()) + @", " +
                    (CplF == null ? "NULL" : CplF.ToString()) + @", " +
                    (CtlC == null ? "NULL" : CtlC.ToString()) + @", " +
                    (CplC == null ? "NULL" : CplC.ToString()) + @", " +
                    (CswF == null ? "NULL" : CswF.ToString()) + @", " +
                    (MlKf == null ? "NULL" : MlKf.ToString()) + @", " +
                    (MltR_Ms == null ? "NULL" : MltR_Ms.ToString()) + @", " +
                    (MltR_Eg == null ? "NULL" : MltR_Eg.ToString()) + @", " +
                    (MltR_Vl == null ? "NULL" : MltR_Vl.ToString()) + @", " +
                    (MltA_Ms == null ? "NULL" : MltA_Ms.ToString()) + @", " +
                    (MltA_Eg == null ? "NULL" : MltA_Eg.ToString()) + @", " +
                    (MltA_Vl == null ? "NULL" : MltA_Vl.ToString()) + @", " +
                    (Incr_Ms == null ? "NULL" : Incr_Ms.ToString()) + @", " +
                    (Incr_Eg == null ? "NULL" : Incr_Eg.ToString()) + @", " +
                    (Incr_Nt == null ? "NULL" : Incr_Nt.ToString()) + @", " +
                    (Incr_Gr == null ? "NULL" : Incr_Gr.ToString()) + @", " +
                    (Incr_St == null ? "NULL" : Incr_St.ToString()) + @", " +
                    (Incr_Wt == null ? "NULL" : Incr_Wt.ToString()) + @", " +
                    (Rate_Ms == null ? "NULL" : Rate_Ms.ToString()) + @", " +
                    (Rate_Eg == null ? "NULL" : Rate_Eg.ToString()) + @", " +
                    (Rate_Nt == null ? "NULL" : Rate_Nt.ToString()) + @", " +
                    (Rate_Gr == null ? "NULL" : Rate_Gr.ToString()) + @", " +
                    (Rate_St == null ? "NULL" : Rate_St.ToString()) + @", " +
                    (Rate_Wt == null ? "NULL" : Rate_Wt.ToString()) +
                    @")";

                // Logged after ReturnValue is set to -1. The method returns normally, and the
                // caller learns of the failure only from the return value.
                ExceptionLog.AddExceptionLog(err, DebugInfo);
            }
            finally
            {
                // Runs on every path, including both catch branches. The null check covers a
                // constructor that threw before sqlCon was assigned.
                if (sqlCon != null) sqlCon.Close();
                // The connection is released before the result is returned, so no database
                // resource outlives this call.
                if (sqlCon != null) sqlCon.Dispose();
            }

            // The procedure's own value, -2 or -1, as set on the path that ran. Callers compare it
            // with the procedure's success codes to decide what happened.
            return ReturnValue;
        }

        /// <summary>
        /// Deletes the stored readings for a whole site through dbo.udp_Mrsl_Delete. No meter or
        /// timestamp is given, so the deletion is not limited to one meter. The result is the
        /// procedure's return value, or -1 after a logged failure of any kind.
        /// </summary>
        public Int64 Remove(Int64 SiteID)
        {
            // Declared outside the try like the other methods, so finally can close it. It stays
            // null if construction fails.
            System.Data.SqlClient.SqlConnection sqlCon = null;
            // Every path overwrites this value: success sets the procedure's result, and any
            // exception sets -1. The 0 only satisfies definite assignment.
            Int64 ReturnValue = (Int64)0;

            // One try covers connecting, opening and executing, so any of those failing ends in
            // the single catch below.
            try
            {
                // A new connection per call, from the same configuration value the readers and
                // Merge use.
                sqlCon = new System.Data.SqlClient.SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
                // If Open throws, for a network or login problem, the catch returns -1. Remove has
                // no separate -2 code for database errors.
                sqlCon.Open();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = sqlCon;
                // The delete procedure is called by its dbo-qualified name. Because it takes only
                // the site, the call covers every meter and timestamp stored for that site.
                cmd.CommandText = @"dbo.udp_Mrsl_Delete";
                cmd.CommandType = CommandType.StoredProcedure;

                // Unlike in Merge, IsNullable is not set. That changes nothing here, because
                // SiteID is an Int64 and can never be null.
                SqlParameter prmSiteID = new SqlParameter(@"@SiteID", SqlDbType.BigInt);
                prmSiteID.Direction = ParameterDirection.Input;
                // The boxed Int64 matches BigInt exactly. A SiteID that matches no stored readings
                // is still sent, and what the procedure returns then is up to the procedure.
                prmSiteID.Value = SiteID;
                cmd.Parameters.Add(prmSiteID);

                // Added after the input parameter. A return-value parameter is bound by its
                // direction, so its name need not appear in the procedure.
                SqlParameter prmReturnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                // Without this direction the parameter would be treated as an input and would not
                // receive the procedure's RETURN value.
                prmReturnValue.Direction = ParameterDirection.ReturnValue;

                // The row count ExecuteNonQuery returns is ignored. Callers get only the
                // procedure's RETURN value, read on the next line.
                cmd.ExecuteNonQuery();
                // The procedure's RETURN value is passed through unchanged, so its meaning is set
                // by the procedure.
                ReturnValue = Convert.ToInt64(prmReturnValue.Value);
            }
            catch (Exception err)
            {
                // Every kind of failure maps to -1, SqlException included. Unlike Merge, Remove
                // does not let callers tell a database error from any other failure.
                ReturnValue = (Int64)(-1);

                // Holds only the method name and SiteID. SiteID 12 logs as
                // WELBERIA.Mrsl.Remove(12).
                string DebugInfo = @"WELBERIA.Mrsl.Remove(" + SiteID.ToString() + @")";
                // Logged after -1 is set, so the caller receives -1 whatever the logging call does
                // with the exception.
                ExceptionLog.AddExceptionLog(err, DebugInfo);
            }
            finally
            {
                // Same null-guarded close as in the other methods. It runs after both success and
                // failure.
                if (sqlCon != null) sqlCon.Close();
                // After Dispose the connection cannot be reopened. The next call to any method in
                // this class builds a new one.
                if (sqlCon != null) sqlCon.Dispose();
            }

            // The procedure's RETURN value on success or -1 after a logged failure. A procedure
            // that ends without an explicit RETURN gives 0.
            return ReturnValue;
        }
    }
}
