/*
 * Reads, edits and posts rows of tbWsRmtBankEnquiryOut for the WsRmtBankEnquiryOut model. Both
 * write methods first call BusinessLogic.ValidateBeforePost, with Edit for the update and Delete
 * for the post. They then call GetVerifiedOldValues, which reloads the stored row by EntryID,
 * throws when its SysRowVersion differs from the request's, and may check the editor's rights when
 * the editor is not the creator. UpdateWsRmtBankEnquiryOut compares each column of the request
 * with the stored row and sends only the changed ones. PostWsRmtBankEnquiryOut sends only an
 * EntryID filter. The read overloads build SQL text and map the resulting reader through
 * DTO.WsRmtBankEnquiryOut.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models {
    public partial class CRUD {
        /// <summary>
        /// Builds a SET list that holds only the columns whose new value, as rendered by
        /// Utils.valNull, differs from the stored rendering, so unchanged columns are left out. For
        /// example, if only status changed, fields ends as ", [status] = " plus the rendered new
        /// status, and the trim below turns it into "[status] = ...".
        /// </summary>
        public static async Task<List<WsRmtBankEnquiryOut>> UpdateWsRmtBankEnquiryOut(WsRmtBankEnquiryOut request) {
            await BusinessLogic.ValidateBeforePost(request, Utils.CrudAction.Edit);

            string filters = "", fields = "";
            string newValue = "", oldValue = "";

            // Throws when the row is missing, duplicated or has a different SysRowVersion, so an
            // edit made from a stale copy stops here before any SQL is built.
            WsRmtBankEnquiryOut oldValues = await CRUD.GetVerifiedOldValues(request);

            // EntryID only goes into the filter and never into the SET list, so this method cannot
            // change the key itself.
            newValue = Utils.valNull(request.EntryID.ToString(CultureInfo.InvariantCulture), true);
            filters += " AND [EntryID] = " + newValue;
            newValue = Utils.valNull(request.WsRmtBankEnquiryHdrFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldValues.WsRmtBankEnquiryHdrFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) fields += ", [WsRmtBankEnquiryHdrFK] = " + newValue;
            newValue = Utils.valNull(request.bankCode);
            oldValue = Utils.valNull(oldValues.bankCode);
            if (newValue != oldValue) fields += ", [bankCode] = " + newValue;
            newValue = Utils.valNull(request.bankName);
            oldValue = Utils.valNull(oldValues.bankName);
            if (newValue != oldValue) fields += ", [bankName] = " + newValue;
            newValue = Utils.valNull(request.bankType);
            oldValue = Utils.valNull(oldValues.bankType);
            if (newValue != oldValue) fields += ", [bankType] = " + newValue;
            newValue = Utils.valNull(request.responseId);
            oldValue = Utils.valNull(oldValues.responseId);
            if (newValue != oldValue) fields += ", [responseId] = " + newValue;
            newValue = Utils.valNull(request.responseCode);
            oldValue = Utils.valNull(oldValues.responseCode);
            if (newValue != oldValue) fields += ", [responseCode] = " + newValue;
            newValue = Utils.valNull(request.status);
            oldValue = Utils.valNull(oldValues.status);
            if (newValue != oldValue) fields += ", [status] = " + newValue;
            newValue = Utils.valNull(request.responseDescription);
            oldValue = Utils.valNull(oldValues.responseDescription);
            if (newValue != oldValue) fields += ", [responseDescription] = " + newValue;
            // A null UpdatedBy gives an empty string from Nullable ToString before valNull sees
            // it, so null on both sides compares equal and adds nothing.
            newValue = Utils.valNull(request.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(oldValues.UpdatedBy.ToString(), true);
            if (newValue != oldValue) fields += ", [UpdatedBy] = " + newValue;
            // Dates are compared after Utils.ToDateString, so two values that format to the same
            // text count as unchanged.
            newValue = Utils.valNull(Utils.ToDateString(request.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(oldValues.UpdatedOn));
            if (newValue != oldValue) fields += ", [UpdatedOn] = " + newValue;
            newValue = Utils.valNull(request.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldValues.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) fields += ", [IsDeleted] = " + newValue;


            // Returns null rather than an empty list when nothing differs, so callers must test
            // for null.
            if (fields == "") return null; // Nothing to update

            // fields holds at least one entry here, so dropping the leading ", " cannot fail.
            fields = fields.Substring(2);
            // Substring(5) drops the leading " AND " so the filter starts at [EntryID].
            filters = filters.Substring(5).Replace("@@", @" OUTPUT INSERTED.*");

            SqlDataReader dr = await Utils.K("results_wsRmtEnquiryOut", fields, filters);
            // The reader from Utils.K is turned into the returned list by DTO.WsRmtBankEnquiryOut.
            return DTO.WsRmtBankEnquiryOut(dr);

        }




        /// <summary>
        /// Runs the same stored-row and version check as the update, then hands Utils.M only an
        /// [EntryID] filter and returns its integer result.
        /// </summary>
        public static async Task<int> PostWsRmtBankEnquiryOut(WsRmtBankEnquiryOut request) {

            await BusinessLogic.ValidateBeforePost(request, Utils.CrudAction.Delete);

            string filters = "";
            string entryIDForQuery = "";

            WsRmtBankEnquiryOut oldValues = await CRUD.GetVerifiedOldValues(request);

            // InvariantCulture keeps the digits and sign of the key independent of the server
            // culture.
            entryIDForQuery = request.EntryID.ToString(CultureInfo.InvariantCulture); // Make it safe to put in query string

            if (string.IsNullOrEmpty(entryIDForQuery)) entryIDForQuery = "null";

            filters += " AND [EntryID] = " + entryIDForQuery;

            filters = filters.Substring(5).Replace("@@", @" OUTPUT INSERTED.*");

            return await Utils.M("results_wsRmtEnquiryOut", filters);
        }


        /// <summary>
        /// Shared guard for both writes. It loads the stored row by EntryID and throws unless
        /// exactly one row matches with an equal SysRowVersion. When UpdatedBy and CreatedBy are
        /// both set and differ, any row from DTO.Config lets the edit through at once. Otherwise,
        /// if DTO.UserData returns an active, non-deleted first user, the DataTable lookup must
        /// return a non-empty first cell or the method throws. If no such user is found, no further
        /// check runs. The stored row is returned for the caller to diff against.
        /// </summary>
        private static async Task<WsRmtBankEnquiryOut> GetVerifiedOldValues(WsRmtBankEnquiryOut request) {
            List<WsRmtBankEnquiryOut> oldList = await CRUD.WsRmtBankEnquiryOut(request.EntryID);
            if (oldList == null || oldList.Count != 1) throw new Exception("");

            WsRmtBankEnquiryOut oldValues = oldList[0];
            // SysRowVersion works as an optimistic concurrency token: a mismatch means the row
            // changed after the client loaded it.
            if (oldValues.SysRowVersion != request.SysRowVersion) throw new Exception("");

            // Rights are checked only when someone other than the creator edits; a null UpdatedBy
            // or CreatedBy skips the whole block.
            if (request.UpdatedBy.HasValue && oldValues.CreatedBy.HasValue && oldValues.CreatedBy.Value != request.UpdatedBy.Value) {
                List<Config> config = await DTO.Config("" + request.UpdatedBy.Value.ToString() + "");
                if (config != null && config.Count > 0) return oldValues;

                List<UserData> users = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "" + Utils.GetSessionValue(Sessions.SessionID, "null") + "" + oldValues.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted) {
                    DataTable dt = await Utils.GetDTAsync("" + request.UpdatedBy.Value.ToString() + "" + oldValues.CreatedBy.Value.ToString() + "", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "") throw new Exception("");
                }
            }

            return oldValues;
        }


        /// <summary>
        /// Returns the default page: an empty filter with Utils.PageNumberDefault and
        /// Utils.PageSizeDefault passed to the model's ALL builder.
        /// </summary>
        public static async Task<List<WsRmtBankEnquiryOut>> WsRmtBankEnquiryOut()
        {
            return DTO.WsRmtBankEnquiryOut(await Utils.V(ErpWeb.Services.Models.WsRmtBankEnquiryOut.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }


        /// <summary>
        /// Key lookup that GetVerifiedOldValues relies on. WHERE 1=1 lets the filter start with
        /// AND; for EntryID 42 the query ends in " AND [EntryID] = 42".
        /// </summary>
        public static async Task<List<WsRmtBankEnquiryOut>> WsRmtBankEnquiryOut(int EntryID)
        {
            string filters = @" AND [EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture);

            var data = await Utils.V("SELECT * FROM tbWsRmtBankEnquiryOut WHERE 1=1" + filters);
            return DTO.WsRmtBankEnquiryOut(data);
        }


        /// <summary>
        /// Caller filters go into ALL unchanged, together with page and limit.
        /// </summary>
        public static async Task<List<WsRmtBankEnquiryOut>> WsRmtBankEnquiryOut(string filters, int page, int limit)
        {
            return DTO.WsRmtBankEnquiryOut(await Utils.V(ErpWeb.Services.Models.WsRmtBankEnquiryOut.ALL(filters, page, limit)));
        }


        public static async Task<List<WsRmtBankEnquiryOut>> WsRmtBankEnquiryOut(string filters, string orderBy, int orderDirection, int page, int limit)
        {
            // orderBy and the invariant text of orderDirection are appended right after the ALL
            // query with nothing placed between them.
            return DTO.WsRmtBankEnquiryOut(await Utils.V(ErpWeb.Services.Models.WsRmtBankEnquiryOut.ALL(filters, page, limit) + "" + orderBy + "" + orderDirection.ToString(CultureInfo.InvariantCulture)));
        }


        static public async Task<List<WsRmtBankEnquiryOut>> SearchWsRmtBankEnquiryOut(string EntryID, string keyword) {

            // EntryID must be the text null in any letter case or an integer, otherwise this
            // throws before any query runs.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out int EntryID2)) { throw new Exception("Security Warning! Some invalid / missing parameters were passed."); }

            {
                // A keyword other than null may have at most 50 characters; 51 throws.
                if (keyword.ToLower() != "null" && keyword.Length > 50) throw new Exception("A maximum of 50 characters are allowed for keywords.");
            }

            // A null EntryID becomes an IS NULL test; any other value follows " = ", so "7" gives
            // " AND [EntryID] = 7".
            return DTO.WsRmtBankEnquiryOut(await Utils.V("" + @" AND [EntryID]" + (EntryID.ToLower() == "null" ? " IS NULL" : " = " + EntryID) + @" AND " + Utils.SingleQuotesExceptNull(keyword)));
        }



    }
}
