/*
 * Reads, upserts and deletes rows for a site through four SQL Server stored procedures, each
 * method opening its own connection from the shared connection string and closing it before
 * returning. The two Get overloads fill a DataTable, and Merge and Remove return the procedure's
 * RETURN value. No method throws to its caller. Any exception is passed to WELBERIA.ExceptionLog
 * together with a text of the call and its arguments, and the method then returns a sentinel: null
 * for the reads, -1 for Merge and Remove. No state is kept between calls, so they can be made in
 * any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace WELBERIA
{
	public class Iopr
	{
		/// <summary>
		/// Returns every row the select procedure gives for SiteID, or null if opening, executing
		/// or filling failed.
		/// </summary>
		public DataTable Get(long SiteID)
		{
			SqlConnection cn = null;
			DataTable dt = null;

			try
			{
				// A new connection per call, so nothing is held open between calls and the finally
				// block below is what releases it.
				cn = new SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
				cn.Open();

				SqlCommand cmd = new SqlCommand();
				cmd.Connection = cn;
				cmd.CommandText = "dbo.udp_Iopr_Select";
				cmd.CommandType = CommandType.StoredProcedure;

				SqlParameter parmSiteID = new SqlParameter("@SiteID", SqlDbType.BigInt);
				parmSiteID.Direction = ParameterDirection.Input;
				parmSiteID.Value = SiteID;
				cmd.Parameters.Add(parmSiteID);

				SqlDataAdapter da = new SqlDataAdapter(cmd);
				dt = new DataTable("Iopr");
				// Zero matching rows yields an empty table, not null, so callers can tell "no
				// data" from "failed" by the null check alone.
				da.Fill(dt);
			}
			catch (Exception ex)
			{
				// Fill may have created and partly loaded the table before throwing, so it is
				// discarded so that callers never see partial data.
				dt = null;
				// The location text carries the argument, so SiteID 42 is logged as
				// WELBERIA.Iopr.Get(42).
				string exLocation = "WELBERIA.Iopr.Get(" + SiteID.ToString() + ")";
				WELBERIA.ExceptionLog.AddExceptionLog(ex, exLocation);
			}
			finally
			{
				// cn stays null only if the SqlConnection constructor threw, for example on a
				// malformed connection string. Close on a connection whose Open failed is
				// harmless.
				if (cn != null) cn.Close();
				if (cn != null) cn.Dispose();
			}
			return dt;
		}


		/// <summary>
		/// Same as Get(SiteID) but narrowed by a timestamp through a second procedure, and it
		/// returns a table with the same name, "Iopr".
		/// </summary>
		public DataTable Get(long SiteID, DateTime IoprDateTime)
		{
			SqlConnection cn = null;
			DataTable dt = null;

			try
			{
				cn = new SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
				cn.Open();

				SqlCommand cmd = new SqlCommand();
				cmd.Connection = cn;
				cmd.CommandText = "dbo.udp_Iopr_SelectByDateTime";
				cmd.CommandType = CommandType.StoredProcedure;

				SqlParameter parmSiteID = new SqlParameter("@SiteID", SqlDbType.BigInt);
				parmSiteID.Direction = ParameterDirection.Input;
				parmSiteID.Value = SiteID;
				cmd.Parameters.Add(parmSiteID);

				// SqlDbType.DateTime cannot hold dates before 1753, so passing DateTime.MinValue
				// fails at execution and this method returns null.
				SqlParameter parmIoprDateTime = new SqlParameter("@IoprDateTime", SqlDbType.DateTime);
				parmIoprDateTime.Direction = ParameterDirection.Input;
				parmIoprDateTime.Value = IoprDateTime;
				cmd.Parameters.Add(parmIoprDateTime);

				SqlDataAdapter da = new SqlDataAdapter(cmd);
				dt = new DataTable("Iopr");
				da.Fill(dt);
			}
			catch (Exception ex)
			{
				dt = null;
				// The timestamp is logged in 24-hour form, e.g. 2:05 pm becomes 14:05:00.
				string exLocation = "WELBERIA.Iopr.Get(" + SiteID.ToString() + ", " + IoprDateTime.ToString("yyyy/MM/dd HH:mm:ss") + ")";
				WELBERIA.ExceptionLog.AddExceptionLog(ex, exLocation);
			}
			finally
			{
				if (cn != null) cn.Close();
				if (cn != null) cn.Dispose();
			}
			return dt;
		}


		/// <summary>
		/// Sends one row of readings keyed by SiteID, IoprDateTime and QualityID to the upsert
		/// procedure. Any nullable argument left without a value reaches the procedure as SQL NULL.
		/// </summary>
		public long Merge(
			long SiteID, DateTime IoprDateTime, long QualityID,
			Int32? Scnt,
			Int32? MtAl,
			UInt32? TsWs,
			Int32? SwSe_Eldw, Int32? SwSe_Aldw, Int32? SwSe_OpMg, Int32? SwSe_XmCb, Int32? SwSe_Nron,
			Int32? AuMR, Int32? AuCd, Int32? AuAc, Int32? AuMt, Int32? AuCu, UInt32? AuTs)
		{
			SqlConnection cn = null;
			// 0 is the result if execution ends without the return value being read, which the
			// code below does not allow, so real results are the procedure's value or -1.
			Int64 retVal = 0;

			try
			{
				cn = new SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
				cn.Open();

				SqlCommand cmd = new SqlCommand();
				cmd.Connection = cn;
				cmd.CommandText = "dbo.udp_Iopr_Upsert";
				cmd.CommandType = CommandType.StoredProcedure;

				SqlParameter parmSiteID = new SqlParameter("@SiteID", SqlDbType.BigInt);
				parmSiteID.Direction = ParameterDirection.Input;
				// The three key parameters are non-nullable value types, so they always carry a
				// value.
				parmSiteID.IsNullable = false;
				parmSiteID.Value = SiteID;
				cmd.Parameters.Add(parmSiteID);

				SqlParameter parmIoprDateTime = new SqlParameter("@IoprDateTime", SqlDbType.DateTime);
				parmIoprDateTime.Direction = ParameterDirection.Input;
				parmIoprDateTime.IsNullable = false;
				parmIoprDateTime.Value = IoprDateTime;
				cmd.Parameters.Add(parmIoprDateTime);

				SqlParameter parmQualityID = new SqlParameter("@QualityID", SqlDbType.BigInt);
				parmQualityID.Direction = ParameterDirection.Input;
				parmQualityID.IsNullable = false;
				parmQualityID.Value = QualityID;
				cmd.Parameters.Add(parmQualityID);

				SqlParameter parmScnt = new SqlParameter("@Scnt", SqlDbType.Int);
				parmScnt.Direction = ParameterDirection.Input;
				parmScnt.IsNullable = true;
				// A Nullable<int> with no value boxes to a null reference when assigned to Value,
				// which the loop below replaces with DBNull.
				parmScnt.Value = Scnt;
				cmd.Parameters.Add(parmScnt);

				SqlParameter parmMtAl = new SqlParameter("@MtAl", SqlDbType.Int);
				parmMtAl.Direction = ParameterDirection.Input;
				parmMtAl.IsNullable = true;
				parmMtAl.Value = MtAl;
				cmd.Parameters.Add(parmMtAl);

				// TsWs and AuTs are unsigned 32-bit values, up to 4294967295, which exceeds the
				// signed Int range, hence BigInt here.
				SqlParameter parmTsWs = new SqlParameter("@TsWs", SqlDbType.BigInt);
				parmTsWs.Direction = ParameterDirection.Input;
				parmTsWs.IsNullable = true;
				parmTsWs.Value = TsWs;
				cmd.Parameters.Add(parmTsWs);

				SqlParameter parmSwSe_Eldw = new SqlParameter("@SwSe_Eldw", SqlDbType.Int);
				parmSwSe_Eldw.Direction = ParameterDirection.Input;
				parmSwSe_Eldw.IsNullable = true;
				parmSwSe_Eldw.Value = SwSe_Eldw;
				cmd.Parameters.Add(parmSwSe_Eldw);

				SqlParameter parmSwSe_Aldw = new SqlParameter("@SwSe_Aldw", SqlDbType.Int);
				parmSwSe_Aldw.Direction = ParameterDirection.Input;
				parmSwSe_Aldw.IsNullable = true;
				parmSwSe_Aldw.Value = SwSe_Aldw;
				cmd.Parameters.Add(parmSwSe_Aldw);

				SqlParameter parmSwSe_OpMg = new SqlParameter("@SwSe_OpMg", SqlDbType.Int);
				parmSwSe_OpMg.Direction = ParameterDirection.Input;
				parmSwSe_OpMg.IsNullable = true;
				parmSwSe_OpMg.Value = SwSe_OpMg;
				cmd.Parameters.Add(parmSwSe_OpMg);

				SqlParameter parmSwSe_XmCb = new SqlParameter("@SwSe_XmCb", SqlDbType.Int);
				parmSwSe_XmCb.Direction = ParameterDirection.Input;
				parmSwSe_XmCb.IsNullable = true;
				parmSwSe_XmCb.Value = SwSe_XmCb;
				cmd.Parameters.Add(parmSwSe_XmCb);

				SqlParameter parmSwSe_Nron = new SqlParameter("@SwSe_Nron", SqlDbType.Int);
				parmSwSe_Nron.Direction = ParameterDirection.Input;
				parmSwSe_Nron.IsNullable = true;
				parmSwSe_Nron.Value = SwSe_Nron;
				cmd.Parameters.Add(parmSwSe_Nron);

				SqlParameter parmAuMR = new SqlParameter("@AuMR", SqlDbType.Int);
				parmAuMR.Direction = ParameterDirection.Input;
				parmAuMR.IsNullable = true;
				parmAuMR.Value = AuMR;
				cmd.Parameters.Add(parmAuMR);

				SqlParameter parmAuCd = new SqlParameter("@AuCd", SqlDbType.Int);
				parmAuCd.Direction = ParameterDirection.Input;
				parmAuCd.IsNullable = true;
				parmAuCd.Value = AuCd;
				cmd.Parameters.Add(parmAuCd);

				SqlParameter parmAuAc = new SqlParameter("@AuAc", SqlDbType.Int);
				parmAuAc.Direction = ParameterDirection.Input;
				parmAuAc.IsNullable = true;
				parmAuAc.Value = AuAc;
				cmd.Parameters.Add(parmAuAc);

				SqlParameter parmAuMt = new SqlParameter("@AuMt", SqlDbType.Int);
				parmAuMt.Direction = ParameterDirection.Input;
				parmAuMt.IsNullable = true;
				parmAuMt.Value = AuMt;
				cmd.Parameters.Add(parmAuMt);

				SqlParameter parmAuCu = new SqlParameter("@AuCu", SqlDbType.Int);
				parmAuCu.Direction = ParameterDirection.Input;
				parmAuCu.IsNullable = true;
				parmAuCu.Value = AuCu;
				cmd.Parameters.Add(parmAuCu);

				SqlParameter parmAuTs = new SqlParameter("@AuTs", SqlDbType.BigInt);
				parmAuTs.Direction = ParameterDirection.Input;
				parmAuTs.IsNullable = true;
				parmAuTs.Value = AuTs;
				cmd.Parameters.Add(parmAuTs);

				// Values that are still null are sent as DBNull so the procedure receives NULL.
				foreach (SqlParameter par in cmd.Parameters)
				{
					// A parameter whose Value is a plain null is not sent as NULL, so every null
					// input is swapped for DBNull.Value before execution.
					if (par.Value == null)
					{
						par.Value = DBNull.Value;
					}
				}

				// Added after the loop so the return-value parameter is never touched by the null
				// replacement. Its name does not bind to any procedure argument.
				SqlParameter parmReturnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
				parmReturnValue.Direction = ParameterDirection.ReturnValue;

				cmd.ExecuteNonQuery();
				// ExecuteNonQuery fills ReturnValue-direction parameters once the call completes,
				// so the value is only read after it.
				retVal = Convert.ToInt64(parmReturnValue.Value);
			}
			catch (Exception ex)
			{
				// -1 tells the caller the upsert did not complete, and the details are only in the
				// exception log.
				retVal = -1;
				// The logged call lists each argument in order, writing NULL for missing readings,
				// so a failing row can be looked up from the log.
				string exLocation =
					"WELBERIA.Iopr.Merge(" +
					SiteID.ToString() + ", " +
					IoprDateTime.ToString("yyyy-MM-dd hh:mm:ss") + ", " +
					QualityID.ToString() + ", " +
					(!Scnt.HasValue ? "NULL" : Scnt.ToString()) + ", " +
					(!MtAl.HasValue ? "NULL" : MtAl.ToString()) + ", " +
					(!TsWs.HasValue ? "NULL" : TsWs.ToString()) + ", " +
					(!SwSe_Eldw.HasValue ? "NULL" : SwSe_Eldw.ToString()) + ", " +
					(!SwSe_Aldw.HasValue ? "NULL" : SwSe_Aldw.ToString()) + ", " +
					(!SwSe_XmCb.HasValue ? "NULL" : SwSe_XmCb.ToString()) + ", " +
					(!SwSe_Nron.HasValue ? "NULL" : SwSe_Nron.ToString()) + ", " +
					(!AuMR.HasValue ? "NULL" : AuMR.ToString()) + ", " +
					(!AuCd.HasValue ? "NULL" : AuCd.ToString()) + ", " +
					(!AuAc.HasValue ? "NULL" : AuAc.ToString()) + ", " +
					(!AuMt.HasValue ? "NULL" : AuMt.ToString()) + ", " +
					(!AuCu.HasValue ? "NULL" : AuCu.ToString()) + ", " +
					(!AuTs.HasValue ? "NULL" : AuTs.ToString()) + ")";
				WELBERIA.ExceptionLog.AddExceptionLog(ex, exLocation);
			}
			finally
			{
				if (cn != null) cn.Close();
				if (cn != null) cn.Dispose();
			}
			return retVal;
		}


		/// <summary>
		/// Deletes by SiteID alone, with no timestamp or quality filter, and returns the
		/// procedure's RETURN value or -1 on failure.
		/// </summary>
		public long Remove(long SiteID)
		{
			SqlConnection cn = null;
			Int64 retVal = 0;

			try
			{
				cn = new SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
				cn.Open();

				SqlCommand cmd = new SqlCommand();
				cmd.Connection = cn;
				cmd.CommandText = "dbo.udp_Iopr_Delete";
				cmd.CommandType = CommandType.StoredProcedure;

				SqlParameter parmSiteID = new SqlParameter("@SiteID", SqlDbType.BigInt);
				parmSiteID.Direction = ParameterDirection.Input;
				parmSiteID.Value = SiteID;
				cmd.Parameters.Add(parmSiteID);

				SqlParameter parmReturnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
				parmReturnValue.Direction = ParameterDirection.ReturnValue;

				cmd.ExecuteNonQuery();
				// The value is whatever the delete procedure returns. This code gives it no
				// meaning beyond passing it on.
				retVal = Convert.ToInt64(parmReturnValue.Value);
			}
			catch (Exception ex)
			{
				retVal = -1;
				string exLocation = "WELBERIA.Iopr.Remove(" + SiteID.ToString() + ")";
				WELBERIA.ExceptionLog.AddExceptionLog(ex, exLocation);
			}
			finally
			{
				if (cn != null) cn.Close();
				if (cn != null) cn.Dispose();
			}
			return retVal;
		}
	}
}
