/*
 * Wraps stored procedures for task action rows: it lists the actions of a job task, reads one
 * action, inserts or updates one through a shared upsert procedure, and deletes one. Every call
 * opens its own connection from WELBERIA.Configuration.SQLDatabaseConnection and closes it in a
 * finally block. Add, Update and Remove each come in two overloads. The short overload opens a
 * connection, begins a transaction, hands both to the overload that takes them, then commits.
 * Failures are not thrown to the caller; they are logged through WELBERIA.ExceptionLog and
 * reported as a null table or a negative Int64.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace WELBERIA
{
	/// <summary>
	/// Holds no fields, so each call is independent of the others and shares no state with them
	/// beyond the configured connection string.
	/// </summary>
	public class TaskAction
	{
		#region GetAll

		/// <summary>
		/// Returns every action of the given job task as a table named "TaskActions", built by
		/// filling through a SqlDataAdapter; a job task with no actions gives an empty table, not
		/// null.
		/// </summary>
		public DataTable GetAll(Int64 JobTaskID)
		{
			SqlConnection sqlConn = null;
			DataTable dt = null;

			try
			{
				// Assigned inside the try so a bad connection string or a failed Open is caught
				// and logged like any other error.
				sqlConn = new SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
				sqlConn.Open();

				SqlCommand sqlCommand = new SqlCommand();
				sqlCommand.Connection = sqlConn;
				sqlCommand.CommandText = "dbo.udp_TaskAction_List";
				sqlCommand.CommandType = CommandType.StoredProcedure;

				SqlParameter sqlParamJobTaskID = new SqlParameter("@JobTaskID", SqlDbType.BigInt);
				sqlParamJobTaskID.Direction = ParameterDirection.Input;
				sqlParamJobTaskID.Value = JobTaskID;

				sqlCommand.Parameters.Add(sqlParamJobTaskID);

				SqlDataAdapter sqlDA = new SqlDataAdapter(sqlCommand);

				// The table is created just before Fill, so on a failure the catch replaces
				// whatever was partly filled with null.
				dt = new DataTable("TaskActions");
				sqlDA.Fill(dt);
			}
			catch(Exception ex)
			{
				// Null is the only failure signal callers get from this method; they must check
				// for it before reading rows.
				dt = null;
				string args = "WELBERIA.TaskAction.GetAll(" + JobTaskID.ToString() + ")";
				WELBERIA.ExceptionLog.AddExceptionLog(ex, args);
			}
			finally
			{
				// The null checks cover the case where the constructor threw and sqlConn was never
				// assigned; this block runs on success and failure alike.
				if (sqlConn != null) sqlConn.Close();
				if (sqlConn != null) sqlConn.Dispose();
			}

			return dt;
		}

		#endregion

		#region Get

		/// <summary>
		/// Same flow as GetAll but selects by TaskActionID; the result is a table named
		/// "TaskActions" that is empty when no row matches and null when the query failed.
		/// </summary>
		public DataTable Get(Int64 TaskActionID)
		{
			SqlConnection sqlConn = null;
			DataTable dt = null;

			try
			{
				sqlConn = new SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
				sqlConn.Open();

				SqlCommand sqlCommand = new SqlCommand();
				sqlCommand.Connection = sqlConn;
				sqlCommand.CommandText = "dbo.udp_TaskAction_Select";
				sqlCommand.CommandType = CommandType.StoredProcedure;

				SqlParameter sqlParamTaskActionID = new SqlParameter("@TaskActionID", SqlDbType.BigInt);
				sqlParamTaskActionID.Direction = ParameterDirection.Input;
				sqlParamTaskActionID.Value = TaskActionID;

				sqlCommand.Parameters.Add(sqlParamTaskActionID);

				SqlDataAdapter sqlDA = new SqlDataAdapter(sqlCommand);

				dt = new DataTable("TaskActions");
				sqlDA.Fill(dt);
			}
			catch(Exception ex)
			{
				dt = null;
				string args = "WELBERIA.TaskAction.Get(" + TaskActionID.ToString() + ")";
				WELBERIA.ExceptionLog.AddExceptionLog(ex, args);
			}
			finally
			{
				if (sqlConn != null) sqlConn.Close();
				if (sqlConn != null) sqlConn.Dispose();
			}

			return dt;
		}

		#endregion

		#region Add

		/// <summary>
		/// Self-contained insert: owns the connection and transaction for one call to the inner
		/// Add. The result is the procedure's return value on success, -2 when a SqlException
		/// reaches this level, or -1 for any other exception reaching it; the new ID comes back
		/// through TaskActionID.
		/// </summary>
		public Int64 Add(
			Int64 JobTaskID,
			string TaskActionName,
			string TaskActionDesc, 
			bool TaskActionEnable, 
			int TaskActionType, 
			XmlDocument TaskActionConfiguration, 
			out Int64 TaskActionID)
		{
			SqlConnection conn = null;
			SqlTransaction transaction = null;

			// Set first so the out parameter is definite on every path; if Open fails, the caller
			// gets TaskActionID 0.
			TaskActionID = 0;
			Int64 retVal = 0;
			
			try
			{
				conn = new SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
				conn.Open();
				
				// The inner overload attaches its command to this transaction, so the insert only
				// becomes durable at the Commit below.
				transaction = conn.BeginTransaction();

				retVal = Add(
					conn, 
					transaction, 
					JobTaskID,
					TaskActionName,
					TaskActionDesc,
					TaskActionEnable,
					TaskActionType,
					TaskActionConfiguration,
					out TaskActionID);
				
				// Commit runs only if nothing above threw.
				transaction.Commit();
				
			}
			catch(SqlException ex)
			{
				// The transaction is still null when Open or BeginTransaction threw, so it is
				// checked before rolling back. Example: Open raises a SqlException, transaction
				// stays null, no rollback, retVal becomes -2 and TaskActionID remains 0.
				if (transaction != null)
					transaction.Rollback();
				retVal = -2;

				// Builds a readable call signature for the log; null strings join as empty text,
				// and a null configuration is logged as empty instead of dereferenced.
				string args = "WELBERIA.TaskAction.Add(" + 
					JobTaskID.ToString() + ", " + 
					TaskActionName + ", " + 
					TaskActionDesc + ", " + 
					TaskActionEnable.ToString() + ", " + 
					TaskActionType.ToString() + ", " +
					(TaskActionConfiguration == null ? "" : TaskActionConfiguration.OuterXml) + ")";

                WELBERIA.ExceptionLog.AddExceptionLog(ex, args);
			}
			catch(Exception ex)
			{
				// Non-SQL failures here give -1, so callers can tell them from the -2 of a
				// SqlException.
				retVal = -1;

				string args = "WELBERIA.TaskAction.Add(" + 
					JobTaskID.ToString() + ", " + 
					TaskActionName + ", " + 
					TaskActionDesc + ", " + 
					TaskActionEnable.ToString() + ", " + 
					TaskActionType.ToString() + ", " +
					(TaskActionConfiguration == null ? "" : TaskActionConfiguration.OuterXml) + ")";

				WELBERIA.ExceptionLog.AddExceptionLog(ex, args);
			}
			finally
			{
				if (conn != null) conn.Close();
				if (conn != null) conn.Dispose();
			}
			return retVal;
		}

		/// <summary>
		/// Inner insert that runs on a connection and transaction owned by the caller; it never
		/// opens, commits, rolls back or closes them, so it can be combined with other writes in
		/// one transaction.
		/// </summary>
		public Int64 Add(
			SqlConnection conn, 
			SqlTransaction transaction, 
			Int64 JobTaskID,
			string TaskActionName,
			string TaskActionDesc, 
			bool TaskActionEnable, 
			int TaskActionType, 
			XmlDocument TaskActionConfiguration, 
			out Int64 TaskActionID)
		{
			TaskActionID = 0;
			Int64 retVal = 0;
			
			try
			{
				SqlCommand sqlCommand = new SqlCommand();
				sqlCommand.Connection = conn;
				sqlCommand.Transaction = transaction;
				sqlCommand.CommandText = "dbo.udp_TaskAction_Upsert";
				sqlCommand.CommandType = CommandType.StoredProcedure;

				SqlParameter sqlParamTaskActionID = new SqlParameter("@TaskActionID", SqlDbType.BigInt);
				sqlParamTaskActionID.Direction = ParameterDirection.Input;
				// Passes 0 as the ID where Update passes a real one; both overloads call the same
				// upsert procedure.
				sqlParamTaskActionID.Value = 0;
				sqlCommand.Parameters.Add(sqlParamTaskActionID);

				SqlParameter sqlParamJobTaskID = new SqlParameter("@JobTaskID", SqlDbType.BigInt);
				sqlParamJobTaskID.Direction = ParameterDirection.Input;
				sqlParamJobTaskID.Value = JobTaskID;
				sqlCommand.Parameters.Add(sqlParamJobTaskID);

				SqlParameter sqlParamTaskActionName = new SqlParameter("@TaskActionName", SqlDbType.NVarChar);
				sqlParamTaskActionName.Direction = ParameterDirection.Input;
				sqlParamTaskActionName.Value = TaskActionName;
				sqlCommand.Parameters.Add(sqlParamTaskActionName);

				SqlParameter sqlParamTaskActionDesc = new SqlParameter("@TaskActionDesc", SqlDbType.NVarChar);
				sqlParamTaskActionDesc.Direction = ParameterDirection.Input;
				sqlParamTaskActionDesc.Value = TaskActionDesc;
				sqlCommand.Parameters.Add(sqlParamTaskActionDesc);

				SqlParameter sqlParamTaskActionEnable = new SqlParameter("@TaskActionEnable", SqlDbType.Bit);
				sqlParamTaskActionEnable.Direction = ParameterDirection.Input;
				sqlParamTaskActionEnable.Value = TaskActionEnable;
				sqlCommand.Parameters.Add(sqlParamTaskActionEnable);

				SqlParameter sqlParamTaskActionType = new SqlParameter("@TaskActionType", SqlDbType.Int);
				sqlParamTaskActionType.Direction = ParameterDirection.Input;
				sqlParamTaskActionType.Value = TaskActionType;
				sqlCommand.Parameters.Add(sqlParamTaskActionType);

				SqlParameter sqlParamTaskActionConfiguration = new SqlParameter("@TaskActionConfiguration", SqlDbType.Xml);
				sqlParamTaskActionConfiguration.Direction = ParameterDirection.Input;
				// OuterXml is read without a null check, so a null configuration throws here and
				// the catch below turns it into -1.
				sqlParamTaskActionConfiguration.Value = TaskActionConfiguration.OuterXml;
				sqlCommand.Parameters.Add(sqlParamTaskActionConfiguration);

				// Output parameter through which the procedure reports the ID of the new row.
				SqlParameter sqlParamInsertedTaskActionID = new SqlParameter("@InsertedID", SqlDbType.BigInt);
				sqlParamInsertedTaskActionID.Direction = ParameterDirection.Output;
				sqlCommand.Parameters.Add(sqlParamInsertedTaskActionID);

				// Captures the procedure's RETURN value, which becomes this method's result on
				// success.
				SqlParameter sqlParamReturnValue = sqlCommand.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
				sqlParamReturnValue.Direction = ParameterDirection.ReturnValue;

				sqlCommand.ExecuteNonQuery();

				// Output and return values are filled in only after ExecuteNonQuery completes, so
				// they are read here and not earlier.
				TaskActionID = Convert.ToInt64(sqlCommand.Parameters["@InsertedID"].Value.ToString());
				retVal = Convert.ToInt64(sqlParamReturnValue.Value);
				
			}
			catch(Exception ex)
			{
				// Every failure here, SqlException included, is logged and returned as -1 instead
				// of being rethrown, so the outer overload learns of it only through this value.
				retVal = -1;

				string args = "WELBERIA.TaskAction.AddTaskAction(" + 
					JobTaskID.ToString() + ", " + 
					TaskActionName + ", " + 
					TaskActionDesc + ", " + 
					TaskActionEnable.ToString() + ", " + 
					TaskActionType.ToString() + ", " +
					(TaskActionConfiguration == null ? "" : TaskActionConfiguration.OuterXml) + ")";

				WELBERIA.ExceptionLog.AddExceptionLog(ex, args);
			}

			return retVal;
		}

		#endregion

		#region Update

		/// <summary>
		/// Self-contained update with the same transaction handling and the same 0, -1 and -2
		/// results as the outer Add.
		/// </summary>
		public Int64 Update(
			Int64 TaskActionID,
			Int64 JobTaskID,
			string TaskActionName,
			string TaskActionDesc, 
			bool TaskActionEnable, 
			int TaskActionType, 
			XmlDocument TaskActionConfiguration)
		{
			SqlConnection conn = null;
			SqlTransaction transaction = null;

			Int64 retVal = 0;
			
			try
			{
				conn = new SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
				conn.Open();
				
				transaction = conn.BeginTransaction();

				// Runs the inner Update inside the transaction opened just above; Commit follows
				// only if no exception escapes it.
				retVal = Update(
					conn, 
					transaction, 
					TaskActionID,
					JobTaskID,
					TaskActionName,
					TaskActionDesc,
					TaskActionEnable,
					TaskActionType,
					TaskActionConfiguration);
				
				transaction.Commit();
				
			}
			catch(SqlException ex)
			{
				// As in Add, a failure in Open or BeginTransaction leaves the transaction null, so
				// Rollback is skipped.
				if (transaction != null)
					transaction.Rollback();
				retVal = -2;

				string args = "WELBERIA.TaskAction.Update(" + 
					TaskActionID.ToString() + ", " + 
					JobTaskID.ToString() + ", " + 
					TaskActionName + ", " + 
					TaskActionDesc + ", " + 
					TaskActionEnable.ToString() + ", " + 
					TaskActionType.ToString() + ", " +
					(TaskActionConfiguration == null ? "" : TaskActionConfiguration.OuterXml) + ")";

                WELBERIA.ExceptionLog.AddExceptionLog(ex, args);
			}
			catch(Exception ex)
			{
				retVal = -1;

				string args = "WELBERIA.TaskAction.Update(" + 
					TaskActionID.ToString() + ", " + 
					JobTaskID.ToString() + ", " + 
					TaskActionName + ", " + 
					TaskActionDesc + ", " + 
					TaskActionEnable.ToString() + ", " + 
					TaskActionType.ToString() + ", " +
					(TaskActionConfiguration == null ? "" : TaskActionConfiguration.OuterXml) + ")";

				WELBERIA.ExceptionLog.AddExceptionLog(ex, args);
			}
			finally
			{
				if (conn != null) conn.Close();
				if (conn != null) conn.Dispose();
			}
			return retVal;
		}

		/// <summary>
		/// Inner update on a caller-owned connection and transaction; it sends the caller's
		/// TaskActionID to the same upsert procedure that Add calls with 0.
		/// </summary>
		public Int64 Update(
			SqlConnection conn, 
			SqlTransaction transaction, 
			Int64 TaskActionID,
			Int64 JobTaskID,
			string TaskActionName,
			string TaskActionDesc, 
			bool TaskActionEnable, 
			int TaskActionType, 
			XmlDocument TaskActionConfiguration)
		{
			Int64 retVal = 0;
			
			try
			{
				SqlCommand sqlCommand = new SqlCommand();
				sqlCommand.Connection = conn;
				sqlCommand.Transaction = transaction;
				sqlCommand.CommandText = "dbo.udp_TaskAction_Upsert";
				sqlCommand.CommandType = CommandType.StoredProcedure;

				SqlParameter sqlParamTaskActionID = new SqlParameter("@TaskActionID", SqlDbType.BigInt);
				sqlParamTaskActionID.Direction = ParameterDirection.Input;
				sqlParamTaskActionID.Value = TaskActionID;
				sqlCommand.Parameters.Add(sqlParamTaskActionID);

				SqlParameter sqlParamJobTaskID = new SqlParameter("@JobTaskID", SqlDbType.BigInt);
				sqlParamJobTaskID.Direction = ParameterDirection.Input;
				sqlParamJobTaskID.Value = JobTaskID;
				sqlCommand.Parameters.Add(sqlParamJobTaskID);

				SqlParameter sqlParamTaskActionName = new SqlParameter("@TaskActionName", SqlDbType.NVarChar);
				sqlParamTaskActionName.Direction = ParameterDirection.Input;
				sqlParamTaskActionName.Value = TaskActionName;
				sqlCommand.Parameters.Add(sqlParamTaskActionName);

				SqlParameter sqlParamTaskActionDesc = new SqlParameter("@TaskActionDesc", SqlDbType.NVarChar);
				sqlParamTaskActionDesc.Direction = ParameterDirection.Input;
				sqlParamTaskActionDesc.Value = TaskActionDesc;
				sqlCommand.Parameters.Add(sqlParamTaskActionDesc);

				SqlParameter sqlParamTaskActionEnable = new SqlParameter("@TaskActionEnable", SqlDbType.Bit);
				sqlParamTaskActionEnable.Direction = ParameterDirection.Input;
				sqlParamTaskActionEnable.Value = TaskActionEnable;
				sqlCommand.Parameters.Add(sqlParamTaskActionEnable);

				SqlParameter sqlParamTaskActionType = new SqlParameter("@TaskActionType", SqlDbType.Int);
				sqlParamTaskActionType.Direction = ParameterDirection.Input;
				sqlParamTaskActionType.Value = TaskActionType;
				sqlCommand.Parameters.Add(sqlParamTaskActionType);

				SqlParameter sqlParamTaskActionConfiguration = new SqlParameter("@TaskActionConfiguration", SqlDbType.Xml);
				sqlParamTaskActionConfiguration.Direction = ParameterDirection.Input;
				// A null configuration throws at OuterXml and is reported as -1 by the catch
				// below.
				sqlParamTaskActionConfiguration.Value = TaskActionConfiguration.OuterXml;
				sqlCommand.Parameters.Add(sqlParamTaskActionConfiguration);

				SqlParameter sqlParamInsertedTaskActionID = new SqlParameter("@InsertedID", SqlDbType.BigInt);
				sqlParamInsertedTaskActionID.Direction = ParameterDirection.Output;
				sqlCommand.Parameters.Add(sqlParamInsertedTaskActionID);

				SqlParameter sqlParamReturnValue = sqlCommand.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
				sqlParamReturnValue.Direction = ParameterDirection.ReturnValue;

				sqlCommand.ExecuteNonQuery();

				// The result is the procedure's RETURN value; unlike Add, no new ID is read back.
				retVal = Convert.ToInt64(sqlParamReturnValue.Value);
				
			}
			catch(Exception ex)
			{
				// Any exception here is logged with the full argument list and becomes -1.
				retVal = -1;

				string args = "WELBERIA.TaskAction.Update(" + 
					TaskActionID.ToString() + ", " + 
					JobTaskID.ToString() + ", " + 
					TaskActionName + ", " + 
					TaskActionDesc + ", " + 
					TaskActionEnable.ToString() + ", " + 
					TaskActionType.ToString() + ", " +
					(TaskActionConfiguration == null ? "" : TaskActionConfiguration.OuterXml) + ")";

				WELBERIA.ExceptionLog.AddExceptionLog(ex, args);
			}

			return retVal;
		}

		#endregion

		#region Remove

		/// <summary>
		/// Deletes one action inside its own transaction; the result is the delete procedure's
		/// return value, or -2 or -1 as in Add.
		/// </summary>
		public Int64 Remove(Int64 TaskActionID)
		{
			SqlConnection conn = null;
			SqlTransaction transaction = null;

			Int64 retVal = 0;
			
			try
			{
				conn = new SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
				conn.Open();
				
				transaction = conn.BeginTransaction();

				retVal = Remove(
					conn, 
					transaction, 
					TaskActionID);
				
				transaction.Commit();
				
			}
			catch(SqlException ex)
			{
				// A null transaction means the failure came from Open or BeginTransaction, before
				// anything was sent.
				if (transaction != null)
					transaction.Rollback();
				retVal = -2;

				string args = "WELBERIA.TaskAction.Remove(" + TaskActionID.ToString() + ")";

                WELBERIA.ExceptionLog.AddExceptionLog(ex, args);
			}
			catch(Exception ex)
			{
				retVal = -1;

				string args = "WELBERIA.TaskAction.Remove(" + TaskActionID.ToString() + ")";

				WELBERIA.ExceptionLog.AddExceptionLog(ex, args);
			}
			finally
			{
				if (conn != null) conn.Close();
				if (conn != null) conn.Dispose();
			}
			return retVal;
		}

		/// <summary>
		/// Inner delete on a caller-owned connection and transaction; it only builds and runs the
		/// command and leaves committing and closing to the caller.
		/// </summary>
		public Int64 Remove(
			SqlConnection conn, 
			SqlTransaction transaction, 
			Int64 TaskActionID)
		{
			Int64 retVal = 0;
			
			try
			{
				SqlCommand sqlCommand = new SqlCommand();
				sqlCommand.Connection = conn;
				sqlCommand.Transaction = transaction;
				sqlCommand.CommandText = "dbo.udp_TaskAction_Delete";
				sqlCommand.CommandType = CommandType.StoredProcedure;

				SqlParameter sqlParamTaskActionID = new SqlParameter("@TaskActionID", SqlDbType.BigInt);
				sqlParamTaskActionID.Direction = ParameterDirection.Input;
				sqlParamTaskActionID.Value = TaskActionID;
				sqlCommand.Parameters.Add(sqlParamTaskActionID);

				SqlParameter sqlParamReturnValue = sqlCommand.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
				sqlParamReturnValue.Direction = ParameterDirection.ReturnValue;

				// No rows are returned, so ExecuteNonQuery is used and only the RETURN value is
				// read afterward.
				sqlCommand.ExecuteNonQuery();

				retVal = Convert.ToInt64(sqlParamReturnValue.Value);
				
			}
			catch(Exception ex)
			{
				// As with the other inner methods, any exception is logged and returned as -1
				// rather than thrown.
				retVal = -1;

				string args = "WELBERIA.TaskAction.Remove(" + TaskActionID.ToString() + ")";

				WELBERIA.ExceptionLog.AddExceptionLog(ex, args);
			}

			return retVal;
		}

		#endregion
	}
}
