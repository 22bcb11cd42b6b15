/*
 * Reads, upserts and deletes MdVf rows in a SQL Server database through stored procedures, using
 * the connection string in Configuration.SQLDatabaseConnection. Each public method opens its own
 * connection, builds a stored-procedure command with typed parameters, runs it, and closes and
 * disposes the connection in a finally block. No state is shared between calls, so the methods can
 * be called in any order. Failures are never thrown to the caller: they are logged through
 * ExceptionLog.AddExceptionLog with a label built from the arguments, and the result becomes a
 * sentinel (null for the reads, -1 or -2 for the writes).
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace WELBERIA
{
    /// <summary>
    /// The class has no fields, so one instance can serve any number of calls. Nothing stays open
    /// between calls, because each method creates and releases its own connection.
    /// </summary>
    public class MdVf
    {
        #region Get

        /// <summary>
        /// Returns every row that dbo.udp_MdVf_Select yields for SiteID as a DataTable named
        /// "MdVf". A site with no rows gives an empty table, while any failure gives null, so
        /// callers must test for null before reading Rows.
        /// </summary>
        public DataTable Get(Int64 SiteID)
        {
            // Both locals start as null. If the SqlConnection constructor throws, the finally
            // block sees cnn still null and skips Close and Dispose.
            SqlConnection cnn = null;
            DataTable dt = null;

            try
            {
                cnn = new SqlConnection(Configuration.SQLDatabaseConnection);
                // The connection is opened here, before Fill runs. The adapter therefore uses it
                // as it is and leaves it open, and the finally block below closes it.
                cnn.Open();

                SqlCommand cmdCommandDeriv = new SqlCommand()
                {
                    Connection = cnn,
                    CommandText = "dbo.udp_MdVf_Select",
                    CommandType = System.Data.CommandType.StoredProcedure
                };

                // The SiteID parameter uses BigInt to match the Int64 argument, so the full long
                // range reaches the procedure without conversion.
                SqlParameter paramSiteID = new SqlParameter("@SiteID", System.Data.SqlDbType.BigInt);
                paramSiteID.Direction = System.Data.ParameterDirection.Input;
                paramSiteID.Value = SiteID;
                cmdCommandDeriv.Parameters.Add(paramSiteID);

                SqlDataAdapter adap = new SqlDataAdapter(cmdCommandDeriv);
                // Fill creates the table's columns from the result set's schema. Only the table
                // name is fixed here.
                dt = new DataTable("MdVf");

                adap.Fill(dt);
            }
            catch (Exception ex)
            {
                // The table is reset to null even if Fill had already added rows, so a caller
                // never receives a partly filled result.
                dt = null;
                // The label records the method and its argument. For example, SiteID 42 is logged
                // as "WELBERIA.MdVf.Get(42)".
                string strException = "WELBERIA.MdVf.Get(" + SiteID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strException);
            }
            finally
            {
                // Close runs before Dispose, and each call has its own null check. Both checks
                // only guard the case where the constructor never assigned cnn.
                if (cnn != null) cnn.Close();
                if (cnn != null) cnn.Dispose();
            }

            return dt;
        }

        /// <summary>
        /// Same flow as the single-argument Get, but it calls dbo.udp_MdVf_SelectByDateTime and
        /// also passes MdVfDateTime. It returns an empty table when nothing matches and null on any
        /// failure.
        /// </summary>
        public DataTable Get(Int64 SiteID, DateTime MdVfDateTime)
        {
            SqlConnection cnn = null;
            DataTable dt = null;

            try
            {
                cnn = new SqlConnection(Configuration.SQLDatabaseConnection);
                cnn.Open();

                SqlCommand cmdCommandDeriv = new SqlCommand()
                {
                    Connection = cnn,
                    CommandText = "dbo.udp_MdVf_SelectByDateTime",
                    CommandType = System.Data.CommandType.StoredProcedure
                };

                SqlParameter paramSiteID = new SqlParameter("@SiteID", System.Data.SqlDbType.BigInt);
                paramSiteID.Direction = System.Data.ParameterDirection.Input;
                paramSiteID.Value = SiteID;
                cmdCommandDeriv.Parameters.Add(paramSiteID);

                // SqlDbType.DateTime only holds values from the year 1753 onward. An earlier value
                // such as DateTime.MinValue makes execution throw a SqlTypeException, which the
                // catch below turns into a null result and a log entry.
                SqlParameter paramMdVfDateTime = new SqlParameter("@MdVfDateTime", System.Data.SqlDbType.DateTime);
                paramMdVfDateTime.Direction = System.Data.ParameterDirection.Input;
                paramMdVfDateTime.Value = MdVfDateTime;
                cmdCommandDeriv.Parameters.Add(paramMdVfDateTime);

                SqlDataAdapter adap = new SqlDataAdapter(cmdCommandDeriv);
                dt = new DataTable("MdVf");

                adap.Fill(dt);
            }
            catch (Exception ex)
            {
                dt = null;
                // The label gives the timestamp in 24-hour form with seconds. In a custom format
                // string, "/" is replaced by the current culture's date separator, so the logged
                // text can differ between machines.
                string strException = "WELBERIA.MdVf.Get(" + SiteID.ToString() + ", " + MdVfDateTime.ToString("yyyy/MM/dd HH:mm:ss") + ")";
                ExceptionLog.AddExceptionLog(ex, strException);
            }
            finally
            {
                if (cnn != null) cnn.Close();
                if (cnn != null) cnn.Dispose();
            }

            return dt;
        }

        #endregion

        #region "Merge"

        /// <summary>
        /// Sends one full set of MdVf values to dbo.udp_MdVf_Upsert and returns the procedure's
        /// integer return status. It returns -2 when a SqlException occurs and -1 for any other
        /// exception. SiteID, MdVfDateTime and QualityID are value types and always carry a value.
        /// The other arguments are nullable, and any of them left null reaches the procedure as SQL
        /// NULL.
        /// </summary>
        public Int64 Merge(Int64 SiteID, DateTime MdVfDateTime, Int64 QualityID, Int32? FpcG, Int32? FpcI, Int32? Vrsn, Int32? Rvsn, UInt32? Srnr, Int32? Istt, Int32? SlvZ, Int32? Wclk_Yr, Int32? Wclk_Mo, Int32? Wclk_Dy, Int32? Wclk_Hr, Int32? Wclk_Mn, Int32? Wclk_Sc, UInt32? Wclk_Ts, Int32? SAtr, Int32? PwdR, Int32? PwdW, Int32? EvAb00, Int32? EvAb01, Int32? EvAb02, Int32? EvAb03, Int32? EvAb04, Int32? EvAb05, Int32? EvAb06, Int32? EvAb07, Int32? EvAb08, Int32? EvAb09, Int32? Pswd, Int32? CnAt, Int32? Onbr, String Otag, UInt32? Auth, Int32? Cnxn, String Onam)
        {
            SqlConnection cnn = null;
            // Stays 0 only if the procedure is never reached. A successful call overwrites it with
            // the procedure's return status, and a failure replaces it with -1 or -2.
            Int64 returnValue = 0;

            try
            {
                cnn = new SqlConnection(Configuration.SQLDatabaseConnection);
                cnn.Open();

                SqlCommand cmdCommand = new SqlCommand();
                cmdCommand.Connection = cnn;
                cmdCommand.CommandText = "dbo.udp_MdVf_Upsert";
                cmdCommand.CommandType = CommandType.StoredProcedure;

                // The parameters are added in the same order as the method's arguments, and each
                // is bound by its "@" name. The procedure matches them by name, not by position.
                SqlParameter paramSiteID = new SqlParameter("@SiteID", SqlDbType.BigInt);
                paramSiteID.Direction = ParameterDirection.Input;
                paramSiteID.IsNullable = false;
                paramSiteID.Value = SiteID;
                cmdCommand.Parameters.Add(paramSiteID);

                SqlParameter paramMdVfDateTime = new SqlParameter("@MdVfDateTime", SqlDbType.DateTime);
                paramMdVfDateTime.Direction = ParameterDirection.Input;
                paramMdVfDateTime.IsNullable = false;
                paramMdVfDateTime.Value = MdVfDateTime;
                cmdCommand.Parameters.Add(paramMdVfDateTime);

                SqlParameter paramQualityID = new SqlParameter("@QualityID", SqlDbType.BigInt);
                paramQualityID.Direction = ParameterDirection.Input;
                paramQualityID.IsNullable = false;
                paramQualityID.Value = QualityID;
                cmdCommand.Parameters.Add(paramQualityID);

                SqlParameter paramFpcG = new SqlParameter("@FpcG", SqlDbType.Int);
                paramFpcG.Direction = ParameterDirection.Input;
                paramFpcG.IsNullable = true;
                paramFpcG.Value = FpcG;
                cmdCommand.Parameters.Add(paramFpcG);

                SqlParameter paramFpcI = new SqlParameter("@FpcI", SqlDbType.Int);
                paramFpcI.Direction = ParameterDirection.Input;
                paramFpcI.IsNullable = true;
                paramFpcI.Value = FpcI;
                cmdCommand.Parameters.Add(paramFpcI);

                SqlParameter paramVrsn = new SqlParameter("@Vrsn", SqlDbType.Int);
                paramVrsn.Direction = ParameterDirection.Input;
                paramVrsn.IsNullable = true;
                paramVrsn.Value = Vrsn;
                cmdCommand.Parameters.Add(paramVrsn);

                SqlParameter paramRvsn = new SqlParameter("@Rvsn", SqlDbType.Int);
                paramRvsn.Direction = ParameterDirection.Input;
                paramRvsn.IsNullable = true;
                paramRvsn.Value = Rvsn;
                cmdCommand.Parameters.Add(paramRvsn);

                // Srnr is a UInt32 and is sent as BigInt, a signed 64-bit type, so values above
                // Int32.MaxValue still fit. Wclk_Ts and Auth are mapped the same way further down.
                SqlParameter paramSrnr = new SqlParameter("@Srnr", SqlDbType.BigInt);
                paramSrnr.Direction = ParameterDirection.Input;
                paramSrnr.IsNullable = true;
                paramSrnr.Value = Srnr;
                cmdCommand.Parameters.Add(paramSrnr);

                SqlParameter paramIstt = new SqlParameter("@Istt", SqlDbType.Int);
                paramIstt.Direction = ParameterDirection.Input;
                paramIstt.IsNullable = true;
                paramIstt.Value = Istt;
                cmdCommand.Parameters.Add(paramIstt);

                SqlParameter paramSlvZ = new SqlParameter("@SlvZ", SqlDbType.Int);
                paramSlvZ.Direction = ParameterDirection.Input;
                paramSlvZ.IsNullable = true;
                paramSlvZ.Value = SlvZ;
                cmdCommand.Parameters.Add(paramSlvZ);

                SqlParameter paramWclk_Yr = new SqlParameter("@Wclk_Yr", SqlDbType.Int);
                paramWclk_Yr.Direction = ParameterDirection.Input;
                paramWclk_Yr.IsNullable = true;
                paramWclk_Yr.Value = Wclk_Yr;
                cmdCommand.Parameters.Add(paramWclk_Yr);

                SqlParameter paramWclk_Mo = new SqlParameter("@Wclk_Mo", SqlDbType.Int);
                paramWclk_Mo.Direction = ParameterDirection.Input;
                paramWclk_Mo.IsNullable = true;
                paramWclk_Mo.Value = Wclk_Mo;
                cmdCommand.Parameters.Add(paramWclk_Mo);

                SqlParameter paramWclk_Dy = new SqlParameter("@Wclk_Dy", SqlDbType.Int);
                paramWclk_Dy.Direction = ParameterDirection.Input;
                paramWclk_Dy.IsNullable = true;
                paramWclk_Dy.Value = Wclk_Dy;
                cmdCommand.Parameters.Add(paramWclk_Dy);

                SqlParameter paramWclk_Hr = new SqlParameter("@Wclk_Hr", SqlDbType.Int);
                paramWclk_Hr.Direction = ParameterDirection.Input;
                paramWclk_Hr.IsNullable = true;
                paramWclk_Hr.Value = Wclk_Hr;
                cmdCommand.Parameters.Add(paramWclk_Hr);

                SqlParameter paramWclk_Mn = new SqlParameter("@Wclk_Mn", SqlDbType.Int);
                paramWclk_Mn.Direction = ParameterDirection.Input;
                paramWclk_Mn.IsNullable = true;
                paramWclk_Mn.Value = Wclk_Mn;
                cmdCommand.Parameters.Add(paramWclk_Mn);

                SqlParameter paramWclk_Sc = new SqlParameter("@Wclk_Sc", SqlDbType.Int);
                paramWclk_Sc.Direction = ParameterDirection.Input;
                paramWclk_Sc.IsNullable = true;
                paramWclk_Sc.Value = Wclk_Sc;
                cmdCommand.Parameters.Add(paramWclk_Sc);

                SqlParameter paramWclk_Ts = new SqlParameter("@Wclk_Ts", SqlDbType.BigInt);
                paramWclk_Ts.Direction = ParameterDirection.Input;
                paramWclk_Ts.IsNullable = true;
                paramWclk_Ts.Value = Wclk_Ts;
                cmdCommand.Parameters.Add(paramWclk_Ts);

                SqlParameter paramSAtr = new SqlParameter("@SAtr", SqlDbType.Int);
                paramSAtr.Direction = ParameterDirection.Input;
                paramSAtr.IsNullable = true;
                paramSAtr.Value = SAtr;
                cmdCommand.Parameters.Add(paramSAtr);

                SqlParameter paramPwdR = new SqlParameter("@PwdR", SqlDbType.Int);
                paramPwdR.Direction = ParameterDirection.Input;
                paramPwdR.IsNullable = true;
                paramPwdR.Value = PwdR;
                cmdCommand.Parameters.Add(paramPwdR);

                SqlParameter paramPwdW = new SqlParameter("@PwdW", SqlDbType.Int);
                paramPwdW.Direction = ParameterDirection.Input;
                paramPwdW.IsNullable = true;
                paramPwdW.Value = PwdW;
                cmdCommand.Parameters.Add(paramPwdW);

                SqlParameter paramEvAb00 = new SqlParameter("@EvAb00", SqlDbType.Int);
                paramEvAb00.Direction = ParameterDirection.Input;
                paramEvAb00.IsNullable = true;
                paramEvAb00.Value = EvAb00;
                cmdCommand.Parameters.Add(paramEvAb00);

                SqlParameter paramEvAb01 = new SqlParameter("@EvAb01", SqlDbType.Int);
                paramEvAb01.Direction = ParameterDirection.Input;
                paramEvAb01.IsNullable = true;
                paramEvAb01.Value = EvAb01;
                cmdCommand.Parameters.Add(paramEvAb01);

                SqlParameter paramEvAb02 = new SqlParameter("@EvAb02", SqlDbType.Int);
                paramEvAb02.Direction = ParameterDirection.Input;
                paramEvAb02.IsNullable = true;
                paramEvAb02.Value = EvAb02;
                cmdCommand.Parameters.Add(paramEvAb02);

                SqlParameter paramEvAb03 = new SqlParameter("@EvAb03", SqlDbType.Int);
                paramEvAb03.Direction = ParameterDirection.Input;
                paramEvAb03.IsNullable = true;
                paramEvAb03.Value = EvAb03;
                cmdCommand.Parameters.Add(paramEvAb03);

                SqlParameter paramEvAb04 = new SqlParameter("@EvAb04", SqlDbType.Int);
                paramEvAb04.Direction = ParameterDirection.Input;
                paramEvAb04.IsNullable = true;
                paramEvAb04.Value = EvAb04;
                cmdCommand.Parameters.Add(paramEvAb04);

                SqlParameter paramEvAb05 = new SqlParameter("@EvAb05", SqlDbType.Int);
                paramEvAb05.Direction = ParameterDirection.Input;
                paramEvAb05.IsNullable = true;
                paramEvAb05.Value = EvAb05;
                cmdCommand.Parameters.Add(paramEvAb05);

                SqlParameter paramEvAb06 = new SqlParameter("@EvAb06", SqlDbType.Int);
                paramEvAb06.Direction = ParameterDirection.Input;
                paramEvAb06.IsNullable = true;
                paramEvAb06.Value = EvAb06;
                cmdCommand.Parameters.Add(paramEvAb06);

                SqlParameter paramEvAb07 = new SqlParameter("@EvAb07", SqlDbType.Int);
                paramEvAb07.Direction = ParameterDirection.Input;
                paramEvAb07.IsNullable = true;
                paramEvAb07.Value = EvAb07;
                cmdCommand.Parameters.Add(paramEvAb07);

                SqlParameter paramEvAb08 = new SqlParameter("@EvAb08", SqlDbType.Int);
                paramEvAb08.Direction = ParameterDirection.Input;
                paramEvAb08.IsNullable = true;
                paramEvAb08.Value = EvAb08;
                cmdCommand.Parameters.Add(paramEvAb08);

                SqlParameter paramEvAb09 = new SqlParameter("@EvAb09", SqlDbType.Int);
                paramEvAb09.Direction = ParameterDirection.Input;
                paramEvAb09.IsNullable = true;
                paramEvAb09.Value = EvAb09;
                cmdCommand.Parameters.Add(paramEvAb09);

                SqlParameter paramPswd = new SqlParameter("@Pswd", SqlDbType.Int);
                paramPswd.Direction = ParameterDirection.Input;
                paramPswd.IsNullable = true;
                paramPswd.Value = Pswd;
                cmdCommand.Parameters.Add(paramPswd);

                SqlParameter paramCnAt = new SqlParameter("@CnAt", SqlDbType.Int);
                paramCnAt.Direction = ParameterDirection.Input;
                paramCnAt.IsNullable = true;
                paramCnAt.Value = CnAt;
                cmdCommand.Parameters.Add(paramCnAt);

                SqlParameter paramOnbr = new SqlParameter("@Onbr", SqlDbType.Int);
                paramOnbr.Direction = ParameterDirection.Input;
                paramOnbr.IsNullable = true;
                paramOnbr.Value = Onbr;
                cmdCommand.Parameters.Add(paramOnbr);

                // No Size is set on the NVarChar parameters (Otag here, Onam below), so SqlClient
                // takes the length from each string value as it is sent.
                SqlParameter paramOtag = new SqlParameter("@Otag", SqlDbType.NVarChar);
                paramOtag.Direction = ParameterDirection.Input;
                paramOtag.IsNullable = true;
                paramOtag.Value = Otag;
                cmdCommand.Parameters.Add(paramOtag);

                SqlParameter paramAuth = new SqlParameter("@Auth", SqlDbType.BigInt);
                paramAuth.Direction = ParameterDirection.Input;
                paramAuth.IsNullable = true;
                paramAuth.Value = Auth;
                cmdCommand.Parameters.Add(paramAuth);

                SqlParameter paramCnxn = new SqlParameter("@Cnxn", SqlDbType.Int);
                paramCnxn.Direction = ParameterDirection.Input;
                paramCnxn.IsNullable = true;
                paramCnxn.Value = Cnxn;
                cmdCommand.Parameters.Add(paramCnxn);

                SqlParameter paramOnam = new SqlParameter("@Onam", SqlDbType.NVarChar);
                paramOnam.Direction = ParameterDirection.Input;
                paramOnam.IsNullable = true;
                paramOnam.Value = Onam;
                cmdCommand.Parameters.Add(paramOnam);

                // Values that are still null are sent as DBNull so the procedure receives NULL.
                foreach (SqlParameter par in cmdCommand.Parameters)
                {
                    // A null Nullable<int> or string is stored in Value as a plain null reference.
                    // SqlClient treats a null Value as "parameter not supplied", so the procedure
                    // would use its default or raise an error. For example, FpcG = null arrives
                    // here as null and leaves as DBNull.Value.
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
                    }
                }

                // @ReturnValue is added after the null-to-DBNull loop, so that loop never touches
                // it. Its ReturnValue direction means it receives the procedure's RETURN status,
                // and any value it holds is ignored.
                SqlParameter returnSqlParam = cmdCommand.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                returnSqlParam.Direction = ParameterDirection.ReturnValue;

                // ExecuteNonQuery is used because only the return status is read back. Any result
                // sets or row counts the procedure produces are discarded.
                cmdCommand.ExecuteNonQuery();

                // SQL Server procedures always return an integer status, which is 0 when the
                // procedure has no explicit RETURN. Convert.ToInt64 widens that boxed value to the
                // method's Int64 result.
                returnValue = Convert.ToInt64(returnSqlParam.Value);
            }
            catch (SqlException se)
            {
                // SqlException is caught before the general Exception handler; C# rejects a catch
                // clause that an earlier, broader clause would make unreachable. The distinct -2
                // lets callers tell server-side errors apart from other failures.
                returnValue = -2;
                // The label lists every argument in signature order and writes "NULL" for a null
                // one. For example, SiteID 3, QualityID 1 and FpcG null produce "3, <time>, 1,
                // NULL, ..." so the failed call can be rebuilt from the log.
                string strSqlException = "WELBERIA.MdVf.Add(" + SiteID.ToString() + ", " + MdVfDateTime.ToString("yyyy-MM-dd hh:mm:ss") + ", " + QualityID.ToString() + ", " + (FpcG == null ? "NULL" : FpcG.ToString()) + ", " + (FpcI == null ? "NULL" : FpcI.ToString()) + ", " + (Vrsn == null ? "NULL" : Vrsn.ToString()) + ", " + (Rvsn == null ? "NULL" : Rvsn.ToString()) + ", " + (Srnr == null ? "NULL" : Srnr.ToString()) + ", " + (Istt == null ? "NULL" : Istt.ToString()) + ", " + (SlvZ == null ? "NULL" : SlvZ.ToString()) + ", " + (Wclk_Yr == null ? "NULL" : Wclk_Yr.ToString()) + ", " + (Wclk_Mo == null ? "NULL" : Wclk_Mo.ToString()) + ", " + (Wclk_Dy == null ? "NULL" : Wclk_Dy.ToString()) + ", " + (Wclk_Hr == null ? "NULL" : Wclk_Hr.ToString()) + ", " + (Wclk_Mn == null ? "NULL" : Wclk_Mn.ToString()) + ", " + (Wclk_Sc == null ? "NULL" : Wclk_Sc.ToString()) + ", " + (Wclk_Ts == null ? "NULL" : Wclk_Ts.ToString()) + ", " + (SAtr == null ? "NULL" : SAtr.ToString()) + ", " + (PwdR == null ? "NULL" : PwdR.ToString()) + ", " + (PwdW == null ? "NULL" : PwdW.ToString()) + ", " + (EvAb00 == null ? "NULL" : EvAb00.ToString()) + ", " + (EvAb01 == null ? "NULL" : EvAb01.ToString()) + ", " + (EvAb02 == null ? "NULL" : EvAb02.ToString()) + ", " + (EvAb03 == null ? "NULL" : EvAb03.ToString()) + ", " + (EvAb04 == null ? "NULL" : EvAb04.ToString()) + ", " + (EvAb05 == null ? "NULL" : EvAb05.ToString()) + ", " + (EvAb06 == null ? "NULL" : EvAb06.ToString()) + ", " + (EvAb07 == null ? "NULL" : EvAb07.ToString()) + ", " + (EvAb08 == null ? "NULL" : EvAb08.ToString()) + ", " + (EvAb09 == null ? "NULL" : EvAb09.ToString()) + ", " + (Pswd == null ? "NULL" : Pswd.ToString()) + ", " + (CnAt == null ? "NULL" : CnAt.ToString()) + ", " + (Onbr == null ? "NULL" : Onbr.ToString()) + ", " + (Otag == null ? "NULL" : Otag) + ", " + (Auth == null ? "NULL" : Auth.ToString()) + ", " + (Cnxn == null ? "NULL" : Cnxn.ToString()) + ", " + (Onam == null ? "NULL" : Onam) + ")";
                ExceptionLog.AddExceptionLog(se, strSqlException);
            }
            catch (Exception ex)
            {
                // Covers every non-SQL failure, such as a failure while building the connection. A
                // SqlTypeException from an out-of-range MdVfDateTime is not a SqlException, so it
                // also ends up here as -1.
                returnValue = -1;
                string strException = "WELBERIA.MdVf.Add(" + SiteID.ToString() + ", " + MdVfDateTime.ToString("yyyy-MM-dd hh:mm:ss") + ", " + QualityID.ToString() + ", " + (FpcG == null ? "NULL" : FpcG.ToString()) + ", " + (FpcI == null ? "NULL" : FpcI.ToString()) + ", " + (Vrsn == null ? "NULL" : Vrsn.ToString()) + ", " + (Rvsn == null ? "NULL" : Rvsn.ToString()) + ", " + (Srnr == null ? "NULL" : Srnr.ToString()) + ", " + (Istt == null ? "NULL" : Istt.ToString()) + ", " + (SlvZ == null ? "NULL" : SlvZ.ToString()) + ", " + (Wclk_Yr == null ? "NULL" : Wclk_Yr.ToString()) + ", " + (Wclk_Mo == null ? "NULL" : Wclk_Mo.ToString()) + ", " + (Wclk_Dy == null ? "NULL" : Wclk_Dy.ToString()) + ", " + (Wclk_Hr == null ? "NULL" : Wclk_Hr.ToString()) + ", " + (Wclk_Mn == null ? "NULL" : Wclk_Mn.ToString()) + ", " + (Wclk_Sc == null ? "NULL" : Wclk_Sc.ToString()) + ", " + (Wclk_Ts == null ? "NULL" : Wclk_Ts.ToString()) + ", " + (SAtr == null ? "NULL" : SAtr.ToString()) + ", " + (PwdR == null ? "NULL" : PwdR.ToString()) + ", " + (PwdW == null ? "NULL" : PwdW.ToString()) + ", " + (EvAb00 == null ? "NULL" : EvAb00.ToString()) + ", " + (EvAb01 == null ? "NULL" : EvAb01.ToString()) + ", " + (EvAb02 == null ? "NULL" : EvAb02.ToString()) + ", " + (EvAb03 == null ? "NULL" : EvAb03.ToString()) + ", " + (EvAb04 == null ? "NULL" : EvAb04.ToString()) + ", " + (EvAb05 == null ? "NULL" : EvAb05.ToString()) + ", " + (EvAb06 == null ? "NULL" : EvAb06.ToString()) + ", " + (EvAb07 == null ? "NULL" : EvAb07.ToString()) + ", " + (EvAb08 == null ? "NULL" : EvAb08.ToString()) + ", " + (EvAb09 == null ? "NULL" : EvAb09.ToString()) + ", " + (Pswd == null ? "NULL" : Pswd.ToString()) + ", " + (CnAt == null ? "NULL" : CnAt.ToString()) + ", " + (Onbr == null ? "NULL" : Onbr.ToString()) + ", " + (Otag == null ? "NULL" : Otag) + ", " + (Auth == null ? "NULL" : Auth.ToString()) + ", " + (Cnxn == null ? "NULL" : Cnxn.ToString()) + ", " + (Onam == null ? "NULL" : Onam) + ")";
                ExceptionLog.AddExceptionLog(ex, strException);
            }
            finally
            {
                // The connection is released in the finally block, so it is closed whether the
                // call succeeded, returned -2 or returned -1.
                if (cnn != null) cnn.Close();
                if (cnn != null) cnn.Dispose();
            }

            return returnValue;
        }

        #endregion

        #region "Remove"

        /// <summary>
        /// Calls dbo.udp_MdVf_Delete for SiteID and returns its integer return status, or -1 when
        /// any exception occurs. Unlike Merge, it does not separate SQL errors from other errors.
        /// </summary>
        public Int64 Remove(Int64 SiteID)
        {
            SqlConnection cnn = null;
            Int64 returnValue = 0;

            try
            {
                cnn = new SqlConnection(Configuration.SQLDatabaseConnection);
                cnn.Open();

                SqlCommand cmdCommand = new SqlCommand();
                cmdCommand.Connection = cnn;
                cmdCommand.CommandText = "dbo.udp_MdVf_Delete";
                cmdCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter paramSiteID = new SqlParameter("@SiteID", SqlDbType.BigInt);
                paramSiteID.Direction = ParameterDirection.Input;
                paramSiteID.Value = SiteID;
                cmdCommand.Parameters.Add(paramSiteID);

                // The return parameter is added last and its value is read only after execution,
                // because SqlClient fills ReturnValue parameters once the command has finished.
                SqlParameter returnSqlParam = cmdCommand.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                returnSqlParam.Direction = ParameterDirection.ReturnValue;

                cmdCommand.ExecuteNonQuery();

                // The procedure's status is passed through unchanged. Whatever it uses to report
                // rows deleted or success is the caller's to interpret.
                returnValue = Convert.ToInt64(returnSqlParam.Value);
            }
            catch (Exception ex)
            {
                // Every exception, including a SqlException, gives -1 here. The logged label, for
                // example "WELBERIA.MdVf.Remove(7)" for SiteID 7, is the only record of which site
                // failed.
                returnValue = -1;
                string strException = "WELBERIA.MdVf.Remove(" + SiteID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strException);
            }
            finally
            {
                if (cnn != null) cnn.Close();
                if (cnn != null) cnn.Dispose();
            }

            return returnValue;
        }

        #endregion
    }
}
