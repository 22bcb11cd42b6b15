/*
 * Wraps the customer stored procedures in SQL Server. Three read methods fill a DataTable named
 * Customers, and three write methods send parameters and read the procedure's return code. Each
 * method opens its own connection from the shared Configuration.SQLDatabaseConnection string, runs
 * one procedure, and closes and disposes the connection in its finally block, so no state is kept
 * between calls. Exceptions are passed to ExceptionLog.AddExceptionLog with a text naming the
 * method and its arguments, and the caller sees null from reads or -1 from writes. Adding and
 * updating share one upsert procedure, told apart by the ID sent.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace WELBERIA
{
	/// <summary>
	/// a.	WELBERIA.Customer.GetAllCustomers()
	///     this call will return data from the DB
	///     it does not interpret the configuration xml
	/// </summary>
	public class Customer
	{
		/// <summary>
		/// Runs dbo.udp_Customer_List with no parameters and returns every row it yields. The
		/// result is null when a failure happens before the table is created; if Fill itself fails,
		/// the created table comes back empty or partly filled, and the error is only logged.
		/// </summary>
		public DataTable GetAllCustomers()
		{
			SqlConnection con = null;
			DataTable dataTable = null;

			try
			{
				con = new SqlConnection( Configuration.SQLDatabaseConnection );
				con.Open ();
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = con;
				cmd.CommandText = "dbo.udp_Customer_List";
				cmd.CommandType = CommandType.StoredProcedure;

				SqlDataAdapter adapter = new SqlDataAdapter( cmd );
				dataTable = new DataTable( "Customers" );
				// Fill leaves an already open connection open, so closing it still falls to the
				// finally block.
				adapter.Fill( dataTable );
			}
			catch ( Exception ex )
			{
				string exceptionString = "WELBERIA.Customer.GetAllCustomers()";
				ExceptionLog.AddExceptionLog(ex, exceptionString);
			}
			finally
			{
				con.Close ();
				con.Dispose ();
			}
			return dataTable;
		}

		/// <summary>
		/// Looks up one customer by ID through dbo.udp_Customer_Select. An ID with no match gives a
		/// table with zero rows, not null, since null only comes from a failure before the table is
		/// created.
		/// </summary>
		public DataTable GetCustomer( long CustomerID )
		{
			SqlConnection con = null;
			DataTable dataTable = null;
			
			try
			{
				con = new SqlConnection( Configuration.SQLDatabaseConnection );
				con.Open ();
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = con;
				cmd.CommandText = "dbo.udp_Customer_Select";
				cmd.CommandType = CommandType.StoredProcedure;
				
				SqlParameter param;
				param = new SqlParameter("@CustomerID", SqlDbType.BigInt);
				param.Direction = ParameterDirection.Input;
				param.Value = CustomerID;
				cmd.Parameters.Add(param);

				SqlDataAdapter adapter = new SqlDataAdapter( cmd );
				dataTable = new DataTable( "Customers" );
				adapter.Fill( dataTable );
			}
			catch ( Exception ex )
			{
				string exceptionString = "WELBERIA.Customer.GetCustomer("+CustomerID.ToString()+")";
				ExceptionLog.AddExceptionLog(ex, exceptionString);
			}
			finally
			{
				con.Close ();
				con.Dispose ();
			}
			return dataTable;
		}
		/// <summary>
		/// Passes the name unchanged to dbo.udp_Customer_Select_ByName; how names are matched is
		/// decided inside the procedure, not here.
		/// </summary>
		public DataTable Find( string CustomerName )
		{
			SqlConnection con = null;
			DataTable dataTable = null;

			try
			{
				con = new SqlConnection( Configuration.SQLDatabaseConnection );
				con.Open ();
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = con;
				cmd.CommandText = "dbo.udp_Customer_Select_ByName";
				cmd.CommandType = CommandType.StoredProcedure;
							
				SqlParameter param;
				param = new SqlParameter("@CustomerName", SqlDbType.NVarChar);
				param.Direction = ParameterDirection.Input;
				param.Value = CustomerName;
				cmd.Parameters.Add(param);

				SqlDataAdapter adapter = new SqlDataAdapter( cmd );
				dataTable = new DataTable( "Customers" );
				adapter.Fill( dataTable );
			}
			catch ( Exception ex )
			{
				string exceptionString = "WELBERIA.Customer.Find("+CustomerName+")";
				ExceptionLog.AddExceptionLog(ex, exceptionString);
			}
			finally
			{
				con.Close ();
				con.Dispose ();
			}
			return dataTable;
		}

		public long AddCustomer( string CustomerName, string CustomerDesc, bool CustomerEnable, XmlDocument CustomerConfiguration, out long CustomerID )
		{
			SqlConnection con = null;
			// An out argument must be set on every path, so it starts at 0 and keeps that value
			// when anything below throws.
			CustomerID = 0;
			long rVal = 0;

			try
			{
				con = new SqlConnection( Configuration.SQLDatabaseConnection );
				con.Open ();
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = con;
				cmd.CommandText = "dbo.udp_Customer_Upsert";
				cmd.CommandType = CommandType.StoredProcedure;
							
				SqlParameter param;
				param = new SqlParameter("@CustomerID", SqlDbType.BigInt);
				param.Direction = ParameterDirection.Input;
				// Zero is what separates this insert from UpdateCustomer, which sends the real ID
				// to the same procedure.
				param.Value = 0;
				cmd.Parameters.Add(param);
				
				param = new SqlParameter("@CustomerName", SqlDbType.NVarChar);
				param.Direction = ParameterDirection.Input;
				param.Value = CustomerName;
				cmd.Parameters.Add(param);
				
				param = new SqlParameter("@CustomerDesc", SqlDbType.NVarChar);
				param.Direction = ParameterDirection.Input;
				param.Value = CustomerDesc;
				cmd.Parameters.Add(param);
				
				param = new SqlParameter("@CustomerEnable", SqlDbType.Bit);
				param.Direction = ParameterDirection.Input;
				param.Value = CustomerEnable;
				cmd.Parameters.Add(param);
				
				param = new SqlParameter("@CustomerConfiguration", SqlDbType.Xml);
				param.Direction = ParameterDirection.Input;
				param.Value = CustomerConfiguration.OuterXml;
				cmd.Parameters.Add(param);
				
				// The procedure fills this with the ID of the row it wrote; the value can only be
				// read after ExecuteNonQuery returns.
				param = new SqlParameter("@InsertedID", SqlDbType.BigInt);
				param.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(param);
				
				// Captures the procedure's RETURN value, which Convert.ToInt64 widens to long
				// after execution.
				SqlParameter returnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
				returnValue.Direction = ParameterDirection.ReturnValue;
				
				cmd.ExecuteNonQuery ();
				
				// If the procedure leaves this output NULL, DBNull gives an empty string,
				// Convert.ToInt64 throws, and the method returns -1 with CustomerID still 0,
				// although the procedure has already run.
				CustomerID = Convert.ToInt64(cmd.Parameters["@InsertedID"].Value.ToString());
				rVal = Convert.ToInt64(returnValue.Value);

			}
			catch ( Exception ex )
			{
				// -1 is the failure marker; a procedure that itself returns -1 looks the same to
				// the caller.
				rVal = -1;
				string exceptionString = "WELBERIA.Customer.AddCustomer("+CustomerName+", "+CustomerDesc+", "+CustomerEnable.ToString()+", "+CustomerConfiguration.ToString()+")";
				ExceptionLog.AddExceptionLog(ex, exceptionString);
			}
			finally
			{
				con.Close ();
				con.Dispose ();
			}
			return rVal;
		}

		/// <summary>
		/// Sends the caller's ID with all customer fields to the same upsert procedure AddCustomer
		/// uses, and returns its return code, or -1 after logging a failure.
		/// </summary>
		public long UpdateCustomer( long CustomerID, string CustomerName, string CustomerDesc, bool CustomerEnable, XmlDocument CustomerConfiguration )
		{
			SqlConnection con = null;
			long rVal = 0;

			try
			{
				con = new SqlConnection( Configuration.SQLDatabaseConnection );
				con.Open ();
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = con;
				cmd.CommandText = "dbo.udp_Customer_Upsert";
				cmd.CommandType = CommandType.StoredProcedure;
							
				SqlParameter param;
				param = new SqlParameter("@CustomerID", SqlDbType.BigInt);
				param.Direction = ParameterDirection.Input;
				param.Value = CustomerID;
				cmd.Parameters.Add(param);
				
				param = new SqlParameter("@CustomerName", SqlDbType.NVarChar);
				param.Direction = ParameterDirection.Input;
				param.Value = CustomerName;
				cmd.Parameters.Add(param);
				
				param = new SqlParameter("@CustomerDesc", SqlDbType.NVarChar);
				param.Direction = ParameterDirection.Input;
				param.Value = CustomerDesc;
				cmd.Parameters.Add(param);
				
				param = new SqlParameter("@CustomerEnable", SqlDbType.Bit);
				param.Direction = ParameterDirection.Input;
				param.Value = CustomerEnable;
				cmd.Parameters.Add(param);
				
				param = new SqlParameter("@CustomerConfiguration", SqlDbType.Xml);
				param.Direction = ParameterDirection.Input;
				param.Value = CustomerConfiguration.OuterXml;
				cmd.Parameters.Add(param);
				
				param = new SqlParameter("@InsertedID", SqlDbType.BigInt);
				param.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(param);
				
				SqlParameter returnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
				returnValue.Direction = ParameterDirection.ReturnValue;
				
				cmd.ExecuteNonQuery ();
				
				rVal = Convert.ToInt64(returnValue.Value);

			}
			catch ( Exception ex )
			{
				rVal = -1;
				string exceptionString = "WELBERIA.Customer.UpdateCustomer("+CustomerID.ToString()+", "+CustomerName+", "+CustomerDesc+", "+CustomerEnable.ToString()+", "+CustomerConfiguration.ToString()+")";
				ExceptionLog.AddExceptionLog(ex, exceptionString);
			}
			finally
			{
				con.Close ();
				con.Dispose ();
			}
			return rVal;
		}

		/// <summary>
		/// Deletes by ID through dbo.udp_Customer_Delete and returns its return code, or -1 if
		/// anything throws. What comes back for an ID that doesn't exist is up to the procedure.
		/// </summary>
		public long RemoveCustomer( long CustomerID )
		{
			
			SqlConnection con = null;
			long rVal = 0;

			try
			{
				con = new SqlConnection( Configuration.SQLDatabaseConnection );
				con.Open ();
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = con;
				cmd.CommandText = "dbo.udp_Customer_Delete";
				cmd.CommandType = CommandType.StoredProcedure;
							
				SqlParameter param;
				
				param = new SqlParameter("@CustomerID", SqlDbType.BigInt);
				param.Direction = ParameterDirection.Input;
				param.Value = CustomerID;
				cmd.Parameters.Add(param);
				
				SqlParameter returnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
				returnValue.Direction = ParameterDirection.ReturnValue;
				
				cmd.ExecuteNonQuery ();
				
				rVal = Convert.ToInt64(returnValue.Value);
			}
			catch ( Exception ex )
			{
				rVal = -1;
				string exceptionString = "WELBERIA.Customer.RemoveCustomer("+CustomerID.ToString()+")";
				ExceptionLog.AddExceptionLog(ex, exceptionString);
			}
			finally
			{
				con.Close ();
				con.Dispose ();
			}
			
			return rVal;
		}

	}
}
