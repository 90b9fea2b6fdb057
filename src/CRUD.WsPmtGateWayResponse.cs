/*
 * Reads, edits and deletes rows of the table named by Tables.WSPaymentResponse.NAME by joining
 * constants from Tables with field values into query text and passing it to V, K or M. Each reader
 * that comes back is handed to DTO.WsPmtGateWayResponse, whose list is returned. Edit and Delete
 * first run BusinessLogic.ValidateBeforePost and then Get. Get reloads the stored row by EntryID,
 * requires a matching SysRowVersion and, when the editor is not the creator, runs config, user and
 * editability lookups that can throw before anything is written. Edit compares each column of the
 * incoming object with the reloaded row and sends only the columns that differ.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The id is formatted with the invariant culture, so the text appended after the EntryID
        /// constant does not depend on the thread culture.
        /// </summary>
        public static async Task<List<WsPmtGateWayResponse>> WsPmtGateWayResponse(int EntryID)
        {
            var dr = await V(Tables.WSPaymentResponse.NAME + Tables.WSPaymentResponse.EntryID_WHERE_ + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.WsPmtGateWayResponse(dr);
        }
        /// <summary>
        /// Returns null when no compared column differs from the stored row; otherwise returns the
        /// list DTO builds from K's reader.
        /// </summary>
        public static async Task<List<WsPmtGateWayResponse>> Edit(WsPmtGateWayResponse v)
        {
            await BusinessLogic.ValidateBeforePost(v, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            var SQLSTR = "";
            var first = "";
            var currentVariable = "";
            var originalVariable = "";
            // Get throws when the row is missing, the row version differs or permission is
            // refused. The row it returns is the baseline that every column below is compared
            // against.
            var original = await Get(v);
            // EntryID goes only into the where text and never into the SET text, so an edit cannot
            // change which row it targets.
            currentVariable = valNull(v.EntryID.ToString(CultureInfo.InvariantCulture), true);
            first = first + Tables.WSPaymentResponse.AND_EntryID_ + currentVariable;
            currentVariable = valNull(v.WsPmtGateWayRequestFK.ToString(CultureInfo.InvariantCulture), true);
            originalVariable = valNull(original.WsPmtGateWayRequestFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides are compared as formatted text. For example, a stored request key of 5
            // and an incoming 5 give equal strings, so that column is left out of the update.
            if (currentVariable != originalVariable)
                SQLSTR = SQLSTR + Tables.WSPaymentResponse.WsPmtGateWayRequestFK_SET_ + currentVariable;
            currentVariable = valNull(v.PgPaymentFK.ToString(CultureInfo.InvariantCulture), true);
            originalVariable = valNull(original.PgPaymentFK.ToString(CultureInfo.InvariantCulture), true);
            if (currentVariable != originalVariable)
                SQLSTR = SQLSTR + Tables.WSPaymentResponse.PgPaymentFK_SET_ + currentVariable;
            // Pending is passed to valNull without the second argument that the numeric, boolean
            // and id fields pass.
            currentVariable = valNull(v.Pending);
            originalVariable = valNull(original.Pending);
            if (currentVariable != originalVariable)
                SQLSTR = SQLSTR + Tables.WSPaymentResponse.Pending_SET_ + currentVariable;
            currentVariable = valNull(v.IsPending.ToString(CultureInfo.InvariantCulture), true);
            originalVariable = valNull(original.IsPending.ToString(CultureInfo.InvariantCulture), true);
            if (currentVariable != originalVariable)
                SQLSTR = SQLSTR + Tables.WSPaymentResponse.IsPending_SET_ + currentVariable;
            currentVariable = valNull(v.UpdatedBy.ToString(), true);
            originalVariable = valNull(original.UpdatedBy.ToString(), true);
            if (currentVariable != originalVariable)
                SQLSTR = SQLSTR + Tables.WSPaymentResponse.UpdatedBy_SET_ + currentVariable;
            // The two dates are compared through their ToDateString text, not as DateTime values.
            currentVariable = valNull(ToDateString(v.UpdatedOn));
            originalVariable = valNull(ToDateString(original.UpdatedOn));
            if (currentVariable != originalVariable)
                SQLSTR = SQLSTR + Tables.WSPaymentResponse.UpdatedOn_SET_ + currentVariable;
            currentVariable = valNull(v.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            originalVariable = valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (currentVariable != originalVariable)
                SQLSTR = SQLSTR + Tables.WSPaymentResponse.IsDeleted_SET_ + currentVariable;
            // An empty SQLSTR means nothing differs, so no write is sent and the caller receives
            // null.
            if (SQLSTR == "")
                return null;
            // Substring(2) drops the first two characters of the first SET fragment, and
            // Substring(5) drops the first five of the where text. The Replace then removes any "
            // AND  = '' OR" sequence from the where text.
            var dr = await ErpWeb.Services.MyCode.Utils.K(Tables.WSPaymentResponse.NAME, SQLSTR.Substring(2),
                first.Substring(5).Replace(" AND  = '' OR", ""));
            return DTO.WsPmtGateWayResponse(dr);
        }
        /// <summary>
        /// Returns the integer that M produces for the delete.
        /// </summary>
        public static async Task<int> Delete(WsPmtGateWayResponse Entry)
        {
            await BusinessLogic.ValidateBeforePost(Entry, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            var SQLSTR = "";
            var currentVariable = "";
            // The returned row is discarded. The call is kept only because Get throws on a missing
            // row, a stale row version or refused permission, which stops the delete.
            await Get(Entry);
            currentVariable = Entry.EntryID.ToString(CultureInfo.InvariantCulture);
            SQLSTR = SQLSTR + Tables.WSPaymentResponse.AND_EntryID_ + currentVariable;
            return await ErpWeb.Services.MyCode.Utils.M(Tables.WSPaymentResponse.NAME, SQLSTR.Substring(5).Replace(" AND  = '' OR", ""));
        }
        /// <summary>
        /// Returns the stored row only when exactly one row matches EntryID and its SysRowVersion
        /// equals the caller's. For example, zero or two matching rows both throw "Not Found".
        /// </summary>
        public static async Task<WsPmtGateWayResponse> Get(WsPmtGateWayResponse v)
        {
            var list = await WsPmtGateWayResponse(v.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception("Not Found");
            var original = list[0];
            if (original.SysRowVersion != v.SysRowVersion)
                throw new Exception("Row Version Matching Error");
            // The permission checks run only when both UpdatedBy and CreatedBy have values and the
            // two differ. When the editor is the creator, the stored row is returned straight
            // away.
            if (v.UpdatedBy != null && original.CreatedBy != null)
                if (original.CreatedBy.Value != v.UpdatedBy.Value)
                {
                    var config = await DTO.Config(
                        Tables.Config.NAME + Tables.ConfigFilter.UsersSysFormID + Forms.Users + "" +
                        Tables.Config.and + Tables.ConfigFilter.EntryID + v.UpdatedBy.Value.ToString() +
                        " " + Tables.ConfigFilter.order);
                    // Any config row for the updating user ends the checks early and returns the
                    // stored row.
                    if (config != null && config.Count > 0)
                        return original;
                    var users = await DTO.UserData(
                        Tables.UserData.NAME + Tables.UsersFilter.SelectBy +
                        ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
                        Tables.UsersFilter.and + Tables.UsersFilter.SessionID +
                        ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") +
                        Tables.UsersFilter.where2 + original.CreatedBy.Value.ToString() +
                        Tables.UsersFilter.and2 + Tables.UsersFilter.IsActive + 1.ToString() +
                        Tables.UsersFilter.and2 + Tables.UsersFilter.IsDeleted + 1.ToString());
                    // The editability query runs only when the first user row is active and not
                    // deleted. Otherwise the method falls through and returns the stored row.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        var dt = await GetDTAsync(
                            Tables.WSPaymentResponse.NAME + Tables.WSPaymentResponse.
                                Editability_CheckBy_GetTableEditabilityForCurrentUser2_ +
                            v.UpdatedBy.Value.ToString() +
                            Tables.WSPaymentResponse.Editability_CheckBy_GetTableEditabilityForCurrentUser_2EntryID_ +
                            original.CreatedBy.Value.ToString() + Tables.WSPaymentResponse.EntryIDCheck_, false, "", "");

                        // The method throws when the result table is null or empty, or when its
                        // first cell's text equals STRINGS.Edit.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == STRINGS.Edit)
                        {
                            throw new Exception("You don't have permission to edit this row");
                        }
                    }
                }
            return original;
        }
        public static async Task<List<WsPmtGateWayResponse>> WsPmtGateWayResponse()
        {
            // Applies no filter and uses the default page number and size from Utils.
            var dr = await V(ErpWeb.Services.Models.WsPmtGateWayResponse.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsPmtGateWayResponse(dr);
        }
        public static async Task<List<WsPmtGateWayResponse>> WsPmtGateWayResponse(string firstKey, string secondKey)
        {
            int number;
            // Each key must be empty or must parse as an int. For example, "12" passes and "12a"
            // throws FirstKeyInvalid. Both keys are then appended exactly as given.
            if (firstKey.ToLower() != "" && !int.TryParse(firstKey, out number))
                throw new Exception(Tables.WSPaymentResponse.FirstKeyInvalid);
            if (secondKey.ToLower() != "" && !int.TryParse(secondKey, out number))
                throw new Exception(Tables.WSPaymentResponse.SecondKeyInvalid);
            var dr = await V(Tables.WSPaymentResponse.FirstKey_WHERE_ + firstKey +
                                     Tables.WSPaymentResponse.SecondKey_AND_ + secondKey);
            return DTO.WsPmtGateWayResponse(dr);
        }
        public static async Task<List<WsPmtGateWayResponse>> WsPmtGateWayResponse(string filter, int v, int x)
        {
            var dr = await V(ErpWeb.Services.Models.WsPmtGateWayResponse.ALL(filter, v, x));
            return DTO.WsPmtGateWayResponse(dr);
        }
        public static async Task<List<WsPmtGateWayResponse>> WsPmtGateWayResponse(string filter, string field, int value, int v, int x)
        {
            // The value is formatted with the invariant culture, while field is inserted as given.
            var dr = await V(ErpWeb.Services.Models.WsPmtGateWayResponse.ALL(filter, v, x) +
                                     Tables.WSPaymentResponse.Field_AND_ + field +
                                     Tables.WSPaymentResponse.Value_EQUALS_ + value.ToString(CultureInfo.InvariantCulture));
            return DTO.WsPmtGateWayResponse(dr);
        }
        public static async Task<List<WsPmtGateWayResponse>> WsPmtGateWayResponse(string filter, int v, int x, string suffix)
        {
            // The suffix is appended only after IsFilterCondition accepts it; otherwise "Invalid
            // filter" is thrown.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            var dr = await V(ErpWeb.Services.Models.WsPmtGateWayResponse.ALL(filter, v, x) + suffix);
            return DTO.WsPmtGateWayResponse(dr);
        }
    }
}
