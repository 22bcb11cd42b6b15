/*
 * Represents one task of a job, with its triggers and actions, and moves it between memory and the
 * database through WELBERIA.JobTask. Get and GetAll parse rows into fields, rebuild the
 * configuration from stored XML through LoadConfiguration, and then load the children for the
 * already populated task. Add, Update, UpdateResults and Remove each make one data-layer call with
 * no transaction. ADD, UPDATE and REMOVE open their own connection and handle the task row and
 * every child in one transaction. The data-access methods and Equals log exceptions through
 * ExceptionLog and report false.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using WELBERIA;

#endregion

namespace OBRITO
{
    /// <summary>
    /// Implements IEquatable&lt;JobTask&gt; through Equals(JobTask) below. Instances are mutable,
    /// and every property is a plain pass-through to its backing field except
    /// jobTaskNextRunDateTime, triggerCount and actionCount, which are computed on each read.
    /// </summary>
    public class JobTask : IEquatable<JobTask>
    {
        #region Constants

            public const long JobTaskName_Length = 64;
            public const long JobTaskDescription_Length = 256;

        #endregion

        #region Data Members

            /// <summary>
            /// Stays 0 until Get, GetAll or a successful Add or ADD stores the ID produced by the
            /// data layer. Update, UPDATE, UpdateResults, Remove and REMOVE all address the
            /// database row by this value, so it must be set before any of them is called.
            /// </summary>
            private long _jobTaskID;
            /// <summary>
            /// Supplies job.jobID for inserts, updates and Equals. Get fills it in place by calling
            /// _job.Get with the row's JobID, while GetAll sets it to the Job passed in.
            /// </summary>
            private Job _job;
            private string _jobTaskName;
            private string _jobTaskDescription;
            private bool _jobTaskEnable;
            private eJobTaskTypes _jobTaskType;
            /// <summary>
            /// Kept in the database as XML. Writers serialize it with XmlSerializer, and readers
            /// rebuild it through LoadConfiguration, falling back to a default instance when the
            /// stored text does not parse.
            /// </summary>
            private JobTaskConfiguration _jobTaskConfiguration;
            /// <summary>
            /// Null means no recorded run. Get and GetAll set it to null when the stored column
            /// text does not parse as a date.
            /// </summary>
            private DateTime? _jobTaskLastRunDateTime;
            /// <summary>
            /// Null when the stored column does not parse as an int. Otherwise the stored int is
            /// cast to the enum as it is, including values that have no named member.
            /// </summary>
            private eJobTaskErrorCodes? _jobTaskLastRunErrorCode;
            /// <summary>
            /// Order matters. Equals compares triggers position by position, and ADD, UPDATE and
            /// REMOVE process them in list order.
            /// </summary>
            private List<TaskTrigger> _triggerList;
            /// <summary>
            /// Same ordering rules as _triggerList. Actions are always processed after all triggers
            /// in ADD, UPDATE and REMOVE.
            /// </summary>
            private List<TaskAction> _actionList;

            public long jobTaskID
            {
                get { return _jobTaskID; }
                set { _jobTaskID = value; }
            }
            public Job job
            {
                get { return _job; }
                set { _job = value; }
            }
            public string jobTaskName
            {
                get { return _jobTaskName; }
                set { _jobTaskName = value; }
            }
            public string jobTaskDescription
            {
                get { return _jobTaskDescription; }
                set { _jobTaskDescription = value; }
            }
            public bool jobTaskEnable
            {
                get { return _jobTaskEnable; }
                set { _jobTaskEnable = value; }
            }
            public eJobTaskTypes jobTaskType
            {
                get { return _jobTaskType; }
                set { _jobTaskType = value; }
            }
            public JobTaskConfiguration jobTaskConfiguration
            {
                get { return _jobTaskConfiguration; }
                set { _jobTaskConfiguration = value; }
            }
            public DateTime? jobTaskLastRunDateTime
            {
                get { return _jobTaskLastRunDateTime; }
                set { _jobTaskLastRunDateTime = value; }
            }
            public eJobTaskErrorCodes? jobTaskLastRunErrorCode
            {
                get { return _jobTaskLastRunErrorCode; }
                set { _jobTaskLastRunErrorCode = value; }
            }
            /// <summary>
            /// Returns null when the task is disabled. Otherwise only triggers with
            /// taskTriggerEnable set count: index counts enabled triggers only, so the first
            /// enabled one seeds nextRunDateTime and each later one replaces it only if it is
            /// earlier. Example: enabled triggers at 10:00 and 09:30 plus a disabled one at 08:00
            /// give 09:30. With an empty list or no enabled trigger, the result is the default
            /// DateTime value (DateTime.MinValue), not null.
            /// </summary>
            public DateTime? jobTaskNextRunDateTime //e.g. if multiple triggers are there, return the soonest one
            {
                get
                {
                    if (!jobTaskEnable)
                    {
                        //if the job is not enabled, then it has no next date time
                        return null;
                    }

                    //have to cycle through all triggers
                    int index = 0;
                    DateTime nextRunDateTime = new DateTime();
                    // triggerList is read without a null check, so a task whose list was set to
                    // null throws here.
                    foreach (TaskTrigger trigger in triggerList)
                    {
                        if (trigger.taskTriggerEnable)
                        {
                            if (index == 0)
                            {
                                // GetNextRunTime is called exactly once for each enabled trigger,
                                // either here or in the else branch.
                                nextRunDateTime = trigger.GetNextRunTime();
                            }
                            else
                            {
                                DateTime testNextRunDateTime = trigger.GetNextRunTime();
                                // Strict less-than keeps the earlier-listed trigger when two
                                // enabled triggers report the same time.
                                if (testNextRunDateTime < nextRunDateTime)
                                {
                                    nextRunDateTime = testNextRunDateTime;
                                }
                            }

                            index++;
                        }
                    }

                    return nextRunDateTime;
                }
            }
            /// <summary>
            /// Both counts read the backing lists directly, so they throw if a list was set to null
            /// through a setter or the full constructor.
            /// </summary>
            public int triggerCount
            {
                get { return _triggerList.Count; }
            }

            /// <summary>
            /// The setter stores the caller's List reference itself, so later additions or removals
            /// the caller makes on that list are seen by this task.
            /// </summary>
            public List<TaskTrigger> triggerList
            {
                get { return _triggerList; }
                set { _triggerList = value; }
            }

            public int actionCount
            {
                get { return _actionList.Count; }
            }
            public List<TaskAction> actionList
            {
                get { return _actionList; }
                set { _actionList = value; }
            }

        #endregion

        #region Enumerations

            /// <summary>
            /// Written to the database as (int?) and read back by casting whatever int is stored,
            /// so the numeric values, not the names, are what persist.
            /// </summary>
            public enum eJobTaskErrorCodes : int
            {
                Success = 0,
                Failure = 1
            }
            /// <summary>
            /// Persisted as its int value. Get and GetAll cast the stored number back without
            /// checking it against the defined members.
            /// </summary>
            public enum eJobTaskTypes : int
            {
                None = 0
            }

        #endregion

        #region Constructors and Destructors
            /// <summary>
            /// Gives every field a non-null starting value: a new Job, empty strings, disabled,
            /// type None, a default configuration, no last-run data and empty lists. Get depends on
            /// _job being non-null because it loads the job in place, and GetAll builds each task
            /// from this constructor before overwriting its fields.
            /// </summary>
            public JobTask()
            {
                _jobTaskID = 0;
                _job = new Job();
                _jobTaskName = String.Empty;
                _jobTaskDescription = String.Empty;
                _jobTaskEnable = false;
                _jobTaskType = eJobTaskTypes.None;
                _jobTaskConfiguration = new JobTaskConfiguration();
                _jobTaskLastRunDateTime = null;
                _jobTaskLastRunErrorCode = null;
                _triggerList = new List<TaskTrigger>();
                _actionList = new List<TaskAction>();
            }
            /// <summary>
            /// Stores each argument exactly as given, with no null checks. _jobTaskID is not
            /// assigned, so it keeps the default 0 until Add or ADD stores a real ID.
            /// </summary>
            public JobTask(Job newJob, 
                           string newJobTaskName, 
                           string newJobTaskDescription, 
                           bool newJobTaskEnable, 
                           eJobTaskTypes newJobTaskType, 
                           JobTaskConfiguration newJobTaskConfiguration,
                           DateTime? newJobTaskLastRunDateTime,
                           eJobTaskErrorCodes? newJobTaskLastRunErrorCode,
                           List<TaskTrigger> newTriggerList, 
                           List<TaskAction> newActionList)
            {
                _job = newJob;
                _jobTaskName = newJobTaskName;
                _jobTaskDescription = newJobTaskDescription;
                _jobTaskEnable = newJobTaskEnable;
                _jobTaskType = newJobTaskType;
                _jobTaskConfiguration = newJobTaskConfiguration;
                _jobTaskLastRunDateTime = newJobTaskLastRunDateTime;
                _jobTaskLastRunErrorCode = newJobTaskLastRunErrorCode;
                _triggerList = newTriggerList;
                _actionList = newActionList;
            }
            /// <summary>
            /// Builds new trigger and action lists but fills them with the same TaskTrigger and
            /// TaskAction objects. Editing a trigger through the copy therefore changes it in the
            /// original too, while adding or removing list entries does not. A null source throws
            /// on the first line, before any field is set.
            /// </summary>
            public JobTask(JobTask newJobTask)
            {
                _jobTaskID = newJobTask.jobTaskID;
                _job = newJobTask.job;
                _jobTaskName = newJobTask.jobTaskName;
                _jobTaskDescription = newJobTask.jobTaskDescription;
                _jobTaskEnable = newJobTask.jobTaskEnable;
                _jobTaskType = newJobTask.jobTaskType;
                _jobTaskConfiguration = newJobTask.jobTaskConfiguration;
                _jobTaskLastRunDateTime = newJobTask.jobTaskLastRunDateTime;
                _jobTaskLastRunErrorCode = newJobTask.jobTaskLastRunErrorCode;
                _triggerList = new List<TaskTrigger>();
                foreach (TaskTrigger trigger in newJobTask.triggerList)
                {
                    _triggerList.Add(trigger);
                }
                _actionList = new List<TaskAction>();
                foreach (TaskAction action in newJobTask.actionList)
                {
                    _actionList.Add(action);
                }
            }

            #region Cloning and Equality Routines
                /// <summary>
                /// Delegates to the copy constructor, with the same sharing of trigger and action
                /// objects between the two tasks.
                /// </summary>
                public JobTask Clone()
                {
                    return new JobTask(this);
                }
                /// <summary>
                /// Compares ID, job ID, name, description, enable flag, type and configuration,
                /// then the trigger and action lists element by element in order, using each item's
                /// own Equals. Last-run time and error code are not compared, so a task that has
                /// since run still equals its earlier copy. The same items in a different order
                /// compare as unequal. A null argument, job or list throws inside the try, which is
                /// logged and gives false.
                /// </summary>
                public bool Equals(JobTask testJobTask)
                {
                    try
                    {
                        if (jobTaskID != testJobTask.jobTaskID)
                        {
                            return false;
                        }
                        if (job.jobID != testJobTask.job.jobID)
                        {
                            return false;
                        }
                        if (jobTaskName != testJobTask.jobTaskName)
                        {
                            return false;
                        }
                        if (jobTaskDescription != testJobTask.jobTaskDescription)
                        {
                            return false;
                        }
                        if (jobTaskEnable != testJobTask.jobTaskEnable)
                        {
                            return false;
                        }
                        if (jobTaskType != testJobTask.jobTaskType)
                        {
                            return false;
                        }
                        if (!jobTaskConfiguration.Equals(testJobTask.jobTaskConfiguration))
                        {
                            return false;
                        }
                        // Checking both counts first lets the loops below walk only testJobTask's
                        // lists. A length mismatch returns false before any item is compared.
                        if (triggerList.Count != testJobTask.triggerList.Count ||
                            actionList.Count != testJobTask.actionList.Count)
                        {
                            return false;
                        }
                        // index is the position in this task's list that pairs with the current
                        // item of testJobTask's list.
                        int index = 0;
                        foreach (TaskTrigger trigger in testJobTask.triggerList)
                        {
                            if (triggerList.Count < (index + 1))
                            {
                                return false;
                            }
                            if (!triggerList[index].Equals(trigger))
                            {
                                return false;
                            }
                            
                            index++;
                        }
                        index = 0;
                        foreach (TaskAction action in testJobTask.actionList)
                        {
                            if (actionList.Count < (index + 1))
                            {
                                return false;
                            }
                            if (!actionList[index].Equals(action))
                            {
                                return false;
                            }
                            
                            index++;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception during the comparison is logged and treated as "not equal"
                        // instead of reaching the caller.
                        string methodName = "OBRITO.JobTask.Equals()";
                        ExceptionLog.AddExceptionLog(ex, methodName);
                        return false;
                    }
                    return true;
                }
            #endregion

        #endregion

        #region Private Methods

            /// <summary>
            /// Turns an XmlDocument back into a JobTaskConfiguration by writing the document out to
            /// a string and reading that string with a fresh XmlReader, which XmlSerializer can
            /// consume. Only a root element named JobTaskConfiguration is accepted. On any failure
            /// the error is logged and the default JobTaskConfiguration created at the start is
            /// returned, so callers always receive a configuration object.
            /// </summary>
            private JobTaskConfiguration LoadConfiguration(XmlDocument xmlConfiguration)
            {
                JobTaskConfiguration retJobTaskConfiguration = new JobTaskConfiguration();

                try
                {
                    StringWriter sw = new StringWriter();
                    XmlTextWriter xtw = new XmlTextWriter(sw);
                    xmlConfiguration.WriteTo(xtw);

                    using (XmlReader reader = XmlReader.Create(new StringReader(sw.ToString())))
                    {
                        // MoveToContent skips the XML declaration and any leading whitespace or
                        // comments, so reader.Name is the root element's name.
                        reader.MoveToContent();

                        switch (reader.Name)
                        {
                            case "JobTaskConfiguration" :
                                // The serializer reads from the reader positioned on the root
                                // element, so that whole element, including its children, becomes
                                // the returned object.
                                XmlSerializer ser = new XmlSerializer(typeof(JobTaskConfiguration));
                                retJobTaskConfiguration = (JobTaskConfiguration)ser.Deserialize(reader);
                                break;
                            default :
                                // This exception is caught by the method's own catch block, so an
                                // unexpected root name ends only in a logged error and the default
                                // configuration.
                                throw new NotSupportedException("Unexpected: " + reader.Name);
                        }
                    }
                }
                catch (Exception ex)
                {
                    string methodName = "OBRITO.JobTaskConfiguration.LoadConfiguration()";
                    ExceptionLog.AddExceptionLog(ex, methodName); 
                }

                return retJobTaskConfiguration;
            }
            /// <summary>
            /// This method loops through the list of triggers to assign a particular trigger to this
            /// task as a returned object
            /// </summary>
            /// <param name="newTaskTriggerID">Trigger ID to find</param>
            /// <returns>If not found, return null</returns>
            public TaskTrigger FindTaskTrigger(long newTaskTriggerID)
            {
                // Linear search in list order. The first trigger whose taskTriggerID matches is
                // returned, so when IDs repeat the later triggers are never found.
                TaskTrigger retTaskTrigger = null;

                foreach (TaskTrigger trigger in triggerList)
                {
                    if (trigger.taskTriggerID == newTaskTriggerID)
                    {
                        return trigger;
                    }
                }

                return retTaskTrigger;
            }
            /// <summary>
            /// This method loops through the list of actions to assign a particular action to this
            /// task as a returned object
            /// </summary>
            /// <param name="newTaskActionID">Action ID to find</param>
            /// <returns>If not found, return null</returns>
            public TaskAction FindTaskAction(long newTaskActionID)
            {
                // The same first-match linear search as FindTaskTrigger, run over actionList and
                // taskActionID.
                TaskAction retTaskAction = null;

                foreach (TaskAction actionn in actionList)
                {
                    if (actionn.taskActionID == newTaskActionID)
                    {
                        return actionn;
                    }
                }

                return retTaskAction;
            }

        #endregion

        #region Public CRUD Methods

            /// <summary>
            /// Loads one task by ID. A null table or zero rows returns false with no field changed.
            /// Only the first row is read. Every column is parsed into locals before any field is
            /// assigned, so a parse failure is logged and returns false with the object untouched.
            /// An example is an empty ID column, whose DBNull ToString gives an empty string that
            /// Convert.ToInt64 rejects. An exception after assignment starts can leave the object
            /// partly loaded.
            /// </summary>
            public bool Get(long JobTaskID)
            {
                bool retValue = false;
                try
                {
                    DataTable dt1 = new WELBERIA.JobTask().Get(JobTaskID);
                    if (dt1 == null)
                    {
                        return false;
                    }
                    if (dt1.Rows == null)
                    {
                        return false;
                    }
                    if (dt1.Rows.Count > 0)
                    {
                        long tempJobTaskID = Convert.ToInt64(dt1.Rows[0]["JobTaskID"].ToString());
                        long tempJobID = Convert.ToInt64(dt1.Rows[0]["JobID"].ToString());
                        string tempJobTaskName = dt1.Rows[0]["JobTaskName"].ToString();
                        string tempJobTaskDescription = dt1.Rows[0]["JobTaskDesc"].ToString();
                        // Convert.ToBoolean on a string accepts only the text True or False,
                        // ignoring case and surrounding whitespace. Other text, such as 1, throws
                        // FormatException and sends the method to its outer catch.
                        bool tempJobTaskEnable = Convert.ToBoolean(dt1.Rows[0]["JobTaskEnable"].ToString());
                        eJobTaskTypes tempJobTaskType = (eJobTaskTypes) Convert.ToInt32(dt1.Rows[0]["JobTaskType"].ToString());
                        XmlDocument xmldoc = new XmlDocument();
                        // With XmlResolver set to null, LoadXml does not fetch external resources,
                        // such as DTDs, that the stored XML refers to.
                        xmldoc.XmlResolver = null;
                        try
                        {
                            xmldoc.LoadXml(dt1.Rows[0]["JobTaskConfiguration"].ToString());
                        }
                        catch (Exception ex)
                        {
                            // When the stored configuration is not valid XML, including an empty
                            // column, the error is logged and the XML of a default
                            // JobTaskConfiguration is loaded instead. This means LoadConfiguration
                            // below still receives a well-formed document with the expected root
                            // name.
                            string methodName = "OBRITO.JobTask.Get(" + JobTaskID.ToString() + ")";
                            ExceptionLog.AddExceptionLog(ex, methodName);
                            XmlSerializer xmlser = new XmlSerializer(typeof(JobTaskConfiguration));
                            TextWriter twConfiguration = new StringWriter();
                            JobTaskConfiguration tmpConfiguration = new JobTaskConfiguration();
                            xmlser.Serialize(twConfiguration, tmpConfiguration);                            
                            xmldoc.LoadXml(twConfiguration.ToString());
                        }
                        DateTime tmpLastRunDateTime;
                        DateTime? tempJobTaskLastRunDateTime;
                        // TryParse uses the current culture. Text it cannot read, including the
                        // empty string from a DBNull column, becomes null instead of an error.
                        if (DateTime.TryParse(dt1.Rows[0]["JobTaskLastRunDateTime"].ToString(), out tmpLastRunDateTime))
                        {
                            tempJobTaskLastRunDateTime = tmpLastRunDateTime;
                        }
                        else
                        {
                            tempJobTaskLastRunDateTime = null;
                        }
                        int tmpLastRunErrorCode;
                        int? tempJobTaskLastRunErrorCode;
                        // Same pattern for the error code: empty or non-numeric text becomes null,
                        // and a parsed int is cast to eJobTaskErrorCodes? in the field assignment
                        // below.
                        if (int.TryParse(dt1.Rows[0]["JobTaskLastRunErrorCode"].ToString(), out tmpLastRunErrorCode))
                        {
                            tempJobTaskLastRunErrorCode = tmpLastRunErrorCode;
                        }
                        else
                        {
                            tempJobTaskLastRunErrorCode = null;
                        }

                        _jobTaskID = tempJobTaskID;
                        // The job is loaded in place on the existing _job object using the row's
                        // JobID, which is why the parameterless constructor must leave _job
                        // non-null.
                        _job.Get(tempJobID);
                        _jobTaskName = tempJobTaskName;
                        _jobTaskDescription = tempJobTaskDescription;
                        _jobTaskEnable = tempJobTaskEnable;
                        _jobTaskType = tempJobTaskType;
                        _jobTaskConfiguration = LoadConfiguration(xmldoc);
                        _jobTaskLastRunDateTime = tempJobTaskLastRunDateTime;
                        _jobTaskLastRunErrorCode = (eJobTaskErrorCodes?) tempJobTaskLastRunErrorCode;
                        List<TaskTrigger> triggerList;
                        TaskTrigger tt = new TaskTrigger();
                        // Children are fetched only after the task's own fields are set, because
                        // GetAll receives this task as its argument. Each list is replaced only
                        // when GetAll returns true. Otherwise the lists the task held before this
                        // call remain.
                        if (tt.GetAll(this, out triggerList))
                        {
                            _triggerList = triggerList;
                        }
                        List<TaskAction> actionList;
                        TaskAction ta = new TaskAction();
                        if (ta.GetAll(this, out actionList))
                        {
                            _actionList = actionList;
                        }
                        // Reached only when a row was found and every step above finished without
                        // throwing.
                        retValue = true;
                    }
                }
                catch (Exception ex)
                {
                    string methodName = "OBRITO.JobTask.Get(" + JobTaskID.ToString() + ")";
                    ExceptionLog.AddExceptionLog(ex, methodName);
                    retValue = false;
                }
                return retValue;
            }
            /// <summary>
            /// Builds one JobTask for each row returned for newJob.jobID. The out list is created
            /// before the try, so the caller always gets a list. It is empty, with true, when there
            /// are no rows, and it holds the tasks built so far, with false, when a row throws
            /// partway through. A null table throws on Rows and returns false.
            /// </summary>
            public bool GetAll(Job newJob, out List<JobTask> newJobTaskList)
            {
                newJobTaskList = new List<JobTask>();
                bool retValue = true;
                try
                {
                    DataTable dt1 = new WELBERIA.JobTask().GetAll(newJob.jobID);
                    foreach (DataRow row in dt1.Rows)
                    {
                        long tempJobTaskID = Convert.ToInt64(row["JobTaskID"].ToString());
                        long tempJobID = Convert.ToInt64(row["JobID"].ToString());
                        string tempJobTaskName = row["JobTaskName"].ToString();
                        string tempJobTaskDescription = row["JobTaskDesc"].ToString();
                        bool tempJobTaskEnable = Convert.ToBoolean(row["JobTaskEnable"].ToString());
                        eJobTaskTypes tempJobTaskType = (eJobTaskTypes)Convert.ToInt64(row["JobTaskType"].ToString());
                        XmlDocument xmldoc = new XmlDocument();
                        xmldoc.XmlResolver = null;
                        try
                        {
                            xmldoc.LoadXml(row["JobTaskConfiguration"].ToString());
                        }
                        catch (Exception ex)
                        {
                            // Same fallback as in Get: an unreadable configuration is logged under
                            // this method's name and replaced by the XML of a default
                            // configuration.
                            string methodName = "OBRITO.JobTask.GetAll(" + newJob.jobID.ToString() + ")";
                            ExceptionLog.AddExceptionLog(ex, methodName);
                            XmlSerializer xmlser = new XmlSerializer(typeof(JobTaskConfiguration));
                            TextWriter twConfiguration = new StringWriter();
                            JobTaskConfiguration tmpConfiguration = new JobTaskConfiguration();
                            xmlser.Serialize(twConfiguration, tmpConfiguration);
                            xmldoc.LoadXml(twConfiguration.ToString());
                        }
                        DateTime tmpLastRunDateTime;
                        DateTime? tempJobTaskLastRunDateTime;
                        if (DateTime.TryParse(row["JobTaskLastRunDateTime"].ToString(), out tmpLastRunDateTime))
                        {
                            tempJobTaskLastRunDateTime = tmpLastRunDateTime;
                        }
                        else
                        {
                            tempJobTaskLastRunDateTime = null;
                        }
                        int tmpLastRunErrorCode;
                        int? tempJobTaskLastRunErrorCode;
                        if (int.TryParse(row["JobTaskLastRunErrorCode"].ToString(), out tmpLastRunErrorCode))
                        {
                            tempJobTaskLastRunErrorCode = tmpLastRunErrorCode;
                        }
                        else
                        {
                            tempJobTaskLastRunErrorCode = null;
                        }

                        // Each task starts from the parameterless constructor and then has its
                        // private fields set directly, which is allowed within the same class.
                        // Every task built here shares newJob as its job rather than a job loaded
                        // from the row's JobID.
                        JobTask tmpJobTask = new JobTask();
                        tmpJobTask._jobTaskID = tempJobTaskID;
                        tmpJobTask._job = newJob;
                        tmpJobTask._job = newJob;
                        tmpJobTask._jobTaskName = tempJobTaskName;
                        tmpJobTask._jobTaskDescription = tempJobTaskDescription;
                        tmpJobTask._jobTaskEnable = tempJobTaskEnable;
                        tmpJobTask._jobTaskType = tempJobTaskType;
                        tmpJobTask._jobTaskConfiguration = LoadConfiguration(xmldoc);
                        tmpJobTask._jobTaskLastRunDateTime = tempJobTaskLastRunDateTime;
                        tmpJobTask._jobTaskLastRunErrorCode = (eJobTaskErrorCodes?)tempJobTaskLastRunErrorCode;
                        List<TaskTrigger> triggerList;
                        TaskTrigger tt = new TaskTrigger();
                        // Children are loaded for each task after its ID is set. If GetAll returns
                        // false, the task keeps the empty lists from its constructor.
                        if (tt.GetAll(tmpJobTask, out triggerList))
                        {
                            tmpJobTask._triggerList = triggerList;
                        }
                        List<TaskAction> actionList;
                        TaskAction ta = new TaskAction();
                        if (ta.GetAll(tmpJobTask, out actionList))
                        {
                            tmpJobTask._actionList = actionList;
                        }
                        // A task is added only after its row finished, so an exception in one row
                        // drops that task but keeps the tasks from earlier rows.
                        newJobTaskList.Add(tmpJobTask);
                    }
                }
                catch (Exception ex)
                {
                    string methodName = "OBRITO.JobTask.GetAll(" + newJob.jobID.ToString() + ")";
                    ExceptionLog.AddExceptionLog(ex, methodName);
                    retValue = false;
                }
                return retValue;
            }
            /// <summary>
            /// Inserts only the task row, without triggers or actions and without a transaction.
            /// The new ID is stored, and the method returns true, only when the data layer
            /// returns 0.
            /// </summary>
            public bool Add()
            {
                bool retValue = false;
                long tempJobTaskID;
                try
                {
                    // The configuration is serialized to XML text and parsed into an XmlDocument
                    // because the data layer takes it as an XmlDocument. Update, ADD and UPDATE
                    // prepare it the same way.
                    XmlSerializer xmlser = new XmlSerializer(typeof(JobTaskConfiguration));
                    TextWriter twConfiguration = new StringWriter();
                    xmlser.Serialize(twConfiguration, jobTaskConfiguration);
                    XmlDocument xmldocConfiguration = new XmlDocument();
                    xmldocConfiguration.LoadXml(twConfiguration.ToString());
                    // The job is written by its jobID and the enums as int and int?, matching how
                    // Get and GetAll read them back.
                    if (new WELBERIA.JobTask().Add(job.jobID, jobTaskName, jobTaskDescription, jobTaskEnable,
                                                 (int)jobTaskType, xmldocConfiguration,
                                                 jobTaskLastRunDateTime,
                                                 (int?)jobTaskLastRunErrorCode, out tempJobTaskID) == 0)
                    {
                        _jobTaskID = tempJobTaskID;
                        retValue = true;
                    }
                }
                catch (Exception ex)
                {
                    // The log text lists the values being written, with Null for nullable fields
                    // that have no value, so the entry records the arguments of the failed call.
                    string methodName = "OBRITO.JobTask.Add("
                                            + job.jobID.ToString() + ", "
                                            + jobTaskName + ", "
                                            + jobTaskDescription + ", "
                                            + jobTaskEnable.ToString() + ", "
                                            + jobTaskType.ToString() + ", "
                                            + jobTaskConfiguration.ToString() + ", "
                                            + (jobTaskLastRunDateTime.HasValue ? jobTaskLastRunDateTime.ToString() : "Null") + ", "
                                            + (jobTaskLastRunErrorCode.HasValue ? jobTaskLastRunErrorCode.ToString() : "Null") + ")";
                    ExceptionLog.AddExceptionLog(ex, methodName);
                    retValue = false;
                }
                return retValue;
            }
            /// <summary>
            /// Inserts the task row, then every trigger and action, on one connection and in one
            /// transaction. The task row goes first so that _jobTaskID holds the new ID before the
            /// children are added. A failed trigger or action insert rolls the transaction back,
            /// and success requires reaching Commit without an exception.
            /// </summary>
            public bool ADD()
            {
                // Both start as null so the catch and finally blocks can tell whether the
                // connection was created and the transaction begun before a failure.
                SqlConnection sqlcnn = null;
                SqlTransaction sqlTrans = null;
                bool retValue = false;
                long tempJobTaskID;
                try
                {
                    sqlcnn = new SqlConnection(Configuration.SQLDatabaseConnection);
                    sqlcnn.Open();
                    // The task row and all of its children use this one connection and
                    // transaction, so the single Commit below makes them permanent together.
                    sqlTrans = sqlcnn.BeginTransaction();
                    XmlSerializer xmlser = new XmlSerializer(typeof(JobTaskConfiguration));
                    TextWriter twConfiguration = new StringWriter();
                    xmlser.Serialize(twConfiguration, jobTaskConfiguration);
                    XmlDocument xmldocConfiguration = new XmlDocument();
                    xmldocConfiguration.LoadXml(twConfiguration.ToString());
                    if (new WELBERIA.JobTask().Add(sqlcnn,
                                             sqlTrans,
                                             job.jobID, jobTaskName, jobTaskDescription, 
                                             jobTaskEnable, (int)jobTaskType, 
                                             xmldocConfiguration,
                                             jobTaskLastRunDateTime,
                                             (int?)jobTaskLastRunErrorCode, out tempJobTaskID) != 0)
                    {
                        // A non-zero result code from the data layer counts as failure. The insert
                        // is rolled back and the method returns at once, and the finally block
                        // still closes and disposes the connection on this early return.
                        sqlTrans.Rollback();
                        return false;
                    }
                    _jobTaskID = tempJobTaskID;
                    bool childrenAdded = true;
                    // The loops do not stop at the first failure. Every trigger and then every
                    // action is added, and childrenAdded remembers whether any returned false.
                    // Example: trigger results true, false, true leave childrenAdded false, so all
                    // three are attempted and then rolled back. Until it is set below, retValue
                    // holds only the latest child's result.
                    foreach (TaskTrigger trigger in triggerList)
                    {
                        retValue = trigger.Add(sqlcnn, sqlTrans);
                        childrenAdded = childrenAdded && retValue;
                    }
                    foreach (TaskAction action in actionList)
                    {
                        retValue = action.Add(sqlcnn, sqlTrans);
                        childrenAdded = childrenAdded && retValue;
                    }
                    // With no triggers and no actions, childrenAdded stays true and the task row
                    // alone is committed.
                    if (childrenAdded)
                    {
                        sqlTrans.Commit();
                        retValue = true;
                    }
                    else
                    {
                        sqlTrans.Rollback();
                        retValue = false;
                    }
                }
                catch (SqlException ex)
                {
                    // Only SqlException paths roll back explicitly. For other exceptions, the
                    // uncommitted transaction is abandoned when the connection is closed in the
                    // finally block. The SqlException branch also reports failure.
                    if (sqlTrans != null)
                    {
                        sqlTrans.Rollback();
                    }
                    retValue = false;
                    string methodName = "OBRITO.JobTask.ADD("
                                            + job.jobID.ToString() + ", "
                                            + jobTaskName + ", "
                                            + jobTaskDescription + ", "
                                            + jobTaskEnable.ToString() + ", "
                                            + jobTaskType.ToString() + ", "
                                            + jobTaskConfiguration.ToString() + ", "
                                            + (jobTaskLastRunDateTime.HasValue ? jobTaskLastRunDateTime.ToString() : "Null") + ", "
                                            + (jobTaskLastRunErrorCode.HasValue ? jobTaskLastRunErrorCode.ToString() : "Null") + ")";
                    ExceptionLog.AddExceptionLog(ex, methodName);
                }
                catch (Exception ex)
                {
                    string methodName = "OBRITO.JobTask.ADD("
                                            + job.jobID.ToString() + ", "
                                            + jobTaskName + ", "
                                            + jobTaskDescription + ", "
                                            + jobTaskEnable.ToString() + ", "
                                            + jobTaskType.ToString() + ", "
                                            + jobTaskConfiguration.ToString() + ", "
                                            + (jobTaskLastRunDateTime.HasValue ? jobTaskLastRunDateTime.ToString() : "Null") + ", "
                                            + (jobTaskLastRunErrorCode.HasValue ? jobTaskLastRunErrorCode.ToString() : "Null") + ")";
                    ExceptionLog.AddExceptionLog(ex, methodName);
                    retValue = false;
                }
                finally
                {
                    // Runs on every path, including the early return after a failed insert, as
                    // long as the connection object was created.
                    if (sqlcnn != null)
                    {
                        sqlcnn.Close();
                        sqlcnn.Dispose();
                    }
                }
                return retValue;
            }
            /// <summary>
            /// Writes only the last-run time and error code for jobTaskID, with no transaction, and
            /// leaves the other columns and the children alone. true is reported whenever the
            /// data-layer call returns without throwing.
            /// </summary>
            public bool UpdateResults()
            {
                bool retValue = false;
                try
                {
                    new WELBERIA.JobTask().UpdateResults(jobTaskID, jobTaskLastRunDateTime,
                                                      (int?)jobTaskLastRunErrorCode);
                    retValue = true;
                }
                catch (Exception ex)
                {
                    string methodName = "OBRITO.JobTask.UpdateResults("
                                            + jobTaskID.ToString() + ", "
                                            + (jobTaskLastRunDateTime.HasValue ? jobTaskLastRunDateTime.ToString() : "Null") + ", "
                                            + (jobTaskLastRunErrorCode.HasValue ? jobTaskLastRunErrorCode.ToString() : "Null") + ")";
                    ExceptionLog.AddExceptionLog(ex, methodName);
                    retValue = false;
                }
                return retValue;
            }
            /// <summary>
            /// Rewrites the task row's own columns for jobTaskID, including the job ID and the
            /// serialized configuration, without a transaction. Triggers and actions are not
            /// touched. As with UpdateResults, true means only that no exception was thrown.
            /// </summary>
            public bool Update()
            {
                bool retValue = false;
                try
                {
                    XmlSerializer xmlser = new XmlSerializer(typeof(JobTaskConfiguration));
                    TextWriter twConfiguration = new StringWriter();
                    xmlser.Serialize(twConfiguration, jobTaskConfiguration);
                    XmlDocument xmldocConfiguration = new XmlDocument();
                    xmldocConfiguration.LoadXml(twConfiguration.ToString());
                    new WELBERIA.JobTask().Update(jobTaskID, job.jobID, jobTaskName, jobTaskDescription,
                                                jobTaskEnable, (int)jobTaskType,
                                                xmldocConfiguration,
                                                jobTaskLastRunDateTime,
                                                (int?)jobTaskLastRunErrorCode);
                    retValue = true;
                }
                catch (Exception ex)
                {
                    string methodName = "OBRITO.JobTask.Update("
                                            + jobTaskID.ToString() + ", "
                                            + job.jobID.ToString() + ", "
                                            + jobTaskName + ", "
                                            + jobTaskDescription + ", "
                                            + jobTaskEnable.ToString() + ", "
                                            + jobTaskType.ToString() + ", "
                                            + jobTaskConfiguration.ToString() + ", "
                                            + (jobTaskLastRunDateTime.HasValue ? jobTaskLastRunDateTime.ToString() : "Null") + ", "
                                            + (jobTaskLastRunErrorCode.HasValue ? jobTaskLastRunErrorCode.ToString() : "Null") + ")";
                    ExceptionLog.AddExceptionLog(ex, methodName);
                    retValue = false;
                }
                return retValue;
            }
            /// <summary>
            /// Updates the task row first, then every trigger, then every action, all on sqlcnn and
            /// sqlTrans. Whether Commit is reached depends on whether any of these calls throws.
            /// </summary>
            public bool UPDATE()
            {
                SqlConnection sqlcnn = null;
                SqlTransaction sqlTrans = null;
                bool retValue = false;                
                try
                {
                    sqlcnn = new SqlConnection(Configuration.SQLDatabaseConnection);
                    sqlcnn.Open();
                    sqlTrans = sqlcnn.BeginTransaction();
                    XmlSerializer xmlser = new XmlSerializer(typeof(JobTaskConfiguration));
                    TextWriter twConfiguration = new StringWriter();
                    xmlser.Serialize(twConfiguration, jobTaskConfiguration);
                    XmlDocument xmldocConfiguration = new XmlDocument();
                    xmldocConfiguration.LoadXml(twConfiguration.ToString());
                    new WELBERIA.JobTask().Update(sqlcnn, sqlTrans, jobTaskID, job.jobID,
                                                jobTaskName, jobTaskDescription,
                                                jobTaskEnable, (int)jobTaskType,
                                                xmldocConfiguration,
                                                jobTaskLastRunDateTime,
                                                (int?)jobTaskLastRunErrorCode);
                    foreach (TaskTrigger trigger in triggerList)
                    {
                        retValue = trigger.Update(sqlcnn, sqlTrans);
                    }
                    foreach (TaskAction action in actionList)
                    {
                        retValue = action.Update(sqlcnn, sqlTrans);
                    }
                    // The commit happens after the trigger and action updates, so they run in the
                    // same transaction as the task row.
                    sqlTrans.Commit();
                    retValue = true;
                }
                catch (SqlException ex)
                {
                    // Rollback runs only when BeginTransaction succeeded. A SqlException from Open
                    // or from the SqlConnection constructor leaves sqlTrans null.
                    if (sqlTrans != null)
                    {
                        sqlTrans.Rollback();
                    }
                    retValue = false;
                    string methodName = "OBRITO.JobTask.UPDATE("
                                            + jobTaskID.ToString() + ", "
                                            + job.jobID.ToString() + ", "
                                            + jobTaskName + ", "
                                            + jobTaskDescription + ", "
                                            + jobTaskEnable.ToString() + ", "
                                            + jobTaskType.ToString() + ", "
                                            + jobTaskConfiguration.ToString() + ", "
                                            + (jobTaskLastRunDateTime.HasValue ? jobTaskLastRunDateTime.ToString() : "Null") + ", "
                                            + (jobTaskLastRunErrorCode.HasValue ? jobTaskLastRunErrorCode.ToString() : "Null") + ")";
                    ExceptionLog.AddExceptionLog(ex, methodName);
                }
                catch (Exception ex)
                {
                    string methodName = "OBRITO.JobTask.UPDATE("
                                            + jobTaskID.ToString() + ", "
                                            + job.jobID.ToString() + ", "
                                            + jobTaskName + ", "
                                            + jobTaskDescription + ", "
                                            + jobTaskEnable.ToString() + ", "
                                            + jobTaskType.ToString() + ", "
                                            + jobTaskConfiguration.ToString() + ", "
                                            + (jobTaskLastRunDateTime.HasValue ? jobTaskLastRunDateTime.ToString() : "Null") + ", "
                                            + (jobTaskLastRunErrorCode.HasValue ? jobTaskLastRunErrorCode.ToString() : "Null") + ")";
                    ExceptionLog.AddExceptionLog(ex, methodName);
                    retValue = false;
                }
                finally
                {
                    // sqlcnn is null here if the SqlConnection constructor threw.
                    if (sqlcnn != null) sqlcnn.Close();
                    if (sqlcnn != null) sqlcnn.Dispose();
                }
                return retValue;
            }
            /// <summary>
            /// Deletes by jobTaskID alone, with no transaction. Triggers and actions are not
            /// removed here. true means only that the call did not throw.
            /// </summary>
            public bool Remove()
            {
                bool retValue = false;
                try
                {
                    new WELBERIA.JobTask().Remove(jobTaskID);
                    retValue = true;
                }
                catch (Exception ex)
                {
                    string methodName = "OBRITO.JobTask.Remove(" + jobTaskID.ToString() + ")";
                    ExceptionLog.AddExceptionLog(ex, methodName);
                    retValue = false;
                }

                return retValue;
            }
            /// <summary>
            /// Removes the triggers and actions before the task row, all in one transaction, so
            /// child rows go before the row they belong to. A failed trigger or action removal
            /// rolls the transaction back and returns false; otherwise success depends on there
            /// being no exception.
            /// </summary>
            public bool REMOVE()
            {
                SqlConnection sqlcnn = null;
                SqlTransaction sqlTrans = null;
                bool retValue = false;
                try
                {
                    sqlcnn = new SqlConnection(Configuration.SQLDatabaseConnection);
                    sqlcnn.Open();
                    sqlTrans = sqlcnn.BeginTransaction();
                    bool childrenRemoved = true;
                    // As in ADD, every trigger removal and then every action removal is attempted
                    // before the combined result is checked.
                    foreach (TaskTrigger trigger in triggerList)
                    {
                        retValue = trigger.Remove(sqlcnn, sqlTrans);
                        childrenRemoved = childrenRemoved && retValue;
                    }
                    foreach (TaskAction action in actionList)
                    {
                        retValue = action.Remove(sqlcnn, sqlTrans);
                        childrenRemoved = childrenRemoved && retValue;
                    }
                    if (!childrenRemoved)
                    {
                        sqlTrans.Rollback();
                        return false;
                    }
                    new WELBERIA.JobTask().Remove(sqlcnn, sqlTrans, jobTaskID);
                    // retValue is set before Commit. If Commit throws, the catch blocks set it
                    // back to false.
                    retValue = true;
                    sqlTrans.Commit();
                }
                catch (SqlException ex)
                {
                    if (sqlTrans != null)
                    {
                        sqlTrans.Rollback();
                    }
                    retValue = false;
                    string methodName = "OBRITO.JobTask.REMOVE(" + jobTaskID.ToString() + ")";
                    ExceptionLog.AddExceptionLog(ex, methodName);
                }
                catch (Exception ex)
                {
                    string methodName = "OBRITO.JobTask.REMOVE(" + jobTaskID.ToString() + ")";
                    ExceptionLog.AddExceptionLog(ex, methodName);
                    retValue = false;
                }
                finally
                {
                    // sqlcnn is null here if the SqlConnection constructor threw.
                    if (sqlcnn != null) sqlcnn.Close();
                    if (sqlcnn != null) sqlcnn.Dispose();

                }
                return retValue;
            }

        #endregion
    }
}
