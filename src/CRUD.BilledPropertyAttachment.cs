/*
 * Reads, updates and deletes BilledPropertyAttachment rows. Caller-supplied sort text is matched
 * against regular expressions before it is appended to SQL, and reads map the reader through
 * DTO.BilledPropertyAttachment. Update and Delete both validate and then call GetExisting.
 * GetExisting checks the row version and, when someone edits another user's row, applies the
 * MaximumDaysAllowedToEditOrDeleteOthersData lookups. Update then writes only the columns that
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// An identifier that starts with a letter or underscore, followed by letters, digits or
        /// underscores. Each square bracket is optional on its own, so CreatedOn, [Filename] and
        /// [Notes all match.
        /// </summary>
        private const string SortName = @"\[?[A-Za-z_][A-Za-z0-9_]*\]?";
        /// <summary>
        /// A column with an optional one-part prefix and a dot, or a bare number: a.Filename and 2
        /// match, a.b.c does not.
        /// </summary>
        private const string SortColumn = @"(?:(?:" + SortName + @"\.)?" + SortName + @"|\d+)";
        /// <summary>
        /// Adds an optional asc or desc after whitespace.
        /// </summary>
        private const string SortItem = SortColumn + @"(?:\s+(?:asc|desc))?";

        private static string SortColumns(string sort)
        {
            // The whole string must be a comma-separated list of columns with no direction words,
            // matched case-sensitively. Null throws ArgumentException. The input is returned
            // unchanged, surrounding whitespace included.
            if (sort == null || !Regex.IsMatch(sort, @"^\s*" + SortColumn + @"(?:\s*,\s*" + SortColumn + @")*\s*$", RegexOptions.CultureInvariant))
                throw new ArgumentException("Invalid sort column.", nameof(sort));
            return sort;
        }

        private static string SortClause(string sort)
        {
            // Null, empty or whitespace-only text is returned as it is, so the caller appends
            // nothing meaningful.
            if (string.IsNullOrWhiteSpace(sort)) return sort;
            // Case-insensitive, allows a leading order by, and requires commas between items. For
            // example, order by Filename desc, 2 passes while Filename desc Notes throws. The text
            // is appended directly after ALL's output, so any space or order by keyword must be
            // part of it.
            if (!Regex.IsMatch(sort, @"^\s*(?:order\s+by\s+)?" + SortItem + @"(?:\s*,\s*" + SortItem + @")*\s*$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant))
                throw new ArgumentException("Invalid sort clause.", nameof(sort));
            return sort;
        }

        public static async Task<List<BilledPropertyAttachment>> BilledPropertyAttachment()
        {
            return DTO.BilledPropertyAttachment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BilledPropertyAttachment.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        public static async Task<List<BilledPropertyAttachment>> BilledPropertyAttachment(int AttachmentID)
        {
            // Returns at most 25 rows matching the EntryID.
            return DTO.BilledPropertyAttachment(await ErpWeb.Services.MyCode.Utils.V("select top 25 * from BilledPropertyAttachment where EntryID = " + AttachmentID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<BilledPropertyAttachment>> BilledPropertyAttachment(string Search, string FieldName)
        {
            // Search must be null or an integer and becomes the left operand of like. FieldName,
            // unless null, is limited to 250 characters and is wrapped by SingleQuotesExceptNull
            // after an N prefix.
            if (Search.ToLower() != "null" && !int.TryParse(Search, out _)) throw new Exception("Error: FWX9034");
            if (FieldName.ToLower() != "null" && FieldName.Length > 250) throw new Exception("FWK0017");
            return DTO.BilledPropertyAttachment(await ErpWeb.Services.MyCode.Utils.V("select top 25 * from BilledPropertyAttachment where " + Search + " like N" + SingleQuotesExceptNull(FieldName)));
        }

        public static async Task<List<BilledPropertyAttachment>> BilledPropertyAttachment(string Search, int Page, int PageSize)
        {
            return DTO.BilledPropertyAttachment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BilledPropertyAttachment.ALL(Search, Page, PageSize)));
        }

        public static async Task<List<BilledPropertyAttachment>> BilledPropertyAttachment(string Search, string Sort, int Order, int Page, int PageSize)
        {
            // Order is appended as a number after the checked columns. For example, Sort Filename
            // with Order 1 adds " order by Filename 1".
            return DTO.BilledPropertyAttachment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BilledPropertyAttachment.ALL(Search, Page, PageSize) + " order by " + SortColumns(Sort) + " " + Order.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<BilledPropertyAttachment>> BilledPropertyAttachment(string Search, int Page, int PageSize, string Sort)
        {
            return DTO.BilledPropertyAttachment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BilledPropertyAttachment.ALL(Search, Page, PageSize) + SortClause(Sort)));
        }

        public static async Task<BilledPropertyAttachment> GetExisting(BilledPropertyAttachment item)
        {
            List<BilledPropertyAttachment> found = await BilledPropertyAttachment(item.EntryID);
            // The key must match exactly one row, and the row version must be unchanged since the
            // caller read it; otherwise the edit is refused.
            if (found == null || found.Count != 1) throw new Exception("Error: FWX0013A");
            BilledPropertyAttachment existing = found[0];
            if (existing.SysRowVersion != item.SysRowVersion) throw new Exception("FWK0014");
            // The extra checks run only when both ids are set and differ; otherwise the stored row
            // is returned at once.
            if (item.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("select Value from Config where CreatedBy = " + item.UpdatedBy.Value.ToString() + " and Keyword = 'MaximumDaysAllowedToEditOrDeleteOthersData'");
                // Any Config row found for the updater with this keyword returns the stored row
                // immediately, skipping the day check.
                if (config != null && config.Count > 0)
                {
                    return existing;
                }
                // The creator lookup is tied to the current session values. When it finds no
                // active, not deleted user, control falls through and the stored row is returned.
                List<UserData> users = await DTO.UserData("select top 1 * from UserData as U where UserDataEntryID = " + GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "null")) + " and UserDataEntryID = " + existing.CreatedBy.Value.ToString() + " and ValidOnline = " + 1.ToString() + " and IsActive = " + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // The expression works out to the configured day limit plus the days since
                    // CreatedOn. For example, a limit of 5 and a row created 3 days ago gives 8.
                    // Rows are picked by UpdatedBy and CreatedBy, and only the first row's value
                    // is read.
                    DataTable days = await GetDTAsync("select datediff(day, getdate(), DATEADD(day, ((select top 1 isnull(Value, 0) from Config where Keyword = 'MaximumDaysAllowedToEditOrDeleteOthersData') + datediff(day, CreatedOn, getdate())), getdate())) from BilledPropertyAttachment where UpdatedBy = " + item.UpdatedBy.Value.ToString() + " and CreatedBy = " + existing.CreatedBy.Value.ToString(), false, "", "");
                    // Only an empty result or the exact value -1 throws; any other number passes.
                    if (days == null || days.Rows.Count == 0 || days.Rows[0][0].ToString() == "-1") throw new Exception("FWK0071");
                }
            }
            return existing;
        }

        public static async Task<List<BilledPropertyAttachment>> Update(BilledPropertyAttachment item)
        {
            await BusinessLogic.ValidateBeforePost(item, CrudAction.Edit);
            string fields = "";
            string keys = "";
            string newValue = "";
            string oldValue = "";
            // GetExisting runs before any SQL is built, so a version or rights failure stops the
            // update. Its result is the baseline for the comparisons below.
            BilledPropertyAttachment existing = await GetExisting(item);

            newValue = valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The EntryID condition is the key; changed columns collect separately in fields.
            keys = keys + " and EntryID = " + newValue;

            newValue = valNull(item.BilledPropertyFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(existing.BilledPropertyFK.ToString(CultureInfo.InvariantCulture), true);
            // Each column is compared as formatted text, and only a differing value adds a SET
            // pair to fields.
            if (newValue != oldValue) fields = fields + ", BilledPropertyFK = " + newValue;

            newValue = valNull(item.Filename);
            oldValue = valNull(existing.Filename);
            if (newValue != oldValue) fields = fields + ", Filename = " + newValue;

            newValue = valNull(item.FileSize.ToString(), true);
            oldValue = valNull(existing.FileSize.ToString(), true);
            if (newValue != oldValue) fields = fields + ", FileSize = " + newValue;

            newValue = valNull(item.MimeType);
            oldValue = valNull(existing.MimeType);
            if (newValue != oldValue) fields = fields + ", MimeType = " + newValue;

            newValue = valNull(item.Notes);
            oldValue = valNull(existing.Notes);
            if (newValue != oldValue) fields = fields + ", Notes = " + newValue;

            newValue = valNull(item.AttachmentType.ToString(), true);
            oldValue = valNull(existing.AttachmentType.ToString(), true);
            if (newValue != oldValue) fields = fields + ", AttachmentType = " + newValue;

            newValue = valNull(item.UpdatedBy.ToString(), true);
            oldValue = valNull(existing.UpdatedBy.ToString(), true);
            if (newValue != oldValue) fields = fields + ", UpdatedBy = " + newValue;

            newValue = valNull(ToDateString(item.UpdatedOn));
            oldValue = valNull(ToDateString(existing.UpdatedOn));
            if (newValue != oldValue) fields = fields + ", UpdatedOn = " + newValue;

            newValue = valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) fields = fields + ", IsDeleted = " + newValue;

            // With no changed column, the method returns null and nothing is written.
            if (fields == "") return null;
            // Substring(2) drops the leading ", " and Substring(5) drops the leading " and ". The
            // Replace turns "= null" into "is null" in the key.
            return DTO.BilledPropertyAttachment(await ErpWeb.Services.MyCode.Utils.K("BilledPropertyAttachment", fields.Substring(2), keys.Substring(5).Replace("= null", "is null")));
        }

        public static async Task<int> Delete(BilledPropertyAttachment item)
        {
            await BusinessLogic.ValidateBeforePost(item, CrudAction.Delete);
            string keys = "";
            string id = "";
            // The returned row is not needed; the call is made for its version and rights checks,
            // which throw before the delete.
            await GetExisting(item);

            id = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id)) id = "null";
            keys = keys + " and EntryID = " + id;

            // The integer from Utils.M is returned to the caller unchanged.
            return await ErpWeb.Services.MyCode.Utils.M("BilledPropertyAttachment", keys.Substring(5).Replace("= null", "is null"));
        }
    }
}
