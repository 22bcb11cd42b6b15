/*
 * Reads and writes task trigger rows in SQL Server through stored procedures. Reads return
 * DataTables and writes return Int64 status codes. Add, Update and Remove each come in two forms.
 * The public form opens its own connection and transaction, calls the matching overload that takes
 * a connection and transaction, and commits. That overload only builds and runs the command, so a
 * caller can include it in a wider transaction. Most errors are caught rather than thrown: reads
 * return null or a partly filled table, and writes return -1 or -2. Each caught error is logged
 * through ExceptionLog.AddExceptionLog with a text form of the call's arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace WELBERIA
{
    /// <summary>
    /// Holds no fields, so every call depends only on its arguments,
    /// Configuration.SQLDatabaseConnection and, for the inner overloads, the connection and
    /// transaction the caller passes in.
    /// </summary>
    public class TaskTrigger
    {
        /// <summary>
        /// This method will be called to get a list of ITEMS
        /// </summary>
        public DataTable GetAll(Int64 JobTaskID)
        {
            // Setup Database Requirements
            SqlConnection myConnection = null;
            // Stays null if opening the connection or building the command fails, so null means
            // the failure came before the table existed; a table with no rows means the query
            // matched nothing or Fill failed part way.
            DataTable results = null;
            try
            {
                // Open Database Connection
                myConnection = new SqlConnection(Configuration.SQLDatabaseConnection);
                // The connection is opened here, so Fill below finds it open and leaves it open;
                // only the finally block closes it.
                myConnection.Open();

                // Create command
                SqlCommand myCommand = new SqlCommand();
                myCommand.Connection = myConnection;
                // With CommandType.StoredProcedure the text is only the procedure name, and
                // parameters are matched by name, so each name added below must match a parameter
                // the procedure declares.
                myCommand.CommandText = "dbo.udp_TaskTrigger_List";
                myCommand.CommandType = CommandType.StoredProcedure;
                // The ID is bound as a typed BigInt input rather than joined into the command
                // text.
                SqlParameter Param12 = new SqlParameter("@JobTaskID", SqlDbType.BigInt);
                Param12.Direction = ParameterDirection.Input;
                Param12.Value = JobTaskID;
                myCommand.Parameters.Add(Param12);

                // Create an adapter
                SqlDataAdapter myAdapter = new SqlDataAdapter(myCommand);

                // Execute
                results = new DataTable("TaskTriggers");
                // Fill copies every row the procedure returns into the table; a job task with no
                // matching rows gives a table with zero rows, not null.
                myAdapter.Fill(results);
            }
            catch (Exception err)
            {
                // The error is logged rather than rethrown, so control reaches the return below
                // with results null or partly filled, and callers must allow for both.
                String Paramaters = "WELBERIA.TaskTrigger.GetAll(" + JobTaskID.ToString() + ")";
                ExceptionLog.AddExceptionLog(err, Paramaters);
            }
            finally
            {
                // Close the connection
                if (myConnection != null) myConnection.Close();
                // Runs whether or not the query failed; the null checks cover the case where the
                // SqlConnection constructor itself threw and myConnection was never assigned.
                if (myConnection != null) myConnection.Dispose();
            }
            // Return
            return results;
        }


        /// <summary>
        /// This method will be called to get a single ITEM
        /// </summary>
        public DataTable Get(Int64 TaskTriggerID)
        {
            // Setup Database Requirements
            SqlConnection myConnection = null;
            // Same contract as GetAll: null only when the failure happens before this table is
            // created.
            DataTable results = null;
            try
            {
                // Open Database Connection
                myConnection = new SqlConnection(Configuration.SQLDatabaseConnection);
                myConnection.Open();

                // Create command
                SqlCommand myCommand = new SqlCommand();
                myCommand.Connection = myConnection;
                // Even for a single ID the result is a DataTable, so the caller reads the row from
                // Rows and must handle a table that holds none.
                myCommand.CommandText = "dbo.udp_TaskTrigger_Select";
                myCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter Param11 = new SqlParameter("@TaskTriggerID", SqlDbType.BigInt);
                Param11.Direction = ParameterDirection.Input;
                Param11.Value = TaskTriggerID;
                myCommand.Parameters.Add(Param11);

                // Create an adapter
                SqlDataAdapter myAdapter = new SqlDataAdapter(myCommand);

                // Execute
                results = new DataTable("TaskTriggers");
                // Named TaskTriggers like the table from GetAll, so both reads hand back tables of
                // the same name.
                myAdapter.Fill(results);
            }
            catch (Exception err)
            {
                // The requested ID goes into the log text so the entry can be tied to the row that
                // was asked for.
                String Paramaters = "WELBERIA.TaskTrigger.Get(" + TaskTriggerID.ToString() + ")";
                ExceptionLog.AddExceptionLog(err, Paramaters);
            }
            finally
            {
                // Close the connection
                if (myConnection != null) myConnection.Close();
                if (myConnection != null) myConnection.Dispose();
            }
            // Return
            return results;
        }

        /// <summary>
        /// This method will be called to add a new row to the database.
        /// </summary>
        public Int64 Add(
                    Int64 JobTaskID,
                    String TaskTriggerName,
                    String TaskTriggerDesc,
                    Boolean TaskTriggerEnable,
                    DateTime TaskTriggerStartDateTime,
                    Int32 TaskTriggerTimeIntervalType,
                    Int32 TaskTriggerTimeIntervalRecurrence,
                    Int32 TaskTriggerTimeIntervalOffset,
                    Int32 TaskTriggerHOD,
                    Int32 TaskTriggerDOW,
                    Int32 TaskTriggerWOM,
                    Int32 TaskTriggerDOM,
                    Int32 TaskTriggerMOY,
                    DateTime? TaskTriggerStopDateTime,
                    DateTime? TaskTriggerLastRunDateTime,
                    out Int64 TaskTriggerID)
        {
            // Create new DB Connection
            SqlConnection myConnection = null;
            // Stays null if Open throws, which is why the rollback in the SQL catch below is
            // guarded.
            SqlTransaction myTransaction = null;
            // New ID
            TaskTriggerID = 0;
            // Holds the inner Add's result unless a catch below replaces it: -2 for a
            // SqlException, -1 for any other exception.
            Int64 result = 0;

            try
            {
                // Open the connection to the DB.
                myConnection = new SqlConnection(Configuration.SQLDatabaseConnection);
                // If Open fails with a SqlException, the catch returns -2 and skips the rollback,
                // since no transaction exists yet.
                myConnection.Open();
                // The inner Add catches its own exceptions and returns -1 instead of rethrowing,
                // so a failed procedure call still reaches Commit; the catch blocks here see only
                // errors from Open, BeginTransaction and Commit.
                myTransaction = myConnection.BeginTransaction();

                // Add the item
                result = Add(myConnection, myTransaction, JobTaskID, TaskTriggerName, TaskTriggerDesc, TaskTriggerEnable, TaskTriggerStartDateTime, TaskTriggerTimeIntervalType, TaskTriggerTimeIntervalRecurrence, TaskTriggerTimeIntervalOffset, TaskTriggerHOD, TaskTriggerDOW, TaskTriggerWOM, TaskTriggerDOM, TaskTriggerMOY, TaskTriggerStopDateTime, TaskTriggerLastRunDateTime, out TaskTriggerID);
                
                // Commit
                myTransaction.Commit();
            }
            catch (SqlException sqlErr)
            {
                // Rollback
                if (myTransaction != null) { myTransaction.Rollback(); }

                // Set response
                result = -2;

                // Storre error in QueringDB
                String Stop = "NULL"; if (TaskTriggerStopDateTime != null) { Stop = TaskTriggerStopDateTime.ToString(); }
                // A missing date is logged as the literal NULL; for example, a null stop date and
                // a set last-run time end the text with ", NULL, " followed by the formatted
                // last-run time and ")".
                String LastRun = "NULL"; if (TaskTriggerLastRunDateTime != null) { LastRun = TaskTriggerLastRunDateTime.ToString(); }

                // Arguments appear in the method's parameter order, ending with the two formatted
                // dates; the out TaskTriggerID is not included.
                String Paramaters = "WELBERIA.TaskTrigger.Add(" + JobTaskID.ToString() + ", " + TaskTriggerName + ", " + TaskTriggerDesc + ", " + TaskTriggerEnable.ToString() + ", " + TaskTriggerStartDateTime.ToString() + ", " + TaskTriggerTimeIntervalType.ToString() + ", " + TaskTriggerTimeIntervalRecurrence.ToString() + ", " + TaskTriggerTimeIntervalOffset.ToString() + ", " + TaskTriggerHOD.ToString() + ", " + TaskTriggerDOW.ToString() + ", " + TaskTriggerWOM.ToString() + ", " + TaskTriggerDOM.ToString() + ", " + TaskTriggerMOY.ToString() + ", " + Stop + ", " + LastRun + ")";
                // TaskTriggerID is not reset on this path: if Commit throws after the inner Add
                // stored, say, 42, the caller gets -2 with TaskTriggerID still 42.
                ExceptionLog.AddExceptionLog(sqlErr, Paramaters);
            }
            catch (Exception err)
            {
                // Set response
                result = -1;

                // Storre error in QueringDB
                String Stop = "NULL"; if (TaskTriggerStopDateTime != null) { Stop = TaskTriggerStopDateTime.ToString(); }
                // This branch handles non-SQL errors and makes no rollback call before returning
                // -1.
                String LastRun = "NULL"; if (TaskTriggerLastRunDateTime != null) { LastRun = TaskTriggerLastRunDateTime.ToString(); }

                // Same text as the SQL branch, so the two cases differ in the log only by the
                // exception recorded, and to the caller only by -1 versus -2.
                String Paramaters = "WELBERIA.TaskTrigger.Add(" + JobTaskID.ToString() + ", " + TaskTriggerName + ", " + TaskTriggerDesc + ", " + TaskTriggerEnable.ToString() + ", " + TaskTriggerStartDateTime.ToString() + ", " + TaskTriggerTimeIntervalType.ToString() + ", " + TaskTriggerTimeIntervalRecurrence.ToString() + ", " + TaskTriggerTimeIntervalOffset.ToString() + ", " + TaskTriggerHOD.ToString() + ", " + TaskTriggerDOW.ToString() + ", " + TaskTriggerWOM.ToString() + ", " + TaskTriggerDOM.ToString() + ", " + TaskTriggerMOY.ToString() + ", " + Stop + ", " + LastRun + ")";
                ExceptionLog.AddExceptionLog(err, Paramaters);
            }
            finally
            {
                // Close Connection.
                if (myConnection != null) myConnection.Close();
                // Runs for all outcomes: committed, rolled back, or failed before a transaction
                // existed.
                if (myConnection != null) myConnection.Dispose();
            }

            // Results
            return result;
        }

        /// <summary>
        /// This method will be called to add a new row to the database.
        /// </summary>
        public Int64 Add(
                    SqlConnection conn, SqlTransaction transaction, 
                    Int64 JobTaskID,
                    String TaskTriggerName,
                    String TaskTriggerDesc,
                    Boolean TaskTriggerEnable,
                    DateTime TaskTriggerStartDateTime,
                    Int32 TaskTriggerTimeIntervalType,
                    Int32 TaskTriggerTimeIntervalRecurrence,
                    Int32 TaskTriggerTimeIntervalOffset,
                    Int32 TaskTriggerHOD,
                    Int32 TaskTriggerDOW,
                    Int32 TaskTriggerWOM,
                    Int32 TaskTriggerDOM,
                    Int32 TaskTriggerMOY,
                    DateTime? TaskTriggerStopDateTime,
                    DateTime? TaskTriggerLastRunDateTime,
                    out Int64 TaskTriggerID)
        {
            // ID
            TaskTriggerID = 0;
            // Becomes -1 on any exception; otherwise it takes the procedure's return status, which
            // is read after ExecuteNonQuery.
            Int64 result = 0;

            // Add
            try
            {
                // Add Code
                SqlCommand myCommand = new SqlCommand();
                // The caller owns conn and transaction: this overload never opens, commits, rolls
                // back or closes them, so it can be one step of a larger unit of work.
                myCommand.Connection = conn;
                // SqlClient will not run a command on a connection that has a pending local
                // transaction unless the command is enlisted in it, so this assignment is required
                // whenever the caller passes a transaction.
                myCommand.Transaction = transaction;
                // Setup Command
                myCommand.CommandText = "dbo.udp_TaskTrigger_Upsert";
                // Add and Update both call this procedure; the two overloads differ only in the
                // value bound to @TaskTriggerID.
                myCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter Param11 = new SqlParameter("@TaskTriggerID", SqlDbType.BigInt);
                Param11.Direction = ParameterDirection.Input;
                // Add always sends 0 here, while Update sends the caller's ID; the new row's ID
                // comes back through @InsertedID instead.
                Param11.Value = 0;
                myCommand.Parameters.Add(Param11);
                SqlParameter Param12 = new SqlParameter("@JobTaskID", SqlDbType.BigInt);
                Param12.Direction = ParameterDirection.Input;
                Param12.Value = JobTaskID;
                myCommand.Parameters.Add(Param12);
                // NVarChar is declared without a size, so SqlClient takes the size from the value
                // bound to it.
                SqlParameter Param13 = new SqlParameter("@TaskTriggerName", SqlDbType.NVarChar);
                Param13.Direction = ParameterDirection.Input;
                // A null name is assigned as null, not converted to DBNull.Value the way the two
                // optional dates are below.
                Param13.Value = TaskTriggerName;
                myCommand.Parameters.Add(Param13);
                SqlParameter Param14 = new SqlParameter("@TaskTriggerDesc", SqlDbType.NVarChar);
                Param14.Direction = ParameterDirection.Input;
                Param14.Value = TaskTriggerDesc;
                myCommand.Parameters.Add(Param14);
                // Bit carries the Boolean as 1 for true and 0 for false.
                SqlParameter Param15 = new SqlParameter("@TaskTriggerEnable", SqlDbType.Bit);
                Param15.Direction = ParameterDirection.Input;
                Param15.Value = TaskTriggerEnable;
                myCommand.Parameters.Add(Param15);
                // SqlDbType.DateTime covers a narrower range than .NET DateTime, so a value such
                // as DateTime.MinValue fails at execution and the catch below turns that into -1.
                SqlParameter Param16 = new SqlParameter("@TaskTriggerStartDateTime", SqlDbType.DateTime);
                Param16.Direction = ParameterDirection.Input;
                Param16.Value = TaskTriggerStartDateTime;
                myCommand.Parameters.Add(Param16);
                // This and the following Int fields are passed through with no range checks in
                // this method.
                SqlParameter Param17 = new SqlParameter("@TaskTriggerTimeIntervalType", SqlDbType.Int);
                Param17.Direction = ParameterDirection.Input;
                Param17.Value = TaskTriggerTimeIntervalType;
                myCommand.Parameters.Add(Param17);
                SqlParameter Param18 = new SqlParameter("@TaskTriggerTimeIntervalRecurrence", SqlDbType.Int);
                Param18.Direction = ParameterDirection.Input;
                Param18.Value = TaskTriggerTimeIntervalRecurrence;
                myCommand.Parameters.Add(Param18);
                SqlParameter Param19 = new SqlParameter("@TaskTriggerTimeIntervalOffset", SqlDbType.Int);
                Param19.Direction = ParameterDirection.Input;
                Param19.Value = TaskTriggerTimeIntervalOffset;
                myCommand.Parameters.Add(Param19);
                SqlParameter Param20 = new SqlParameter("@TaskTriggerHOD", SqlDbType.Int);
                Param20.Direction = ParameterDirection.Input;
                Param20.Value = TaskTriggerHOD;
                myCommand.Parameters.Add(Param20);
                SqlParameter Param21 = new SqlParameter("@TaskTriggerDOW", SqlDbType.Int);
                Param21.Direction = ParameterDirection.Input;
                Param21.Value = TaskTriggerDOW;
                myCommand.Parameters.Add(Param21);
                SqlParameter Param22 = new SqlParameter("@TaskTriggerWOM", SqlDbType.Int);
                Param22.Direction = ParameterDirection.Input;
                Param22.Value = TaskTriggerWOM;
                myCommand.Parameters.Add(Param22);
                SqlParameter Param23 = new SqlParameter("@TaskTriggerDOM", SqlDbType.Int);
                Param23.Direction = ParameterDirection.Input;
                Param23.Value = TaskTriggerDOM;
                myCommand.Parameters.Add(Param23);
                SqlParameter Param24 = new SqlParameter("@TaskTriggerMOY", SqlDbType.Int);
                Param24.Direction = ParameterDirection.Input;
                Param24.Value = TaskTriggerMOY;
                myCommand.Parameters.Add(Param24);
                SqlParameter Param25 = new SqlParameter("@TaskTriggerStopDateTime", SqlDbType.DateTime);
                Param25.Direction = ParameterDirection.Input;
                // Boxing a null DateTime? gives null, so ?? substitutes DBNull.Value and SQL NULL
                // is sent; a set value is sent as the boxed DateTime.
                Param25.Value = (object)TaskTriggerStopDateTime ?? DBNull.Value;
                myCommand.Parameters.Add(Param25);
                SqlParameter Param26 = new SqlParameter("@TaskTriggerLastRunDateTime", SqlDbType.DateTime);
                Param26.Direction = ParameterDirection.Input;
                // Same null handling as the stop date, so a null last-run time is also sent as SQL
                // NULL.
                Param26.Value = (object)TaskTriggerLastRunDateTime ?? DBNull.Value;
                myCommand.Parameters.Add(Param26);

                // Return Value
                SqlParameter Param27 = new SqlParameter("@InsertedID", SqlDbType.BigInt);
                // With Output direction the procedure writes the new ID into this parameter, and
                // its value is only available after the command finishes.
                Param27.Direction = ParameterDirection.Output;
                myCommand.Parameters.Add(Param27);
                // A ReturnValue parameter receives the procedure's RETURN status instead of being
                // sent as an argument, which is why no Value is set on it.
                SqlParameter ReturnValue = myCommand.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                // Parameters must be added before ExecuteNonQuery; a parameter added afterwards
                // would not receive a value.
                ReturnValue.Direction = ParameterDirection.ReturnValue;

                // Execute
                myCommand.ExecuteNonQuery();
                // The ID is read before the return status; if the procedure leaves @InsertedID
                // unset, this conversion throws, the catch returns -1, and TaskTriggerID keeps the
                // 0 set at the top.
                TaskTriggerID = Convert.ToInt64(myCommand.Parameters["@InsertedID"].Value.ToString());

                // Return Value
                result = Convert.ToInt64(ReturnValue.Value);
            }
            catch (Exception err)
            {
                // Any failure, SQL or not, gives -1 here; this overload has no -2 case and does
                // not rethrow, so its caller learns of errors only from this value and the log.
                result = -1;

                // Storre error in QueringDB
                String Stop = "NULL"; if (TaskTriggerStopDateTime != null) { Stop = TaskTriggerStopDateTime.ToString(); }
                // Logged under the same Add label as the outer overload, so an entry does not show
                // which of the two caught the error.
                String LastRun = "NULL"; if (TaskTriggerLastRunDateTime != null) { LastRun = TaskTriggerLastRunDateTime.ToString(); }

                String Paramaters = "WELBERIA.TaskTrigger.Add(" + JobTaskID.ToString() + ", " + TaskTriggerName + ", " + TaskTriggerDesc + ", " + TaskTriggerEnable.ToString() + ", " + TaskTriggerStartDateTime.ToString() + ", " + TaskTriggerTimeIntervalType.ToString() + ", " + TaskTriggerTimeIntervalRecurrence.ToString() + ", " + TaskTriggerTimeIntervalOffset.ToString() + ", " + TaskTriggerHOD.ToString() + ", " + TaskTriggerDOW.ToString() + ", " + TaskTriggerWOM.ToString() + ", " + TaskTriggerDOM.ToString() + ", " + TaskTriggerMOY.ToString() + ", " + Stop + ", " + LastRun + ")";
                ExceptionLog.AddExceptionLog(err, Paramaters);
            }

            // Record
            return result;
        }

        /// <summary>
        /// Updates an existing trigger in its own transaction by passing every field, not only
        /// changed ones, to the overload that takes a connection, then commits. Returns that
        /// overload's result, -2 on a SqlException here, or -1 on any other exception.
        /// </summary>
        public Int64 Update(Int64 TaskTriggerID,
                    Int64 JobTaskID,
                    String TaskTriggerName,
                    String TaskTriggerDesc,
                    Boolean TaskTriggerEnable,
                    DateTime TaskTriggerStartDateTime,
                    Int32 TaskTriggerTimeIntervalType,
                    Int32 TaskTriggerTimeIntervalRecurrence,
                    Int32 TaskTriggerTimeIntervalOffset,
                    Int32 TaskTriggerHOD,
                    Int32 TaskTriggerDOW,
                    Int32 TaskTriggerWOM,
                    Int32 TaskTriggerDOM,
                    Int32 TaskTriggerMOY,
                    DateTime? TaskTriggerStopDateTime,
                    DateTime? TaskTriggerLastRunDateTime)
        {
            // Create new DB Connection
            SqlConnection myConnection = null;
            // Null until BeginTransaction succeeds, hence the guarded rollback below.
            SqlTransaction myTransaction = null;
            Int64 result = 0;

            // Open, BeginTransaction, the inner Update and Commit all sit in one try, so a failure
            // at any step lands in one of the two catches.
            try
            {
                // Open the connection to the DB.
                myConnection = new SqlConnection(Configuration.SQLDatabaseConnection);
                myConnection.Open();
                // As with Add, the inner Update returns -1 instead of throwing, so a failed
                // procedure call still reaches Commit; only Open, BeginTransaction and Commit
                // failures reach the catch blocks.
                myTransaction = myConnection.BeginTransaction();

                // Update the item
                result = Update(myConnection, myTransaction, TaskTriggerID, JobTaskID, TaskTriggerName, TaskTriggerDesc, TaskTriggerEnable, TaskTriggerStartDateTime, TaskTriggerTimeIntervalType, TaskTriggerTimeIntervalRecurrence, TaskTriggerTimeIntervalOffset, TaskTriggerHOD, TaskTriggerDOW, TaskTriggerWOM, TaskTriggerDOM, TaskTriggerMOY, TaskTriggerStopDateTime, TaskTriggerLastRunDateTime);

                // Commit
                myTransaction.Commit();
            }
            catch (SqlException sqlErr)
            {
                // Rollback
                if (myTransaction != null) { myTransaction.Rollback(); }

                // Set result
                result = -2;

                // Storre error in QueringDB
                String Stop = "NULL"; if (TaskTriggerStopDateTime != null) { Stop = TaskTriggerStopDateTime.ToString(); }
                String LastRun = "NULL"; if (TaskTriggerLastRunDateTime != null) { LastRun = TaskTriggerLastRunDateTime.ToString(); }

                // The ID leads the logged arguments, matching this method's parameter order.
                String Paramaters = "WELBERIA.TaskTrigger.Update(" + TaskTriggerID.ToString() + ", " + JobTaskID.ToString() + ", " + TaskTriggerName + ", " + TaskTriggerDesc + ", " + TaskTriggerEnable.ToString() + ", " + TaskTriggerStartDateTime.ToString() + ", " + TaskTriggerTimeIntervalType.ToString() + ", " + TaskTriggerTimeIntervalRecurrence.ToString() + ", " + TaskTriggerTimeIntervalOffset.ToString() + ", " + TaskTriggerHOD.ToString() + ", " + TaskTriggerDOW.ToString() + ", " + TaskTriggerWOM.ToString() + ", " + TaskTriggerDOM.ToString() + ", " + TaskTriggerMOY.ToString() + ", " + Stop + ", " + LastRun + ")";
                ExceptionLog.AddExceptionLog(sqlErr, Paramaters);
            }
            catch (Exception err)
            {
                // Non-SQL failures return -1 with no rollback call.
                result = -1;

                // Storre error in QueringDB
                String Stop = "NULL"; if (TaskTriggerStopDateTime != null) { Stop = TaskTriggerStopDateTime.ToString(); }
                String LastRun = "NULL"; if (TaskTriggerLastRunDateTime != null) { LastRun = TaskTriggerLastRunDateTime.ToString(); }

                String Paramaters = "WELBERIA.TaskTrigger.Update(" + TaskTriggerID.ToString() + ", " + JobTaskID.ToString() + ", " + TaskTriggerName + ", " + TaskTriggerDesc + ", " + TaskTriggerEnable.ToString() + ", " + TaskTriggerStartDateTime.ToString() + ", " + TaskTriggerTimeIntervalType.ToString() + ", " + TaskTriggerTimeIntervalRecurrence.ToString() + ", " + TaskTriggerTimeIntervalOffset.ToString() + ", " + TaskTriggerHOD.ToString() + ", " + TaskTriggerDOW.ToString() + ", " + TaskTriggerWOM.ToString() + ", " + TaskTriggerDOM.ToString() + ", " + TaskTriggerMOY.ToString() + ", " + Stop + ", " + LastRun + ")";
                ExceptionLog.AddExceptionLog(err, Paramaters);
            }
            finally
            {
                // Close Connection.
                if (myConnection != null) myConnection.Close();
                // Closes the connection whether the update committed, rolled back or never started
                // a transaction.
                if (myConnection != null) myConnection.Dispose();
            }

            // Results
            return result;
        }

        /// <summary>
        /// Runs the upsert procedure with the caller's TaskTriggerID inside the caller's connection
        /// and transaction. Returns the procedure's return status, or -1 on any exception, and
        /// never commits or closes anything itself.
        /// </summary>
        public Int64 Update(
                    SqlConnection conn, SqlTransaction transaction,
                    Int64 TaskTriggerID,
                    Int64 JobTaskID,
                    String TaskTriggerName,
                    String TaskTriggerDesc,
                    Boolean TaskTriggerEnable,
                    DateTime TaskTriggerStartDateTime,
                    Int32 TaskTriggerTimeIntervalType,
                    Int32 TaskTriggerTimeIntervalRecurrence,
                    Int32 TaskTriggerTimeIntervalOffset,
                    Int32 TaskTriggerHOD,
                    Int32 TaskTriggerDOW,
                    Int32 TaskTriggerWOM,
                    Int32 TaskTriggerDOM,
                    Int32 TaskTriggerMOY,
                    DateTime? TaskTriggerStopDateTime,
                    DateTime? TaskTriggerLastRunDateTime)
        {
            // Stays 0 only until the return status is read or a failure sets -1.
            Int64 result = 0;

            // Update
            try
            {
                // Update Code
                SqlCommand myCommand = new SqlCommand();
                myCommand.Connection = conn;
                // Enlisting in the caller's transaction lets several adds, updates and removes
                // commit or roll back together.
                myCommand.Transaction = transaction;
                // Setup Command
                myCommand.CommandText = "dbo.udp_TaskTrigger_Upsert";
                myCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter Param28 = new SqlParameter("@TaskTriggerID", SqlDbType.BigInt);
                Param28.Direction = ParameterDirection.Input;
                // Passing an existing ID is what separates this call from Add's, which sends 0 to
                // the same procedure.
                Param28.Value = TaskTriggerID;
                myCommand.Parameters.Add(Param28);
                SqlParameter Param29 = new SqlParameter("@JobTaskID", SqlDbType.BigInt);
                Param29.Direction = ParameterDirection.Input;
                Param29.Value = JobTaskID;
                myCommand.Parameters.Add(Param29);
                SqlParameter Param30 = new SqlParameter("@TaskTriggerName", SqlDbType.NVarChar);
                Param30.Direction = ParameterDirection.Input;
                // As in Add, a null string is assigned as null rather than DBNull.Value.
                Param30.Value = TaskTriggerName;
                myCommand.Parameters.Add(Param30);
                SqlParameter Param31 = new SqlParameter("@TaskTriggerDesc", SqlDbType.NVarChar);
                Param31.Direction = ParameterDirection.Input;
                Param31.Value = TaskTriggerDesc;
                myCommand.Parameters.Add(Param31);
                SqlParameter Param32 = new SqlParameter("@TaskTriggerEnable", SqlDbType.Bit);
                Param32.Direction = ParameterDirection.Input;
                Param32.Value = TaskTriggerEnable;
                myCommand.Parameters.Add(Param32);
                SqlParameter Param33 = new SqlParameter("@TaskTriggerStartDateTime", SqlDbType.DateTime);
                Param33.Direction = ParameterDirection.Input;
                Param33.Value = TaskTriggerStartDateTime;
                myCommand.Parameters.Add(Param33);
                SqlParameter Param34 = new SqlParameter("@TaskTriggerTimeIntervalType", SqlDbType.Int);
                Param34.Direction = ParameterDirection.Input;
                Param34.Value = TaskTriggerTimeIntervalType;
                myCommand.Parameters.Add(Param34);
                SqlParameter Param35 = new SqlParameter("@TaskTriggerTimeIntervalRecurrence", SqlDbType.Int);
                Param35.Direction = ParameterDirection.Input;
                Param35.Value = TaskTriggerTimeIntervalRecurrence;
                myCommand.Parameters.Add(Param35);
                SqlParameter Param36 = new SqlParameter("@TaskTriggerTimeIntervalOffset", SqlDbType.Int);
                Param36.Direction = ParameterDirection.Input;
                Param36.Value = TaskTriggerTimeIntervalOffset;
                myCommand.Parameters.Add(Param36);
                SqlParameter Param37 = new SqlParameter("@TaskTriggerHOD", SqlDbType.Int);
                Param37.Direction = ParameterDirection.Input;
                Param37.Value = TaskTriggerHOD;
                myCommand.Parameters.Add(Param37);
                SqlParameter Param38 = new SqlParameter("@TaskTriggerDOW", SqlDbType.Int);
                Param38.Direction = ParameterDirection.Input;
                Param38.Value = TaskTriggerDOW;
                myCommand.Parameters.Add(Param38);
                SqlParameter Param39 = new SqlParameter("@TaskTriggerWOM", SqlDbType.Int);
                Param39.Direction = ParameterDirection.Input;
                Param39.Value = TaskTriggerWOM;
                myCommand.Parameters.Add(Param39);
                SqlParameter Param40 = new SqlParameter("@TaskTriggerDOM", SqlDbType.Int);
                Param40.Direction = ParameterDirection.Input;
                Param40.Value = TaskTriggerDOM;
                myCommand.Parameters.Add(Param40);
                SqlParameter Param41 = new SqlParameter("@TaskTriggerMOY", SqlDbType.Int);
                Param41.Direction = ParameterDirection.Input;
                Param41.Value = TaskTriggerMOY;
                myCommand.Parameters.Add(Param41);
                SqlParameter Param42 = new SqlParameter("@TaskTriggerStopDateTime", SqlDbType.DateTime);
                Param42.Direction = ParameterDirection.Input;
                // A null stop date is sent as SQL NULL through DBNull.Value.
                Param42.Value = (object)TaskTriggerStopDateTime ?? DBNull.Value;
                myCommand.Parameters.Add(Param42);
                SqlParameter Param43 = new SqlParameter("@TaskTriggerLastRunDateTime", SqlDbType.DateTime);
                Param43.Direction = ParameterDirection.Input;
                Param43.Value = (object)TaskTriggerLastRunDateTime ?? DBNull.Value;
                myCommand.Parameters.Add(Param43);

                // Return Value
                SqlParameter Param44 = new SqlParameter("@InsertedID", SqlDbType.BigInt);
                Param44.Direction = ParameterDirection.Output;
                myCommand.Parameters.Add(Param44);
                // This overload's result comes from the procedure's RETURN status, read through
                // this parameter after execution.
                SqlParameter ReturnValue = myCommand.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                ReturnValue.Direction = ParameterDirection.ReturnValue;

                // Execute
                myCommand.ExecuteNonQuery();

                // Return Value
                result = Convert.ToInt64(ReturnValue.Value);
            }
            catch (Exception err)
            {
                // Returned rather than thrown, so the outer Update receives -1 as an ordinary
                // result.
                result = -1;

                // Storre error in QueringDB
                String Stop = "NULL"; if (TaskTriggerStopDateTime != null) { Stop = TaskTriggerStopDateTime.ToString(); }
                String LastRun = "NULL"; if (TaskTriggerLastRunDateTime != null) { LastRun = TaskTriggerLastRunDateTime.ToString(); }

                String Paramaters = "WELBERIA.TaskTrigger.Update(" + TaskTriggerID.ToString() + ", " + JobTaskID.ToString() + ", " + TaskTriggerName + ", " + TaskTriggerDesc + ", " + TaskTriggerEnable.ToString() + ", " + TaskTriggerStartDateTime.ToString() + ", " + TaskTriggerTimeIntervalType.ToString() + ", " + TaskTriggerTimeIntervalRecurrence.ToString() + ", " + TaskTriggerTimeIntervalOffset.ToString() + ", " + TaskTriggerHOD.ToString() + ", " + TaskTriggerDOW.ToString() + ", " + TaskTriggerWOM.ToString() + ", " + TaskTriggerDOM.ToString() + ", " + TaskTriggerMOY.ToString() + ", " + Stop + ", " + LastRun + ")";
                ExceptionLog.AddExceptionLog(err, Paramaters);
            }

            // Record
            return result;
        }

        /// <summary>
        /// Sets only the enable flag and last-run time of one trigger through
        /// udp_TaskTrigger_UpdateResults, in its own connection and transaction. Returns the
        /// procedure's status, or -1 on any failure, including a failed Commit. The Boolean comes
        /// before the ID here, unlike in the other methods, so callers must not swap them.
        /// </summary>
        public Int64 UpdateResults(
                    Boolean TaskTriggerEnable,
                    Int64 TaskTriggerID,
                    DateTime? TaskTriggerLastRunDateTime)
        {
            // Create new DB Connection
            SqlConnection myConnection = null;
            // Null until BeginTransaction succeeds; the catch checks it before rolling back.
            SqlTransaction myTransaction = null;
            Int64 result = 0;

            // Unlike Add, Update and Remove, this has no overload that takes a connection, so
            // building, running and committing the command all happen inside this one try.
            try
            {
                // Open the connection to the DB.
                myConnection = new SqlConnection(Configuration.SQLDatabaseConnection);
                myConnection.Open();
                // The transaction wraps a single procedure call, and every exception below ends in
                // a rollback attempt.
                myTransaction = myConnection.BeginTransaction();


                // Update Code
                SqlCommand myCommand = new SqlCommand();
                myCommand.Connection = myConnection;
                // Required for the same reason as in the inner overloads: the connection has a
                // pending local transaction.
                myCommand.Transaction = myTransaction;

                // Setup Command
                myCommand.CommandText = "dbo.udp_TaskTrigger_UpdateResults";
                myCommand.CommandType = CommandType.StoredProcedure;

                // Only these three values are sent, so unlike Update the caller need not supply
                // the schedule fields.
                SqlParameter Param39 = new SqlParameter("@TaskTriggerID", SqlDbType.BigInt);
                Param39.Direction = ParameterDirection.Input;
                Param39.Value = TaskTriggerID;
                myCommand.Parameters.Add(Param39);
                SqlParameter Param40 = new SqlParameter("@TaskTriggerEnable", SqlDbType.Bit);
                Param40.Direction = ParameterDirection.Input;
                Param40.Value = TaskTriggerEnable;
                myCommand.Parameters.Add(Param40);
                SqlParameter Param41 = new SqlParameter("@TaskTriggerLastRunDateTime", SqlDbType.DateTime);
                Param41.Direction = ParameterDirection.Input;
                // A null last-run time is sent as SQL NULL through DBNull.Value.
                Param41.Value = (object)TaskTriggerLastRunDateTime ?? DBNull.Value;
                myCommand.Parameters.Add(Param41);

                // Return Value
                SqlParameter ReturnValue = myCommand.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                // The status is read before Commit; if Commit then throws, the catch replaces it
                // with -1.
                ReturnValue.Direction = ParameterDirection.ReturnValue;

                // Execute
                myCommand.ExecuteNonQuery();

                // Return Value
                result = Convert.ToInt64(ReturnValue.Value);

                // Commit
                myTransaction.Commit();
            }
            catch (Exception err)
            {
                // Rollback
                if (myTransaction != null) { myTransaction.Rollback(); }

                // Set Result
                result = -1;

                // Storre error in QueringDB
                String LastRun = "NULL"; if (TaskTriggerLastRunDateTime != null) { LastRun = TaskTriggerLastRunDateTime.ToString(); }

                // The log label reads Update and lists only the ID and last-run time, not the
                // enable flag.
                String Paramaters = "WELBERIA.TaskTrigger.Update(" + TaskTriggerID.ToString() + ", " + LastRun + ")";
                // If Rollback above throws, that exception leaves the catch before this log call
                // runs; the finally block still closes the connection.
                ExceptionLog.AddExceptionLog(err, Paramaters);
            }
            finally
            {
                // Close Connection.
                if (myConnection != null) myConnection.Close();
                // Runs after both commit and rollback paths.
                if (myConnection != null) myConnection.Dispose();
            }

            // Results
            return result;
        }

        /// <summary>
        /// This method will be called to remove a row from the database.
        /// </summary>
        public Int64 Remove(Int64 TaskTriggerID)
        {
            // Create new DB Connection
            SqlConnection myConnection = null;
            // Null until BeginTransaction succeeds, so a failed Open skips the rollback.
            SqlTransaction myTransaction = null;
            // Ends as the delete procedure's status, -2 for a SqlException here, or -1 for any
            // other exception.
            Int64 result = 0;

            try
            {
                // Open the connection to the DB.
                myConnection = new SqlConnection(Configuration.SQLDatabaseConnection);
                myConnection.Open();
                // As in Add, the inner Remove returns -1 instead of throwing, so Commit still runs
                // after a failed delete; the catches below see only Open, BeginTransaction or
                // Commit failing.
                myTransaction = myConnection.BeginTransaction();

                // Remove the item
                result = Remove(myConnection, myTransaction, TaskTriggerID);

                // Commit
                myTransaction.Commit();
            }
            catch (SqlException sqlErr)
            {
                // Rollback
                if (myTransaction != null) { myTransaction.Rollback(); }

                // Set result
                result = -2;

                // Only the ID is logged, since it is the only argument.
                String Paramaters = "WELBERIA.TaskTrigger.Remove(" + TaskTriggerID.ToString() + ")";
                ExceptionLog.AddExceptionLog(sqlErr, Paramaters);
            }
            catch (Exception err)
            {
                // No rollback call on this path.
                result = -1;

                String Paramaters = "WELBERIA.TaskTrigger.Remove(" + TaskTriggerID.ToString() + ")";
                ExceptionLog.AddExceptionLog(err, Paramaters);
            }
            finally
            {
                // Close Connection.
                if (myConnection != null) myConnection.Close();
                // Closes the connection on every path, including when Open itself failed.
                if (myConnection != null) myConnection.Dispose();
            }

            // Results
            return result;
        }

        /// <summary>
        /// This method will be called to remove a row from the database.
        /// </summary>
        public Int64 Remove(SqlConnection conn, SqlTransaction transaction, Int64 TaskTriggerID)
        {
            // Becomes -1 on any exception; otherwise the RETURN status of udp_TaskTrigger_Delete.
            Int64 result = 0;

            // Remove
            try
            {
                // Remove Code
                SqlCommand myCommand = new SqlCommand();
                // Uses the caller's connection as given; it must already be open, since this
                // overload never opens it.
                myCommand.Connection = conn;
                // Enlisted so the delete commits or rolls back with whatever else the caller's
                // transaction holds.
                myCommand.Transaction = transaction;
                // Setup Command
                myCommand.CommandText = "dbo.udp_TaskTrigger_Delete";
                myCommand.CommandType = CommandType.StoredProcedure;

                // The ID is the only value sent to the delete procedure.
                SqlParameter Param45 = new SqlParameter("@TaskTriggerID", SqlDbType.BigInt);
                Param45.Direction = ParameterDirection.Input;
                Param45.Value = TaskTriggerID;
                myCommand.Parameters.Add(Param45);

                // Return Value
                SqlParameter ReturnValue = myCommand.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                // The procedure's RETURN status arrives here and becomes this overload's result.
                ReturnValue.Direction = ParameterDirection.ReturnValue;

                // Execute
                myCommand.ExecuteNonQuery();

                // Return Value
                result = Convert.ToInt64(ReturnValue.Value);
            }
            catch (Exception err)
            {
                // Returned rather than thrown, so the outer Remove still commits after this.
                result = -1;

                // Uses the same Remove label as the outer overload, so the log does not show which
                // one caught the error.
                String Paramaters = "WELBERIA.TaskTrigger.Remove(" + TaskTriggerID.ToString() + ")";
                ExceptionLog.AddExceptionLog(err, Paramaters);
            }

            // Record
            return result;
        }
    }
}
