/*
 * Wraps four stored procedures behind five public methods: two reads that fill a DataTable and
 * three writes that read the procedure's RETURN value as a long. Every method builds its own
 * SqlConnection from Configuration.SQLDatabaseConnection, binds typed BigInt keys and closes the
 * connection in a finally block. The class has no fields, so no call depends on another or on any
 * order of calls. Each method catches every exception from its try block, logs it through
 * ExceptionLog.AddExceptionLog and returns normally: null or a partly built table for reads, -1
 * for writes. Add and Update send the same upsert call with the same arguments.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace WELBERIA
{
    /// <summary>
    /// Reads and writes per-user settings keyed by user, component and parameter through stored
    /// procedures. Each method opens and closes its own connection and uses no transaction.
    /// </summary>
    public class UserConfiguration
    {

        /// <summary>
        /// Get all user parameter configurations.
        /// </summary>
        /// <param name="UserID">The user ID</param>
        /// <returns></returns>
        public DataTable GetAll(long UserID)
        {
            // dt stays null unless execution reaches the DataTable constructor, so a failure while
            // opening the connection or building the command hands null to the caller.
            SqlConnection conn = null;
            DataTable dt = null;

            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);

                // Open sits inside the try, so an unreachable server or a bad connection string is
                // logged and ends in a null result rather than an exception.
                conn.Open();

                SqlCommand cmd = new SqlCommand();

                cmd.Connection = conn;
                // With CommandType.StoredProcedure the parameters are bound by name, so each
                // SqlParameter name must match the procedure's parameter name exactly.
                cmd.CommandText = @"dbo.udp_UserConfiguration_List";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter p1 = new SqlParameter("@UserID", SqlDbType.BigInt);
                p1.Direction = ParameterDirection.Input;
                p1.Value = UserID;
                cmd.Parameters.Add(p1);

                // The connection is already open, and Fill leaves an open connection open, so
                // closing it stays the job of the finally block below.
                SqlDataAdapter dataadapter = new SqlDataAdapter(cmd);

                // The table is created before Fill, so if Fill throws, the caller gets this table,
                // empty or partly filled, instead of null; a user with no settings gives an empty
                // table rather than null.
                dt = new DataTable("UserConfiguration");
                dataadapter.Fill(dt);
            }
            catch (Exception ex)
            {
                string strErrorMessage = "WELBERIA.UserConfiguration.GetAll(" + UserID.ToString() + ")";
                // The exception is swallowed after logging, so callers must check for null or an
                // empty table to notice that the read failed.
                ExceptionLog.AddExceptionLog(ex, strErrorMessage);
            }
            finally
            {
                // When the constructor fails, conn is null here.
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            return dt;
        }

        /// <summary>
        /// Get a user parameter configuration.
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="ComponentID"></param>
        /// <param name="ParameterID"></param>
        /// <returns></returns>
        public DataTable Get(long UserID, long ComponentID, long ParameterID)
        {
            SqlConnection conn = null;
            // As in GetAll, the result is null only when the failure happens before the table is
            // created.
            DataTable dt = null;

            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);

                conn.Open();

                SqlCommand cmd = new SqlCommand();

                cmd.Connection = conn;
                cmd.CommandText = @"dbo.udp_UserConfiguration_Select";
                cmd.CommandType = CommandType.StoredProcedure;

                // The three keys together pick one setting; each is sent as BigInt to match its
                // long argument.
                SqlParameter p1 = new SqlParameter("@UserID", SqlDbType.BigInt);
                p1.Direction = ParameterDirection.Input;
                p1.Value = UserID;
                cmd.Parameters.Add(p1);

                SqlParameter p2 = new SqlParameter("@ComponentID", SqlDbType.BigInt);
                p2.Direction = ParameterDirection.Input;
                p2.Value = ComponentID;
                cmd.Parameters.Add(p2);

                SqlParameter p3 = new SqlParameter("@ParameterID", SqlDbType.BigInt);
                p3.Direction = ParameterDirection.Input;
                p3.Value = ParameterID;
                cmd.Parameters.Add(p3);

                SqlDataAdapter dataadapter = new SqlDataAdapter(cmd);

                // The code does not check how many rows come back, so the caller sees whatever row
                // count the procedure returns, including none.
                dt = new DataTable("UserConfiguration");

                dataadapter.Fill(dt);

            }
            catch (Exception ex)
            {
                // All three keys are logged, separated by commas; for example UserID 7,
                // ComponentID 2 and ParameterID 15 give "WELBERIA.UserConfiguration.Get(7, 2,
                // 15)".
                string strErrorMessage = "WELBERIA.UserConfiguration.Get(" + UserID.ToString() + ", " +
                                                                           ComponentID.ToString() + ", " +
                                                                           ParameterID.ToString() +
                                                                           ")";
                ExceptionLog.AddExceptionLog(ex, strErrorMessage);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            return dt;

        }

        /// <summary>
        /// Add a new user parameter configuration.
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="ComponentID"></param>
        /// <param name="ParameterID"></param>
        /// <param name="ParameterValue"></param>
        /// <returns></returns>
        public long Add(long UserID, long ComponentID, long ParameterID, string ParameterValue)
        {
            SqlConnection conn = null;
            // returnvalue keeps 0 only until ExecuteNonQuery completes or an exception replaces it
            // with -1.
            long returnvalue = 0;

            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);

                conn.Open();

                SqlCommand cmd = new SqlCommand();

                cmd.Connection = conn;
                // Add calls the upsert procedure, so adding a setting that already exists is sent
                // exactly like an update; Update below makes the same call.
                cmd.CommandText = @"dbo.udp_UserConfiguration_Upsert";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter p1 = new SqlParameter("@UserID", SqlDbType.BigInt);
                p1.Direction = ParameterDirection.Input;
                p1.Value = UserID;
                cmd.Parameters.Add(p1);
                SqlParameter p2 = new SqlParameter("@ComponentID", SqlDbType.BigInt);
                p2.Direction = ParameterDirection.Input;
                p2.Value = ComponentID;
                cmd.Parameters.Add(p2);
                SqlParameter p3 = new SqlParameter("@ParameterID", SqlDbType.BigInt);
                p3.Direction = ParameterDirection.Input;
                p3.Value = ParameterID;
                cmd.Parameters.Add(p3);
                // No size is set, so the parameter length is taken from the string value; a null
                // value is rejected at execution and the method returns -1.
                SqlParameter p4 = new SqlParameter("@ParameterValue", SqlDbType.NVarChar);
                p4.Direction = ParameterDirection.Input;
                p4.Value = ParameterValue;
                cmd.Parameters.Add(p4);

                // Only the ReturnValue direction ties this parameter to the procedure's RETURN
                // statement; its value is filled in after ExecuteNonQuery finishes.
                SqlParameter returnValueParam = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                returnValueParam.Direction = ParameterDirection.ReturnValue;

                // The row count from ExecuteNonQuery is discarded; success is judged only by the
                // return parameter and by the absence of an exception.
                cmd.ExecuteNonQuery();

                // The RETURN value of the procedure is the result; its meaning on success is set
                // by the procedure, and -1 is kept here for client-side errors.
                returnvalue = System.Convert.ToInt64(returnValueParam.Value);
            }
            catch (Exception ex)
            {
                returnvalue = -1; /*error*/
                // ParameterValue is not written to the log, so setting values stay out of the
                // error log.
                string strErrorMessage = "WELBERIA.UserConfiguration.Add(" + UserID.ToString() + ", " +
                                                                           ComponentID.ToString() + ", " +
                                                                           ParameterID.ToString() +
                                                                           ")";
                ExceptionLog.AddExceptionLog(ex, strErrorMessage);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            // Callers see -1 for every client-side failure, whatever its kind; there is no
            // separate code for SqlException in this class.
            return returnvalue;


        }

        /// <summary>
        /// Update a user parameter configuration.
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="ComponentID"></param>
        /// <param name="ParameterID"></param>
        /// <param name="ParameterValue"></param>
        /// <returns></returns>
        public long Update(long UserID, long ComponentID, long ParameterID, string ParameterValue)
        {
            SqlConnection conn = null;
            long returnValue = 0;

            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);

                conn.Open();

                SqlCommand cmd = new SqlCommand();

                cmd.Connection = conn;
                // Same procedure and parameters as Add, so updating a setting that does not exist
                // yet gets whatever outcome the upsert procedure decides rather than failing here.
                cmd.CommandText = @"dbo.udp_UserConfiguration_Upsert";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter p1 = new SqlParameter("@UserID", SqlDbType.BigInt);
                p1.Direction = ParameterDirection.Input;
                p1.Value = UserID;
                cmd.Parameters.Add(p1);
                SqlParameter p2 = new SqlParameter("@ComponentID", SqlDbType.BigInt);
                p2.Direction = ParameterDirection.Input;
                p2.Value = ComponentID;
                cmd.Parameters.Add(p2);
                SqlParameter p3 = new SqlParameter("@ParameterID", SqlDbType.BigInt);
                p3.Direction = ParameterDirection.Input;
                p3.Value = ParameterID;
                cmd.Parameters.Add(p3);
                // To store a blank setting, pass an empty string; a null ParameterValue leaves the
                // parameter unsupplied and the call ends in -1.
                SqlParameter p4 = new SqlParameter("@ParameterValue", SqlDbType.NVarChar);
                p4.Direction = ParameterDirection.Input;
                p4.Value = ParameterValue;
                cmd.Parameters.Add(p4);

                SqlParameter returnValueParam = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                returnValueParam.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();

                returnValue = System.Convert.ToInt64(returnValueParam.Value);
            }
            catch (Exception ex)
            {
                returnValue = -1; /*error*/
                // Update logs under its own method name, so log entries keep Add and Update apart
                // even though both reach the same procedure.
                string strErrorMessage = "WELBERIA.UserConfiguration.Update(" + UserID.ToString() + ", " +
                                                                              ComponentID.ToString() + ", " +
                                                                              ParameterID.ToString() +
                                                                              ")";
                ExceptionLog.AddExceptionLog(ex, strErrorMessage);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            return returnValue;

        }

        /// <summary>
        /// Remove a user parameter configuration.
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="ComponentID"></param>
        /// <param name="ParameterID"></param>
        /// <returns></returns>
        public long Remove(long UserID, long ComponentID, long ParameterID)
        {
            SqlConnection conn = null;
            long returnValue = 0;

            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);

                conn.Open();

                SqlCommand cmd = new SqlCommand();

                cmd.Connection = conn;
                // All three keys are sent, unlike GetAll, which takes only UserID; which rows are
                // deleted is decided by the procedure.
                cmd.CommandText = @"dbo.udp_UserConfiguration_Delete";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter p1 = new SqlParameter("@UserID", SqlDbType.BigInt);
                p1.Direction = ParameterDirection.Input;
                p1.Value = UserID;
                cmd.Parameters.Add(p1);
                SqlParameter p2 = new SqlParameter("@ComponentID", SqlDbType.BigInt);
                p2.Direction = ParameterDirection.Input;
                p2.Value = ComponentID;
                cmd.Parameters.Add(p2);
                SqlParameter p3 = new SqlParameter("@ParameterID", SqlDbType.BigInt);
                p3.Direction = ParameterDirection.Input;
                p3.Value = ParameterID;
                cmd.Parameters.Add(p3);

                SqlParameter returnValueParam = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                returnValueParam.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();

                // A procedure with no RETURN statement gives 0, which cannot be told apart from a
                // return of zero.
                returnValue = System.Convert.ToInt64(returnValueParam.Value);
            }
            catch (Exception ex)
            {
                // -1 marks a failed call on the client side; a value returned by the procedure
                // passes through unchanged, so a procedure that itself returns -1 looks the same
                // to the caller.
                returnValue = -1; /*error*/
                string strErrorMessage = "WELBERIA.UserConfiguration.Remove(" + UserID.ToString() + ", " +
                                                                              ComponentID.ToString() + ", " +
                                                                              ParameterID.ToString() +
                                                                              ")";
                ExceptionLog.AddExceptionLog(ex, strErrorMessage);
            }
            finally
            {
                // The finally block releases the connection even after the catch has run, so a
                // failed remove still closes its connection.
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            return returnValue;

        }

    }
}
