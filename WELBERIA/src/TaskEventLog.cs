/*
 * Writes one task event row through the dbo.udp_TaskEventLog_Upsert stored procedure, stamped with
 * the current UTC time. The static Add opens its own connection and binds the category, the
 * category row's id, the event type and a detail text. It then returns the procedure's RETURN
 * value, or -1 when an exception is caught. The nested enums supply the integer codes that reach
 * the database.
 */
using System;
using System.Data.SqlClient;
using System.Data;
namespace WELBERIA
{
	public class TaskEventLog
	{
        public static Int64 Add(eTaskEventCategory TaskEventCategory, Int64 TaskEventCategoryID, eTaskEventType TaskEventType, string TaskEventDetail)
        {
            SqlConnection ADOConnection = null;
            Int64 _ReturnValue = 0;

            try
            {
                ADOConnection = new SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
                ADOConnection.Open();

                SqlCommand ADOCommand = new SqlCommand();
                ADOCommand.Connection = ADOConnection;
                ADOCommand.CommandText = "dbo.udp_TaskEventLog_Upsert";
                ADOCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter paramTaskEventLogID = new SqlParameter("@TaskEventLogID", SqlDbType.BigInt);
                paramTaskEventLogID.Direction = System.Data.ParameterDirection.Input;
                // Every call sends 0 as the log id, the same value View.Add sends for a new row to
                // its own upsert procedure.
                paramTaskEventLogID.Value = 0;
                ADOCommand.Parameters.Add(paramTaskEventLogID);

                // DateTime is inputted as UTC
                DateTime dtInput = DateTime.UtcNow;
                // SqlDbType.DateTime keeps no DateTimeKind, so the UTC meaning exists only in how
                // the column is read.
                SqlParameter paramTaskEventDateTime = new SqlParameter("@TaskEventDateTime", SqlDbType.DateTime);
                paramTaskEventDateTime.Direction = System.Data.ParameterDirection.Input;
                paramTaskEventDateTime.Value = dtInput;
                ADOCommand.Parameters.Add(paramTaskEventDateTime);

                SqlParameter paramTaskEventCategory = new SqlParameter("@TaskEventCategory", SqlDbType.Int);
                paramTaskEventCategory.Direction = System.Data.ParameterDirection.Input;
                // The cast sends the numeric code; for example, eTaskEventCategory.Job is stored
                // as 1.
                paramTaskEventCategory.Value = (int)TaskEventCategory;
                ADOCommand.Parameters.Add(paramTaskEventCategory);

                SqlParameter paramTaskEventCategoryID = new SqlParameter("@TaskEventCategoryID", SqlDbType.BigInt);
                paramTaskEventCategoryID.Direction = System.Data.ParameterDirection.Input;
                paramTaskEventCategoryID.Value = TaskEventCategoryID;
                ADOCommand.Parameters.Add(paramTaskEventCategoryID);

                SqlParameter paramTaskEventType = new SqlParameter("@TaskEventType", SqlDbType.Int);
                paramTaskEventType.Direction = System.Data.ParameterDirection.Input;
                paramTaskEventType.Value = TaskEventType;
                ADOCommand.Parameters.Add(paramTaskEventType);

                SqlParameter paramTaskEventDetail = new SqlParameter("@TaskEventDetail", SqlDbType.NVarChar);
                paramTaskEventDetail.Direction = System.Data.ParameterDirection.Input;
                paramTaskEventDetail.Value = TaskEventDetail;
                ADOCommand.Parameters.Add(paramTaskEventDetail);

                SqlParameter paramInsertedID = new SqlParameter("@InsertedID", SqlDbType.BigInt);
                paramInsertedID.Direction = System.Data.ParameterDirection.Output;
                ADOCommand.Parameters.Add(paramInsertedID);

                // The ReturnValue direction captures the integer from the procedure's RETURN
                // statement, and that integer becomes the method's result.
                SqlParameter paramReturnValue = ADOCommand.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                paramReturnValue.Direction = System.Data.ParameterDirection.ReturnValue;

                Int64 intRows = ADOCommand.ExecuteNonQuery();

                // A DBNull @InsertedID has no text that parses as a number, so the conversion
                // throws and the call returns -1.
                Int64 InsertedID = Convert.ToInt64(ADOCommand.Parameters["@InsertedID"].Value.ToString());
                _ReturnValue = Convert.ToInt64(paramReturnValue.Value);
            }
            catch (Exception ex)
            {
                _ReturnValue = -1;
                
                String strError = "TaskEventLog.Add Error: " + ex.Message;
            }
            finally
            {
                // The null check covers a constructor that threw before ADOConnection was
                // assigned.
                if (ADOConnection != null) ADOConnection.Close();
                if (ADOConnection != null) ADOConnection.Dispose();
            }

            return (_ReturnValue);
        }
        /// <summary>
        /// These codes are stored through the int cast in Add, so renumbering one would no longer
        /// match rows already logged.
        /// </summary>
        public enum eTaskEventCategory
        {
            Customer = 0,
            Job = 1,
            Task = 2,
            Trigger = 3,
            Action = 4,
        }
        /// <summary>
        /// The members are declared out of numeric order (Started 100 comes after Abort 151); the
        /// numbers count, not the declaration order.
        /// </summary>
        public enum eTaskEventType
        {
            Add = 10,
            Updated = 15,
            Remove = 20,
            Cancel = 150,
            Abort = 151,
            Started = 100,
            Completed = 200,
        }
	}
}
