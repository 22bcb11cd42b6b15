using System;
using System.Data;
using System.Collections.Generic;

namespace OBRITO
{
    /// <summary>
    /// Job class provides the business rules for VELDANIA Job.
    /// </summary>
    public class Job : IEquatable<Job>
    {
        #region Class Datatype Declarations

        /// <summary>
        /// The {Job Type} enumerator determines for what this job performs.
        /// </summary>
        public enum eJobTypes
        {
            /// <summary>
            /// Values read from storage are cast without range checks, so a stored value other than
            /// 0 still becomes an eJobTypes value with no named member.
            /// </summary>
            None = 0
        }

        #endregion

        #region Class Declarations

        // Maximum length of {Job Name} field.
        public const Int64 JobName_Length = 64;
        // Maximum length of {Job Description} field.
        public const Int64 JobDescription_Length = 256;

        // Record Identifier.
        private Int64 _jobID;
        // Customer.
        private Customer _customer;
        // Job Name.
        private String _jobName;
        // Job Description.
        private String _jobDescription;
        // Job Enable.
        private Boolean _jobEnable;
        // Job Type.
        private eJobTypes _jobType;

        // List of job tasks.
        private List<JobTask> _taskList;

        #endregion

        #region Public Interface

        /// <summary>
        /// The {Job ID} field is the record identifier of the {Job} entity.
        /// The {Job ID} is set by the Data Access Layer when the {Job} is 
        /// saved into the storage location. The data type of this field is {Int64}.
        /// </summary>
        public Int64 jobID
        {
            get { return _jobID; }
            set { _jobID = value; }
        }


        /// <summary>
        /// The {Customer} field is the associated {Customer} entity.
        /// This is a required field when creating a new {Job} entity. 
        /// The data type of this field is {Customer}.
        /// </summary>
        public Customer customer
        {
            get { return _customer; }
            set { _customer = value; }
        }


        /// <summary>
        /// The {Job Name} field indicates the name of the {Job} entity.
        /// </summary>
        public String jobName
        {
            get { return _jobName; }

            set { _jobName = value; }
        }


        /// <summary>
        /// The {Job Description} field is additional information about the {Job} entity.
        /// </summary>
        public String jobDescription
        {
            get { return _jobDescription; }
            set { _jobDescription = value; }
        }


        /// <summary>
        /// The {Job Enable} field indicates if the {Job} should be actively managed.
        /// If set to {True} the Managed property will be true only if it has valid
        /// tasks.
        /// </summary>
        public Boolean jobEnable
        {
            get { return _jobEnable; }
            set { _jobEnable = value; }
        }


        /// <summary>
        /// The {Job Type} field indicates reason for the {Job} entity.
        /// </summary>
        public eJobTypes jobType
        {
            get { return _jobType; }
            set { _jobType = value; }
        }


        #endregion

        #region Customer Job Task Interface

        /// <summary>
        /// The {Task Count} indicates the number of tasks assigned to the
        /// {Job} entity.
        /// </summary>
        public Int32 taskCount
        {
            // This throws if the value constructor was given a null task list.
            get { return _taskList.Count; }
        }


        /// <summary>
        /// The {Task List} indicates the list of tasks assigned to the
        /// {Job} entity.
        /// </summary>
        public List<JobTask> taskList
        {
            get { return _taskList; }
        }

        #endregion

        #region Job Managed Interface

        /// <summary>
        /// The {Managed} flag indicates if the {Job} entity should be managed.
        /// When {Job Enable} is {False} then to flag will alsways be {False}.
        /// When {Job Enable} is {True} then the flag is set to {True} provided
        /// that is has valid tasks.
        /// </summary>
        public Boolean Managed
        {
            get
            {
                // A job counts as managed only if it is enabled and has at least one enabled task
                // with at least one enabled trigger. For example, an enabled job whose tasks are
                // all disabled returns false.
                if (jobEnable == true)
                {
                    foreach (JobTask task in taskList)
                    {
                        if (task.jobTaskEnable == true)
                        {
                            foreach (TaskTrigger taskTrigger in task.triggerList)
                            {
                                if (taskTrigger.taskTriggerEnable == true)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }

                return false;
            }
        }

        #endregion

        #region Class Interface

        /// <summary>
        /// This is the generic constructor to create a {Job} entity.
        /// </summary>
        public Job()
        {
            this._jobID = 0;
            // Each default Job builds its own empty Customer, which Get later fills through
            // _customer.Get.
            this._customer = new Customer();
            this._jobName = string.Empty;
            this._jobDescription = string.Empty;
            this._jobEnable = false;
            this._jobType = eJobTypes.None;

            this._taskList = new List<JobTask>();
        }


        /// <summary>
        /// This is the value constructor for the {Job} entity. 
        /// </summary>
        /// <param name="newCustomer">The associated {Customer}.</param>
        /// <param name="newJobName">The {Job Name}.</param>
        /// <param name="newJobDescription">The {Job Description}.</param>
        /// <param name="newJobEnable">The {Job Enable} flag.</param>
        /// <param name="newJobType">The {Job Type}.</param>
        /// <param name="newTaskList">The list of tasks.</param>
        public Job( Customer newCustomer,
                    String newJobName,
                    String newJobDescription,
                    Boolean newJobEnable,
                    eJobTypes newJobType,
                    List<JobTask> newTaskList)
        {
            // The identifier is not set here and stays 0 until Add assigns one.
            this._customer = newCustomer;
            this._jobName = newJobName;
            this._jobDescription = newJobDescription;
            this._jobEnable = newJobEnable;
            this._jobType = newJobType;
            this._taskList = newTaskList;
        }


        /// <summary>
        /// This is the copy constructor to create a {Job} entity from an
        /// existing {Job} entity.
        /// </summary>
        /// <param name="newJob">The existing {Job} entity.</param>
        public Job(Job newJob)
        {
            this._jobID = newJob.jobID;
            // This is a shallow copy: the customer and the JobTask objects are shared with the
            // source, and only the list container is new.
            this._customer = newJob.customer;
            this._jobName = newJob.jobName;
            this._jobDescription = newJob.jobDescription;
            this._jobEnable = newJob.jobEnable;
            this._jobType = newJob.jobType;

            this._taskList = new List<JobTask>();
            foreach (JobTask task in newJob.taskList)
            {
                this._taskList.Add(task);
            }
        }


        /// <summary>
        /// This function makes a clone of this instance and return as a new object.
        /// </summary>
        /// <returns>The new instance of cloned object.</returns>
        public Job Clone()
        {
            return new Job(this);
        }


        /// <summary>
        /// This function compares this instance with the {Job} instance matches.
        /// </summary>
        /// <param name="testJob">The supplied {Job} entity.</param>
        /// <returns>If {True} then entities are the same. If {False} otherwise.</returns>
        public Boolean Equals(Job testJob)
        {
            try
            {
                if (this.jobID != testJob.jobID)
                    return false;

                // The customers are compared only by identifier, not with Customer.Equals.
                if (this.customer.customerID != testJob.customer.customerID)
                    return false;

                if (this.jobName != testJob.jobName)
                    return false;

                if (this.jobDescription != testJob.jobDescription)
                    return false;

                if (this.jobEnable != testJob.jobEnable)
                    return false;

                if (this.jobType != testJob.jobType)
                    return false;

                // Tasks are compared in order, and both task lists must have the same length.
                int index = 0;
                foreach (JobTask task in testJob.taskList)
                {
                    if (this.taskList.Count < index + 1)
                        return false;

                    if (this.taskList[index].Equals(task) == false)
                        return false;

                    index++;
                }

                if (this.taskList.Count != index)
                    return false;
            }
            catch (Exception ex)
            {
                String strError = "OBRITO.Job.Equals()";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, strError);

                return false;
            }

            return true;
        }


        /// <summary>
        /// This function retrieves all {Job} entities associted with the specified {Customer}.
        /// </summary>
        /// <param name="newCustomer">The {Customer}.</param>
        /// <param name="newJobList">List of {Job} entities.</param>
        /// <returns>If {True} then retrieval was successful. If {False} otherwise.</returns>
        public Boolean GetAll(Customer newCustomer, out List<Job> newJobList)
        {
            newJobList = new List<Job>();
            // This starts at true, so an empty result still counts as success. Only an exception
            // sets it to false.
            Boolean bStatus = true;

            try
            {
                WELBERIA.Job dalJob = new WELBERIA.Job();

                DataTable dtJobs = dalJob.GetAllJobs(newCustomer.customerID);

                foreach (DataRow dr1 in dtJobs.Rows)
                {
                    //
                    // Retrieve the relevent data structures from the submitted DAL class.
                    // Convert it if it is of another type.
                    // 
                    Int64 tempJobID = Convert.ToInt64(dr1["JobID"].ToString());
                    String tempJobName = dr1["JobName"].ToString();
                    String tempJobDescription = dr1["JobDesc"].ToString();
                    Boolean tempJobEnable = Convert.ToBoolean(dr1["JobEnable"].ToString());
                    // The type is parsed as Int64 here, while Get parses it as Int32. Both are
                    // then cast to eJobTypes.
                    eJobTypes tempJobType = (eJobTypes)Convert.ToInt64(dr1["JobType"].ToString());

                    //
                    // Create a new {Job} instance to models the Job entity in the
                    // service layer.
                    //
                    Job newJob = new Job();
                    // Every job in the result refers to the same newCustomer instance passed in,
                    // not to a copy.
                    newJob._customer = newCustomer;
                    newJob._jobID = tempJobID;
                    newJob._jobName = tempJobName;
                    newJob._jobDescription = tempJobDescription;
                    newJob._jobEnable = tempJobEnable;
                    newJob._jobType = tempJobType;

                    List<JobTask> newTaskList;
                    JobTask dalTask = new JobTask();
                    // If loading tasks fails, the job keeps the empty task list from its default
                    // constructor.
                    if (dalTask.GetAll(newJob, out newTaskList) == true)
                    {
                        newJob._taskList = newTaskList;
                    }

                    //
                    // Add the new {Job} entity into the entity list.
                    // 
                    newJobList.Add(newJob);
                }
            }
            catch (Exception ex)
            {
                String strError = "OBRITO.Job.GetJobs(" + newCustomer.customerID.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, strError);

                bStatus = false;
            }

            return bStatus;
        }


        /// <summary>
        /// This function retrieves the details of the {Job} entity from the data source.
        /// </summary>
        /// <param name="JobID">The unique {Job ID} identifier.</param>
        /// <returns>If {True} then search was successful. If {False} otherwise.</returns>
        public Boolean Get(Int64 JobID)
        {
            Boolean bStatus = false;

            try
            {
                WELBERIA.Job dalJob = new WELBERIA.Job();

                DataTable dtJob = dalJob.GetJob(JobID);

                if (dtJob == null)
                    return false;

                if (dtJob.Rows == null)
                    return false;

                if (dtJob.Rows.Count > 0)
                {
                    Int64 tempJobID = Convert.ToInt64(dtJob.Rows[0]["JobID"].ToString());
                    Int64 tempCustomerID = Convert.ToInt64(dtJob.Rows[0]["CustomerID"].ToString());
                    String tempJobName = dtJob.Rows[0]["JobName"].ToString();
                    String tempJobDescription = dtJob.Rows[0]["JobDesc"].ToString();
                    Boolean tempJobEnable = Convert.ToBoolean(dtJob.Rows[0]["JobEnable"].ToString());
                    eJobTypes tempJobType = (eJobTypes)Convert.ToInt32(dtJob.Rows[0]["JobType"].ToString());

                    this._jobID = tempJobID;
                    // The customer load reads the customer's full site and job lists as well. Its
                    // result is not checked, so a failed load leaves the default customer in
                    // place.
                    this._customer.Get(tempCustomerID);
                    this._jobName = tempJobName;
                    this._jobDescription = tempJobDescription;
                    this._jobEnable = tempJobEnable;
                    this._jobType = tempJobType;

                    List<JobTask> newTaskList;
                    JobTask dalTask = new JobTask();
                    if (dalTask.GetAll(this, out newTaskList) == true)
                    {
                        this._taskList = newTaskList;
                    }

                    bStatus = true;
                }
            }
            catch (Exception ex)
            {
                String strError = "OBRITO.Job.Get(" + JobID.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, strError);

                bStatus = false;
            }

            return bStatus;
        }


        /// <summary>
        /// This function retrieves the details of the {Job} entity from the data source.
        /// </summary>
        /// <param name="CustomerID">The unique {Customer ID} identifier.</param>
        /// <param name="JobName">The unique {Job Name} identifier.</param>
        /// <returns>If {True} then search was successful. If {False} otherwise.</returns>
        public Boolean Get(Int64 CustomerID, String JobName)
        {
            Boolean bStatus = false;

            try
            {
                WELBERIA.Job dalJob = new WELBERIA.Job();

                DataTable dtJob = dalJob.Find(CustomerID, JobName);

                if (dtJob == null)
                    return false;

                if (dtJob.Rows == null)
                    return false;

                if (dtJob.Rows.Count > 0)
                {
                    Int64 tempJobID = Convert.ToInt64(dtJob.Rows[0]["JobID"].ToString());
                    Int64 tempCustomerID = Convert.ToInt64(dtJob.Rows[0]["CustomerID"].ToString());
                    String tempJobName = dtJob.Rows[0]["JobName"].ToString();
                    String tempJobDescription = dtJob.Rows[0]["JobDesc"].ToString();
                    Boolean tempJobEnable = Convert.ToBoolean(dtJob.Rows[0]["JobEnable"].ToString());
                    eJobTypes tempJobType = (eJobTypes)Convert.ToInt32(dtJob.Rows[0]["JobType"].ToString());

                    this._jobID = tempJobID;
                    // Unlike Get by identifier, this overload does not load the task list, so
                    // taskList stays as it was.
                    this._customer.Get(tempCustomerID);
                    this._jobName = tempJobName;
                    this._jobDescription = tempJobDescription;
                    this._jobEnable = tempJobEnable;
                    this._jobType = tempJobType;

                    bStatus = true;
                }
            }
            catch (Exception ex)
            {
                String strError = "OBRITO.Job.Get(" + CustomerID.ToString() + ", " + JobName + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, strError);

                bStatus = false;
            }

            return bStatus;
        }


        public JobTask FindJobTask(Int64 newJobTaskID)
        {
            JobTask resultJobTask = null;

            foreach (JobTask findTask in taskList)
            {
                if (findTask.jobTaskID == newJobTaskID)
                {
                    return findTask;
                }
            }

            return resultJobTask;
        }


        public JobTask FindJobTask(String newJobTaskName)
        {
            JobTask resultJobTask = null;

            foreach (JobTask findTask in taskList)
            {
                if (findTask.jobTaskName == newJobTaskName)
                {
                    return findTask;
                }
            }

            return resultJobTask;

        }


        /// <summary>
        /// This function adds the {Job} into the data store.
        /// </summary>
        /// <returns>If {True} the addition of the record was successful. If {False} otherwise.</returns>
        public Boolean Add()
        {
            Boolean bStatus = false;
            try
            {
                WELBERIA.Job dalJob = new WELBERIA.Job();

                Int64 tempJobID;
                // The return code 0 is treated as success. Only then are the new identifier and a
                // true result recorded.
                if (dalJob.AddJob(this.customer.customerID, this.jobName, this.jobDescription, this.jobEnable, (Int32)this.jobType, out tempJobID) == 0)
                {
                    this._jobID = tempJobID;
                    bStatus = true;
                }
            }
            catch (Exception ex)
            {
                String strError = "OBRITO.Job.Add(" + customer.customerID.ToString() + ", " + jobName + ", " + jobDescription + ", " + jobEnable.ToString() + jobType.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, strError);

                bStatus = false;
            }

            return bStatus;
        }


        /// <summary>
        /// This function updates the {Job} entity in the data store.
        /// </summary>
        /// <returns>If {True} the update of the record was successful. If {False} otherwise.</returns>
        public Boolean Update()
        {
            Boolean bStatus = false;
            try
            {
                WELBERIA.Job dalJob = new WELBERIA.Job();

                if (dalJob.UpdateJob(this.jobID, this.customer.customerID, this.jobName, this.jobDescription, this.jobEnable, (Int32)this.jobType) == 0)
                {
                    bStatus = true;
                }
            }
            catch (Exception ex)
            {
                String strError = "OBRITO.Job.Update(" + jobID.ToString() + ", " + customer.customerID.ToString() + ", " + jobName + ", " + jobDescription + ", " + jobEnable.ToString() + ", " + jobType.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, strError);

                bStatus = false;
            }

            return bStatus;
        }


        /// <summary>
        /// This function removes the {Job} from the data store.
        /// </summary>
        /// <returns>If {True} the removal of the record was successful. If {False} otherwise.</returns>
        public Boolean Remove()
        {
            Boolean bStatus = false;
            try
            {
                WELBERIA.Job dalJob = new WELBERIA.Job();

                // The result from the data layer is ignored, so success means only that no
                // exception was thrown.
                dalJob.RemoveJob(this.jobID);

                bStatus = true;
            }
            catch (Exception ex)
            {
                String strError = "OBRITO.Job.Remove(" + jobID.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, strError);

                bStatus = false;
            }

            return bStatus;
        }

        #endregion
    }
}
