/*
 * Represents one action attached to a job task and moves it to and from the database through the
 * WELBERIA.TaskAction data layer. The action's settings travel as an XML document. Add and Update
 * serialize the TaskActionConfiguration with XmlSerializer. Get and GetAll parse the stored text,
 * substitute a serialized default when parsing fails, and pass the result to LoadConfiguration for
 * deserialization. Each data method has an overload taking a SqlConnection and SqlTransaction so
 * it can run inside a caller's transaction, and the database and comparison methods catch
 * exceptions, log them through ExceptionLog and return false.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using WELBERIA;

namespace OBRITO
{
	/// <summary>
	/// Description of Task Action.
	/// </summary>
	public class TaskAction : IEquatable<TaskAction>
	{
		/// <summary>
		/// Zero means success and most failures are negative. However, Site_NewState is 10 and
		/// Error_CommunicationsFailure is 11, so a caller that treats only negative codes as errors
		/// will not catch a communications failure.
		/// </summary>
		public enum eTaskActionResultCodes
		{
			// General Success/Failure Codes
			Success = 0,
			Error_Exception = -1,

			// Export Action Error Codes
			Error_ExportFailure = -2,
			Error_UnsupportedExportType = -3,
			Error_UnsupportedExportResolution = -4,

			// Email Action Error Codes
			Error_EmailFailure = -10,

			// Some other Failure
			Error_UnsupportedResultCode = -100,

			// This means that the Site has changed its state
			Site_NewState = 10,

			// Another place to put errors
			Error_CommunicationsFailure = 11,
		}

		/// <summary>
		/// Stored in the database as an Int32; no member has the value 0.
		/// </summary>
		public enum eTaskActionTypes
		{
			Site = 1,
			Export = 2,
			Email = 3,
		}

		#region "Members"
		/// <summary>
		/// Maximum lengths for the name and description; no method in this class checks them.
		/// </summary>
		public const long TaskActionName_Length = 64;
		public const long TaskActionDescription_Length = 256;

		private long _taskActionID;
		public long taskActionID
		{
			get { return _taskActionID; }
			set { _taskActionID = value; }
		}
		
		/// <summary>
		/// Get loads the job task into this existing instance, so it must not be null. The default
		/// constructor creates one; the other constructors take whatever object they are given.
		/// </summary>
		private JobTask _jobTask;
		public JobTask jobTask
		{
			get { return _jobTask; }
			set { _jobTask = value; }
		}
		
		private String _taskActionName;
		public String taskActionName
		{
			get { return _taskActionName; }
			set { _taskActionName = value; }
		}
		
		private String _taskActionDescription;
		public String taskActionDescription
		{
			get { return _taskActionDescription; }
			set { _taskActionDescription = value; }
		}
		
		private Boolean _taskActionEnable;
		public Boolean taskActionEnable
		{
			get { return _taskActionEnable; }
			set { _taskActionEnable = value; }
		}

		private eTaskActionTypes _taskActionType;
		public eTaskActionTypes taskActionType
		{
			get { return _taskActionType; }
			set { _taskActionType = value; }
		}

		/// <summary>
		/// Read-only from outside; only the constructors, Get and GetAll replace it.
		/// </summary>
		private TaskActionConfiguration _taskActionConfiguration;
		public TaskActionConfiguration taskActionConfiguration
		{
			get { return _taskActionConfiguration; }
		}
		#endregion

		#region "Constructors"
		/// <summary>
		/// Creates a fresh JobTask and TaskActionConfiguration so Equals, Add and Update have
		/// non-null objects to work with. The ID of 0 remains until Add stores the ID returned by
		/// the data layer.
		/// </summary>
		public TaskAction()
		{
			this._taskActionID = 0;
			this._jobTask = new JobTask();
			this._taskActionName = "New Task Action";
			this._taskActionDescription = String.Empty;
			this._taskActionEnable = false;
			this._taskActionType = eTaskActionTypes.Site;
			this._taskActionConfiguration = new TaskActionConfiguration();
		}
		
		/// <summary>
		/// Leaves _taskActionID at its default of 0, so the action has no database ID until Add
		/// succeeds.
		/// </summary>
		public TaskAction (JobTask newJobTask, 
		                   String newTaskActionName, 
		                   String newTaskActionDescription, 
		                   Boolean newTaskActionEnable, 
		                   eTaskActionTypes newTaskActionType,
		                   TaskActionConfiguration newTaskActionConfiguration)
		{
			this._jobTask = newJobTask;
			this._taskActionName = newTaskActionName;
			this._taskActionDescription = newTaskActionDescription;
			this._taskActionEnable = newTaskActionEnable;
			this._taskActionType = newTaskActionType;
			this._taskActionConfiguration = newTaskActionConfiguration;
		}
		
		/// <summary>
		/// Assigns the source's jobTask and taskActionConfiguration directly instead of
		/// constructing new ones. When those types are classes, the copy and the source share them,
		/// and a change made through one is seen by the other.
		/// </summary>
		public TaskAction(TaskAction newTaskAction)
		{
			this._taskActionID = newTaskAction.taskActionID;
			this._jobTask = newTaskAction.jobTask;
			this._taskActionName = newTaskAction.taskActionName;
			this._taskActionDescription = newTaskAction.taskActionDescription;
			this._taskActionEnable = newTaskAction.taskActionEnable;
			this._taskActionType = newTaskAction.taskActionType;
			this._taskActionConfiguration = newTaskAction.taskActionConfiguration;
		}
		
		public TaskAction Clone()
		{
			return new TaskAction(this);
		}
		#endregion
		
		#region "Methods"

		/// <summary>
		/// The job task is matched only by jobTaskID, not by its other fields, while the
		/// configuration uses its own Equals. A null argument, or a null jobTask or configuration
		/// on either side, throws inside the try and yields a logged false.
		/// </summary>
		public Boolean Equals(TaskAction testTaskAction)
		{
			try
			{
				if (this.taskActionID != testTaskAction.taskActionID)
					return false;
				
				if (this.jobTask.jobTaskID != testTaskAction.jobTask.jobTaskID)
					return false;
				
				if (this.taskActionName != testTaskAction.taskActionName)
					return false;
				
				if (this.taskActionDescription != testTaskAction.taskActionDescription)
					return false;
				
				if (this.taskActionEnable != testTaskAction.taskActionEnable)
					return false;
				
				if (this.taskActionType != testTaskAction.taskActionType)
					return false;
				
				if (this.taskActionConfiguration.Equals(testTaskAction.taskActionConfiguration) == false)
					return false;
			}
			catch (Exception ex)
			{
				var callingMethod = "OBRITO.TaskAction.Equals()";
				ExceptionLog.AddExceptionLog(ex, callingMethod);
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Round-trips the document through a string so a fresh XmlReader can be positioned on its
		/// root element for XmlSerializer to read. If the root is not named
		/// TaskActionConfiguration, or anything else throws, the error is logged and the default
		/// configuration created at the start is returned. Callers therefore never see an exception
		/// from here.
		/// </summary>
		private TaskActionConfiguration LoadConfiguration(XmlDocument xmlConfiguration)
		{
			var taskActionConfiguration = new TaskActionConfiguration();
			
			try
			{
				var sw = new StringWriter();
				var xwr = new XmlTextWriter(sw);
				xmlConfiguration.WriteTo(xwr);
				
				using (var xmlConfigurationReader = XmlReader.Create(new StringReader(sw.ToString())))
				{
					// Skips the declaration, comments and whitespace so that Name is the root
					// element's name.
					xmlConfigurationReader.MoveToContent();
					var subNodeName = xmlConfigurationReader.Name;
				
					if (subNodeName == "TaskActionConfiguration")
					{
						taskActionConfiguration = (TaskActionConfiguration)new XmlSerializer(typeof(TaskActionConfiguration)).Deserialize(xmlConfigurationReader);
					}
					else
					{
						throw new NotSupportedException("Unexpected: " + xmlConfigurationReader.Name);
					}
				}
			}
			
			catch (Exception ex)
			{
				var callingMethod = "OBRITO.TaskAction.LoadConfiguration()";
				ExceptionLog.AddExceptionLog(ex, callingMethod);
			}
			
			
			return taskActionConfiguration;
		}

		/// <summary>
		/// Fills this instance from the first row returned for the ID; a null table or an empty
		/// result returns false without changing any field. Each column is converted into a local
		/// first, so a bad value aborts in the outer catch before any field is assigned. For
		/// example, a DBNull TaskActionID becomes an empty string, and Convert.ToInt64 on an empty
		/// string throws FormatException.
		/// </summary>
		public Boolean Get(long TaskActionID)
		{
			var ReturnValue = false;
			
			try
			{
				var dt = new WELBERIA.TaskAction().Get(TaskActionID);
				
				if (dt == null)
					return false;
				
				if (dt.Rows == null)
					return false;
					
				if (dt.Rows.Count > 0)
				{
					// Get the values
					var tTaskActionID = Convert.ToInt64(dt.Rows[0]["TaskActionID"].ToString());
					var tJobTaskID = Convert.ToInt64(dt.Rows[0]["JobTaskID"].ToString());
					var tTaskActionName = dt.Rows[0]["TaskActionName"].ToString();
					var tTaskActionDesc = dt.Rows[0]["TaskActionDesc"].ToString();
					// Convert.ToBoolean on a string accepts only True or False, ignoring case and
					// surrounding whitespace. A stored 1 or 0 in text form would throw and fail
					// the whole load.
					var tTaskActionEnable = Convert.ToBoolean(dt.Rows[0]["TaskActionEnable"].ToString());
					// The cast does not check the value, so a stored number outside 1 to 3
					// produces an eTaskActionTypes value with no named member.
					var tTaskActionType = (eTaskActionTypes)Convert.ToInt32(dt.Rows[0]["TaskActionType"].ToString());
					
					// Convert the retrieved string into an XML object
					var tConfigurationXML = new XmlDocument();
					// A configuration column that is not well-formed XML, including empty text,
					// does not fail the load. The error is logged and a freshly serialized default
					// TaskActionConfiguration is parsed in its place.
					try
					{
						var configurationXML = dt.Rows[0]["TaskActionConfiguration"].ToString();
						tConfigurationXML.LoadXml(configurationXML);
					}
					catch (Exception ex)
					{
						var callingMethod = "OBRITO.TaskAction.Get(" + TaskActionID.ToString() + ")";
						ExceptionLog.AddExceptionLog(ex, callingMethod);

						// Revert to defaults
						var xmlDefaultSerializer = new XmlSerializer(typeof(TaskActionConfiguration));
						 System.IO.TextWriter writer = new System.IO.StringWriter();
						var defaultConfiguration = new TaskActionConfiguration();
						xmlDefaultSerializer.Serialize(writer, defaultConfiguration);
						tConfigurationXML.LoadXml(writer.ToString());
					}

					// Make sure everything got loaded correctly
					this._taskActionID = tTaskActionID;
					// Loads the job task by the ID read from the row into the existing _jobTask
					// object rather than assigning a new one.
					this._jobTask.Get(tJobTaskID);
					this._taskActionName = tTaskActionName;
					this._taskActionDescription = tTaskActionDesc;
					this._taskActionEnable = tTaskActionEnable;
					this._taskActionType = tTaskActionType;
					this._taskActionConfiguration = this.LoadConfiguration(tConfigurationXML);

					ReturnValue = true;
				}
			}
			catch (Exception ex)
			{
				var callingMethod = "OBRITO.TaskAction.Get(" + TaskActionID.ToString() + ")";
				ExceptionLog.AddExceptionLog(ex, callingMethod);
				ReturnValue = false;
			}
			
			return ReturnValue;
		}
		
		/// <summary>
		/// Builds one TaskAction per row for the given job task. The out list is created before the
		/// try, so the caller always receives a list. It is empty with true when no rows exist, and
		/// it holds the rows converted so far with false when a row fails. Each built action shares
		/// the passed newJobTask object rather than loading its own.
		/// </summary>
		public Boolean GetAll(JobTask newJobTask, out List<TaskAction> newTaskActionList)
		{
			newTaskActionList = new List<TaskAction>();
			var ReturnValue = true;
			
			try
			{
				var dt = new WELBERIA.TaskAction().GetAll(newJobTask.jobTaskID);
				foreach (DataRow row in dt.Rows)
				{
					// Get the values
					var tTaskActionID = Convert.ToInt64(row["TaskActionID"].ToString());
					var tTaskActionName = row["TaskActionName"].ToString();
					var tTaskActionDesc = row["TaskActionDesc"].ToString();
					var tTaskActionEnable = Convert.ToBoolean(row["TaskActionEnable"].ToString());
					// Reads the type through Int64 and then narrows it to Int32 before the enum
					// cast, unlike Get. As in Get, the value is not checked against the defined
					// members.
					var tTaskActionType = (eTaskActionTypes)(Int32)Convert.ToInt64(row["TaskActionType"].ToString());
						
					// Convert the retrieved string into an XML object
					var tConfigurationXML = new XmlDocument();
					try
					{
						var configurationXML = row["TaskActionConfiguration"].ToString();
						tConfigurationXML.LoadXml(configurationXML);
					}
					catch (Exception ex)
					{
						var callingMethod = "OBRITO.TaskAction.GetAll(" + newJobTask.jobTaskID.ToString() + ")";
						ExceptionLog.AddExceptionLog(ex, callingMethod);

						// Revert to defaults
						var xmlDefaultSerializer = new XmlSerializer(typeof(TaskActionConfiguration));
						 System.IO.TextWriter writer = new System.IO.StringWriter();
						var defaultConfiguration = new TaskActionConfiguration();
						xmlDefaultSerializer.Serialize(writer, defaultConfiguration);
						tConfigurationXML.LoadXml(writer.ToString());
					}

					// Make sure everything got loaded correctly
					var tTaskAction = new TaskAction();
					tTaskAction._taskActionID = tTaskActionID;
					tTaskAction._jobTask = newJobTask;
					tTaskAction._taskActionName = tTaskActionName;
					tTaskAction._taskActionDescription = tTaskActionDesc;
					tTaskAction._taskActionEnable = tTaskActionEnable;
					tTaskAction._taskActionType = tTaskActionType;
					tTaskAction._taskActionConfiguration = this.LoadConfiguration(tConfigurationXML);

					newTaskActionList.Add(tTaskAction);
				}
			}
			catch (Exception ex)
			{
				var callingMethod = "OBRITO.TaskAction.GetAll(" + newJobTask.jobTaskID.ToString() + ")";
				ExceptionLog.AddExceptionLog(ex, callingMethod);
				ReturnValue = false;
			}
			
			return ReturnValue;
		}
		
		/// <summary>
		/// Inserts this action as a new row. The configuration is serialized to text and reparsed
		/// into an XmlDocument because the data layer takes a document. A result of 0 means
		/// success, and only then is the returned ID stored; any other result returns false and
		/// leaves the ID as it was.
		/// </summary>
		public Boolean Add()
		{
			var ReturnValue = false;
			
			try
			{
				// Serialize the configuration as an XML string
				var xmlConfigSerializer = new XmlSerializer(typeof(TaskActionConfiguration));
				 System.IO.TextWriter writer = new System.IO.StringWriter();
				xmlConfigSerializer.Serialize(writer, this.taskActionConfiguration);
				
				var xmlConfigDocument = new XmlDocument();
				xmlConfigDocument.LoadXml(writer.ToString());
				
				long iTaskActionID;
				long iResult = new WELBERIA.TaskAction().Add(this.jobTask.jobTaskID,
				                                          this.taskActionName,
				                                          this.taskActionDescription,
				                                          this.taskActionEnable,
				                                          (Int32)this.taskActionType,
				                                          xmlConfigDocument,
				                                          out iTaskActionID);
				if (iResult == 0)
				{
					this._taskActionID = iTaskActionID;
				}
				
				ReturnValue = (iResult == 0);
			}
			catch (Exception ex)
			{
				var callingMethod = "OBRITO.TaskAction.Add(" + this.jobTask.jobTaskID.ToString() + ", " +
									this.taskActionName 	+ ", " +
									this.taskActionDescription + ", " +
									this.taskActionEnable.ToString() + ", " +
									this.taskActionType.ToString() + ", " + 
									this.taskActionConfiguration.ToString() + ")";
				ExceptionLog.AddExceptionLog(ex, callingMethod);
				ReturnValue = false;
			}
			
			return ReturnValue;
		}
		
		/// <summary>
		/// Performs the same insert as Add(), on the caller's connection and transaction. This
		/// method neither commits nor rolls back, so the row persists only if the caller commits.
		/// </summary>
		public Boolean Add(SqlConnection conn, SqlTransaction transaction)
		{
			var ReturnValue = false;
			
			try
			{
				// Serialize the configuration as an XML string
				var xmlConfigSerializer = new XmlSerializer(typeof(TaskActionConfiguration));
				 System.IO.TextWriter writer = new System.IO.StringWriter();
				xmlConfigSerializer.Serialize(writer, this.taskActionConfiguration);
				
				var xmlConfigDocument = new XmlDocument();
				xmlConfigDocument.LoadXml(writer.ToString());
				
				long iTaskActionID;
				long iResult = new WELBERIA.TaskAction().Add(conn, transaction, this.jobTask.jobTaskID,
				                                          this.taskActionName,
				                                          this.taskActionDescription,
				                                          this.taskActionEnable,
				                                          (Int32)this.taskActionType,
				                                          xmlConfigDocument,
				                                          out iTaskActionID);
				if (iResult == 0)
				{
					this._taskActionID = iTaskActionID;
				}
				
				ReturnValue = (iResult == 0);
			}
			catch (Exception ex)
			{
				var callingMethod = "OBRITO.TaskAction.Add(" + this.jobTask.jobTaskID.ToString() + ", " +
				this.taskActionName 	+ ", " +
				this.taskActionDescription + ", " +
				this.taskActionEnable.ToString() + ", " +
				this.taskActionType.ToString() + ", " + 
				this.taskActionConfiguration.ToString() + ")";
				ExceptionLog.AddExceptionLog(ex, callingMethod);
				ReturnValue = false;
			}
			
			return ReturnValue;
		}
		
		/// <summary>
		/// Writes each field to the row identified by taskActionID, with the configuration
		/// serialized as in Add. The data layer's result is not inspected, so true here means only
		/// that no exception was thrown.
		/// </summary>
		public Boolean Update()
		{
			var ReturnValue = false;
			
			try
			{
				// Serialize the configuration as an XML string
				var xmlConfigSerializer = new XmlSerializer(typeof(TaskActionConfiguration));
				 System.IO.TextWriter writer = new System.IO.StringWriter();
				xmlConfigSerializer.Serialize(writer, this.taskActionConfiguration);
				
				var xmlConfigDocument = new XmlDocument();
				xmlConfigDocument.LoadXml(writer.ToString());
				
				new WELBERIA.TaskAction().Update(this.taskActionID,
				                               this.jobTask.jobTaskID,
				                               this.taskActionName,
				                               this.taskActionDescription,
				                               this.taskActionEnable,
				                               (Int32)this.taskActionType,
				                               xmlConfigDocument);
				ReturnValue = true;
			}
			catch (Exception ex)
			{
				var callingMethod = "OBRITO.TaskAction.Update(" + this.taskActionID.ToString() + ", " +
				this.jobTask.jobTaskID.ToString() + ", " +
				this.taskActionName 	+ ", " +
				this.taskActionDescription + ", " +
				this.taskActionEnable.ToString() + ", " +
				this.taskActionType.ToString() +  ", " + 
				this.taskActionConfiguration.ToString() + ")";
				ExceptionLog.AddExceptionLog(ex, callingMethod);
				ReturnValue = false;
			}
			
			return ReturnValue;
		}
		
		/// <summary>
		/// Performs the same update as Update(), on the caller's connection and transaction, which
		/// the caller must commit.
		/// </summary>
		public Boolean Update(SqlConnection conn, SqlTransaction transaction)
		{
			var ReturnValue = false;
			
			try
			{
				// Serialize the configuration as an XML string
				var xmlConfigSerializer = new XmlSerializer(typeof(TaskActionConfiguration));
				 System.IO.TextWriter writer = new System.IO.StringWriter();
				xmlConfigSerializer.Serialize(writer, this.taskActionConfiguration);
				
				var xmlConfigDocument = new XmlDocument();
				xmlConfigDocument.LoadXml(writer.ToString());
				
				new WELBERIA.TaskAction().Update(conn, transaction, this.taskActionID,
				                               this.jobTask.jobTaskID,
				                               this.taskActionName,
				                               this.taskActionDescription,
				                               this.taskActionEnable,
				                               (Int32)this.taskActionType,
				                               xmlConfigDocument);
				ReturnValue = true;
			}
			catch (Exception ex)
			{
				var callingMethod = "OBRITO.TaskAction.Update(" + this.taskActionID.ToString() + ", " +
				this.jobTask.jobTaskID.ToString() + ", " +
				this.taskActionName 	+ ", " +
				this.taskActionDescription + ", " +
				this.taskActionEnable.ToString() + ", " +
				this.taskActionType.ToString() + ", " +
				this.taskActionConfiguration.ToString() + ")";
				ExceptionLog.AddExceptionLog(ex, callingMethod);
				ReturnValue = false;
			}
			
			return ReturnValue;
		}

		/// <summary>
		/// Deletes the TaskActionLog rows for this job task and action before the action row
		/// itself. The two calls are separate, so if the second one throws, the log rows are
		/// already gone while the action remains, and false is returned.
		/// </summary>
		public Boolean Remove()
		{
			var ReturnValue = false;

			try
			{
				// Extra Protection Against 'Left Behind' TaskActionLog Objects
				new WELBERIA.TaskActionLog().RemoveAll(this._jobTask.jobTaskID, this._taskActionID);

				// Just do the delete
				new WELBERIA.TaskAction().Remove(this.taskActionID);
				ReturnValue = true;
			}
			catch (Exception ex)
			{
				var callingMethod = "OBRITO.TaskAction.Remove(" + this._jobTask.jobTaskID.ToString() +
									this._taskActionID.ToString() + ")";
				ExceptionLog.AddExceptionLog(ex, callingMethod);
				ReturnValue = false;
			}

			return ReturnValue;
		}

		/// <summary>
		/// Runs both deletions on the caller's transaction, so rolling it back restores the log
		/// rows and the action together.
		/// </summary>
		public Boolean Remove(SqlConnection conn, SqlTransaction transaction)
		{
			var ReturnValue = false;

			try
			{
				// Extra Protection Against 'Left Behind' TaskActionLog Objects
				new WELBERIA.TaskActionLog().RemoveAll(conn, transaction, this._jobTask.jobTaskID, this._taskActionID);

				// Just do the delete
				new WELBERIA.TaskAction().Remove(conn, transaction, this.taskActionID);
				ReturnValue = true;
			}
			catch (Exception ex)
			{
				var callingMethod = "OBRITO.TaskAction.Remove(" + this._jobTask.jobTaskID.ToString() +
				                    this._taskActionID.ToString() + ")";
				ExceptionLog.AddExceptionLog(ex, callingMethod);
				ReturnValue = false;
			}
			
			return ReturnValue;
		}
		#endregion
	}
}
