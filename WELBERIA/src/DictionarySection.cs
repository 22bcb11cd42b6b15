/*
 * Wraps three stored procedures for dictionary sections. GetAll opens its own connection, fills a
 * DataTable from the list procedure for one module and closes the connection. Add and Remove
 * instead run on a connection and transaction the caller supplies, and leave opening, committing
 * and closing to that caller. No state is kept between calls, so the methods may be called in any
 * order. Each method catches every exception, hands it with a context string to
 * ExceptionLog.AddExceptionLog, and signals failure through its return value: null for GetAll, -1
 * for Add and Remove.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace WELBERIA
{
    /// <summary>
    /// Has no fields, and each method builds its own SqlCommand, so one instance can serve any
    /// number of calls.
    /// </summary>
    public class DictionarySection
    {
        #region GET DictionarySection DataTable //##########################
        /// <summary>
        /// Returns the rows the list procedure yields for moduleID in a table named
        /// DictionarySections, or null if opening, executing or filling throws. Callers must check
        /// for null; an empty table means the call succeeded with no rows.
        /// </summary>
        public DataTable GetAll(Int64 moduleID)
        {
            SqlConnection conn = null;
            // Stays null until Fill completes, which is what makes null the failure result.
            DataTable DictionarySections = null;

            try
            {
                conn = new SqlConnection(Configuration.SQLDatabaseConnection);
                conn.Open();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "dbo.udp_DictionarySection_List";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter parameter0 = new SqlParameter("@ModuleID", SqlDbType.BigInt);
                parameter0.Direction = ParameterDirection.Input;
                parameter0.Value = moduleID;
                cmd.Parameters.Add(parameter0);

                SqlDataAdapter da = new SqlDataAdapter(cmd);
                // Filled into a local and assigned only after Fill returns, so a partly filled
                // table is never returned.
                DataTable filledSections = new DataTable("DictionarySections");

                da.Fill(filledSections);
                DictionarySections = filledSections;
            }
            catch (Exception ex)
            {
                string exMsg = "WELBERIA.DictionarySection.Get(" + moduleID.ToString() + ")";

                ExceptionLog.AddExceptionLog(ex, exMsg);
            }
            finally
            {
                // Checked for null because the SqlConnection constructor can throw before conn is
                // set, for example on a malformed connection string.
                if (conn != null) conn.Close();
                if (conn != null) conn.Dispose();
            }

            return DictionarySections;
        }

        #endregion

        #region ADD DictionarySection //###################################
        /// <summary>
        /// Inserts one section through the insert procedure inside the caller's transaction and
        /// returns the procedure's RETURN value, or -1 if anything throws. conn must already be
        /// open and transaction must belong to it. This method neither commits nor rolls back, so a
        /// caller that sees -1 decides what happens to the rest of the transaction.
        /// </summary>
        public Int64 Add(SqlConnection conn, SqlTransaction transaction, Int64 ModuleID, Int64 DictionarySectionID, string DictionarySectionName, string DictionarySectionDesc,
                Int32 Size, Int32 Ibas, Int32 Mbas, Int32 Sbas, Int32 Mofs, Int32 Sofs, Int32 Options)
        {
            // Never returned as is: the success path and the catch both overwrite it.
            Int64 ExecuteResult = 00;

            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.Transaction = transaction;
                cmd.CommandText = "dbo.udp_DictionarySection_Insert";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter parameter0 = new SqlParameter("@ModuleID", SqlDbType.BigInt);
                parameter0.Direction = ParameterDirection.Input;
                parameter0.Value = ModuleID;
                parameter0.IsNullable = false;
                cmd.Parameters.Add(parameter0);

                SqlParameter parameter1 = new SqlParameter("@DictionarySectionID", SqlDbType.BigInt);
                parameter1.Direction = ParameterDirection.Input;
                parameter1.Value = DictionarySectionID;
                parameter1.IsNullable = false;
                cmd.Parameters.Add(parameter1);

                SqlParameter parameter2 = new SqlParameter("@DictionarySectionName", SqlDbType.NVarChar);
                parameter2.Direction = ParameterDirection.Input;
                parameter2.Value = DictionarySectionName;
                parameter2.IsNullable = false;
                cmd.Parameters.Add(parameter2);

                SqlParameter parameter3 = new SqlParameter("@DictionarySectionDesc", SqlDbType.NVarChar);
                parameter3.Direction = ParameterDirection.Input;
                parameter3.Value = DictionarySectionDesc;
                parameter3.IsNullable = false;
                cmd.Parameters.Add(parameter3);

                SqlParameter parameter4 = new SqlParameter("@Size", SqlDbType.Int);
                parameter4.Direction = ParameterDirection.Input;
                parameter4.Value = Size;
                parameter4.IsNullable = false;
                cmd.Parameters.Add(parameter4);

                SqlParameter parameter5 = new SqlParameter("@Ibas", SqlDbType.Int);
                parameter5.Direction = ParameterDirection.Input;
                parameter5.Value = Ibas;
                parameter5.IsNullable = false;
                cmd.Parameters.Add(parameter5);

                SqlParameter parameter6 = new SqlParameter("@Mbas", SqlDbType.Int);
                parameter6.Direction = ParameterDirection.Input;
                parameter6.Value = Mbas;
                parameter6.IsNullable = false;
                cmd.Parameters.Add(parameter6);

                SqlParameter parameter7 = new SqlParameter("@Sbas", SqlDbType.Int);
                parameter7.Direction = ParameterDirection.Input;
                parameter7.Value = Sbas;
                parameter7.IsNullable = false;
                cmd.Parameters.Add(parameter7);

                SqlParameter parameter8 = new SqlParameter("@Mofs", SqlDbType.Int);
                parameter8.Direction = ParameterDirection.Input;
                parameter8.Value = Mofs;
                parameter8.IsNullable = false;
                cmd.Parameters.Add(parameter8);

                SqlParameter parameter9 = new SqlParameter("@Sofs", SqlDbType.Int);
                parameter9.Direction = ParameterDirection.Input;
                parameter9.Value = Sofs;
                parameter9.IsNullable = false;
                cmd.Parameters.Add(parameter9);

                SqlParameter parameter10 = new SqlParameter("@Options", SqlDbType.Int);
                parameter10.Direction = ParameterDirection.Input;
                parameter10.Value = Options;
                parameter10.IsNullable = false;
                cmd.Parameters.Add(parameter10);

                // The ReturnValue direction captures the integer the procedure RETURNs, not a
                // result set or a row count.
                SqlParameter returnParameter = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                returnParameter.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();
                // Read only after ExecuteNonQuery returns, because return parameters are filled
                // once the command completes.
                ExecuteResult = Convert.ToInt64(returnParameter.Value);
            }
            catch (Exception ex)
            {
                ExecuteResult = -1;

                string exMsg = "WELBERIA.DictionarySection.Add()";

                ExceptionLog.AddExceptionLog(ex, exMsg);
            }

            return ExecuteResult;
        }

        #endregion

        #region REMOVE DictionarySection //#################################
        /// <summary>
        /// Runs the delete procedure inside the caller's transaction, sending only the module ID
        /// and no section ID. Like Add, it returns the procedure's RETURN value or -1 on any
        /// exception, and leaves commit, rollback and closing to the caller.
        /// </summary>
        public Int64 Remove(SqlConnection conn, SqlTransaction transaction, Int64 ModuleID)
        {
            Int64 ExecuteResult = 00;

            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.Transaction = transaction;
                cmd.CommandText = "dbo.udp_DictionarySection_Delete";
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter parameter0 = new SqlParameter("@ModuleID", SqlDbType.BigInt);
                parameter0.Direction = ParameterDirection.Input;
                parameter0.Value = ModuleID;
                cmd.Parameters.Add(parameter0);

                SqlParameter returnParameter = cmd.Parameters.Add("@ReturnValue", SqlDbType.BigInt);
                returnParameter.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();
                ExecuteResult = Convert.ToInt64(returnParameter.Value);
            }
            catch (Exception ex)
            {
                // Set here so the caller sees -1 whichever step failed, whether command setup,
                // execution or conversion of the return value.
                ExecuteResult = -1;

                string exMsg = "WELBERIA.DictionarySection.Remove(" + ModuleID.ToString() + ")";

                ExceptionLog.AddExceptionLog(ex, exMsg);
            }

            return ExecuteResult;
        }

        #endregion
    }
}
