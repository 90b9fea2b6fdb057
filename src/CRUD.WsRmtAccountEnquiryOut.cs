/*
 * Reads and edits WsRmtAccountEnquiryOut records through several overloads of one query method
 * plus Edit and Delete. Each read overload builds SQL text, either from the model's ALL helper
 * with paging or as a stored-procedure call. It hands that text to Utils.V and turns the resulting
 * reader into a list through DTO.WsRmtAccountEnquiryOut. Edit and Delete first run
 * BusinessLogic.ValidateBeforePost and then CheckBeforeChange. CheckBeforeChange reloads the
 * stored row through the single-integer read overload, so a change goes ahead only when that row
 * exists once and still carries the caller's SysRowVersion.
 */
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the first default page with an empty search, using Utils.PageNumberDefault and
        /// Utils.PageSizeDefault. The catch only rethrows, so any failure reaches the caller with
        /// its original stack trace.
        /// </summary>
        public async static Task<List<WsRmtAccountEnquiryOut>> WsRmtAccountEnquiryOut()
        {
            try
            {
                SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsRmtAccountEnquiryOut.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                return DTO.WsRmtAccountEnquiryOut(dr);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Looks up one record by key. CheckBeforeChange relies on this overload returning exactly
        /// one row for an existing key. The integer is formatted with the invariant culture, so the
        /// statement text does not depend on the server's culture.
        /// </summary>
        public async static Task<List<WsRmtAccountEnquiryOut>> WsRmtAccountEnquiryOut(int EntryID)
        {
            try
            {
                SqlDataReader dr = await Utils.V("EXEC spGetWsRmtAccountEnquiryOut " + EntryID.ToString(CultureInfo.InvariantCulture));
                return DTO.WsRmtAccountEnquiryOut(dr);
            }
            catch (Exception) { throw; }
        }

        public async static Task<List<WsRmtAccountEnquiryOut>> WsRmtAccountEnquiryOut(string EntryID, string search)
        {
            try
            {
                // EntryID may be the literal text null, in any letter case, or an integer.
                // Anything else, such as "12a", throws before any SQL is built.
                if (EntryID.ToLower() != "null")
                    if (!int.TryParse(EntryID, out int result))
                        throw new Exception("Your request could not be process now, please try again");
                // Unless it is the literal null, search is limited to 400 characters, so a
                // 401-character search throws.
                if (search.ToLower() != "null")
                    if (search.Length > 400)
                        throw new Exception("Your search input is not valid, please try with valid input");
                // The first procedure argument is always NULL and EntryID goes second exactly as
                // written, so "null" becomes a bare SQL null. For EntryID "42" the text begins
                // "EXEC spGetWsRmtAccountEnquiryOut NULL, 42, ", followed by what
                // Utils.SingleQuotesExceptNull returns for search.
                SqlDataReader dr = await Utils.V("EXEC spGetWsRmtAccountEnquiryOut NULL, " + EntryID + ", " + Utils.SingleQuotesExceptNull(search));
                return DTO.WsRmtAccountEnquiryOut(dr);
            }
            catch (Exception) { throw; }

        }

        /// <summary>
        /// Paged search: search, page and limit go to the model's ALL builder unchanged.
        /// </summary>
        public async static Task<List<WsRmtAccountEnquiryOut>> WsRmtAccountEnquiryOut(string search, int page, int limit)
        {
            try
            {
                SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsRmtAccountEnquiryOut.ALL(search, page, limit));
                return DTO.WsRmtAccountEnquiryOut(dr);
            }
            catch (Exception) { throw; }

        }

        /// <summary>
        /// Appends a caller-supplied condition after " AND ", so the ALL text must accept a
        /// trailing AND condition. The filter is checked by IsFilterCondition before the try block.
        /// The parameter named EntryID is what ALL receives as its search value.
        /// </summary>
        public async static Task<List<WsRmtAccountEnquiryOut>> WsRmtAccountEnquiryOut(string EntryID, int page, int limit, string search)
        {
            if (!IsFilterCondition(search)) throw new Exception("Invalid filter");
            try
            {
                // The using block disposes the reader once DTO.WsRmtAccountEnquiryOut returns, so
                // the mapping has to finish reading inside that call.
                using (SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsRmtAccountEnquiryOut.ALL(EntryID, page, limit) + " AND " + search))
                    return DTO.WsRmtAccountEnquiryOut(dr);
            }
            catch (Exception) { throw; }

        }

        public async static Task<List<WsRmtAccountEnquiryOut>> WsRmtAccountEnquiryOut(string search, string column, int value, int page, int limit)
        {
            try
            {
                // Only a name accepted by IsColumnName is placed into the statement. The value is
                // an int, so column WsRmtAccountEnquiryHdrFK with value 5 appends " AND
                // WsRmtAccountEnquiryHdrFK = 5".
                if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
                SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsRmtAccountEnquiryOut.ALL(search, page, limit) +
                                                                     " AND " + column + " = " + value.ToString(CultureInfo.InvariantCulture));
                return DTO.WsRmtAccountEnquiryOut(dr);
            }
            catch (Exception) { throw; }

        }

        /// <summary>
        /// Sends only the columns whose new value differs from the stored row, comparing the
        /// valNull forms of each field. When nothing differs it returns null without touching the
        /// database, so callers must handle a null list.
        /// </summary>
        public async static Task<List<WsRmtAccountEnquiryOut>> Edit(WsRmtAccountEnquiryOut a)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(a, Utils.CrudAction.Edit);
                string FilterNeeded = "";
                string Val = "";
                string FaVal = "";
                string LastVal = "";

                // Throws if the row is missing, was changed since the caller read it, or belongs
                // to another user whom the editor has no rights over.
                WsRmtAccountEnquiryOut aa = await CheckBeforeChange(a);
                Val += ", EntryID=" + Utils.valNull(a.EntryID.ToString(CultureInfo.InvariantCulture), true);

                // Each pair below formats the incoming and the stored value the same way, so a
                // difference in text stands for a real change in that field.
                FaVal = Utils.valNull(a.WsRmtAccountEnquiryHdrFK.ToString(CultureInfo.InvariantCulture), true);
                LastVal = Utils.valNull(aa.WsRmtAccountEnquiryHdrFK.ToString(CultureInfo.InvariantCulture), true);
                if (FaVal != LastVal) FilterNeeded += ", WsRmtAccountEnquiryHdrFK=" + FaVal;

                FaVal = Utils.valNull(a.accountName);
                LastVal = Utils.valNull(aa.accountName);
                if (FaVal != LastVal) FilterNeeded += ", accountName=" + FaVal;

                FaVal = Utils.valNull(a.accountNo);
                LastVal = Utils.valNull(aa.accountNo);
                if (FaVal != LastVal) FilterNeeded += ", accountNo=" + FaVal;

                FaVal = Utils.valNull(a.responseId);
                LastVal = Utils.valNull(aa.responseId);
                if (FaVal != LastVal) FilterNeeded += ", responseId=" + FaVal;

                FaVal = Utils.valNull(a.responseCode);
                LastVal = Utils.valNull(aa.responseCode);
                if (FaVal != LastVal) FilterNeeded += ", responseCode=" + FaVal;

                FaVal = Utils.valNull(a.status);
                LastVal = Utils.valNull(aa.status);
                if (FaVal != LastVal) FilterNeeded += ", status=" + FaVal;

                FaVal = Utils.valNull(a.responseDescription);
                LastVal = Utils.valNull(aa.responseDescription);
                if (FaVal != LastVal) FilterNeeded += ", responseDescription=" + FaVal;

                // A null UpdatedBy gives an empty string from the nullable ToString before
                // valNull, so two nulls compare equal and add nothing.
                FaVal = Utils.valNull(a.UpdatedBy.ToString(), true);
                LastVal = Utils.valNull(aa.UpdatedBy.ToString(), true);
                if (FaVal != LastVal) FilterNeeded += ", UpdatedBy=" + FaVal;

                FaVal = Utils.valNull(Utils.ToDateString(a.UpdatedOn));
                LastVal = Utils.valNull(Utils.ToDateString(aa.UpdatedOn));
                if (FaVal != LastVal) FilterNeeded += ", UpdatedOn=" + FaVal;

                FaVal = Utils.valNull(a.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                LastVal = Utils.valNull(aa.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (FaVal != LastVal) FilterNeeded += ", IsDeleted=" + FaVal;

                // When only accountName and status changed, FilterNeeded is ", accountName=<a>,
                // status=<b>", and Substring(2) drops the leading separator. In the key part, the
                // text 'null' is replaced by a bare NULL.
                if (FilterNeeded == "") return null;
                SqlDataReader dr = await Utils.K("tbPayMeAppWsRmtAccountEnquiryOut", FilterNeeded.Substring(2), Val.Substring(2).Replace("'null'", "NULL"));
                return DTO.WsRmtAccountEnquiryOut(dr);
            }
            catch (Exception) { throw; }

        }

        /// <summary>
        /// Runs the same checks as Edit, then passes only the EntryID condition. The result is the
        /// integer Utils.M returns.
        /// </summary>
        public async static Task<int> Delete(WsRmtAccountEnquiryOut a)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(a, Utils.CrudAction.Delete);
                string FilterNeeded = "";
                string Val = "";
                // Called for its checks: it throws if the row is missing, stale, or not editable
                // by this user.
                WsRmtAccountEnquiryOut aa = await CheckBeforeChange(a);
                Val = a.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(Val))
                    Val = "NULL";
                FilterNeeded = FilterNeeded + ", EntryID=" + Val;
                return await Utils.M("tbPayMeAppWsRmtAccountEnquiryOut", FilterNeeded.Substring(2).Replace("'null'", "NULL"));
            }
            catch (Exception) { throw; }

        }

        /// <summary>
        /// Returns the stored row after up to three gates: exactly one row for the key, a matching
        /// SysRowVersion and, when the editor differs from the creator, a permission check. If both
        /// ids are unset or equal, the permission check is skipped.
        /// </summary>
        private async static Task<WsRmtAccountEnquiryOut> CheckBeforeChange(WsRmtAccountEnquiryOut a)
        {
            List<WsRmtAccountEnquiryOut> list = await WsRmtAccountEnquiryOut(a.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception("The record could not be found, please try again");
            WsRmtAccountEnquiryOut aa = list[0];
            if (aa.SysRowVersion != a.SysRowVersion)
                throw new Exception("The record has been changed by another user, please reload and try again");
            if (a.UpdatedBy.HasValue && aa.CreatedBy.HasValue && aa.CreatedBy.Value != a.UpdatedBy.Value)
            {
                // Any EditOthersData config row for the editor ends the checks and returns the
                // stored row.
                List<Config> configs = await DTO.Config("EXEC spGetConfig " + a.UpdatedBy.Value.ToString() + ", 'EditOthersData'");
                if (configs != null && configs.Count > 0)
                    return aa;
                List<UserData> users = await DTO.UserData("EXEC spGetUserData @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                                                          ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                                                          ", @EntryID = " + aa.CreatedBy.Value.ToString() +
                                                          ", @Page = " + 1.ToString() +
                                                          ", @Limit = " + 1.ToString());
                // The access check runs only when the creator is found, active and not deleted.
                // Otherwise the stored row is returned without it.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("EXEC spCheckDataAccess " + a.UpdatedBy.Value.ToString() + ", " + aa.CreatedBy.Value.ToString() + ", 'WsRmtAccountEnquiryOut'", false, "", "");
                    // A null table, no rows, or a first cell of "0" all count as a refusal.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You do not have permission to change this record");
                }
            }
            return aa;
        }

    }
}
