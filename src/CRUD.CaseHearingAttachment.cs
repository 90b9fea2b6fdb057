/*
 * Reads, inserts, updates and deletes rows of the CaseHearingAttachments table by building SQL
 * text and passing it to V, I, K and M, with DTO.CaseHearingAttachment mapping readers back to
 * models. Every write runs BusinessLogic.ValidateBeforePost first. Updates and deletes then call
 * GetOriginalAsync, which reloads the row by EntryID and throws on a missing row, a SysRowVersion
 * mismatch or a refused edit of another user's record. UpdateAsync writes only the fields whose
 * text differs from that stored row.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CaseHearingAttachment>> CaseHearingAttachment()
        {
            return DTO.CaseHearingAttachment(await V(ErpWeb.Services.Models.CaseHearingAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// EntryID is an int, so the query text gets only its invariant digits. GetOriginalAsync
        /// relies on this overload.
        /// </summary>
        public static async Task<List<CaseHearingAttachment>> CaseHearingAttachment(int EntryID)
        {
            return DTO.CaseHearingAttachment(await V("select * from CaseHearingAttachments where EntryID = "
                + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Each argument is either the literal "null" in any case, matched with IS NULL, or a
        /// value: CaseHearingFK must parse as an int and Filename must be at most 250 characters.
        /// For example, ("12", "NULL") queries "where CaseHearingFK = 12 and Filename IS NULL". A
        /// null argument throws at ToLower.
        /// </summary>
        public static async Task<List<CaseHearingAttachment>> CaseHearingAttachment(string CaseHearingFK, string Filename)
        {
            if (CaseHearingFK.ToLower() != "null" && !int.TryParse(CaseHearingFK, out _))
                throw new Exception("CaseHearingFK must be a number.");
            if (Filename.ToLower() != "null" && Filename.Length > 250)
                throw new Exception("Filename must not be longer than 250 characters.");

            return DTO.CaseHearingAttachment(await V("select * from CaseHearingAttachments where CaseHearingFK"
                + (CaseHearingFK.ToLower() == "null" ? " IS NULL" : " = " + CaseHearingFK) + " and Filename" + (Filename.ToLower() == "null" ? " IS NULL" : " = " + SingleQuotesExceptNull(Filename))));
        }

        /// <summary>
        /// Builds four strings in step. HeadFields names the columns, ValuesClause holds their
        /// values in the same order, Fields holds the column = value pairs and Filter holds the
        /// CaseHearingFK and Filename match. All four go to I.
        /// </summary>
        public static async Task<List<CaseHearingAttachment>> InsertAsync(CaseHearingAttachment CaseHearingAttachment)
        {
            await BusinessLogic.ValidateBeforePost(CaseHearingAttachment, Utils.CrudAction.Create);

            string Fields = "", HeadFields = "", ValuesClause = "", Filter = "", TValues, Table = "CaseHearingAttachments";
            // Only CaseHearingFK and Filename feed Filter; every other field appears only in the
            // column, value and assignment strings.
            TValues = valNull(CaseHearingAttachment.CaseHearingFK.ToString(CultureInfo.InvariantCulture), true);
            Filter += " and CaseHearingFK = " + TValues;
            ValuesClause += ", " + TValues;
            HeadFields += ", CaseHearingFK";
            Fields += @", CaseHearingFK = " + TValues;

            TValues = valNull(CaseHearingAttachment.Filename);
            Filter += " and Filename = " + TValues;
            ValuesClause += ", " + TValues;
            HeadFields += ", Filename";
            Fields += @", Filename = " + TValues;

            TValues = valNull(CaseHearingAttachment.FileSize.ToString(), true);
            ValuesClause += ", " + TValues;
            HeadFields += ", FileSize";
            Fields += @", FileSize = " + TValues;

            TValues = valNull(CaseHearingAttachment.MimeType);
            ValuesClause += ", " + TValues;
            HeadFields += ", MimeType";
            Fields += @", MimeType = " + TValues;

            TValues = valNull(CaseHearingAttachment.Notes);
            ValuesClause += ", " + TValues;
            HeadFields += ", Notes";
            Fields += @", Notes = " + TValues;

            TValues = valNull(CaseHearingAttachment.AttachmentType.ToString(), true);
            ValuesClause += ", " + TValues;
            HeadFields += ", AttachmentType";
            Fields += @", AttachmentType = " + TValues;

            TValues = valNull(CaseHearingAttachment.CreatedBy.ToString(), true);
            ValuesClause += ", " + TValues;
            HeadFields += ", CreatedBy";
            Fields += @", CreatedBy = " + TValues;

            TValues = valNull(ToDateString(CaseHearingAttachment.CreatedOn));
            ValuesClause += ", " + TValues;
            HeadFields += ", CreatedOn";
            Fields += @", CreatedOn = " + TValues;

            // On insert, UpdatedBy and UpdatedOn are always null and IsDeleted is always 0,
            // whatever the model holds.
            TValues = "null";
            ValuesClause += ", " + TValues;
            HeadFields += ", UpdatedBy";
            Fields += @", UpdatedBy = " + TValues;

            TValues = "null";
            ValuesClause += ", " + TValues;
            HeadFields += ", UpdatedOn";
            Fields += @", UpdatedOn = " + TValues;

            TValues = "0";
            ValuesClause += ", " + TValues;
            HeadFields += ", IsDeleted";
            Fields += @", IsDeleted = " + TValues;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " and ". For
            // example, ", CaseHearingFK, Filename" becomes "CaseHearingFK, Filename".
            return DTO.CaseHearingAttachment(await I(Table, HeadFields.Substring(2),
                ValuesClause.Substring(2), Fields.Substring(2),
                Filter.Substring(5).Replace(",", " and ")));
        }

        /// <summary>
        /// Returns null, not an empty list, when nothing differs from the stored row. CreatedBy and
        /// CreatedOn are never compared, so an update leaves them as stored.
        /// </summary>
        public static async Task<List<CaseHearingAttachment>> UpdateAsync(CaseHearingAttachment CaseHearingAttachment,
            bool InsertToHistoryTable = true)
        {
            await BusinessLogic.ValidateBeforePost(CaseHearingAttachment, Utils.CrudAction.Edit);

            string Table = "CaseHearingAttachments", Fields = "", OFields = "";

            // Must come before the comparisons: it rejects stale or unpermitted edits and supplies
            // the stored values compared below.
            CaseHearingAttachment OCaseHearingAttachment = await GetOriginalAsync(CaseHearingAttachment);
            OFields += @" and EntryID = " + valNull(CaseHearingAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            string afterChanging, beforeChanging;
            // beforeChanging holds the incoming value and afterChanging holds the stored one. When
            // they differ, the incoming value is the one written.
            beforeChanging = valNull(CaseHearingAttachment.CaseHearingFK.ToString(CultureInfo.InvariantCulture), true);
            afterChanging = valNull(OCaseHearingAttachment.CaseHearingFK.ToString(CultureInfo.InvariantCulture), true);
            if (afterChanging != beforeChanging) Fields += @", CaseHearingFK = " + beforeChanging;
            beforeChanging = valNull(CaseHearingAttachment.Filename);
            afterChanging = valNull(OCaseHearingAttachment.Filename);
            if (afterChanging != beforeChanging) Fields += @", Filename = " + beforeChanging;
            beforeChanging = valNull(CaseHearingAttachment.FileSize.ToString(), true);
            afterChanging = valNull(OCaseHearingAttachment.FileSize.ToString(), true);
            if (afterChanging != beforeChanging) Fields += @", FileSize = " + beforeChanging;
            beforeChanging = valNull(CaseHearingAttachment.MimeType);
            afterChanging = valNull(OCaseHearingAttachment.MimeType);
            if (afterChanging != beforeChanging) Fields += @", MimeType = " + beforeChanging;
            beforeChanging = valNull(CaseHearingAttachment.Notes);
            afterChanging = valNull(OCaseHearingAttachment.Notes);
            if (afterChanging != beforeChanging) Fields += @", Notes = " + beforeChanging;
            beforeChanging = valNull(CaseHearingAttachment.AttachmentType.ToString(), true);
            afterChanging = valNull(OCaseHearingAttachment.AttachmentType.ToString(), true);
            if (afterChanging != beforeChanging) Fields += @", AttachmentType = " + beforeChanging;
            beforeChanging = valNull(CaseHearingAttachment.UpdatedBy.ToString(), true);
            afterChanging = valNull(OCaseHearingAttachment.UpdatedBy.ToString(), true);
            if (afterChanging != beforeChanging) Fields += @", UpdatedBy = " + beforeChanging;
            beforeChanging = valNull(ToDateString(CaseHearingAttachment.UpdatedOn));
            afterChanging = valNull(ToDateString(OCaseHearingAttachment.UpdatedOn));
            if (afterChanging != beforeChanging) Fields += @", UpdatedOn = " + beforeChanging;
            beforeChanging = valNull(CaseHearingAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            afterChanging = valNull(OCaseHearingAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (afterChanging != beforeChanging) Fields += @", IsDeleted = " + beforeChanging;

            // Besides skipping an empty update, this keeps Fields.Substring(2) from throwing on an
            // empty string.
            if (Fields == "") return null;

            return DTO.CaseHearingAttachment(await K(Table, Fields.Substring(2), OFields.Substring(5)
                .Replace(",", " and ")));
        }

        public static async Task<int> DeleteAsync(CaseHearingAttachment CaseHearingAttachment)
        {
            await BusinessLogic.ValidateBeforePost(CaseHearingAttachment, Utils.CrudAction.Delete);

            string Filter = "", Value;
            // Called for its checks: it throws when the row is missing, its SysRowVersion differs
            // or the editor is refused, and in those cases nothing is deleted.
            CaseHearingAttachment OCaseHearingAttachment = await GetOriginalAsync(CaseHearingAttachment);
            Value = CaseHearingAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Value)) Value = "null";
            // For example, EntryID 12 gives " and EntryID = 12", which Substring(5) turns into
            // "EntryID = 12".
            Filter += " and EntryID = " + Value;

            int iRes = await M("CaseHearingAttachments", Filter.Substring(5).Replace(",", " and "));
            return iRes;
        }

        /// <summary>
        /// Throws unless exactly one row has the input's EntryID and the same SysRowVersion, so an
        /// edit based on an older copy fails instead of overwriting newer data.
        /// </summary>
        private static async Task<CaseHearingAttachment> GetOriginalAsync(CaseHearingAttachment CaseHearingAttachment)
        {
            List<CaseHearingAttachment> Existing = await CRUD.CaseHearingAttachment(CaseHearingAttachment.EntryID);
            if (Existing == null || Existing.Count != 1)
                throw new Exception("The record was not found.");

            CaseHearingAttachment Original = Existing[0];
            if (Original.SysRowVersion != CaseHearingAttachment.SysRowVersion)
                throw new Exception("The record has been changed by another user.");

            // The ownership check runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ. Editing your own record, or passing no UpdatedBy, skips it.
            if (CaseHearingAttachment.UpdatedBy.HasValue && Original.CreatedBy.HasValue
                && Original.CreatedBy.Value != CaseHearingAttachment.UpdatedBy.Value)
            {
                // A non-deleted Configs row that names the editor as AdminUserFK lets the edit
                // through without the creator checks.
                List<Config> AdminConfig = await DTO.Config("select * from Configs where AdminUserFK = "
                    + CaseHearingAttachment.UpdatedBy.Value.ToString() + " and IsDeleted = 0");
                if (AdminConfig != null && AdminConfig.Count > 0) return Original;

                // Loads the creator's user row through sp_UserData, passing the session's user id
                // and quoted session id and asking for page 1 with a page size of 1.
                List<UserData> Owner = await DTO.UserData("exec sp_UserData @UserEntryID = "
                    + GetSessionValue(Sessions.UserEntryID, "null")
                    + ", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "null"))
                    + ", @EntryID = " + Original.CreatedBy.Value.ToString()
                    + ", @PageNumber = " + 1.ToString()
                    + ", @PageSize = " + 1.ToString());
                // The permission function is consulted only for an active creator that is not
                // deleted. If the creator is not found, inactive or deleted, the edit is allowed.
                if (Owner != null && Owner.Count > 0 && Owner[0].IsActive && !Owner[0].IsDeleted)
                {
                    DataTable Permission = await GetDTAsync("select dbo.CanEditForUser("
                        + CaseHearingAttachment.UpdatedBy.Value.ToString() + ", "
                        + Original.CreatedBy.Value.ToString() + ")", false, "", "");
                    // dbo.CanEditForUser(editor, creator) must return a row whose first cell is
                    // not "false" in any case. No table, or a table with no rows, also refuses the
                    // edit.
                    if (Permission == null || Permission.Rows.Count == 0 || string.Equals(Permission.Rows[0][0].ToString(), "false", StringComparison.OrdinalIgnoreCase))
                        throw new Exception("You are not allowed to change a record of another user.");
                }
            }

            return Original;
        }
    }
}
