/*
 * Reads and writes job task rows in SQL Server only through stored procedures, using the
 * connection string from WELBERIA.Configuration. Reads fill a DataTable named JobTasks. Add,
 * Update and Remove each come in two overloads: a public one that opens its own connection and
 * transaction, and one that runs on a connection and transaction the caller supplies, so several
 * writes can share one transaction. Add and Update call the same upsert procedure and differ in
 * the @JobTaskID they pass. Caught exceptions are logged through
 * WELBERIA.ExceptionLog.AddExceptionLog and turned into a -1 or -2 return value or a null table
 * instead of being rethrown.
 */
using System;
using System.Xml;

namespace WELBERIA
{
	/// <summary>
	/// Holds no state, so each call builds its own connection, command and parameters; the only
	/// shared inputs are the configured connection string and the exception log.
	/// </summary>
	public class JobTask
	{
		#region Public Methods

		/// <summary>
		/// Returns the rows the list procedure yields for one job. If creating or opening the
		/// connection fails, the result is null. If Fill fails, the table created just before it is
		/// returned, possibly empty, so callers must handle both cases.
		/// </summary>
		public System.Data.DataTable GetAll(long JobID)
		{
			System.Data.SqlClient.SqlConnection conn = null;

			System.Data.DataTable dataTable = null;

			try
			{
				conn = new System.Data.SqlClient.SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
				conn.Open();

				System.Data.SqlClient.SqlCommand cmdCommand = new System.Data.SqlClient.SqlCommand();
				cmdCommand.Connection = conn;
				cmdCommand.CommandText = "dbo.udp_JobTask_List";
				cmdCommand.CommandType = System.Data.CommandType.StoredProcedure;

				System.Data.SqlClient.SqlParameter prmIn;

				// BigInt matches the long argument, so the key is passed without narrowing.
				prmIn = new System.Data.SqlClient.SqlParameter("@JobID", System.Data.SqlDbType.BigInt);
				prmIn.Direction = System.Data.ParameterDirection.Input;
				prmIn.Value = JobID;
				cmdCommand.Parameters.Add(prmIn);

				System.Data.SqlClient.SqlDataAdapter sdaAdapter = new System.Data.SqlClient.SqlDataAdapter(cmdCommand);
				dataTable = new System.Data.DataTable("JobTasks");
				sdaAdapter.Fill(dataTable);
			}
			catch (System.Exception exc)
			{
				// The method name with its argument becomes the context text stored with the
				// logged exception.
				string StrFunctionName = "WELBERIA.JobTask.GetAll(" + JobID.ToString() + ")";

				WELBERIA.ExceptionLog.AddExceptionLog(exc, StrFunctionName);
			}
			finally
			{
				// The connection is null only when its constructor threw; Close and Dispose run
				// whether the query succeeded or not.
				if (conn != null) conn.Close();
				if (conn != null) conn.Dispose();
			}
			return dataTable;
		}
		/// <summary>
		/// Follows the same flow and the same null-versus-returned-table rules as GetAll, but is
		/// keyed by a single task ID and calls the select procedure.
		/// </summary>
		public System.Data.DataTable Get(long JobTaskID)
		{
			System.Data.SqlClient.SqlConnection conn = null;

			System.Data.DataTable dataTable = null;

			try
			{
				conn = new System.Data.SqlClient.SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
				conn.Open();

				System.Data.SqlClient.SqlCommand cmdCommand = new System.Data.SqlClient.SqlCommand();
				cmdCommand.Connection = conn;
				cmdCommand.CommandText = "dbo.udp_JobTask_Select";
				cmdCommand.CommandType = System.Data.CommandType.StoredProcedure;

				System.Data.SqlClient.SqlParameter prmIn;

				prmIn = new System.Data.SqlClient.SqlParameter("@JobTaskID", System.Data.SqlDbType.BigInt);
				prmIn.Direction = System.Data.ParameterDirection.Input;
				prmIn.Value = JobTaskID;
				cmdCommand.Parameters.Add(prmIn);

				System.Data.SqlClient.SqlDataAdapter sdaAdapter = new System.Data.SqlClient.SqlDataAdapter(cmdCommand);
				dataTable = new System.Data.DataTable("JobTasks");
				sdaAdapter.Fill(dataTable);
			}
			catch (System.Exception exc)
			{
				string StrFunctionName = "WELBERIA.JobTask.Get(" + JobTaskID.ToString() + ")";

				WELBERIA.ExceptionLog.AddExceptionLog(exc, StrFunctionName);
			}
			finally
			{
				if (conn != null) conn.Close();
				if (conn != null) conn.Dispose();
			}
			return dataTable;
		}
		/// <summary>
		/// Inserts a task inside its own transaction. Returns the procedure's return value on
		/// success, -2 after a SqlException in the outer steps and -1 after any other exception
		/// there. JobTaskID receives the new key from the inner overload.
		/// </summary>
		public long Add(long JobID, string JobTaskName, string JobTaskDesc, bool JobTaskEnable, int JobTaskType, System.Xml.XmlDocument JobTaskConfiguration, DateTime? JobTaskLastRunDateTime, int? JobTaskLastRunErrorCode, out long JobTaskID)
		{
			System.Data.SqlClient.SqlConnection conn = null;

			System.Data.SqlClient.SqlTransaction transaction = null;

			// An out parameter must be assigned on every path, so if opening the connection fails
			// the caller sees 0.
			JobTaskID = 0;

			long RetVal = 0;

			try
			{
				conn = new System.Data.SqlClient.SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
				conn.Open();
				transaction = conn.BeginTransaction();

				// The inner overload catches its own exceptions and returns -1, so Commit still
				// runs after that result. The -2 branch below is reached only by SQL errors from
				// Open, BeginTransaction or Commit.
				RetVal = Add(conn, transaction, JobID, JobTaskName, JobTaskDesc, JobTaskEnable, JobTaskType, JobTaskConfiguration, JobTaskLastRunDateTime, JobTaskLastRunErrorCode, out JobTaskID);

				transaction.Commit();
			}
			catch (System.Data.SqlClient.SqlException sex)
			{
				// The transaction is still null when Open or BeginTransaction failed, and the
				// guard skips Rollback in that case.
				if (transaction != null)
					transaction.Rollback();
				RetVal = -2;

				// Puts every argument into the log text. A null configuration is written as an
				// empty string, and a nullable without a value also prints as empty, because
				// Nullable.ToString returns an empty string in that case.
				string StrFunctionName = "WELBERIA.JobTask.Add(" + JobID.ToString() + ", " + JobTaskName + ", " + JobTaskDesc + ", " + JobTaskEnable.ToString() + ", " + JobTaskType.ToString() + ", " + (JobTaskConfiguration == null ? "" : JobTaskConfiguration.OuterXml) + ", " + JobTaskLastRunDateTime.ToString() + ", " + JobTaskLastRunErrorCode.ToString() + ")";

				WELBERIA.ExceptionLog.AddExceptionLog(sex, StrFunctionName);
			}
			catch (System.Exception exc)
			{
				// Reached only by exceptions other than SqlException raised by the outer steps.
				RetVal = -1;

				string StrFunctionName = "WELBERIA.JobTask.Add(" + JobID.ToString() + ", " + JobTaskName + ", " + JobTaskDesc + ", " + JobTaskEnable.ToString() + ", " + JobTaskType.ToString() + ", " + (JobTaskConfiguration == null ? "" : JobTaskConfiguration.OuterXml) + ", " + JobTaskLastRunDateTime.ToString() + ", " + JobTaskLastRunErrorCode.ToString() + ")";

				WELBERIA.ExceptionLog.AddExceptionLog(exc, StrFunctionName);
			}
			finally
			{
				if (conn != null) conn.Close();
				if (conn != null) conn.Dispose();
			}
			return RetVal;
		}
		/// <summary>
		/// Runs the upsert on a connection and transaction owned by the caller. It neither opens,
		/// commits, rolls back nor closes them, so the connection must already be open and the
		/// caller must finish the transaction.
		/// </summary>
		public long Add(System.Data.SqlClient.SqlConnection conn, System.Data.SqlClient.SqlTransaction transaction, long JobID, string JobTaskName, string JobTaskDesc, bool JobTaskEnable, int JobTaskType, System.Xml.XmlDocument JobTaskConfiguration, DateTime? JobTaskLastRunDateTime, int? JobTaskLastRunErrorCode, out long JobTaskID)
		{
			// Set before the try, so any failure leaves the caller with 0.
			JobTaskID = 0;

			long RetVal = 0;

			try
			{
				System.Data.SqlClient.SqlCommand cmdCommand = new System.Data.SqlClient.SqlCommand();
				cmdCommand.Connection = conn;
				cmdCommand.Transaction = transaction;
				cmdCommand.CommandText = "dbo.udp_JobTask_Upsert";
				cmdCommand.CommandType = System.Data.CommandType.StoredProcedure;

				System.Data.SqlClient.SqlParameter prmIn;
				prmIn = new System.Data.SqlClient.SqlParameter("@JobTaskID", System.Data.SqlDbType.BigInt);
				prmIn.Direction = System.Data.ParameterDirection.Input;
				// Passing 0 here, where Update passes the caller's key, is the only input that
				// differs between the two calls to the upsert procedure.
				prmIn.Value = 0;
				cmdCommand.Parameters.Add(prmIn);

				prmIn = new System.Data.SqlClient.SqlParameter("@JobID", System.Data.SqlDbType.BigInt);
				prmIn.Direction = System.Data.ParameterDirection.Input;
				prmIn.Value = JobID;
				cmdCommand.Parameters.Add(prmIn);

				prmIn = new System.Data.SqlClient.SqlParameter("@JobTaskName", System.Data.SqlDbType.NVarChar);
				prmIn.Direction = System.Data.ParameterDirection.Input;
				prmIn.Value = JobTaskName;
				cmdCommand.Parameters.Add(prmIn);

				prmIn = new System.Data.SqlClient.SqlParameter("@JobTaskDesc", System.Data.SqlDbType.NVarChar);
				prmIn.Direction = System.Data.ParameterDirection.Input;
				prmIn.Value = JobTaskDesc;
				cmdCommand.Parameters.Add(prmIn);

				prmIn = new System.Data.SqlClient.SqlParameter("@JobTaskEnable", System.Data.SqlDbType.Bit);
				prmIn.Direction = System.Data.ParameterDirection.Input;
				prmIn.Value = JobTaskEnable;
				cmdCommand.Parameters.Add(prmIn);

				prmIn = new System.Data.SqlClient.SqlParameter("@JobTaskType", System.Data.SqlDbType.Int);
				prmIn.Direction = System.Data.ParameterDirection.Input;
				prmIn.Value = JobTaskType;
				cmdCommand.Parameters.Add(prmIn);

				prmIn = new System.Data.SqlClient.SqlParameter("@JobTaskConfiguration", System.Data.SqlDbType.Xml);
				prmIn.Direction = System.Data.ParameterDirection.Input;
				// OuterXml serializes the whole document into the Xml parameter. A null document
				// throws here, and the catch below turns that into -1.
				prmIn.Value = JobTaskConfiguration.OuterXml;
				cmdCommand.Parameters.Add(prmIn);

				prmIn = new System.Data.SqlClient.SqlParameter("@JobTaskLastRunDateTime", System.Data.SqlDbType.DateTime);
				prmIn.Direction = System.Data.ParameterDirection.Input;
				// The cast to object lets ?? choose between the boxed value and DBNull.Value, so a
				// null date reaches the procedure as SQL NULL.
				prmIn.Value = (object)JobTaskLastRunDateTime ?? DBNull.Value;
				cmdCommand.Parameters.Add(prmIn);

				prmIn = new System.Data.SqlClient.SqlParameter("@JobTaskLastRunErrorCode", System.Data.SqlDbType.Int);
				prmIn.Direction = System.Data.ParameterDirection.Input;
				// For example, an error code of null is sent as NULL, while 0 is sent as 0.
				prmIn.Value = (object)JobTaskLastRunErrorCode ?? DBNull.Value;
				cmdCommand.Parameters.Add(prmIn);

				// The procedure writes the new key into this output parameter, which is read only
				// after ExecuteNonQuery returns.
				System.Data.SqlClient.SqlParameter prmInserted = new System.Data.SqlClient.SqlParameter("@InsertedID", System.Data.SqlDbType.BigInt);
				prmInserted.Direction = System.Data.ParameterDirection.Output;
				cmdCommand.Parameters.Add(prmInserted);

				// Parameters.Add(name, type) returns the added parameter. Keeping it lets the
				// procedure's RETURN value be read back after execution.
				System.Data.SqlClient.SqlParameter prmReturn = cmdCommand.Parameters.Add("@ReturnValue", System.Data.SqlDbType.BigInt);
				prmReturn.Direction = System.Data.ParameterDirection.ReturnValue;
				cmdCommand.ExecuteNonQuery();

				// Going through ToString turns a DBNull output into an empty string, and
				// Convert.ToInt64 of an empty string throws FormatException. In that case
				// JobTaskID stays 0 and the catch sets RetVal to -1, because RetVal is assigned
				// only on the next line.
				JobTaskID = System.Convert.ToInt64(cmdCommand.Parameters["@InsertedID"].Value.ToString());
				// Whatever the procedure returns is passed through unchanged, so its codes share
				// the long range with this class's -1 and -2.
				RetVal = System.Convert.ToInt64(prmReturn.Value);
			}
			catch (System.Exception exc)
			{
				// SqlException is caught here as well, so a failed command in this overload yields
				// -1. In this class, -2 is set only by the overloads that own the transaction.
				RetVal = -1;

				string StrFunctionName = "WELBERIA.JobTask.Add(" + JobID.ToString() + ", " + JobTaskName + ", " + JobTaskDesc + ", " + JobTaskEnable.ToString() + ", " + JobTaskType.ToString() + ", " + (JobTaskConfiguration == null ? "" : JobTaskConfiguration.OuterXml) + ", " + JobTaskLastRunDateTime.ToString() + ", " + JobTaskLastRunErrorCode.ToString() + ")";

				WELBERIA.ExceptionLog.AddExceptionLog(exc, StrFunctionName);
			}
			return RetVal;
		}
		/// <summary>
		/// Uses the same wrapper pattern as the first Add: its own connection and transaction,
		/// delegation, Commit, and -2 or -1 on outer failures. Here the task key is an input rather
		/// than an out parameter.
		/// </summary>
		public long Update(long JobTaskID, long JobID, string JobTaskName, string JobTaskDesc, bool JobTaskEnable, int JobTaskType, System.Xml.XmlDocument JobTaskConfiguration, DateTime? JobTaskLastRunDateTime, int? JobTaskLastRunErrorCode)
		{
			System.Data.SqlClient.SqlConnection conn = null;

			System.Data.SqlClient.SqlTransaction transaction = null;

			long RetVal = 0;

			try
			{
				conn = new System.Data.SqlClient.SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
				conn.Open();
				transaction = conn.BeginTransaction();

				// As with Add, Commit still follows a -1 from the inner overload.
				RetVal = Update(conn, transaction, JobTaskID, JobID, JobTaskName, JobTaskDesc, JobTaskEnable, JobTaskType, JobTaskConfiguration, JobTaskLastRunDateTime, JobTaskLastRunErrorCode);

				transaction.Commit();
			}
			catch (System.Data.SqlClient.SqlException sex)
			{
				if (transaction != null)
					transaction.Rollback();
				RetVal = -2;

				string StrFunctioNName = "WELBERIA.JobTask.Update(" + JobTaskID.ToString() + ", " + JobID.ToString() + ", " + JobTaskName + ", " + JobTaskDesc + ", " + JobTaskEnable.ToString() + ", " + JobTaskType.ToString() + ", " + (JobTaskConfiguration == null ? "" : JobTaskConfiguration.OuterXml) + ", " + JobTaskLastRunDateTime.ToString() + ", " + JobTaskLastRunErrorCode.ToString() + ")"; ;

				WELBERIA.ExceptionLog.AddExceptionLog(sex, StrFunctioNName);
			}
			catch (System.Exception exc)
			{
				RetVal = -1;
				string StrFunctioNName = "WELBERIA.JobTask.Update(" + JobTaskID.ToString() + ", " + JobID.ToString() + ", " + JobTaskName + ", " + JobTaskDesc + ", " + JobTaskEnable.ToString() + ", " + JobTaskType.ToString() + ", " + (JobTaskConfiguration == null ? "" : JobTaskConfiguration.OuterXml) + ", " + JobTaskLastRunDateTime.ToString() + ", " + JobTaskLastRunErrorCode.ToString() + ")";

				WELBERIA.ExceptionLog.AddExceptionLog(exc, StrFunctioNName);
			}
			finally
			{
				if (conn != null) conn.Close();
				if (conn != null) conn.Dispose();
			}
			return RetVal;
		}
		/// <summary>
		/// Sends the same parameter set as the inner Add, but with the caller's JobTaskID. It
		/// returns only the procedure's return value, and the key is not reported back.
		/// </summary>
		public long Update(System.Data.SqlClient.SqlConnection conn, System.Data.SqlClient.SqlTransaction transaction, long JobTaskID, long JobID, string JobTaskName, string JobTaskDesc, bool JobTaskEnable, int JobTaskType, System.Xml.XmlDocument JobTaskConfiguration, DateTime? JobTaskLastRunDateTime, int? JobTaskLastRunErrorCode)
		{
			long RetVal = 0;

			try
			{
				System.Data.SqlClient.SqlCommand cmdCommand = new System.Data.SqlClient.SqlCommand();
				cmdCommand.Connection = conn;
				cmdCommand.Transaction = transaction;
				cmdCommand.CommandText = "dbo.udp_JobTask_Upsert";
				cmdCommand.CommandType = System.Data.CommandType.StoredProcedure;

				System.Data.SqlClient.SqlParameter prmIn;
				prmIn = new System.Data.SqlClient.SqlParameter("@JobTaskID", System.Data.SqlDbType.BigInt);
				prmIn.Direction = System.Data.ParameterDirection.Input;
				prmIn.Value = JobTaskID;
				cmdCommand.Parameters.Add(prmIn);

				prmIn = new System.Data.SqlClient.SqlParameter("@JobID", System.Data.SqlDbType.BigInt);
				prmIn.Direction = System.Data.ParameterDirection.Input;
				prmIn.Value = JobID;
				cmdCommand.Parameters.Add(prmIn);

				prmIn = new System.Data.SqlClient.SqlParameter("@JobTaskName", System.Data.SqlDbType.NVarChar);
				prmIn.Direction = System.Data.ParameterDirection.Input;
				prmIn.Value = JobTaskName;
				cmdCommand.Parameters.Add(prmIn);

				prmIn = new System.Data.SqlClient.SqlParameter("@JobTaskDesc", System.Data.SqlDbType.NVarChar);
				prmIn.Direction = System.Data.ParameterDirection.Input;
				prmIn.Value = JobTaskDesc;
				cmdCommand.Parameters.Add(prmIn);

				prmIn = new System.Data.SqlClient.SqlParameter("@JobTaskEnable", System.Data.SqlDbType.Bit);
				prmIn.Direction = System.Data.ParameterDirection.Input;
				prmIn.Value = JobTaskEnable;
				cmdCommand.Parameters.Add(prmIn);

				prmIn = new System.Data.SqlClient.SqlParameter("@JobTaskType", System.Data.SqlDbType.Int);
				prmIn.Direction = System.Data.ParameterDirection.Input;
				prmIn.Value = JobTaskType;
				cmdCommand.Parameters.Add(prmIn);

				prmIn = new System.Data.SqlClient.SqlParameter("@JobTaskConfiguration", System.Data.SqlDbType.Xml);
				prmIn.Direction = System.Data.ParameterDirection.Input;
				// A null document throws here and ends in -1 through the catch, as in Add.
				prmIn.Value = JobTaskConfiguration.OuterXml;
				cmdCommand.Parameters.Add(prmIn);

				prmIn = new System.Data.SqlClient.SqlParameter("@JobTaskLastRunDateTime", System.Data.SqlDbType.DateTime);
				prmIn.Direction = System.Data.ParameterDirection.Input;
				prmIn.Value = (object)JobTaskLastRunDateTime ?? DBNull.Value;
				cmdCommand.Parameters.Add(prmIn);

				prmIn = new System.Data.SqlClient.SqlParameter("@JobTaskLastRunErrorCode", System.Data.SqlDbType.Int);
				prmIn.Direction = System.Data.ParameterDirection.Input;
				prmIn.Value = (object)JobTaskLastRunErrorCode ?? DBNull.Value;
				cmdCommand.Parameters.Add(prmIn);

				System.Data.SqlClient.SqlParameter prmInserted = new System.Data.SqlClient.SqlParameter("@InsertedID", System.Data.SqlDbType.BigInt);
				prmInserted.Direction = System.Data.ParameterDirection.Output;
				cmdCommand.Parameters.Add(prmInserted);

				System.Data.SqlClient.SqlParameter prmReturn = cmdCommand.Parameters.Add("@ReturnValue", System.Data.SqlDbType.BigInt);
				prmReturn.Direction = System.Data.ParameterDirection.ReturnValue;
				cmdCommand.ExecuteNonQuery();

				RetVal = System.Convert.ToInt64(prmReturn.Value);
			}
			catch (System.Exception exc)
			{
				RetVal = -1;

				string StrFunctioNName = "WELBERIA.JobTask.Update(" + JobTaskID.ToString() + ", " + JobID.ToString() + ", " + JobTaskName + ", " + JobTaskDesc + ", " + JobTaskEnable.ToString() + ", " + JobTaskType.ToString() + ", " + (JobTaskConfiguration == null ? "" : JobTaskConfiguration.OuterXml) + ", " + JobTaskLastRunDateTime.ToString() + ", " + JobTaskLastRunErrorCode.ToString() + ")";

				WELBERIA.ExceptionLog.AddExceptionLog(exc, StrFunctioNName);
			}
			return RetVal;
		}
		/// <summary>
		/// Writes only the last-run time and error code of one task. Unlike the other writes, it
		/// has no overload taking a caller's transaction, reads the return value before committing,
		/// and rolls back and returns -1 for any exception, SQL or not.
		/// </summary>
		public long UpdateResults(long JobTaskID, DateTime? JobTaskLastRunDateTime, int? JobTaskLastRunErrorCode)
		{
			System.Data.SqlClient.SqlConnection conn = null;

			System.Data.SqlClient.SqlTransaction transaction = null;

			long RetVal = 0;

			try
			{
				conn = new System.Data.SqlClient.SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
				conn.Open();
				transaction = conn.BeginTransaction();

				System.Data.SqlClient.SqlCommand cmdCommand = new System.Data.SqlClient.SqlCommand();
				cmdCommand.Connection = conn;
				cmdCommand.Transaction = transaction;
				cmdCommand.CommandText = "dbo.udp_JobTask_UpdateResults";
				cmdCommand.CommandType = System.Data.CommandType.StoredProcedure;

				System.Data.SqlClient.SqlParameter prmIn;
				prmIn = new System.Data.SqlClient.SqlParameter("@JobTaskID", System.Data.SqlDbType.BigInt);
				prmIn.Direction = System.Data.ParameterDirection.Input;
				prmIn.Value = JobTaskID;
				cmdCommand.Parameters.Add(prmIn);

				prmIn = new System.Data.SqlClient.SqlParameter("@JobTaskLastRunDateTime", System.Data.SqlDbType.DateTime);
				prmIn.Direction = System.Data.ParameterDirection.Input;
				// A null time is sent as DBNull, so the procedure receives SQL NULL rather than a
				// default date.
				prmIn.Value = (object)JobTaskLastRunDateTime ?? DBNull.Value;
				cmdCommand.Parameters.Add(prmIn);

				prmIn = new System.Data.SqlClient.SqlParameter("@JobTaskLastRunErrorCode", System.Data.SqlDbType.Int);
				prmIn.Direction = System.Data.ParameterDirection.Input;
				prmIn.Value = (object)JobTaskLastRunErrorCode ?? DBNull.Value;
				cmdCommand.Parameters.Add(prmIn);

				System.Data.SqlClient.SqlParameter prmReturn = cmdCommand.Parameters.Add("@ReturnValue", System.Data.SqlDbType.BigInt);
				prmReturn.Direction = System.Data.ParameterDirection.ReturnValue;
				cmdCommand.ExecuteNonQuery();

				// The return value is read before Commit. If Commit then throws, the catch
				// overwrites it with -1.
				RetVal = System.Convert.ToInt64(prmReturn.Value);

				transaction.Commit();
			}
			catch (System.Exception exc)
			{
				// The transaction is null when the connection could not be opened or the
				// transaction could not be begun.
				if (transaction != null)
					transaction.Rollback();
				RetVal = -1;

				string StrFunctioNName = "WELBERIA.JobTask.UpdateResults(" + JobTaskID.ToString() + ", " + JobTaskLastRunDateTime.ToString() + ", " + JobTaskLastRunErrorCode.ToString() + ")";

				WELBERIA.ExceptionLog.AddExceptionLog(exc, StrFunctioNName);
			}
			finally
			{
				if (conn != null) conn.Close();
				if (conn != null) conn.Dispose();
			}
			return RetVal;
		}

		/// <summary>
		/// Deletes one task in its own transaction and uses the same -2 for SqlException and -1
		/// otherwise as Add and Update.
		/// </summary>
		public long Remove(long JobTaskID)
		{
			System.Data.SqlClient.SqlConnection conn = null;

			System.Data.SqlClient.SqlTransaction transaction = null;

			long RetVal = 0;

			try
			{
				conn = new System.Data.SqlClient.SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
				conn.Open();
				transaction = conn.BeginTransaction();

				// The inner overload swallows its own errors, so Commit still runs after its -1.
				RetVal = Remove(conn, transaction, JobTaskID);

				transaction.Commit();
			}
			catch (System.Data.SqlClient.SqlException sex)
			{
				if (transaction != null)
					transaction.Rollback();
				RetVal = -2;

				string StrFunctioNName = "WELBERIA.JobTask.Remove(" + JobTaskID.ToString() + ")";

				WELBERIA.ExceptionLog.AddExceptionLog(sex, StrFunctioNName);
			}
			catch (System.Exception exc)
			{
				RetVal = -1;

				string StrFunctioNName = "WELBERIA.JobTask.Remove(" + JobTaskID.ToString() + ")";

				WELBERIA.ExceptionLog.AddExceptionLog(exc, StrFunctioNName);
			}
			finally
			{
				if (conn != null) conn.Close();
				if (conn != null) conn.Dispose();
			}
			return RetVal;
		}
		/// <summary>
		/// Runs the delete procedure on the caller's open connection and transaction, and leaves
		/// commit, rollback and closing to the caller.
		/// </summary>
		public long Remove(System.Data.SqlClient.SqlConnection conn, System.Data.SqlClient.SqlTransaction transaction, long JobTaskID)
		{
			long RetVal = 0;

			try
			{
				System.Data.SqlClient.SqlCommand cmdCommand = new System.Data.SqlClient.SqlCommand();
				cmdCommand.Connection = conn;
				cmdCommand.Transaction = transaction;
				cmdCommand.CommandText = "dbo.udp_JobTask_Delete";
				cmdCommand.CommandType = System.Data.CommandType.StoredProcedure;

				System.Data.SqlClient.SqlParameter prmIn;
				prmIn = new System.Data.SqlClient.SqlParameter("@JobTaskID", System.Data.SqlDbType.BigInt);
				prmIn.Direction = System.Data.ParameterDirection.Input;
				prmIn.Value = JobTaskID;
				cmdCommand.Parameters.Add(prmIn);

				System.Data.SqlClient.SqlParameter prmReturn = cmdCommand.Parameters.Add("@ReturnValue", System.Data.SqlDbType.BigInt);
				prmReturn.Direction = System.Data.ParameterDirection.ReturnValue;
				cmdCommand.ExecuteNonQuery();


				// The procedure's return value is the only result; no output parameters or rows
				// are read.
				RetVal = System.Convert.ToInt64(prmReturn.Value);
			}
			catch (System.Exception exc)
			{
				RetVal = -1;

				// Only the key is recorded, since it is the method's sole argument.
				string StrFunctioNName = "WELBERIA.JobTask.Remove(" + JobTaskID.ToString() + ")";

				WELBERIA.ExceptionLog.AddExceptionLog(exc, StrFunctioNName);
			}
			return RetVal;
		}
		#endregion
	}
}
