/*
 * Wraps the site stored procedures in the same pattern as the customer code, with each site tied
 * to a customer by CustomerID and writes also carrying a ModuleID. Each method opens its own
 * connection from Configuration.SQLDatabaseConnection, runs one procedure, and closes the
 * connection in finally, sharing no state between calls. Read methods return a DataTable named
 * Sites, or null when they fail before the table exists. Write methods return the procedure's
 * return code, or -1 after the exception goes to ExceptionLog.AddExceptionLog. AddSite and
 * UpdateSite call one upsert procedure and differ only in the SiteID they send.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace WELBERIA
{
	/// <summary>
	/// a.	WELBERIA.Site.GetAllSites([CustomerID])
	///     this call will return data from the DB
	///     it does not interpret the configuration xml
	/// </summary>
	public class Site
	{
		/// <summary>
		/// Lists the sites of one customer via dbo.udp_Site_List, which applies the filter. A
		/// customer with no sites gives an empty table, and a failure inside Fill leaves the
		/// created table empty or partly filled, with the error only logged.
		/// </summary>
		public DataTable GetAllSites( long CustomerID )
		{
			SqlConnection con = null;
			DataTable dataTable = null;

			try
			{
				con = new SqlConnection( Configuration.SQLDatabaseConnection );
				con.Open ();
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = con;
				cmd.CommandText = "dbo.udp_Site_List";
				cmd.CommandType = CommandType.StoredProcedure;
							
				SqlParameter param;
				param = new SqlParameter("@CustomerID", SqlDbType.BigInt);
				param.Direction = ParameterDirection.Input;
				param.Value = CustomerID;
				cmd.Parameters.Add(param);

				SqlDataAdapter adapter = new SqlDataAdapter( cmd );
				dataTable = new DataTable( "Sites" );
				// The connection is already open, so Fill leaves it open and the finally block is
				// what closes it.
				adapter.Fill( dataTable );
			}
			catch ( Exception ex )
			{
				string exceptionString = "WELBERIA.Site.GetAllSites("+CustomerID.ToString()+")";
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
		/// Fetches one site by its own ID, with no customer involved; the table has zero rows when
		/// no site matches.
		/// </summary>
		public DataTable GetSite( long SiteID )
		{
			SqlConnection con = null;
			DataTable dataTable = null;
			
			try
			{
				con = new SqlConnection( Configuration.SQLDatabaseConnection );
				con.Open ();
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = con;
				cmd.CommandText = "dbo.udp_Site_Select";
				cmd.CommandType = CommandType.StoredProcedure;
				
				SqlParameter param;
				param = new SqlParameter("@SiteID", SqlDbType.BigInt);
				param.Direction = ParameterDirection.Input;
				param.Value = SiteID;
				cmd.Parameters.Add(param);

				SqlDataAdapter adapter = new SqlDataAdapter( cmd );
				dataTable = new DataTable( "Sites" );
				adapter.Fill( dataTable );
			}
			catch ( Exception ex )
			{
				string exceptionString = "WELBERIA.Site.GetSite("+SiteID.ToString()+")";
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
		/// Sends both the customer ID and the name to dbo.udp_Site_Select_ByName; how the two
		/// narrow the result is decided by the procedure.
		/// </summary>
		public DataTable Find( long CustomerID, string SiteName )
		{
			SqlConnection con = null;
			DataTable dataTable = null;

			try
			{
				con = new SqlConnection( Configuration.SQLDatabaseConnection );
				con.Open ();
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = con;
				cmd.CommandText = "dbo.udp_Site_Select_ByName";
				cmd.CommandType = CommandType.StoredProcedure;
							
				SqlParameter param;
				param = new SqlParameter("@CustomerID", SqlDbType.BigInt);
				param.Direction = ParameterDirection.Input;
				param.Value = CustomerID;
				cmd.Parameters.Add(param);
				
				param = new SqlParameter("@SiteName", SqlDbType.NVarChar);
				param.Direction = ParameterDirection.Input;
				param.Value = SiteName;
				cmd.Parameters.Add(param);

				SqlDataAdapter adapter = new SqlDataAdapter( cmd );
				dataTable = new DataTable( "Sites" );
				adapter.Fill( dataTable );
			}
			catch ( Exception ex )
			{
				string exceptionString = "WELBERIA.Site.GetSite("+CustomerID.ToString()+", "+SiteName+")";
				ExceptionLog.AddExceptionLog(ex, exceptionString);
			}
			finally
			{
				con.Close ();
				con.Dispose ();
			}
			return dataTable;
		}

		public long AddSite( long CustomerID, string SiteName, string SiteDesc, bool SiteEnable, XmlDocument SiteConfiguration, long ModuleID, out long SiteID )
		{
			SqlConnection con = null;
			// Assigned first because an out argument must be set on every path, including the
			// catch path.
			SiteID = 0;
			long rVal = 0;

			try
			{
				con = new SqlConnection( Configuration.SQLDatabaseConnection );
				con.Open ();
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = con;
				cmd.CommandText = "dbo.udp_Site_Upsert";
				cmd.CommandType = CommandType.StoredProcedure;
							
				SqlParameter param;
				param = new SqlParameter("@SiteID", SqlDbType.BigInt);
				param.Direction = ParameterDirection.Input;
				// 0 marks the call as an insert; UpdateSite sends the real ID to the same
				// procedure.
				param.Value = 0;
				cmd.Parameters.Add(param);
				
				param = new SqlParameter("@CustomerID", SqlDbType.BigInt);
				param.Direction = ParameterDirection.Input;
				param.Value = CustomerID;
				cmd.Parameters.Add(param);
				
				param = new SqlParameter("@SiteName", SqlDbType.NVarChar);
				param.Direction = ParameterDirection.Input;
				param.Value = SiteName;
				cmd.Parameters.Add(param);
				
				param = new SqlParameter("@SiteDesc", SqlDbType.NVarChar);
				param.Direction = ParameterDirection.Input;
				param.Value = SiteDesc;
				cmd.Parameters.Add(param);
				
				param = new SqlParameter("@SiteEnable", SqlDbType.Bit);
				param.Direction = ParameterDirection.Input;
				param.Value = SiteEnable;
				cmd.Parameters.Add(param);
				
				param = new SqlParameter("@SiteConfiguration", SqlDbType.Xml);
				param.Direction = ParameterDirection.Input;
				// The XmlDocument travels as its OuterXml markup to the xml-typed parameter.
				param.Value = SiteConfiguration.OuterXml;
				cmd.Parameters.Add(param);
				
				// ModuleID is sent as given, without any check here; the procedure decides what it
				// does with it.
				param = new SqlParameter("@ModuleID", SqlDbType.BigInt);
				param.Direction = ParameterDirection.Input;
				param.Value = ModuleID;
				cmd.Parameters.Add(param);
				
				// Filled by the procedure; its value can only be read after ExecuteNonQuery.
				param = new SqlParameter("@InsertedID", SqlDbType.BigInt);
				param.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(param);
				
				SqlParameter returnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
				returnValue.Direction = ParameterDirection.ReturnValue;
				
				cmd.ExecuteNonQuery ();
				
				// If the procedure leaves this output NULL, DBNull gives an empty string,
				// Convert.ToInt64 throws, and the method returns -1 with SiteID still 0, although
				// the procedure has run.
				SiteID = Convert.ToInt64(cmd.Parameters["@InsertedID"].Value.ToString());
				rVal = Convert.ToInt64(returnValue.Value);

			}
			catch ( Exception ex )
			{
				// -1 marks failure for every write here; a procedure that itself returns -1 reads
				// the same to the caller.
				rVal = -1;
				string exceptionString = "WELBERIA.Site.AddSite("+CustomerID.ToString()+", "+SiteName+", "+SiteDesc+", "+SiteEnable.ToString()+", "+SiteConfiguration.ToString()+", "+ModuleID.ToString()+")";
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
		/// Sends the caller's SiteID together with all site fields, CustomerID and ModuleID
		/// included, to the same upsert procedure AddSite uses, and returns its return code or -1
		/// after logging.
		/// </summary>
		public long UpdateSite( long SiteID, long CustomerID, string SiteName, string SiteDesc, bool SiteEnable, XmlDocument SiteConfiguration, long ModuleID )
		{
			SqlConnection con = null;
			long rVal = 0;

			try
			{
				con = new SqlConnection( Configuration.SQLDatabaseConnection );
				con.Open ();
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = con;
				cmd.CommandText = "dbo.udp_Site_Upsert";
				cmd.CommandType = CommandType.StoredProcedure;
							
				SqlParameter param;
				param = new SqlParameter("@SiteID", SqlDbType.BigInt);
				param.Direction = ParameterDirection.Input;
				param.Value = SiteID;
				cmd.Parameters.Add(param);
				
				param = new SqlParameter("@CustomerID", SqlDbType.BigInt);
				param.Direction = ParameterDirection.Input;
				param.Value = CustomerID;
				cmd.Parameters.Add(param);
				
				param = new SqlParameter("@SiteName", SqlDbType.NVarChar);
				param.Direction = ParameterDirection.Input;
				param.Value = SiteName;
				cmd.Parameters.Add(param);
				
				param = new SqlParameter("@SiteDesc", SqlDbType.NVarChar);
				param.Direction = ParameterDirection.Input;
				param.Value = SiteDesc;
				cmd.Parameters.Add(param);
				
				param = new SqlParameter("@SiteEnable", SqlDbType.Bit);
				param.Direction = ParameterDirection.Input;
				param.Value = SiteEnable;
				cmd.Parameters.Add(param);
				
				param = new SqlParameter("@SiteConfiguration", SqlDbType.Xml);
				param.Direction = ParameterDirection.Input;
				param.Value = SiteConfiguration.OuterXml;
				cmd.Parameters.Add(param);
				
				param = new SqlParameter("@ModuleID", SqlDbType.BigInt);
				param.Direction = ParameterDirection.Input;
				param.Value = ModuleID;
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
				string exceptionString = "WELBERIA.Site.UpdateSite("+SiteID.ToString()+", "+CustomerID.ToString()+", "+SiteName+", "+SiteDesc+", "+SiteEnable.ToString()+", "+SiteConfiguration.ToString()+", "+ModuleID.ToString()+")";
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
		/// Deletes one site by ID through dbo.udp_Site_Delete. The result is the procedure's return
		/// code, or -1 if anything throws.
		/// </summary>
		public long RemoveSite( long SiteID )
		{
			
			SqlConnection con = null;
			long rVal = 0;
			
			try
			{
				con = new SqlConnection( Configuration.SQLDatabaseConnection );
				con.Open ();
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = con;
				cmd.CommandText = "dbo.udp_Site_Delete";
				cmd.CommandType = CommandType.StoredProcedure;
							
				SqlParameter param;
				
				param = new SqlParameter("@SiteID", SqlDbType.BigInt);
				param.Direction = ParameterDirection.Input;
				param.Value = SiteID;
				cmd.Parameters.Add(param);
				
				SqlParameter returnValue = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
				returnValue.Direction = ParameterDirection.ReturnValue;
				
				cmd.ExecuteNonQuery ();
				
				rVal = Convert.ToInt64(returnValue.Value);
			}
			catch ( Exception ex )
			{
				rVal = -1;
				string exceptionString = "WELBERIA.Site.RemoveSite("+SiteID.ToString()+")";
				ExceptionLog.AddExceptionLog(ex, exceptionString);
			}
			finally
			{
				// Runs whether the delete succeeded or failed, so each call releases its
				// connection before returning.
				con.Close ();
				con.Dispose ();
			}
			
			return rVal;
		}
	}
}
