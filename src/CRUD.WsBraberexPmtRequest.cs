/*
 * Adds WsBraberexPmtRequest queries, an update permission check and a create routine to the CRUD
 * class. The queries build interpolated SQL over DBCodes.HrHOST and DBTables names, await Utils.V
 * and map the reader through DTO.WsBraberexPmtRequest. ValidateBeforePost loads the stored row
 * with the by-id query and compares SysRowVersion. When a different user edits, it then checks
 * master config, session access and linked bank accounts. The create routine gathers parameter
 * names, values, name=value pairs and identifying filters into strings and passes them to Utils.I.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.IO;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region Queries

        public static async Task<List<WsBraberexPmtRequest>> WsBraberexPmtRequestAll()
        {
            // Reads a fixed first page of 25 rows with an empty first argument.
            SqlDataReader spDataReader = await Utils.V(Models.WsBraberexPmtRequest.ALL(
                $"",
                1,
                25));
            return DTO.WsBraberexPmtRequest(spDataReader);
        }

        public static async Task<List<WsBraberexPmtRequest>> WsBraberexPmtRequest(int EntryID)
        {
            // Deleted rows are excluded, so a soft-deleted id returns an empty list. WITH (NOLOCK)
            // reads without waiting on locks and may see uncommitted data.
            SqlDataReader spDataReader = await Utils.V($"SELECT * FROM {DBCodes.HrHOST}.{DBTables.WsBraberexPmtRequest} WITH (NOLOCK) WHERE IsDeleted = 0 AND EntryID = {EntryID}");
            return DTO.WsBraberexPmtRequest(spDataReader);
        }

        public static async Task<List<WsBraberexPmtRequest>> WsBraberexPmtRequestSearch(string pParam1, string pParam2, string pParam3, string pParam4)
        {
            // Each parameter may be the text null. Otherwise parameters 1 and 4 must parse as int,
            // parameter 2 is limited to 150 characters and parameter 3 to 50.
            if (pParam1.ToLower() != "null" && !int.TryParse(pParam1, out int val1))
            { throw new Exception("pParam must be an Int32 !"); }

            if (pParam2.ToLower() != "null" && pParam2.Length > 150)
            { throw new Exception("pParam must not be longer than 150 chars"); }

            if (pParam3.ToLower() != "null" && pParam3.Length > 50)
            { throw new Exception("pParam must not be longer than 50 chars"); }

            if (pParam4.ToLower() != "null" && !int.TryParse(pParam4, out val1))
            { throw new Exception("pParam must be an Int32 !"); }

            // The ints go in bare and the strings through SingleQuotesExceptNull, in the
            // procedure's positional order.
            SqlDataReader spDataReader = await Utils.V($"EXEC {DBCodes.HrHOST}.WsBraberexPmtRequestSearch {pParam1}, {Utils.SingleQuotesExceptNull(pParam2)}, {Utils.SingleQuotesExceptNull(pParam3)}, {pParam4}");
            return DTO.WsBraberexPmtRequest(spDataReader);
        }

        public static async Task<List<WsBraberexPmtRequest>> WsBraberexPmtRequestTopBottom(string Top, int page, int pageSize)
        {
            SqlDataReader spDataReader = await Utils.V(Models.WsBraberexPmtRequest.ALL(
                Top,
                page,
                pageSize));

            return DTO.WsBraberexPmtRequest(spDataReader);
        }

        public static async Task<List<WsBraberexPmtRequest>> WsBraberexPmtRequestOnePage_Search(string Top, string SearchStr, int sortOrder, int CurPage, int pageSize)
        {
            // SearchStr is wrapped in N'%...%' with single quotes doubled, so "it's" becomes
            // "it''s". A null SearchStr gives '%%', which matches every non-null DataCol.
            // sortOrder is an int, so ORDER BY treats it as a column position; 2 sorts by the
            // second selected column.
            SqlDataReader spDataReader = await Utils.V(Models.WsBraberexPmtRequest.ALL(
                Top,
                CurPage,
                pageSize) +
                $" AND ([DataCol] LIKE N'%{SearchStr?.Replace("'", "''")}%')" +
                $" ORDER BY {sortOrder}");

            return DTO.WsBraberexPmtRequest(spDataReader);
        }

        public static async Task<List<WsBraberexPmtRequest>> WsBraberexPmtRequestTopBottomFilter(string Top, int page, int pageSize, string SqlFilter)
        {
            // SqlFilter is appended unchanged, so it must pass IsFilterCondition.
            if (!IsFilterCondition(SqlFilter)) throw new Exception("Invalid filter");
            SqlDataReader spDataReader = await Utils.V(Models.WsBraberexPmtRequest.ALL(
                Top,
                page,
                pageSize) + SqlFilter);

            return DTO.WsBraberexPmtRequest(spDataReader);
        }

        /// <summary>
        /// Returns the stored row when the caller may update it and throws otherwise.
        /// </summary>
        public static async Task<WsBraberexPmtRequest> ValidateBeforePost(WsBraberexPmtRequest reqData)
        {
            var kList = await CRUD.WsBraberexPmtRequest(reqData.EntryID);
            if (kList == null || !(kList.Count == 1)) { throw new Exception($"WsBraberexPmtRequest: Entry ID not found!"); }

            if (kList[0].SysRowVersion != reqData.SysRowVersion)
            { throw new Exception($"WsBraberexPmtRequest: Another User has modified the selected resource!"); }

            // The rights checks run only when both ids are known and the updater is not the
            // creator.
            if (reqData.UpdatedBy.HasValue && kList[0].CreatedBy.HasValue && kList[0].CreatedBy.Value != reqData.UpdatedBy.Value)
            {
                // An undeleted MasterFK config entry for the updater's id lifts all restrictions.
                var master = await DTO.Config($@"SELECT [value] AS 'MasterFK' FROM [{DBCodes.HrHOST}].[{DBTables.Config}] WITH (NOLOCK) WHERE 
                                IsDeleted = 0 AND [Name] = 'MasterFK' AND EntryID = {reqData.UpdatedBy.Value}
                        ");
                if (master != null && master.Count > 0)
                {
                    //no restrictions for master ...
                    return kList[0];
                }
                // Looks up the session user's access record for the creator, with settlement and
                // active flags of 1. The session id has its single quotes doubled.
                var createdBy = await DTO.UserData($@"SELECT USR_EntryID AS 'MultMerchFK', * 
                            FROM {DBCodes.HrHOST}.{DBTables.USR_Access} WITH (NOLOCK)
                            WHERE IsDeleted = 0 AND UserID = {Utils.GetSessionValue(Sessions.UserEntryID, "null")} AND SessionID = '{Utils.GetSessionValue(Sessions.SessionID, "null")?.Replace("'", "''")}' AND USR_USR_EntryID = {kList[0].CreatedBy.Value} AND USR_IsSettlement = {1} AND IsActive = {1}");

                if (createdBy != null && createdBy.Count > 0 && createdBy[0].IsActive && !createdBy[0].IsDeleted)
                {
                    // This check runs only if that access record is active and not deleted. At
                    // least one undeleted LinkUsrToBankAcct row for either user is then required.
                    var dtMultMerch = await Utils.GetDTAsync($@"
                        SELECT A.EntryID 
                            FROM {DBCodes.HrHOST}.{DBTables.LinkUsrToBankAcct} A WITH (NOLOCK) 
                            WHERE A.IsDeleted = 0 AND A.MultMerchFK IN ({reqData.UpdatedBy.Value}, {kList[0].CreatedBy.Value}) 
                    ");
                    // A missing row, or a first EntryID of 0, refuses the update.
                    if (dtMultMerch == null || dtMultMerch.Rows.Count == 0 || dtMultMerch.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception($"WsBraberexPmtRequest: You are not allowed to update resource created by different Superior!");
                    }
                }
            }

            return kList[0];
        }

        public static async Task<List<WsBraberexPmtRequestTrans>> WsBraberexPmtRequestCreateSP(WsBraberexPmtRequestTrans reqData)
        {
            // Business validation runs before any SQL is built; if it throws, nothing is inserted.
            await BusinessLogic.ValidateBeforePost(reqData, Utils.CrudAction.Create);

            string SPParams = $"";
            string SPValues = $"";
            string PostInsertFilters = $"";
            string EntityCode = $"";
            string tempStr = $"";

            // Only WsBraberexPmtRequestFK, BankCode, AccountID and Narration go into
            // PostInsertFilters. The other fields are inserted and listed in EntityCode only.
            tempStr = Utils.valNull(reqData.WsBraberexPmtRequestFK.ToString(), true);
            SPParams += $", WsBraberexPmtRequestFK";
            PostInsertFilters += $" AND WsBraberexPmtRequestFK = {tempStr}";
            SPValues += $", {tempStr}";
            EntityCode += $", WsBraberexPmtRequestFK = {tempStr}";

            tempStr = Utils.valNull(reqData.uniqueId.ToString(), true);
            SPParams += $", uniqueId";
            SPValues += $", {tempStr}";
            EntityCode += $", uniqueId = {tempStr}";

            tempStr = Utils.valNull(reqData.BankCode);
            SPParams += $", BankCode";
            PostInsertFilters += $" AND BankCode = {tempStr}";
            SPValues += $", {tempStr}";
            EntityCode += $", BankCode = {tempStr}";

            tempStr = Utils.valNull(reqData.AccountID);
            SPParams += $", AccountID";
            PostInsertFilters += $" AND AccountID = {tempStr}";
            SPValues += $", {tempStr}";
            EntityCode += $", AccountID = {tempStr}";

            tempStr = Utils.valNull(reqData.BeneficiaryName);
            SPParams += $", BeneficiaryName";
            SPValues += $", {tempStr}";
            EntityCode += $", BeneficiaryName = {tempStr}";

            tempStr = Utils.valNull(reqData.Narration);
            SPParams += $", Narration";
            PostInsertFilters += $" AND Narration = {tempStr}";
            SPValues += $", {tempStr}";
            EntityCode += $", Narration = {tempStr}";

            // Amount is formatted with the invariant culture, so 1234.5 stays 1234.5 rather than
            // 1234,5 under a comma-decimal culture.
            tempStr = Utils.valNull(reqData.Amount.ToString(CultureInfo.InvariantCulture), true);
            SPParams += $", Amount";
            SPValues += $", {tempStr}";
            EntityCode += $", Amount = {tempStr}";

            tempStr = Utils.valNull(reqData.BeneficiaryFK.ToString(), true);
            SPParams += $", BeneficiaryFK";
            SPValues += $", {tempStr}";
            EntityCode += $", BeneficiaryFK = {tempStr}";

            tempStr = Utils.valNull(reqData.status);
            SPParams += $", status";
            SPValues += $", {tempStr}";
            EntityCode += $", status = {tempStr}";

            tempStr = Utils.valNull(reqData.message);
            SPParams += $", message";
            SPValues += $", {tempStr}";
            EntityCode += $", message = {tempStr}";

            tempStr = Utils.valNull(reqData.IcePaymentFK.ToString(), true);
            SPParams += $", IcePaymentFK";
            SPValues += $", {tempStr}";
            EntityCode += $", IcePaymentFK = {tempStr}";

            tempStr = Utils.valNull(reqData.EmployeeNetPayFK.ToString(), true);
            SPParams += $", EmployeeNetPayFK";
            SPValues += $", {tempStr}";
            EntityCode += $", EmployeeNetPayFK = {tempStr}";

            tempStr = Utils.valNull(Utils.ToDateString(reqData.BraberexPostedDate));
            SPParams += $", BraberexPostedDate";
            SPValues += $", {tempStr}";
            EntityCode += $", BraberexPostedDate = {tempStr}";

            tempStr = Utils.valNull(reqData.CreatedBy.ToString(), true);
            SPParams += $", CreatedBy";
            SPValues += $", {tempStr}";
            EntityCode += $", CreatedBy = {tempStr}";

            tempStr = Utils.valNull(Utils.ToDateString(reqData.CreatedOn ));
            SPParams += $", CreatedOn";
            SPValues += $", {tempStr}";
            EntityCode += $", CreatedOn = {tempStr}";

            // New rows start with null update audit fields and IsDeleted 0.
            tempStr = "null";
            SPParams += $", UpdatedBy";
            SPValues += $", {tempStr}";
            EntityCode += $", UpdatedBy = {tempStr}";

            tempStr = "null";
            SPParams += $", UpdatedOn";
            SPValues += $", {tempStr}";
            EntityCode += $", UpdatedOn = {tempStr}";

            tempStr = "0";
            SPParams += $", IsDeleted";
            SPValues += $", {tempStr}";
            EntityCode += $", IsDeleted = {tempStr}";

            // Substring(2) and Substring(5) strip the leading ", " and " AND ". Underscores in the
            // filter text are replaced with "|" before the call.
            SqlDataReader spDataReader = await Utils.I(
                $"WsBraberexPmtRequestTrans",
                SPParams.Substring(2),
                SPValues.Substring(2),
                EntityCode.Substring(2),
                PostInsertFilters.Substring(5).Replace("_", "|")
                );

            return DTO.WsBraberexPmtRequestTrans(spDataReader);
        }
        #endregion
    }
}
