using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace WELBERIA
{
	/// <summary>
	/// This is a stateless data-access class. Each method opens its own connection from
	/// Configuration.SQLDatabaseConnection, calls one stored procedure and releases the connection.
	/// Errors are logged through ExceptionLog and never rethrown, so callers must check the
	/// returned value rather than catch exceptions.
	/// </summary>
	public class ArchiveFact
	{
		/// <summary>The maximum number of archive items (columns) that are allowed.</summary>
		public const int ArchiveSize = 100;

        #region Select Calendar Methods

		/// <summary>Attempts to retrieve calendar days.</summary>
		/// <param name="SiteID">ID of site to filter by.</param>
		/// <param name="MeterID">ID of meter to filter by.</param>
		/// <param name="TypeID">Type of history to filter by.</param>
		/// <returns>DataTable containing days for given site if successful,
		/// empty DataTable otherwise.</returns>
		public DataTable CalendarDays(Int64 SiteID, Int64 MeterID, int TypeID)
		{
			SqlConnection SQLConnectionDB = null;
			// This stays null if the connection or command fails before the table is created. A
			// failure inside Fill instead returns the table holding any rows read so far. Callers
			// must therefore handle both null and a partial result.
			DataTable RetrievedDataTable = null;

			try
			{
				// The connection is created inside the try block so that a failure to open it is
				// logged like any other error.
				SQLConnectionDB = new SqlConnection(Configuration.SQLDatabaseConnection);
				SQLConnectionDB.Open();

				//Define the command to be executed using a stored procedure
				SqlCommand SQLCommandSelect = new SqlCommand
				{
					Connection = SQLConnectionDB,
					CommandText = "dbo.udp_ArchiveFact_CalendarDays",
					CommandType = CommandType.StoredProcedure
				};

				//Add parameters to the command
				SqlParameter SQLParameterSiteID =
					new SqlParameter("@SiteID", SqlDbType.BigInt)
						{Direction = ParameterDirection.Input, Value = SiteID};
				SQLCommandSelect.Parameters.Add(SQLParameterSiteID);

				SqlParameter SQLParameterMeterID =
					new SqlParameter("@MeterID", SqlDbType.BigInt)
						{Direction = ParameterDirection.Input, Value = MeterID};
				SQLCommandSelect.Parameters.Add(SQLParameterMeterID);

				SqlParameter SQLParameterTypeID =
					new SqlParameter("@TypeID", SqlDbType.Int)
						{Direction = ParameterDirection.Input, Value = TypeID};
				SQLCommandSelect.Parameters.Add(SQLParameterTypeID);

				//Define the data adapter and fill the DataTable with matching data
				SqlDataAdapter SQLDataAdapter = new SqlDataAdapter(SQLCommandSelect);
				RetrievedDataTable = new DataTable("ArchiveFactCalendarDays");
				// Fill opens no second connection, because the connection is already open, and it
				// leaves that connection open for the finally block to close.
				SQLDataAdapter.Fill(RetrievedDataTable);
			}
			catch (Exception ex)
			{
				//Manage the error
				String strParameters = "WELBERIA.ArchiveFact.CalendarDays(" + SiteID + ", " + MeterID + ", " + TypeID + ")";
				// The logged text repeats the method name and its arguments so that the failing
				// call can be found from the log alone.
				ExceptionLog.AddExceptionLog(ex, strParameters);
			}
			finally
			{
				//Release DB resources
				if (SQLConnectionDB != null) SQLConnectionDB.Close();
				// Dispose follows Close here. Both calls run on success and on logged failure
				// alike.
				if (SQLConnectionDB != null) SQLConnectionDB.Dispose();
			}

			// The result is null when the failure happened before the table was created, and
			// otherwise a table holding whatever rows were read.
			return RetrievedDataTable;
		}

		/// <summary>Attempts to retrieve calendar months.</summary>
		/// <param name="SiteID">ID of site to filter by.</param>
		/// <param name="MeterID">ID of meter to filter by.</param>
		/// <param name="TypeID">Type of history to filter by.</param>
		/// <returns>DataTable containing months for given site if successful,
		/// empty DataTable otherwise.</returns>
		public DataTable CalendarMonths(Int64 SiteID, Int64 MeterID, int TypeID)
		{
			SqlConnection SQLConnectionDB = null;
			// This follows the same null and partial-result rules as CalendarDays.
			DataTable RetrievedDataTable = null;

			try
			{
				SQLConnectionDB = new SqlConnection(Configuration.SQLDatabaseConnection);
				SQLConnectionDB.Open();

				//Define the command to be executed using a stored procedure
				SqlCommand SQLCommandSelect = new SqlCommand
				{
					Connection = SQLConnectionDB,
					CommandText = "dbo.udp_ArchiveFact_CalendarMonths",
					CommandType = CommandType.StoredProcedure
				};

				//Add parameters to the command
				SqlParameter SQLParameterSiteID =
					new SqlParameter("@SiteID", SqlDbType.BigInt)
						{Direction = ParameterDirection.Input, Value = SiteID};
				SQLCommandSelect.Parameters.Add(SQLParameterSiteID);

				SqlParameter SQLParameterMeterID =
					new SqlParameter("@MeterID", SqlDbType.BigInt)
						{Direction = ParameterDirection.Input, Value = MeterID};
				SQLCommandSelect.Parameters.Add(SQLParameterMeterID);

				SqlParameter SQLParameterTypeID =
					new SqlParameter("@TypeID", SqlDbType.Int)
						{Direction = ParameterDirection.Input, Value = TypeID};
				SQLCommandSelect.Parameters.Add(SQLParameterTypeID);

				//Define the data adapter and fill the DataTable with matching data
				SqlDataAdapter SQLDataAdapter = new SqlDataAdapter(SQLCommandSelect);
				RetrievedDataTable = new DataTable("ArchiveFactCalendarMonths");
				SQLDataAdapter.Fill(RetrievedDataTable);
			}
			catch (Exception ex)
			{
				//Manage the error
				String strParameters = "WELBERIA.ArchiveFact.CalendarMonths(" + SiteID + ", " + MeterID + ", " + TypeID + ")";
				ExceptionLog.AddExceptionLog(ex, strParameters);
			}
			finally
			{
				//Release DB resources
				if (SQLConnectionDB != null) SQLConnectionDB.Close();
				if (SQLConnectionDB != null) SQLConnectionDB.Dispose();
			}

			return RetrievedDataTable;
		}

		/// <summary>Attempts to retrieve contract days.</summary>
		/// <param name="SiteID">ID of site to filter by.</param>
		/// <param name="MeterID">ID of meter to filter by.</param>
		/// <param name="TypeID">Type of history to filter by.</param>
		/// <param name="Time_SecondOfDay">Time of day for filter.</param>
		/// <returns>DataTable containing days for given site if successful,
		/// empty DataTable otherwise.</returns>
		public DataTable ContractDays(Int64 SiteID, Int64 MeterID, int TypeID, int Time_SecondOfDay)
		{
			SqlConnection SQLConnectionDB = null;
			// This follows the same null and partial-result rules as CalendarDays.
			DataTable RetrievedDataTable = null;

			try
			{
				SQLConnectionDB = new SqlConnection(Configuration.SQLDatabaseConnection);
				SQLConnectionDB.Open();

				//Define the command to be executed using a stored procedure
				SqlCommand SQLCommandSelect = new SqlCommand
				{
					Connection = SQLConnectionDB,
					CommandText = "dbo.udp_ArchiveFact_ContractDays",
					CommandType = CommandType.StoredProcedure
				};

				//Add parameters to the command
				SqlParameter SQLParameterSiteID =
					new SqlParameter("@SiteID", SqlDbType.BigInt)
						{Direction = ParameterDirection.Input, Value = SiteID};
				SQLCommandSelect.Parameters.Add(SQLParameterSiteID);

				SqlParameter SQLParameterMeterID =
					new SqlParameter("@MeterID", SqlDbType.BigInt)
						{Direction = ParameterDirection.Input, Value = MeterID};
				SQLCommandSelect.Parameters.Add(SQLParameterMeterID);

				SqlParameter SQLParameterTypeID =
					new SqlParameter("@TypeID", SqlDbType.Int)
						{Direction = ParameterDirection.Input, Value = TypeID};
				SQLCommandSelect.Parameters.Add(SQLParameterTypeID);

				SqlParameter SQLParameterTime_SecondOfDay =
					new SqlParameter("@Time_SecondOfDay", SqlDbType.Int)
						{Direction = ParameterDirection.Input, Value = Time_SecondOfDay};
				// @Time_SecondOfDay is the only input that sets contract days apart from calendar
				// days. It is passed to the procedure as given and is not range-checked here.
				SQLCommandSelect.Parameters.Add(SQLParameterTime_SecondOfDay);

				//Define the data adapter and fill the DataTable with matching data
				SqlDataAdapter SQLDataAdapter = new SqlDataAdapter(SQLCommandSelect);
				RetrievedDataTable = new DataTable("ArchiveFactContractDays");
				SQLDataAdapter.Fill(RetrievedDataTable);
			}
			catch (Exception ex)
			{
				//Manage the error
				String strParameters = "WELBERIA.ArchiveFact.ContractDays(" + SiteID + ", " + MeterID + ", " + TypeID
                    + ", " + Time_SecondOfDay + ")";
				// Time_SecondOfDay is included in the log text because it is the argument that
				// sets this call apart from CalendarDays.
				ExceptionLog.AddExceptionLog(ex, strParameters);
			}
			finally
			{
				//Release DB resources
				if (SQLConnectionDB != null) SQLConnectionDB.Close();
				if (SQLConnectionDB != null) SQLConnectionDB.Dispose();
			}

			return RetrievedDataTable;
		}

        #endregion

        #region Select Methods

        /// <summary>Attempts to retrieve most recent archive entry.</summary>
		/// <param name="SiteID">ID of site to filter by.</param>
        /// <param name="MeterID">ID of meter to filter by.</param>
		/// <param name="TypeID">Type of history to filter by.</param>
		/// <returns>DataTable containing a single archive item if successful, empty DataTable otherwise.</returns>
		public DataTable GetCurrent(Int64 SiteID, Int64 MeterID, int TypeID)
		{
			SqlConnection SQLConnectionDB = null;
			// This follows the same null and partial-result rules as CalendarDays. The row count
			// of the result is whatever udp_ArchiveFact_Select returns.
			DataTable RetrievedDataTable = null;

			try
			{
				SQLConnectionDB = new SqlConnection(Configuration.SQLDatabaseConnection);
				SQLConnectionDB.Open();

				//Define the command to be executed using a stored procedure
				SqlCommand SQLCommandSelect = new SqlCommand
				{
					Connection = SQLConnectionDB,
					CommandText = "dbo.udp_ArchiveFact_Select",
					CommandType = CommandType.StoredProcedure
				};

				//Add parameters to the command
				SqlParameter SQLParameterSiteID =
					new SqlParameter("@SiteID", SqlDbType.BigInt)
						{Direction = ParameterDirection.Input, Value = SiteID};
				SQLCommandSelect.Parameters.Add(SQLParameterSiteID);

                SqlParameter SQLParameterMeterID =
					new SqlParameter("@MeterID", SqlDbType.BigInt)
						{Direction = ParameterDirection.Input, Value = MeterID};
				SQLCommandSelect.Parameters.Add(SQLParameterMeterID);

				SqlParameter SQLParameterTypeID =
					new SqlParameter("@TypeID", SqlDbType.Int)
						{Direction = ParameterDirection.Input, Value = TypeID};
				SQLCommandSelect.Parameters.Add(SQLParameterTypeID);

				//Define the data adapter and fill the DataTable with matching data
				SqlDataAdapter SQLDataAdapter = new SqlDataAdapter(SQLCommandSelect);
				RetrievedDataTable = new DataTable("ArchiveFact");
				SQLDataAdapter.Fill(RetrievedDataTable);
			}
			catch (Exception ex)
			{
				//Manage the error
				String strParameters = "WELBERIA.ArchiveFact.GetCurrent(" + SiteID + ", " + MeterID + ", " + TypeID + ")";
				ExceptionLog.AddExceptionLog(ex, strParameters);
			}
			finally
			{
				//Release DB resources
				if (SQLConnectionDB != null) SQLConnectionDB.Close();
				if (SQLConnectionDB != null) SQLConnectionDB.Dispose();
			}

			return RetrievedDataTable;
		}

        /// <summary>Attempts to retrieve list of archive items.</summary>
		/// <param name="SiteID">ID of site to filter by.</param>
        /// <param name="MeterID">ID of meter to filter by.</param>
		/// <param name="TypeID">Type of history to filter by.</param>
		/// <returns>DataTable containing archive items if successful, empty DataTable otherwise.</returns>
		public DataTable Get(Int64 SiteID, Int64 MeterID, int TypeID)
		{
			SqlConnection SQLConnectionDB = null;
			// This overload takes no date filter and lists every row the procedure returns for the
			// site, meter and type.
			DataTable RetrievedDataTable = null;

			try
			{
				SQLConnectionDB = new SqlConnection(Configuration.SQLDatabaseConnection);
				SQLConnectionDB.Open();

				//Define the command to be executed using a stored procedure
				SqlCommand SQLCommandSelect = new SqlCommand
				{
					Connection = SQLConnectionDB,
					CommandText = "dbo.udp_ArchiveFact_List",
					CommandType = CommandType.StoredProcedure
				};

				//Add parameters to the command
				SqlParameter SQLParameterSiteID =
					new SqlParameter("@SiteID", SqlDbType.BigInt)
						{Direction = ParameterDirection.Input, Value = SiteID};
				SQLCommandSelect.Parameters.Add(SQLParameterSiteID);

                SqlParameter SQLParameterMeterID =
					new SqlParameter("@MeterID", SqlDbType.BigInt)
						{Direction = ParameterDirection.Input, Value = MeterID};
				SQLCommandSelect.Parameters.Add(SQLParameterMeterID);

				SqlParameter SQLParameterTypeID =
					new SqlParameter("@TypeID", SqlDbType.Int)
						{Direction = ParameterDirection.Input, Value = TypeID};
				SQLCommandSelect.Parameters.Add(SQLParameterTypeID);

				//Define the data adapter and fill the DataTable with matching data
				SqlDataAdapter SQLDataAdapter = new SqlDataAdapter(SQLCommandSelect);
				RetrievedDataTable = new DataTable("ArchiveFact");
				SQLDataAdapter.Fill(RetrievedDataTable);
			}
			catch (Exception ex)
			{
				//Manage the error
				String strParameters = "WELBERIA.ArchiveFact.Get(" + SiteID + ", " + MeterID + ", " + TypeID + ")";
				ExceptionLog.AddExceptionLog(ex, strParameters);
			}
			finally
			{
				//Release DB resources
				if (SQLConnectionDB != null) SQLConnectionDB.Close();
				if (SQLConnectionDB != null) SQLConnectionDB.Dispose();
			}

			return RetrievedDataTable;
		}

        /// <summary>
        /// Attempts to retrieve all the archive items for a particular day.
        /// </summary>
		/// <param name="SiteID">ID of site to filter by.</param>
        /// <param name="MeterID">ID of meter to filter by.</param>
		/// <param name="TypeID">Type of history to filter by.</param>
        /// <param name="DateID">ID of date to filter by.</param>
        /// <returns>DataTable containing archive items if successful,
        /// empty DataTable otherwise.</returns>
		public DataTable Get(Int64 SiteID, Int64 MeterID, int TypeID, Int64 DateID)
		{
			SqlConnection SQLConnectionDB = null;
			// This follows the same null and partial-result rules as CalendarDays.
			DataTable RetrievedDataTable = null;

			try
			{
				SQLConnectionDB = new SqlConnection(Configuration.SQLDatabaseConnection);
				SQLConnectionDB.Open();

				//Define the command to be executed using a stored procedure
				SqlCommand SQLCommandSelect = new SqlCommand
				{
					Connection = SQLConnectionDB,
					CommandText = "dbo.udp_ArchiveFact_ListByDate",
					CommandType = CommandType.StoredProcedure
				};

				//Add parameters to the command
				SqlParameter SQLParameterSiteID =
					new SqlParameter("@SiteID", SqlDbType.BigInt)
						{Direction = ParameterDirection.Input, Value = SiteID};
				SQLCommandSelect.Parameters.Add(SQLParameterSiteID);

                SqlParameter SQLParameterMeterID =
					new SqlParameter("@MeterID", SqlDbType.BigInt)
						{Direction = ParameterDirection.Input, Value = MeterID};
				SQLCommandSelect.Parameters.Add(SQLParameterMeterID);

				SqlParameter SQLParameterTypeID =
					new SqlParameter("@TypeID", SqlDbType.Int)
						{Direction = ParameterDirection.Input, Value = TypeID};
				SQLCommandSelect.Parameters.Add(SQLParameterTypeID);

				SqlParameter SQLParameterDateID =
					new SqlParameter("@DateID", SqlDbType.BigInt)
						{Direction = ParameterDirection.Input, Value = DateID};
				// DateID is a date key passed through unchanged, with no conversion from a
				// DateTime in this class.
				SQLCommandSelect.Parameters.Add(SQLParameterDateID);

				//Define the data adapter and fill the DataTable with matching data
				SqlDataAdapter SQLDataAdapter = new SqlDataAdapter(SQLCommandSelect);
				RetrievedDataTable = new DataTable("ArchiveFact");
				SQLDataAdapter.Fill(RetrievedDataTable);
			}
			catch (Exception ex)
			{
				//Manage the error
				String strParameters = "WELBERIA.ArchiveFact.Get(" + SiteID + ", " + MeterID +
					", " + TypeID + ", " + DateID + ")";
				ExceptionLog.AddExceptionLog(ex, strParameters);
			}
			finally
			{
				//Release DB resources
				if (SQLConnectionDB != null) SQLConnectionDB.Close();
				if (SQLConnectionDB != null) SQLConnectionDB.Dispose();
			}

			return RetrievedDataTable;
		}

        /// <summary>
        /// Attempts to retrieve all the archive items for a particular time span.
        /// </summary>
        /// <param name="SiteID">ID of site to filter by.</param>
        /// <param name="MeterID">ID of meter to filter by.</param>
        /// <param name="TypeID">Type of history to filter by.</param>
        /// <param name="StartDateID">ID of date to filter from.</param>
        /// <param name="EndDateID">ID of date to filter to.</param>
        /// <returns>DataTable containing archive items if successful,
        /// empty DataTable otherwise.</returns>
        public DataTable Get(Int64 SiteID, Int64 MeterID, int TypeID, Int64 StartDateID, Int64 EndDateID)
        {
            SqlConnection SQLConnectionDB = null;
            // This follows the same null and partial-result rules as CalendarDays.
            DataTable RetrievedDataTable = null;

            try
            {
                SQLConnectionDB = new SqlConnection(Configuration.SQLDatabaseConnection);
                SQLConnectionDB.Open();

                //Define the command to be executed using a stored procedure
                SqlCommand SQLCommandSelect = new SqlCommand
                {
                    Connection = SQLConnectionDB,
                    CommandText = "dbo.udp_ArchiveFact_ListByDateRange",
                    CommandType = CommandType.StoredProcedure
                };

                //Add parameters to the command
                SqlParameter SQLParameterSiteID =
                    new SqlParameter("@SiteID", SqlDbType.BigInt)
                    { Direction = ParameterDirection.Input, Value = SiteID };
                SQLCommandSelect.Parameters.Add(SQLParameterSiteID);

                SqlParameter SQLParameterMeterID =
                    new SqlParameter("@MeterID", SqlDbType.BigInt)
                    { Direction = ParameterDirection.Input, Value = MeterID };
                SQLCommandSelect.Parameters.Add(SQLParameterMeterID);

                SqlParameter SQLParameterTypeID =
                    new SqlParameter("@TypeID", SqlDbType.Int)
                    { Direction = ParameterDirection.Input, Value = TypeID };
                SQLCommandSelect.Parameters.Add(SQLParameterTypeID);

                // The start and end keys are passed unchecked, so their order and whether the
                // range is inclusive are decided only by the procedure.
                SqlParameter SQLParameterStartDateID =
                    new SqlParameter("@StartDateID", SqlDbType.BigInt)
                    { Direction = ParameterDirection.Input, Value = StartDateID };
                SQLCommandSelect.Parameters.Add(SQLParameterStartDateID);

                SqlParameter SQLParameterEndDateID =
                    new SqlParameter("@EndDateID", SqlDbType.BigInt)
                    { Direction = ParameterDirection.Input, Value = EndDateID };
                SQLCommandSelect.Parameters.Add(SQLParameterEndDateID);

                //Define the data adapter and fill the DataTable with matching data
                SqlDataAdapter SQLDataAdapter = new SqlDataAdapter(SQLCommandSelect);
                RetrievedDataTable = new DataTable("ArchiveFact");
                SQLDataAdapter.Fill(RetrievedDataTable);
            }
            catch (Exception ex)
            {
                //Manage the error
                String strParameters = "WELBERIA.ArchiveFact.Get(" + SiteID + ", " + MeterID + ", "
                    + TypeID + ", " + StartDateID + ", " + EndDateID + ")";
                // Both range ends are logged, so an empty or reversed range can be seen in the
                // log.
                ExceptionLog.AddExceptionLog(ex, strParameters);
            }
            finally
            {
                //Release DB resources
                if (SQLConnectionDB != null) SQLConnectionDB.Close();
				if (SQLConnectionDB != null) SQLConnectionDB.Dispose();
            }

            return RetrievedDataTable;
        }

		/// <summary>
		/// Attempts to retrieve all the archive items for a particular time span.
		/// </summary>
		/// <param name="SiteID">ID of site to filter by.</param>
		/// <param name="MeterID">ID of meter to filter by.</param>
		/// <param name="TypeID">Type of history to filter by.</param>
		/// <param name="StartDateID">ID of date to filter from.</param>
		/// <param name="SecondOfDay">Seconds into day to filter by.</param>
		/// <returns>DataTable containing archive items if successful, empty DataTable otherwise.</returns>
		public DataTable Get(Int64 SiteID, Int64 MeterID, int TypeID, Int64 StartDateID, int SecondOfDay)
		{
			SqlConnection SQLConnectionDB = null;
			// This follows the same null and partial-result rules as CalendarDays.
			DataTable RetrievedDataTable = null;

			try
			{
				SQLConnectionDB = new SqlConnection(Configuration.SQLDatabaseConnection);
				SQLConnectionDB.Open();

				//Define the command to be executed using a stored procedure
				SqlCommand SQLCommandSelect = new SqlCommand
				{
					Connection = SQLConnectionDB,
					CommandText = "dbo.udp_ArchiveFact_ListByContractDate",
					CommandType = CommandType.StoredProcedure
				};

				//Add parameters to the command
				SqlParameter SQLParameterSiteID =
					new SqlParameter("@SiteID", SqlDbType.BigInt)
						{Direction = ParameterDirection.Input, Value = SiteID};
				SQLCommandSelect.Parameters.Add(SQLParameterSiteID);

				SqlParameter SQLParameterMeterID =
					new SqlParameter("@MeterID", SqlDbType.BigInt)
						{Direction = ParameterDirection.Input, Value = MeterID};
				SQLCommandSelect.Parameters.Add(SQLParameterMeterID);

				SqlParameter SQLParameterTypeID =
					new SqlParameter("@TypeID", SqlDbType.Int)
						{Direction = ParameterDirection.Input, Value = TypeID};
				SQLCommandSelect.Parameters.Add(SQLParameterTypeID);

				SqlParameter SQLParameterStartDateID =
					new SqlParameter("@StartDateID", SqlDbType.BigInt)
						{Direction = ParameterDirection.Input, Value = StartDateID};
				SQLCommandSelect.Parameters.Add(SQLParameterStartDateID);

				// @SecondOfDay is passed as given and is not range-checked here.
				SqlParameter SQLParameterSecondOfDay =
					new SqlParameter("@SecondOfDay", SqlDbType.Int)
						{Direction = ParameterDirection.Input, Value = SecondOfDay};
				SQLCommandSelect.Parameters.Add(SQLParameterSecondOfDay);

				//Define the data adapter and fill the DataTable with matching data
				SqlDataAdapter SQLDataAdapter = new SqlDataAdapter(SQLCommandSelect);
				RetrievedDataTable = new DataTable("ArchiveFact");
				SQLDataAdapter.Fill(RetrievedDataTable);
			}
			catch (Exception ex)
			{
				//Manage the error
				String strParameters = "WELBERIA.ArchiveFact.Get(" + SiteID + ", " + MeterID + ", "
                    + TypeID + ", " + StartDateID + ", " + SecondOfDay + ")";
				// The last logged value is the seconds-into-day argument, not an end date.
				ExceptionLog.AddExceptionLog(ex, strParameters);
			}
			finally
			{
				//Release DB resources
				if (SQLConnectionDB != null) SQLConnectionDB.Close();
				if (SQLConnectionDB != null) SQLConnectionDB.Dispose();
			}

			return RetrievedDataTable;
		}

        #endregion

        #region Insert/Update Methods

        /// <summary>Attempts to add one row of data.</summary>
        /// <param name="ArchiveDateTime">Archive timestamp.</param>
        /// <param name="TransactionDateTime">Transaction timestamp.</param>
		/// <param name="QualityID">Unique identifier for the quality.</param>
        /// <param name="CustomerID">Unique identifier for the customer (may be null).</param>
        /// <param name="SiteID">Unique identifier for the site (may be null).</param>
        /// <param name="MeterID">Unique identifier for the meter (may be null).</param>
        /// <param name="StreamID">Unique identifier for the stream (may be null).</param>
        /// <param name="ProverID">Unique identifier for the prover (may be null).</param>
		/// <param name="TypeID">Unique identifier for the verboseness type.</param>
		/// <param name="ClosingTimestamp">Contract closing time.</param>
        /// <param name="ArchiveItem">List of archive items.</param>
        /// <returns>The stored procedure return value as a Int64 if successful,
		/// -1 otherwise.
		/// Note that this function may return 0 if no SP return value was defined.
        /// </returns>
		public Int64 Add(DateTime ArchiveDateTime, DateTime TransactionDateTime, Int64 QualityID, Int64? CustomerID, Int64? SiteID, 
						 Int64? MeterID, Int64? StreamID, Int64? ProverID, int TypeID, DateTime? ClosingTimestamp, List<ushort?> ArchiveItem)
		{
			SqlConnection SQLConnectionDB = null;
			// This starts at 0, so a run that succeeds without setting a return value still
			// returns 0.
			Int64 InsertedArchiveFactID = 0;

			try
			{
				//Instantiate and open the connection
				SQLConnectionDB = new SqlConnection(Configuration.SQLDatabaseConnection);
				SQLConnectionDB.Open();

				//Define the command to be executed using a stored procedure
				SqlCommand SQLCommandInsert = new SqlCommand();
				SQLCommandInsert.Connection = SQLConnectionDB;
				SQLCommandInsert.CommandText = "dbo.udp_ArchiveFact_Upsert";
				SQLCommandInsert.CommandType = CommandType.StoredProcedure;

				//Add parameters to the command - i = db; ii = direction; iii = null?; iv = value;
				SqlParameter SQLParameterArchiveFactID =
					new SqlParameter("@ArchiveFactID", SqlDbType.BigInt)
						{Direction = ParameterDirection.Input, IsNullable = false, Value = 0};
				// @ArchiveFactID is always sent as 0, so every call goes through the upsert path
				// without naming an existing row.
				SQLCommandInsert.Parameters.Add(SQLParameterArchiveFactID);

				SqlParameter SQLParameterArchiveDateTime =
					new SqlParameter("@ArchiveDateTime", SqlDbType.DateTime)
						{Direction = ParameterDirection.Input, IsNullable = false, Value = ArchiveDateTime};
				SQLCommandInsert.Parameters.Add(SQLParameterArchiveDateTime);

				SqlParameter SQLParameterTransactionDateTime =
					new SqlParameter("@TransactionDateTime", SqlDbType.DateTime)
						{Direction = ParameterDirection.Input, IsNullable = false, Value = TransactionDateTime};
				SQLCommandInsert.Parameters.Add(SQLParameterTransactionDateTime);

				SqlParameter SQLParameterQualityID =
					new SqlParameter("@QualityID", SqlDbType.BigInt)
						{Direction = ParameterDirection.Input, IsNullable = false, Value = QualityID};
				SQLCommandInsert.Parameters.Add(SQLParameterQualityID);

                // CustomerID and the other nullable IDs send a null argument as DBNull.Value.
                SqlParameter SQLParameterCustomerID =
                    new SqlParameter("@CustomerID", SqlDbType.BigInt)
                        {Direction = ParameterDirection.Input, IsNullable = true, Value = (object)CustomerID ?? DBNull.Value};
                SQLCommandInsert.Parameters.Add(SQLParameterCustomerID);

                SqlParameter SQLParameterSiteID =
					new SqlParameter("@SiteID", SqlDbType.BigInt)
						{Direction = ParameterDirection.Input, IsNullable = true, Value = (object)SiteID ?? DBNull.Value};
				SQLCommandInsert.Parameters.Add(SQLParameterSiteID);

                SqlParameter SQLParameterMeterID =
					new SqlParameter("@MeterID", SqlDbType.BigInt)
						{Direction = ParameterDirection.Input, IsNullable = true, Value = (object)MeterID ?? DBNull.Value};
				SQLCommandInsert.Parameters.Add(SQLParameterMeterID);

                SqlParameter SQLParameterStreamID =
					new SqlParameter("@StreamID", SqlDbType.BigInt)
						{Direction = ParameterDirection.Input, IsNullable = true, Value = (object)StreamID ?? DBNull.Value};
				SQLCommandInsert.Parameters.Add(SQLParameterStreamID);

                SqlParameter SQLParameterProverID =
					new SqlParameter("@ProverID", SqlDbType.BigInt)
						{Direction = ParameterDirection.Input, IsNullable = true, Value = (object)ProverID ?? DBNull.Value};
				SQLCommandInsert.Parameters.Add(SQLParameterProverID);

				SqlParameter SQLParameterTypeID =
					new SqlParameter("@TypeID", SqlDbType.Int)
						{Direction = ParameterDirection.Input, IsNullable = false, Value = TypeID};
				SQLCommandInsert.Parameters.Add(SQLParameterTypeID);

				// A null ClosingTimestamp is sent as DBNull.Value in the same way.
				SqlParameter SQLParameterClosingTimestamp =
					new SqlParameter("@ClosingTimestamp", SqlDbType.DateTime)
						{Direction = ParameterDirection.Input, IsNullable = true, Value = (object)ClosingTimestamp ?? DBNull.Value};
				SQLCommandInsert.Parameters.Add(SQLParameterClosingTimestamp);

				// Exactly ArchiveSize item parameters are always sent, so ArchiveItem must hold at
				// least ArchiveSize entries. A shorter list throws ArgumentOutOfRangeException
				// inside the try, and the method then logs and returns -1. Entries past
				// ArchiveSize are ignored.
				for (int index = 0; index < ArchiveSize; index++)
				{
					// Item parameter names are zero-padded to two digits, so index 5 becomes
					// "ArchiveItem05" and index 99 becomes "ArchiveItem99". Raising ArchiveSize
					// above 100 would produce three-digit names such as "ArchiveItem100", which
					// the stored procedure would also have to declare.
					SqlParameter SQLParameterArchiveItem = new SqlParameter("ArchiveItem" + index.ToString("00"), SqlDbType.Float);
					SQLParameterArchiveItem.Direction = ParameterDirection.Input;
					SQLParameterArchiveItem.IsNullable = true;
					// A null entry in the list is passed as DBNull.Value.
					SQLParameterArchiveItem.Value = (object)ArchiveItem[index] ?? DBNull.Value;
					SQLCommandInsert.Parameters.Add(SQLParameterArchiveItem);
				}

				//Define the output parameter for the InsertedArchiveFactID using the SP OUTPUT parameter
				SqlParameter SQLParameterInsertedArchiveFactID = new SqlParameter("@InsertedID", SqlDbType.BigInt);
				SQLParameterInsertedArchiveFactID.Direction = ParameterDirection.Output;
				SQLCommandInsert.Parameters.Add(SQLParameterInsertedArchiveFactID);

				//Define the output parameter for the record inserted / updated / unchanged status using the return value
				SqlParameter SQLParameterReturnValue = SQLCommandInsert.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
				SQLParameterReturnValue.Direction = ParameterDirection.ReturnValue;

				//Execute the command and read the stored procedure return value
				SQLCommandInsert.ExecuteNonQuery();
				// This reads the @InsertedID output parameter only after ExecuteNonQuery, because
				// output values are filled in once the command has run. The converted value is not
				// kept.
				Convert.ToInt64(SQLCommandInsert.Parameters["@InsertedID"].Value.ToString());
				// The method returns the stored procedure's return value, not the inserted ID. A
				// procedure that returns no explicit value yields 0, as the doc comment notes.
				InsertedArchiveFactID = Convert.ToInt64(SQLParameterReturnValue.Value);
			}
			catch (Exception ex)
			{
				//Manage the error
				InsertedArchiveFactID = -1;
				// Unlike the other methods, this log entry records no argument values, only the
				// method name.
				String strParameters = "WELBERIA.ArchiveFact.Add()";
				ExceptionLog.AddExceptionLog(ex, strParameters);
			}
			finally
			{
				//Release DB resources
				if (SQLConnectionDB != null) SQLConnectionDB.Close();
				if (SQLConnectionDB != null) SQLConnectionDB.Dispose();
			}

			return InsertedArchiveFactID;
		}

        #endregion
		
        #region Delete Methods

        /// <summary>Attempts to delete archive entries.</summary>
		/// <param name="SiteID">ID of site to filter by.</param>
        /// <returns>The number of rows affected if successful, -1 otherwise.
		/// Note that this function may return 0 if no SP return value was defined.</returns>
        public Int64 Remove(Int64 SiteID)
        {
			SqlConnection SQLConnectionDB = null;
            // This starts at 0 and stays 0 only if the command succeeds and returns 0.
            Int64 RowsAffected = 0;

            try
            {
                //Instantiate and open the connection
                SQLConnectionDB = new SqlConnection(Configuration.SQLDatabaseConnection);
                SQLConnectionDB.Open();

                //Define the command to be executed using a stored procedure
                SqlCommand SQLCommandDelete = new SqlCommand();
                SQLCommandDelete.Connection = SQLConnectionDB;
                // This deletes every archive row for the site that the procedure removes, with no
                // meter or type filter passed from here.
                SQLCommandDelete.CommandText = "dbo.udp_ArchiveFact_Delete";
                SQLCommandDelete.CommandType = CommandType.StoredProcedure;

                //Add parameters to the command - i = db; ii = direction; iii = null?; iv = value;
                SqlParameter SQLParameterSiteID =
                    new SqlParameter("@SiteID", SqlDbType.BigInt)
                        {Direction = ParameterDirection.Input, Value = SiteID};
                SQLCommandDelete.Parameters.Add(SQLParameterSiteID);

                //Define the output parameter for the record inserted / updated / unchanged status
                SqlParameter SQLParameterReturnValue = SQLCommandDelete.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                // Any RETURN value that is not an integer would make the conversion below throw.
                // That throw is caught and reported as -1.
                SQLParameterReturnValue.Direction = ParameterDirection.ReturnValue;

                //Execute the command and save the update return value
                SQLCommandDelete.ExecuteNonQuery();
                // The value returned here is whatever the delete procedure RETURNs. It is the row
                // count only if the procedure returns one. A procedure with no RETURN gives 0.
                RowsAffected = Convert.ToInt64(SQLParameterReturnValue.Value);
            }
            catch (Exception ex)
            {
                //Manage the error
                RowsAffected = -1;
                String strParameters = "WELBERIA.ArchiveFact.Remove(" + SiteID + ")";
                // The site ID is logged because it is the only input to the delete.
                ExceptionLog.AddExceptionLog(ex, strParameters);
            }
            finally
            {
                //Release DB resources
                if (SQLConnectionDB != null) SQLConnectionDB.Close();
                if (SQLConnectionDB != null) SQLConnectionDB.Dispose();
            }

            return RowsAffected;
        }
		
        #endregion
	}
}
