/*
 * Reads, edits and deletes WsCalrariaBulkTransferTrans rows, mapping every result set through
 * DTO.WsCalrariaBulkTransferTrans. Edit and Delete follow the same order. ValidateBeforePost runs
 * first, then GetPreviousVersion reloads the stored row, rejects a stale SysRowVersion and applies
 * the approval policy when someone other than the creator acts, and only then does the write go
 * through Utils.K or Utils.M. Edit compares each column with the stored row and sends only the
 * ones that differ, so an unchanged record produces no write.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// GetPreviousVersion treats any result count other than one from this read as an error.
        /// </summary>
        public static async Task<System.Collections.Generic.List<WsCalrariaBulkTransferTrans>> WsCalrariaBulkTransferTrans(int EntryID)
        {
            return DTO.WsCalrariaBulkTransferTrans(await Utils.V("Select * from WsCalrariaBulkTransferTrans Where EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        public static async Task<System.Collections.Generic.List<WsCalrariaBulkTransferTrans>> WsCalrariaBulkTransferTrans(String EntryIDFilter, String WsCalrariaBulkTransferTransFKFilter)
        {
            // EntryIDFilter must parse as an Int32 unless it reads null, and the FK filter may not
            // exceed 50 characters unless it reads null. The parsed number is discarded, and the
            // original string goes into the SQL.
            if (EntryIDFilter.ToLower() != "null" && !Int32.TryParse(EntryIDFilter, out int outint))
                throw new Exception("Invalid integer EntryIDFilter<br />");
            if (WsCalrariaBulkTransferTransFKFilter.ToLower() != "null" && WsCalrariaBulkTransferTransFKFilter.Length > 50)
                throw new Exception("Invalid string WsCalrariaBulkTransferTransFKFilter<br />");

            // Both columns are wrapped in IsNull(...,0), so a filter of 0 also matches rows where
            // that column is null.
            return DTO.WsCalrariaBulkTransferTrans(await Utils.V("Select * from WsCalrariaBulkTransferTrans Where (IsNull(EntryID,0) = " + EntryIDFilter + ") and IsNull(WsCalrariaBulkTransferTransFK,0) = " + Utils.SingleQuotesExceptNull(WsCalrariaBulkTransferTransFKFilter)));
        }
        public static async Task<System.Collections.Generic.List<WsCalrariaBulkTransferTrans>> WsCalrariaBulkTransferTrans(String Filter, int StartRow, int PageRows)
        {
            return DTO.WsCalrariaBulkTransferTrans(await Utils.V(ErpWeb.Services.Models.WsCalrariaBulkTransferTrans.ALL(Filter, StartRow, PageRows)));
        }
        public static async Task<System.Collections.Generic.List<WsCalrariaBulkTransferTrans>> WsCalrariaBulkTransferTrans(String EntryIDFilter, String WsCalrariaBulkTransferTransFKFilter, int StartRow, int PageRows, int ListRows)
        {
            return DTO.WsCalrariaBulkTransferTrans(await Utils.V(ErpWeb.Services.Models.WsCalrariaBulkTransferTrans.ALL(EntryIDFilter, WsCalrariaBulkTransferTransFKFilter, StartRow, PageRows, ListRows)));
        }
        public static async Task<System.Collections.Generic.List<WsCalrariaBulkTransferTrans>> WsCalrariaBulkTransferTrans()
        {
            return DTO.WsCalrariaBulkTransferTrans(await Utils.V(ErpWeb.Services.Models.WsCalrariaBulkTransferTrans.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        /// <summary>
        /// Returns the stored row that Edit and Delete work against, after three gates: exactly one
        /// row for the EntryID, an equal SysRowVersion, and the approval policy below.
        /// </summary>
        public static async Task<WsCalrariaBulkTransferTrans> GetPreviousVersion(WsCalrariaBulkTransferTrans oWsCalrariaBulkTransferTrans)
        {
            List<WsCalrariaBulkTransferTrans> oWsCalrariaBulkTransferTransList = await CRUD.WsCalrariaBulkTransferTrans(oWsCalrariaBulkTransferTrans.EntryID);
            if (oWsCalrariaBulkTransferTransList == null || oWsCalrariaBulkTransferTransList.Count != 1)
                throw new Exception("Invalid number of WsCalrariaBulkTransferTrans records for this EntryID.");

            WsCalrariaBulkTransferTrans oWsCalrariaBulkTransferTrans2 = oWsCalrariaBulkTransferTransList[0];
            // A different SysRowVersion means the stored row changed after the caller loaded it,
            // so the action is refused with the refresh message.
            if (oWsCalrariaBulkTransferTrans2.SysRowVersion != oWsCalrariaBulkTransferTrans.SysRowVersion) throw new Exception("This record has been modified by another source. Please refresh the page and try again.");
            // The policy applies only when UpdatedBy and the stored CreatedBy are both set and
            // differ.
            if (oWsCalrariaBulkTransferTrans.UpdatedBy != null && oWsCalrariaBulkTransferTrans2.CreatedBy != null && oWsCalrariaBulkTransferTrans2.CreatedBy.Value != oWsCalrariaBulkTransferTrans.UpdatedBy.Value)
            {
                // If the updater owns any Config row whose JSON contains the SameUserCanApprove
                // true text with exactly this spacing, the remaining checks are skipped. The LIKE
                // pattern is literal, so JSON written without the space after the colon does not
                // match.
                List<Config> oConfigList = await DTO.Config(" and ConfigJSON like '%\"SameUserCanApprove\": true%' and CreatedBy = " + oWsCalrariaBulkTransferTrans.UpdatedBy.Value.ToString() + " ");
                if (oConfigList == null || oConfigList.Count == 0)
                {
                    // Otherwise the session user, found by the session's UserEntryID and
                    // SessionID, must be active, not deleted, and share the creator's RoleFK, with
                    // a null role counted as 0 on both sides. If no such user exists, the row is
                    // returned without further checks.
                    List<UserData> oUserDataList = await DTO.UserData(" AND EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "null") + " and isnull(RoleFK,0) = (select isnull(RoleFK,0) from UserData where EntryId = " + oWsCalrariaBulkTransferTrans2.CreatedBy.Value.ToString() + ") AND IsActive = " + 1.ToString() + " AND IsDeleted <> " + 1.ToString());
                    if (oUserDataList != null && oUserDataList.Count > 0 && oUserDataList[0].IsActive && !oUserDataList[0].IsDeleted)
                    {
                        // A row must exist that this updater touched for this creator within the
                        // current minute. Converting with style 120 to CHAR(16) keeps only the
                        // date, hour and minute, so an UpdatedOn of 14:05:37 matches a clock of
                        // 14:05:59 but not 14:06:01.
                        DataTable oDataTable = await Utils.GetDTAsync("SELECT dbo.FixDateFormat(ToDate,101) as ToDate FROM WsCalrariaBulkTransferTrans WHERE UpdatedBy = " + oWsCalrariaBulkTransferTrans.UpdatedBy.Value.ToString() + " AND CreatedBy = " + oWsCalrariaBulkTransferTrans2.CreatedBy.Value.ToString() + " and CONVERT(SMALLDATETIME, CONVERT(CHAR(16),UpdatedOn ,120),120) = CONVERT(SMALLDATETIME, CONVERT(CHAR(16),GETDATE(),120),120)", false, "", "");
                        // If there is no such row, or the first row's formatted ToDate equals the
                        // string tested here, the self-approval error is thrown.
                        if (oDataTable == null || oDataTable.Rows.Count == 0 || oDataTable.Rows[0][0].ToString() == "01/01/1900")
                        {
                            throw new Exception("It is against policy to approve your own activity.");
                        }
                        oDataTable = null;
                    }
                    oUserDataList = null;

                }
                oConfigList = null;
            }

            return oWsCalrariaBulkTransferTrans2;
        }
        /// <summary>
        /// Returns null rather than an empty list when no column differs, so callers must test for
        /// null. CreatedBy, CreatedOn and AddedBy are never sent by Edit.
        /// </summary>
        public static async Task<System.Collections.Generic.List<WsCalrariaBulkTransferTrans>> Edit(WsCalrariaBulkTransferTrans oWsCalrariaBulkTransferTrans)
        {
            await BusinessLogic.ValidateBeforePost(oWsCalrariaBulkTransferTrans, Utils.CrudAction.Edit);
            string strResult = "", SQL = "", filterSQL = "", filterSQL4LogTable = "";
            // The stored row fetched here is the baseline for every comparison below. Fetching it
            // also runs the version and approval checks before any column is rendered.
            WsCalrariaBulkTransferTrans oPreviousVersion = await CRUD.GetPreviousVersion(oWsCalrariaBulkTransferTrans);

            // EntryID always goes into SQL to identify the row and is never part of the
            // changed-column list.
            filterSQL = Utils.valNull(oWsCalrariaBulkTransferTrans.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            SQL += ",EntryID = " + filterSQL;

            // The new and stored values are rendered the same way and compared as strings, so a
            // column is sent only when its text differs. If only Narration changed, strResult ends
            // up as ",Narration = " followed by its rendered value.
            filterSQL = Utils.valNull(oWsCalrariaBulkTransferTrans.WsCalrariaBulkTransferFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            filterSQL4LogTable = Utils.valNull(oPreviousVersion.WsCalrariaBulkTransferFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (filterSQL != filterSQL4LogTable) strResult += ",WsCalrariaBulkTransferFK = " + filterSQL;

            filterSQL = Utils.valNull(oWsCalrariaBulkTransferTrans.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            filterSQL4LogTable = Utils.valNull(oPreviousVersion.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (filterSQL != filterSQL4LogTable) strResult += ",Amount = " + filterSQL;

            filterSQL = Utils.valNull(Utils.ToDateString(oWsCalrariaBulkTransferTrans.PaymentDate));
            filterSQL4LogTable = Utils.valNull(Utils.ToDateString(oPreviousVersion.PaymentDate));
            if (filterSQL != filterSQL4LogTable) strResult += ",PaymentDate = " + filterSQL;

            filterSQL = Utils.valNull(oWsCalrariaBulkTransferTrans.ScheduleId);
            filterSQL4LogTable = Utils.valNull(oPreviousVersion.ScheduleId);
            if (filterSQL != filterSQL4LogTable) strResult += ",ScheduleId = " + filterSQL;

            filterSQL = Utils.valNull(oWsCalrariaBulkTransferTrans.Narration);
            filterSQL4LogTable = Utils.valNull(oPreviousVersion.Narration);
            if (filterSQL != filterSQL4LogTable) strResult += ",Narration = " + filterSQL;

            filterSQL = Utils.valNull(oWsCalrariaBulkTransferTrans.ReferenceNumber);
            filterSQL4LogTable = Utils.valNull(oPreviousVersion.ReferenceNumber);
            if (filterSQL != filterSQL4LogTable) strResult += ",ReferenceNumber = " + filterSQL;

            filterSQL = Utils.valNull(oWsCalrariaBulkTransferTrans.BeneficiaryAccountName);
            filterSQL4LogTable = Utils.valNull(oPreviousVersion.BeneficiaryAccountName);
            if (filterSQL != filterSQL4LogTable) strResult += ",BeneficiaryAccountName = " + filterSQL;

            filterSQL = Utils.valNull(oWsCalrariaBulkTransferTrans.BeneficiaryAccountNumber);
            filterSQL4LogTable = Utils.valNull(oPreviousVersion.BeneficiaryAccountNumber);
            if (filterSQL != filterSQL4LogTable) strResult += ",BeneficiaryAccountNumber = " + filterSQL;

            filterSQL = Utils.valNull(oWsCalrariaBulkTransferTrans.BeneficiaryBankCode);
            filterSQL4LogTable = Utils.valNull(oPreviousVersion.BeneficiaryBankCode);
            if (filterSQL != filterSQL4LogTable) strResult += ",BeneficiaryBankCode = " + filterSQL;

            filterSQL = Utils.valNull(oWsCalrariaBulkTransferTrans.Hash);
            filterSQL4LogTable = Utils.valNull(oPreviousVersion.Hash);
            if (filterSQL != filterSQL4LogTable) strResult += ",Hash = " + filterSQL;

            filterSQL = Utils.valNull(oWsCalrariaBulkTransferTrans.VendorFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            filterSQL4LogTable = Utils.valNull(oPreviousVersion.VendorFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (filterSQL != filterSQL4LogTable) strResult += ",VendorFK = " + filterSQL;

            filterSQL = Utils.valNull(oWsCalrariaBulkTransferTrans.ResponseCode);
            filterSQL4LogTable = Utils.valNull(oPreviousVersion.ResponseCode);
            if (filterSQL != filterSQL4LogTable) strResult += ",ResponseCode = " + filterSQL;

            filterSQL = Utils.valNull(oWsCalrariaBulkTransferTrans.ResponseMessage);
            filterSQL4LogTable = Utils.valNull(oPreviousVersion.ResponseMessage);
            if (filterSQL != filterSQL4LogTable) strResult += ",ResponseMessage = " + filterSQL;

            filterSQL = Utils.valNull(oWsCalrariaBulkTransferTrans.IsSuccessful.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            filterSQL4LogTable = Utils.valNull(oPreviousVersion.IsSuccessful.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (filterSQL != filterSQL4LogTable) strResult += ",IsSuccessful = " + filterSQL;

            filterSQL = Utils.valNull(oWsCalrariaBulkTransferTrans.Errors);
            filterSQL4LogTable = Utils.valNull(oPreviousVersion.Errors);
            if (filterSQL != filterSQL4LogTable) strResult += ",Errors = " + filterSQL;

            // UpdatedBy and UpdatedOn are compared like any other column, so they are not written
            // if the caller leaves them equal to the stored values.
            filterSQL = Utils.valNull(oWsCalrariaBulkTransferTrans.UpdatedBy.ToString(), true);
            filterSQL4LogTable = Utils.valNull(oPreviousVersion.UpdatedBy.ToString(), true);
            if (filterSQL != filterSQL4LogTable) strResult += ",UpdatedBy = " + filterSQL;

            filterSQL = Utils.valNull(Utils.ToDateString(oWsCalrariaBulkTransferTrans.UpdatedOn));
            filterSQL4LogTable = Utils.valNull(Utils.ToDateString(oPreviousVersion.UpdatedOn));
            if (filterSQL != filterSQL4LogTable) strResult += ",UpdatedOn = " + filterSQL;

            filterSQL = Utils.valNull(oWsCalrariaBulkTransferTrans.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            filterSQL4LogTable = Utils.valNull(oPreviousVersion.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (filterSQL != filterSQL4LogTable) strResult += ",IsDeleted = " + filterSQL;

            if (strResult != "")
            {
                // Substring(1) drops the leading comma before Utils.K receives the table name, the
                // changed assignments and the EntryID text, and its result is mapped through DTO.
                return DTO.WsCalrariaBulkTransferTrans(await Utils.K("WsCalrariaBulkTransferTrans", strResult.Substring(1), SQL.Substring(1).Replace(",EntryID = ", "\r\nParameters: @EntryID = ")));
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Exceptions from ValidateBeforePost or GetPreviousVersion stop the delete before Utils.M
        /// runs. Only the EntryID text is passed on, and the integer that Utils.M returns is passed
        /// back unchanged.
        /// </summary>
        public static async Task<int> Delete(WsCalrariaBulkTransferTrans oWsCalrariaBulkTransferTrans)
        {
            await BusinessLogic.ValidateBeforePost(oWsCalrariaBulkTransferTrans, Utils.CrudAction.Delete);
            string SQL = "", filterSQL4LogTable = "";
            WsCalrariaBulkTransferTrans oPreviousVersion = await CRUD.GetPreviousVersion(oWsCalrariaBulkTransferTrans);
            filterSQL4LogTable = oWsCalrariaBulkTransferTrans.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(filterSQL4LogTable)) { filterSQL4LogTable = "null"; }
            SQL += ",EntryID = " + filterSQL4LogTable;
            int UpdatedRow = await Utils.M("WsCalrariaBulkTransferTrans", SQL.Substring(1).Replace(",EntryID = ", "\r\nParameters: @EntryID = "));

            return UpdatedRow;


        }
    }
}
