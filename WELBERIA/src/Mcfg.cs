/*
 * Reads, upserts and deletes Mcfg records in SQL Server through four stored procedures, one per
 * method, keyed by SiteID and, depending on the method, MeterID and a DateTime. Every method
 * follows the same sequence: build a SqlConnection from Configuration.SQLDatabaseConnection, open
 * it, bind typed parameters to a stored-procedure command, run it, then close and dispose the
 * connection in finally. The class has no fields, so instances share no state and the methods can
 * be called in any order. Exceptions raised in a try block are logged with the call's arguments
 * through ExceptionLog.AddExceptionLog and not rethrown. Failure shows in the return value
 * instead: null or a partly filled DataTable from the Get overloads, and -1 from Merge and Remove.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Transactions;
using System.Configuration;

namespace WELBERIA
{
    /// <summary>
    /// Mcfg Data Access Layer.
    /// </summary>
    public class Mcfg
    {
        #region Public methods

        /// <summary>
        /// Gets the all Mcfg information from the database.
        /// </summary>
        /// <returns>DataTable containing Mcfg information.</returns>
        public DataTable Get(System.Int64 SiteID, System.Int64 MeterID)
        {
            // Returns the rows from dbo.udp_Mcfg_Select for one site and meter. If the connection
            // or command setup fails, the result is null. If Fill itself throws, the table created
            // just before it is returned, possibly with only some rows. In every case the
            // exception is logged and swallowed.
            SqlConnection conn = null;
            // Stays null until the DataTable is created inside the try, so a bad connection
            // string, a failed Open or a failed parameter setup reaches the caller as null. When
            // the procedure runs and matches nothing, Fill still adds the result set's columns, so
            // the caller gets a non-null table with zero rows. Null and an empty table therefore
            // mean different things.
            DataTable dt = null;
            try
            {
                // The connection string is fetched from Configuration.SQLDatabaseConnection on
                // every call, so whatever that member returns at that moment is used. A malformed
                // string makes this constructor throw before conn is assigned, which is why the
                // finally block checks conn for null.
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                // Opening first means an unreachable server or a refused login fails here, before
                // any parameter is built, and the catch logs it with dt still null. With
                // SqlClient's default pooling, the Close in finally hands the physical connection
                // back to the pool rather than ending it.
                conn.Open();
                // The command keeps SqlClient's default CommandTimeout of 30 seconds. A procedure
                // that runs longer throws during Fill and is handled like any other failure,
                // leaving in dt whatever rows had been read by then.
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "dbo.udp_Mcfg_Select";
                // Without CommandType.StoredProcedure the name would go to the server as a text
                // batch, and the parameters added below would not be handed to the procedure's own
                // @SiteID and @MeterID. The call would then fail if those parameters have no
                // defaults.
                cmd.CommandType = CommandType.StoredProcedure;
                // BigInt has exactly the range of Int64, so any SiteID is sent unchanged. Nothing
                // checks the value first: zero, negative or unknown IDs reach the procedure as
                // they are.
                SqlParameter parSiteID = new SqlParameter("@SiteID", SqlDbType.BigInt);
                parSiteID.Direction = ParameterDirection.Input;
                parSiteID.Value = SiteID;
                cmd.Parameters.Add(parSiteID);
                SqlParameter parMeterID = new SqlParameter("@MeterID", SqlDbType.BigInt);
                parMeterID.Direction = ParameterDirection.Input;
                parMeterID.Value = MeterID;
                cmd.Parameters.Add(parMeterID);
                // The adapter takes cmd as its SelectCommand and is used only for the single Fill
                // below. It needs no connection of its own because it uses the one already open on
                // cmd.
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                // The table is named "Mcfg" so it is identifiable if the caller adds it to a
                // DataSet.
                dt = new DataTable("Mcfg");
                // Fill opens nothing itself here, since the connection is already open, and it
                // leaves that connection open; the finally block closes it.
                adapter.Fill(dt);
            }
            catch (Exception ex)
            {
                // The log text repeats the call and its arguments so the failing request can be
                // reproduced.
                String strLogText = "WELBERIA.Mcfg.Get(" + SiteID.ToString() + ", " + MeterID.ToString() + ")";
                // The caught exception is passed on together with the text, and the method then
                // goes through finally and returns dt as it stands. If AddExceptionLog itself
                // throws, that exception leaves Get after the finally block has closed the
                // connection, and no table is returned.
                ExceptionLog.AddExceptionLog(ex, strLogText);
            }
            finally
            {
                // conn is null only when the SqlConnection constructor threw, so these checks let
                // finally run in that case too. Close does nothing on a connection that never
                // opened, such as when Open failed.
                if (conn != null) conn.Close();
                // Dispose also closes the connection, so the Close above adds nothing further when
                // both run. Dispose is the step that releases the SqlConnection object itself.
                if (conn != null) conn.Dispose();
            }
            // Callers must test for null before reading Rows or Columns. For example, when Open
            // fails the caller receives null, and when the procedure matches no rows it receives a
            // table named "Mcfg" with its columns and a Rows.Count of 0.
            return dt;
        }

        /// <summary>
        /// Gets the specific Mcfg information from the database based on the Date/Time.
        /// </summary>
        /// <returns>DataTable containing Mcfg information.</returns>
        public DataTable Get(System.Int64 SiteID, System.Int64 MeterID, DateTime McfgDateTime)
        {
            // Same contract as the two-argument Get, but it calls dbo.udp_Mcfg_SelectByDateTime
            // with a point in time. Which row that procedure picks for the date is decided in SQL.
            SqlConnection conn = null;
            DataTable dt = null;
            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                // Apart from this procedure name, the extra @McfgDateTime parameter and the log
                // text, this overload handles the connection, errors and the returned table
                // exactly as the two-argument Get does.
                cmd.CommandText = "dbo.udp_Mcfg_SelectByDateTime";
                cmd.CommandType = CommandType.StoredProcedure;
                // SiteID and MeterID are bound under the same names and types as in the
                // two-argument Get, and they are just as unchecked.
                SqlParameter parSiteID = new SqlParameter("@SiteID", SqlDbType.BigInt);
                parSiteID.Direction = ParameterDirection.Input;
                parSiteID.Value = SiteID;
                cmd.Parameters.Add(parSiteID);
                SqlParameter parMeterID = new SqlParameter("@MeterID", SqlDbType.BigInt);
                parMeterID.Direction = ParameterDirection.Input;
                parMeterID.Value = MeterID;
                cmd.Parameters.Add(parMeterID);
                // SQL DateTime covers only 1753-01-01 onward with about 3 ms precision. A DateTime
                // outside that range, such as DateTime.MinValue, fails when the command runs and
                // ends up logged with a null result.
                SqlParameter parMcfgDateTime = new SqlParameter("@McfgDateTime", SqlDbType.DateTime);
                parMcfgDateTime.Direction = ParameterDirection.Input;
                // SqlClient sends the DateTime's date and time as they are and ignores its Kind,
                // so a Local value and a Utc value with the same clock reading arrive as the same
                // value. The caller must pass the time in whatever zone the stored rows use.
                parMcfgDateTime.Value = McfgDateTime;
                cmd.Parameters.Add(parMcfgDateTime);
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                dt = new DataTable("Mcfg");
                // Fill(DataTable) loads only the first result set the procedure returns. If the
                // procedure returns no result set at all, dt keeps no columns and no rows.
                adapter.Fill(dt);
            }
            catch (Exception ex)
            {
                // The date is formatted for the log only; the parameter above carries the DateTime
                // value itself.
                String strDateTime = McfgDateTime.ToString("yyyy/MM/dd HH:mm:ss");
                // For SiteID 12 and MeterID 3 the text reads WELBERIA.Mcfg.Get(12, 3, followed by
                // the formatted time and a closing parenthesis. The format drops fractions of a
                // second, so two requests less than a second apart log the same text even though
                // their parameters carried more precise values.
                String strLogText = "WELBERIA.Mcfg.Get(" + SiteID.ToString() + ", " + MeterID.ToString() + ", " + strDateTime + ")";
                ExceptionLog.AddExceptionLog(ex, strLogText);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }
            return dt;
        }

        /// <summary>
        /// Inserts or updates Mcfg information in the database.
        /// </summary>
        /// <returns>Synchronization ID of the added/updated data.</returns>
        public System.Int64 Merge(System.Int64 SiteID, System.Int64 MeterID, DateTime McfgDateTime,
                                  System.Int64 QualityID, System.Nullable<System.Int32> Mtr1, System.Nullable<System.Int32> Mstt,
                                  System.Nullable<System.Int32> AcS0, System.Nullable<System.UInt32> MSgl, System.Nullable<System.Int32> ClbA,
                                  System.Nullable<System.Int32> ClbM, System.Nullable<System.Int32> RkSl_Dy, System.Nullable<System.Int32> RkSl_Hr,
                                  System.Nullable<System.Int32> CkAM, String Mtag, System.Nullable<System.Int32> Mtyp,
                                  System.Nullable<System.Int32> PrdG, System.Nullable<System.Int32> UnCf_Pi, System.Nullable<System.Int32> UnCf_Ms,
                                  System.Nullable<System.Int32> UnCf_Eg, System.Nullable<System.Int32> UnCf_Vl, System.Nullable<System.Int32> Eopd_Dy,
                                  System.Nullable<System.Int32> Eopd_Hr, System.Nullable<System.Int32> SmpP, System.Nullable<System.UInt32> MopA,
                                  System.Nullable<System.UInt32> MopC,
                                  System.Nullable<System.Single> IscM_DifP_XmtL, System.Nullable<System.Single> IscM_DifP_XmtH, System.Nullable<System.Single> IscM_DifP_RngL,
                                  System.Nullable<System.Single> IscM_DifP_RngH, System.Nullable<System.Single> IscM_DifP_ThrL, System.Nullable<System.Single> IscM_DifP_ThrH,
                                  System.Nullable<System.UInt32> IscM_DifP_Opts, System.Nullable<System.Single> IscM_DifP_Calb, System.Nullable<System.Single> IscM_Temp_XmtL,
                                  System.Nullable<System.Single> IscM_Temp_XmtH, System.Nullable<System.Single> IscM_Temp_RngL, System.Nullable<System.Single> IscM_Temp_RngH,
                                  System.Nullable<System.Single> IscM_Temp_ThrL, System.Nullable<System.Single> IscM_Temp_ThrH, System.Nullable<System.UInt32> IscM_Temp_Opts,
                                  System.Nullable<System.Single> IscM_Temp_Calb, System.Nullable<System.Single> IscM_Pres_XmtL, System.Nullable<System.Single> IscM_Pres_XmtH,
                                  System.Nullable<System.Single> IscM_Pres_RngL, System.Nullable<System.Single> IscM_Pres_RngH, System.Nullable<System.Single> IscM_Pres_ThrL,
                                  System.Nullable<System.Single> IscM_Pres_ThrH, System.Nullable<System.UInt32> IscM_Pres_Opts, System.Nullable<System.Single> IscM_Pres_Calb,
                                  System.Nullable<System.Single> IscM_DnsF_XmtL, System.Nullable<System.Single> IscM_DnsF_XmtH, System.Nullable<System.Single> IscM_DnsF_RngL,
                                  System.Nullable<System.Single> IscM_DnsF_RngH, System.Nullable<System.Single> IscM_DnsF_ThrL, System.Nullable<System.Single> IscM_DnsF_ThrH,
                                  System.Nullable<System.UInt32> IscM_DnsF_Opts, System.Nullable<System.Single> IscM_DnsF_Calb, System.Nullable<System.Single> IscM_Wtrc_XmtL,
                                  System.Nullable<System.Single> IscM_Wtrc_XmtH, System.Nullable<System.Single> IscM_Wtrc_RngL, System.Nullable<System.Single> IscM_Wtrc_RngH,
                                  System.Nullable<System.Single> IscM_Wtrc_ThrL, System.Nullable<System.Single> IscM_Wtrc_ThrH, System.Nullable<System.UInt32> IscM_Wtrc_Opts,
                                  System.Nullable<System.Single> IscM_Wtrc_Calb,
                                  System.Nullable<System.Int32> XmLk, System.Nullable<System.Int32> RaOp, System.Nullable<System.Int32> RaSl0,
                                  System.Nullable<System.Int32> RaSl1, System.Nullable<System.Int32> RaSl2, System.Nullable<System.Int32> RaSl3,
                                  String SmAl, String CmAl, System.Nullable<System.UInt16> Nmet, System.Nullable<System.Int64> Cmap, System.Nullable<System.Int32> DmtT,
                                  System.Nullable<System.Single> DmtC_CalT, System.Nullable<System.Single> DmtC_CalP, System.Nullable<System.Single> DmtC_K0,
                                  System.Nullable<System.Single> DmtC_K1, System.Nullable<System.Single> DmtC_K2, System.Nullable<System.Single> DmtC_K18,
                                  System.Nullable<System.Single> DmtC_K19, System.Nullable<System.Single> DmtC_K20a, System.Nullable<System.Single> DmtC_K20b,
                                  System.Nullable<System.Single> DmtC_K21a, System.Nullable<System.Single> DmtC_K21b, System.Nullable<System.Single> DmtC_p_12,
                                  System.Nullable<System.Single> DmtC_p_13, System.Nullable<System.Single> DmtC_Dtcf, System.Nullable<System.Single> DmtC_p_14,
                                  System.Nullable<System.UInt32> Arvr_Ms, System.Nullable<System.UInt32> Arvr_Eg, System.Nullable<System.UInt32> Arvr_Vl,
                                  System.Nullable<System.UInt32> Plrv, System.Nullable<System.UInt32> Mprv, System.Nullable<System.Int32> LptT,
                                  System.Nullable<System.Int32> LptC, System.Nullable<System.Int32> Phdv, System.Nullable<System.Single> Mrfc_RefT,
                                  System.Nullable<System.Single> Mrfc_RefP, System.Nullable<System.Single> PrmM_OrfT, System.Nullable<System.Single> PrmM_OrfD,
                                  System.Nullable<System.Single> PrmM_OrfA, System.Nullable<System.Single> PrmM_TubT, System.Nullable<System.Single> PrmM_TubD,
                                  System.Nullable<System.Single> PrmM_TubA, System.Nullable<System.Single> PrmM_Pift, System.Nullable<System.Single> PrmM_Vdcf,
                                  String DvId_Kind, String DvId_Makr, String DvId_Modl, String DvId_SrlN, String DvId_Size, String NKfc)
        {
            // Returns the value passed back by dbo.udp_Mcfg_Upsert on success, or -1 if anything
            // in the try block throws; the exception is logged and never rethrown. Callers must
            // test for -1 instead of catching.
            SqlConnection conn = null;
            // Starts at 0, but every completed path overwrites it: with the procedure's return
            // value after ExecuteNonQuery, or with -1 in the catch. A returned 0 therefore came
            // from the procedure itself. SQL Server reports 0 for a procedure that ends without an
            // explicit RETURN value.
            Int64 intSynchronisationID = 0;
            try
            {
                // If the caller has an ambient System.Transactions scope open, Open enlists this
                // connection in it by default, so the upsert is committed or undone together with
                // that scope. Without such a scope, the procedure's own statements decide what is
                // committed.
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();
                // The default 30-second CommandTimeout applies to ExecuteNonQuery below. A slower
                // upsert throws there, is logged, and makes Merge return -1.
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                // SqlClient binds stored procedure parameters by name, so each name below must
                // match a parameter of dbo.udp_Mcfg_Upsert exactly; the order they are added in
                // does not matter.
                cmd.CommandText = "dbo.udp_Mcfg_Upsert";
                cmd.CommandType = CommandType.StoredProcedure;

                // The four key values are non-nullable value types on the .NET side, so they
                // always carry a value; IsNullable = false records that they are required.
                SqlParameter parSiteID = new SqlParameter("@SiteID", SqlDbType.BigInt);
                parSiteID.Direction = ParameterDirection.Input;
                // The loop that turns null into DBNull tests only Value, not IsNullable, so this
                // flag does not change what is sent. These four values can never be null in any
                // case.
                parSiteID.IsNullable = false;
                parSiteID.Value = SiteID;
                cmd.Parameters.Add(parSiteID);

                SqlParameter parMeterID = new SqlParameter("@MeterID", SqlDbType.BigInt);
                parMeterID.Direction = ParameterDirection.Input;
                parMeterID.IsNullable = false;
                parMeterID.Value = MeterID;
                cmd.Parameters.Add(parMeterID);

                // A DateTime outside the SQL DateTime range fails only when ExecuteNonQuery sends
                // it, and Merge then returns -1. SQL DateTime rounds to steps of .000, .003 and
                // .007 seconds, so times ending in .005 and .006 seconds both become .007 and
                // address the same stored timestamp.
                SqlParameter parMcfgDateTime = new SqlParameter("@McfgDateTime", SqlDbType.DateTime);
                parMcfgDateTime.Direction = ParameterDirection.Input;
                parMcfgDateTime.IsNullable = false;
                parMcfgDateTime.Value = McfgDateTime;
                cmd.Parameters.Add(parMcfgDateTime);

                // QualityID is not checked here; whatever Int64 the caller passes, including zero
                // or a negative value, reaches the procedure.
                SqlParameter parQualityID = new SqlParameter("@QualityID", SqlDbType.BigInt);
                parQualityID.Direction = ParameterDirection.Input;
                parQualityID.IsNullable = false;
                parQualityID.Value = QualityID;
                cmd.Parameters.Add(parQualityID);

                // Each optional setting arrives as a Nullable and is passed to Value as it is; a
                // Nullable without a value boxes to null.
                SqlParameter parMtr1 = new SqlParameter("@Mtr1", SqlDbType.Int);
                parMtr1.Direction = ParameterDirection.Input;
                parMtr1.IsNullable = true;
                // Example: Mtr1 = 5 boxes to an int 5 and is sent as 5. Mtr1 = null boxes to a
                // null reference, and the loop further down replaces it with DBNull so the
                // procedure receives NULL. Every Nullable setting below follows the same path.
                parMtr1.Value = Mtr1;
                cmd.Parameters.Add(parMtr1);

                SqlParameter parMstt = new SqlParameter("@Mstt", SqlDbType.Int);
                parMstt.Direction = ParameterDirection.Input;
                parMstt.IsNullable = true;
                parMstt.Value = Mstt;
                cmd.Parameters.Add(parMstt);

                SqlParameter parAcS0 = new SqlParameter("@AcS0", SqlDbType.Int);
                parAcS0.Direction = ParameterDirection.Input;
                parAcS0.IsNullable = true;
                parAcS0.Value = AcS0;
                cmd.Parameters.Add(parAcS0);

                // Unsigned 32-bit values are sent as BigInt because their range, 0 to 4294967295,
                // does not fit SQL Int, which tops out at 2147483647. MopA, MopC, the Opts values,
                // Arvr_* , Plrv and Mprv follow the same rule.
                SqlParameter parMSgl = new SqlParameter("@MSgl", SqlDbType.BigInt);
                parMSgl.Direction = ParameterDirection.Input;
                parMSgl.IsNullable = true;
                // Example: MSgl = 3000000000 could not be sent as SQL Int, but it arrives as the
                // BigInt 3000000000. The largest possible UInt32, 4294967295, also fits.
                parMSgl.Value = MSgl;
                cmd.Parameters.Add(parMSgl);

                // Int32 settings such as ClbA map to SQL Int, which has the same range,
                // -2147483648 to 2147483647, so these values are sent with no conversion that
                // could overflow.
                SqlParameter parClbA = new SqlParameter("@ClbA", SqlDbType.Int);
                parClbA.Direction = ParameterDirection.Input;
                parClbA.IsNullable = true;
                parClbA.Value = ClbA;
                cmd.Parameters.Add(parClbA);

                SqlParameter parClbM = new SqlParameter("@ClbM", SqlDbType.Int);
                parClbM.Direction = ParameterDirection.Input;
                parClbM.IsNullable = true;
                parClbM.Value = ClbM;
                cmd.Parameters.Add(parClbM);

                SqlParameter parRkSl_Dy = new SqlParameter("@RkSl_Dy", SqlDbType.Int);
                parRkSl_Dy.Direction = ParameterDirection.Input;
                parRkSl_Dy.IsNullable = true;
                parRkSl_Dy.Value = RkSl_Dy;
                cmd.Parameters.Add(parRkSl_Dy);

                SqlParameter parRkSl_Hr = new SqlParameter("@RkSl_Hr", SqlDbType.Int);
                parRkSl_Hr.Direction = ParameterDirection.Input;
                parRkSl_Hr.IsNullable = true;
                parRkSl_Hr.Value = RkSl_Hr;
                cmd.Parameters.Add(parRkSl_Hr);

                SqlParameter parCkAM = new SqlParameter("@CkAM", SqlDbType.Int);
                parCkAM.Direction = ParameterDirection.Input;
                parCkAM.IsNullable = true;
                parCkAM.Value = CkAM;
                cmd.Parameters.Add(parCkAM);

                // NVarChar is given no size here, so SqlClient infers the length from the string
                // passed in.
                SqlParameter parMtag = new SqlParameter("@Mtag", SqlDbType.NVarChar);
                parMtag.Direction = ParameterDirection.Input;
                parMtag.IsNullable = true;
                // An empty string is not null, so the loop below leaves it alone and the procedure
                // receives an empty NVarChar. Example: Mtag = "" is sent as an empty string and
                // Mtag = null as NULL, so the two reach the procedure as different values.
                parMtag.Value = Mtag;
                cmd.Parameters.Add(parMtag);

                SqlParameter parMtyp = new SqlParameter("@Mtyp", SqlDbType.Int);
                parMtyp.Direction = ParameterDirection.Input;
                parMtyp.IsNullable = true;
                parMtyp.Value = Mtyp;
                cmd.Parameters.Add(parMtyp);

                SqlParameter parPrdG = new SqlParameter("@PrdG", SqlDbType.Int);
                parPrdG.Direction = ParameterDirection.Input;
                parPrdG.IsNullable = true;
                parPrdG.Value = PrdG;
                cmd.Parameters.Add(parPrdG);

                SqlParameter parUnCf_Pi = new SqlParameter("@UnCf_Pi", SqlDbType.Int);
                parUnCf_Pi.Direction = ParameterDirection.Input;
                parUnCf_Pi.IsNullable = true;
                parUnCf_Pi.Value = UnCf_Pi;
                cmd.Parameters.Add(parUnCf_Pi);

                SqlParameter parUnCf_Ms = new SqlParameter("@UnCf_Ms", SqlDbType.Int);
                parUnCf_Ms.Direction = ParameterDirection.Input;
                parUnCf_Ms.IsNullable = true;
                parUnCf_Ms.Value = UnCf_Ms;
                cmd.Parameters.Add(parUnCf_Ms);

                SqlParameter parUnCf_Eg = new SqlParameter("@UnCf_Eg", SqlDbType.Int);
                parUnCf_Eg.Direction = ParameterDirection.Input;
                parUnCf_Eg.IsNullable = true;
                parUnCf_Eg.Value = UnCf_Eg;
                cmd.Parameters.Add(parUnCf_Eg);

                SqlParameter parUnCf_Vl = new SqlParameter("@UnCf_Vl", SqlDbType.Int);
                parUnCf_Vl.Direction = ParameterDirection.Input;
                parUnCf_Vl.IsNullable = true;
                parUnCf_Vl.Value = UnCf_Vl;
                cmd.Parameters.Add(parUnCf_Vl);

                SqlParameter parEopd_Dy = new SqlParameter("@Eopd_Dy", SqlDbType.Int);
                parEopd_Dy.Direction = ParameterDirection.Input;
                parEopd_Dy.IsNullable = true;
                parEopd_Dy.Value = Eopd_Dy;
                cmd.Parameters.Add(parEopd_Dy);

                SqlParameter parEopd_Hr = new SqlParameter("@Eopd_Hr", SqlDbType.Int);
                parEopd_Hr.Direction = ParameterDirection.Input;
                parEopd_Hr.IsNullable = true;
                parEopd_Hr.Value = Eopd_Hr;
                cmd.Parameters.Add(parEopd_Hr);

                SqlParameter parSmpP = new SqlParameter("@SmpP", SqlDbType.Int);
                parSmpP.Direction = ParameterDirection.Input;
                parSmpP.IsNullable = true;
                parSmpP.Value = SmpP;
                cmd.Parameters.Add(parSmpP);

                // Example: MopA = 4294967295 arrives as 4294967295, where reading the same 32 bits
                // as a signed Int would give -1. MopC takes the same path.
                SqlParameter parMopA = new SqlParameter("@MopA", SqlDbType.BigInt);
                parMopA.Direction = ParameterDirection.Input;
                parMopA.IsNullable = true;
                parMopA.Value = MopA;
                cmd.Parameters.Add(parMopA);

                SqlParameter parMopC = new SqlParameter("@MopC", SqlDbType.BigInt);
                parMopC.Direction = ParameterDirection.Input;
                parMopC.IsNullable = true;
                parMopC.Value = MopC;
                cmd.Parameters.Add(parMopC);

                // Single values are sent as SQL Float, which is double precision, so every Single
                // widens without loss.
                SqlParameter parIscM_DifP_XmtL = new SqlParameter("@IscM_DifP_XmtL", SqlDbType.Float);
                parIscM_DifP_XmtL.Direction = ParameterDirection.Input;
                parIscM_DifP_XmtL.IsNullable = true;
                // SQL Float cannot hold NaN or infinity. A Single such as float.NaN passed here or
                // in any other Float parameter makes ExecuteNonQuery fail and Merge return -1;
                // null is the way to send no value.
                parIscM_DifP_XmtL.Value = IscM_DifP_XmtL;
                cmd.Parameters.Add(parIscM_DifP_XmtL);

                SqlParameter parIscM_DifP_XmtH = new SqlParameter("@IscM_DifP_XmtH", SqlDbType.Float);
                parIscM_DifP_XmtH.Direction = ParameterDirection.Input;
                parIscM_DifP_XmtH.IsNullable = true;
                parIscM_DifP_XmtH.Value = IscM_DifP_XmtH;
                cmd.Parameters.Add(parIscM_DifP_XmtH);

                SqlParameter parIscM_DifP_RngL = new SqlParameter("@IscM_DifP_RngL", SqlDbType.Float);
                parIscM_DifP_RngL.Direction = ParameterDirection.Input;
                parIscM_DifP_RngL.IsNullable = true;
                parIscM_DifP_RngL.Value = IscM_DifP_RngL;
                cmd.Parameters.Add(parIscM_DifP_RngL);

                SqlParameter parIscM_DifP_RngH = new SqlParameter("@IscM_DifP_RngH", SqlDbType.Float);
                parIscM_DifP_RngH.Direction = ParameterDirection.Input;
                parIscM_DifP_RngH.IsNullable = true;
                parIscM_DifP_RngH.Value = IscM_DifP_RngH;
                cmd.Parameters.Add(parIscM_DifP_RngH);

                SqlParameter parIscM_DifP_ThrL = new SqlParameter("@IscM_DifP_ThrL", SqlDbType.Float);
                parIscM_DifP_ThrL.Direction = ParameterDirection.Input;
                parIscM_DifP_ThrL.IsNullable = true;
                parIscM_DifP_ThrL.Value = IscM_DifP_ThrL;
                cmd.Parameters.Add(parIscM_DifP_ThrL);

                SqlParameter parIscM_DifP_ThrH = new SqlParameter("@IscM_DifP_ThrH", SqlDbType.Float);
                parIscM_DifP_ThrH.Direction = ParameterDirection.Input;
                parIscM_DifP_ThrH.IsNullable = true;
                parIscM_DifP_ThrH.Value = IscM_DifP_ThrH;
                cmd.Parameters.Add(parIscM_DifP_ThrH);

                SqlParameter parIscM_DifP_Opts = new SqlParameter("@IscM_DifP_Opts", SqlDbType.BigInt);
                parIscM_DifP_Opts.Direction = ParameterDirection.Input;
                parIscM_DifP_Opts.IsNullable = true;
                parIscM_DifP_Opts.Value = IscM_DifP_Opts;
                // Example: an Opts value of 2147483648, the UInt32 with only its highest bit set,
                // would read as -2147483648 if forced into 32 signed bits, but as BigInt it
                // arrives as 2147483648.
                cmd.Parameters.Add(parIscM_DifP_Opts);

                SqlParameter parIscM_DifP_Calb = new SqlParameter("@IscM_DifP_Calb", SqlDbType.Float);
                parIscM_DifP_Calb.Direction = ParameterDirection.Input;
                parIscM_DifP_Calb.IsNullable = true;
                parIscM_DifP_Calb.Value = IscM_DifP_Calb;
                cmd.Parameters.Add(parIscM_DifP_Calb);

                // The Temp, Pres, DnsF and Wtrc blocks that follow repeat the DifP block exactly:
                // six Float values, XmtL, XmtH, RngL, RngH, ThrL and ThrH, then Opts as BigInt and
                // Calb as Float. Keeping the five blocks alike in the signature, in these
                // parameters and in the log text keeps each group's eight values consistent.
                SqlParameter parIscM_Temp_XmtL = new SqlParameter("@IscM_Temp_XmtL", SqlDbType.Float);
                parIscM_Temp_XmtL.Direction = ParameterDirection.Input;
                parIscM_Temp_XmtL.IsNullable = true;
                parIscM_Temp_XmtL.Value = IscM_Temp_XmtL;
                cmd.Parameters.Add(parIscM_Temp_XmtL);

                SqlParameter parIscM_Temp_XmtH = new SqlParameter("@IscM_Temp_XmtH", SqlDbType.Float);
                parIscM_Temp_XmtH.Direction = ParameterDirection.Input;
                parIscM_Temp_XmtH.IsNullable = true;
                parIscM_Temp_XmtH.Value = IscM_Temp_XmtH;
                cmd.Parameters.Add(parIscM_Temp_XmtH);

                SqlParameter parIscM_Temp_RngL = new SqlParameter("@IscM_Temp_RngL", SqlDbType.Float);
                parIscM_Temp_RngL.Direction = ParameterDirection.Input;
                parIscM_Temp_RngL.IsNullable = true;
                parIscM_Temp_RngL.Value = IscM_Temp_RngL;
                cmd.Parameters.Add(parIscM_Temp_RngL);

                SqlParameter parIscM_Temp_RngH = new SqlParameter("@IscM_Temp_RngH", SqlDbType.Float);
                parIscM_Temp_RngH.Direction = ParameterDirection.Input;
                parIscM_Temp_RngH.IsNullable = true;
                parIscM_Temp_RngH.Value = IscM_Temp_RngH;
                cmd.Parameters.Add(parIscM_Temp_RngH);

                SqlParameter parIscM_Temp_ThrL = new SqlParameter("@IscM_Temp_ThrL", SqlDbType.Float);
                parIscM_Temp_ThrL.Direction = ParameterDirection.Input;
                parIscM_Temp_ThrL.IsNullable = true;
                parIscM_Temp_ThrL.Value = IscM_Temp_ThrL;
                cmd.Parameters.Add(parIscM_Temp_ThrL);

                SqlParameter parIscM_Temp_ThrH = new SqlParameter("@IscM_Temp_ThrH", SqlDbType.Float);
                parIscM_Temp_ThrH.Direction = ParameterDirection.Input;
                parIscM_Temp_ThrH.IsNullable = true;
                parIscM_Temp_ThrH.Value = IscM_Temp_ThrH;
                cmd.Parameters.Add(parIscM_Temp_ThrH);

                SqlParameter parIscM_Temp_Opts = new SqlParameter("@IscM_Temp_Opts", SqlDbType.BigInt);
                parIscM_Temp_Opts.Direction = ParameterDirection.Input;
                parIscM_Temp_Opts.IsNullable = true;
                parIscM_Temp_Opts.Value = IscM_Temp_Opts;
                cmd.Parameters.Add(parIscM_Temp_Opts);

                SqlParameter parIscM_Temp_Calb = new SqlParameter("@IscM_Temp_Calb", SqlDbType.Float);
                parIscM_Temp_Calb.Direction = ParameterDirection.Input;
                parIscM_Temp_Calb.IsNullable = true;
                parIscM_Temp_Calb.Value = IscM_Temp_Calb;
                cmd.Parameters.Add(parIscM_Temp_Calb);

                SqlParameter parIscM_Pres_XmtL = new SqlParameter("@IscM_Pres_XmtL", SqlDbType.Float);
                parIscM_Pres_XmtL.Direction = ParameterDirection.Input;
                parIscM_Pres_XmtL.IsNullable = true;
                parIscM_Pres_XmtL.Value = IscM_Pres_XmtL;
                cmd.Parameters.Add(parIscM_Pres_XmtL);

                SqlParameter parIscM_Pres_XmtH = new SqlParameter("@IscM_Pres_XmtH", SqlDbType.Float);
                parIscM_Pres_XmtH.Direction = ParameterDirection.Input;
                parIscM_Pres_XmtH.IsNullable = true;
                parIscM_Pres_XmtH.Value = IscM_Pres_XmtH;
                cmd.Parameters.Add(parIscM_Pres_XmtH);

                SqlParameter parIscM_Pres_RngL = new SqlParameter("@IscM_Pres_RngL", SqlDbType.Float);
                parIscM_Pres_RngL.Direction = ParameterDirection.Input;
                parIscM_Pres_RngL.IsNullable = true;
                parIscM_Pres_RngL.Value = IscM_Pres_RngL;
                cmd.Parameters.Add(parIscM_Pres_RngL);

                SqlParameter parIscM_Pres_RngH = new SqlParameter("@IscM_Pres_RngH", SqlDbType.Float);
                parIscM_Pres_RngH.Direction = ParameterDirection.Input;
                parIscM_Pres_RngH.IsNullable = true;
                parIscM_Pres_RngH.Value = IscM_Pres_RngH;
                cmd.Parameters.Add(parIscM_Pres_RngH);

                SqlParameter parIscM_Pres_ThrL = new SqlParameter("@IscM_Pres_ThrL", SqlDbType.Float);
                parIscM_Pres_ThrL.Direction = ParameterDirection.Input;
                parIscM_Pres_ThrL.IsNullable = true;
                parIscM_Pres_ThrL.Value = IscM_Pres_ThrL;
                cmd.Parameters.Add(parIscM_Pres_ThrL);

                SqlParameter parIscM_Pres_ThrH = new SqlParameter("@IscM_Pres_ThrH", SqlDbType.Float);
                parIscM_Pres_ThrH.Direction = ParameterDirection.Input;
                parIscM_Pres_ThrH.IsNullable = true;
                parIscM_Pres_ThrH.Value = IscM_Pres_ThrH;
                cmd.Parameters.Add(parIscM_Pres_ThrH);

                SqlParameter parIscM_Pres_Opts = new SqlParameter("@IscM_Pres_Opts", SqlDbType.BigInt);
                parIscM_Pres_Opts.Direction = ParameterDirection.Input;
                parIscM_Pres_Opts.IsNullable = true;
                parIscM_Pres_Opts.Value = IscM_Pres_Opts;
                cmd.Parameters.Add(parIscM_Pres_Opts);

                SqlParameter parIscM_Pres_Calb = new SqlParameter("@IscM_Pres_Calb", SqlDbType.Float);
                parIscM_Pres_Calb.Direction = ParameterDirection.Input;
                parIscM_Pres_Calb.IsNullable = true;
                parIscM_Pres_Calb.Value = IscM_Pres_Calb;
                cmd.Parameters.Add(parIscM_Pres_Calb);

                SqlParameter parIscM_DnsF_XmtL = new SqlParameter("@IscM_DnsF_XmtL", SqlDbType.Float);
                parIscM_DnsF_XmtL.Direction = ParameterDirection.Input;
                parIscM_DnsF_XmtL.IsNullable = true;
                parIscM_DnsF_XmtL.Value = IscM_DnsF_XmtL;
                cmd.Parameters.Add(parIscM_DnsF_XmtL);

                SqlParameter parIscM_DnsF_XmtH = new SqlParameter("@IscM_DnsF_XmtH", SqlDbType.Float);
                parIscM_DnsF_XmtH.Direction = ParameterDirection.Input;
                parIscM_DnsF_XmtH.IsNullable = true;
                parIscM_DnsF_XmtH.Value = IscM_DnsF_XmtH;
                cmd.Parameters.Add(parIscM_DnsF_XmtH);

                SqlParameter parIscM_DnsF_RngL = new SqlParameter("@IscM_DnsF_RngL", SqlDbType.Float);
                parIscM_DnsF_RngL.Direction = ParameterDirection.Input;
                parIscM_DnsF_RngL.IsNullable = true;
                parIscM_DnsF_RngL.Value = IscM_DnsF_RngL;
                cmd.Parameters.Add(parIscM_DnsF_RngL);

                SqlParameter parIscM_DnsF_RngH = new SqlParameter("@IscM_DnsF_RngH", SqlDbType.Float);
                parIscM_DnsF_RngH.Direction = ParameterDirection.Input;
                parIscM_DnsF_RngH.IsNullable = true;
                parIscM_DnsF_RngH.Value = IscM_DnsF_RngH;
                cmd.Parameters.Add(parIscM_DnsF_RngH);

                SqlParameter parIscM_DnsF_ThrL = new SqlParameter("@IscM_DnsF_ThrL", SqlDbType.Float);
                parIscM_DnsF_ThrL.Direction = ParameterDirection.Input;
                parIscM_DnsF_ThrL.IsNullable = true;
                parIscM_DnsF_ThrL.Value = IscM_DnsF_ThrL;
                cmd.Parameters.Add(parIscM_DnsF_ThrL);

                SqlParameter parIscM_DnsF_ThrH = new SqlParameter("@IscM_DnsF_ThrH", SqlDbType.Float);
                parIscM_DnsF_ThrH.Direction = ParameterDirection.Input;
                parIscM_DnsF_ThrH.IsNullable = true;
                parIscM_DnsF_ThrH.Value = IscM_DnsF_ThrH;
                cmd.Parameters.Add(parIscM_DnsF_ThrH);

                SqlParameter parIscM_DnsF_Opts = new SqlParameter("@IscM_DnsF_Opts", SqlDbType.BigInt);
                parIscM_DnsF_Opts.Direction = ParameterDirection.Input;
                parIscM_DnsF_Opts.IsNullable = true;
                parIscM_DnsF_Opts.Value = IscM_DnsF_Opts;
                cmd.Parameters.Add(parIscM_DnsF_Opts);

                SqlParameter parIscM_DnsF_Calb = new SqlParameter("@IscM_DnsF_Calb", SqlDbType.Float);
                parIscM_DnsF_Calb.Direction = ParameterDirection.Input;
                parIscM_DnsF_Calb.IsNullable = true;
                parIscM_DnsF_Calb.Value = IscM_DnsF_Calb;
                cmd.Parameters.Add(parIscM_DnsF_Calb);

                SqlParameter parIscM_Wtrc_XmtL = new SqlParameter("@IscM_Wtrc_XmtL", SqlDbType.Float);
                parIscM_Wtrc_XmtL.Direction = ParameterDirection.Input;
                parIscM_Wtrc_XmtL.IsNullable = true;
                parIscM_Wtrc_XmtL.Value = IscM_Wtrc_XmtL;
                cmd.Parameters.Add(parIscM_Wtrc_XmtL);

                SqlParameter parIscM_Wtrc_XmtH = new SqlParameter("@IscM_Wtrc_XmtH", SqlDbType.Float);
                parIscM_Wtrc_XmtH.Direction = ParameterDirection.Input;
                parIscM_Wtrc_XmtH.IsNullable = true;
                parIscM_Wtrc_XmtH.Value = IscM_Wtrc_XmtH;
                cmd.Parameters.Add(parIscM_Wtrc_XmtH);

                SqlParameter parIscM_Wtrc_RngL = new SqlParameter("@IscM_Wtrc_RngL", SqlDbType.Float);
                parIscM_Wtrc_RngL.Direction = ParameterDirection.Input;
                parIscM_Wtrc_RngL.IsNullable = true;
                parIscM_Wtrc_RngL.Value = IscM_Wtrc_RngL;
                cmd.Parameters.Add(parIscM_Wtrc_RngL);

                SqlParameter parIscM_Wtrc_RngH = new SqlParameter("@IscM_Wtrc_RngH", SqlDbType.Float);
                parIscM_Wtrc_RngH.Direction = ParameterDirection.Input;
                parIscM_Wtrc_RngH.IsNullable = true;
                parIscM_Wtrc_RngH.Value = IscM_Wtrc_RngH;
                cmd.Parameters.Add(parIscM_Wtrc_RngH);

                SqlParameter parIscM_Wtrc_ThrL = new SqlParameter("@IscM_Wtrc_ThrL", SqlDbType.Float);
                parIscM_Wtrc_ThrL.Direction = ParameterDirection.Input;
                parIscM_Wtrc_ThrL.IsNullable = true;
                parIscM_Wtrc_ThrL.Value = IscM_Wtrc_ThrL;
                cmd.Parameters.Add(parIscM_Wtrc_ThrL);

                SqlParameter parIscM_Wtrc_ThrH = new SqlParameter("@IscM_Wtrc_ThrH", SqlDbType.Float);
                parIscM_Wtrc_ThrH.Direction = ParameterDirection.Input;
                parIscM_Wtrc_ThrH.IsNullable = true;
                parIscM_Wtrc_ThrH.Value = IscM_Wtrc_ThrH;
                cmd.Parameters.Add(parIscM_Wtrc_ThrH);

                SqlParameter parIscM_Wtrc_Opts = new SqlParameter("@IscM_Wtrc_Opts", SqlDbType.BigInt);
                parIscM_Wtrc_Opts.Direction = ParameterDirection.Input;
                parIscM_Wtrc_Opts.IsNullable = true;
                parIscM_Wtrc_Opts.Value = IscM_Wtrc_Opts;
                cmd.Parameters.Add(parIscM_Wtrc_Opts);

                SqlParameter parIscM_Wtrc_Calb = new SqlParameter("@IscM_Wtrc_Calb", SqlDbType.Float);
                parIscM_Wtrc_Calb.Direction = ParameterDirection.Input;
                parIscM_Wtrc_Calb.IsNullable = true;
                parIscM_Wtrc_Calb.Value = IscM_Wtrc_Calb;
                cmd.Parameters.Add(parIscM_Wtrc_Calb);

                SqlParameter parXmLk = new SqlParameter("@XmLk", SqlDbType.Int);
                parXmLk.Direction = ParameterDirection.Input;
                parXmLk.IsNullable = true;
                parXmLk.Value = XmLk;
                cmd.Parameters.Add(parXmLk);

                SqlParameter parRaOp = new SqlParameter("@RaOp", SqlDbType.Int);
                parRaOp.Direction = ParameterDirection.Input;
                parRaOp.IsNullable = true;
                parRaOp.Value = RaOp;
                cmd.Parameters.Add(parRaOp);

                // RaSl0 to RaSl3 are four separate Int parameters, and this code checks no link
                // between them. Each one can be null while the others carry values.
                SqlParameter parRaSl0 = new SqlParameter("@RaSl0", SqlDbType.Int);
                parRaSl0.Direction = ParameterDirection.Input;
                parRaSl0.IsNullable = true;
                parRaSl0.Value = RaSl0;
                cmd.Parameters.Add(parRaSl0);

                SqlParameter parRaSl1 = new SqlParameter("@RaSl1", SqlDbType.Int);
                parRaSl1.Direction = ParameterDirection.Input;
                parRaSl1.IsNullable = true;
                parRaSl1.Value = RaSl1;
                cmd.Parameters.Add(parRaSl1);

                SqlParameter parRaSl2 = new SqlParameter("@RaSl2", SqlDbType.Int);
                parRaSl2.Direction = ParameterDirection.Input;
                parRaSl2.IsNullable = true;
                parRaSl2.Value = RaSl2;
                cmd.Parameters.Add(parRaSl2);

                SqlParameter parRaSl3 = new SqlParameter("@RaSl3", SqlDbType.Int);
                parRaSl3.Direction = ParameterDirection.Input;
                parRaSl3.IsNullable = true;
                parRaSl3.Value = RaSl3;
                cmd.Parameters.Add(parRaSl3);

                // SqlClient sizes this parameter from the string it receives. If the procedure
                // declares @SmAl with a shorter length, SQL Server cuts the value to that length
                // without raising an error, so an overlong string is stored shortened. The same
                // holds for CmAl, Mtag, the DvId strings and NKfc.
                SqlParameter parSmAl = new SqlParameter("@SmAl", SqlDbType.NVarChar);
                parSmAl.Direction = ParameterDirection.Input;
                parSmAl.IsNullable = true;
                parSmAl.Value = SmAl;
                cmd.Parameters.Add(parSmAl);

                SqlParameter parCmAl = new SqlParameter("@CmAl", SqlDbType.NVarChar);
                parCmAl.Direction = ParameterDirection.Input;
                parCmAl.IsNullable = true;
                parCmAl.Value = CmAl;
                cmd.Parameters.Add(parCmAl);

                // A UInt16 is at most 65535, so it fits SQL Int.
                SqlParameter parNmet = new SqlParameter("@Nmet", SqlDbType.Int);
                parNmet.Direction = ParameterDirection.Input;
                parNmet.IsNullable = true;
                parNmet.Value = Nmet;
                cmd.Parameters.Add(parNmet);

                // Cmap is an Int64, and BigInt has the same range. It is the only Nullable here
                // sent as BigInt without being unsigned.
                SqlParameter parCmap = new SqlParameter("@Cmap", SqlDbType.BigInt);
                parCmap.Direction = ParameterDirection.Input;
                parCmap.IsNullable = true;
                parCmap.Value = Cmap;
                cmd.Parameters.Add(parCmap);

                SqlParameter parDmtT = new SqlParameter("@DmtT", SqlDbType.Int);
                parDmtT.Direction = ParameterDirection.Input;
                parDmtT.IsNullable = true;
                parDmtT.Value = DmtT;
                cmd.Parameters.Add(parDmtT);

                // The DmtC block is fifteen Float values, from CalT to p_14, added in signature
                // order. Dtcf sits between p_13 and p_14 in the signature, in these parameters and
                // in the log text alike.
                SqlParameter parDmtC_CalT = new SqlParameter("@DmtC_CalT", SqlDbType.Float);
                parDmtC_CalT.Direction = ParameterDirection.Input;
                parDmtC_CalT.IsNullable = true;
                parDmtC_CalT.Value = DmtC_CalT;
                cmd.Parameters.Add(parDmtC_CalT);

                SqlParameter parDmtC_CalP = new SqlParameter("@DmtC_CalP", SqlDbType.Float);
                parDmtC_CalP.Direction = ParameterDirection.Input;
                parDmtC_CalP.IsNullable = true;
                parDmtC_CalP.Value = DmtC_CalP;
                cmd.Parameters.Add(parDmtC_CalP);

                SqlParameter parDmtC_K0 = new SqlParameter("@DmtC_K0", SqlDbType.Float);
                parDmtC_K0.Direction = ParameterDirection.Input;
                parDmtC_K0.IsNullable = true;
                parDmtC_K0.Value = DmtC_K0;
                cmd.Parameters.Add(parDmtC_K0);

                SqlParameter parDmtC_K1 = new SqlParameter("@DmtC_K1", SqlDbType.Float);
                parDmtC_K1.Direction = ParameterDirection.Input;
                parDmtC_K1.IsNullable = true;
                parDmtC_K1.Value = DmtC_K1;
                cmd.Parameters.Add(parDmtC_K1);

                SqlParameter parDmtC_K2 = new SqlParameter("@DmtC_K2", SqlDbType.Float);
                parDmtC_K2.Direction = ParameterDirection.Input;
                parDmtC_K2.IsNullable = true;
                parDmtC_K2.Value = DmtC_K2;
                cmd.Parameters.Add(parDmtC_K2);

                SqlParameter parDmtC_K18 = new SqlParameter("@DmtC_K18", SqlDbType.Float);
                parDmtC_K18.Direction = ParameterDirection.Input;
                parDmtC_K18.IsNullable = true;
                parDmtC_K18.Value = DmtC_K18;
                cmd.Parameters.Add(parDmtC_K18);

                SqlParameter parDmtC_K19 = new SqlParameter("@DmtC_K19", SqlDbType.Float);
                parDmtC_K19.Direction = ParameterDirection.Input;
                parDmtC_K19.IsNullable = true;
                parDmtC_K19.Value = DmtC_K19;
                cmd.Parameters.Add(parDmtC_K19);

                SqlParameter parDmtC_K20a = new SqlParameter("@DmtC_K20a", SqlDbType.Float);
                parDmtC_K20a.Direction = ParameterDirection.Input;
                parDmtC_K20a.IsNullable = true;
                parDmtC_K20a.Value = DmtC_K20a;
                cmd.Parameters.Add(parDmtC_K20a);

                SqlParameter parDmtC_K20b = new SqlParameter("@DmtC_K20b", SqlDbType.Float);
                parDmtC_K20b.Direction = ParameterDirection.Input;
                parDmtC_K20b.IsNullable = true;
                parDmtC_K20b.Value = DmtC_K20b;
                cmd.Parameters.Add(parDmtC_K20b);

                SqlParameter parDmtC_K21a = new SqlParameter("@DmtC_K21a", SqlDbType.Float);
                parDmtC_K21a.Direction = ParameterDirection.Input;
                parDmtC_K21a.IsNullable = true;
                parDmtC_K21a.Value = DmtC_K21a;
                cmd.Parameters.Add(parDmtC_K21a);

                SqlParameter parDmtC_K21b = new SqlParameter("@DmtC_K21b", SqlDbType.Float);
                parDmtC_K21b.Direction = ParameterDirection.Input;
                parDmtC_K21b.IsNullable = true;
                parDmtC_K21b.Value = DmtC_K21b;
                cmd.Parameters.Add(parDmtC_K21b);

                SqlParameter parDmtC_p_12 = new SqlParameter("@DmtC_p_12", SqlDbType.Float);
                parDmtC_p_12.Direction = ParameterDirection.Input;
                parDmtC_p_12.IsNullable = true;
                parDmtC_p_12.Value = DmtC_p_12;
                cmd.Parameters.Add(parDmtC_p_12);

                SqlParameter parDmtC_p_13 = new SqlParameter("@DmtC_p_13", SqlDbType.Float);
                parDmtC_p_13.Direction = ParameterDirection.Input;
                parDmtC_p_13.IsNullable = true;
                parDmtC_p_13.Value = DmtC_p_13;
                cmd.Parameters.Add(parDmtC_p_13);

                SqlParameter parDmtC_Dtcf = new SqlParameter("@DmtC_Dtcf", SqlDbType.Float);
                parDmtC_Dtcf.Direction = ParameterDirection.Input;
                parDmtC_Dtcf.IsNullable = true;
                parDmtC_Dtcf.Value = DmtC_Dtcf;
                cmd.Parameters.Add(parDmtC_Dtcf);

                SqlParameter parDmtC_p_14 = new SqlParameter("@DmtC_p_14", SqlDbType.Float);
                parDmtC_p_14.Direction = ParameterDirection.Input;
                parDmtC_p_14.IsNullable = true;
                parDmtC_p_14.Value = DmtC_p_14;
                cmd.Parameters.Add(parDmtC_p_14);

                // Arvr_Ms, Arvr_Eg, Arvr_Vl, Plrv and Mprv are the last five UInt32 values, all
                // sent as BigInt. A value of 0 is sent as the number 0, not NULL, because only a
                // Nullable without a value becomes NULL.
                SqlParameter parArvr_Ms = new SqlParameter("@Arvr_Ms", SqlDbType.BigInt);
                parArvr_Ms.Direction = ParameterDirection.Input;
                parArvr_Ms.IsNullable = true;
                parArvr_Ms.Value = Arvr_Ms;
                cmd.Parameters.Add(parArvr_Ms);

                SqlParameter parArvr_Eg = new SqlParameter("@Arvr_Eg", SqlDbType.BigInt);
                parArvr_Eg.Direction = ParameterDirection.Input;
                parArvr_Eg.IsNullable = true;
                parArvr_Eg.Value = Arvr_Eg;
                cmd.Parameters.Add(parArvr_Eg);

                SqlParameter parArvr_Vl = new SqlParameter("@Arvr_Vl", SqlDbType.BigInt);
                parArvr_Vl.Direction = ParameterDirection.Input;
                parArvr_Vl.IsNullable = true;
                parArvr_Vl.Value = Arvr_Vl;
                cmd.Parameters.Add(parArvr_Vl);

                SqlParameter parPlrv = new SqlParameter("@Plrv", SqlDbType.BigInt);
                parPlrv.Direction = ParameterDirection.Input;
                parPlrv.IsNullable = true;
                parPlrv.Value = Plrv;
                cmd.Parameters.Add(parPlrv);

                SqlParameter parMprv = new SqlParameter("@Mprv", SqlDbType.BigInt);
                parMprv.Direction = ParameterDirection.Input;
                parMprv.IsNullable = true;
                parMprv.Value = Mprv;
                cmd.Parameters.Add(parMprv);

                SqlParameter parLptT = new SqlParameter("@LptT", SqlDbType.Int);
                parLptT.Direction = ParameterDirection.Input;
                parLptT.IsNullable = true;
                parLptT.Value = LptT;
                cmd.Parameters.Add(parLptT);

                SqlParameter parLptC = new SqlParameter("@LptC", SqlDbType.Int);
                parLptC.Direction = ParameterDirection.Input;
                parLptC.IsNullable = true;
                parLptC.Value = LptC;
                cmd.Parameters.Add(parLptC);

                SqlParameter parPhdv = new SqlParameter("@Phdv", SqlDbType.Int);
                parPhdv.Direction = ParameterDirection.Input;
                parPhdv.IsNullable = true;
                parPhdv.Value = Phdv;
                cmd.Parameters.Add(parPhdv);

                // Mrfc_RefT and Mrfc_RefP reach the procedure as NULL when null and as the number
                // 0 when 0, so the procedure receives those two cases as different values.
                SqlParameter parMrfc_RefT = new SqlParameter("@Mrfc_RefT", SqlDbType.Float);
                parMrfc_RefT.Direction = ParameterDirection.Input;
                parMrfc_RefT.IsNullable = true;
                parMrfc_RefT.Value = Mrfc_RefT;
                cmd.Parameters.Add(parMrfc_RefT);


                SqlParameter parMrfc_RefP = new SqlParameter("@Mrfc_RefP", SqlDbType.Float);
                parMrfc_RefP.Direction = ParameterDirection.Input;
                parMrfc_RefP.IsNullable = true;
                parMrfc_RefP.Value = Mrfc_RefP;
                cmd.Parameters.Add(parMrfc_RefP);

                // The PrmM block is eight Float values, OrfT through Vdcf. As with every Single
                // here, the value sent is the Single's exact widened double, so 0.1f arrives as
                // 0.100000001490116 rather than 0.1.
                SqlParameter parPrmM_OrfT = new SqlParameter("@PrmM_OrfT", SqlDbType.Float);
                parPrmM_OrfT.Direction = ParameterDirection.Input;
                parPrmM_OrfT.IsNullable = true;
                parPrmM_OrfT.Value = PrmM_OrfT;
                cmd.Parameters.Add(parPrmM_OrfT);

                SqlParameter parPrmM_OrfD = new SqlParameter("@PrmM_OrfD", SqlDbType.Float);
                parPrmM_OrfD.Direction = ParameterDirection.Input;
                parPrmM_OrfD.IsNullable = true;
                parPrmM_OrfD.Value = PrmM_OrfD;
                cmd.Parameters.Add(parPrmM_OrfD);

                SqlParameter parPrmM_OrfA = new SqlParameter("@PrmM_OrfA", SqlDbType.Float);
                parPrmM_OrfA.Direction = ParameterDirection.Input;
                parPrmM_OrfA.IsNullable = true;
                parPrmM_OrfA.Value = PrmM_OrfA;
                cmd.Parameters.Add(parPrmM_OrfA);

                SqlParameter parPrmM_TubT = new SqlParameter("@PrmM_TubT", SqlDbType.Float);
                parPrmM_TubT.Direction = ParameterDirection.Input;
                parPrmM_TubT.IsNullable = true;
                parPrmM_TubT.Value = PrmM_TubT;
                cmd.Parameters.Add(parPrmM_TubT);

                SqlParameter parPrmM_TubD = new SqlParameter("@PrmM_TubD", SqlDbType.Float);
                parPrmM_TubD.Direction = ParameterDirection.Input;
                parPrmM_TubD.IsNullable = true;
                parPrmM_TubD.Value = PrmM_TubD;
                cmd.Parameters.Add(parPrmM_TubD);

                SqlParameter parPrmM_TubA = new SqlParameter("@PrmM_TubA", SqlDbType.Float);
                parPrmM_TubA.Direction = ParameterDirection.Input;
                parPrmM_TubA.IsNullable = true;
                parPrmM_TubA.Value = PrmM_TubA;
                cmd.Parameters.Add(parPrmM_TubA);

                SqlParameter parPrmM_Pift = new SqlParameter("@PrmM_Pift", SqlDbType.Float);
                parPrmM_Pift.Direction = ParameterDirection.Input;
                parPrmM_Pift.IsNullable = true;
                parPrmM_Pift.Value = PrmM_Pift;
                cmd.Parameters.Add(parPrmM_Pift);

                SqlParameter parPrmM_Vdcf = new SqlParameter("@PrmM_Vdcf", SqlDbType.Float);
                parPrmM_Vdcf.Direction = ParameterDirection.Input;
                parPrmM_Vdcf.IsNullable = true;
                parPrmM_Vdcf.Value = PrmM_Vdcf;
                cmd.Parameters.Add(parPrmM_Vdcf);

                // DvId_Kind through DvId_Size and NKfc close the parameter list as six NVarChar
                // values. With Mtag, SmAl and CmAl that makes nine strings, and the loop below
                // sends each null one as NULL.
                SqlParameter parDvId_Kind = new SqlParameter("@DvId_Kind", SqlDbType.NVarChar);
                parDvId_Kind.Direction = ParameterDirection.Input;
                parDvId_Kind.IsNullable = true;
                parDvId_Kind.Value = DvId_Kind;
                cmd.Parameters.Add(parDvId_Kind);

                SqlParameter parDvId_Makr = new SqlParameter("@DvId_Makr", SqlDbType.NVarChar);
                parDvId_Makr.Direction = ParameterDirection.Input;
                parDvId_Makr.IsNullable = true;
                parDvId_Makr.Value = DvId_Makr;
                cmd.Parameters.Add(parDvId_Makr);

                SqlParameter parDvId_Modl = new SqlParameter("@DvId_Modl", SqlDbType.NVarChar);
                parDvId_Modl.Direction = ParameterDirection.Input;
                parDvId_Modl.IsNullable = true;
                parDvId_Modl.Value = DvId_Modl;
                cmd.Parameters.Add(parDvId_Modl);

                SqlParameter parDvId_SrlN = new SqlParameter("@DvId_SrlN", SqlDbType.NVarChar);
                parDvId_SrlN.Direction = ParameterDirection.Input;
                parDvId_SrlN.IsNullable = true;
                parDvId_SrlN.Value = DvId_SrlN;
                cmd.Parameters.Add(parDvId_SrlN);

                SqlParameter parDvId_Size = new SqlParameter("@DvId_Size", SqlDbType.NVarChar);
                parDvId_Size.Direction = ParameterDirection.Input;
                parDvId_Size.IsNullable = true;
                parDvId_Size.Value = DvId_Size;
                cmd.Parameters.Add(parDvId_Size);

                SqlParameter parNKfc = new SqlParameter("@NKfc", SqlDbType.NVarChar);
                parNKfc.Direction = ParameterDirection.Input;
                parNKfc.IsNullable = true;
                parNKfc.Value = NKfc;
                cmd.Parameters.Add(parNKfc);

                // Values that are still null are sent as DBNull so the procedure receives NULL.
                foreach (SqlParameter par in cmd.Parameters)
                {
                    // par.Value is typed object, so this is a reference test. A boxed Nullable
                    // without a value and a null string are null here, while a boxed zero or an
                    // empty string is not. Example: CkAM = 0 is sent as 0, and CkAM = null becomes
                    // NULL.
                    if (par.Value == null)
                    {
                        // A parameter left with a null Value is treated by SqlClient as not
                        // supplied, so the procedure would fall back to that parameter's declared
                        // default or fail with a missing-parameter error. DBNull makes it an
                        // explicit NULL.
                        par.Value = DBNull.Value;
                    }
                }

                // Create a output parameter for the return value of
                // the stored procedure.
                SqlParameter parSynchronisationID = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                // The return-value parameter is added after the loop, so the loop never sees it.
                // Its name is not matched against the procedure, because a ReturnValue parameter
                // only receives the status the procedure ends with.
                parSynchronisationID.Direction = ParameterDirection.ReturnValue;
                // The count of affected rows that ExecuteNonQuery returns is discarded; Merge's
                // result comes only from the return value. A procedure error raised as a
                // SqlException lands in the catch below, so the caller sees -1 instead.
                cmd.ExecuteNonQuery();
                // Value is read only after ExecuteNonQuery has returned, since that is when
                // SqlClient fills in ReturnValue parameters.
                intSynchronisationID = Convert.ToInt64(parSynchronisationID.Value);
            }
            catch (Exception ex)
            {
                // -1 is the failure sentinel, kept distinct from the starting value of 0 that
                // intSynchronisationID holds before the call.
                intSynchronisationID = -1;
                // This log format uses dashes, while Get uses "/". In a .NET custom format "/" is
                // the culture's date separator, so the two logs can render dates differently.
                String strDateTime = McfgDateTime.ToString("yyyy-MM-dd HH:mm:ss");
                // Arguments are logged in signature order. Nullable numbers without a value print
                // as NULL. Strings are concatenated as they are, so a null string and an empty
                // string both show as nothing. Numbers use the current culture, so in some
                // cultures a decimal comma can blend with the ", " separators. Adding a parameter
                // to Merge means adding it here as well.
                String strLogText = "WELBERIA.Mcfg.Merge(" +
                  SiteID.ToString() + ", " + MeterID.ToString() + ", " + strDateTime + ", " + QualityID.ToString() + ", " +
                  ((!Mtr1.HasValue) ? "NULL" : Mtr1.ToString()) + ", " +
                  ((!Mstt.HasValue) ? "NULL" : Mstt.ToString()) + ", " +
                  ((!AcS0.HasValue) ? "NULL" : AcS0.ToString()) + ", " +
                  ((!MSgl.HasValue) ? "NULL" : MSgl.ToString()) + ", " +
                  ((!ClbA.HasValue) ? "NULL" : ClbA.ToString()) + ", " +
                  ((!ClbM.HasValue) ? "NULL" : ClbM.ToString()) + ", " +
                  ((!RkSl_Dy.HasValue) ? "NULL" : RkSl_Dy.ToString()) + ", " +
                  ((!RkSl_Hr.HasValue) ? "NULL" : RkSl_Hr.ToString()) + ", " +
                  ((!CkAM.HasValue) ? "NULL" : CkAM.ToString()) + ", " +
                  Mtag + ", " +
                  ((!Mtyp.HasValue) ? "NULL" : Mtyp.ToString()) + ", " +
                  ((!PrdG.HasValue) ? "NULL" : PrdG.ToString()) + ", " +
                  ((!UnCf_Pi.HasValue) ? "NULL" : UnCf_Pi.ToString()) + ", " +
                  ((!UnCf_Ms.HasValue) ? "NULL" : UnCf_Ms.ToString()) + ", " +
                  ((!UnCf_Eg.HasValue) ? "NULL" : UnCf_Eg.ToString()) + ", " +
                  ((!UnCf_Vl.HasValue) ? "NULL" : UnCf_Vl.ToString()) + ", " +
                  ((!Eopd_Dy.HasValue) ? "NULL" : Eopd_Dy.ToString()) + ", " +
                  ((!Eopd_Hr.HasValue) ? "NULL" : Eopd_Hr.ToString()) + ", " +
                  ((!SmpP.HasValue) ? "NULL" : SmpP.ToString()) + ", " +
                  ((!MopA.HasValue) ? "NULL" : MopA.ToString()) + ", " +
                  ((!MopC.HasValue) ? "NULL" : MopC.ToString()) + ", " +
                  ((!IscM_DifP_XmtL.HasValue) ? "NULL" : IscM_DifP_XmtL.ToString()) + ", " +
                  ((!IscM_DifP_XmtH.HasValue) ? "NULL" : IscM_DifP_XmtH.ToString()) + ", " +
                  ((!IscM_DifP_RngL.HasValue) ? "NULL" : IscM_DifP_RngL.ToString()) + ", " +
                  ((!IscM_DifP_RngH.HasValue) ? "NULL" : IscM_DifP_RngH.ToString()) + ", " +
                  ((!IscM_DifP_ThrL.HasValue) ? "NULL" : IscM_DifP_ThrL.ToString()) + ", " +
                  ((!IscM_DifP_ThrH.HasValue) ? "NULL" : IscM_DifP_ThrH.ToString()) + ", " +
                  ((!IscM_DifP_Opts.HasValue) ? "NULL" : IscM_DifP_Opts.ToString()) + ", " +
                  ((!IscM_DifP_Calb.HasValue) ? "NULL" : IscM_DifP_Calb.ToString()) + ", " +
                  ((!IscM_Temp_XmtL.HasValue) ? "NULL" : IscM_Temp_XmtL.ToString()) + ", " +
                  ((!IscM_Temp_XmtH.HasValue) ? "NULL" : IscM_Temp_XmtH.ToString()) + ", " +
                  ((!IscM_Temp_RngL.HasValue) ? "NULL" : IscM_Temp_RngL.ToString()) + ", " +
                  ((!IscM_Temp_RngH.HasValue) ? "NULL" : IscM_Temp_RngH.ToString()) + ", " +
                  ((!IscM_Temp_ThrL.HasValue) ? "NULL" : IscM_Temp_ThrL.ToString()) + ", " +
                  ((!IscM_Temp_ThrH.HasValue) ? "NULL" : IscM_Temp_ThrH.ToString()) + ", " +
                  ((!IscM_Temp_Opts.HasValue) ? "NULL" : IscM_Temp_Opts.ToString()) + ", " +
                  ((!IscM_Temp_Calb.HasValue) ? "NULL" : IscM_Temp_Calb.ToString()) + ", " +
                  ((!IscM_Pres_XmtL.HasValue) ? "NULL" : IscM_Pres_XmtL.ToString()) + ", " +
                  ((!IscM_Pres_XmtH.HasValue) ? "NULL" : IscM_Pres_XmtH.ToString()) + ", " +
                  ((!IscM_Pres_RngL.HasValue) ? "NULL" : IscM_Pres_RngL.ToString()) + ", " +
                  ((!IscM_Pres_RngH.HasValue) ? "NULL" : IscM_Pres_RngH.ToString()) + ", " +
                  ((!IscM_Pres_ThrL.HasValue) ? "NULL" : IscM_Pres_ThrL.ToString()) + ", " +
                  ((!IscM_Pres_ThrH.HasValue) ? "NULL" : IscM_Pres_ThrH.ToString()) + ", " +
                  ((!IscM_Pres_Opts.HasValue) ? "NULL" : IscM_Pres_Opts.ToString()) + ", " +
                  ((!IscM_Pres_Calb.HasValue) ? "NULL" : IscM_Pres_Calb.ToString()) + ", " +
                  ((!IscM_DnsF_XmtL.HasValue) ? "NULL" : IscM_DnsF_XmtL.ToString()) + ", " +
                  ((!IscM_DnsF_XmtH.HasValue) ? "NULL" : IscM_DnsF_XmtH.ToString()) + ", " +
                  ((!IscM_DnsF_RngL.HasValue) ? "NULL" : IscM_DnsF_RngL.ToString()) + ", " +
                  ((!IscM_DnsF_RngH.HasValue) ? "NULL" : IscM_DnsF_RngH.ToString()) + ", " +
                  ((!IscM_DnsF_ThrL.HasValue) ? "NULL" : IscM_DnsF_ThrL.ToString()) + ", " +
                  ((!IscM_DnsF_ThrH.HasValue) ? "NULL" : IscM_DnsF_ThrH.ToString()) + ", " +
                  ((!IscM_DnsF_Opts.HasValue) ? "NULL" : IscM_DnsF_Opts.ToString()) + ", " +
                  ((!IscM_DnsF_Calb.HasValue) ? "NULL" : IscM_DnsF_Calb.ToString()) + ", " +
                  ((!IscM_Wtrc_XmtL.HasValue) ? "NULL" : IscM_Wtrc_XmtL.ToString()) + ", " +
                  ((!IscM_Wtrc_XmtH.HasValue) ? "NULL" : IscM_Wtrc_XmtH.ToString()) + ", " +
                  ((!IscM_Wtrc_RngL.HasValue) ? "NULL" : IscM_Wtrc_RngL.ToString()) + ", " +
                  ((!IscM_Wtrc_RngH.HasValue) ? "NULL" : IscM_Wtrc_RngH.ToString()) + ", " +
                  ((!IscM_Wtrc_ThrL.HasValue) ? "NULL" : IscM_Wtrc_ThrL.ToString()) + ", " +
                  ((!IscM_Wtrc_ThrH.HasValue) ? "NULL" : IscM_Wtrc_ThrH.ToString()) + ", " +
                  ((!IscM_Wtrc_Opts.HasValue) ? "NULL" : IscM_Wtrc_Opts.ToString()) + ", " +
                  ((!IscM_Wtrc_Calb.HasValue) ? "NULL" : IscM_Wtrc_Calb.ToString()) + ", " +
                  ((!XmLk.HasValue) ? "NULL" : XmLk.ToString()) + ", " +
                  ((!RaOp.HasValue) ? "NULL" : RaOp.ToString()) + ", " +
                  ((!RaSl0.HasValue) ? "NULL" : RaSl0.ToString()) + ", " +
                  ((!RaSl1.HasValue) ? "NULL" : RaSl1.ToString()) + ", " +
                  ((!RaSl2.HasValue) ? "NULL" : RaSl2.ToString()) + ", " +
                  ((!RaSl3.HasValue) ? "NULL" : RaSl3.ToString()) + ", " +
                  SmAl + ", " +
                  CmAl + ", " +
                  ((!Nmet.HasValue) ? "NULL" : Nmet.ToString()) + ", " +
                  ((!Cmap.HasValue) ? "NULL" : Cmap.ToString()) + ", " +
                  ((!DmtT.HasValue) ? "NULL" : DmtT.ToString()) + ", " +
                  ((!DmtC_CalT.HasValue) ? "NULL" : DmtC_CalT.ToString()) + ", " +
                  ((!DmtC_CalP.HasValue) ? "NULL" : DmtC_CalP.ToString()) + ", " +
                  ((!DmtC_K0.HasValue) ? "NULL" : DmtC_K0.ToString()) + ", " +
                  ((!DmtC_K1.HasValue) ? "NULL" : DmtC_K1.ToString()) + ", " +
                  ((!DmtC_K2.HasValue) ? "NULL" : DmtC_K2.ToString()) + ", " +
                  ((!DmtC_K18.HasValue) ? "NULL" : DmtC_K18.ToString()) + ", " +
                  ((!DmtC_K19.HasValue) ? "NULL" : DmtC_K19.ToString()) + ", " +
                  ((!DmtC_K20a.HasValue) ? "NULL" : DmtC_K20a.ToString()) + ", " +
                  ((!DmtC_K20b.HasValue) ? "NULL" : DmtC_K20b.ToString()) + ", " +
                  ((!DmtC_K21a.HasValue) ? "NULL" : DmtC_K21a.ToString()) + ", " +
                  ((!DmtC_K21b.HasValue) ? "NULL" : DmtC_K21b.ToString()) + ", " +
                  ((!DmtC_p_12.HasValue) ? "NULL" : DmtC_p_12.ToString()) + ", " +
                  ((!DmtC_p_13.HasValue) ? "NULL" : DmtC_p_13.ToString()) + ", " +
                  ((!DmtC_Dtcf.HasValue) ? "NULL" : DmtC_Dtcf.ToString()) + ", " +
                  ((!DmtC_p_14.HasValue) ? "NULL" : DmtC_p_14.ToString()) + ", " +
                  ((!Arvr_Ms.HasValue) ? "NULL" : Arvr_Ms.ToString()) + ", " +
                  ((!Arvr_Eg.HasValue) ? "NULL" : Arvr_Eg.ToString()) + ", " +
                  ((!Arvr_Vl.HasValue) ? "NULL" : Arvr_Vl.ToString()) + ", " +
                  ((!Plrv.HasValue) ? "NULL" : Plrv.ToString()) + ", " +
                  ((!Mprv.HasValue) ? "NULL" : Mprv.ToString()) + ", " +
                  ((!LptT.HasValue) ? "NULL" : LptT.ToString()) + ", " +
                  ((!LptC.HasValue) ? "NULL" : LptC.ToString()) + ", " +
                  ((!Phdv.HasValue) ? "NULL" : Phdv.ToString()) + ", " +
                  ((!Mrfc_RefT.HasValue) ? "NULL" : Mrfc_RefT.ToString()) + ", " +
                  ((!Mrfc_RefP.HasValue) ? "NULL" : Mrfc_RefP.ToString()) + ", " +
                  ((!PrmM_OrfT.HasValue) ? "NULL" : PrmM_OrfT.ToString()) + ", " +
                  ((!PrmM_OrfD.HasValue) ? "NULL" : PrmM_OrfD.ToString()) + ", " +
                  ((!PrmM_OrfA.HasValue) ? "NULL" : PrmM_OrfA.ToString()) + ", " +
                  ((!PrmM_TubT.HasValue) ? "NULL" : PrmM_TubT.ToString()) + ", " +
                  ((!PrmM_TubD.HasValue) ? "NULL" : PrmM_TubD.ToString()) + ", " +
                  ((!PrmM_TubA.HasValue) ? "NULL" : PrmM_TubA.ToString()) + ", " +
                  ((!PrmM_Pift.HasValue) ? "NULL" : PrmM_Pift.ToString()) + ", " +
                  ((!PrmM_Vdcf.HasValue) ? "NULL" : PrmM_Vdcf.ToString()) + ", " +
                  DvId_Kind + ", " +
                  DvId_Makr + ", " +
                  DvId_Modl + ", " +
                  DvId_SrlN + ", " +
                  DvId_Size + ", " +
                  NKfc + ")";
                // The long string above is built only on this failure path, so a successful Merge
                // spends nothing on it. The method then continues to finally and returns -1.
                ExceptionLog.AddExceptionLog(ex, strLogText);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }
            // This is either the procedure's return value or -1. If AddExceptionLog threw, no
            // value is returned, and that exception reaches the caller after the connection has
            // been closed.
            return intSynchronisationID;
        }

        /// <summary>
        /// Removes Mcfg information from the database.
        /// </summary>
        /// <returns>Synchronization ID of the removed data.</returns>
        public Int64 Remove(System.Int64 SiteID)
        {
            // Deletes through dbo.udp_Mcfg_Delete with only a SiteID, so it removes the records of
            // every meter at that site. Returns the procedure's return value, or -1 after logging
            // a failure.
            SqlConnection conn = null;
            Int64 intSynchronisationID = 0;
            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                // As in Merge, Open enlists in an ambient System.Transactions scope if one exists,
                // so a deletion made inside a scope that does not complete is rolled back with it.
                conn.Open();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "dbo.udp_Mcfg_Delete";
                cmd.CommandType = CommandType.StoredProcedure;

                // Unlike Merge, this parameter has no IsNullable flag and there is no
                // null-to-DBNull loop. SiteID is a non-nullable Int64, so Value is never null and
                // neither step would change what is sent.
                SqlParameter parSiteID = new SqlParameter("@SiteID", SqlDbType.BigInt);
                parSiteID.Direction = ParameterDirection.Input;
                parSiteID.Value = SiteID;
                cmd.Parameters.Add(parSiteID);

                // Create a output parameter for the return value of
                // the stored procedure.
                SqlParameter parSynchronisationID = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                parSynchronisationID.Direction = ParameterDirection.ReturnValue;
                // Remove follows the same sequence as Merge: run the procedure, ignore the
                // affected-row count, and read the return status. A timeout or a procedure error
                // goes to the catch and yields -1.
                cmd.ExecuteNonQuery();
                // Convert.ToInt64 accepts any boxed integer type, so this conversion works whether
                // SqlClient reports the status as int or as long.
                intSynchronisationID = Convert.ToInt64(parSynchronisationID.Value);
            }
            catch (Exception ex)
            {
                // Same -1 failure sentinel as Merge, so callers can treat both results alike.
                intSynchronisationID = -1;
                // For SiteID 42 the text is WELBERIA.Mcfg.Remove(42). SiteID is the only argument,
                // so it fully describes the failed call.
                String strLogText = "WELBERIA.Mcfg.Remove(" + SiteID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strLogText);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }
            return intSynchronisationID;
        }
        #endregion Public methods
    }
}
