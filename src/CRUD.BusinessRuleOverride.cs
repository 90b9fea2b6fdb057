/*
 * Edits, deletes, loads and searches BusinessRuleOverride rows through stored procedures and one
 * scalar function, converting each reader with DTO.BusinessRuleOverride. PutAsync and DeleteAsync
 * first await BusinessLogic.ValidateBeforePost and then GetOldObjectAsync. That method loads the
 * row through p_BusinessRuleOverride_Get and throws if it is missing, has a different
 * SysRowVersion, or belongs to another user the caller may not override. PutAsync then sends only
 * the changed fields to p_BusinessRuleOverride_Edit, while DeleteAsync sends just the key.
 * SearchAsync checks each text argument's form before building a p_BusinessRuleOverride_Search
 * call, and the LImit_ALLAsync overloads page through Models.BusinessRuleOverride.ALL.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no compared field changed, and otherwise the converted rows from
        /// p_BusinessRuleOverride_Edit.
        /// </summary>
        public static async Task<List<BusinessRuleOverride>> PutAsync(BusinessRuleOverride i)
        {
            await BusinessLogic.ValidateBeforePost(i, Utils.CrudAction.Edit);

            var OldObj = await GetOldObjectAsync(i);
            string Changes = "", sNewValue = "", sOldValue = "", sNewValueDescriptive = "";

            //if old record exists, see if value has changed.
            sNewValue = Utils.valNull(i.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // EntryID is never compared: it only identifies the row and is kept apart from
            // Changes.
            sNewValueDescriptive += ", EntryID: " + sNewValue;

            sNewValue = Utils.valNull(i.BusinessRuleFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sOldValue = Utils.valNull(OldObj.BusinessRuleFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Each field is compared as the valNull text of the new value against the stored
            // value, and only differing fields are appended as ", Name: value". CreatedBy and
            // CreatedOn are not compared, so this path never changes them.
            if (sNewValue != sOldValue) Changes += ", BusinessRuleFK: " + sNewValue;

            sNewValue = Utils.valNull(i.ReasonForOverride);
            sOldValue = Utils.valNull(OldObj.ReasonForOverride);
            if (sNewValue != sOldValue) Changes += ", ReasonForOverride: " + sNewValue;

            sNewValue = Utils.valNull(Utils.ToDateString(i.ExpiryDate));
            sOldValue = Utils.valNull(Utils.ToDateString(OldObj.ExpiryDate));
            if (sNewValue != sOldValue) Changes += ", ExpiryDate: " + sNewValue;

            sNewValue = Utils.valNull(i.RequestedBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sOldValue = Utils.valNull(OldObj.RequestedBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (sNewValue != sOldValue) Changes += ", RequestedBy: " + sNewValue;

            sNewValue = Utils.valNull(i.ReviewedBy.ToString(), true);
            sOldValue = Utils.valNull(OldObj.ReviewedBy.ToString(), true);
            if (sNewValue != sOldValue) Changes += ", ReviewedBy: " + sNewValue;

            sNewValue = Utils.valNull(i.ApprovedBy.ToString(), true);
            sOldValue = Utils.valNull(OldObj.ApprovedBy.ToString(), true);
            if (sNewValue != sOldValue) Changes += ", ApprovedBy: " + sNewValue;

            sNewValue = Utils.valNull(i.UpdatedBy.ToString(), true);
            sOldValue = Utils.valNull(OldObj.UpdatedBy.ToString(), true);
            if (sNewValue != sOldValue) Changes += ", UpdatedBy: " + sNewValue;

            sNewValue = Utils.valNull(Utils.ToDateString(i.UpdatedOn));
            sOldValue = Utils.valNull(Utils.ToDateString(OldObj.UpdatedOn));
            if (sNewValue != sOldValue) Changes += ", UpdatedOn: " + sNewValue;

            sNewValue = Utils.valNull(i.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sOldValue = Utils.valNull(OldObj.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (sNewValue != sOldValue) Changes += ", IsDeleted: " + sNewValue;

            sNewValue = Utils.valNull(i.ClientName);
            sOldValue = Utils.valNull(OldObj.ClientName);
            if (sNewValue != sOldValue) Changes += ", ClientName: " + sNewValue;

            if (Changes == "") return null;

            else
            {
                // Changes.Substring(2) drops the leading ", ". For example, if only ClientName
                // changed to X, Changes is ", ClientName: X" and the procedure receives
                // "ClientName: X".
                var dr = await Utils.K("p_BusinessRuleOverride_Edit", Changes.Substring(2), sNewValueDescriptive.Substring(5).Replace(", ", ","));

                return DTO.BusinessRuleOverride(dr);

            }

        }
        /// <summary>
        /// Returns the integer Utils.M yields for a p_BusinessRuleOverride_Edit call that carries
        /// only the EntryID text.
        /// </summary>
        public static async Task<int> DeleteAsync(BusinessRuleOverride i)
        {

            await BusinessLogic.ValidateBeforePost(i, Utils.CrudAction.Delete);

            // Awaited so that the existence, row-version and ownership checks throw before
            // anything is sent.
            var OldObj = await GetOldObjectAsync(i);
            string sNewValueDescriptive = "";


            string sNewValue = i.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sNewValue)) sNewValue = "null";
            sNewValueDescriptive += ", EntryID: " + sNewValue;


            return await Utils.M("p_BusinessRuleOverride_Edit", sNewValueDescriptive.Substring(5).Replace(", ", ","));
        }
        /// <summary>
        /// Shared guard for PutAsync and DeleteAsync. On success it returns the stored row, which
        /// PutAsync uses as the baseline for its comparisons.
        /// </summary>
        private static async Task<BusinessRuleOverride> GetOldObjectAsync(BusinessRuleOverride i)
        {
            var list = await BusinessRuleOverride(i.EntryID);
            // Zero rows and several rows for the key both throw.
            if (list == null || list.Count != 1) throw new Exception("The record could not be found.");

            var OldObj = list[0];
            if (OldObj.SysRowVersion != i.SysRowVersion) throw new Exception("The record has been changed by another user. Please reload it and try again.");

            // The override checks run only when UpdatedBy and the stored CreatedBy are both set
            // and differ.
            if (i.UpdatedBy.HasValue && OldObj.CreatedBy.HasValue && OldObj.CreatedBy.Value != i.UpdatedBy.Value)
            {
                // Any row from p_Config_Search for the 'OverrideOtherUsers' setting lets the user
                // change other users' records with no further check.
                var config = await DTO.Config("p_Config_Search " + i.UpdatedBy.Value.ToString() + ", 'OverrideOtherUsers'");
                if (config != null && config.Count > 0) return OldObj;

                // Looks up the record's creator together with the session's user and session IDs.
                // Missing session values are sent as null, and the session ID is quoted.
                var users = await DTO.UserData("p_UserData_Search " +
                    Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " +
                    Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", " +
                    OldObj.CreatedBy.Value.ToString() + ", " +
                    1.ToString() + ", " +
                    1.ToString());

                // Only an active, undeleted creator triggers fn_CanChangeRecordOf; otherwise the
                // change is allowed.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync("SELECT dbo.fn_CanChangeRecordOf(" + i.UpdatedBy.Value.ToString() + ", " + OldObj.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null table, no rows, or a first cell of "0" means the function refused the
                    // change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to change a record created by another user.");
                }
            }

            return OldObj;
        }
        public static async Task<List<BusinessRuleOverride>> BusinessRuleOverride(int key)
        {
            var dr = await Utils.GetDataReaderAsync("p_BusinessRuleOverride_Get " + key.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.BusinessRuleOverride(dr);
        }
        public static async Task<List<BusinessRuleOverride>> SearchAsync(string EntryID, string ExpiryDate, string RequestedBy, string ReviewedBy)
        {
            /* =======================================================
                  * Description: Search arguments are allowed to be string and null.
                  * If the arguments are not null then they must first be checked to the type they respresent. If they dont match, the search results
                    cannot exist. (e.g. first name cannot be a number)
                ======================================================= */


            /* ================== checks ================= */
            //these checks will return function with exception.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out _)) { throw new Exception("Invalid EntryID. Search criteria can only be an integer or null /n/n"); }
            // Each argument is either the text null in any letter case, which passes through
            // unquoted as a SQL null, or it must match its type. DateTime.TryParse here uses the
            // current culture. A C# null argument throws at ToLower.
            if (ExpiryDate.ToLower() != "null" && !DateTime.TryParse(ExpiryDate, out _)) { throw new Exception("Invalid ExpiryDate. Search criteria can only be a date or null /n/n"); }
            if (RequestedBy.ToLower() != "null" && !int.TryParse(RequestedBy, out _)) { throw new Exception("Invalid RequestedBy. Search criteria can only be an integer or null /n/n"); }
            // ReviewedBy is only checked for length, up to 50 characters, and is quoted by
            // Utils.SingleQuotesExceptNull below.
            if (ReviewedBy.ToLower() != "null" && ReviewedBy.Length > 50) { throw new Exception("Invalid ReviewedBy. The reviewer ID you have provided is out of range./n/n"); }

            string expiryDateValue = ExpiryDate;
            // A valid date is parsed again and written in the invariant yyyy-MM-ddTHH:mm:ss.fff
            // form inside single quotes. The procedure therefore always gets one fixed format,
            // whatever culture the input used.
            if (ExpiryDate.ToLower() != "null")
                expiryDateValue = "'" + DateTime.Parse(ExpiryDate).ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "'";

            // EntryID and RequestedBy are inserted unquoted, because they either passed
            // int.TryParse or are the null text.
            var dr = await Utils.GetDataReaderAsync("p_BusinessRuleOverride_Search " +
              EntryID + ", " +
                      expiryDateValue + ", " +
                      RequestedBy + "," +
                      Utils.SingleQuotesExceptNull(ReviewedBy) + ");"
             );
            return DTO.BusinessRuleOverride(dr);

        }

        /// <summary>
        /// Loads the default first page with Utils.PageNumberDefault and Utils.PageSizeDefault.
        /// </summary>
        private static async Task<List<BusinessRuleOverride>> LImit_ALLAsync(int StartRowIndex)
        {
            var dr = await Utils.GetDataReaderAsync(Models.BusinessRuleOverride.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BusinessRuleOverride(dr);
        }

        private static async Task<List<BusinessRuleOverride>> LImit_ALLAsync(string TenantGroupIDList, int StartRowIndex, int RowCount)
        {
            // The three arguments go to Models.BusinessRuleOverride.ALL unchanged and in the same
            // order.
            var dr = await Utils.GetDataReaderAsync(Models.BusinessRuleOverride.ALL(TenantGroupIDList, StartRowIndex, RowCount));

            return DTO.BusinessRuleOverride(dr);
        }

        private static async Task<List<BusinessRuleOverride>> LImit_ALLAsync(string TenantGroupIDList, string BusinessRuleValue, int WithReasonsFrom, int StartRowIndex, int RowCount)
        {
            // Appends BusinessRuleValue as given and WithReasonsFrom as invariant text after the
            // ALL output, separated by commas, so they follow its other arguments.
            var dr = await Utils.GetDataReaderAsync(Models.BusinessRuleOverride.ALL(TenantGroupIDList, StartRowIndex, RowCount) + ", " +
                BusinessRuleValue + "," +
                WithReasonsFrom.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.BusinessRuleOverride(dr);
        }
    }
}
