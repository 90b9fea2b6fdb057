/*
 * Reads WsRmtSinglePaymentReqStatusOut rows by id, through usp_Get_WsRmtSinglePaymentReqStatusOut
 * with a filter and sort, or by page, and edits or deletes single rows. Edit and Delete share one
 * order: BusinessLogic.ValidateBeforePost, then CheckLastVersion, then the write, so an exception
 * from either check stops the write. CheckLastVersion reloads the row through the id reader and
 * rejects a stale SysRowVersion. When the editor is not the creator, it needs either a Config row
 * or a creator record plus a UserHierarchy link. Edit sends only the columns whose SQL text
 * differs from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// return WsRmtSinglePaymentReqStatusOut per given Id
        /// </summary>
        /// <param name="p_Id"></param>
        /// <returns></returns>
        public static async Task<List<WsRmtSinglePaymentReqStatusOut>> WsRmtSinglePaymentReqStatusOut(int p_Id)
        {
            // InvariantCulture keeps the id's text independent of the server culture. A missing id
            // gives an empty list, which CheckLastVersion reports as not found.
            return DTO.WsRmtSinglePaymentReqStatusOut(
                await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[WsRmtSinglePaymentReqStatusOut] WHERE [EntryID] = " + p_Id.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// return WsRmtSinglePaymentReqStatusOut per given filter and sort
        /// </summary>
        /// <param name="p_Id"></param>
        /// <param name="p_Filter"></param>
        /// <param name="p_Sort"></param>
        /// <returns></returns>
        public static async Task<List<WsRmtSinglePaymentReqStatusOut>> WsRmtSinglePaymentReqStatusOut(string p_Id, string p_Filter, string p_Sort)
        {
            int parsedId;
            // p_Id may be the text null in any case, and it is then passed unquoted to @EntryID.
            // Anything else must parse as an int, so '7' passes and '7a' throws.
            if (p_Id.ToLower() != "null" && !int.TryParse(p_Id, out parsedId))
            {
                throw new Exception("invalid id");
            }
            // Filter and sort are each capped at 400 characters unless they are the text null. The
            // checks run before any quoting.
            if (p_Filter.ToLower() != "null" && p_Filter.Length > 400)
            {
                throw new Exception("filter too long");
            }
            if (p_Sort.ToLower() != "null" && p_Sort.Length > 400)
            {
                throw new Exception("sort too long");
            }
            // Filter and sort pass through SingleQuotesExceptNull, while the id goes in bare as
            // checked above.
            return DTO.WsRmtSinglePaymentReqStatusOut(await ErpWeb.Services.MyCode.Utils.V(
                "EXEC [dbo].[usp_Get_WsRmtSinglePaymentReqStatusOut] @EntryID = " + p_Id +
                ", @Filter = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(p_Filter) +
                ", @Sort = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(p_Sort)));
        }
        /// <summary>
        /// return a page of WsRmtSinglePaymentReqStatusOut
        /// </summary>
        /// <param name="p_Filter"></param>
        /// <param name="p_PageIndex"></param>
        /// <param name="p_PageSize"></param>
        /// <returns></returns>
        public static async Task<List<WsRmtSinglePaymentReqStatusOut>> WsRmtSinglePaymentReqStatusOut(string p_Filter, int p_PageIndex, int p_PageSize)
        {
            // The filter, page index and page size are handed to ALL unchanged, and that call
            // alone shapes the query.
            return DTO.WsRmtSinglePaymentReqStatusOut(await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.WsRmtSinglePaymentReqStatusOut.ALL(p_Filter, p_PageIndex, p_PageSize)));
        }

        /// <summary>
        /// Update a WsRmtSinglePaymentReqStatusOut
        /// </summary>
        /// <param name="p_WsRmtSinglePaymentReqStatusOut"></param>
        /// <returns></returns>
        public static async Task<List<WsRmtSinglePaymentReqStatusOut>> Edit(WsRmtSinglePaymentReqStatusOut p_WsRmtSinglePaymentReqStatusOut)
        {
            await BusinessLogic.ValidateBeforePost(p_WsRmtSinglePaymentReqStatusOut, Utils.CrudAction.Edit);
            string columns = "", condition = "";
            // Fetching the stored copy also enforces the version and rights checks, so the
            // comparisons below always run against the latest row.
            WsRmtSinglePaymentReqStatusOut lastVersionofWsRmtSinglePaymentReqStatusOut = await CRUD.CheckLastVersion(p_WsRmtSinglePaymentReqStatusOut);

            // Compares the SQL texts of the new and stored values, not the values themselves. It
            // appends ', [column] = new' only when the two texts differ.
            void AddIfChanged(string column, string newValue, string oldValue)
            {
                if (newValue != oldValue) columns = columns + ", [" + column + "] = " + newValue;
            }

            WsRmtSinglePaymentReqStatusOut current = p_WsRmtSinglePaymentReqStatusOut;
            WsRmtSinglePaymentReqStatusOut last = lastVersionofWsRmtSinglePaymentReqStatusOut;

            // The WHERE condition holds only EntryID, and its leading ' AND ' is cut off before
            // the call.
            condition = condition + " AND [EntryID] = " + ErpWeb.Services.MyCode.Utils.valNull(current.EntryID.ToString(CultureInfo.InvariantCulture), true);

            AddIfChanged("WsRmtSinglePaymentReqStatusHdrFK",
                ErpWeb.Services.MyCode.Utils.valNull(current.WsRmtSinglePaymentReqStatusHdrFK.ToString(CultureInfo.InvariantCulture), true),
                ErpWeb.Services.MyCode.Utils.valNull(last.WsRmtSinglePaymentReqStatusHdrFK.ToString(CultureInfo.InvariantCulture), true));
            AddIfChanged("authorizationId", ErpWeb.Services.MyCode.Utils.valNull(current.authorizationId), ErpWeb.Services.MyCode.Utils.valNull(last.authorizationId));
            AddIfChanged("transRef", ErpWeb.Services.MyCode.Utils.valNull(current.transRef), ErpWeb.Services.MyCode.Utils.valNull(last.transRef));
            AddIfChanged("debitAccountToken", ErpWeb.Services.MyCode.Utils.valNull(current.debitAccountToken), ErpWeb.Services.MyCode.Utils.valNull(last.debitAccountToken));
            AddIfChanged("toBank", ErpWeb.Services.MyCode.Utils.valNull(current.toBank), ErpWeb.Services.MyCode.Utils.valNull(last.toBank));
            AddIfChanged("creditAccount", ErpWeb.Services.MyCode.Utils.valNull(current.creditAccount), ErpWeb.Services.MyCode.Utils.valNull(last.creditAccount));
            AddIfChanged("narration", ErpWeb.Services.MyCode.Utils.valNull(current.narration), ErpWeb.Services.MyCode.Utils.valNull(last.narration));
            AddIfChanged("amount",
                ErpWeb.Services.MyCode.Utils.valNull(current.amount.ToString(CultureInfo.InvariantCulture), true),
                ErpWeb.Services.MyCode.Utils.valNull(last.amount.ToString(CultureInfo.InvariantCulture), true));
            AddIfChanged("transDate",
                ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(current.transDate)),
                ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(last.transDate)));
            AddIfChanged("paymentDate",
                ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(current.paymentDate)),
                ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(last.paymentDate)));
            AddIfChanged("responseId", ErpWeb.Services.MyCode.Utils.valNull(current.responseId), ErpWeb.Services.MyCode.Utils.valNull(last.responseId));
            AddIfChanged("responseCode", ErpWeb.Services.MyCode.Utils.valNull(current.responseCode), ErpWeb.Services.MyCode.Utils.valNull(last.responseCode));
            AddIfChanged("status", ErpWeb.Services.MyCode.Utils.valNull(current.status), ErpWeb.Services.MyCode.Utils.valNull(last.status));
            AddIfChanged("responseDescription", ErpWeb.Services.MyCode.Utils.valNull(current.responseDescription), ErpWeb.Services.MyCode.Utils.valNull(last.responseDescription));
            // CreatedBy and CreatedOn are never compared, so Edit cannot change them. UpdatedBy,
            // UpdatedOn and IsDeleted are written when they differ, like any other column.
            AddIfChanged("UpdatedBy",
                ErpWeb.Services.MyCode.Utils.valNull(current.UpdatedBy.ToString(), true),
                ErpWeb.Services.MyCode.Utils.valNull(last.UpdatedBy.ToString(), true));
            AddIfChanged("UpdatedOn",
                ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(current.UpdatedOn)),
                ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(last.UpdatedOn)));
            AddIfChanged("IsDeleted",
                ErpWeb.Services.MyCode.Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true),
                ErpWeb.Services.MyCode.Utils.valNull(last.IsDeleted.ToString(CultureInfo.InvariantCulture), true));

            // When nothing differs, no update is sent and the method returns null rather than an
            // empty list, so callers must test for null.
            if (columns == "") return null;
            // Substring(2) drops the first ', ' and Substring(5) drops the ' AND ', so ' AND
            // [EntryID] = 12' becomes '[EntryID] = 12'. Quoted 'NULL' texts are then unquoted.
            return DTO.WsRmtSinglePaymentReqStatusOut(await ErpWeb.Services.MyCode.Utils.K("WsRmtSinglePaymentReqStatusOut", columns.Substring(2), condition.Substring(5).Replace("'NULL'", "NULL")));
        }
        /// <summary>
        /// delete WsRmtSinglePaymentReqStatusOut
        /// </summary>
        /// <param name="p_WsRmtSinglePaymentReqStatusOut"></param>
        /// <returns></returns>
        /// 
        public static async Task<int> Delete(WsRmtSinglePaymentReqStatusOut p_WsRmtSinglePaymentReqStatusOut)
        {
            await BusinessLogic.ValidateBeforePost(p_WsRmtSinglePaymentReqStatusOut, Utils.CrudAction.Delete);
            string condition = "", entryId = "";
            // Called for its checks: a missing row, a stale SysRowVersion or a rights failure
            // throws here, and the delete never runs.
            WsRmtSinglePaymentReqStatusOut lastVersionofWsRmtSinglePaymentReqStatusOut = await CRUD.CheckLastVersion(p_WsRmtSinglePaymentReqStatusOut);
            entryId = p_WsRmtSinglePaymentReqStatusOut.EntryID.ToString(CultureInfo.InvariantCulture); if (String.IsNullOrEmpty(entryId)) entryId = "null";
            condition = condition + " AND [EntryID] = " + entryId;

            // The condition names only EntryID, and the int from Utils.M is returned as is.
            return await ErpWeb.Services.MyCode.Utils.M("WsRmtSinglePaymentReqStatusOut", condition.Substring(5).Replace("'NULL'", "NULL"));

        }
        /// <summary>
        /// return all WsRmtSinglePaymentReqStatusOut
        /// </summary>
        /// <returns></returns>
        public static async Task<List<WsRmtSinglePaymentReqStatusOut>> WsRmtSinglePaymentReqStatusOut()
        {
            // Default page: an empty filter with Utils.PageNumberDefault and
            // Utils.PageSizeDefault.
            return DTO.WsRmtSinglePaymentReqStatusOut(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsRmtSinglePaymentReqStatusOut.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// return the stored version of the given WsRmtSinglePaymentReqStatusOut after checking its row version and the editor's rights
        /// </summary>
        /// <param name="p_WsRmtSinglePaymentReqStatusOut"></param>
        /// <returns></returns>
        private static async Task<WsRmtSinglePaymentReqStatusOut> CheckLastVersion(WsRmtSinglePaymentReqStatusOut p_WsRmtSinglePaymentReqStatusOut)
        {
            // Reuses the id reader, and zero rows or more than one both throw record not found.
            List<WsRmtSinglePaymentReqStatusOut> stored = await CRUD.WsRmtSinglePaymentReqStatusOut(p_WsRmtSinglePaymentReqStatusOut.EntryID);
            if (stored == null || stored.Count != 1) throw new Exception("record not found");
            WsRmtSinglePaymentReqStatusOut lastVersion = stored[0];
            // Optimistic concurrency: the caller's SysRowVersion must equal the stored one. A save
            // made since the caller's read wins, and this one is refused.
            if (lastVersion.SysRowVersion != p_WsRmtSinglePaymentReqStatusOut.SysRowVersion) throw new Exception("record was changed by another user");

            // Rights are checked only when UpdatedBy and the stored CreatedBy are both set and
            // differ. Otherwise the stored row is returned unchecked.
            if (p_WsRmtSinglePaymentReqStatusOut.UpdatedBy.HasValue && lastVersion.CreatedBy.HasValue
                && lastVersion.CreatedBy.Value != p_WsRmtSinglePaymentReqStatusOut.UpdatedBy.Value)
            {
                // Any non-deleted Config row whose UserFK is the updater lets that updater change
                // rows created by others.
                List<Config> configs = await DTO.Config("SELECT * FROM [dbo].[Config] WHERE [UserFK] = " + p_WsRmtSinglePaymentReqStatusOut.UpdatedBy.Value.ToString() + " AND [IsDeleted] = 0");
                if (configs != null && configs.Count > 0) return lastVersion;

                // Loads the creator's user data through usp_Get_UserData with the session's user
                // and session id, asking for page 1 with one row.
                List<UserData> creators = await DTO.UserData("EXEC [dbo].[usp_Get_UserData] @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                    ", @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") +
                    "', @EntryID = " + lastVersion.CreatedBy.Value.ToString() +
                    ", @PageIndex = " + 1.ToString() +
                    ", @PageSize = " + 1.ToString());
                // If the creator is not found, inactive or deleted, the hierarchy test is skipped
                // and the stored row is returned.
                if (creators != null && creators.Count > 0 && creators[0].IsActive && !creators[0].IsDeleted)
                {
                    // Counts live UserHierarchy links with the updater as ManagerFK and the
                    // creator as UserFK, and reads only the first cell.
                    DataTable rights = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT COUNT(*) FROM [dbo].[UserHierarchy] WHERE [ManagerFK] = " + p_WsRmtSinglePaymentReqStatusOut.UpdatedBy.Value.ToString() +
                        " AND [UserFK] = " + lastVersion.CreatedBy.Value.ToString() + " AND [IsDeleted] = 0", false, "", "");
                    // No table, no row, or a count of 0 means the updater does not manage the
                    // creator, so the change is refused.
                    if (rights == null || rights.Rows.Count == 0 || rights.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("you are not allowed to change a record created by another user");
                    }
                }
            }
            return lastVersion;
        }
    }
}
