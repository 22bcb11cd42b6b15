/*
 * Builds an XML detail document for a task action in memory, and reads and writes task action log
 * rows through SQL Server stored procedures. AddDetail appends numbered detail elements under one
 * TaskAction root, and the taskActionDetail document can be passed to Add, which sends its
 * OuterXml as an Xml parameter. Each read method opens its own connection and fills a DataTable.
 * Add and RemoveAll each have an overload that opens a connection and transaction, calls the
 * overload that takes those, then commits; that inner overload lets a caller share its own
 * transaction. Errors are logged, not thrown, and writes report them as negative codes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace WELBERIA
{
    public class TaskActionLog
    {
        /// <summary>
        /// Holds the detail document that AddDetail builds. It is assigned only in the constructor,
        /// so the taskActionDetail getter returns the same instance for the object's whole life.
        /// </summary>
        private XmlDocument _taskActionDetail;
        public XmlDocument taskActionDetail
        {
            get { return _taskActionDetail; }
        }
        /// <summary>
        /// The single TaskAction element at the document root. Every detail element is appended
        /// here, and its child count drives the id numbering.
        /// </summary>
        private XmlNode _rootNode;
        public TaskActionLog()
        {
            // Starts with a document holding only the TaskAction root, so a log with no details
            // serialises as an empty TaskAction element.
            _taskActionDetail = new XmlDocument();
            _rootNode = _taskActionDetail.CreateElement("TaskAction");
            _taskActionDetail.AppendChild(_rootNode);
        }

        /// <summary>
        /// Appends one detail element to the root with id, timestamp, result, name and description
        /// attributes, in that order. Nothing is validated, and the strings are stored as attribute
        /// values that the XML writer escapes on output.
        /// </summary>
        public void AddDetail( DateTime dt, string sResult, string sName, string sDescription )
        {
            XmlNode nodeNew = _taskActionDetail.CreateElement("detail");

            XmlAttribute id = _taskActionDetail.CreateAttribute("id");
            // The id is the number of details already present, read before the new node is
            // appended, so ids run 0, 1, 2 in call order. For example, the third call sees two
            // children and writes "2".
            id.Value = _rootNode.ChildNodes.Count.ToString();
            nodeNew.Attributes.Append( id );

            XmlAttribute timestamp = _taskActionDetail.CreateAttribute("timestamp");
            // Uses seconds precision on a 24-hour clock, so 2:05:09.750 PM is written as 14:05:09.
            // The milliseconds and the DateTime Kind are dropped.
            timestamp.Value = dt.ToString("yyyy-MM-dd HH:mm:ss");
            nodeNew.Attributes.Append(timestamp);

            XmlAttribute result = _taskActionDetail.CreateAttribute("result");
            result.Value = sResult;
            nodeNew.Attributes.Append(result);

            XmlAttribute name = _taskActionDetail.CreateAttribute("name");
            name.Value = sName;
            nodeNew.Attributes.Append(name);

            XmlAttribute description = _taskActionDetail.CreateAttribute("description");
            description.Value = sDescription;
            nodeNew.Attributes.Append(description);

            // Appending last keeps the count used for the id above from including this node.
            _rootNode.AppendChild(nodeNew);
        }

        /// <summary>
        /// Get all Task Actions
        /// </summary>
        /// <param name="TaskID">Parent task ID that all task actions belongs to.</param>
        /// <returns></returns>
        public DataTable GetAll(long TaskID)
        {
            // Stays null if the connection cannot be created or opened, so callers must check for
            // null. If Fill fails part way, the table created below is returned with whatever rows
            // were loaded.
            SqlConnection conn = null;
            DataTable dt = null;

            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);

                conn.Open();

                SqlCommand cmd = new SqlCommand();

                cmd.Connection = conn;
                // Runs as a stored procedure, so the parameter below is matched by its @TaskID
                // name.
                cmd.CommandText = @"dbo.udp_TaskActionLog_List";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter p1 = new SqlParameter("@TaskID", SqlDbType.BigInt);
                p1.Direction = ParameterDirection.Input;
                p1.Value = TaskID;
                cmd.Parameters.Add(p1);

                // Because the connection is already open, the adapter leaves it open after Fill,
                // and the finally block closes it.
                SqlDataAdapter dataadater = new SqlDataAdapter(cmd);

                // Named TaskActions, while Get and GetLatest name their tables TaskActionResults.
                dt = new DataTable("TaskActions");
                dataadater.Fill(dt);
            }
            catch (Exception ex)
            {   string strErrorMessage = "WELBERIA.TaskActionLog.GetAll(" + TaskID.ToString() + ")";
                // The exception is logged with the TaskID and swallowed, so the caller sees only
                // the returned table or null.
                ExceptionLog.AddExceptionLog(ex, strErrorMessage);
            }
            finally
            {
                // If the SqlConnection constructor throws, conn is still null here.
                if (conn != null) conn.Close();
                // Close and Dispose share the same null guard, so a connection that was never
                // created leaves nothing to release.
                if (conn != null) conn.Dispose();
            }

            return dt;
        }

        /// <summary>
        /// Get an individual Task Action Result
        /// </summary>
        /// <param name="TaskID"></param>
        /// <param name="TaskActionID">Task Action ID to query it's results back from the database</param>
        /// <returns></returns>
        public DataTable Get(long TaskID, long TaskActionID)
        {
            // Follows the same open, fill and close pattern as GetAll, but the procedure takes
            // both ids and the result table is named TaskActionResults. Null is returned when the
            // connection cannot be opened.
            SqlConnection conn = null;
            DataTable dt = null;

            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);

                conn.Open();

                SqlCommand cmd = new SqlCommand();

                cmd.Connection = conn;
                cmd.CommandText = @"dbo.udp_TaskActionLog_Select";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter p1 = new SqlParameter("@TaskID", SqlDbType.BigInt);
                p1.Direction = ParameterDirection.Input;
                p1.Value = TaskID;
                cmd.Parameters.Add(p1);

                SqlParameter p2 = new SqlParameter("@TaskActionID", SqlDbType.BigInt);
                p2.Direction = ParameterDirection.Input;
                p2.Value = TaskActionID;
                cmd.Parameters.Add(p2);

                SqlDataAdapter dataadater = new SqlDataAdapter(cmd);

                dt = new DataTable("TaskActionResults");
                dataadater.Fill(dt);
            }
            catch (Exception ex)
            {   string strErrorMessage = "WELBERIA.TaskActionLog.Get(" + TaskActionID.ToString() + ")";
               // Only the TaskActionID is written into the logged message; the TaskID is not.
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
        /// Get the latest task action log from database
        /// </summary>
        /// <param name="TaskID"></param>
        /// <param name="TaskActionID"></param>
        /// <returns></returns>
        public DataTable GetLatest(long TaskID, long TaskActionID)
        {
            // Identical in shape to Get, differing only in the procedure it runs. Which rows count
            // as latest is decided by that procedure, not here.
            SqlConnection conn = null;
            DataTable dt = null;

            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);

                conn.Open();

                SqlCommand cmd = new SqlCommand();

                cmd.Connection = conn;
                cmd.CommandText = @"dbo.udp_TaskActionLog_Latest";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter p1 = new SqlParameter("@TaskID", SqlDbType.BigInt);
                p1.Direction = ParameterDirection.Input;
                p1.Value = TaskID;
                cmd.Parameters.Add(p1);

                SqlParameter p2 = new SqlParameter("@TaskActionID", SqlDbType.BigInt);
                p2.Direction = ParameterDirection.Input;
                p2.Value = TaskActionID;
                cmd.Parameters.Add(p2);

                SqlDataAdapter dataadater = new SqlDataAdapter(cmd);

                dt = new DataTable("TaskActionResults");
                dataadater.Fill(dt);
            }
            catch (Exception ex)
            {   string strErrorMessage = "WELBERIA.TaskActionLog.Get(" + TaskActionID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, strErrorMessage);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            return dt;
        }

        public long Add(long TaskID, long TaskActionID, DateTime TaskActionDateTime, int TaskActionResultCode, XmlDocument TaskActionDetail)
        {
            // Opens its own connection and transaction around the overload that takes them, so a
            // single insert is committed on its own.
            SqlConnection conn = null;
            SqlTransaction transaction = null;
            // Starts at 0. It ends as the inner overload's result on success, -2 after a
            // SqlException, or -1 after any other exception.
            long TaskActionLogID = 0;

            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);

                conn.Open();

                transaction = conn.BeginTransaction();

                // The inner overload catches its own exceptions and returns -1 rather than
                // throwing, so its failure shows up in this value, not in the catch blocks here.
                TaskActionLogID = Add(conn, transaction, TaskID, TaskActionID, TaskActionDateTime, TaskActionResultCode, TaskActionDetail);

                transaction.Commit();
            }
            catch (SqlException sql)
            {
                // The transaction is null when the connection failed to open or the transaction
                // failed to begin, leaving nothing to roll back.
                if (transaction != null)
                    transaction.Rollback();

                TaskActionLogID = -2; /*SQL Exception*/
                string strErrorMessage = "WELBERIA.TaskActionLog.Add(" + TaskID.ToString() + ", " +
                                                                  TaskActionID.ToString() + ", " +
                                                                  TaskActionDateTime.ToString() + ", " +
                                                                  TaskActionResultCode.ToString() + ", " +
                                                                  (TaskActionDetail == null ? "" : TaskActionDetail.OuterXml) + 
                                                                  ")";
                ExceptionLog.AddExceptionLog(sql, strErrorMessage);

            }
            catch (Exception ex)
            {
                // This path does not roll back explicitly; closing the connection in the finally
                // block rolls back any transaction still pending on it.
                TaskActionLogID = -1; /*error*/
                string strErrorMessage = "WELBERIA.TaskActionLog.Add(" + TaskID.ToString() + ", " +
                                                                  TaskActionID.ToString() + ", " +
                                                                  TaskActionDateTime.ToString() + ", " +
                                                                  TaskActionResultCode.ToString() + ", " +
                                                                  (TaskActionDetail == null ? "" : TaskActionDetail.OuterXml) + 
                                                                  ")";
                ExceptionLog.AddExceptionLog(ex, strErrorMessage);

            }
            finally
            {
                // Runs on every path after commit or rollback, releasing the connection whatever
                // the outcome.
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            return TaskActionLogID;

        }

        /// <summary>
        /// Add a task action log to the database.
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="transaction"></param>
        /// <param name="TaskID"></param>
        /// <param name="TaskActionID"></param>
        /// <param name="TaskActionDateTime"></param>
        /// <param name="TaskActionResultCode"></param>
        /// <param name="TaskActionResultDetail"></param>
        /// <returns></returns>
        public long Add(SqlConnection conn, SqlTransaction transaction, long TaskID, long TaskActionID, DateTime TaskActionDateTime, int TaskActionResultCode, XmlDocument TaskActionResultDetail)
        {
            // Returns the stored procedure's RETURN value, or -1 if anything throws. It never
            // commits or rolls back, leaving that to whoever owns the transaction.
            long returnValue = 0;

            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                // Needed because conn has a pending local transaction, and SqlCommand will not run
                // on such a connection without it; transaction may be null only when conn has
                // none.
                cmd.Transaction = transaction;
                cmd.CommandText = @"dbo.udp_TaskActionLog_Insert";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter p1 = new SqlParameter("@TaskID", SqlDbType.BigInt);
                p1.Direction = ParameterDirection.Input;
                p1.Value = TaskID;
                cmd.Parameters.Add(p1);

                SqlParameter p2 = new SqlParameter("@TaskActionID", SqlDbType.BigInt);
                p2.Direction = ParameterDirection.Input;
                p2.Value = TaskActionID;
                cmd.Parameters.Add(p2);

                SqlParameter p3 = new SqlParameter("@TaskActionDateTime", SqlDbType.DateTime);
                p3.Direction = ParameterDirection.Input;
                p3.Value = TaskActionDateTime;
                cmd.Parameters.Add(p3);

                SqlParameter p4 = new SqlParameter("@TaskActionResultCode", SqlDbType.Int);
                p4.Direction = ParameterDirection.Input;
                p4.Value = TaskActionResultCode;
                cmd.Parameters.Add(p4);

                SqlParameter p5 = new SqlParameter("@TaskActionResultDetail", SqlDbType.Xml);
                p5.Direction = ParameterDirection.Input;
                // A null document throws here and is reported as -1 through the catch. After one
                // AddDetail call, the value sent is a TaskAction element holding one detail
                // element with id "0".
                p5.Value = TaskActionResultDetail.OuterXml;
                cmd.Parameters.Add(p5);

                // A ReturnValue parameter receives the integer from the procedure's RETURN
                // statement, and it is populated only after the command has executed.
                SqlParameter returnValueParam = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                returnValueParam.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();

                // The procedure's value becomes the method result unchanged; this overload adds no
                // meaning of its own beyond -1 for an exception.
                returnValue = System.Convert.ToInt64(returnValueParam.Value);
            }
            catch (Exception ex)
            {
                returnValue = -1; /*error*/
                string strErrorMessage = "WELBERIA.TaskActionLog.Add(" + TaskID.ToString() + ", " +
                                                                  TaskActionID.ToString() + ", " +
                                                                  TaskActionDateTime.ToString() + ", " +
                                                                  TaskActionResultCode.ToString() + ", " +
                                                                  (TaskActionResultDetail == null ? "" : TaskActionResultDetail.OuterXml) +
                                                                  ")";
                ExceptionLog.AddExceptionLog(ex, strErrorMessage);
            }

            return returnValue;

        }

        /// <summary>
        /// Remove all of the task action log(s) for the task action.
        /// </summary>
        /// <param name="TaskID"></param>
        /// <param name="TaskActionID"></param>
        /// <returns>&lt; 0 if failed.</returns>
        public long RemoveAll(long TaskID, long TaskActionID)
        {
            // Like the outer Add, wraps the inner RemoveAll in its own connection and transaction.
            // The result is 0 before the call, the inner overload's value after it, -2 after a
            // SqlException and -1 after any other exception.
            SqlConnection conn = null;
            SqlTransaction transaction = null;
            long returnValue = 0;

            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);

                conn.Open();

                transaction = conn.BeginTransaction();

                returnValue = RemoveAll(conn, transaction, TaskID, TaskActionID);

                // Commits whatever the inner call did; a negative value from it is passed back to
                // the caller, not turned into a rollback here.
                transaction.Commit();

            }
            catch (SqlException sql)
            {
                // Null when Open or BeginTransaction threw, so there is nothing to roll back.
                if (transaction != null)
                    transaction.Rollback();

                returnValue = -2; /*SQL Exception*/
                string strErrorMessage = "WELBERIA.TaskActionLog.RemoveAll(" + TaskID.ToString() +
                                         TaskActionID.ToString() +
                                         ")";
                ExceptionLog.AddExceptionLog(sql, strErrorMessage);

            }
            catch (Exception ex)
            {
                returnValue = -1; /*error*/
                string strErrorMessage = "WELBERIA.TaskAction.RemoveAll(" + TaskID.ToString() +
                                         TaskActionID.ToString() +
                                         ")";
                ExceptionLog.AddExceptionLog(ex, strErrorMessage);

            }
            finally
            {
                // Closing here also rolls back a transaction left pending by the general catch
                // path.
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            return returnValue;
        }

        /// <summary>
        /// Remove all of the task action log(s) for the task action.
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="transaction"></param>
        /// <param name="TaskID"></param>
        /// <param name="TaskActionID"></param>
        /// <returns>&lt; 0 if failed.</returns>
        public long RemoveAll(SqlConnection conn, SqlTransaction transaction, long TaskID, long TaskActionID)
        {
            // Expects conn already open and, when the caller holds a transaction on it, that same
            // transaction, so several deletes and inserts can commit together.
            long returnValue = 0;

            try
            {
                SqlCommand cmd = new SqlCommand();

                cmd.Connection = conn;
                cmd.Transaction = transaction;
                cmd.CommandText = @"dbo.udp_TaskActionLog_Delete";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter p1 = new SqlParameter("@TaskID", SqlDbType.BigInt);
                p1.Direction = ParameterDirection.Input;
                p1.Value = TaskID;
                cmd.Parameters.Add(p1);

                SqlParameter p2 = new SqlParameter("@TaskActionID", SqlDbType.BigInt);
                p2.Direction = ParameterDirection.Input;
                p2.Value = TaskActionID;
                cmd.Parameters.Add(p2);

                SqlParameter returnValueParam = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                // Filled from the delete procedure's RETURN statement once ExecuteNonQuery
                // completes, and read as the method result.
                returnValueParam.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();

                returnValue = System.Convert.ToInt64(returnValueParam.Value);

            }
            catch (Exception ex)
            {
                // -1 fits the less-than-zero failure rule in the summary. The caller's transaction
                // is left for the caller to commit or roll back.
                returnValue = -1; /*error*/
                string strErrorMessage = "WELBERIA.TaskActionLog.RemoveAll(" + TaskID.ToString() +
                                         TaskActionID.ToString() +
                                         ")";
                ExceptionLog.AddExceptionLog(ex, strErrorMessage);

            }

            return returnValue;
        }

    }
}
