/*
 * Reads, updates and deletes ReminderEmail records by building query text from Sql constants. The
 * text runs through Utils.V, Utils.K or Utils.M, and DTO.ReminderEmail turns each reader into a
 * list. The read overloads differ in how the query is chosen: default paging, a single id,
 * validated page strings, a field equality, or an extra filter checked by IsFilterCondition.
 * UpdateAsync and DeleteAsync validate first and then call GetOriginalAsync, which reloads the
 * stored row, checks SysRowVersion and, for edits by someone other than the creator, runs a
 * permission chain. UpdateAsync writes only fields whose text differs and returns null when none
 * do.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Dynamic;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        async public static Task<List<ReminderEmail>> ReminderEmail()
        {
            return DTO.ReminderEmail(await Utils.V(Models.ReminderEmail.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        async public static Task<List<ReminderEmail>> ReminderEmail(int PKId)
        {
            // The id is rendered with the invariant culture and appended to the by-id query
            // constant.
            return DTO.ReminderEmail(await Utils.V(Sql.Q_ReminderEmail_ByID + PKId.ToString(CultureInfo.InvariantCulture)));
        }
        async public static Task<List<ReminderEmail>> ReminderEmail(string PageSize, string PageNo)
        {
            // The literal 'null', in any letter case, skips the check; any other PageSize must
            // parse as an int, so '20' passes and '20a' throws invalid_request.
            if (PageSize.ToLower() != "null")
            {
                if (!int.TryParse(PageSize, out int res)) throw new Exception(Resources.MyResource.invalid_request);
            }
            if (PageNo.ToLower() != "null")
            {
                // PageNo is only length-checked, up to 150 characters, and is quoted by
                // SingleQuotesExceptNull below.
                if (PageNo.Length > 150) throw new Exception(Resources.MyResource.invalid_request);
            }
            // PageSize and the quoted PageNo are joined with Utils.sc after the paging query
            // constant.
            return DTO.ReminderEmail(await Utils.V(Sql.Q_ReminderEmail_WithPage + PageSize + Utils.sc + Utils.SingleQuotesExceptNull(PageNo)));
        }

        async public static Task<List<ReminderEmail>> ReminderEmail(string PageSize, int PageNo, int SearchType)
        {
            return DTO.ReminderEmail(await Utils.V(Models.ReminderEmail.ALL(PageSize, PageNo, SearchType)));
        }
        async public static Task<List<ReminderEmail>> ReminderEmail(string PageSize, string FieldName, int FieldValue, int PageNo, int SearchType)
        {
            // FieldName is placed between the where and equals constants as given; only FieldValue
            // is rendered as a number.
            return DTO.ReminderEmail(await Utils.V(Models.ReminderEmail.ALL(PageSize, PageNo, SearchType) + Sql.Q_ReminderEmail_Where + FieldName + Sql.Q_ReminderEmail_Equals + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }
        async public static Task<List<ReminderEmail>> ReminderEmail(string PageSize, int PageNo, int SearchType, string Filter)
        {
            // Filter must pass IsFilterCondition before it is appended to the paged query.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            return DTO.ReminderEmail(await Utils.V(Models.ReminderEmail.ALL(PageSize, PageNo, SearchType) + Filter));
        }
        async public static Task<List<ReminderEmail>> UpdateAsync(ReminderEmail ReminderEmail)
        {
            // Validation comes before the original is loaded, so rejected records skip the
            // concurrency and permission checks.
            await BusinessLogic.ValidateBeforePost(ReminderEmail, Utils.CrudAction.Edit);
            string set = "", condition = "";

            string username1 = "", username2 = "";
            // The key condition uses the incoming EntryID and is never compared with the stored
            // row.
            username1 = Utils.valNull(ReminderEmail.EntryID.ToString(CultureInfo.InvariantCulture), true);
            condition += " and EntryID = " + username1;
            username1 = Utils.valNull(ReminderEmail.ChatUserFK.ToString(CultureInfo.InvariantCulture), true);
            // Throws if the row is missing, has changed since it was read, or cannot be edited by
            // UpdatedBy; its values are the baseline for the comparisons below.
            var origReminderEmail = await CRUD.GetOriginalAsync(ReminderEmail);
            username2 = Utils.valNull(origReminderEmail.ChatUserFK.ToString(CultureInfo.InvariantCulture), true);
            // Each changed field adds ', Prev_<Field> = value' to the set text, and unchanged
            // fields add nothing.
            if (username1 != username2) set += ", Prev_ChatUserFK = " + username1;
            username1 = Utils.valNull(ReminderEmail.Emailaddress);
            username2 = Utils.valNull(origReminderEmail.Emailaddress);
            if (username1 != username2) set += ", Prev_Emailaddress = " + username1;
            username1 = Utils.valNull(ReminderEmail.UpdatedBy.ToString(), true);
            username2 = Utils.valNull(origReminderEmail.UpdatedBy.ToString(), true);
            if (username1 != username2) set += ", Prev_UpdatedBy = " + username1;
            username1 = Utils.valNull(Utils.ToDateString(ReminderEmail.UpdatedOn));
            username2 = Utils.valNull(Utils.ToDateString(origReminderEmail.UpdatedOn));
            if (username1 != username2) set += ", Prev_UpdatedOn = " + username1;
            username1 = Utils.valNull(ReminderEmail.IsDeleted.ToString(), true);
            username2 = Utils.valNull(origReminderEmail.IsDeleted.ToString(), true);
            if (username1 != username2) set += ", Prev_IsDeleted = " + username1;

            // When no field differs, no write happens and null is returned.
            if (set == "") return null;
            // Substring(2) drops the leading ', ' of the set text, and Substring(5) turns ' and
            // EntryID = 7' into 'EntryID = 7'; any comma left in the condition becomes ' and '.
            var dr = await Utils.K(Sql.U_ReminderEmail, set.Substring(2), condition.Substring(5).Replace(",", " and "));
            return DTO.ReminderEmail(dr);
        }
        async public static Task<int> DeleteAsync(ReminderEmail ReminderEmail)
        {
            await BusinessLogic.ValidateBeforePost(ReminderEmail, Utils.CrudAction.Delete);
            string condition = "";

            // The result is discarded because the call is made for its exceptions, so a stale or
            // forbidden delete stops here.
            await CRUD.GetOriginalAsync(ReminderEmail);
            string pkval = ReminderEmail.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(pkval)) pkval = Utils.ErpNull;
            condition += " and EntryID = " + pkval;

            // Returns the integer result of Utils.M directly.
            return await Utils.M(Sql.U_ReminderEmail, condition.Substring(5).Replace(",", " and "));
        }
        /// <summary>
        /// Requires exactly one stored row for EntryID and an equal SysRowVersion, and throws
        /// Msg_ReminderEmail_NotFound or Msg_ReminderEmail_Changed otherwise.
        /// </summary>
        async private static Task<ReminderEmail> GetOriginalAsync(ReminderEmail ReminderEmail)
        {
            var list = await CRUD.ReminderEmail(ReminderEmail.EntryID);
            if (list == null || list.Count != 1) throw new Exception(Sql.Msg_ReminderEmail_NotFound);
            var origReminderEmail = list[0];
            if (!(origReminderEmail.SysRowVersion == ReminderEmail.SysRowVersion)) throw new Exception(Sql.Msg_ReminderEmail_Changed);
            // The permission chain runs only when both UpdatedBy and CreatedBy have values and
            // differ.
            if (ReminderEmail.UpdatedBy.HasValue && origReminderEmail.CreatedBy.HasValue && origReminderEmail.CreatedBy.Value != ReminderEmail.UpdatedBy.Value)
            {
                var config = await DTO.Config(Sql.Q_Config_ByUser + ReminderEmail.UpdatedBy.Value.ToString() + Sql.Q_Config_ByUser_End);
                // A config row for the updater allows the change without further checks.
                if (config != null && config.Count > 0) return origReminderEmail;
                // Session values are read with 'null' as their default, and the creator's user
                // data is requested as page 1 with a page size of 1.
                var users = await DTO.UserData(Sql.Q_UserData_BySession + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + Sql.Q_UserData_SessionID + Utils.GetSessionValue(Sessions.SessionID, "null")
                    + Sql.Q_UserData_UserEntryID + origReminderEmail.CreatedBy.Value.ToString()
                    + Sql.Q_UserData_PageNo + 1.ToString()
                    + Sql.Q_UserData_PageSize + 1.ToString());
                // A missing, inactive or deleted creator record skips the final check, and the
                // stored row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync(Sql.Q_ReminderEmail_CanEdit + ReminderEmail.UpdatedBy.Value.ToString() + Sql.Q_Separator + origReminderEmail.CreatedBy.Value.ToString() + Sql.Q_ReminderEmail_CanEdit_End, false, "", "");
                    // Throws Msg_ReminderEmail_NoPermission when there are no rows or when the
                    // first cell equals Sql.DeniedValue.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == Sql.DeniedValue) throw new Exception(Sql.Msg_ReminderEmail_NoPermission);
                }
            }
            return origReminderEmail;
        }

    }
}
