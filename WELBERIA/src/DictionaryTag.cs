using System;
using System.Data;
using System.Data.SqlClient;

namespace WELBERIA
{
    /// <summary>
    /// Summary description for DictionaryTag.
    /// </summary>
    public class DictionaryTag
    {
        #region Get

        /// <summary>
        /// Lists the tags for one module and dictionary section. The connection here is private to
        /// the call, unlike Add and Remove. Failures are logged, and the result is then null or
        /// partly filled.
        /// </summary>
        public DataTable GetAll(long moduleID, long dictionarySectionID)
        {
            // define database connection
            SqlConnection conn = null;

            // define a datatable to hold the results
            DataTable table = null;

            // attempt must be made to capture exceptions
            try
            {
                // create connection instance and open
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                // specify the stored procedure
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "dbo.udp_DictionaryTag_List";
                // Both IDs go to the list procedure, so a section ID that does not match the
                // module gives an empty table.
                cmd.CommandType = CommandType.StoredProcedure;

                // specify the stored procedure parameters
                SqlParameter param1 = new SqlParameter("@ModuleID", SqlDbType.BigInt);
                param1.Direction = ParameterDirection.Input;
                param1.Value = moduleID;
                cmd.Parameters.Add(param1);

                // specify the stored procedure parameters
                SqlParameter param2 = new SqlParameter("@DictionarySectionID", SqlDbType.BigInt);
                param2.Direction = ParameterDirection.Input;
                param2.Value = dictionarySectionID;
                cmd.Parameters.Add(param2);

                // specify the data adapter to fill the datatable
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);

                // The name DictionaryTags is the one callers will see when this table is added to
                // a DataSet.
                table = new DataTable("DictionaryTags");
                adapter.Fill(table);
            }
            catch (Exception ex)
            {
                // Only the module ID is recorded in this log entry. The section ID is not.
                string method = "WELBERIA.DictionaryTag.Get(" + moduleID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, method);
            }
            finally
            {
                // close the connection
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            // return the data to the calling method
            return table;
        }

        #endregion

        #region InsertDictionaryTag

        /// <summary>
        /// Inserts one tag inside the caller's connection and transaction. The connection must
        /// already be open, and the transaction must belong to it. This method neither closes the
        /// connection nor commits or rolls back. On success, DictionaryTagID holds the new ID. On
        /// failure it stays 0 and the result is -1, so the caller decides whether to roll back.
        /// </summary>
        public long Add(
            SqlConnection conn,
            SqlTransaction transaction,
            long ModuleID,
            long DictionarySectionID,
            string DictionaryTagName,
            string DictionaryTagDesc,
            long MeterID,
            long StreamID,
            int ModbusRegisterDataType,
            int ModbusRegisterOffset,
            int ModbusRegisterBitMask,
            int ModbusRegisterBitOffset,
            int DictionaryTagDataType,
            int DictionaryTagDataLength,
            int Vrs0,
            int Vrs1,
            int Ptfm,
            out long DictionaryTagID)
        {
            // define database procedure return status
            long returnStatus = 0; DictionaryTagID = 0;

            // attempt must be made to capture exceptions
            try
            {
                // specify the stored procedure
                SqlCommand command = new SqlCommand();
                command.Connection = conn;
                // A command on a connection with a pending transaction must enlist in that
                // transaction, or SqlClient refuses to execute it.
                command.Transaction = transaction;
                command.CommandText = "dbo.udp_DictionaryTag_Insert";
                command.CommandType = CommandType.StoredProcedure;

                // specify the stored procedure parameters
                SqlParameter Param01 = new SqlParameter("@ModuleID", SqlDbType.BigInt);
                Param01.Direction = ParameterDirection.Input;
                Param01.Value = ModuleID; Param01.IsNullable = false;
                command.Parameters.Add(Param01);

                // specify the stored procedure parameters
                SqlParameter Param02 = new SqlParameter("@DictionarySectionID", SqlDbType.BigInt);
                Param02.Direction = ParameterDirection.Input;
                Param02.Value = DictionarySectionID; Param02.IsNullable = false;
                command.Parameters.Add(Param02);

                // specify the stored procedure parameters
                SqlParameter Param03 = new SqlParameter("@DictionaryTagName", SqlDbType.NVarChar);
                Param03.Direction = ParameterDirection.Input;
                // Marked non-nullable. The caller is expected to pass a real name and description.
                Param03.Value = DictionaryTagName; Param03.IsNullable = false;
                command.Parameters.Add(Param03);

                // specify the stored procedure parameters
                SqlParameter Param04 = new SqlParameter("@DictionaryTagDesc", SqlDbType.NVarChar);
                Param04.Direction = ParameterDirection.Input;
                Param04.Value = DictionaryTagDesc; Param04.IsNullable = false;
                command.Parameters.Add(Param04);

                // specify the stored procedure parameters
                SqlParameter Param05 = new SqlParameter("@MeterID", SqlDbType.BigInt);
                Param05.Direction = ParameterDirection.Input;
                Param05.Value = MeterID; Param05.IsNullable = false;
                command.Parameters.Add(Param05);

                // specify the stored procedure parameters
                SqlParameter Param06 = new SqlParameter("@StreamID", SqlDbType.BigInt);
                Param06.Direction = ParameterDirection.Input;
                Param06.Value = StreamID; Param06.IsNullable = false;
                command.Parameters.Add(Param06);

                // specify the stored procedure parameters
                SqlParameter Param07 = new SqlParameter("@ModbusRegisterDataType", SqlDbType.Int);
                Param07.Direction = ParameterDirection.Input;
                // The register data type, offset, bit mask and bit offset are passed through
                // unchanged. Any range checks are made in the procedure, not here.
                Param07.Value = ModbusRegisterDataType; Param07.IsNullable = false;
                command.Parameters.Add(Param07);

                // specify the stored procedure parameters
                SqlParameter Param08 = new SqlParameter("@ModbusRegisterOffset", SqlDbType.Int);
                Param08.Direction = ParameterDirection.Input;
                Param08.Value = ModbusRegisterOffset; Param08.IsNullable = false;
                command.Parameters.Add(Param08);

                // specify the stored procedure parameters
                SqlParameter Param09 = new SqlParameter("@ModbusRegisterBitMask", SqlDbType.Int);
                Param09.Direction = ParameterDirection.Input;
                Param09.Value = ModbusRegisterBitMask; Param09.IsNullable = false;
                command.Parameters.Add(Param09);

                // specify the stored procedure parameters
                SqlParameter Param10 = new SqlParameter("@ModbusRegisterBitOffset", SqlDbType.Int);
                Param10.Direction = ParameterDirection.Input;
                Param10.Value = ModbusRegisterBitOffset; Param10.IsNullable = false;
                command.Parameters.Add(Param10);

                // specify the stored procedure parameters
                SqlParameter Param11 = new SqlParameter("@DictionaryTagDataType", SqlDbType.Int);
                Param11.Direction = ParameterDirection.Input;
                Param11.Value = DictionaryTagDataType; Param11.IsNullable = false;
                command.Parameters.Add(Param11);

                // specify the stored procedure parameters
                SqlParameter Param12 = new SqlParameter("@DictionaryTagDataLength", SqlDbType.Int);
                Param12.Direction = ParameterDirection.Input;
                Param12.Value = DictionaryTagDataLength; Param12.IsNullable = false;
                command.Parameters.Add(Param12);

                // specify the stored procedure parameters
                SqlParameter Param13 = new SqlParameter("@Vrs0", SqlDbType.Int);
                Param13.Direction = ParameterDirection.Input;
                Param13.Value = Vrs0; Param13.IsNullable = false;
                command.Parameters.Add(Param13);

                // specify the stored procedure parameters
                SqlParameter Param14 = new SqlParameter("@Vrs1", SqlDbType.Int);
                Param14.Direction = ParameterDirection.Input;
                Param14.Value = Vrs1; Param14.IsNullable = false;
                command.Parameters.Add(Param14);

                // specify the stored procedure parameters
                SqlParameter Param15 = new SqlParameter("@Ptfm", SqlDbType.Int);
                Param15.Direction = ParameterDirection.Input;
                Param15.Value = Ptfm; Param15.IsNullable = false;
                command.Parameters.Add(Param15);

                // specify the stored procedure parameters
                SqlParameter Param16 = new SqlParameter("@InsertedID", SqlDbType.BigInt);
                // Output parameter filled by the procedure with the new row's ID. It must be read
                // after execution.
                Param16.Direction = ParameterDirection.Output;
                command.Parameters.Add(Param16);

                // return the stored procedure return value
                SqlParameter outParam = command.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                outParam.Direction = ParameterDirection.ReturnValue;

                // execute the stored procedure
                command.ExecuteNonQuery();

                // set the return status flag
                DictionaryTagID = Convert.ToInt64(command.Parameters["@InsertedID"].Value.ToString());
                returnStatus = Convert.ToInt64(outParam.Value);
            }
            catch (Exception ex)
            {
                // The transaction is not touched here, so a failed insert is left for the caller
                // to roll back.
                returnStatus = -1;
                // No arguments are logged for this call, only the method name.
                string method = "WELBERIA.DictionaryTag.Add()";
                ExceptionLog.AddExceptionLog(ex, method);
            }

            // return database procedure execution status return value
            return returnStatus;
        }

        #endregion

        #region DeleteDictionaryTag

        /// <summary>
        /// Deletes every tag of the module within the caller's transaction. The connection stays
        /// open and uncommitted for the caller. Returns the procedure status, or -1 after a logged
        /// exception.
        /// </summary>
        public long Remove(SqlConnection conn, SqlTransaction transaction, long ModuleID)
        {
            // define database procedure return status
            long returnStatus = 0;

            // attempt must be made to capture exceptions
            try
            {
                // specify the stored procedure command
                SqlCommand command = new SqlCommand();
                command.Connection = conn;
                // This is required so that the delete and any following inserts commit or roll
                // back as one unit under the caller's control.
                command.Transaction = transaction;
                command.CommandText = "dbo.udp_DictionaryTag_Delete";
                command.CommandType = CommandType.StoredProcedure;

                // specify the stored procedure parameters
                SqlParameter param = new SqlParameter("@ModuleID", SqlDbType.BigInt);
                param.Direction = ParameterDirection.Input;
                param.Value = ModuleID;
                command.Parameters.Add(param);

                // return the stored procedure return value
                SqlParameter outParam = command.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                outParam.Direction = ParameterDirection.ReturnValue;

                // execute the stored procedure
                command.ExecuteNonQuery();

                // set the return status flag
                returnStatus = Convert.ToInt64(outParam.Value);
            }
            catch (Exception ex)
            {
                // The transaction is left as it is. The caller must roll back when it sees -1.
                returnStatus = -1;
                string method = "WELBERIA.DictionaryTag.Remove(" + ModuleID.ToString() + ")";
                ExceptionLog.AddExceptionLog(ex, method);
            }

            // return the database procedure execution status return value
            return returnStatus;
        }

        #endregion
    }
}
