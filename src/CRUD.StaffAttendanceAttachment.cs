/*
 * Updates, deletes and reads StaffAttendanceAttachment rows by building SQL text for Utils
 * helpers, and DTO.StaffAttendanceAttachment turns each returned reader into a list. Edit and
 * Delete both run BusinessLogic.ValidateBeforePost first and then Details. Details reloads the row
 * by EntryID and rejects a missing row or a SysRowVersion mismatch. It may also check whether the
 * updating user may change a row created by someone else. Edit compares the incoming model with
 * that reloaded row column by column and sends only the changed columns to Utils.K.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<StaffAttendanceAttachment>> Edit(StaffAttendanceAttachment model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Edit);

            // Details throws before any SQL is built if the row is missing, stale or off limits to
            // the updater; the row it returns is the baseline that each column below is compared
            // against.
            var newModel = await Details(model);
            var Fields = "";
            var Values = "";
            var strValue = "";
            var strValue1 = "";

            // EntryID goes only into Values, the key filter, so the key itself is never part of
            // the changed-column list.
            strValue = Utils.valNull(model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + "EntryID = " + strValue;

            // Both sides go through the same Utils.valNull call, so changes are detected on the
            // formatted text. A column is appended, with a leading comma, only when the two texts
            // differ. For example, if only Filename differs, Fields ends as ",Filename = "
            // followed by the formatted new value.
            strValue = Utils.valNull(model.StaffAttendanceFK.ToString(CultureInfo.InvariantCulture), true);
            strValue1 = Utils.valNull(newModel.StaffAttendanceFK.ToString(CultureInfo.InvariantCulture), true);
            if (strValue != strValue1) Fields = Fields + ",StaffAttendanceFK = " + strValue;

            strValue = Utils.valNull(model.Filename);
            strValue1 = Utils.valNull(newModel.Filename);
            if (strValue != strValue1) Fields = Fields + ",Filename = " + strValue;

            strValue = Utils.valNull((model.FileSize).ToString(), true);
            strValue1 = Utils.valNull((newModel.FileSize).ToString(), true);
            if (strValue != strValue1) Fields = Fields + ",FileSize = " + strValue;

            strValue = Utils.valNull(model.MimeType);
            strValue1 = Utils.valNull(newModel.MimeType);
            if (strValue != strValue1) Fields = Fields + ",MimeType = " + strValue;

            strValue = Utils.valNull(model.Notes);
            strValue1 = Utils.valNull(newModel.Notes);
            if (strValue != strValue1) Fields = Fields + ",Notes = " + strValue;

            strValue = Utils.valNull((model.AttachmentType).ToString(), true);
            strValue1 = Utils.valNull((newModel.AttachmentType).ToString(), true);
            if (strValue != strValue1) Fields = Fields + ",AttachmentType = " + strValue;

            strValue = Utils.valNull((model.UpdatedBy).ToString(), true);
            strValue1 = Utils.valNull((newModel.UpdatedBy).ToString(), true);
            if (strValue != strValue1) Fields = Fields + ",UpdatedBy = " + strValue;

            // Dates are compared as Utils.ToDateString text, not as DateTime values, so a
            // difference counts only if it shows up in that text.
            strValue = Utils.valNull(Utils.ToDateString(model.UpdatedOn));
            strValue1 = Utils.valNull(Utils.ToDateString(newModel.UpdatedOn));
            if (strValue != strValue1) Fields = Fields + ",UpdatedOn = " + strValue;

            strValue = Utils.valNull(model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strValue1 = Utils.valNull(newModel.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strValue != strValue1) Fields = Fields + ",IsDeleted = " + strValue;

            // Null here means no compared column changed, and nothing is sent; callers must treat
            // null apart from an empty list.
            if (Fields == "") return null;
            // Substring(1) drops the leading comma of the first changed column, and the Replace
            // turns a quoted 'NULL' in the key filter into a bare NULL.
            return DTO.StaffAttendanceAttachment(await Utils.K(@"StaffAttendanceAttachment", Fields.Substring(1), Values.Substring(0).Replace("'NULL'", "NULL")));
        }

        /// <summary>
        /// Loads the stored row for model.EntryID and returns it after the concurrency and
        /// ownership checks. Edit and Delete rely on it throwing to stop the write.
        /// </summary>
        public static async Task<StaffAttendanceAttachment> Details(StaffAttendanceAttachment model)
        {
            var list = await StaffAttendanceAttachment(model.EntryID);
            if (list == null || list.Count != 1) throw new Exception("Record not found !!");

            var existing = list[0];
            // The caller's SysRowVersion must equal the stored one, so a row saved by someone else
            // after the caller read it is refused.
            if (existing.SysRowVersion != model.SysRowVersion) throw new Exception("Record has been modified by another user !!");

            // The ownership check runs only when both the updater and the creator are known and
            // they differ; editing your own row, or a row with no creator, skips it.
            if (model.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != model.UpdatedBy.Value)
            {
                var config = await DTO.Config("exec spu_ConfigForUser @UserEntryID = " + model.UpdatedBy.Value.ToString() + ", @Key = 'EditOthersRecords'");
                // Any row returned by spu_ConfigForUser for the EditOthersRecords key lets the
                // updater through without further checks.
                if (config != null && config.Count > 0) return existing;

                // Looks up the creator with page number and size 1, passing the session user and
                // session id, or the text null when the session holds no value.
                var users = await DTO.UserData("exec spu_UserData @LoggedUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID = " + existing.CreatedBy.Value.ToString() + ", @PageNumber = " + 1.ToString() + ", @PageSize = " + 1.ToString());
                // If the creator is not found, is inactive or is deleted, the permission procedure
                // is not called and the row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var table = await Utils.GetDTAsync("exec spu_CanEditUserRecords @UserEntryID = " + model.UpdatedBy.Value.ToString() + ", @OwnerEntryID = " + existing.CreatedBy.Value.ToString() + "", false, "", "");
                    // A null or empty result, or a first cell of "0", means the updater may not
                    // edit this creator's rows.
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change this record !!");
                    }
                }
            }

            return existing;
        }

        public static async Task<List<StaffAttendanceAttachment>> StaffAttendanceAttachment()
        {
            return DTO.StaffAttendanceAttachment(await Utils.V(ErpWeb.Services.Models.StaffAttendanceAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<StaffAttendanceAttachment>> StaffAttendanceAttachment(string Filter, int PageNumber, int PageSize)
        {
            return DTO.StaffAttendanceAttachment(await Utils.V(ErpWeb.Services.Models.StaffAttendanceAttachment.ALL(Filter, PageNumber, PageSize)));
        }

        /// <summary>
        /// MoreFilter and a UserEntryID fragment are appended as text after the ALL query.
        /// </summary>
        public static async Task<List<StaffAttendanceAttachment>> StaffAttendanceAttachment(string Filter, string MoreFilter, int UserEntryID, int PageNumber, int PageSize)
        {
            return DTO.StaffAttendanceAttachment(await Utils.V(ErpWeb.Services.Models.StaffAttendanceAttachment.ALL(Filter, PageNumber, PageSize) + MoreFilter + ",UserEntryID=" + UserEntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<StaffAttendanceAttachment>> StaffAttendanceAttachment(string Filter, int PageNumber, int PageSize, string MoreFilter)
        {
            // MoreFilter must pass IsFilterCondition before it is appended.
            if (!IsFilterCondition(MoreFilter)) throw new Exception("Invalid filter");
            return DTO.StaffAttendanceAttachment(await Utils.V(ErpWeb.Services.Models.StaffAttendanceAttachment.ALL(Filter, PageNumber, PageSize) + MoreFilter));
        }

        public static async Task<List<StaffAttendanceAttachment>> Valid(string EntryID, string Notes)
        {
            // The literal null, in any letter case, is allowed and sent unquoted. Any other
            // EntryID must parse as Int32, so "12" passes and "12a" throws.
            if (EntryID.ToLower() != "null" && !Int32.TryParse(EntryID, out var TempValue))
            {
                throw new Exception("Incorrect values passed !!");
            }

            // Notes longer than 250 characters are refused unless the value is the literal null.
            if (Notes.ToLower() != "null" && Notes.Length > 250)
            {
                throw new Exception("One or many values exceeds the length limit !!");
            }

            // EntryID is inserted as is, already known to be an integer or null, while Notes is
            // wrapped by SingleQuotesExceptNull.
            return DTO.StaffAttendanceAttachment(await Utils.V("exec spu_m_StaffAttendanceAttachmentforValidation @EntryID = " + EntryID + @", @Notes = " + Utils.SingleQuotesExceptNull(Notes)));
        }

        public static async Task<List<StaffAttendanceAttachment>> StaffAttendanceAttachment(int EntryID)
        {
            return DTO.StaffAttendanceAttachment(await Utils.V(@"spu_StaffAttendanceAttachment @EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<int> Delete(StaffAttendanceAttachment model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Delete);

            // Details is called for its checks: a missing, stale or off-limits row throws before
            // the delete filter is built.
            var newModel = await Details(model);
            var Filter = "";

            var TempMyCodeVar = model.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(TempMyCodeVar)) TempMyCodeVar = "0";
            Filter = Filter + ",EntryID=" + TempMyCodeVar;

            // Substring(1) removes the leading comma, giving for example "EntryID=5" as the filter
            // passed to Utils.M; the method returns the integer result of that call.
            return await Utils.M(@"StaffAttendanceAttachment", Filter.Substring(1).Replace("'NULL'", "NULL"));
        }
    }
}
