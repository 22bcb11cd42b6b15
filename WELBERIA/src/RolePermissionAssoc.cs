/*
 * Wraps the role-to-permission association stored procedures so that callers get return values
 * instead of exceptions. Each method builds a SqlCommand for one procedure and binds the IDs as
 * BigInt parameters. It then either fills a DataTable or reads the output and return values after
 * execution. The overloads without a connection argument open and close their own connection from
 * Configuration.SQLDatabaseConnection, while the overloads taking a connection and transaction run
 * inside the caller's transaction and leave its lifetime to the caller. Every method catches its
 * own exceptions and logs them with its arguments to ExceptionLog instead of rethrowing.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace WELBERIA
{
	public class RolePermissionAssoc
	{
		/// <summary>
		/// Returns the rows the list procedure yields for RoleID, in a table named
		/// RolePermissionAssociations. An empty table means no rows, while null means an exception
		/// was caught and logged.
		/// </summary>
		public DataTable GetAll(long RoleID)
		{
			SqlConnection conn = null;
			DataTable resultTable = null;
			
			try
			{
				conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();
				
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "dbo.udp_RolePermissionAssoc_List";
				cmd.CommandType = CommandType.StoredProcedure;
				
				SqlParameter aParam = new SqlParameter("@RoleID", SqlDbType.BigInt);
				aParam.Direction = ParameterDirection.Input;
				aParam.Value = RoleID;
				cmd.Parameters.Add(aParam);

				SqlDataAdapter da = new SqlDataAdapter(cmd);
				resultTable = new DataTable("RolePermissionAssociations");
				da.Fill(resultTable);
			}
			catch (Exception ex)
			{
                // Discarding a partly filled table lets callers tell a failure (null) apart from a
                // role with no associations (empty table).
                resultTable = null;
                string strErrMsg = "WELBERIA.RolePermissionAssoc.GetAll(" + RoleID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strErrMsg);
			}
			finally
			{
				// conn stays null only if the SqlConnection constructor threw, hence both checks.
				// Close and Dispose run even when Open or Fill failed, so the connection is
				// released on every path.
				if (conn != null) conn.Close();
				if (conn != null) conn.Dispose();
			}
			
			return resultTable;
		}
		
		/// <summary>
		/// Reads a single association by its ID. Unlike GetAll, the catch does not reset
		/// resultTable, so a failure after the table was created returns that table, empty or
		/// partly filled; null comes back only if the failure happened before it existed.
		/// </summary>
		public DataTable Get(long RolePermissionID)
		{
			SqlConnection conn = null;
			DataTable resultTable = null;
			
			try
			{
				conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();
				
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "dbo.udp_RolePermissionAssoc_Select";
				cmd.CommandType = CommandType.StoredProcedure;
				
				SqlParameter aParam = new SqlParameter("@RolePermissionID", SqlDbType.BigInt);
				aParam.Direction = ParameterDirection.Input;
				aParam.Value = RolePermissionID;
				cmd.Parameters.Add(aParam);

				SqlDataAdapter da = new SqlDataAdapter(cmd);
				resultTable = new DataTable("RolePermissionAssociations");
				da.Fill(resultTable);
			}
			catch (Exception ex)
			{
                string strErrMsg = "WELBERIA.RolePermissionAssoc.Get(" + RolePermissionID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strErrMsg);
			}
			finally
			{
				if (conn != null) conn.Close();
				if (conn != null) conn.Dispose();
			}
			
			return resultTable;
		}
		
		/// <summary>
		/// Runs the upsert procedure on its own connection and returns the procedure's RETURN
		/// value, or -1 if anything threw. The new association ID comes back through
		/// RolePermissionID, which stays 0 when the call fails before the output is read.
		/// </summary>
		public long Add(long RoleID, long PermissionID, out long RolePermissionID)
		{
			SqlConnection conn = null;
			RolePermissionID = 0;
			long result = 0;

			try
			{
				conn = new SqlConnection(Configuration.SQLDatabaseConnection);
				conn.Open();
				
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "dbo.udp_RolePermissionAssoc_Upsert";
				cmd.CommandType = CommandType.StoredProcedure;
				
				SqlParameter aParam = new SqlParameter("@RoleID", SqlDbType.BigInt);
				aParam.Direction = ParameterDirection.Input;
				aParam.Value = RoleID;
				cmd.Parameters.Add(aParam);

				SqlParameter bParam = new SqlParameter("@PermissionID", SqlDbType.BigInt);
				bParam.Direction = ParameterDirection.Input;
				bParam.Value = PermissionID;
				cmd.Parameters.Add(bParam);
				
				// @InsertedID carries no input value; the procedure sets it, and it can be read
				// only after ExecuteNonQuery completes.
				SqlParameter cParam = new SqlParameter("@InsertedID", SqlDbType.BigInt);
				cParam.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(cParam);

				SqlParameter returnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
				returnValue.Direction = ParameterDirection.ReturnValue;

				cmd.ExecuteNonQuery();
				
				// If the procedure leaves @InsertedID unset, its DBNull value turns into an empty
				// string. Convert.ToInt64 then throws, and the call ends in the catch with -1
				// while RolePermissionID keeps 0.
				RolePermissionID = Convert.ToInt64(cmd.Parameters["@InsertedID"].Value.ToString());
				result = Convert.ToInt64(returnValue.Value);
			}
			catch (Exception ex)
			{
				// -1 is the failure value shared by every write method in this class; the logged
				// message carries the arguments that were used.
				result = -1;
                string strErrMsg = "WELBERIA.RolePermissionAssoc.Add(" + RoleID.ToString() + ", " + PermissionID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strErrMsg);
			}
			finally
			{
				if (conn != null) conn.Close();
				if (conn != null) conn.Dispose();
			}
			
			return  result;
		}

		/// <summary>
		/// Same upsert as Add, but on a caller-owned connection and transaction: the method neither
		/// opens nor closes conn. Because it swallows exceptions, the caller must check for -1 to
		/// decide whether to roll back.
		/// </summary>
		public long Add(SqlConnection conn, SqlTransaction transaction, long RoleID, long PermissionID, out long RolePermissionID)
		{
			RolePermissionID = 0;
			long result = 0;

			try
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
                // SqlClient rejects a command on a connection with a pending local transaction
                // unless the command is enlisted in it, so this assignment is required whenever
                // transaction is non-null.
                cmd.Transaction = transaction;
				cmd.CommandText = "dbo.udp_RolePermissionAssoc_Upsert";
				cmd.CommandType = CommandType.StoredProcedure;

				SqlParameter aParam = new SqlParameter("@RolePermissionID", SqlDbType.BigInt);
				aParam.Direction = ParameterDirection.Input;
				// This overload also sends @RolePermissionID, fixed at 0, ahead of the role and
				// permission IDs.
				aParam.Value = 0;
				cmd.Parameters.Add(aParam);

				SqlParameter bParam = new SqlParameter("@RoleID", SqlDbType.BigInt);
				bParam.Direction = ParameterDirection.Input;
				bParam.Value = RoleID;
				cmd.Parameters.Add(bParam);

				SqlParameter cParam = new SqlParameter("@PermissionID", SqlDbType.BigInt);
				cParam.Direction = ParameterDirection.Input;
				cParam.Value = PermissionID;
				cmd.Parameters.Add(cParam);

				SqlParameter dParam = new SqlParameter("@InsertedID", SqlDbType.BigInt);
				dParam.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(dParam);

				SqlParameter returnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
				returnValue.Direction = ParameterDirection.ReturnValue;

				cmd.ExecuteNonQuery();

				RolePermissionID = Convert.ToInt64(cmd.Parameters["@InsertedID"].Value.ToString());
				result = Convert.ToInt64(returnValue.Value);
			}
			catch (Exception ex)
			{
				result = -1;
				string strErrMsg = "WELBERIA.RolePermissionAssoc.Add(" + RoleID.ToString() + ", " + PermissionID.ToString() + ")";
				ExceptionLog.AddExceptionLog(ex, strErrMsg);
			}

			return result;
		}
		
		/// <summary>
		/// Deletes one association by ID and returns the delete procedure's RETURN value, or -1
		/// after logging an exception.
		/// </summary>
		public long Remove(long RolePermissionID)
		{
			SqlConnection conn = null;
			long result = 0;
			
			try
			{
				conn = new SqlConnection(Configuration.SQLDatabaseConnection);
				conn.Open();
				
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "dbo.udp_RolePermissionAssoc_Delete";
				cmd.CommandType = CommandType.StoredProcedure;
				
				SqlParameter aParam = new SqlParameter("@RolePermissionID", SqlDbType.BigInt);
				aParam.Direction = ParameterDirection.Input;
				aParam.Value = RolePermissionID;
				cmd.Parameters.Add(aParam);

				SqlParameter returnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
				returnValue.Direction = ParameterDirection.ReturnValue;

				cmd.ExecuteNonQuery();
				
				result = Convert.ToInt64(returnValue.Value);
			}
			catch (Exception ex)
			{
				result = -1;
                string strErrMsg = "WELBERIA.RolePermissionAssoc.Remove(" + RolePermissionID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strErrMsg);
			}
			finally
			{
				if (conn != null) conn.Close();
				if (conn != null) conn.Dispose();
			}
			
			return  result;
		}

		/// <summary>
		/// Transactional form of Remove. conn must already be open and tied to transaction, and
		/// nothing here commits, rolls back or closes; a -1 result is the caller's only sign of
		/// failure.
		/// </summary>
		public long Remove(SqlConnection conn, SqlTransaction transaction, long RolePermissionID)
		{
			long result = 0;

			try
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
                cmd.Transaction = transaction;
				cmd.CommandText = "dbo.udp_RolePermissionAssoc_Delete";
				cmd.CommandType = CommandType.StoredProcedure;

				SqlParameter aParam = new SqlParameter("@RolePermissionID", SqlDbType.BigInt);
				aParam.Direction = ParameterDirection.Input;
				aParam.Value = RolePermissionID;
				cmd.Parameters.Add(aParam);

				SqlParameter returnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
				returnValue.Direction = ParameterDirection.ReturnValue;

				cmd.ExecuteNonQuery();

				result = Convert.ToInt64(returnValue.Value);
			}
			catch (Exception ex)
			{
				result = -1;
				string strErrMsg = "WELBERIA.RolePermissionAssoc.Remove(" + RolePermissionID.ToString() + ")";
				ExceptionLog.AddExceptionLog(ex, strErrMsg);
			}

			return result;
		}
	}
}
