/*
 * Reads category rows from SQL Server through two stored procedures, one keyed by a numeric ID and
 * one by name. Each method opens its own connection from Configuration.SQLDatabaseConnection,
 * fills a DataTable named "Categories" and closes the connection in finally. On any exception the
 * error goes to ExceptionLog with a text naming the call, and null is returned. Callers must
 * therefore tell null (failure) apart from an empty table (no match).
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace WELBERIA
{
	#region class Category
	public class Category
	{
		public DataTable Get(long CategoryID)
		{
			SqlConnection sqlConn = null;
			// Built before the try so the catch can log it. It is only a label, since the value
			// reaches the query as a parameter; CategoryID 42 gives "WELBERIA.Category.Get(42)".
			string sqlCmd = "WELBERIA.Category.Get(" + CategoryID.ToString() + ")";
			DataTable dTable = null;
			try {
				sqlConn = new SqlConnection(Configuration.SQLDatabaseConnection);
				sqlConn.Open();
				SqlCommand cmdSelect = new SqlCommand {Connection = sqlConn, CommandText = "dbo.udp_Category_Select", CommandType = CommandType.StoredProcedure};
				SqlParameter paraCategoryID = new SqlParameter("@CategoryID", SqlDbType.BigInt);
				paraCategoryID.Direction = ParameterDirection.Input;
				paraCategoryID.Value = CategoryID;
				cmdSelect.Parameters.Add(paraCategoryID);
				var dAdapter = new SqlDataAdapter(cmdSelect);
				dTable = new DataTable("Categories");
				// A result with no rows leaves the table empty but not null.
				dAdapter.Fill(dTable);
			} catch (Exception ex) {
				ExceptionLog.AddExceptionLog(ex, sqlCmd);
				// Reset so a partly filled table is never returned after an error.
				dTable = null;
			} finally {
			    if (sqlConn != null) {
			        sqlConn.Close();
			        sqlConn.Dispose();
			    }
			}
			return dTable;
		}

		public DataTable Find(string CategoryName)
		{
			SqlConnection sqlConn = null;
            string sqlCmd = "WELBERIA.Category.Find(" + CategoryName + ")";
			DataTable dTable = null;
			try {
				sqlConn = new SqlConnection(Configuration.SQLDatabaseConnection);
				sqlConn.Open();
				SqlCommand cmdSelect = new SqlCommand {
                    Connection = sqlConn, CommandText = "dbo.udp_Category_Select_ByName", 
                    CommandType = CommandType.StoredProcedure
                };
			    SqlParameter paraCategoryName = new SqlParameter("@CategoryName", SqlDbType.NVarChar);
				paraCategoryName.Direction = ParameterDirection.Input;
				paraCategoryName.Value = CategoryName;
				cmdSelect.Parameters.Add(paraCategoryName);
				var dAdapter = new SqlDataAdapter(cmdSelect);
				dTable = new DataTable("Categories");
				dAdapter.Fill(dTable);
			} catch (Exception ex) {
				ExceptionLog.AddExceptionLog(ex, sqlCmd);
				dTable = null;
			} finally {
				if (sqlConn != null) {
					sqlConn.Close();
					sqlConn.Dispose();
				}
			}
			return dTable;
		}
	}
	#endregion
}
