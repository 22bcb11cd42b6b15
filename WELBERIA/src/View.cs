/*
 * Reads and writes saved view records for a user through stored procedures on the configured SQL
 * Server connection. The four read methods each run one listing or lookup procedure and return its
 * result set as a DataTable named "Views". Add and Update share dbo.udp_View_Upsert: Add sends
 * ViewID 0 and gets the new id back through an output parameter, while Update sends an existing
 * id. Remove calls the delete procedure. Each method opens and closes its own connection, and
 * caught exceptions go to ExceptionLog.AddExceptionLog with a text of the call and its arguments.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

namespace WELBERIA
{
    /// <summary>
    /// The class has no fields, so one instance can serve any number of calls; each method depends
    /// only on its arguments and Configuration.SQLDatabaseConnection.
    /// </summary>
    public class View
    {
        #region Methods..

        /// <summary>
        /// Lists the views of UserID via dbo.udp_View_List. It returns null when opening the
        /// connection or building the command fails. If Fill itself throws, the table created just
        /// before it is returned instead, so a non-null result alone does not prove success.
        /// </summary>
        public DataTable GetAllViews(long UserID)
        {
            SqlConnection ADOConnection = null;
            DataTable dtView = null;
            try
            {
                ADOConnection = new SqlConnection(Configuration.SQLDatabaseConnection);
                // SqlDataAdapter.Fill leaves an already open connection open, so closing it stays
                // the job of the finally block.
                ADOConnection.Open();

                SqlCommand ADOCommand = new SqlCommand();
                ADOCommand.Connection = ADOConnection;
                ADOCommand.CommandText = "dbo.udp_View_List";
                ADOCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter paramUserID = new SqlParameter("@UserID", SqlDbType.BigInt);
                paramUserID.Direction = System.Data.ParameterDirection.Input;
                paramUserID.Value = UserID;
                ADOCommand.Parameters.Add(paramUserID);

                SqlDataAdapter ADOAdapter = new SqlDataAdapter(ADOCommand);
                // Every read method names its table "Views", so the TableName is the same
                // whichever lookup produced it.
                dtView = new DataTable("Views");
                ADOAdapter.Fill(dtView);
            }
            catch (Exception ex)
            {
                string strProduction = "WELBERIA.View.GetAllViews(" + UserID.ToString()  + ")";
                ExceptionLog.AddExceptionLog(ex, strProduction);
            }
            finally
            {
                // Close and Dispose run whether or not the try succeeded; the null check covers a
                // connection string that made the constructor throw.
                if (ADOConnection != null) ADOConnection.Close();
                if (ADOConnection != null) ADOConnection.Dispose();
            }

            return dtView;
        }
        /// <summary>
        /// Works like GetAllViews but is narrowed to one ViewType through dbo.udp_View_List_ByType;
        /// the null and failure rules are the same.
        /// </summary>
        public DataTable GetViews(long UserID, Int32 ViewType)
        {
            SqlConnection ADOConnection = null;
            DataTable dtView = null;
            try
            {
                ADOConnection = new SqlConnection(Configuration.SQLDatabaseConnection);
                ADOConnection.Open();

                SqlCommand ADOCommand = new SqlCommand();
                ADOCommand.Connection = ADOConnection;
                ADOCommand.CommandText = "dbo.udp_View_List_ByType";
                ADOCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter paramUserID = new SqlParameter("@UserID", SqlDbType.BigInt);
                paramUserID.Direction = System.Data.ParameterDirection.Input;
                paramUserID.Value = UserID;
                ADOCommand.Parameters.Add(paramUserID);

                SqlParameter paramViewType = new SqlParameter("@ViewType", SqlDbType.BigInt);
                paramViewType.Direction = System.Data.ParameterDirection.Input;
                paramViewType.Value = ViewType;
                ADOCommand.Parameters.Add(paramViewType);

                SqlDataAdapter ADOAdapter = new SqlDataAdapter(ADOCommand);
                dtView = new DataTable("Views");
                ADOAdapter.Fill(dtView);
            }
            catch (Exception ex)
            {
                string strProduction = "WELBERIA.View.GetViews(" + UserID.ToString()  + ", " + ViewType.ToString()  + ")";
                ExceptionLog.AddExceptionLog(ex, strProduction);
            }
            finally
            {
                if (ADOConnection != null) ADOConnection.Close();
                if (ADOConnection != null) ADOConnection.Dispose();
            }

            return dtView;
        }

        /// <summary>
        /// Looks up a single view by id, still returned as a table. If the procedure returns no
        /// rows, the table is empty rather than null, so null means the call failed before the
        /// table was created.
        /// </summary>
        public DataTable GetView(long ViewID)
        {
            SqlConnection ADOConnection = null;
            DataTable dtView = null;
            try
            {
                ADOConnection = new SqlConnection(Configuration.SQLDatabaseConnection);
                ADOConnection.Open();

                SqlCommand ADOCommand = new SqlCommand();
                ADOCommand.Connection = ADOConnection;
                ADOCommand.CommandText = "dbo.udp_View_Select";
                ADOCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter paramViewID = new SqlParameter("@ViewID", SqlDbType.BigInt);
                paramViewID.Direction = System.Data.ParameterDirection.Input;
                paramViewID.Value = ViewID;
                ADOCommand.Parameters.Add(paramViewID);

                SqlDataAdapter ADOAdapter = new SqlDataAdapter(ADOCommand);
                dtView = new DataTable("Views");
                ADOAdapter.Fill(dtView);
            }
            catch (Exception ex)
            {
                string strProduction = "WELBERIA.View.GetView(" + ViewID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strProduction);
            }
            finally
            {
                if (ADOConnection != null) ADOConnection.Close();
                if (ADOConnection != null) ADOConnection.Dispose();
            }

            return dtView;
        }

        /// <summary>
        /// Looks up a user's view by name through dbo.udp_View_Select_ByName. A null ViewName
        /// leaves the parameter Value null, which ADO.NET treats as the parameter not being
        /// supplied rather than as SQL NULL.
        /// </summary>
        public DataTable Find(Int64 UserID, String ViewName)
        {
            SqlConnection ADOConnection = null;
            DataTable dtView = null;

            try
            {
                ADOConnection = new SqlConnection(Configuration.SQLDatabaseConnection);
                ADOConnection.Open();

                SqlCommand ADOCommand = new SqlCommand();
                ADOCommand.Connection = ADOConnection;
                ADOCommand.CommandText = "dbo.udp_View_Select_ByName";
                ADOCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter paramUserID = new SqlParameter("@UserID", SqlDbType.BigInt);
                paramUserID.Direction = System.Data.ParameterDirection.Input;
                paramUserID.Value = UserID;
                ADOCommand.Parameters.Add(paramUserID);

                SqlParameter paramViewName = new SqlParameter("@ViewName", SqlDbType.NVarChar);
                paramViewName.Direction = System.Data.ParameterDirection.Input;
                paramViewName.Value = ViewName;
                ADOCommand.Parameters.Add(paramViewName);

                SqlDataAdapter ADOAdapter = new SqlDataAdapter(ADOCommand);
                dtView = new DataTable("Views");
                ADOAdapter.Fill(dtView);
            }
            catch (Exception ex)
            {
                // String concatenation turns a null ViewName into nothing, so building this text
                // does not throw on it.
                string strProduction = "WELBERIA.View.Find(" + UserID.ToString() + ", " + ViewName + ")";
                ExceptionLog.AddExceptionLog(ex, strProduction);
            }
            finally
            {
                if (ADOConnection != null) ADOConnection.Close();
                if (ADOConnection != null) ADOConnection.Dispose();
            }

            return dtView;
        }
        public Int64 Add(Int64 UserID, String ViewName, String ViewDesc, bool ViewDefault, Int32 ViewType, XmlDocument ViewConfiguration, out Int64 ViewID)
        {
            SqlConnection ADOConnection = null;
            ViewID = 0;
            Int64 _ReturnValue = 0;

            try
            {
                ADOConnection = new SqlConnection(Configuration.SQLDatabaseConnection);
                ADOConnection.Open();

                SqlCommand ADOCommand = new SqlCommand();
                ADOCommand.Connection = ADOConnection;
                ADOCommand.CommandText = "dbo.udp_View_Upsert";
                ADOCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter paramViewID = new SqlParameter("@ViewID", SqlDbType.BigInt);
                paramViewID.Direction = System.Data.ParameterDirection.Input;
                // Sending 0 as @ViewID is what separates Add from Update, which passes the
                // caller's ViewID to the same procedure.
                paramViewID.Value = 0;
                ADOCommand.Parameters.Add(paramViewID);

                SqlParameter paramUserID = new SqlParameter("@UserID", SqlDbType.BigInt);
                paramUserID.Direction = System.Data.ParameterDirection.Input;
                paramUserID.Value = UserID;
                ADOCommand.Parameters.Add(paramUserID);

                SqlParameter paramViewName = new SqlParameter("@ViewName", SqlDbType.NVarChar);
                paramViewName.Direction = System.Data.ParameterDirection.Input;
                paramViewName.Value = ViewName;
                ADOCommand.Parameters.Add(paramViewName);

                SqlParameter paramViewDesc = new SqlParameter("@ViewDesc", SqlDbType.NVarChar);
                paramViewDesc.Direction = System.Data.ParameterDirection.Input;
                paramViewDesc.Value = ViewDesc;
                ADOCommand.Parameters.Add(paramViewDesc);

                SqlParameter paramViewDefault = new SqlParameter("@ViewDefault", SqlDbType.Bit);
                paramViewDefault.Direction = System.Data.ParameterDirection.Input;
                paramViewDefault.Value = ViewDefault;
                ADOCommand.Parameters.Add(paramViewDefault);

                SqlParameter paramViewType = new SqlParameter("@ViewType", SqlDbType.Int);
                paramViewType.Direction = System.Data.ParameterDirection.Input;
                paramViewType.Value = ViewType;
                ADOCommand.Parameters.Add(paramViewType);

                SqlParameter paramViewConfiguration = new SqlParameter("@ViewConfiguration", SqlDbType.Xml);
                paramViewConfiguration.Direction = System.Data.ParameterDirection.Input;
                // OuterXml sends the whole document as text, including any XML declaration. A null
                // ViewConfiguration throws here and is read again when the catch builds its
                // message, so callers must pass a document.
                paramViewConfiguration.Value = ViewConfiguration.OuterXml;
                ADOCommand.Parameters.Add(paramViewConfiguration);

                SqlParameter paramInsertedID = new SqlParameter("@InsertedID", SqlDbType.BigInt);
                paramInsertedID.Direction = System.Data.ParameterDirection.Output;
                ADOCommand.Parameters.Add(paramInsertedID);

                SqlParameter paramReturnValue = ADOCommand.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                paramReturnValue.Direction = System.Data.ParameterDirection.ReturnValue;

                // Results come back only through the output and return parameters, which are
                // filled once ExecuteNonQuery completes.
                Int64 intRows = ADOCommand.ExecuteNonQuery();

                // As in TaskEventLog.Add, a DBNull @InsertedID fails to parse, so ViewID stays 0
                // and the result becomes -1.
                ViewID = Convert.ToInt64(ADOCommand.Parameters["@InsertedID"].Value.ToString());
                _ReturnValue = Convert.ToInt64(paramReturnValue.Value);
            }
            catch (Exception ex)
            {
                _ReturnValue = -1;

                // The log label reads AddView, not Add. XmlDocument.ToString yields the type name
                // rather than the XML, so the configuration content does not appear in the logged
                // text.
                string strProduction = "WELBERIA.View.AddView(" + UserID.ToString() + ", " + ViewName + ", " + ViewDesc + ", " + ViewDefault.ToString() + ", " + ViewType.ToString() + ", " + ViewConfiguration.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strProduction);
            }
            finally
            {
                if (ADOConnection != null) ADOConnection.Close();
                if (ADOConnection != null) ADOConnection.Dispose();
            }

            return (_ReturnValue);
        }        
        /// <summary>
        /// Rewrites an existing view by passing its ViewID to dbo.udp_View_Upsert with the same
        /// parameter set as Add. Only the procedure's RETURN value is read back, and -1 marks a
        /// caught exception.
        /// </summary>
        public Int64 Update(Int64 ViewID, Int64 UserID, String ViewName, String ViewDesc, bool ViewDefault, Int32 ViewType, XmlDocument ViewConfiguration)
        {
            SqlConnection ADOConnection = null;
            Int64 _ReturnValue = 0;

            try
            {
                ADOConnection = new SqlConnection(Configuration.SQLDatabaseConnection);
                ADOConnection.Open();

                SqlCommand ADOCommand = new SqlCommand();
                ADOCommand.Connection = ADOConnection;
                ADOCommand.CommandText = "dbo.udp_View_Upsert";
                ADOCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter paramViewID = new SqlParameter("@ViewID", SqlDbType.BigInt);
                paramViewID.Direction = System.Data.ParameterDirection.Input;
                paramViewID.Value = ViewID;
                ADOCommand.Parameters.Add(paramViewID);

                SqlParameter paramUserID = new SqlParameter("@UserID", SqlDbType.BigInt);
                paramUserID.Direction = System.Data.ParameterDirection.Input;
                paramUserID.Value = UserID;
                ADOCommand.Parameters.Add(paramUserID);

                SqlParameter paramViewName = new SqlParameter("@ViewName", SqlDbType.NVarChar);
                paramViewName.Direction = System.Data.ParameterDirection.Input;
                paramViewName.Value = ViewName;
                ADOCommand.Parameters.Add(paramViewName);

                SqlParameter paramViewDesc = new SqlParameter("@ViewDesc", SqlDbType.NVarChar);
                paramViewDesc.Direction = System.Data.ParameterDirection.Input;
                paramViewDesc.Value = ViewDesc;
                ADOCommand.Parameters.Add(paramViewDesc);

                SqlParameter paramViewDefault = new SqlParameter("@ViewDefault", SqlDbType.Bit);
                paramViewDefault.Direction = System.Data.ParameterDirection.Input;
                paramViewDefault.Value = ViewDefault;
                ADOCommand.Parameters.Add(paramViewDefault);

                SqlParameter paramViewType = new SqlParameter("@ViewType", SqlDbType.Int);
                paramViewType.Direction = System.Data.ParameterDirection.Input;
                paramViewType.Value = ViewType;
                ADOCommand.Parameters.Add(paramViewType);

                SqlParameter paramViewConfiguration = new SqlParameter("@ViewConfiguration", SqlDbType.Xml);
                paramViewConfiguration.Direction = System.Data.ParameterDirection.Input;
                paramViewConfiguration.Value = ViewConfiguration.OuterXml;
                ADOCommand.Parameters.Add(paramViewConfiguration);

                SqlParameter paramInsertedID = new SqlParameter("@InsertedID", SqlDbType.BigInt);
                paramInsertedID.Direction = System.Data.ParameterDirection.Output;
                ADOCommand.Parameters.Add(paramInsertedID);

                SqlParameter paramReturnValue = ADOCommand.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                paramReturnValue.Direction = System.Data.ParameterDirection.ReturnValue;

                Int64 intRows = ADOCommand.ExecuteNonQuery();

                _ReturnValue = Convert.ToInt64(paramReturnValue.Value);
            }
            catch (Exception ex)
            {
                _ReturnValue = -1;

                // This failure is logged under UpdateView, and the same ViewConfiguration rules as
                // in Add apply to this text.
                string strProduction = "WELBERIA.View.UpdateView(" + ViewID.ToString() + ", " + UserID.ToString() + ", " + ViewName + ", " + ViewDesc + ", " + ViewDefault.ToString() + ", " + ViewType.ToString() + ", " + ViewConfiguration.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strProduction);
            }
            finally
            {
                if (ADOConnection != null) ADOConnection.Close();
                if (ADOConnection != null) ADOConnection.Dispose();
            }

            return (_ReturnValue);
        }
        /// <summary>
        /// Deletes one view by id through dbo.udp_View_Delete and returns the procedure's RETURN
        /// value, or -1 if an exception was caught.
        /// </summary>
        public Int64 Remove(Int64 ViewID)
        {
            SqlConnection ADOConnection = null;
            Int64 _ReturnValue = 0;

            try
            {
                ADOConnection = new SqlConnection(Configuration.SQLDatabaseConnection);
                ADOConnection.Open();

                SqlCommand ADOCommand = new SqlCommand();
                ADOCommand.Connection = ADOConnection;
                ADOCommand.CommandText = "dbo.udp_View_Delete";
                ADOCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter paramViewID = new SqlParameter("@ViewID", SqlDbType.BigInt);
                paramViewID.Direction = System.Data.ParameterDirection.Input;
                paramViewID.Value = ViewID;
                ADOCommand.Parameters.Add(paramViewID);

                SqlParameter paramReturnValue = ADOCommand.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                paramReturnValue.Direction = System.Data.ParameterDirection.ReturnValue;

                Int64 intRows = ADOCommand.ExecuteNonQuery();

                _ReturnValue = Convert.ToInt64(paramReturnValue.Value);
            }
            catch (System.Exception ex)
            {
                _ReturnValue = -1;

                // This failure is logged under RemoveView, so searches of the exception log must
                // use that label rather than the method name.
                string strProduction = "WELBERIA.View.RemoveView(" + ViewID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strProduction);
            }
            finally
            {
                if (ADOConnection != null) ADOConnection.Close();
                if (ADOConnection != null) ADOConnection.Dispose();
            }

            return (_ReturnValue);
        }
        #endregion Methods..
    }
}
