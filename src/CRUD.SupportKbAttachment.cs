/*
 * Reads and writes SupportKbAttachment rows for the shared CRUD class. The read overloads build an
 * SQL text, pass it to Utils.V and map the result with DTO.SupportKbAttachment. Edits and deletes
 * first await BusinessLogic.ValidateBeforePost and then PreEditCheck. PreEditCheck reloads the
 * stored row by EntryID, rejects a stale SysRowVersion and checks whether the editor may change a
 * record someone else created. The edit builds a SET list holding only the columns whose rendered
 * value differs from the stored row, and returns null when nothing changed. The list and paging
 * overloads all start from SupportKbAttachment.ALL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Pick a list by SupportKbAttachment EntryID
        /// </summary>
        /// <param name="_EntryID"></param>
        /// <returns></returns>
        public static async Task<List<SupportKbAttachment>> SupportKbAttachment(int _EntryID)
        {
            // EntryID is formatted with the invariant culture, so the integer text in the Exec
            // call does not depend on locale settings. PreEditCheck relies on this overload
            // returning exactly one row.
            SqlDataReader dr = await Utils.V("Exec SupportKbAttachmentSelect @EntryID=" + _EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.SupportKbAttachment(dr);
        }

        /// <summary>
        /// Pick a list by SupportKbFK and Filename
        /// </summary>
        /// <param name="_SupportKbFK"></param>
        /// <param name="_Filename"></param>
        /// <returns></returns>
        public static async Task<List<SupportKbAttachment>> SupportKbAttachment(string _SupportKbFK, string _Filename)
        {
            int supportKbFK;
            // The literal NULL (any case) is let through unchanged, so the procedure receives SQL
            // NULL. Any other value must parse as an int: "12" passes and "12a" throws. The parsed
            // number is discarded, and the original text is what goes into the call.
            if (!string.Equals(_SupportKbFK, "NULL", StringComparison.OrdinalIgnoreCase) && !int.TryParse(_SupportKbFK, out supportKbFK))
                throw new Exception("Invalid SupportKbFK.");
            // The same NULL pass-through applies to the file name. Otherwise a name longer than
            // 250 characters is refused before the query is built, and an accepted name is wrapped
            // by Utils.SingleQuotesExceptNull.
            if (!string.Equals(_Filename, "NULL", StringComparison.OrdinalIgnoreCase) && _Filename.Length > 250)
                throw new Exception("Filename must not exceed 250 characters.");
            SqlDataReader dr = await Utils.V("Exec SupportKbAttachmentSelect @SupportKbFK=" + _SupportKbFK
                + ", @Filename=" + Utils.SingleQuotesExceptNull(_Filename));
            return DTO.SupportKbAttachment(dr);
        }

        /// <summary>
        /// Check if there are any updates before Edit
        /// </summary>
        /// <param name="_record"></param>
        /// <returns>Record From DB if no update else exception</returns>
        public async static Task<SupportKbAttachment> PreEditCheck(SupportKbAttachment _record)
        {
            // Reloads the stored row through the EntryID overload; zero rows and several rows are
            // both treated as not found.
            List<SupportKbAttachment> dbRecords = await CRUD.SupportKbAttachment(_record.EntryID);
            if (dbRecords == null || dbRecords.Count != 1) throw new Exception("Record not found or has been removed.");
            SupportKbAttachment dbRecord = dbRecords[0];
            // Optimistic concurrency: the caller must send back the SysRowVersion it read, so a
            // row changed since then is refused instead of overwritten.
            if (dbRecord.SysRowVersion != _record.SysRowVersion) throw new Exception("Record has been modified by another user.");
            // The ownership check runs only when both the editor (UpdatedBy) and the creator are
            // known and differ. Editing one's own record, or a record with no creator, skips
            // straight to returning the stored row.
            if (_record.UpdatedBy.HasValue && dbRecord.CreatedBy.HasValue && dbRecord.CreatedBy.Value != _record.UpdatedBy.Value)
            {
                // A config row with key AllowEditOthersRecords for the editor grants the edit
                // outright, ahead of any per-user rule.
                List<Config> configs = await DTO.Config("Where UserFK=" + _record.UpdatedBy.Value.ToString() + " And ConfigKey='AllowEditOthersRecords'");
                if (configs != null && configs.Count > 0) return dbRecord;
                // Looks up the creator (page 1, size 1) through UserDataSelect with the current
                // session's user and session ids, using NULL when the session has none.
                List<UserData> users = await DTO.UserData("Exec UserDataSelect @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                    + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "NULL")
                    + "', @Where='Where EntryID=" + dbRecord.CreatedBy.Value.ToString()
                    + "', @PageNo=" + 1.ToString() + ", @PageSize=" + 1.ToString());
                // Only an active, not deleted creator triggers the final check; if the creator is
                // missing, inactive or deleted, the edit is allowed.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("Select dbo.fnCanEditRecordOf(" + _record.UpdatedBy.Value.ToString()
                        + "," + dbRecord.CreatedBy.Value.ToString() + ")", false, "", "");
                    // dbo.fnCanEditRecordOf decides for the pair (editor, creator). No table, no
                    // row or a first cell of "0" all mean refusal.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to modify this record.");
                }
            }
            // The stored row is returned so callers can compare the incoming values against it.
            return dbRecord;
        }

        /// <summary>
        /// Edit SupportKbAttachment
        /// </summary>
        /// <param name="_record"></param>
        /// <returns></returns>
        public async static Task<List<SupportKbAttachment>> SupportKbAttachmentEDIT(SupportKbAttachment _record)
        {
            // Validation runs before the concurrency and permission checks, so a record that fails
            // validation is refused before the stored row is read.
            await BusinessLogic.ValidateBeforePost(_record, Utils.CrudAction.Edit);
            String sqlFieldList = "";
            String sqlScript = "";
            String testValue = "";
            String oldValue = "";
            // dbRecord is the stored copy that every field below is compared with.
            SupportKbAttachment dbRecord = await PreEditCheck(_record);

            // The key goes into the WHERE part only and is never added to the SET list.
            testValue = Utils.valNull(_record.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlScript += "  And EntryID=" + testValue;
            // Each column is rendered through Utils.valNull for both the incoming and the stored
            // value, and appended only when the two texts differ. For example, stored 7 and sent 9
            // append ", SupportKbFK=" plus the rendered 9, while equal values add nothing.
            testValue = Utils.valNull(_record.SupportKbFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(dbRecord.SupportKbFK.ToString(CultureInfo.InvariantCulture), true);
            if (testValue != oldValue) sqlFieldList += ", SupportKbFK=" + testValue;
            testValue = Utils.valNull(_record.Filename);
            oldValue = Utils.valNull(dbRecord.Filename);
            // Filename is bracketed in the SET text, unlike the other columns.
            if (testValue != oldValue) sqlFieldList += ", [Filename]=" + testValue;
            testValue = Utils.valNull(_record.FileSize.ToString(), true);
            oldValue = Utils.valNull(dbRecord.FileSize.ToString(), true);
            if (testValue != oldValue) sqlFieldList += ", FileSize=" + testValue;
            testValue = Utils.valNull(_record.MimeType);
            oldValue = Utils.valNull(dbRecord.MimeType);
            if (testValue != oldValue) sqlFieldList += ", MimeType=" + testValue;
            testValue = Utils.valNull(_record.Notes);
            oldValue = Utils.valNull(dbRecord.Notes);
            if (testValue != oldValue) sqlFieldList += ", Notes=" + testValue;
            testValue = Utils.valNull(_record.AttachmentType.ToString(), true);
            oldValue = Utils.valNull(dbRecord.AttachmentType.ToString(), true);
            if (testValue != oldValue) sqlFieldList += ", AttachmentType=" + testValue;
            testValue = Utils.valNull(_record.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(dbRecord.UpdatedBy.ToString(), true);
            if (testValue != oldValue) sqlFieldList += ", UpdatedBy=" + testValue;
            // Dates are compared through Utils.ToDateString, so two values with the same rendered
            // text count as unchanged.
            testValue = Utils.valNull(Utils.ToDateString(_record.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(dbRecord.UpdatedOn));
            if (testValue != oldValue) sqlFieldList += ", UpdatedOn=" + testValue;
            testValue = Utils.valNull(_record.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(dbRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (testValue != oldValue) sqlFieldList += ", IsDeleted=" + testValue;
            // When no column differs, no update is issued and the caller gets null rather than an
            // empty list.
            if (sqlFieldList == "") return null;
            // Substring(2) drops the leading ", " from the SET list. For the key, "  And
            // EntryID=5" becomes " EntryID=5" after Substring(5); with a single key condition the
            // Replace finds no " And" and leaves it unchanged.
            SqlDataReader dr = await Utils.K("SupportKbAttachment"
                , sqlFieldList.Substring(2), sqlScript.Substring(5).Replace(" And", "Where"));
            return DTO.SupportKbAttachment(dr);
        }

        /// <summary>
        /// for Delete
        /// </summary>
        /// <param name="_record"></param>
        /// <returns></returns>
        public async static Task<int> SupportKbAttachmentDELETE(SupportKbAttachment _record)
        {
            // Delete goes through the same validation and PreEditCheck as edit, so a stale
            // SysRowVersion or a refused ownership check stops it before Utils.M is called.
            await BusinessLogic.ValidateBeforePost(_record, Utils.CrudAction.Delete);
            String sqlScript = "";
            SupportKbAttachment dbRecord = await PreEditCheck(_record);
            // The key text is built the same way as in the edit; EntryID 5 gives " EntryID=5"
            // after the Substring and Replace below.
            String tmp = _record.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(tmp)) tmp = "NULL"; sqlScript += "  And EntryID=" + tmp;
            return await Utils.M("SupportKbAttachment"
                , sqlScript.Substring(5).Replace(" And", "Where"));
        }

        /// <summary>
        /// Get the first page of the list
        /// </summary>
        /// <returns></returns>
        public static async Task<List<SupportKbAttachment>> SupportKbAttachment()
        {
            // The first page uses an empty search with Utils.PageNumberDefault and
            // Utils.PageSizeDefault.
            SqlDataReader dr = await Utils.V(Models.SupportKbAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SupportKbAttachment(dr);
        }

        /// <summary>
        /// Get a list by search and paging
        /// </summary>
        /// <param name="_search"></param>
        /// <param name="_pageNo"></param>
        /// <param name="_pageSize"></param>
        /// <returns></returns>
        public static  async Task<List<SupportKbAttachment>> SupportKbAttachment(string _search, int _pageNo, int _pageSize)
        {
            SqlDataReader dr = await Utils.V(Models.SupportKbAttachment.ALL(_search, _pageNo, _pageSize));
            return DTO.SupportKbAttachment(dr);
        }

        /// <summary>
        /// Get a list by search, sorting and paging
        /// </summary>
        /// <param name="_search"></param>
        /// <param name="_sortColumn"></param>
        /// <param name="_sortDirection"></param>
        /// <param name="_pageNo"></param>
        /// <param name="_pageSize"></param>
        /// <returns></returns>
        public static async Task<List<SupportKbAttachment>> SupportKbAttachment(string _search, string _sortColumn, int _sortDirection, int _pageNo, int _pageSize)
        {
            // Keeps only word characters, dots, square brackets and spaces, so "[Filename], x"
            // becomes "[Filename] x". A null sort column becomes empty.
            string sortColumn = Regex.Replace(_sortColumn ?? "", @"[^\w\.\[\] ]", "");
            // The sort column and direction are appended as extra procedure arguments after the
            // ALL text.
            SqlDataReader dr = await Utils.V(Models.SupportKbAttachment.ALL(_search, _pageNo, _pageSize)
                + ", @SortColumn=" + sortColumn + ", @SortOrder=" + _sortDirection.ToString(CultureInfo.InvariantCulture));
            return DTO.SupportKbAttachment(dr);
        }

        /// <summary>
        /// Get a list by search and paging with an additional filter
        /// </summary>
        /// <param name="_search"></param>
        /// <param name="_pageNo"></param>
        /// <param name="_pageSize"></param>
        /// <param name="_filter"></param>
        /// <returns></returns>
        public static async Task<List<SupportKbAttachment>> SupportKbAttachment(string _search, int _pageNo, int _pageSize, string _filter)
        {
            // The filter is appended verbatim after the ALL text, so it is used only when
            // IsFilterCondition approves it. Otherwise an "Invalid filter" exception is thrown
            // before any query runs.
            if (!IsFilterCondition(_filter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.SupportKbAttachment.ALL(_search, _pageNo, _pageSize) + _filter);
            return DTO.SupportKbAttachment(dr);
        }
    }
}
