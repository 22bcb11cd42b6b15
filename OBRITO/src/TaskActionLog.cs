/*
 * Represents one logged result of a task action, loaded from rows that WELBERIA.TaskActionLog
 * returns as a DataTable. Properties are read-only, so values come from three places: the
 * six-argument constructor, GetAll, which builds a new object per row of a job task, and
 * GetLatest, which fills the current object from the first row returned. Both loaders convert each
 * column through its string form. When the stored detail does not load as XML, they use the XML of
 * a default JobTaskConfiguration instead. Failures are logged to ExceptionLog and reported as
 * false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using WELBERIA;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace OBRITO
{
    public class TaskActionLog
    {
        private long _jobTaskID;
        private long _taskActionID;
        private string _taskActionName;
        private DateTime _taskActionDateTime;
        private TaskAction.eTaskActionResultCodes _taskActionResultCode;
        /// <summary>
        /// Kept as a parsed document; detail that will not parse is replaced by the loaders.
        /// </summary>
        private XmlDocument _taskActionResultDetail;

        public long jobTaskID 
        {
            get { return _jobTaskID; } 
        }
        public long taskActionID 
        {
            get { return _taskActionID; } 
        }
        public string taskActionName 
        {
            get { return _taskActionName; } 
        }
        public DateTime taskActionDateTime 
        {
            get { return _taskActionDateTime; } 
        }
        public TaskAction.eTaskActionResultCodes taskActionResultCode 
        {
            get { return _taskActionResultCode; } 
        }
        public XmlDocument taskActionResultDetail 
        {
            get { return _taskActionResultDetail; } 
        }

        /// <summary>
        /// Leaves every field at its default; GetAll uses it and then sets the private fields
        /// directly.
        /// </summary>
        public TaskActionLog()
        { 
        }

        public TaskActionLog(
            Int64 newJobTaskID, 
            Int64 _newTaskActionID, 
            String newTaskActionName, 
            DateTime newTaskActionDateTime,
            TaskAction.eTaskActionResultCodes newTaskActionResultCode, 
            XmlDocument newTaskActionResultDetail)
        {
            _jobTaskID = newJobTaskID;
            _taskActionID = _newTaskActionID;
            _taskActionName = newTaskActionName;
            _taskActionDateTime = newTaskActionDateTime;
            _taskActionResultCode = newTaskActionResultCode;
            _taskActionResultDetail = newTaskActionResultDetail;
        }

        /// <summary>
        /// Works on any instance without changing it and returns a fresh list, which is empty when
        /// there are no rows. If a row fails to convert, the exception is logged, false is
        /// returned, and the list keeps the rows built before it.
        /// </summary>
        public bool GetAll(
            Int64 newJobTaskID, 
            out List<TaskActionLog> newTaskActionLogList)
        {
            newTaskActionLogList = new List<TaskActionLog>();
            bool bRtn = (true);
            try
            {
                TaskActionLog taskActionLog;
                WELBERIA.TaskActionLog oTaskActionLog = new WELBERIA.TaskActionLog();
                DataTable dt = oTaskActionLog.GetAll(newJobTaskID);

                foreach (DataRow dr in dt.Rows)
                {
                    // The TaskID column fills jobTaskID; each value goes through ToString, so a
                    // DBNull becomes an empty string and the number or date conversion throws.
                    Int64 jobTaskID = Convert.ToInt64(dr["TaskID"].ToString());
                    Int64 taskActionID = Convert.ToInt64(dr["TaskActionID"].ToString());
                    string taskActionName = dr["TaskActionName"].ToString();
                    DateTime taskActionDateTime = Convert.ToDateTime(dr["TaskActionDateTime"].ToString());
                    // The stored number is cast to the enum with no check that it names a member.
                    TaskAction.eTaskActionResultCodes taskActionResultCode = (TaskAction.eTaskActionResultCodes)Convert.ToInt64(dr["TaskActionResultCode"].ToString());
                    XmlDocument taskActionResultDetail = new XmlDocument();
                    // With a null XmlResolver, LoadXml does not fetch external resources such as
                    // DTDs named in the stored text.
                    taskActionResultDetail.XmlResolver = null;
                    // If the stored detail is empty or not well-formed XML, a default
                    // JobTaskConfiguration is serialized and loaded instead, so every object
                    // carries a document.
                    try { taskActionResultDetail.LoadXml(dr["TaskActionResultDetail"].ToString()); }
                    catch
                    {
                        XmlSerializer ser = new XmlSerializer(typeof(JobTaskConfiguration));
                        TextWriter writer = new StringWriter();
                        JobTaskConfiguration newJTC = new JobTaskConfiguration();
                        ser.Serialize(writer, newJTC);
                        taskActionResultDetail.LoadXml(writer.ToString());
                    }

                    // Sets the private fields of the new instance directly because the properties
                    // have no setters.
                    taskActionLog = new TaskActionLog();
                    taskActionLog._jobTaskID = jobTaskID;
                    taskActionLog._taskActionID = taskActionID;
                    taskActionLog._taskActionName = taskActionName;
                    taskActionLog._taskActionDateTime = taskActionDateTime;
                    taskActionLog._taskActionResultCode = taskActionResultCode;
                    taskActionLog._taskActionResultDetail = taskActionResultDetail;
                    newTaskActionLogList.Add(taskActionLog);
                }
            }
            catch (Exception ex)
            {
                string module = "OBRITO.TaskActionLog.GetAll(" + newJobTaskID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, module);
                bRtn = false;
            }
            return bRtn;
        }

        /// <summary>
        /// Fills this object from the first row for the job task and action ID. A null table gives
        /// false; an empty table gives true and leaves the fields unchanged, so true alone does not
        /// prove a row was found.
        /// </summary>
        public bool GetLatest(
            Int64 newJobTaskID, 
            Int64 TaskActionID)
        {
            bool bRtn = true;
            try
            {
                WELBERIA.TaskActionLog tBaselineFlowData = new WELBERIA.TaskActionLog();
                DataTable dt = tBaselineFlowData.GetLatest(newJobTaskID, TaskActionID);

                if (dt == null) return false;
                if (dt.Rows == null) return false;

                if (dt.Rows.Count > 0)
                {
                    long jobTaskID = Convert.ToInt64(dt.Rows[0]["TaskID"].ToString());
                    Int64 taskActionID = Convert.ToInt64(dt.Rows[0]["TaskActionID"].ToString());
                    string taskActionName = dt.Rows[0]["TaskActionName"].ToString();
                    DateTime taskActionDateTime = Convert.ToDateTime(dt.Rows[0]["TaskActionDateTime"].ToString());
                    TaskAction.eTaskActionResultCodes taskActionResultCode = (TaskAction.eTaskActionResultCodes)Convert.ToInt64(dt.Rows[0]["TaskActionResultCode"].ToString());
                    XmlDocument taskActionResultDetail = new XmlDocument();
                    taskActionResultDetail.XmlResolver = null;
                    // Same fallback to a serialized default JobTaskConfiguration as in GetAll.
                    try { taskActionResultDetail.LoadXml(dt.Rows[0]["TaskActionResultDetail"].ToString()); }
                    catch
                    {
                        XmlSerializer ser = new XmlSerializer(typeof(JobTaskConfiguration));
                        TextWriter writer = new StringWriter();
                        JobTaskConfiguration newJTC = new JobTaskConfiguration();
                        ser.Serialize(writer, newJTC);
                        taskActionResultDetail.LoadXml(writer.ToString());
                    }

                    _jobTaskID = jobTaskID;
                    _taskActionID = taskActionID;
                    _taskActionName = taskActionName;
                    _taskActionDateTime = taskActionDateTime;
                    _taskActionResultCode = taskActionResultCode;
                    _taskActionResultDetail = taskActionResultDetail;
                    bRtn = true;
                }
            }
            catch (Exception ex)
            {
                // Both IDs go into the logged module name.
                string module = "OBRITO.TaskActionLog.GetLatest(" + newJobTaskID.ToString() + ", " + TaskActionID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, module);
                bRtn = false;
            }
            return bRtn;
        }
    }
}
