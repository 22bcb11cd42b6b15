/*
 * Wraps five job stored procedures, two of the methods sharing one upsert, and turns each call
 * into either a DataTable or a long status. The three read methods build a command, give it to a
 * SqlDataAdapter and return the filled "Jobs" table. The three write methods run ExecuteNonQuery
 * and read the procedure's RETURN status through a ReturnValue parameter. AddJob and UpdateJob
 * both call dbo.udp_Job_Upsert with the same six inputs plus an @InsertedID output, and only
 * AddJob reads that output back. The class has no fields, so its methods share no state and can be
 * called in any order.
 */
using System;

namespace WELBERIA
{
    /// <summary>
    /// Reads, adds, updates and removes customer jobs. Each method opens and closes its own
    /// connection and logs any exception instead of throwing it.
    /// </summary>
    public class Job
    {
        /// <summary>
        /// Lists the jobs of one customer through dbo.udp_Job_List. On error the call logs and may
        /// return null.
        /// </summary>
        public System.Data.DataTable GetAllJobs(long CustomerID)
        {
            // Declared outside the try so the finally block can reach it. It stays null if the
            // constructor throws, which is why finally checks it before closing.
            System.Data.SqlClient.SqlConnection conn = null;
            // This stays null only when the failure comes before the table is created below. If
            // Fill throws after that, the catch does not reset dt, so the caller gets the table as
            // it stood, empty or partly filled. A non-null result therefore does not by itself
            // prove success.
            System.Data.DataTable dt = null;

            try
            {
                // Each call builds its own connection from the configured string, and none is kept
                // between calls.
                conn = new System.Data.SqlClient.SqlConnection(Configuration.SQLDatabaseConnection);
                // If Open throws, conn is already assigned, so the finally block still closes and
                // disposes it.
                conn.Open();

                System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter();
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand();

                command.Connection = conn;
                command.CommandText = "dbo.udp_Job_List";
                // With StoredProcedure the CommandText is taken as a procedure name and parameters
                // are bound by name, so the "@CustomerID" spelling must match the procedure.
                command.CommandType = System.Data.CommandType.StoredProcedure;

                // BigInt matches the 64-bit long argument, so any CustomerID value is passed
                // without narrowing.
                System.Data.SqlClient.SqlParameter CustomerIDParameter = new System.Data.SqlClient.SqlParameter("@CustomerID", System.Data.SqlDbType.BigInt);
                CustomerIDParameter.Direction = System.Data.ParameterDirection.Input;
                CustomerIDParameter.Value = CustomerID;
                command.Parameters.Add(CustomerIDParameter);

                // The adapter uses this command as its SelectCommand. Fill runs it on the already
                // open connection and leaves that connection open, so the finally block is what
                // closes it.
                adapter = new System.Data.SqlClient.SqlDataAdapter(command);

                dt = new System.Data.DataTable("Jobs");
                // Fill creates the columns from the result set and adds one row per record. A
                // query with zero matches gives a table with no rows, not null.
                adapter.Fill(dt);
            }
            catch (System.Exception exLog)
            {
                // The log text names the method and its argument, for example
                // "WELBERIA.Job.GetAllJobs(42)" for customer 42.
                string strExceptionComment = "WELBERIA.Job.GetAllJobs(" + CustomerID.ToString() + ")";
                // The exception is logged and not rethrown, so the caller learns of the failure
                // only through the returned value.
                ExceptionLog.AddExceptionLog(exLog, strExceptionComment);
            }
            finally
            {
                // Close runs before Dispose. Both calls are guarded because conn is still null
                // when the constructor itself threw.
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            return dt;
        }

        /// <summary>
        /// Returns the rows for one job ID from dbo.udp_Job_Select. On error the call logs and may
        /// return null.
        /// </summary>
        public System.Data.DataTable GetJob(long JobID)
        {
            System.Data.SqlClient.SqlConnection conn = null;
            System.Data.DataTable dt = null;

            try
            {
                conn = new System.Data.SqlClient.SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter();
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand();

                command.Connection = conn;
                command.CommandText = "dbo.udp_Job_Select";
                command.CommandType = System.Data.CommandType.StoredProcedure;

                System.Data.SqlClient.SqlParameter JobIDParameter = new System.Data.SqlClient.SqlParameter("@JobID", System.Data.SqlDbType.BigInt);
                JobIDParameter.Direction = System.Data.ParameterDirection.Input;
                // The JobID goes through unchanged. An ID with no rows yields an empty "Jobs"
                // table, not null.
                JobIDParameter.Value = JobID;
                command.Parameters.Add(JobIDParameter);

                adapter = new System.Data.SqlClient.SqlDataAdapter(command);

                // The table gets the same "Jobs" name as in the other read methods, so callers can
                // treat all three results alike.
                dt = new System.Data.DataTable("Jobs");
                adapter.Fill(dt);
            }
            catch (System.Exception exLog)
            {
                // The failing JobID is written into the log text, for example
                // "WELBERIA.Job.GetJob(57)".
                string strExceptionComment = "WELBERIA.Job.GetJob(" + JobID.ToString() + ")";
                ExceptionLog.AddExceptionLog(exLog, strExceptionComment);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            return dt;
        }

        /// <summary>
        /// Finds a customer's jobs by name, scoped by CustomerID, through
        /// dbo.udp_Job_Select_ByName. On error the call logs and may return null.
        /// </summary>
        public System.Data.DataTable Find(long CustomerID, string JobName)
        {
            System.Data.SqlClient.SqlConnection conn = null;
            System.Data.DataTable dt = null;

            try
            {
                conn = new System.Data.SqlClient.SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter();
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand();

                command.Connection = conn;
                command.CommandText = "dbo.udp_Job_Select_ByName";
                command.CommandType = System.Data.CommandType.StoredProcedure;

                System.Data.SqlClient.SqlParameter CustomerIDParameter = new System.Data.SqlClient.SqlParameter("@CustomerID", System.Data.SqlDbType.BigInt);
                CustomerIDParameter.Direction = System.Data.ParameterDirection.Input;
                CustomerIDParameter.Value = CustomerID;
                command.Parameters.Add(CustomerIDParameter);

                // No size is set on this NVarChar parameter, so SqlClient takes the size from the
                // string value. A null JobName is left as null rather than DBNull.Value, and a
                // parameter whose Value is null is not sent. The procedure then either uses its
                // default for @JobName or fails, and that failure is logged.
                System.Data.SqlClient.SqlParameter JobNameParameter = new System.Data.SqlClient.SqlParameter("@JobName", System.Data.SqlDbType.NVarChar);
                JobNameParameter.Direction = System.Data.ParameterDirection.Input;
                JobNameParameter.Value = JobName;
                command.Parameters.Add(JobNameParameter);

                adapter = new System.Data.SqlClient.SqlDataAdapter(command);

                dt = new System.Data.DataTable("Jobs");
                adapter.Fill(dt);
            }
            catch (System.Exception exLog)
            {
                // JobName is joined in as it is. A name "Pump A" for customer 7 logs
                // "WELBERIA.Job.Find(7, Pump A)", and a null name leaves the text after the comma
                // empty.
                string strExceptionComment = "WELBERIA.Job.Find(" + CustomerID.ToString() + ", " + JobName + ")";
                ExceptionLog.AddExceptionLog(exLog, strExceptionComment);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            return dt;
        }

        /// <summary>
        /// Creates a job through dbo.udp_Job_Upsert. Returns the procedure's return value, or -1
        /// after a logged exception. JobID receives the new ID and stays 0 on failure.
        /// </summary>
        public long AddJob(long CustomerID, string JobName, string JobDesc, bool JobEnable, int JobType, out long JobID)
        {
            System.Data.SqlClient.SqlConnection conn = null;
            // An out argument must be assigned before any return. Setting it first means JobID
            // reads 0 whenever the method fails before the output is read.
            JobID = 0;
            // This holds the procedure's RETURN status. It keeps 0 until execution completes and
            // becomes -1 in the catch.
            long lngInsertedCount = 0;

            try
            {
                conn = new System.Data.SqlClient.SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand();
                command.Connection = conn;
                command.CommandText = "dbo.udp_Job_Upsert";
                command.CommandType = System.Data.CommandType.StoredProcedure;

                System.Data.SqlClient.SqlParameter JobIDParameter = new System.Data.SqlClient.SqlParameter("@JobID", System.Data.SqlDbType.BigInt);
                JobIDParameter.Direction = System.Data.ParameterDirection.Input;
                // The ID is always sent as 0 here. UpdateJob calls the same procedure with a real
                // ID, so the value of @JobID is what separates the two calls.
                JobIDParameter.Value = 0;
                command.Parameters.Add(JobIDParameter);

                System.Data.SqlClient.SqlParameter CustomerIDParameter = new System.Data.SqlClient.SqlParameter("@CustomerID", System.Data.SqlDbType.BigInt);
                CustomerIDParameter.Direction = System.Data.ParameterDirection.Input;
                CustomerIDParameter.Value = CustomerID;
                command.Parameters.Add(CustomerIDParameter);

                System.Data.SqlClient.SqlParameter JobName1Parameter = new System.Data.SqlClient.SqlParameter("@JobName", System.Data.SqlDbType.NVarChar);
                JobName1Parameter.Direction = System.Data.ParameterDirection.Input;
                // JobName and JobDesc are passed as given. As in Find, a null value is not
                // converted to DBNull.Value.
                JobName1Parameter.Value = JobName;
                command.Parameters.Add(JobName1Parameter);

                System.Data.SqlClient.SqlParameter JobDescParameter = new System.Data.SqlClient.SqlParameter("@JobDesc", System.Data.SqlDbType.NVarChar);
                JobDescParameter.Direction = System.Data.ParameterDirection.Input;
                JobDescParameter.Value = JobDesc;
                command.Parameters.Add(JobDescParameter);

                System.Data.SqlClient.SqlParameter JobEnableParameter = new System.Data.SqlClient.SqlParameter("@JobEnable", System.Data.SqlDbType.Bit);
                JobEnableParameter.Direction = System.Data.ParameterDirection.Input;
                // The bool is sent as a Bit, so true arrives as 1 and false as 0.
                JobEnableParameter.Value = JobEnable;
                command.Parameters.Add(JobEnableParameter);

                System.Data.SqlClient.SqlParameter JobTypeParameter = new System.Data.SqlClient.SqlParameter("@JobType", System.Data.SqlDbType.Int);
                JobTypeParameter.Direction = System.Data.ParameterDirection.Input;
                JobTypeParameter.Value = JobType;
                command.Parameters.Add(JobTypeParameter);

                System.Data.SqlClient.SqlParameter InsertedIDParameter = new System.Data.SqlClient.SqlParameter("@InsertedID", System.Data.SqlDbType.BigInt);
                // No value is set for this output. ADO.NET fills it when the command completes,
                // and the code reads it back by name after execution.
                InsertedIDParameter.Direction = System.Data.ParameterDirection.Output;
                command.Parameters.Add(InsertedIDParameter);

                // The name given to a ReturnValue parameter is not matched against the procedure.
                // Only its Direction makes it receive the RETURN status.
                System.Data.SqlClient.SqlParameter parInsertCount = command.Parameters.Add("@ReturnValue", System.Data.SqlDbType.BigInt);
                parInsertCount.Direction = System.Data.ParameterDirection.ReturnValue;

                // ExecuteNonQuery's own affected-row count is discarded. The result of this method
                // comes only from the output and return parameters read next.
                command.ExecuteNonQuery();
                // This goes through ToString like Module.Add. A DBNull output becomes an empty
                // string, the conversion throws, and the method returns -1 with JobID still 0.
                JobID = System.Convert.ToInt64(command.Parameters["@InsertedID"].Value.ToString());

                // This line runs after JobID is read, so a failed JobID conversion jumps to the
                // catch first and the method returns -1. For example, RETURN 1 with @InsertedID 57
                // gives JobID 57 and a result of 1.
                lngInsertedCount = System.Convert.ToInt64(parInsertCount.Value);
            }
            catch (System.Exception exLog)
            {
                // The -1 covers both a failed call and a failed read of the output. A call whose
                // procedure already ran can therefore still be reported as -1 with JobID 0.
                lngInsertedCount = -1;
                // Every argument is written to the log text. A null JobName or JobDesc adds
                // nothing to the string.
                string strExceptionComment = "WELBERIA.Job.AddJob(" + CustomerID.ToString() + ", " + JobName + ", " + JobDesc + ", " + JobEnable.ToString() + ", " + JobType.ToString() + ")";
                ExceptionLog.AddExceptionLog(exLog, strExceptionComment);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            // This returns whatever the procedure returned. A SQL Server procedure without an
            // explicit RETURN yields 0, which is also the starting value here, so 0 alone does not
            // show that the procedure ran.
            return lngInsertedCount;
        }

        /// <summary>
        /// Updates an existing job through the same upsert procedure as AddJob, passing the
        /// caller's JobID. Returns the procedure's return value, or -1 after a logged exception.
        /// </summary>
        public long UpdateJob(Int64 JobID, Int64 CustomerID, string JobName, string JobDesc, bool JobEnable, int JobType)
        {
            System.Data.SqlClient.SqlConnection conn = null;
            // Starts at 0 and then receives either the procedure's RETURN status or -1 from the
            // catch.
            long lngInsertedCount = 0;

            try
            {
                conn = new System.Data.SqlClient.SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand();
                command.Connection = conn;
                command.CommandText = "dbo.udp_Job_Upsert";
                command.CommandType = System.Data.CommandType.StoredProcedure;

                System.Data.SqlClient.SqlParameter JobIDParameter = new System.Data.SqlClient.SqlParameter("@JobID", System.Data.SqlDbType.BigInt);
                JobIDParameter.Direction = System.Data.ParameterDirection.Input;
                // The caller's JobID goes to the upsert exactly as given. This method adds no
                // check that it is non-zero.
                JobIDParameter.Value = JobID;
                command.Parameters.Add(JobIDParameter);

                System.Data.SqlClient.SqlParameter CustomerIDParameter = new System.Data.SqlClient.SqlParameter("@CustomerID", System.Data.SqlDbType.BigInt);
                CustomerIDParameter.Direction = System.Data.ParameterDirection.Input;
                CustomerIDParameter.Value = CustomerID;
                command.Parameters.Add(CustomerIDParameter);

                System.Data.SqlClient.SqlParameter JobName1Parameter = new System.Data.SqlClient.SqlParameter("@JobName", System.Data.SqlDbType.NVarChar);
                JobName1Parameter.Direction = System.Data.ParameterDirection.Input;
                JobName1Parameter.Value = JobName;
                command.Parameters.Add(JobName1Parameter);

                System.Data.SqlClient.SqlParameter JobDescParameter = new System.Data.SqlClient.SqlParameter("@JobDesc", System.Data.SqlDbType.NVarChar);
                JobDescParameter.Direction = System.Data.ParameterDirection.Input;
                JobDescParameter.Value = JobDesc;
                command.Parameters.Add(JobDescParameter);

                System.Data.SqlClient.SqlParameter JobEnableParameter = new System.Data.SqlClient.SqlParameter("@JobEnable", System.Data.SqlDbType.Bit);
                JobEnableParameter.Direction = System.Data.ParameterDirection.Input;
                JobEnableParameter.Value = JobEnable;
                command.Parameters.Add(JobEnableParameter);

                System.Data.SqlClient.SqlParameter JobTypeParameter = new System.Data.SqlClient.SqlParameter("@JobType", System.Data.SqlDbType.Int);
                JobTypeParameter.Direction = System.Data.ParameterDirection.Input;
                JobTypeParameter.Value = JobType;
                command.Parameters.Add(JobTypeParameter);

                // The procedure's signature has this output parameter, so it is declared here as
                // well. It is not read after the update.
                System.Data.SqlClient.SqlParameter InsertedIDParameter = new System.Data.SqlClient.SqlParameter("@InsertedID", System.Data.SqlDbType.BigInt);
                InsertedIDParameter.Direction = System.Data.ParameterDirection.Output;
                command.Parameters.Add(InsertedIDParameter);

                System.Data.SqlClient.SqlParameter parInsertCount = command.Parameters.Add("@ReturnValue", System.Data.SqlDbType.BigInt);
                parInsertCount.Direction = System.Data.ParameterDirection.ReturnValue;

                command.ExecuteNonQuery();
                lngInsertedCount = System.Convert.ToInt64(parInsertCount.Value);
            }
            catch (System.Exception exLog)
            {
                lngInsertedCount = -1;
                // The log text repeats all six arguments in call order, for example
                // "WELBERIA.Job.UpdateJob(57, 7, Pump A, , True, 2)" when JobDesc is null.
                string strExceptionComment = "WELBERIA.Job.UpdateJob(" + JobID.ToString() + ", " + CustomerID.ToString() + ", " + JobName + ", " + JobDesc + ", " + JobEnable.ToString() + ", " + JobType.ToString() + ")";
                ExceptionLog.AddExceptionLog(exLog, strExceptionComment);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            return lngInsertedCount;
        }

        /// <summary>
        /// Deletes one job through dbo.udp_Job_Delete. Returns the procedure's return value, or -1
        /// after a logged exception.
        /// </summary>
        public long RemoveJob(Int64 JobID)
        {
            System.Data.SqlClient.SqlConnection conn = null;
            // Holds the delete procedure's RETURN status. It stays 0 until the call completes and
            // becomes -1 in the catch.
            long lngInsertedCount = 0;

            try
            {
                conn = new System.Data.SqlClient.SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand();
                command.Connection = conn;
                command.CommandText = "dbo.udp_Job_Delete";
                command.CommandType = System.Data.CommandType.StoredProcedure;

                System.Data.SqlClient.SqlParameter JobIDParameter = new System.Data.SqlClient.SqlParameter("@JobID", System.Data.SqlDbType.BigInt);
                JobIDParameter.Direction = System.Data.ParameterDirection.Input;
                // Only the ID is sent. Which rows go with it is decided by dbo.udp_Job_Delete, not
                // here.
                JobIDParameter.Value = JobID;
                command.Parameters.Add(JobIDParameter);

                System.Data.SqlClient.SqlParameter parInsertCount = command.Parameters.Add("@ReturnValue", System.Data.SqlDbType.BigInt);
                parInsertCount.Direction = System.Data.ParameterDirection.ReturnValue;

                // The count of affected rows that ExecuteNonQuery returns is dropped, so the
                // caller sees only the RETURN status.
                command.ExecuteNonQuery();
                lngInsertedCount = System.Convert.ToInt64(parInsertCount.Value);
            }
            catch (System.Exception exLog)
            {
                lngInsertedCount = -1;
                // The log text carries the JobID, for example "WELBERIA.Job.RemoveJob(57)".
                string strExceptionComment = "WELBERIA.Job.RemoveJob(" + JobID.ToString() + ")";
                ExceptionLog.AddExceptionLog(exLog, strExceptionComment);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            // A result of -1 means an exception was logged, and any other value is the procedure's
            // RETURN status passed through.
            return lngInsertedCount;
        }
    }
}
