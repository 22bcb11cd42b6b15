/*
 * Wraps four SQL Server stored procedures for Icfg rows: two read operations that fill a
 * DataTable, one that sends a full set of settings, and one that deletes by site. Every method
 * opens its own connection from Configuration.SQLDatabaseConnection, builds a stored-procedure
 * command, and closes the connection in a finally block. The class holds no fields, so the methods
 * share no state and can be called in any order. Failures are caught inside each method and passed
 * to ExceptionLog.AddExceptionLog with a text tag of the call. The caller then gets null or a
 * partly built table from the read methods, and -1 from the write methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace WELBERIA
{	
	/// <summary>
	/// Callers do not see exceptions from these methods. They must check the return value: a table
	/// that may be null or incomplete for the reads, and -1 for the writes. The class has no
	/// fields, so an instance is only a handle for calling the methods. Two threads can use the
	/// same instance at once without interfering, because each call creates and releases its own
	/// connection and command.
	/// </summary>
	public class Icfg
	{	
		/// <summary>
		/// The constructor is empty because there is nothing to set up. Each method gets its
		/// connection string from Configuration when it runs, so a change to that value takes
		/// effect on the next call with no new instance needed.
		/// </summary>
		public Icfg()
		{		
		}
		
		/// <summary>
		/// Sends SiteID to dbo.udp_Icfg_Select and copies every row the procedure returns into a
		/// new DataTable named "Icfg". The columns come from the procedure's result set, not from
		/// this code. If the procedure returns no rows, the result is a table with columns and no
		/// rows, not null. If an exception is thrown before the table is created, the method
		/// returns null.
		/// </summary>
		public DataTable Get(Int64 SiteID)
		{
			// Built before the try block so the catch can tag the log entry with the call and its
			// argument, e.g. "WELBERIA.Icfg.Get(42)" for SiteID 42.
			string fn = "WELBERIA.Icfg.Get(" + SiteID.ToString() + ")";
			
			// Declared outside the try and set to null so the finally block can see it. If the
			// SqlConnection constructor throws, for example on a malformed connection string, the
			// variable stays null.
			SqlConnection oConn = null;
			// Stays null until the table is created inside the try. Any exception thrown before
			// that point, such as a failed Open, makes the method return null instead of an empty
			// table.
			DataTable oDataTable = null;

			try
			{
                // Each call gets its own connection object. With ADO.NET pooling, which is on by
                // default unless the connection string turns it off, opening and closing per call
                // usually reuses a pooled physical connection.
                oConn = new SqlConnection(Configuration.SQLDatabaseConnection);
				// Opened here, before the adapter runs. Fill therefore finds the connection
				// already open, uses it, and leaves it open; the finally block closes it. If Open
				// throws, for example because the server cannot be reached, control goes straight
				// to the catch and oDataTable stays null.
				oConn.Open();
				
				
				// create command
				SqlCommand oCmd = new SqlCommand();
				
				// specify connection
				oCmd.Connection = oConn;
				
				// build command text
				oCmd.CommandText = "dbo.udp_Icfg_Select";
				// With CommandType.StoredProcedure, the CommandText is sent as a procedure name
				// rather than as SQL text. SqlClient binds the parameters below by name, so each
				// name must match the procedure's parameter names exactly. The order in which they
				// are added does not matter.
				oCmd.CommandType = CommandType.StoredProcedure;
				
                // add parameter SiteID
                SqlParameter oParmSiteID = new SqlParameter("@SiteID", SqlDbType.BigInt);
                // Input is already the default direction; setting it here only makes the intent
                // explicit. The Int64 SiteID maps directly onto BigInt, and since it is a value
                // type it can never be null here.
                oParmSiteID.Direction = ParameterDirection.Input;
                oParmSiteID.Value = SiteID;
                // After this Add, the adapter runs the command and Fill copies the result set into
                // the table. If Fill throws partway through, oDataTable has already been assigned,
                // so the caller gets the table with whatever rows were loaded before the error,
                // possibly none.
                oCmd.Parameters.Add(oParmSiteID);


				// create the data adapter
				SqlDataAdapter sda = new SqlDataAdapter(oCmd);

                // Create a data table
                oDataTable = new DataTable("Icfg");

                // Fill the data table.  
                sda.Fill(oDataTable);

			}
			catch (Exception ex)
			{
				// The exception and the tag built in fn are passed on for logging, and the catch
				// block does not rethrow. The method then carries on through the finally block and
				// returns whatever oDataTable holds at that moment.
				ExceptionLog.AddExceptionLog(ex, fn);
			}
			finally
			{
				// The check is needed because oConn is still null when the SqlConnection
				// constructor itself threw. Calling Close on a connection that never opened is
				// allowed in ADO.NET and does not throw, so a failed Open still takes this path
				// without trouble.
				if (oConn != null)
				{
					// Close returns the physical connection to the pool. Dispose then releases the
					// object itself. Dispose alone would also close the connection, so this pair
					// is a belt-and-braces order that has no side effect.
					oConn.Close();
					oConn.Dispose();
				}
			}

			// There are three possible results: a filled table, a table filled only partly before
			// an error, or null when the failure happened before the table was created. A caller
			// cannot tell the partial case from a complete one by the return value alone.
			return oDataTable;
		}

        /// <summary>
        /// Works like the single-argument Get, but sends both SiteID and IcfgDateTime to
        /// dbo.udp_Icfg_SelectByDateTime. Which rows match the timestamp is decided entirely by
        /// that procedure. The result table is also named "Icfg", so callers can handle both
        /// overloads the same way.
        /// </summary>
        public DataTable Get(Int64 SiteID, DateTime IcfgDateTime)
        {
            // In a .NET custom format string, "/" stands for the current culture's date separator
            // and ":" for its time separator. The logged tag can therefore show other separators
            // on machines with other culture settings. HH is the 24-hour clock, so an afternoon
            // hour logs as 13 to 23.
            string fn = "WELBERIA.Icfg.Get(" + SiteID.ToString() + ", " + IcfgDateTime.ToString("yyyy/MM/dd HH:mm:ss") + ")";

            SqlConnection oConn = null;
            DataTable oDataTable = null;

            try
            {
                oConn = new SqlConnection(Configuration.SQLDatabaseConnection);
                oConn.Open();


                // create command
                SqlCommand oCmd = new SqlCommand();

                // specify connection
                oCmd.Connection = oConn;

                // build command text
                oCmd.CommandText = "dbo.udp_Icfg_SelectByDateTime";
                // The procedure name differs from the first overload, but the connection, command
                // and adapter steps are identical. A change to how connections are opened or
                // closed must be made in all four methods.
                oCmd.CommandType = CommandType.StoredProcedure;

                // add parameter SiteID
                SqlParameter oParmSiteID = new SqlParameter("@SiteID", SqlDbType.BigInt);
                oParmSiteID.Direction = ParameterDirection.Input;
                oParmSiteID.Value = SiteID;
                oCmd.Parameters.Add(oParmSiteID);

                // add parameter IcfgDateTime
                SqlParameter oParmIcfgDateTime = new SqlParameter("@IcfgDateTime", SqlDbType.DateTime);
                // SqlDbType.DateTime is the older SQL datetime type. It stores time in steps of
                // about 1/300 of a second, so values are rounded to .000, .003 or .007 seconds.
                // Values below its lower bound, such as DateTime.MinValue, make the command throw
                // when it runs, which ends in the catch block.
                oParmIcfgDateTime.Direction = ParameterDirection.Input;
                oParmIcfgDateTime.Value = IcfgDateTime;
                // This is the last parameter. The adapter is then built on the command and Fill
                // loads the rows into a new table named "Icfg", using the connection that is
                // already open. An exception during Fill leaves the caller with a partly loaded
                // table, as in the first overload.
                oCmd.Parameters.Add(oParmIcfgDateTime);


                // create the data adapter
                SqlDataAdapter sda = new SqlDataAdapter(oCmd);

                // Create a data table
                oDataTable = new DataTable("Icfg");

                // Fill the data table.  
                sda.Fill(oDataTable);

            }
            catch (Exception ex)
            {
                // The error is logged under the two-argument tag and is not rethrown. The result
                // is null if the failure came before the table was created, otherwise the table as
                // far as it was filled.
                ExceptionLog.AddExceptionLog(ex, fn);
            }
            finally
            {
                // This block follows the same pattern as the first overload. oConn is null only
                // when the constructor threw. A connection that failed to open can still be closed
                // and disposed here without an error.
                if (oConn != null)
                {
                    oConn.Close();
                    oConn.Dispose();
                }
            }

            // Callers should check for null before reading rows, because connection and open
            // failures are turned into a null return here instead of an exception.
            return oDataTable;
        }

        /// <summary>
        /// Sends one complete set of settings for a site and timestamp to dbo.udp_Icfg_Upsert, and
        /// returns the procedure's integer return value, or -1 if anything throws. Only SiteID,
        /// IcfgDateTime and QualityID are always present. Every other value is optional, and a null
        /// for any of them reaches the procedure as SQL NULL. Each argument becomes a parameter
        /// with the same name plus "@", so adding a setting means changing this signature, the log
        /// tag and the parameter list together, in the same order.
        /// </summary>
        public Int64 Merge
        (
          Int64 SiteID,
          DateTime IcfgDateTime,
          Int64 QualityID,
          Int32? SlvP,
          Int32? SlvV,
          Int32? Port0_Uart,
          Int32? Port0_TmoC,
          Int32? Port0_ToIR,
          Int32? Port0_Dly1,
          Int32? Port0_Dly0,
          Int32? Port0_AuWv,
          Int32? Port1_Uart,
          Int32? Port1_TmoC,
          Int32? Port1_ToIR,
          Int32? Port1_Dly1,
          Int32? Port1_Dly0,
          Int32? Port1_AuWv,
          Int32? Iopt,
          Int32? Eopd_Dy,
          Int32? Eopd_Hr,
          UInt32? TsCs,
          Single? PrmI_Brps,
          Int32? PtPW,
          Int32? PtWA,
          Int32? PtWS,
          Int32? PtBA,
          Int32? PtBS,
          Int32? SwCf_Eldw_Tmot,
          Int32? SwCf_Eldw_LocV,
          Int32? SwCf_Aldw_Tmot,
          Int32? SwCf_Aldw_LocV,
          Int32? SwCf_OpDb_Tmot,
          Int32? SwCf_OpDb_LocV,
          Int32? SwCf_XmCb_Tmot,
          Int32? SwCf_XmCb_LocV,
          Int32? SwCf_Nron_Tmot,
          Int32? SwCf_Nron_LocV,
          String TgPf,
          String Snam,
          String Pjct,
          Int32? ISgl,
          Int32? CkAI,
          Int32? MsCf_Prvr,
          Int32? MsCf_Site,
          Int32? MsCf_Metr00,
          Int32? MsCf_Metr01,
          Int32? MsCf_Metr02,
          Int32? MsCf_Metr03,
          Int32? MsCf_Metr04,
          Int32? MsCf_Metr05,
          Int32? MsCf_Metr06,
          Int32? MsCf_Metr07,
          Int32? MsCf_Metr08,
          Int32? MsCf_Metr09,
          Int32? MsCf_Metr10,
          Int32? MsCf_Metr11,
          Int32? MsCf_Metr12,
          Int32? MsCf_Metr13,
          Int32? MsCf_Metr14,
          Int32? MsCf_Metr15,
          Int32? MsCf_Strm00,
          Int32? MsCf_Strm01,
          Int32? MsCf_Strm02,
          Int32? MsCf_Strm03,
          Int32? MsCf_Strm04,
          Int32? MsCf_Strm05,
          Int32? MsCf_Strm06,
          Int32? MsCf_Strm07,
          Int32? MsCf_Strm08,
          Int32? MsCf_Strm09,
          Int32? MsCf_Strm10,
          Int32? MsCf_Strm11,
          Int32? MsCf_Strm12,
          Int32? MsCf_Strm13,
          Int32? MsCf_Strm14,
          Int32? MsCf_Strm15,
          Int32? MsCf_Strm16,
          Int32? MsCf_Strm17,
          Int32? MsCf_Strm18,
          Int32? MsCf_Strm19,
          Int32? MsCf_Strm20,
          Int32? MsCf_Strm21,
          Int32? MsCf_Strm22,
          Int32? MsCf_Strm23,
          Int32? MsCf_Strm24,
          Int32? MsCf_Strm25,
          Int32? MsCf_Strm26,
          Int32? MsCf_Strm27,
          Int32? MsCf_Strm28,
          Int32? MsCf_Strm29,
          Int32? MsCf_Strm30,
          Int32? MsCf_Strm31,
          Int32? MsCf_Strm32,
          Int32? MsCf_Strm33,
          Int32? MsCf_Strm34,
          Int32? MsCf_Strm35,
          Int32? MsCf_Strm36,
          Int32? MsCf_Strm37,
          Int32? MsCf_Strm38,
          Int32? MsCf_Strm39,
          Int32? MsCf_Strm40,
          Int32? MsCf_Strm41,
          Int32? MsCf_Strm42,
          Int32? MsCf_Strm43,
          Int32? MsCf_Strm44,
          Int32? MsCf_Strm45,
          Int32? MsCf_Strm46,
          Int32? MsCf_Strm47,
          Int32? MsCf_Strm48,
          Int32? MsCf_Strm49,
          Int32? MsCf_Strm50,
          Int32? MsCf_Strm51,
          Int32? MsCf_Strm52,
          Int32? MsCf_Strm53,
          Int32? MsCf_Strm54,
          Int32? MsCf_Strm55,
          Int32? MsCf_Strm56,
          Int32? MsCf_Strm57,
          Int32? MsCf_Strm58,
          Int32? MsCf_Strm59,
          Int32? MsCf_Strm60,
          Int32? MsCf_Strm61,
          Int32? MsCf_Strm62,
          Int32? MsCf_Strm63
        )
        {
            // Builds a text trace of every argument for the log. Optional numbers that are null
            // appear as the word NULL. The three strings TgPf, Snam and Pjct are concatenated
            // directly, so a null string comes out as nothing, as in ", , ". Numbers use the
            // current culture, so a PrmI_Brps of 1.5 can log as "1,5". The date uses "-" literally
            // and the culture's time separator.
            string fn = "WELBERIA.Icfg.Add(" + SiteID.ToString() + ", " + IcfgDateTime.ToString("yyyy-MM-dd hh:mm:ss") + ", " + QualityID.ToString() + ", " + (SlvP == null ? "NULL" : SlvP.ToString()) + ", " + (SlvV == null ? "NULL" : SlvV.ToString()) + ", " + (Port0_Uart == null ? "NULL" : Port0_Uart.ToString()) + ", " + (Port0_TmoC == null ? "NULL" : Port0_TmoC.ToString()) + ", " + (Port0_ToIR == null ? "NULL" : Port0_ToIR.ToString()) + ", " + (Port0_Dly1 == null ? "NULL" : Port0_Dly1.ToString()) + ", " + (Port0_Dly0 == null ? "NULL" : Port0_Dly0.ToString()) + ", " + (Port0_AuWv == null ? "NULL" : Port0_AuWv.ToString()) + ", " + (Port1_Uart == null ? "NULL" : Port1_Uart.ToString()) + ", " + (Port1_TmoC == null ? "NULL" : Port1_TmoC.ToString()) + ", " + (Port1_ToIR == null ? "NULL" : Port1_ToIR.ToString()) + ", " + (Port1_Dly1 == null ? "NULL" : Port1_Dly1.ToString()) + ", " + (Port1_Dly0 == null ? "NULL" : Port1_Dly0.ToString()) + ", " + (Port1_AuWv == null ? "NULL" : Port1_AuWv.ToString()) + ", " + (Iopt == null ? "NULL" : Iopt.ToString()) + ", " + (Eopd_Dy == null ? "NULL" : Eopd_Dy.ToString()) + ", " + (Eopd_Hr == null ? "NULL" : Eopd_Hr.ToString()) + ", " + (TsCs == null ? "NULL" : TsCs.ToString()) + ", " + (PrmI_Brps == null ? "NULL" : PrmI_Brps.ToString()) + ", " + (PtPW == null ? "NULL" : PtPW.ToString()) + ", " + (PtWA == null ? "NULL" : PtWA.ToString()) + ", " + (PtWS == null ? "NULL" : PtWS.ToString()) + ", " + (PtBA == null ? "NULL" : PtBA.ToString()) + ", " + (PtBS == null ? "NULL" : PtBS.ToString()) + ", " + (SwCf_Eldw_Tmot == null ? "NULL" : SwCf_Eldw_Tmot.ToString()) + ", " + (SwCf_Eldw_LocV == null ? "NULL" : SwCf_Eldw_LocV.ToString()) + ", " + (SwCf_Aldw_Tmot == null ? "NULL" : SwCf_Aldw_Tmot.ToString()) + ", " + (SwCf_Aldw_LocV == null ? "NULL" : SwCf_Aldw_LocV.ToString()) + ", " + (SwCf_OpDb_Tmot == null ? "NULL" : SwCf_OpDb_Tmot.ToString()) + ", " + (SwCf_OpDb_LocV == null ? "NULL" : SwCf_OpDb_LocV.ToString()) + ", " + (SwCf_XmCb_Tmot == null ? "NULL" : SwCf_XmCb_Tmot.ToString()) + ", " + (SwCf_XmCb_LocV == null ? "NULL" : SwCf_XmCb_LocV.ToString()) + ", " + (SwCf_Nron_Tmot == null ? "NULL" : SwCf_Nron_Tmot.ToString()) + ", " + (SwCf_Nron_LocV == null ? "NULL" : SwCf_Nron_LocV.ToString()) + ", " + TgPf + ", " + Snam + ", " + Pjct + ", " + (ISgl == null ? "NULL" : ISgl.ToString()) + ", " + (CkAI == null ? "NULL" : CkAI.ToString()) + ", " + (MsCf_Prvr == null ? "NULL" : MsCf_Prvr.ToString()) + ", " + (MsCf_Site == null ? "NULL" : MsCf_Site.ToString()) + ", " + (MsCf_Metr00 == null ? "NULL" : MsCf_Metr00.ToString()) + ", " + (MsCf_Metr01 == null ? "NULL" : MsCf_Metr01.ToString()) + ", " + (MsCf_Metr02 == null ? "NULL" : MsCf_Metr02.ToString()) + ", " + (MsCf_Metr03 == null ? "NULL" : MsCf_Metr03.ToString()) + ", " + (MsCf_Metr04 == null ? "NULL" : MsCf_Metr04.ToString()) + ", " + (MsCf_Metr05 == null ? "NULL" : MsCf_Metr05.ToString()) + ", " + (MsCf_Metr06 == null ? "NULL" : MsCf_Metr06.ToString()) + ", " + (MsCf_Metr07 == null ? "NULL" : MsCf_Metr07.ToString()) + ", " + (MsCf_Metr08 == null ? "NULL" : MsCf_Metr08.ToString()) + ", " + (MsCf_Metr09 == null ? "NULL" : MsCf_Metr09.ToString()) + ", " + (MsCf_Metr10 == null ? "NULL" : MsCf_Metr10.ToString()) + ", " + (MsCf_Metr11 == null ? "NULL" : MsCf_Metr11.ToString()) + ", " + (MsCf_Metr12 == null ? "NULL" : MsCf_Metr12.ToString()) + ", " + (MsCf_Metr13 == null ? "NULL" : MsCf_Metr13.ToString()) + ", " + (MsCf_Metr14 == null ? "NULL" : MsCf_Metr14.ToString()) + ", " + (MsCf_Metr15 == null ? "NULL" : MsCf_Metr15.ToString()) + ", " + (MsCf_Strm00 == null ? "NULL" : MsCf_Strm00.ToString()) + ", " + (MsCf_Strm01 == null ? "NULL" : MsCf_Strm01.ToString()) + ", " + (MsCf_Strm02 == null ? "NULL" : MsCf_Strm02.ToString()) + ", " + (MsCf_Strm03 == null ? "NULL" : MsCf_Strm03.ToString()) + ", " + (MsCf_Strm04 == null ? "NULL" : MsCf_Strm04.ToString()) + ", " + (MsCf_Strm05 == null ? "NULL" : MsCf_Strm05.ToString()) + ", " + (MsCf_Strm06 == null ? "NULL" : MsCf_Strm06.ToString()) + ", " + (MsCf_Strm07 == null ? "NULL" : MsCf_Strm07.ToString()) + ", " + (MsCf_Strm08 == null ? "NULL" : MsCf_Strm08.ToString()) + ", " + (MsCf_Strm09 == null ? "NULL" : MsCf_Strm09.ToString()) + ", " + (MsCf_Strm10 == null ? "NULL" : MsCf_Strm10.ToString()) + ", " + (MsCf_Strm11 == null ? "NULL" : MsCf_Strm11.ToString()) + ", " + (MsCf_Strm12 == null ? "NULL" : MsCf_Strm12.ToString()) + ", " + (MsCf_Strm13 == null ? "NULL" : MsCf_Strm13.ToString()) + ", " + (MsCf_Strm14 == null ? "NULL" : MsCf_Strm14.ToString()) + ", " + (MsCf_Strm15 == null ? "NULL" : MsCf_Strm15.ToString()) + ", " + (MsCf_Strm16 == null ? "NULL" : MsCf_Strm16.ToString()) + ", " + (MsCf_Strm17 == null ? "NULL" : MsCf_Strm17.ToString()) + ", " + (MsCf_Strm18 == null ? "NULL" : MsCf_Strm18.ToString()) + ", " + (MsCf_Strm19 == null ? "NULL" : MsCf_Strm19.ToString()) + ", " + (MsCf_Strm20 == null ? "NULL" : MsCf_Strm20.ToString()) + ", " + (MsCf_Strm21 == null ? "NULL" : MsCf_Strm21.ToString()) + ", " + (MsCf_Strm22 == null ? "NULL" : MsCf_Strm22.ToString()) + ", " + (MsCf_Strm23 == null ? "NULL" : MsCf_Strm23.ToString()) + ", " + (MsCf_Strm24 == null ? "NULL" : MsCf_Strm24.ToString()) + ", " + (MsCf_Strm25 == null ? "NULL" : MsCf_Strm25.ToString()) + ", " + (MsCf_Strm26 == null ? "NULL" : MsCf_Strm26.ToString()) + ", " + (MsCf_Strm27 == null ? "NULL" : MsCf_Strm27.ToString()) + ", " + (MsCf_Strm28 == null ? "NULL" : MsCf_Strm28.ToString()) + ", " + (MsCf_Strm29 == null ? "NULL" : MsCf_Strm29.ToString()) + ", " + (MsCf_Strm30 == null ? "NULL" : MsCf_Strm30.ToString()) + ", " + (MsCf_Strm31 == null ? "NULL" : MsCf_Strm31.ToString()) + ", " + (MsCf_Strm32 == null ? "NULL" : MsCf_Strm32.ToString()) + ", " + (MsCf_Strm33 == null ? "NULL" : MsCf_Strm33.ToString()) + ", " + (MsCf_Strm34 == null ? "NULL" : MsCf_Strm34.ToString()) + ", " + (MsCf_Strm35 == null ? "NULL" : MsCf_Strm35.ToString()) + ", " + (MsCf_Strm36 == null ? "NULL" : MsCf_Strm36.ToString()) + ", " + (MsCf_Strm37 == null ? "NULL" : MsCf_Strm37.ToString()) + ", " + (MsCf_Strm38 == null ? "NULL" : MsCf_Strm38.ToString()) + ", " + (MsCf_Strm39 == null ? "NULL" : MsCf_Strm39.ToString()) + ", " + (MsCf_Strm40 == null ? "NULL" : MsCf_Strm40.ToString()) + ", " + (MsCf_Strm41 == null ? "NULL" : MsCf_Strm41.ToString()) + ", " + (MsCf_Strm42 == null ? "NULL" : MsCf_Strm42.ToString()) + ", " + (MsCf_Strm43 == null ? "NULL" : MsCf_Strm43.ToString()) + ", " + (MsCf_Strm44 == null ? "NULL" : MsCf_Strm44.ToString()) + ", " + (MsCf_Strm45 == null ? "NULL" : MsCf_Strm45.ToString()) + ", " + (MsCf_Strm46 == null ? "NULL" : MsCf_Strm46.ToString()) + ", " + (MsCf_Strm47 == null ? "NULL" : MsCf_Strm47.ToString()) + ", " + (MsCf_Strm48 == null ? "NULL" : MsCf_Strm48.ToString()) + ", " + (MsCf_Strm49 == null ? "NULL" : MsCf_Strm49.ToString()) + ", " + (MsCf_Strm50 == null ? "NULL" : MsCf_Strm50.ToString()) + ", " + (MsCf_Strm51 == null ? "NULL" : MsCf_Strm51.ToString()) + ", " + (MsCf_Strm52 == null ? "NULL" : MsCf_Strm52.ToString()) + ", " + (MsCf_Strm53 == null ? "NULL" : MsCf_Strm53.ToString()) + ", " + (MsCf_Strm54 == null ? "NULL" : MsCf_Strm54.ToString()) + ", " + (MsCf_Strm55 == null ? "NULL" : MsCf_Strm55.ToString()) + ", " + (MsCf_Strm56 == null ? "NULL" : MsCf_Strm56.ToString()) + ", " + (MsCf_Strm57 == null ? "NULL" : MsCf_Strm57.ToString()) + ", " + (MsCf_Strm58 == null ? "NULL" : MsCf_Strm58.ToString()) + ", " + (MsCf_Strm59 == null ? "NULL" : MsCf_Strm59.ToString()) + ", " + (MsCf_Strm60 == null ? "NULL" : MsCf_Strm60.ToString()) + ", " + (MsCf_Strm61 == null ? "NULL" : MsCf_Strm61.ToString()) + ", " + (MsCf_Strm62 == null ? "NULL" : MsCf_Strm62.ToString()) + ", " + (MsCf_Strm63 == null ? "NULL" : MsCf_Strm63.ToString()) + ")";
			
			// Declared outside the try so the finally block can close the connection whether or
			// not the upsert got as far as executing.
			SqlConnection oConn = null;
			// Starts at 0 and changes in only two places: the procedure's return value after a
			// successful execute, or -1 in the catch block.
			long returnValue = 0;

			try
			{
				// This method opens its own connection, just like the read methods. The upsert
				// therefore runs in its own connection, and this code does not combine it with
				// other calls into a shared transaction.
				oConn = new SqlConnection(Configuration.SQLDatabaseConnection);
				// If Open fails, none of the parameters are built. Control goes straight to the
				// catch, which sets -1, and no call reaches the procedure.
				oConn.Open();
				
				
				// create command
				SqlCommand oCmd = new SqlCommand();
				
				// specify connection
				oCmd.Connection = oConn;
				
				// build command text
				oCmd.CommandText = "dbo.udp_Icfg_Upsert";
				// The command runs as a remote procedure call with named parameters. A name that
				// the procedure does not declare, or a required procedure parameter that is
				// missing, makes ExecuteNonQuery throw. That failure then comes back to the caller
				// as -1.
				oCmd.CommandType = CommandType.StoredProcedure;

                // add parameter SiteID
                SqlParameter oParmSiteID = new SqlParameter("@SiteID", SqlDbType.BigInt);
                oParmSiteID.Direction = ParameterDirection.Input;
                // IsNullable = false only describes the parameter and does not check anything.
                // SiteID is a non-nullable Int64, so a value is always present anyway.
                oParmSiteID.IsNullable = false;
                oParmSiteID.Value = SiteID;
                oCmd.Parameters.Add(oParmSiteID);

                // add parameter IcfgDateTime
                SqlParameter oParmIcfgDateTime = new SqlParameter("@IcfgDateTime", SqlDbType.DateTime);
                oParmIcfgDateTime.Direction = ParameterDirection.Input;
                oParmIcfgDateTime.IsNullable = false;
                // The timestamp goes to a SQL datetime parameter. Precision finer than about 1/300
                // of a second is rounded on the server, and values below the type's lower bound
                // make the call throw.
                oParmIcfgDateTime.Value = IcfgDateTime;
                oCmd.Parameters.Add(oParmIcfgDateTime);

                // add parameter QualityID
                SqlParameter oParmQualityID = new SqlParameter("@QualityID", SqlDbType.BigInt);
                oParmQualityID.Direction = ParameterDirection.Input;
                oParmQualityID.IsNullable = false;
                // QualityID is a plain Int64, so it always sends a number. Callers that have no
                // quality value must still pass some number; this code gives no way to send NULL
                // for it.
                oParmQualityID.Value = QualityID;
                oCmd.Parameters.Add(oParmQualityID);

                // add parameter SlvP
                SqlParameter oParmSlvP = new SqlParameter("@SlvP", SqlDbType.Int);
                oParmSlvP.Direction = ParameterDirection.Input;
                // IsNullable only describes the parameter and does not convert a C# null; an unset
                // value is turned into DBNull after the last setting is added.
                oParmSlvP.IsNullable = true;
                // Assigning an Int32? to the object-typed Value boxes it. A null Nullable becomes
                // a null reference, and a set one becomes a boxed int. That null reference is what
                // the loop after the last setting looks for.
                oParmSlvP.Value = SlvP;
                oCmd.Parameters.Add(oParmSlvP);

                // add parameter SlvV
                SqlParameter oParmSlvV = new SqlParameter("@SlvV", SqlDbType.Int);
                oParmSlvV.Direction = ParameterDirection.Input;
                oParmSlvV.IsNullable = true;
                oParmSlvV.Value = SlvV;
                oCmd.Parameters.Add(oParmSlvV);

                // add parameter Port0_Uart
                SqlParameter oParmPort0_Uart = new SqlParameter("@Port0_Uart", SqlDbType.Int);
                // The Port0 block has six parameters. Port1 below repeats the same six suffixes
                // with the same Int type, so each suffix means the same field for both ports.
                oParmPort0_Uart.Direction = ParameterDirection.Input;
                oParmPort0_Uart.IsNullable = true;
                oParmPort0_Uart.Value = Port0_Uart;
                oCmd.Parameters.Add(oParmPort0_Uart);

                // add parameter Port0_TmoC
                SqlParameter oParmPort0_TmoC = new SqlParameter("@Port0_TmoC", SqlDbType.Int);
                oParmPort0_TmoC.Direction = ParameterDirection.Input;
                oParmPort0_TmoC.IsNullable = true;
                oParmPort0_TmoC.Value = Port0_TmoC;
                oCmd.Parameters.Add(oParmPort0_TmoC);

                // add parameter Port0_ToIR
                SqlParameter oParmPort0_ToIR = new SqlParameter("@Port0_ToIR", SqlDbType.Int);
                oParmPort0_ToIR.Direction = ParameterDirection.Input;
                oParmPort0_ToIR.IsNullable = true;
                oParmPort0_ToIR.Value = Port0_ToIR;
                oCmd.Parameters.Add(oParmPort0_ToIR);

                // add parameter Port0_Dly1
                SqlParameter oParmPort0_Dly1 = new SqlParameter("@Port0_Dly1", SqlDbType.Int);
                oParmPort0_Dly1.Direction = ParameterDirection.Input;
                oParmPort0_Dly1.IsNullable = true;
                oParmPort0_Dly1.Value = Port0_Dly1;
                oCmd.Parameters.Add(oParmPort0_Dly1);

                // add parameter Port0_Dly0
                SqlParameter oParmPort0_Dly0 = new SqlParameter("@Port0_Dly0", SqlDbType.Int);
                oParmPort0_Dly0.Direction = ParameterDirection.Input;
                oParmPort0_Dly0.IsNullable = true;
                oParmPort0_Dly0.Value = Port0_Dly0;
                oCmd.Parameters.Add(oParmPort0_Dly0);

                // add parameter Port0_AuWv
                SqlParameter oParmPort0_AuWv = new SqlParameter("@Port0_AuWv", SqlDbType.Int);
                oParmPort0_AuWv.Direction = ParameterDirection.Input;
                oParmPort0_AuWv.IsNullable = true;
                oParmPort0_AuWv.Value = Port0_AuWv;
                oCmd.Parameters.Add(oParmPort0_AuWv);

                // add parameter Port1_Uart
                SqlParameter oParmPort1_Uart = new SqlParameter("@Port1_Uart", SqlDbType.Int);
                // The Port1 parameters mirror the Port0 block one for one. If a field is added to
                // one port, the matching field has to be added to the other port in the signature,
                // the log tag and this list.
                oParmPort1_Uart.Direction = ParameterDirection.Input;
                oParmPort1_Uart.IsNullable = true;
                oParmPort1_Uart.Value = Port1_Uart;
                oCmd.Parameters.Add(oParmPort1_Uart);

                // add parameter Port1_TmoC
                SqlParameter oParmPort1_TmoC = new SqlParameter("@Port1_TmoC", SqlDbType.Int);
                oParmPort1_TmoC.Direction = ParameterDirection.Input;
                oParmPort1_TmoC.IsNullable = true;
                oParmPort1_TmoC.Value = Port1_TmoC;
                oCmd.Parameters.Add(oParmPort1_TmoC);

                // add parameter Port1_ToIR
                SqlParameter oParmPort1_ToIR = new SqlParameter("@Port1_ToIR", SqlDbType.Int);
                oParmPort1_ToIR.Direction = ParameterDirection.Input;
                oParmPort1_ToIR.IsNullable = true;
                oParmPort1_ToIR.Value = Port1_ToIR;
                oCmd.Parameters.Add(oParmPort1_ToIR);

                // add parameter Port1_Dly1
                SqlParameter oParmPort1_Dly1 = new SqlParameter("@Port1_Dly1", SqlDbType.Int);
                oParmPort1_Dly1.Direction = ParameterDirection.Input;
                oParmPort1_Dly1.IsNullable = true;
                oParmPort1_Dly1.Value = Port1_Dly1;
                oCmd.Parameters.Add(oParmPort1_Dly1);

                // add parameter Port1_Dly0
                SqlParameter oParmPort1_Dly0 = new SqlParameter("@Port1_Dly0", SqlDbType.Int);
                oParmPort1_Dly0.Direction = ParameterDirection.Input;
                oParmPort1_Dly0.IsNullable = true;
                oParmPort1_Dly0.Value = Port1_Dly0;
                oCmd.Parameters.Add(oParmPort1_Dly0);

                // add parameter Port1_AuWv
                SqlParameter oParmPort1_AuWv = new SqlParameter("@Port1_AuWv", SqlDbType.Int);
                oParmPort1_AuWv.Direction = ParameterDirection.Input;
                oParmPort1_AuWv.IsNullable = true;
                oParmPort1_AuWv.Value = Port1_AuWv;
                oCmd.Parameters.Add(oParmPort1_AuWv);

                // add parameter Iopt
                SqlParameter oParmIopt = new SqlParameter("@Iopt", SqlDbType.Int);
                oParmIopt.Direction = ParameterDirection.Input;
                oParmIopt.IsNullable = true;
                // Iopt and the settings that follow use the same pattern as the ports: each one is
                // an optional Int with its own named parameter.
                oParmIopt.Value = Iopt;
                oCmd.Parameters.Add(oParmIopt);

                // add parameter Eopd_Dy
                SqlParameter oParmEopd_Dy = new SqlParameter("@Eopd_Dy", SqlDbType.Int);
                oParmEopd_Dy.Direction = ParameterDirection.Input;
                oParmEopd_Dy.IsNullable = true;
                // Eopd_Dy and Eopd_Hr are sent as two separate Int parameters. This code does not
                // check whether they are in range; any limits would come from the procedure or the
                // table.
                oParmEopd_Dy.Value = Eopd_Dy;
                oCmd.Parameters.Add(oParmEopd_Dy);

                // add parameter Eopd_Hr
                SqlParameter oParmEopd_Hr = new SqlParameter("@Eopd_Hr", SqlDbType.Int);
                oParmEopd_Hr.Direction = ParameterDirection.Input;
                oParmEopd_Hr.IsNullable = true;
                oParmEopd_Hr.Value = Eopd_Hr;
                oCmd.Parameters.Add(oParmEopd_Hr);

                // add parameter TsCs
                SqlParameter oParmTsCs = new SqlParameter("@TsCs", SqlDbType.BigInt);
                oParmTsCs.Direction = ParameterDirection.Input;
                oParmTsCs.IsNullable = true;
                // TsCs is a UInt32? but is sent as BigInt. Every UInt32 value fits in a 64-bit
                // signed integer, so even the largest value, 4294967295, arrives unchanged, which
                // a 32-bit Int parameter could not hold.
                oParmTsCs.Value = TsCs;
                oCmd.Parameters.Add(oParmTsCs);

                // add parameter PrmI_Brps
                SqlParameter oParmPrmI_Brps = new SqlParameter("@PrmI_Brps", SqlDbType.Float);
                oParmPrmI_Brps.Direction = ParameterDirection.Input;
                oParmPrmI_Brps.IsNullable = true;
                // SqlDbType.Float is SQL's 64-bit float. The Single value is widened to double
                // when sent, so the stored number is the exact binary value of the float. For
                // example, 0.1f can read back as 0.100000001490116.
                oParmPrmI_Brps.Value = PrmI_Brps;
                oCmd.Parameters.Add(oParmPrmI_Brps);

                // add parameter PtPW
                SqlParameter oParmPtPW = new SqlParameter("@PtPW", SqlDbType.Int);
                oParmPtPW.Direction = ParameterDirection.Input;
                oParmPtPW.IsNullable = true;
                // PtPW, PtWA, PtWS, PtBA and PtBS are five independent optional Int parameters. A
                // null in one of them does not affect the others.
                oParmPtPW.Value = PtPW;
                oCmd.Parameters.Add(oParmPtPW);

                // add parameter PtWA
                SqlParameter oParmPtWA = new SqlParameter("@PtWA", SqlDbType.Int);
                oParmPtWA.Direction = ParameterDirection.Input;
                oParmPtWA.IsNullable = true;
                oParmPtWA.Value = PtWA;
                oCmd.Parameters.Add(oParmPtWA);

                // add parameter PtWS
                SqlParameter oParmPtWS = new SqlParameter("@PtWS", SqlDbType.Int);
                oParmPtWS.Direction = ParameterDirection.Input;
                oParmPtWS.IsNullable = true;
                oParmPtWS.Value = PtWS;
                oCmd.Parameters.Add(oParmPtWS);

                // add parameter PtBA
                SqlParameter oParmPtBA = new SqlParameter("@PtBA", SqlDbType.Int);
                oParmPtBA.Direction = ParameterDirection.Input;
                oParmPtBA.IsNullable = true;
                oParmPtBA.Value = PtBA;
                oCmd.Parameters.Add(oParmPtBA);

                // add parameter PtBS
                SqlParameter oParmPtBS = new SqlParameter("@PtBS", SqlDbType.Int);
                oParmPtBS.Direction = ParameterDirection.Input;
                oParmPtBS.IsNullable = true;
                oParmPtBS.Value = PtBS;
                oCmd.Parameters.Add(oParmPtBS);

                // add parameter SwCf_Eldw_Tmot
                SqlParameter oParmSwCf_Eldw_Tmot = new SqlParameter("@SwCf_Eldw_Tmot", SqlDbType.Int);
                oParmSwCf_Eldw_Tmot.Direction = ParameterDirection.Input;
                oParmSwCf_Eldw_Tmot.IsNullable = true;
                // The SwCf settings come in Tmot and LocV pairs for five groups. Each half of a
                // pair is sent on its own, so a pair can arrive with one value set and the other
                // NULL.
                oParmSwCf_Eldw_Tmot.Value = SwCf_Eldw_Tmot;
                oCmd.Parameters.Add(oParmSwCf_Eldw_Tmot);

                // add parameter SwCf_Eldw_LocV
                SqlParameter oParmSwCf_Eldw_LocV = new SqlParameter("@SwCf_Eldw_LocV", SqlDbType.Int);
                oParmSwCf_Eldw_LocV.Direction = ParameterDirection.Input;
                oParmSwCf_Eldw_LocV.IsNullable = true;
                oParmSwCf_Eldw_LocV.Value = SwCf_Eldw_LocV;
                oCmd.Parameters.Add(oParmSwCf_Eldw_LocV);

                // add parameter SwCf_Aldw_Tmot
                SqlParameter oParmSwCf_Aldw_Tmot = new SqlParameter("@SwCf_Aldw_Tmot", SqlDbType.Int);
                oParmSwCf_Aldw_Tmot.Direction = ParameterDirection.Input;
                oParmSwCf_Aldw_Tmot.IsNullable = true;
                oParmSwCf_Aldw_Tmot.Value = SwCf_Aldw_Tmot;
                oCmd.Parameters.Add(oParmSwCf_Aldw_Tmot);

                // add parameter SwCf_Aldw_LocV
                SqlParameter oParmSwCf_Aldw_LocV = new SqlParameter("@SwCf_Aldw_LocV", SqlDbType.Int);
                oParmSwCf_Aldw_LocV.Direction = ParameterDirection.Input;
                oParmSwCf_Aldw_LocV.IsNullable = true;
                oParmSwCf_Aldw_LocV.Value = SwCf_Aldw_LocV;
                oCmd.Parameters.Add(oParmSwCf_Aldw_LocV);

                // add parameter SwCf_OpDb_Tmot
                SqlParameter oParmSwCf_OpDb_Tmot = new SqlParameter("@SwCf_OpDb_Tmot", SqlDbType.Int);
                oParmSwCf_OpDb_Tmot.Direction = ParameterDirection.Input;
                oParmSwCf_OpDb_Tmot.IsNullable = true;
                oParmSwCf_OpDb_Tmot.Value = SwCf_OpDb_Tmot;
                oCmd.Parameters.Add(oParmSwCf_OpDb_Tmot);

                // add parameter SwCf_OpDb_LocV
                SqlParameter oParmSwCf_OpDb_LocV = new SqlParameter("@SwCf_OpDb_LocV", SqlDbType.Int);
                oParmSwCf_OpDb_LocV.Direction = ParameterDirection.Input;
                oParmSwCf_OpDb_LocV.IsNullable = true;
                oParmSwCf_OpDb_LocV.Value = SwCf_OpDb_LocV;
                oCmd.Parameters.Add(oParmSwCf_OpDb_LocV);

                // add parameter SwCf_XmCb_Tmot
                SqlParameter oParmSwCf_XmCb_Tmot = new SqlParameter("@SwCf_XmCb_Tmot", SqlDbType.Int);
                oParmSwCf_XmCb_Tmot.Direction = ParameterDirection.Input;
                oParmSwCf_XmCb_Tmot.IsNullable = true;
                oParmSwCf_XmCb_Tmot.Value = SwCf_XmCb_Tmot;
                oCmd.Parameters.Add(oParmSwCf_XmCb_Tmot);

                // add parameter SwCf_XmCb_LocV
                SqlParameter oParmSwCf_XmCb_LocV = new SqlParameter("@SwCf_XmCb_LocV", SqlDbType.Int);
                oParmSwCf_XmCb_LocV.Direction = ParameterDirection.Input;
                oParmSwCf_XmCb_LocV.IsNullable = true;
                oParmSwCf_XmCb_LocV.Value = SwCf_XmCb_LocV;
                oCmd.Parameters.Add(oParmSwCf_XmCb_LocV);

                // add parameter SwCf_Nron_Tmot
                SqlParameter oParmSwCf_Nron_Tmot = new SqlParameter("@SwCf_Nron_Tmot", SqlDbType.Int);
                oParmSwCf_Nron_Tmot.Direction = ParameterDirection.Input;
                oParmSwCf_Nron_Tmot.IsNullable = true;
                oParmSwCf_Nron_Tmot.Value = SwCf_Nron_Tmot;
                oCmd.Parameters.Add(oParmSwCf_Nron_Tmot);

                // add parameter SwCf_Nron_LocV
                SqlParameter oParmSwCf_Nron_LocV = new SqlParameter("@SwCf_Nron_LocV", SqlDbType.Int);
                oParmSwCf_Nron_LocV.Direction = ParameterDirection.Input;
                oParmSwCf_Nron_LocV.IsNullable = true;
                oParmSwCf_Nron_LocV.Value = SwCf_Nron_LocV;
                oCmd.Parameters.Add(oParmSwCf_Nron_LocV);

                // add parameter TgPf
                SqlParameter oParmTgPf = new SqlParameter("@TgPf", SqlDbType.NVarChar);
                oParmTgPf.Direction = ParameterDirection.Input;
                oParmTgPf.IsNullable = true;
                // Strings need no boxing; a null reference becomes DBNull like the unset settings.
                oParmTgPf.Value = TgPf;
                oCmd.Parameters.Add(oParmTgPf);

                // add parameter Snam
                SqlParameter oParmSnam = new SqlParameter("@Snam", SqlDbType.NVarChar);
                oParmSnam.Direction = ParameterDirection.Input;
                // Snam is an NVarChar with no Size set, so SqlClient takes the length from the
                // string it is given. An empty string is sent as an empty value, not as NULL; only
                // a null reference becomes NULL.
                oParmSnam.IsNullable = true;
                oParmSnam.Value = Snam;
                oCmd.Parameters.Add(oParmSnam);

                // add parameter Pjct
                SqlParameter oParmPjct = new SqlParameter("@Pjct", SqlDbType.NVarChar);
                oParmPjct.Direction = ParameterDirection.Input;
                oParmPjct.IsNullable = true;
                // Pjct follows the same string rules as TgPf and Snam. Any length limit is
                // enforced only by the procedure's declared parameter or column, not by this code.
                oParmPjct.Value = Pjct;
                oCmd.Parameters.Add(oParmPjct);

                // add parameter ISgl
                SqlParameter oParmISgl = new SqlParameter("@ISgl", SqlDbType.Int);
                oParmISgl.Direction = ParameterDirection.Input;
                oParmISgl.IsNullable = true;
                // ISgl and CkAI return to the optional Int pattern after the three string
                // parameters.
                oParmISgl.Value = ISgl;
                oCmd.Parameters.Add(oParmISgl);

                // add parameter CkAI
                SqlParameter oParmCkAI = new SqlParameter("@CkAI", SqlDbType.Int);
                oParmCkAI.Direction = ParameterDirection.Input;
                oParmCkAI.IsNullable = true;
                oParmCkAI.Value = CkAI;
                oCmd.Parameters.Add(oParmCkAI);

                // add parameter MsCf_Prvr
                SqlParameter oParmMsCf_Prvr = new SqlParameter("@MsCf_Prvr", SqlDbType.Int);
                oParmMsCf_Prvr.Direction = ParameterDirection.Input;
                oParmMsCf_Prvr.IsNullable = true;
                // MsCf_Prvr and MsCf_Site are sent before the numbered MsCf groups. Since binding
                // is by name, their position in the list has no effect on the procedure.
                oParmMsCf_Prvr.Value = MsCf_Prvr;
                oCmd.Parameters.Add(oParmMsCf_Prvr);

                // add parameter MsCf_Site
                SqlParameter oParmMsCf_Site = new SqlParameter("@MsCf_Site", SqlDbType.Int);
                oParmMsCf_Site.Direction = ParameterDirection.Input;
                oParmMsCf_Site.IsNullable = true;
                oParmMsCf_Site.Value = MsCf_Site;
                oCmd.Parameters.Add(oParmMsCf_Site);

                // add parameter MsCf_Metr00
                SqlParameter oParmMsCf_Metr00 = new SqlParameter("@MsCf_Metr00", SqlDbType.Int);
                oParmMsCf_Metr00.Direction = ParameterDirection.Input;
                oParmMsCf_Metr00.IsNullable = true;
                // MsCf_Metr runs from 00 to 15, sixteen parameters. The two-digit suffix has to
                // match the procedure's parameter names exactly, so "@MsCf_Metr00" and
                // "@MsCf_Metr0" would be different parameters.
                oParmMsCf_Metr00.Value = MsCf_Metr00;
                oCmd.Parameters.Add(oParmMsCf_Metr00);

                // add parameter MsCf_Metr01
                SqlParameter oParmMsCf_Metr01 = new SqlParameter("@MsCf_Metr01", SqlDbType.Int);
                oParmMsCf_Metr01.Direction = ParameterDirection.Input;
                oParmMsCf_Metr01.IsNullable = true;
                oParmMsCf_Metr01.Value = MsCf_Metr01;
                oCmd.Parameters.Add(oParmMsCf_Metr01);

                // add parameter MsCf_Metr02
                SqlParameter oParmMsCf_Metr02 = new SqlParameter("@MsCf_Metr02", SqlDbType.Int);
                oParmMsCf_Metr02.Direction = ParameterDirection.Input;
                oParmMsCf_Metr02.IsNullable = true;
                oParmMsCf_Metr02.Value = MsCf_Metr02;
                oCmd.Parameters.Add(oParmMsCf_Metr02);

                // add parameter MsCf_Metr03
                SqlParameter oParmMsCf_Metr03 = new SqlParameter("@MsCf_Metr03", SqlDbType.Int);
                oParmMsCf_Metr03.Direction = ParameterDirection.Input;
                oParmMsCf_Metr03.IsNullable = true;
                oParmMsCf_Metr03.Value = MsCf_Metr03;
                oCmd.Parameters.Add(oParmMsCf_Metr03);

                // add parameter MsCf_Metr04
                SqlParameter oParmMsCf_Metr04 = new SqlParameter("@MsCf_Metr04", SqlDbType.Int);
                oParmMsCf_Metr04.Direction = ParameterDirection.Input;
                oParmMsCf_Metr04.IsNullable = true;
                oParmMsCf_Metr04.Value = MsCf_Metr04;
                oCmd.Parameters.Add(oParmMsCf_Metr04);

                // add parameter MsCf_Metr05
                SqlParameter oParmMsCf_Metr05 = new SqlParameter("@MsCf_Metr05", SqlDbType.Int);
                oParmMsCf_Metr05.Direction = ParameterDirection.Input;
                oParmMsCf_Metr05.IsNullable = true;
                oParmMsCf_Metr05.Value = MsCf_Metr05;
                oCmd.Parameters.Add(oParmMsCf_Metr05);

                // add parameter MsCf_Metr06
                SqlParameter oParmMsCf_Metr06 = new SqlParameter("@MsCf_Metr06", SqlDbType.Int);
                oParmMsCf_Metr06.Direction = ParameterDirection.Input;
                oParmMsCf_Metr06.IsNullable = true;
                oParmMsCf_Metr06.Value = MsCf_Metr06;
                oCmd.Parameters.Add(oParmMsCf_Metr06);

                // add parameter MsCf_Metr07
                SqlParameter oParmMsCf_Metr07 = new SqlParameter("@MsCf_Metr07", SqlDbType.Int);
                oParmMsCf_Metr07.Direction = ParameterDirection.Input;
                oParmMsCf_Metr07.IsNullable = true;
                oParmMsCf_Metr07.Value = MsCf_Metr07;
                oCmd.Parameters.Add(oParmMsCf_Metr07);

                // add parameter MsCf_Metr08
                SqlParameter oParmMsCf_Metr08 = new SqlParameter("@MsCf_Metr08", SqlDbType.Int);
                oParmMsCf_Metr08.Direction = ParameterDirection.Input;
                oParmMsCf_Metr08.IsNullable = true;
                oParmMsCf_Metr08.Value = MsCf_Metr08;
                oCmd.Parameters.Add(oParmMsCf_Metr08);

                // add parameter MsCf_Metr09
                SqlParameter oParmMsCf_Metr09 = new SqlParameter("@MsCf_Metr09", SqlDbType.Int);
                oParmMsCf_Metr09.Direction = ParameterDirection.Input;
                oParmMsCf_Metr09.IsNullable = true;
                oParmMsCf_Metr09.Value = MsCf_Metr09;
                oCmd.Parameters.Add(oParmMsCf_Metr09);

                // add parameter MsCf_Metr10
                SqlParameter oParmMsCf_Metr10 = new SqlParameter("@MsCf_Metr10", SqlDbType.Int);
                oParmMsCf_Metr10.Direction = ParameterDirection.Input;
                oParmMsCf_Metr10.IsNullable = true;
                oParmMsCf_Metr10.Value = MsCf_Metr10;
                oCmd.Parameters.Add(oParmMsCf_Metr10);

                // add parameter MsCf_Metr11
                SqlParameter oParmMsCf_Metr11 = new SqlParameter("@MsCf_Metr11", SqlDbType.Int);
                oParmMsCf_Metr11.Direction = ParameterDirection.Input;
                oParmMsCf_Metr11.IsNullable = true;
                oParmMsCf_Metr11.Value = MsCf_Metr11;
                oCmd.Parameters.Add(oParmMsCf_Metr11);

                // add parameter MsCf_Metr12
                SqlParameter oParmMsCf_Metr12 = new SqlParameter("@MsCf_Metr12", SqlDbType.Int);
                oParmMsCf_Metr12.Direction = ParameterDirection.Input;
                oParmMsCf_Metr12.IsNullable = true;
                oParmMsCf_Metr12.Value = MsCf_Metr12;
                oCmd.Parameters.Add(oParmMsCf_Metr12);

                // add parameter MsCf_Metr13
                SqlParameter oParmMsCf_Metr13 = new SqlParameter("@MsCf_Metr13", SqlDbType.Int);
                oParmMsCf_Metr13.Direction = ParameterDirection.Input;
                oParmMsCf_Metr13.IsNullable = true;
                oParmMsCf_Metr13.Value = MsCf_Metr13;
                oCmd.Parameters.Add(oParmMsCf_Metr13);

                // add parameter MsCf_Metr14
                SqlParameter oParmMsCf_Metr14 = new SqlParameter("@MsCf_Metr14", SqlDbType.Int);
                oParmMsCf_Metr14.Direction = ParameterDirection.Input;
                oParmMsCf_Metr14.IsNullable = true;
                oParmMsCf_Metr14.Value = MsCf_Metr14;
                oCmd.Parameters.Add(oParmMsCf_Metr14);

                // add parameter MsCf_Metr15
                SqlParameter oParmMsCf_Metr15 = new SqlParameter("@MsCf_Metr15", SqlDbType.Int);
                oParmMsCf_Metr15.Direction = ParameterDirection.Input;
                oParmMsCf_Metr15.IsNullable = true;
                oParmMsCf_Metr15.Value = MsCf_Metr15;
                oCmd.Parameters.Add(oParmMsCf_Metr15);

                // add parameter MsCf_Strm00
                SqlParameter oParmMsCf_Strm00 = new SqlParameter("@MsCf_Strm00", SqlDbType.Int);
                oParmMsCf_Strm00.Direction = ParameterDirection.Input;
                oParmMsCf_Strm00.IsNullable = true;
                oParmMsCf_Strm00.Value = MsCf_Strm00;
                // MsCf_Strm runs from 00 to 63, sixty-four parameters, following the same
                // two-digit naming as the Metr group.
                oCmd.Parameters.Add(oParmMsCf_Strm00);

                // add parameter MsCf_Strm01
                SqlParameter oParmMsCf_Strm01 = new SqlParameter("@MsCf_Strm01", SqlDbType.Int);
                oParmMsCf_Strm01.Direction = ParameterDirection.Input;
                oParmMsCf_Strm01.IsNullable = true;
                oParmMsCf_Strm01.Value = MsCf_Strm01;
                oCmd.Parameters.Add(oParmMsCf_Strm01);

                // add parameter MsCf_Strm02
                SqlParameter oParmMsCf_Strm02 = new SqlParameter("@MsCf_Strm02", SqlDbType.Int);
                oParmMsCf_Strm02.Direction = ParameterDirection.Input;
                oParmMsCf_Strm02.IsNullable = true;
                oParmMsCf_Strm02.Value = MsCf_Strm02;
                oCmd.Parameters.Add(oParmMsCf_Strm02);

                // add parameter MsCf_Strm03
                SqlParameter oParmMsCf_Strm03 = new SqlParameter("@MsCf_Strm03", SqlDbType.Int);
                oParmMsCf_Strm03.Direction = ParameterDirection.Input;
                oParmMsCf_Strm03.IsNullable = true;
                oParmMsCf_Strm03.Value = MsCf_Strm03;
                oCmd.Parameters.Add(oParmMsCf_Strm03);

                // add parameter MsCf_Strm04
                SqlParameter oParmMsCf_Strm04 = new SqlParameter("@MsCf_Strm04", SqlDbType.Int);
                oParmMsCf_Strm04.Direction = ParameterDirection.Input;
                oParmMsCf_Strm04.IsNullable = true;
                oParmMsCf_Strm04.Value = MsCf_Strm04;
                oCmd.Parameters.Add(oParmMsCf_Strm04);

                // add parameter MsCf_Strm05
                SqlParameter oParmMsCf_Strm05 = new SqlParameter("@MsCf_Strm05", SqlDbType.Int);
                oParmMsCf_Strm05.Direction = ParameterDirection.Input;
                oParmMsCf_Strm05.IsNullable = true;
                oParmMsCf_Strm05.Value = MsCf_Strm05;
                oCmd.Parameters.Add(oParmMsCf_Strm05);

                // add parameter MsCf_Strm06
                SqlParameter oParmMsCf_Strm06 = new SqlParameter("@MsCf_Strm06", SqlDbType.Int);
                oParmMsCf_Strm06.Direction = ParameterDirection.Input;
                oParmMsCf_Strm06.IsNullable = true;
                oParmMsCf_Strm06.Value = MsCf_Strm06;
                oCmd.Parameters.Add(oParmMsCf_Strm06);

                // add parameter MsCf_Strm07
                SqlParameter oParmMsCf_Strm07 = new SqlParameter("@MsCf_Strm07", SqlDbType.Int);
                oParmMsCf_Strm07.Direction = ParameterDirection.Input;
                oParmMsCf_Strm07.IsNullable = true;
                oParmMsCf_Strm07.Value = MsCf_Strm07;
                oCmd.Parameters.Add(oParmMsCf_Strm07);

                // add parameter MsCf_Strm08
                SqlParameter oParmMsCf_Strm08 = new SqlParameter("@MsCf_Strm08", SqlDbType.Int);
                oParmMsCf_Strm08.Direction = ParameterDirection.Input;
                oParmMsCf_Strm08.IsNullable = true;
                oParmMsCf_Strm08.Value = MsCf_Strm08;
                oCmd.Parameters.Add(oParmMsCf_Strm08);

                // add parameter MsCf_Strm09
                SqlParameter oParmMsCf_Strm09 = new SqlParameter("@MsCf_Strm09", SqlDbType.Int);
                oParmMsCf_Strm09.Direction = ParameterDirection.Input;
                oParmMsCf_Strm09.IsNullable = true;
                oParmMsCf_Strm09.Value = MsCf_Strm09;
                oCmd.Parameters.Add(oParmMsCf_Strm09);

                // add parameter MsCf_Strm10
                SqlParameter oParmMsCf_Strm10 = new SqlParameter("@MsCf_Strm10", SqlDbType.Int);
                oParmMsCf_Strm10.Direction = ParameterDirection.Input;
                oParmMsCf_Strm10.IsNullable = true;
                oParmMsCf_Strm10.Value = MsCf_Strm10;
                oCmd.Parameters.Add(oParmMsCf_Strm10);

                // add parameter MsCf_Strm11
                SqlParameter oParmMsCf_Strm11 = new SqlParameter("@MsCf_Strm11", SqlDbType.Int);
                oParmMsCf_Strm11.Direction = ParameterDirection.Input;
                oParmMsCf_Strm11.IsNullable = true;
                oParmMsCf_Strm11.Value = MsCf_Strm11;
                oCmd.Parameters.Add(oParmMsCf_Strm11);

                // add parameter MsCf_Strm12
                SqlParameter oParmMsCf_Strm12 = new SqlParameter("@MsCf_Strm12", SqlDbType.Int);
                oParmMsCf_Strm12.Direction = ParameterDirection.Input;
                oParmMsCf_Strm12.IsNullable = true;
                oParmMsCf_Strm12.Value = MsCf_Strm12;
                oCmd.Parameters.Add(oParmMsCf_Strm12);

                // add parameter MsCf_Strm13
                SqlParameter oParmMsCf_Strm13 = new SqlParameter("@MsCf_Strm13", SqlDbType.Int);
                oParmMsCf_Strm13.Direction = ParameterDirection.Input;
                oParmMsCf_Strm13.IsNullable = true;
                oParmMsCf_Strm13.Value = MsCf_Strm13;
                oCmd.Parameters.Add(oParmMsCf_Strm13);

                // add parameter MsCf_Strm14
                SqlParameter oParmMsCf_Strm14 = new SqlParameter("@MsCf_Strm14", SqlDbType.Int);
                oParmMsCf_Strm14.Direction = ParameterDirection.Input;
                oParmMsCf_Strm14.IsNullable = true;
                oParmMsCf_Strm14.Value = MsCf_Strm14;
                oCmd.Parameters.Add(oParmMsCf_Strm14);

                // add parameter MsCf_Strm15
                SqlParameter oParmMsCf_Strm15 = new SqlParameter("@MsCf_Strm15", SqlDbType.Int);
                oParmMsCf_Strm15.Direction = ParameterDirection.Input;
                oParmMsCf_Strm15.IsNullable = true;
                oParmMsCf_Strm15.Value = MsCf_Strm15;
                oCmd.Parameters.Add(oParmMsCf_Strm15);

                // add parameter MsCf_Strm16
                SqlParameter oParmMsCf_Strm16 = new SqlParameter("@MsCf_Strm16", SqlDbType.Int);
                oParmMsCf_Strm16.Direction = ParameterDirection.Input;
                oParmMsCf_Strm16.IsNullable = true;
                oParmMsCf_Strm16.Value = MsCf_Strm16;
                oCmd.Parameters.Add(oParmMsCf_Strm16);

                // add parameter MsCf_Strm17
                SqlParameter oParmMsCf_Strm17 = new SqlParameter("@MsCf_Strm17", SqlDbType.Int);
                oParmMsCf_Strm17.Direction = ParameterDirection.Input;
                oParmMsCf_Strm17.IsNullable = true;
                oParmMsCf_Strm17.Value = MsCf_Strm17;
                oCmd.Parameters.Add(oParmMsCf_Strm17);

                // add parameter MsCf_Strm18
                SqlParameter oParmMsCf_Strm18 = new SqlParameter("@MsCf_Strm18", SqlDbType.Int);
                oParmMsCf_Strm18.Direction = ParameterDirection.Input;
                oParmMsCf_Strm18.IsNullable = true;
                oParmMsCf_Strm18.Value = MsCf_Strm18;
                oCmd.Parameters.Add(oParmMsCf_Strm18);

                // add parameter MsCf_Strm19
                SqlParameter oParmMsCf_Strm19 = new SqlParameter("@MsCf_Strm19", SqlDbType.Int);
                oParmMsCf_Strm19.Direction = ParameterDirection.Input;
                oParmMsCf_Strm19.IsNullable = true;
                oParmMsCf_Strm19.Value = MsCf_Strm19;
                oCmd.Parameters.Add(oParmMsCf_Strm19);

                // add parameter MsCf_Strm20
                SqlParameter oParmMsCf_Strm20 = new SqlParameter("@MsCf_Strm20", SqlDbType.Int);
                oParmMsCf_Strm20.Direction = ParameterDirection.Input;
                oParmMsCf_Strm20.IsNullable = true;
                oParmMsCf_Strm20.Value = MsCf_Strm20;
                oCmd.Parameters.Add(oParmMsCf_Strm20);

                // add parameter MsCf_Strm21
                SqlParameter oParmMsCf_Strm21 = new SqlParameter("@MsCf_Strm21", SqlDbType.Int);
                oParmMsCf_Strm21.Direction = ParameterDirection.Input;
                oParmMsCf_Strm21.IsNullable = true;
                oParmMsCf_Strm21.Value = MsCf_Strm21;
                oCmd.Parameters.Add(oParmMsCf_Strm21);

                // add parameter MsCf_Strm22
                SqlParameter oParmMsCf_Strm22 = new SqlParameter("@MsCf_Strm22", SqlDbType.Int);
                oParmMsCf_Strm22.Direction = ParameterDirection.Input;
                oParmMsCf_Strm22.IsNullable = true;
                oParmMsCf_Strm22.Value = MsCf_Strm22;
                oCmd.Parameters.Add(oParmMsCf_Strm22);

                // add parameter MsCf_Strm23
                SqlParameter oParmMsCf_Strm23 = new SqlParameter("@MsCf_Strm23", SqlDbType.Int);
                oParmMsCf_Strm23.Direction = ParameterDirection.Input;
                oParmMsCf_Strm23.IsNullable = true;
                oParmMsCf_Strm23.Value = MsCf_Strm23;
                oCmd.Parameters.Add(oParmMsCf_Strm23);

                // add parameter MsCf_Strm24
                SqlParameter oParmMsCf_Strm24 = new SqlParameter("@MsCf_Strm24", SqlDbType.Int);
                oParmMsCf_Strm24.Direction = ParameterDirection.Input;
                oParmMsCf_Strm24.IsNullable = true;
                oParmMsCf_Strm24.Value = MsCf_Strm24;
                oCmd.Parameters.Add(oParmMsCf_Strm24);

                // add parameter MsCf_Strm25
                SqlParameter oParmMsCf_Strm25 = new SqlParameter("@MsCf_Strm25", SqlDbType.Int);
                oParmMsCf_Strm25.Direction = ParameterDirection.Input;
                oParmMsCf_Strm25.IsNullable = true;
                oParmMsCf_Strm25.Value = MsCf_Strm25;
                oCmd.Parameters.Add(oParmMsCf_Strm25);

                // add parameter MsCf_Strm26
                SqlParameter oParmMsCf_Strm26 = new SqlParameter("@MsCf_Strm26", SqlDbType.Int);
                oParmMsCf_Strm26.Direction = ParameterDirection.Input;
                oParmMsCf_Strm26.IsNullable = true;
                oParmMsCf_Strm26.Value = MsCf_Strm26;
                oCmd.Parameters.Add(oParmMsCf_Strm26);

                // add parameter MsCf_Strm27
                SqlParameter oParmMsCf_Strm27 = new SqlParameter("@MsCf_Strm27", SqlDbType.Int);
                oParmMsCf_Strm27.Direction = ParameterDirection.Input;
                oParmMsCf_Strm27.IsNullable = true;
                oParmMsCf_Strm27.Value = MsCf_Strm27;
                oCmd.Parameters.Add(oParmMsCf_Strm27);

                // add parameter MsCf_Strm28
                SqlParameter oParmMsCf_Strm28 = new SqlParameter("@MsCf_Strm28", SqlDbType.Int);
                oParmMsCf_Strm28.Direction = ParameterDirection.Input;
                oParmMsCf_Strm28.IsNullable = true;
                oParmMsCf_Strm28.Value = MsCf_Strm28;
                oCmd.Parameters.Add(oParmMsCf_Strm28);

                // add parameter MsCf_Strm29
                SqlParameter oParmMsCf_Strm29 = new SqlParameter("@MsCf_Strm29", SqlDbType.Int);
                oParmMsCf_Strm29.Direction = ParameterDirection.Input;
                oParmMsCf_Strm29.IsNullable = true;
                oParmMsCf_Strm29.Value = MsCf_Strm29;
                oCmd.Parameters.Add(oParmMsCf_Strm29);

                // add parameter MsCf_Strm30
                SqlParameter oParmMsCf_Strm30 = new SqlParameter("@MsCf_Strm30", SqlDbType.Int);
                oParmMsCf_Strm30.Direction = ParameterDirection.Input;
                oParmMsCf_Strm30.IsNullable = true;
                oParmMsCf_Strm30.Value = MsCf_Strm30;
                oCmd.Parameters.Add(oParmMsCf_Strm30);

                // add parameter MsCf_Strm31
                SqlParameter oParmMsCf_Strm31 = new SqlParameter("@MsCf_Strm31", SqlDbType.Int);
                oParmMsCf_Strm31.Direction = ParameterDirection.Input;
                oParmMsCf_Strm31.IsNullable = true;
                oParmMsCf_Strm31.Value = MsCf_Strm31;
                oCmd.Parameters.Add(oParmMsCf_Strm31);

                // add parameter MsCf_Strm32
                SqlParameter oParmMsCf_Strm32 = new SqlParameter("@MsCf_Strm32", SqlDbType.Int);
                oParmMsCf_Strm32.Direction = ParameterDirection.Input;
                oParmMsCf_Strm32.IsNullable = true;
                oParmMsCf_Strm32.Value = MsCf_Strm32;
                oCmd.Parameters.Add(oParmMsCf_Strm32);

                // add parameter MsCf_Strm33
                SqlParameter oParmMsCf_Strm33 = new SqlParameter("@MsCf_Strm33", SqlDbType.Int);
                oParmMsCf_Strm33.Direction = ParameterDirection.Input;
                oParmMsCf_Strm33.IsNullable = true;
                oParmMsCf_Strm33.Value = MsCf_Strm33;
                oCmd.Parameters.Add(oParmMsCf_Strm33);

                // add parameter MsCf_Strm34
                SqlParameter oParmMsCf_Strm34 = new SqlParameter("@MsCf_Strm34", SqlDbType.Int);
                oParmMsCf_Strm34.Direction = ParameterDirection.Input;
                oParmMsCf_Strm34.IsNullable = true;
                oParmMsCf_Strm34.Value = MsCf_Strm34;
                oCmd.Parameters.Add(oParmMsCf_Strm34);

                // add parameter MsCf_Strm35
                SqlParameter oParmMsCf_Strm35 = new SqlParameter("@MsCf_Strm35", SqlDbType.Int);
                oParmMsCf_Strm35.Direction = ParameterDirection.Input;
                oParmMsCf_Strm35.IsNullable = true;
                oParmMsCf_Strm35.Value = MsCf_Strm35;
                oCmd.Parameters.Add(oParmMsCf_Strm35);

                // add parameter MsCf_Strm36
                SqlParameter oParmMsCf_Strm36 = new SqlParameter("@MsCf_Strm36", SqlDbType.Int);
                oParmMsCf_Strm36.Direction = ParameterDirection.Input;
                oParmMsCf_Strm36.IsNullable = true;
                oParmMsCf_Strm36.Value = MsCf_Strm36;
                oCmd.Parameters.Add(oParmMsCf_Strm36);

                // add parameter MsCf_Strm37
                SqlParameter oParmMsCf_Strm37 = new SqlParameter("@MsCf_Strm37", SqlDbType.Int);
                oParmMsCf_Strm37.Direction = ParameterDirection.Input;
                oParmMsCf_Strm37.IsNullable = true;
                oParmMsCf_Strm37.Value = MsCf_Strm37;
                oCmd.Parameters.Add(oParmMsCf_Strm37);

                // add parameter MsCf_Strm38
                SqlParameter oParmMsCf_Strm38 = new SqlParameter("@MsCf_Strm38", SqlDbType.Int);
                oParmMsCf_Strm38.Direction = ParameterDirection.Input;
                oParmMsCf_Strm38.IsNullable = true;
                oParmMsCf_Strm38.Value = MsCf_Strm38;
                oCmd.Parameters.Add(oParmMsCf_Strm38);

                // add parameter MsCf_Strm39
                SqlParameter oParmMsCf_Strm39 = new SqlParameter("@MsCf_Strm39", SqlDbType.Int);
                oParmMsCf_Strm39.Direction = ParameterDirection.Input;
                oParmMsCf_Strm39.IsNullable = true;
                oParmMsCf_Strm39.Value = MsCf_Strm39;
                oCmd.Parameters.Add(oParmMsCf_Strm39);

                // add parameter MsCf_Strm40
                SqlParameter oParmMsCf_Strm40 = new SqlParameter("@MsCf_Strm40", SqlDbType.Int);
                oParmMsCf_Strm40.Direction = ParameterDirection.Input;
                oParmMsCf_Strm40.IsNullable = true;
                oParmMsCf_Strm40.Value = MsCf_Strm40;
                oCmd.Parameters.Add(oParmMsCf_Strm40);

                // add parameter MsCf_Strm41
                SqlParameter oParmMsCf_Strm41 = new SqlParameter("@MsCf_Strm41", SqlDbType.Int);
                oParmMsCf_Strm41.Direction = ParameterDirection.Input;
                oParmMsCf_Strm41.IsNullable = true;
                oParmMsCf_Strm41.Value = MsCf_Strm41;
                oCmd.Parameters.Add(oParmMsCf_Strm41);

                // add parameter MsCf_Strm42
                SqlParameter oParmMsCf_Strm42 = new SqlParameter("@MsCf_Strm42", SqlDbType.Int);
                oParmMsCf_Strm42.Direction = ParameterDirection.Input;
                oParmMsCf_Strm42.IsNullable = true;
                oParmMsCf_Strm42.Value = MsCf_Strm42;
                oCmd.Parameters.Add(oParmMsCf_Strm42);

                // add parameter MsCf_Strm43
                SqlParameter oParmMsCf_Strm43 = new SqlParameter("@MsCf_Strm43", SqlDbType.Int);
                oParmMsCf_Strm43.Direction = ParameterDirection.Input;
                oParmMsCf_Strm43.IsNullable = true;
                oParmMsCf_Strm43.Value = MsCf_Strm43;
                oCmd.Parameters.Add(oParmMsCf_Strm43);

                // add parameter MsCf_Strm44
                SqlParameter oParmMsCf_Strm44 = new SqlParameter("@MsCf_Strm44", SqlDbType.Int);
                oParmMsCf_Strm44.Direction = ParameterDirection.Input;
                oParmMsCf_Strm44.IsNullable = true;
                oParmMsCf_Strm44.Value = MsCf_Strm44;
                oCmd.Parameters.Add(oParmMsCf_Strm44);

                // add parameter MsCf_Strm45
                SqlParameter oParmMsCf_Strm45 = new SqlParameter("@MsCf_Strm45", SqlDbType.Int);
                oParmMsCf_Strm45.Direction = ParameterDirection.Input;
                oParmMsCf_Strm45.IsNullable = true;
                oParmMsCf_Strm45.Value = MsCf_Strm45;
                oCmd.Parameters.Add(oParmMsCf_Strm45);

                // add parameter MsCf_Strm46
                SqlParameter oParmMsCf_Strm46 = new SqlParameter("@MsCf_Strm46", SqlDbType.Int);
                oParmMsCf_Strm46.Direction = ParameterDirection.Input;
                oParmMsCf_Strm46.IsNullable = true;
                oParmMsCf_Strm46.Value = MsCf_Strm46;
                oCmd.Parameters.Add(oParmMsCf_Strm46);

                // add parameter MsCf_Strm47
                SqlParameter oParmMsCf_Strm47 = new SqlParameter("@MsCf_Strm47", SqlDbType.Int);
                oParmMsCf_Strm47.Direction = ParameterDirection.Input;
                oParmMsCf_Strm47.IsNullable = true;
                oParmMsCf_Strm47.Value = MsCf_Strm47;
                oCmd.Parameters.Add(oParmMsCf_Strm47);

                // add parameter MsCf_Strm48
                SqlParameter oParmMsCf_Strm48 = new SqlParameter("@MsCf_Strm48", SqlDbType.Int);
                oParmMsCf_Strm48.Direction = ParameterDirection.Input;
                oParmMsCf_Strm48.IsNullable = true;
                oParmMsCf_Strm48.Value = MsCf_Strm48;
                oCmd.Parameters.Add(oParmMsCf_Strm48);

                // add parameter MsCf_Strm49
                SqlParameter oParmMsCf_Strm49 = new SqlParameter("@MsCf_Strm49", SqlDbType.Int);
                oParmMsCf_Strm49.Direction = ParameterDirection.Input;
                oParmMsCf_Strm49.IsNullable = true;
                oParmMsCf_Strm49.Value = MsCf_Strm49;
                oCmd.Parameters.Add(oParmMsCf_Strm49);

                // add parameter MsCf_Strm50
                SqlParameter oParmMsCf_Strm50 = new SqlParameter("@MsCf_Strm50", SqlDbType.Int);
                oParmMsCf_Strm50.Direction = ParameterDirection.Input;
                oParmMsCf_Strm50.IsNullable = true;
                oParmMsCf_Strm50.Value = MsCf_Strm50;
                oCmd.Parameters.Add(oParmMsCf_Strm50);

                // add parameter MsCf_Strm51
                SqlParameter oParmMsCf_Strm51 = new SqlParameter("@MsCf_Strm51", SqlDbType.Int);
                oParmMsCf_Strm51.Direction = ParameterDirection.Input;
                oParmMsCf_Strm51.IsNullable = true;
                oParmMsCf_Strm51.Value = MsCf_Strm51;
                oCmd.Parameters.Add(oParmMsCf_Strm51);

                // add parameter MsCf_Strm52
                SqlParameter oParmMsCf_Strm52 = new SqlParameter("@MsCf_Strm52", SqlDbType.Int);
                oParmMsCf_Strm52.Direction = ParameterDirection.Input;
                oParmMsCf_Strm52.IsNullable = true;
                oParmMsCf_Strm52.Value = MsCf_Strm52;
                oCmd.Parameters.Add(oParmMsCf_Strm52);

                // add parameter MsCf_Strm53
                SqlParameter oParmMsCf_Strm53 = new SqlParameter("@MsCf_Strm53", SqlDbType.Int);
                oParmMsCf_Strm53.Direction = ParameterDirection.Input;
                oParmMsCf_Strm53.IsNullable = true;
                oParmMsCf_Strm53.Value = MsCf_Strm53;
                oCmd.Parameters.Add(oParmMsCf_Strm53);

                // add parameter MsCf_Strm54
                SqlParameter oParmMsCf_Strm54 = new SqlParameter("@MsCf_Strm54", SqlDbType.Int);
                oParmMsCf_Strm54.Direction = ParameterDirection.Input;
                oParmMsCf_Strm54.IsNullable = true;
                oParmMsCf_Strm54.Value = MsCf_Strm54;
                oCmd.Parameters.Add(oParmMsCf_Strm54);

                // add parameter MsCf_Strm55
                SqlParameter oParmMsCf_Strm55 = new SqlParameter("@MsCf_Strm55", SqlDbType.Int);
                oParmMsCf_Strm55.Direction = ParameterDirection.Input;
                oParmMsCf_Strm55.IsNullable = true;
                oParmMsCf_Strm55.Value = MsCf_Strm55;
                oCmd.Parameters.Add(oParmMsCf_Strm55);

                // add parameter MsCf_Strm56
                SqlParameter oParmMsCf_Strm56 = new SqlParameter("@MsCf_Strm56", SqlDbType.Int);
                oParmMsCf_Strm56.Direction = ParameterDirection.Input;
                oParmMsCf_Strm56.IsNullable = true;
                oParmMsCf_Strm56.Value = MsCf_Strm56;
                oCmd.Parameters.Add(oParmMsCf_Strm56);

                // add parameter MsCf_Strm57
                SqlParameter oParmMsCf_Strm57 = new SqlParameter("@MsCf_Strm57", SqlDbType.Int);
                oParmMsCf_Strm57.Direction = ParameterDirection.Input;
                oParmMsCf_Strm57.IsNullable = true;
                oParmMsCf_Strm57.Value = MsCf_Strm57;
                oCmd.Parameters.Add(oParmMsCf_Strm57);

                // add parameter MsCf_Strm58
                SqlParameter oParmMsCf_Strm58 = new SqlParameter("@MsCf_Strm58", SqlDbType.Int);
                oParmMsCf_Strm58.Direction = ParameterDirection.Input;
                oParmMsCf_Strm58.IsNullable = true;
                oParmMsCf_Strm58.Value = MsCf_Strm58;
                oCmd.Parameters.Add(oParmMsCf_Strm58);

                // add parameter MsCf_Strm59
                SqlParameter oParmMsCf_Strm59 = new SqlParameter("@MsCf_Strm59", SqlDbType.Int);
                oParmMsCf_Strm59.Direction = ParameterDirection.Input;
                oParmMsCf_Strm59.IsNullable = true;
                oParmMsCf_Strm59.Value = MsCf_Strm59;
                oCmd.Parameters.Add(oParmMsCf_Strm59);

                // add parameter MsCf_Strm60
                SqlParameter oParmMsCf_Strm60 = new SqlParameter("@MsCf_Strm60", SqlDbType.Int);
                oParmMsCf_Strm60.Direction = ParameterDirection.Input;
                oParmMsCf_Strm60.IsNullable = true;
                oParmMsCf_Strm60.Value = MsCf_Strm60;
                oCmd.Parameters.Add(oParmMsCf_Strm60);

                // add parameter MsCf_Strm61
                SqlParameter oParmMsCf_Strm61 = new SqlParameter("@MsCf_Strm61", SqlDbType.Int);
                oParmMsCf_Strm61.Direction = ParameterDirection.Input;
                oParmMsCf_Strm61.IsNullable = true;
                oParmMsCf_Strm61.Value = MsCf_Strm61;
                oCmd.Parameters.Add(oParmMsCf_Strm61);

                // add parameter MsCf_Strm62
                SqlParameter oParmMsCf_Strm62 = new SqlParameter("@MsCf_Strm62", SqlDbType.Int);
                oParmMsCf_Strm62.Direction = ParameterDirection.Input;
                oParmMsCf_Strm62.IsNullable = true;
                oParmMsCf_Strm62.Value = MsCf_Strm62;
                oCmd.Parameters.Add(oParmMsCf_Strm62);

                // add parameter MsCf_Strm63
                SqlParameter oParmMsCf_Strm63 = new SqlParameter("@MsCf_Strm63", SqlDbType.Int);
                oParmMsCf_Strm63.Direction = ParameterDirection.Input;
                oParmMsCf_Strm63.IsNullable = true;
                // This adds the last of the 124 input parameters. Only after all of them are in
                // the collection does the loop below replace nulls, so it reaches every optional
                // value at once.
                oParmMsCf_Strm63.Value = MsCf_Strm63;
                oCmd.Parameters.Add(oParmMsCf_Strm63);

                // Values that are still null are sent as DBNull so the procedure receives NULL.
                foreach (SqlParameter par in oCmd.Parameters)
                {
                    // Only the optional Int32?, UInt32?, Single? and string values can be null
                    // here. The SiteID, IcfgDateTime and QualityID parameters always hold boxed
                    // values, so the loop leaves them alone.
                    if (par.Value == null)
                    {
                        // SqlClient will not send a null reference as a parameter value for
                        // execution, but it does send DBNull.Value as SQL NULL. The return
                        // parameter is added after this loop, so the loop never touches it.
                        par.Value = DBNull.Value;
                    }
                }



				// Add return parameter
				SqlParameter oReturnResult = oCmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
				// With ReturnValue direction, this parameter receives the integer from the
				// procedure's RETURN statement, which is 0 when the procedure ends without one.
				// The name "@ReturnValue" is not sent as a named argument, so it does not need to
				// match anything in the procedure.
				oReturnResult.Direction = ParameterDirection.ReturnValue;
				
				
				// Execute command
				oCmd.ExecuteNonQuery();
				
				// The return value is filled in only after ExecuteNonQuery completes.
				// Convert.ToInt64 accepts whatever numeric type the provider puts into Value. If
				// execution throws, this line is skipped and the catch sets the result.
				returnValue = Convert.ToInt64 ( oReturnResult.Value);

			}
			catch (Exception ex)
			{
				// Every exception, from Open, from a parameter conversion, from execution or from
				// reading the return value, produces -1. The caller therefore sees the same value
				// for every failure in this method.
				returnValue = -1;
				
				// The log entry is tagged with the full argument trace built at the start, so a
				// failed upsert can be matched to the exact values that were sent. The exception
				// is not rethrown.
				ExceptionLog.AddExceptionLog(ex, fn);
			}
			finally
			{
				// As in the read methods, oConn is null only if the constructor threw. Closing it
				// here also discards the command and its parameters, since nothing else holds onto
				// them.
				if (oConn != null)
				{
					oConn.Close();
					oConn.Dispose();
				}
			}

			// Returns the procedure's return value on success, 0 if the procedure returned nothing
			// explicit, or -1 after any exception.
			return returnValue;
		}

        /// <summary>
        /// Sends only SiteID to dbo.udp_Icfg_Delete and returns the procedure's return value, or -1
        /// if any step throws. What gets deleted is decided by the procedure. This code sends no
        /// timestamp, unlike Merge and the second Get.
        /// </summary>
        public Int64 Remove(Int64 SiteID)
        {
            // Built before the try so the catch can tag the log entry, e.g.
            // "WELBERIA.Icfg.Remove(42)".
            string fn = "WELBERIA.Icfg.Remove(" + SiteID.ToString() + ")";
            
            SqlConnection oConn = null;
            // Starts at 0 and is replaced by the procedure's return value after execution, or by
            // -1 in the catch block.
            long returnValue = 0;

            try
            {
                // This method opens its own connection as well, following the same pattern, so a
                // delete runs separately from any earlier Merge or Get call.
                oConn = new SqlConnection(Configuration.SQLDatabaseConnection);
                oConn.Open();


                // create command
                SqlCommand oCmd = new SqlCommand();

                // specify connection
                oCmd.Connection = oConn;

                // build command text
                oCmd.CommandText = "dbo.udp_Icfg_Delete";
                // The command is bound by name, like the others. Unlike Merge, this method has no
                // DBNull loop, because its only input, SiteID, is a non-nullable Int64 and can
                // never be null.
                oCmd.CommandType = CommandType.StoredProcedure;

                // add parameter SiteID
                SqlParameter oParmSiteID = new SqlParameter("@SiteID", SqlDbType.BigInt);
                oParmSiteID.Direction = ParameterDirection.Input;
                // IsNullable is left at its default here. Since an Int64 always has a value, the
                // setting would make no difference to what is sent.
                oParmSiteID.Value = SiteID;
                oCmd.Parameters.Add(oParmSiteID);



				// Add return parameter
				SqlParameter oReturnResult = oCmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                // The return parameter is added after SiteID, as in Merge. Because it has
                // ReturnValue direction, it is not sent as an argument to the procedure.
                oReturnResult.Direction = ParameterDirection.ReturnValue;
				
				
                // Execute command
                oCmd.ExecuteNonQuery();
				
				// The return value is read after ExecuteNonQuery has completed. It is 0 when the
				// procedure ends without its own RETURN value.
				returnValue = Convert.ToInt64 ( oReturnResult.Value);

			}
			catch (Exception ex)
			{
				// Any failure here, including a failed Open, produces -1, which is the same
				// failure marker Merge uses.
				returnValue = -1;
				
				ExceptionLog.AddExceptionLog(ex, fn);
			}
			finally
			{
				// This block releases the connection whether the delete succeeded or failed. It
				// uses the same null check as the other methods, for the case where the
				// constructor threw.
				if (oConn != null)
				{
					oConn.Close();
					oConn.Dispose();
				}
			}

			// Returns the procedure's return value, 0 when the procedure sets none, or -1 after an
			// exception.
			return returnValue;
		}
	}
}
