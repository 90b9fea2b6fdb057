/*
 * Handles edits, deletions and several read queries for case ruling detail records. Each method
 * builds SQL fragment text and passes it to helper V, K or M, then maps the returned reader with
 * DTO.CaseRulingDetails. Edit and Remove first run BusinessLogic.ValidateBeforePost and then
 * CheckBeforePost. That method reloads the stored row by EntryID, rejects a stale SysRowVersion
 * and, when the updater is not the creator, checks whether the updater may edit the record. Edit
 * compares each field's valNull-rendered new value with the stored one and sends only the changed
 * columns. The read methods turn IDs, paging values or filters into WHERE conditions and validate
 * some of those arguments first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Collects ", [COLUMN]=value" pieces in s for each changed column and keeps the key
        /// condition in e. It returns the rows mapped by DTO, or null when nothing differs, so
        /// callers must expect null as well as a list.
        /// </summary>
        public static async Task<List<CaseRulingDetails>> Edit(CaseRulingDetails q)
        {
            // Business validation runs before any database read, so a rejected object never
            // reaches the version or permission checks.
            await BusinessLogic.ValidateBeforePost(q, CrudAction.Edit);

            string s = "", e = "", w = "", o = "";
            // OLD is the stored copy that every comparison below uses. CheckBeforePost throws if
            // the row is missing, its version has moved on, or the editor lacks rights, so no
            // UPDATE is built in those cases.
            CaseRulingDetails OLD = await CheckBeforePost(q);
            // The key condition starts with " AND ", which Substring(5) removes later. For
            // example, EntryID 42 gives " AND [CASERULINGDET_ID]=42", which becomes
            // "[CASERULINGDET_ID]=42".
            w = valNull(q.EntryID.ToString(CultureInfo.InvariantCulture), true);
            e += $" AND [CASERULINGDET_ID]={w}";

            // Both sides go through valNull with the same flag, so equal values render to
            // identical text and their columns stay out of the SET list.
            w = valNull(q.CaseRulingFK.ToString(CultureInfo.InvariantCulture), true);
            o = valNull(OLD.CaseRulingFK.ToString(CultureInfo.InvariantCulture), true);
            if (w != o)
            {
                s += $", [CASERULINGDET_CASERULINGDET_FK]={w}";
            }

            w = valNull(q.RulingTypeFK.ToString(), true);
            o = valNull(OLD.RulingTypeFK.ToString(), true);
            if (w != o)
            {
                s += $", [CASERULINGDET_RULINGTYPE_FK]={w}";
            }

            // A null PenalAmount becomes an empty string before valNull on both sides, so the new
            // and stored amounts are always rendered the same way before they are compared.
            w = valNull(q.PenalAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            o = valNull(OLD.PenalAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (w != o)
            {
                s += $", [CASERULINGDET_PENALAMOUNT]={w}";
            }

            w = valNull(q.IncarcerationYears.ToString(), true);
            o = valNull(OLD.IncarcerationYears.ToString(), true);
            if (w != o)
            {
                s += $", [CASERULINGDET_INCARCERATIONYEARS]={w}";
            }

            w = valNull(q.IncarcerationMonths.ToString(), true);
            o = valNull(OLD.IncarcerationMonths.ToString(), true);
            if (w != o)
            {
                s += $", [CASERULINGDET_INCARCERATIONMONTHS]={w}";
            }

            w = valNull(q.IncarcerationDays.ToString(), true);
            o = valNull(OLD.IncarcerationDays.ToString(), true);
            if (w != o)
            {
                s += $", [CASERULINGDET_INCARCERATIONDAYS]={w}";
            }

            w = valNull(q.UpdatedBy.ToString(), true);
            o = valNull(OLD.UpdatedBy.ToString(), true);
            if (w != o)
            {
                s += $", [CASERULINGDET_UPDATEDBY]={w}";
            }

            // Dates are rendered with ToDateString and the one-argument valNull, on both the new
            // and the stored side.
            w = valNull(q.UpdatedOn.ToDateString());
            o = valNull(OLD.UpdatedOn.ToDateString());
            if (w != o)
            {
                s += $", [CASERULINGDET_UPDATEDON]={w}";
            }

            w = valNull(q.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            o = valNull(OLD.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (w != o)
            {
                s += $", [CASERULINGDET_ISDELETED]={w}";
            }

            // When no column changed, no UPDATE is sent.
            if (s == "") return null;
            // s.Substring(2) strips the leading ", ", so ", [CASERULINGDET_PENALAMOUNT]=100"
            // becomes "[CASERULINGDET_PENALAMOUNT]=100". The condition has its " AND " prefix
            // removed and "Null," lowered to "null,".
            SqlDataReader r = await K("CASERULINGDET", s.Substring(2), e.Substring(5).Replace("Null,", "null,"));
            return DTO.CaseRulingDetails(r);

        }

        /// <summary>
        /// Returns the integer that M gives back for a delete keyed on EntryID.
        /// </summary>
        public static async Task<int> Remove(CaseRulingDetails q)
        {
            await BusinessLogic.ValidateBeforePost(q, CrudAction.Delete);
            string s = "", w = "";
            // This call runs for its checks: it throws on a missing row, a stale version or
            // missing rights before anything is deleted.
            CaseRulingDetails OLD = await CheckBeforePost(q);
            w = q.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(w)) w = "null";
            s = s + $" AND [CASERULINGDET_ID]={w}";
            return await M("CASERULINGDET", s.Substring(5).Replace("Null,", "null,"));
        }

        /// <summary>
        /// Loads the stored record and applies the existence, concurrency and ownership rules
        /// shared by Edit and Remove, returning the stored copy.
        /// </summary>
        private static async Task<CaseRulingDetails> CheckBeforePost(CaseRulingDetails q)
        {
            List<CaseRulingDetails> lst = await CaseRulingDetails(q.EntryID);
            // Exactly one stored row must match. A null list, zero rows or several rows all throw
            // the same error.
            if (lst == null || lst.Count != 1) throw new Exception("Record not found");
            CaseRulingDetails OLD = lst[0];
            // Optimistic concurrency: the caller's SysRowVersion must equal the stored one, or
            // another save happened in between.
            if (OLD.SysRowVersion != q.SysRowVersion) throw new Exception("Record has been changed by another user");

            // The permission path runs only when both UpdatedBy and CreatedBy are set and differ.
            // A creator editing their own record, or a record with no creator, passes straight
            // through.
            if (q.UpdatedBy.HasValue && OLD.CreatedBy.HasValue && OLD.CreatedBy.Value != q.UpdatedBy.Value)
            {
                // A Config row for the updating user with CONFIG_EDITOTHERS=1 grants edit-others
                // rights and ends the check early.
                List<Config> cfg = await DTO.Config($" AND CONFIG_USER_FK={q.UpdatedBy.Value.ToString()} AND CONFIG_EDITOTHERS=1 ");
                if (cfg != null && cfg.Count > 0) return OLD;

                // Otherwise it looks up the creator's user row, passing the current session's user
                // and session IDs and asking for page 1 with page size 1.
                List<UserData> users = await DTO.UserData("?UserEntryID=" + GetSessionValue(Sessions.UserEntryID, "null") + "&SessionID=" + GetSessionValue(Sessions.SessionID, "null") + "&EntryID=" + OLD.CreatedBy.Value.ToString() + "&CurrentPageIndex=" + 1.ToString() + "&PageSize=" + 1.ToString());
                // The database function is consulted only when the creator exists, is active and
                // is not deleted. For any other creator state the edit is allowed without it.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // A missing result row or a first value of "0" from dbo.CanEditRecordOf
                    // rejects the change.
                    DataTable dt = await GetDTAsync("SELECT dbo.CanEditRecordOf(" + q.UpdatedBy.Value.ToString() + ", " + OLD.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record");
                }
            }
            return OLD;
        }

        /// <summary>
        /// Reads the first page of all records using the default page number and page size.
        /// </summary>
        public static async Task<List<CaseRulingDetails>> CaseRulingDetails()
        {
            SqlDataReader r = await V(Models.CaseRulingDetails.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.CaseRulingDetails(r);
        }

        /// <summary>
        /// CheckBeforePost uses this lookup to fetch the stored row by its ID.
        /// </summary>
        public static async Task<List<CaseRulingDetails>> CaseRulingDetails(int EntryID)
        {
            SqlDataReader r = await V($" AND CASERULINGDET_ID={EntryID.ToString(CultureInfo.InvariantCulture)}");
            return DTO.CaseRulingDetails(r);
        }

        /// <summary>
        /// Each argument must be integer text or the word "null" in any letter case; anything else
        /// throws "Invalid id".
        /// </summary>
        public static async Task<List<CaseRulingDetails>> Any(string filterText, string filterBy)
        {
            if (filterText.ToLower() != "null")
                if (!int.TryParse(filterText, out _)) throw new Exception("Invalid id");
            if (filterBy.ToLower() != "null")
                if (!int.TryParse(filterBy, out _)) throw new Exception("Invalid id");
            // The validated texts are placed into the condition exactly as given, including a
            // literal "null".
            SqlDataReader r = await V($" AND CASERULINGDET_CASERULINGDET_FK={filterText} AND CASERULINGDET_RULINGTYPE_FK={filterBy} ");
            return DTO.CaseRulingDetails(r);
        }

        public static async Task<List<CaseRulingDetails>> Many(string filterText, int CurrentPageIndex, int PageSize)
        {
            SqlDataReader r = await V(Models.CaseRulingDetails.ALL(filterText, CurrentPageIndex, PageSize));
            return DTO.CaseRulingDetails(r);
        }

        /// <summary>
        /// Pages through records and adds an equality test on one named column.
        /// </summary>
        public static async Task<List<CaseRulingDetails>> Between(string filterText, string filterColumn, int filterBy, int CurrentPageIndex, int PageSize)
        {
            // A column name may contain only letters, digits, underscores, brackets and dots. For
            // example, "[dbo].[Col_1]" passes and "Col 1" throws; an empty or null name skips the
            // check.
            if (!string.IsNullOrEmpty(filterColumn) && !Regex.IsMatch(filterColumn, @"^[A-Za-z0-9_\[\]\.]+$")) throw new Exception("Invalid column");
            SqlDataReader r = await V(Models.CaseRulingDetails.ALL(filterText, CurrentPageIndex, PageSize) + $" AND {filterColumn}={filterBy.ToString(CultureInfo.InvariantCulture)}");
            return DTO.CaseRulingDetails(r);
        }

        /// <summary>
        /// extraFilter must pass IsFilterCondition before it is appended after the paged query
        /// text.
        /// </summary>
        public static async Task<List<CaseRulingDetails>> Before(string filterText, int CurrentPageIndex, int PageSize, string extraFilter)
        {
            if (!IsFilterCondition(extraFilter)) throw new Exception("Invalid filter");
            SqlDataReader r = await V(Models.CaseRulingDetails.ALL(filterText, CurrentPageIndex, PageSize) + extraFilter);
            return DTO.CaseRulingDetails(r);
        }
    }
}
