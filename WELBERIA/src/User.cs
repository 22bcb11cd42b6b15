/*
 * Gives the rest of the program access to user records through the user stored procedures: listing
 * a customer's users, checking a name and password, reading by ID or by name, inserting, updating
 * and deleting. Each method opens its own connection from Configuration.SQLDatabaseConnection,
 * binds its arguments as typed parameters, runs one procedure and closes the connection in
 * finally. Reads come back as DataTable objects named Users, and writes come back as the
 * procedure's RETURN value, with -1 for a caught exception. Add and Update call the same upsert
 * procedure; they differ in the @UserID they send and in whether the inserted ID is read back.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace WELBERIA
{
	public class User
	{
		/// <summary>
		/// Lists the users of one customer. An empty table means none were found, and null means an
		/// exception was caught and logged.
		/// </summary>
		public DataTable GetAll(long CustomerID)
		{
			SqlConnection conn = null;
			DataTable resultTable = null;
			
			try
			{
				conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();
				
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "dbo.udp_User_List";
				cmd.CommandType = CommandType.StoredProcedure;
				
				SqlParameter aParam = new SqlParameter("@CustomerID", SqlDbType.BigInt);
				aParam.Direction = ParameterDirection.Input;
				aParam.Value = CustomerID;
				cmd.Parameters.Add(aParam);

				// Fill runs on the already open connection and leaves it open, which is why the
				// finally block still has to close it.
				SqlDataAdapter da = new SqlDataAdapter(cmd);
				resultTable = new DataTable("Users");
				da.Fill(resultTable);
			}
			catch (Exception ex)
			{
                // Nulling here discards any partly filled table, so a caller sees a failure as
                // null rather than as a short list.
                resultTable = null;
                string strErrMsg = "WELBERIA.User.GetAll(" + CustomerID.ToString() + ")";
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
		/// Sends the customer, user name and password to the authenticate procedure and returns
		/// whatever rows it yields. Whether the credentials match is decided inside the procedure,
		/// and the caller sees the outcome only through the table's rows. Null means the call
		/// itself failed, which is distinct from an empty table.
		/// </summary>
		public DataTable Authenticate(long CustomerID, string userName, string userPassword)
		{
			SqlConnection conn = null;
			DataTable resultTable = null;

			try
			{
				conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "dbo.udp_User_Authenticate";
				cmd.CommandType = CommandType.StoredProcedure;

				SqlParameter aParam = new SqlParameter("@CustomerID", SqlDbType.BigInt);
				aParam.Direction = ParameterDirection.Input;
				aParam.Value = CustomerID;
				cmd.Parameters.Add(aParam);
				
				// The NVarChar parameters have no explicit size, so SqlClient sizes them from the
				// assigned value.
				SqlParameter bParam = new SqlParameter("@UserName", SqlDbType.NVarChar);
				bParam.Direction = ParameterDirection.Input;
				bParam.Value = userName;
				cmd.Parameters.Add(bParam);

				SqlParameter cParam = new SqlParameter("@UserPassword", SqlDbType.NVarChar);
				cParam.Direction = ParameterDirection.Input;
				cParam.Value = userPassword;
				cmd.Parameters.Add(cParam);
				
				SqlDataAdapter da = new SqlDataAdapter(cmd);
				resultTable = new DataTable("Users");
				da.Fill(resultTable);
			}
			catch (Exception ex)
			{
                resultTable = null;
                // The password is masked as *** in the log text, while the customer ID and the
                // user name are written as given.
                string strErrMsg = "WELBERIA.User.Authenticate(" + CustomerID.ToString() + ", " + userName + ", " + "***" + ")";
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
		/// Reads one user by ID and returns null after a logged exception.
		/// </summary>
		public DataTable Get(long UserID)
		{
			SqlConnection conn = null;
			DataTable resultTable = null;
			
			try
			{
				conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();
				
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "dbo.udp_User_Select";
				cmd.CommandType = CommandType.StoredProcedure;
				
				SqlParameter aParam = new SqlParameter("@UserID", SqlDbType.BigInt);
				aParam.Direction = ParameterDirection.Input;
				aParam.Value = UserID;
				cmd.Parameters.Add(aParam);

				SqlDataAdapter da = new SqlDataAdapter(cmd);
				resultTable = new DataTable("Users");
				da.Fill(resultTable);
			}
			catch (Exception ex)
			{
                resultTable = null;
                string strErrMsg = "WELBERIA.User.Get(" + UserID.ToString() + ")";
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
		/// Looks up a user by name within one customer. The catch leaves resultTable as it stood,
		/// so a failure after the table exists returns that table rather than null.
		/// </summary>
		public DataTable Find(long CustomerID, string UserName)
		{
			SqlConnection conn = null;
			DataTable resultTable = null;

			try
			{
				conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "dbo.udp_User_Select_ByName";
				cmd.CommandType = CommandType.StoredProcedure;

				SqlParameter aParam = new SqlParameter("@CustomerID", SqlDbType.BigInt);
				aParam.Direction = ParameterDirection.Input;
				aParam.Value = CustomerID;
				cmd.Parameters.Add(aParam);

				SqlParameter bParam = new SqlParameter("@UserName", SqlDbType.NVarChar);
				bParam.Direction = ParameterDirection.Input;
				bParam.Value = UserName;
				cmd.Parameters.Add(bParam);

				SqlDataAdapter da = new SqlDataAdapter(cmd);
				resultTable = new DataTable("Users");
				da.Fill(resultTable);
			}
			catch (Exception ex)
			{
                string strErrMsg = "WELBERIA.User.Get(" + CustomerID.ToString() + ", " + UserName.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strErrMsg);
			}
			finally
			{
				if (conn != null) conn.Close();
				if (conn != null) conn.Dispose();
			}

			return resultTable;
		}

		public long Add(long CustomerID, long RoleID, string UserName, string UserDesc, string UserDomain, Boolean UserEnable, int AuthenticationType, string UserPassword, DateTime? LastLoginDateTime, out long UserID)
		{
			SqlConnection conn = null;
			UserID = 0;
			long result = 0;

			try
			{
				conn = new SqlConnection(Configuration.SQLDatabaseConnection);
				conn.Open();
				
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "dbo.udp_User_Upsert";
				cmd.CommandType = CommandType.StoredProcedure;
				
				SqlParameter aParam = new SqlParameter("@UserID", SqlDbType.BigInt);
				aParam.Direction = ParameterDirection.Input;
				aParam.Value = 0;
				cmd.Parameters.Add(aParam);

				SqlParameter bParam = new SqlParameter("@CustomerID", SqlDbType.BigInt);
				bParam.Direction = ParameterDirection.Input;
				bParam.Value = CustomerID;
				cmd.Parameters.Add(bParam);
				
				SqlParameter cParam = new SqlParameter("@RoleID", SqlDbType.BigInt);
				cParam.Direction = ParameterDirection.Input;
				cParam.Value = RoleID;
				cmd.Parameters.Add(cParam);

				SqlParameter dParam = new SqlParameter("@UserName", SqlDbType.NVarChar);
				dParam.Direction = ParameterDirection.Input;
				dParam.Value = UserName;
				cmd.Parameters.Add(dParam);
				
				SqlParameter eParam = new SqlParameter("@UserDesc", SqlDbType.NVarChar);
				eParam.Direction = ParameterDirection.Input;
				eParam.IsNullable = true;
				// A null string becomes DBNull.Value, so the column receives SQL NULL; an empty
				// string is sent as an empty string, not as NULL.
				eParam.Value = (object)UserDesc ?? DBNull.Value;
				cmd.Parameters.Add(eParam);

				SqlParameter fParam = new SqlParameter("@UserDomain", SqlDbType.NVarChar);
				fParam.Direction = ParameterDirection.Input;
				fParam.IsNullable = true;
				fParam.Value = (object)UserDomain ?? DBNull.Value;
				cmd.Parameters.Add(fParam);

				// UserEnable is bound as a Bit, so true and false arrive as 1 and 0.
				SqlParameter hParam = new SqlParameter("@UserEnable", SqlDbType.Bit);
				hParam.Direction = ParameterDirection.Input;
				hParam.Value = UserEnable;
				cmd.Parameters.Add(hParam);

				// AuthenticationType is passed through as a raw Int; no range check is made here.
				SqlParameter iParam = new SqlParameter("@AuthenticationType", SqlDbType.Int);
				iParam.Direction = ParameterDirection.Input;
				iParam.Value = AuthenticationType;
				cmd.Parameters.Add(iParam);

				SqlParameter jParam = new SqlParameter("@UserPassword", SqlDbType.NVarChar);
				jParam.Direction = ParameterDirection.Input;
				jParam.IsNullable = true;
				jParam.Value = (object)UserPassword ?? DBNull.Value;
				cmd.Parameters.Add(jParam);

				SqlParameter kParam = new SqlParameter("@LastLoginDateTime", SqlDbType.DateTime);
				kParam.Direction = ParameterDirection.Input;
				kParam.IsNullable = true;
				// A DateTime? with no value boxes to null, so the ?? operator turns it into
				// DBNull.Value; with a value, the boxed DateTime is sent as it is.
				kParam.Value = (object)LastLoginDateTime ?? DBNull.Value;
				cmd.Parameters.Add(kParam);

				SqlParameter nParam = new SqlParameter("@InsertedID", SqlDbType.BigInt);
				nParam.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(nParam);

				SqlParameter returnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
				returnValue.Direction = ParameterDirection.ReturnValue;

				cmd.ExecuteNonQuery();

				// @InsertedID is valid only after ExecuteNonQuery. A DBNull here becomes an empty
				// string that Convert.ToInt64 cannot parse, so the call ends in the catch with -1
				// and UserID 0.
				UserID = Convert.ToInt64(cmd.Parameters["@InsertedID"].Value.ToString());
				result = Convert.ToInt64(returnValue.Value);
			}
			catch (Exception ex)
			{
				result = -1;
                // Optional values are logged as NULL when they are null or empty, so an empty
                // UserDesc and a missing one read the same, and the password shows only as *** or
                // NULL. For LastLoginDateTime, a missing value's ToString() is an empty string,
                // which also prints as NULL.
                string strErrMsg = "WELBERIA.User.Add(" + CustomerID.ToString() + ", " + UserName + ", " + (string.IsNullOrEmpty(UserDesc) ? "NULL" : UserDesc) + ", " + (string.IsNullOrEmpty(UserDomain) ? "NULL" : UserDomain) + ", " + UserEnable.ToString() + ", " + AuthenticationType.ToString() + ", " + (string.IsNullOrEmpty(UserPassword) ? "NULL" : "***") + ", " + (string.IsNullOrEmpty(LastLoginDateTime.ToString()) ? "NULL" : LastLoginDateTime.ToString()) + ")";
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
		/// Sends the caller's UserID to the same upsert procedure that Add uses, with an otherwise
		/// identical parameter list. It reports only the procedure's RETURN value, or -1 after a
		/// logged exception.
		/// </summary>
		public long Update(long UserID, long CustomerID, long RoleID, string UserName, string UserDesc, string UserDomain, Boolean UserEnable, int AuthenticationType, string UserPassword, DateTime? LastLoginDateTime)
		{
			SqlConnection conn = null;
			long result = 0;

			try
			{
				conn = new SqlConnection(Configuration.SQLDatabaseConnection);
				conn.Open();
				
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "dbo.udp_User_Upsert";
				cmd.CommandType = CommandType.StoredProcedure;
				
				SqlParameter aParam = new SqlParameter("@UserID", SqlDbType.BigInt);
				aParam.Direction = ParameterDirection.Input;
				aParam.Value = UserID;
				cmd.Parameters.Add(aParam);

				SqlParameter bParam = new SqlParameter("@CustomerID", SqlDbType.BigInt);
				bParam.Direction = ParameterDirection.Input;
				bParam.Value = CustomerID;
				cmd.Parameters.Add(bParam);
				
				SqlParameter cParam = new SqlParameter("@RoleID", SqlDbType.BigInt);
				cParam.Direction = ParameterDirection.Input;
				cParam.Value = RoleID;
				cmd.Parameters.Add(cParam);

				SqlParameter dParam = new SqlParameter("@UserName", SqlDbType.NVarChar);
				dParam.Direction = ParameterDirection.Input;
				dParam.Value = UserName;
				cmd.Parameters.Add(dParam);
				
				SqlParameter eParam = new SqlParameter("@UserDesc", SqlDbType.NVarChar);
				eParam.Direction = ParameterDirection.Input;
				eParam.IsNullable = true;
				eParam.Value = (object)UserDesc ?? DBNull.Value;
				cmd.Parameters.Add(eParam);

				SqlParameter fParam = new SqlParameter("@UserDomain", SqlDbType.NVarChar);
				fParam.Direction = ParameterDirection.Input;
				fParam.IsNullable = true;
				fParam.Value = (object)UserDomain ?? DBNull.Value;
				cmd.Parameters.Add(fParam);

				SqlParameter hParam = new SqlParameter("@UserEnable", SqlDbType.Bit);
				hParam.Direction = ParameterDirection.Input;
				hParam.Value = UserEnable;
				cmd.Parameters.Add(hParam);

				SqlParameter iParam = new SqlParameter("@AuthenticationType", SqlDbType.Int);
				iParam.Direction = ParameterDirection.Input;
				iParam.Value = AuthenticationType;
				cmd.Parameters.Add(iParam);

				SqlParameter jParam = new SqlParameter("@UserPassword", SqlDbType.NVarChar);
				jParam.Direction = ParameterDirection.Input;
				jParam.IsNullable = true;
				jParam.Value = (object)UserPassword ?? DBNull.Value;
				cmd.Parameters.Add(jParam);

				SqlParameter kParam = new SqlParameter("@LastLoginDateTime", SqlDbType.DateTime);
				kParam.Direction = ParameterDirection.Input;
				kParam.IsNullable = true;
				kParam.Value = (object)LastLoginDateTime ?? DBNull.Value;
				cmd.Parameters.Add(kParam);

				SqlParameter nParam = new SqlParameter("@InsertedID", SqlDbType.BigInt);
				nParam.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(nParam);

				SqlParameter returnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
				returnValue.Direction = ParameterDirection.ReturnValue;

				cmd.ExecuteNonQuery();

				result = Convert.ToInt64(returnValue.Value);
			}
			catch (Exception ex)
			{
				result = -1;
                // Uses the same masking as Add, but LastLoginDateTime is checked with HasValue,
                // which gives NULL for a missing date and its ToString() text otherwise.
                string strErrMsg = "WELBERIA.User.Update(" + UserID.ToString() + ", " + CustomerID.ToString() + ", " + RoleID.ToString() + ", " + UserName + ", " + (string.IsNullOrEmpty(UserDesc) ? "NULL" : UserDesc) + ", " + (string.IsNullOrEmpty(UserDomain) ? "NULL" : UserDomain) + ", " + UserEnable.ToString() + ", " + AuthenticationType.ToString() + ", " + (string.IsNullOrEmpty(UserPassword) ? "NULL" : "***") + ", " + (!LastLoginDateTime.HasValue ? "NULL" : LastLoginDateTime.ToString())  +")";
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
		/// Deletes a user by ID and returns the delete procedure's RETURN value, or -1 after
		/// logging an exception.
		/// </summary>
		public long Remove(long UserID)
		{
			SqlConnection conn = null;
			long result = 0;
			
			try
			{
				conn = new SqlConnection(Configuration.SQLDatabaseConnection);
				conn.Open();
				
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "dbo.udp_User_Delete";
				cmd.CommandType = CommandType.StoredProcedure;
				
				SqlParameter aParam = new SqlParameter("@UserID", SqlDbType.BigInt);
				aParam.Direction = ParameterDirection.Input;
				aParam.Value = UserID;
				cmd.Parameters.Add(aParam);

				SqlParameter returnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
				returnValue.Direction = ParameterDirection.ReturnValue;

				cmd.ExecuteNonQuery();
				
				result = Convert.ToInt64(returnValue.Value);
			}
			catch (Exception ex)
			{
				result = -1;
                string strErrMsg = "WELBERIA.User.Remove(" + UserID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strErrMsg);
			}
			finally
			{
				// Close and Dispose run whether or not ExecuteNonQuery threw; conn is null only if
				// the SqlConnection constructor itself failed.
				if (conn != null) conn.Close();
				if (conn != null) conn.Dispose();
			}
			
			return  result;
		}
	}
}
