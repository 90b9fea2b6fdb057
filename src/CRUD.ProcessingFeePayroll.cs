using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Updates an existing ProcessingFeePayroll record in the database and returns the updated record.
        /// </summary>
        /// <param name="ProcessingFeePayroll">The ProcessingFeePayroll object containing the updated data.</param>
        /// <returns>Returns the updated ProcessingFeePayroll records, or <c>null</c> if nothing has changed.</returns>
        public static async Task<List<ProcessingFeePayroll>> ProcessingFeePayrollUpdate(ProcessingFeePayroll ProcessingFeePayroll)
        {
            try
            {
                //####*** BUSINESS LOGIC: [ValidateBeforePost] ***########################
                await BusinessLogic.ValidateBeforePost(ProcessingFeePayroll, Utils.CrudAction.Edit);
                //####*** END BUSINESS LOGIC: [ValidateBeforePost] ***####################

                string DataDiff = "";
                string DataLog = "";
                string FormCurValue = "";
                string ServCurValue = "";
                ProcessingFeePayroll dbRow;
                dbRow = await ProcessingFeePayrollValidateAccess(ProcessingFeePayroll);
                ProcessingFeePayroll serverRec;
                serverRec = dbRow;
                dbRow = null;

                FormCurValue = Utils.valNull(ProcessingFeePayroll.EntryID.ToString(CultureInfo.InvariantCulture), true);
                DataLog += ", <>EntryID: " + FormCurValue;
                FormCurValue = Utils.valNull(ProcessingFeePayroll.PayrollPaymentInstructionFK.ToString(), true);
                ServCurValue = Utils.valNull(serverRec.PayrollPaymentInstructionFK.ToString(), true);
                if (FormCurValue != ServCurValue)  DataDiff += ", <>PayrollPaymentInstructionFK: " + FormCurValue;
                FormCurValue = Utils.valNull(ProcessingFeePayroll.ProcessingFeePercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                ServCurValue = Utils.valNull(serverRec.ProcessingFeePercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                if (FormCurValue != ServCurValue)  DataDiff += ", <>ProcessingFeePercent: " + FormCurValue;
                FormCurValue = Utils.valNull(ProcessingFeePayroll.ProcessingFeeMinAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                ServCurValue = Utils.valNull(serverRec.ProcessingFeeMinAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                if (FormCurValue != ServCurValue)  DataDiff += ", <>ProcessingFeeMinAmount: " + FormCurValue;
                FormCurValue = Utils.valNull(ProcessingFeePayroll.ProcessingFeeFixedAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                ServCurValue = Utils.valNull(serverRec.ProcessingFeeFixedAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                if (FormCurValue != ServCurValue)  DataDiff += ", <>ProcessingFeeFixedAmount: " + FormCurValue;
                FormCurValue = Utils.valNull(ProcessingFeePayroll.ProcessingFeeMaxAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                ServCurValue = Utils.valNull(serverRec.ProcessingFeeMaxAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                if (FormCurValue != ServCurValue)  DataDiff += ", <>ProcessingFeeMaxAmount: " + FormCurValue;
                FormCurValue = Utils.valNull(ProcessingFeePayroll.MinTransAmount.ToString(CultureInfo.InvariantCulture), true);
                ServCurValue = Utils.valNull(serverRec.MinTransAmount.ToString(CultureInfo.InvariantCulture), true);
                if (FormCurValue != ServCurValue)  DataDiff += ", <>MinTransAmount: " + FormCurValue;
                FormCurValue = Utils.valNull(ProcessingFeePayroll.MaxTransAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                ServCurValue = Utils.valNull(serverRec.MaxTransAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                if (FormCurValue != ServCurValue)  DataDiff += ", <>MaxTransAmount: " + FormCurValue;
                FormCurValue = Utils.valNull(ProcessingFeePayroll.UpdatedBy.ToString(), true);
                ServCurValue = Utils.valNull(serverRec.UpdatedBy.ToString(), true);
                if (FormCurValue != ServCurValue)  DataDiff += ", <>UpdatedBy: " + FormCurValue;
                FormCurValue = Utils.valNull(Utils.ToDateString(ProcessingFeePayroll.UpdatedOn));
                ServCurValue = Utils.valNull(Utils.ToDateString(serverRec.UpdatedOn));
                if (FormCurValue != ServCurValue)  DataDiff += ", <>UpdatedOn: " + FormCurValue;
                FormCurValue = Utils.valNull(ProcessingFeePayroll.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                ServCurValue = Utils.valNull(serverRec.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (FormCurValue != ServCurValue)  DataDiff += ", <>IsDeleted: " + FormCurValue;
                FormCurValue = Utils.valNull(ProcessingFeePayroll.CustomerBankAccountFK.ToString(), true);
                ServCurValue = Utils.valNull(serverRec.CustomerBankAccountFK.ToString(), true);
                if (FormCurValue != ServCurValue)  DataDiff += ", <>CustomerBankAccountFK: " + FormCurValue;
                FormCurValue = Utils.valNull(ProcessingFeePayroll.IsAggregatorCharge.ToString(CultureInfo.InvariantCulture), true);
                ServCurValue = Utils.valNull(serverRec.IsAggregatorCharge.ToString(CultureInfo.InvariantCulture), true);
                if (FormCurValue != ServCurValue)  DataDiff += ", <>IsAggregatorCharge: " + FormCurValue;

                //there is nothing to update
                if (DataDiff == "") return null;


                // Execute the update procedure asynchronously
                SqlDataReader reader = await Utils.K("ProcessingFeePayroll",
                    DataDiff.Substring(2),
                    DataLog.Substring(5).Replace(",", "<br>"));

                // Map SqlDataReader result to ProcessingFeePayroll object
                var newRec = DTO.ProcessingFeePayroll(reader);
                return newRec;
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes a ProcessingFeePayroll record by its ID asynchronously.
        /// </summary>
        /// <param name="ProcessingFeePayroll">The ProcessingFeePayroll record to be deleted.</param>
        /// <returns>Returns the result of the delete command.</returns>
        public static async Task<int> ProcessingFeePayrollDelete(ProcessingFeePayroll ProcessingFeePayroll)
        {
            try
            {
                //##*** BUSINESS LOGIC: [ValidateBeforePost] ***#####
                await BusinessLogic.ValidateBeforePost(ProcessingFeePayroll, Utils.CrudAction.Delete);
                //##*** END BUSINESS LOGIC: [ValidateBeforePost] ***#

                string DataDiff = "";
                string EntryID = "";
                ProcessingFeePayroll dbRow = await ProcessingFeePayrollValidateAccess(ProcessingFeePayroll);
                ProcessingFeePayroll serverRec;
                serverRec = dbRow;
                dbRow = null;

                EntryID = ProcessingFeePayroll.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(EntryID)) EntryID = "null";
                DataDiff += ", <>EntryID: " + EntryID;

                // Execute the delete command asynchronously
                int retData = await Utils.M("ProcessingFeePayroll",
                    DataDiff.Substring(5).Replace(",", "<br>"));

                return retData;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Checks that a ProcessingFeePayroll record still exists, has not been changed by someone else,
        /// and that the editing user is allowed to change it.
        /// </summary>
        /// <param name="ProcessingFeePayroll">The ProcessingFeePayroll object to be checked.</param>
        /// <returns>Returns the ProcessingFeePayroll record as stored on the server.</returns>
        public static async Task<ProcessingFeePayroll> ProcessingFeePayrollValidateAccess(ProcessingFeePayroll ProcessingFeePayroll)
        {
            try
            {
                List<ProcessingFeePayroll> serverRecords = await CRUD.ProcessingFeePayroll(ProcessingFeePayroll.EntryID);
                if (serverRecords == null || serverRecords.Count != 1) throw new Exception("Record deleted by someone");
                var serverRecord = serverRecords[0];
                if (serverRecord.SysRowVersion != ProcessingFeePayroll.SysRowVersion) throw new Exception("SysRecordChanges");
                List<Config> isHacker;
                if (ProcessingFeePayroll.UpdatedBy != null && serverRecord.CreatedBy != null && serverRecord.CreatedBy != ProcessingFeePayroll.UpdatedBy)
                {
                    //validate that the transaction is made by a supervisor of the owner
                    isHacker = await DTO.Config("Select * from [User] Where EntryID = " + ProcessingFeePayroll.UpdatedBy.Value.ToString() + " And UserRoleFK = ");
                    if (isHacker != null && isHacker.Count > 0)
                    {
                        return serverRecord;
                    }

                    var userData = await DTO.UserData($"Select * from [User] Where EntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "null")} and SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))} And UserRoleFK = {serverRecord.CreatedBy.Value.ToString()} And IsDeleted = {0} And IsActive = {1}");
                    if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                    {
                        DataTable result = await Utils.GetDTAsync($"Select CHARINDEX(',{ProcessingFeePayroll.UpdatedBy.Value.ToString()},',',' + REPLACE((Select [UserSupervisors] From [User] Where EntryID = {serverRecord.CreatedBy.Value.ToString()}),' ','') + ',')", false, "", "");
                        if (result == null || result.Rows.Count == 0 || result.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("SYSTEM.SecType");
                        }
                        result = null;
                    }
                }

                return serverRecord;
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Retrieves the first page of ProcessingFeePayroll records asynchronously.
        /// </summary>
        /// <returns>Returns a list of ProcessingFeePayroll objects.</returns>
        public static async Task<List<ProcessingFeePayroll>> ProcessingFeePayrollList()
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(Services.Models.ProcessingFeePayroll.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ProcessingFeePayroll(reader);
        }

        /// <summary>
        /// Retrieves a list of ProcessingFeePayroll records by PayrollPaymentInstruction (FK) asynchronously.
        /// </summary>
        /// <param name="PayrollPaymentInstructionFK">The unique identifier of the PayrollPaymentInstruction to search for.</param>
        /// <returns>Returns a list of ProcessingFeePayroll objects.</returns>
        public static async Task<List<ProcessingFeePayroll>> ProcessingFeePayrollByPayrollPaymentInstruction(int PayrollPaymentInstructionFK)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V("Select * From ProcessingFeePayroll Where [PayrollPaymentInstructionFK] = " + PayrollPaymentInstructionFK.ToString(CultureInfo.InvariantCulture));
            return DTO.ProcessingFeePayroll(reader);
        }

        /// <summary>
        /// Asynchronously retrieves ProcessingFeePayroll records.
        /// </summary>
        /// <param name="PageNum">The page number for pagination.</param>
        /// <param name="userID">The session user identifier.</param>
        /// <param name="sWhere">SQL query selecting the records.</param>
        /// <param name="RecsPerPag">The number of records per page for pagination.</param>
        /// <returns>Returns a list of ProcessingFeePayroll objects.</returns>
        public static async Task<List<ProcessingFeePayroll>> ProcessingFeePayrollPaged(string PageNum, string userID, string sWhere, string RecsPerPag)
        {
            int tmp = 0;
            if (PageNum.ToLower() != "null" && !int.TryParse(PageNum, out tmp))
            {
                throw new Exception("PageNum is not a number");
            }
            if (RecsPerPag.ToLower() != "null" && !int.TryParse(RecsPerPag, out tmp))
            {
                throw new Exception("RecsPerPag is not a number");
            }
            if (userID.ToLower() != "null" && !int.TryParse(userID, out tmp))
            {
                throw new Exception("userID is not a number");
            }

            SqlDataReader reader = await Utils.V("declare @PageNum int = " + PageNum + ";declare @UserSessionID int = " + userID + ";select * from (select *, ROW_NUMBER() OVER(ORDER BY EntryID ASC) AS 'RowNumber' from (" + sWhere + ")x) as tb Where RowNumber > (@PageNum-1)*" + RecsPerPag + " And RowNumber <= @PageNum*" + RecsPerPag);
            return DTO.ProcessingFeePayroll(reader);
        }

        /// <summary>
        /// Asynchronously retrieves ProcessingFeePayroll records.
        /// </summary>
        /// <param name="sWhere">SQL WHERE condition to filter the records.</param>
        /// <param name="PageNum">Page number for pagination.</param>
        /// <param name="RecsPerPag">Number of records per page for pagination.</param>
        /// <returns>Returns a list of ProcessingFeePayroll objects.</returns>
        public static async Task<List<ProcessingFeePayroll>> ProcessingFeePayrollWhere(string sWhere, int PageNum, int RecsPerPag)
        {
            SqlDataReader reader = await Utils.V(Services.Models.ProcessingFeePayroll.ALL(sWhere, PageNum, RecsPerPag));
            return DTO.ProcessingFeePayroll(reader);
        }

        /// <summary>
        /// Asynchronously retrieves ProcessingFeePayroll records.
        /// </summary>
        /// <param name="sWhere">SQL WHERE condition for filtering the records.</param>
        /// <param name="sOrderBy">Order by condition for sorting the records.</param>
        /// <param name="Collation">Value appended after the order by condition.</param>
        /// <param name="PageNum">Page number for pagination.</param>
        /// <param name="RecsPerPag">Number of records per page for pagination.</param>
        /// <returns>Returns a list of ProcessingFeePayroll objects.</returns>
        public static async Task<List<ProcessingFeePayroll>> ProcessingFeePayrollWhereOrderBy(string sWhere, string sOrderBy, int Collation, int PageNum, int RecsPerPag)
        {
            if (!IsFilterCondition(sOrderBy)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Services.Models.ProcessingFeePayroll.ALL(sWhere, PageNum, RecsPerPag) + " Order By " + sOrderBy + " Collate " + Collation.ToString(CultureInfo.InvariantCulture));
            return DTO.ProcessingFeePayroll(reader);
        }

        public static async Task<List<ProcessingFeePayroll>> ProcessingFeePayroll(int EntryID)
        {
            return DTO.ProcessingFeePayroll(await Utils.V("SELECT * FROM [dbo].[tbProcessingFeePayroll] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
