/*
 * Edits, deletes and reads WsRmtSinglePaymentReqHdr rows. Edit and Delete first run
 * BusinessLogic.ValidateBeforePost, then call GetForUpdate, which reloads the stored row by
 * EntryID, checks its SysRowVersion and the creator/editor rule, and returns the stored copy. Edit
 * compares each field with that copy and sends only the changed values, as W-tagged pieces, to
 * dbo.[UpdateRmtSinglePaymentReq] through K. Delete sends only the EntryID condition through M.
 * The read overloads build a query text for V and map the reader with
 * DTO.WsRmtSinglePaymentReqHdr.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Security.Claims;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using Newtonsoft.Json;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no tracked field differs from the stored row; otherwise returns the
        /// rows that K's reader yields.
        /// </summary>
        public static async Task<List<WsRmtSinglePaymentReqHdr>> Edit(WsRmtSinglePaymentReqHdr Data)
        {
            // Business validation runs before the stored row is loaded, so a rejected edit never
            // reaches the database.
            await BusinessLogic.ValidateBeforePost(Data, CrudAction.Edit);

            string sqlCode = "";
            string java = "";
            string val = "";
            string valOld = "";

            #region Edit  

            // Throws when the row is missing, the SysRowVersion is stale or the editor is refused;
            // DataPrev is the baseline for every comparison below.
            WsRmtSinglePaymentReqHdr DataPrev = await GetForUpdate(Data);

            #region Code to Edit

            // EntryID is always put into the condition and never compared, so it only selects the
            // row and is never sent as a change.
            val = valNull(Data.EntryID.ToString(CultureInfo.InvariantCulture), true); sqlCode += " AND EntryID = " + val;
            // For value-type fields the outer test skips formatting when nothing changed, and the
            // inner test repeats it on the valNull text. Each changed field appends "<br>", its
            // tag and the new text; a changed MERCHANT_ID, for example, adds "<br>W4:" plus
            // valNull's result.
            if (Data.WsRmtGatewayFunctionsFK != DataPrev.WsRmtGatewayFunctionsFK) { val = valNull(Data.WsRmtGatewayFunctionsFK.ToString(CultureInfo.InvariantCulture), true); valOld = valNull(DataPrev.WsRmtGatewayFunctionsFK.ToString(CultureInfo.InvariantCulture), true); if (val != valOld) java += "<br>W2:" + val; }
            val = valNull(Data.REQUEST_ID); valOld = valNull(DataPrev.REQUEST_ID); if (val != valOld) java += "<br>W3:" + val;
            val = valNull(Data.MERCHANT_ID); valOld = valNull(DataPrev.MERCHANT_ID); if (val != valOld) java += "<br>W4:" + val;
            val = valNull(Data.REQUEST_TS); valOld = valNull(DataPrev.REQUEST_TS); if (val != valOld) java += "<br>W5:" + val;
            val = valNull(Data.REQUEST_HASH); valOld = valNull(DataPrev.REQUEST_HASH); if (val != valOld) java += "<br>W6:" + val;
            val = valNull(Data.SenderName); valOld = valNull(DataPrev.SenderName); if (val != valOld) java += "<br>W9:" + val;
            val = valNull(Data.SenderId); valOld = valNull(DataPrev.SenderId); if (val != valOld) java += "<br>W10:" + val;
            if (Data.SenderFK != DataPrev.SenderFK) { val = valNull(Data.SenderFK.ToString(CultureInfo.InvariantCulture), true); valOld = valNull(DataPrev.SenderFK.ToString(CultureInfo.InvariantCulture), true); if (val != valOld) java += "<br>W11:" + val; }
            // Nullable fields are compared as their ToString text, so two nulls give the same text
            // and are not treated as a change.
            val = valNull(Data.UpdatedBy.ToString(), true); valOld = valNull(DataPrev.UpdatedBy.ToString(), true); if (val != valOld) java += "<br>W14:" + val;
            // Dates are compared after ToDateString, so two instants that format to the same text
            // count as unchanged.
            val = valNull(ToDateString(Data.UpdatedOn)); valOld = valNull(ToDateString(DataPrev.UpdatedOn)); if (val != valOld) java += "<br>W15:" + val;
            if (Data.IsDeleted != DataPrev.IsDeleted) { val = valNull(Data.IsDeleted.ToString(CultureInfo.InvariantCulture), true); valOld = valNull(DataPrev.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (val != valOld) java += "<br>W16:" + val; }
            val = valNull(Data.IcePaymentFK.ToString(), true); valOld = valNull(DataPrev.IcePaymentFK.ToString(), true); if (val != valOld) java += "<br>W21:" + val;
            val = valNull(ToDateString(Data.DateConfirmed)); valOld = valNull(ToDateString(DataPrev.DateConfirmed)); if (val != valOld) java += "<br>W22:" + val;
            val = valNull(Data.CustomerMandateFK.ToString(), true); valOld = valNull(DataPrev.CustomerMandateFK.ToString(), true); if (val != valOld) java += "<br>W23:" + val;
            val = valNull(Data.IppFundingAccountFK.ToString(), true); valOld = valNull(DataPrev.IppFundingAccountFK.ToString(), true); if (val != valOld) java += "<br>W24:" + val;

            #endregion

            #region Execute SQL

            // With no changes the method returns before any database call, so callers must handle
            // a null result.
            if (java == "") return null;

            // Substring(4) removes the "<br>" that leads the first tag, and Substring(5) removes
            // the leading " AND ". Replace turns every pair of single quotes in the condition into
            // NULL.
            return DTO.WsRmtSinglePaymentReqHdr(await K("dbo.[UpdateRmtSinglePaymentReq]", java.Substring(4), sqlCode.Substring(5).Replace("''", "NULL")));

            #endregion

            #endregion
        }

        /// <summary>
        /// Returns M's integer result for the delete statement built on EntryID alone.
        /// </summary>
        public static async Task<int> Delete(WsRmtSinglePaymentReqHdr Data)
        {
            await BusinessLogic.ValidateBeforePost(Data, CrudAction.Delete);

            string sql = "";
            string val = "";

            #region Delete  

            // The reload is called for its checks: it throws on a missing row, a stale version or
            // a refused editor, and the delete stops there.
            WsRmtSinglePaymentReqHdr DataPrev = await GetForUpdate(Data);

            #region Code to Delete

            // An int always formats to digits, so the condition here is " AND EntryID = " followed
            // by the number.
            val = Data.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(val)) val = "null"; sql += " AND EntryID = " + val + "";

            #endregion

            #region Execute SQL

            // Substring(5) removes the leading " AND " before the condition is passed to M.
            return await M("dbo.[UpdateRmtSinglePaymentReq]", sql.Substring(5).Replace("''", "NULL"));

            #endregion

            #endregion
        }

        /// <summary>
        /// Returns the stored copy of Data's row once the existence, concurrency and ownership
        /// checks pass; Edit and Delete both depend on it throwing to stop.
        /// </summary>
        private static async Task<WsRmtSinglePaymentReqHdr> GetForUpdate(WsRmtSinglePaymentReqHdr Data)
        {
            List<WsRmtSinglePaymentReqHdr> list = await WsRmtSinglePaymentReqHdr(Data.EntryID);
            // Exactly one row must come back. Zero rows or duplicates both throw.
            if (list == null || list.Count != 1) throw new Exception("");

            WsRmtSinglePaymentReqHdr DataPrev = list[0];
            // Optimistic concurrency: if the row changed after the caller loaded it, the versions
            // differ and the edit is refused.
            if (DataPrev.SysRowVersion != Data.SysRowVersion) throw new Exception("");

            // The extra checks run only when both ids are present and the editor is not the
            // creator. Self-edits, or rows with a null creator or editor, skip straight to the
            // return.
            if (Data.UpdatedBy.HasValue && DataPrev.CreatedBy.HasValue && DataPrev.CreatedBy.Value != Data.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("" + Data.UpdatedBy.Value.ToString() + "");
                // Any config row found for the editor grants access at once, without the user and
                // supervisor lookups.
                if (config != null && config.Count > 0) return DataPrev;

                List<UserData> users = await DTO.UserData("" + GetSessionValue(Sessions.UserEntryID, "null") + "" + GetSessionValue(Sessions.SessionID, "null") + "" + DataPrev.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                // The supervisor query runs only when the creator's user record exists, is active
                // and is not deleted. Otherwise the edit is allowed.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await GetDTAsync("" + Data.UpdatedBy.Value.ToString() + "" + DataPrev.CreatedBy.Value.ToString() + "", false, "", "");
                    // Throws when the lookup returns no table, no rows, or a first cell that
                    // matches the tested text.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "") throw new Exception("");
                }
            }

            return DataPrev;
        }

        /// <summary>
        /// Reads the first page with the default page number and size from Utils.
        /// </summary>
        public static async Task<List<WsRmtSinglePaymentReqHdr>> WsRmtSinglePaymentReqHdr()
        {
            return DTO.WsRmtSinglePaymentReqHdr(await V(ErpWeb.Services.Models.WsRmtSinglePaymentReqHdr.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Looks up one row by EntryID; GetForUpdate relies on this returning at most one match.
        /// </summary>
        public static async Task<List<WsRmtSinglePaymentReqHdr>> WsRmtSinglePaymentReqHdr(int EntryID)
        {
            return DTO.WsRmtSinglePaymentReqHdr(await V("" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<WsRmtSinglePaymentReqHdr>> WsRmtSinglePaymentReqHdr(string EntryID, string SearchText)
        {
            int id;
            // EntryID may be the text "null" in any letter case; anything else must parse as an
            // int, or the call throws.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out id)) throw new Exception("");
            // SearchText longer than 500 characters is refused unless it is "null".
            // SingleQuotesExceptNull then quotes it for the query text.
            if (SearchText.ToLower() != "null" && SearchText.Length > 500) throw new Exception("");

            return DTO.WsRmtSinglePaymentReqHdr(await V("" + EntryID + "" + SingleQuotesExceptNull(SearchText)));
        }

        /// <summary>
        /// Passes the caller's filter and paging straight to ALL.
        /// </summary>
        public static async Task<List<WsRmtSinglePaymentReqHdr>> WsRmtSinglePaymentReqHdr(string Filter, int PageNumber, int PageSize)
        {
            return DTO.WsRmtSinglePaymentReqHdr(await V(ErpWeb.Services.Models.WsRmtSinglePaymentReqHdr.ALL(Filter, PageNumber, PageSize)));
        }
    }
}
