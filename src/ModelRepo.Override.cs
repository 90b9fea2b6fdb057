/*
 * Saves edits and deletions of CacCapitalChange rows and provides the reads they depend on. Both
 * EditAsync and DeleteAsync first run BusinessLogic.ValidateBeforePost and then GetCurrentRecord,
 * so either one aborts with an exception before any write if the row is missing, stale or not
 * editable by the updater. EditAsync compares the stored row with the submitted one column by
 * column and builds a comma-separated list of only the changed assignments. That list, together
 * with the EntryID key, is passed under the name CacCapitalChangeUPDATE. The query helpers below
 * map their result sets through DTO.CacCapitalChange.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // === Edit =============================================================
        public static async Task<List<CacCapitalChange>> EditAsync(CacCapitalChange Record)
        {
            // Validation runs before the stored row is loaded, so a record rejected here never
            // triggers the lookup or the permission check.
            await BusinessLogic.ValidateBeforePost(Record, Utils.CrudAction.Edit);

            var dsql = "";
            var paramsField = "";
            var paramsValue = "";
            var prevField = "";

            // Load current record to determine dirty fields.
            var prev = await GetCurrentRecord(Record);
            var next = Record;

            // EntryID is always added to paramsValue, so the later Substring(2) on it always finds
            // the leading ", " to strip.
            paramsField = Utils.valNull(next.EntryID.ToString(CultureInfo.InvariantCulture), true); paramsValue = paramsValue + ", EntryID = " + paramsField;

            // Each column is rendered for the old and new record in exactly the same way, so the
            // `!=` test compares two strings rather than the typed values.
            prevField   = Utils.valNull(prev.CacCompanyFK.ToString(CultureInfo.InvariantCulture), true);
            paramsField = Utils.valNull(next.CacCompanyFK.ToString(CultureInfo.InvariantCulture), true);
            if (paramsField != prevField) dsql = dsql + ", CacCompanyFK = " + paramsField;

            prevField   = Utils.valNull(prev.CacShareholdersMeetingFK.ToString(CultureInfo.InvariantCulture), true);
            paramsField = Utils.valNull(next.CacShareholdersMeetingFK.ToString(CultureInfo.InvariantCulture), true);
            if (paramsField != prevField) dsql = dsql + ", CacShareholdersMeetingFK = " + paramsField;

            prevField   = Utils.valNull(prev.CacBodMeetingFK.ToString(), true);
            paramsField = Utils.valNull(next.CacBodMeetingFK.ToString(), true);
            if (paramsField != prevField) dsql = dsql + ", CacBodMeetingFK = " + paramsField;

            // Date columns go through Utils.ToDateString and call valNull without the second
            // argument that the numeric and flag columns pass.
            prevField   = Utils.valNull(Utils.ToDateString(prev.EffectiveDate));
            paramsField = Utils.valNull(Utils.ToDateString(next.EffectiveDate));
            if (paramsField != prevField) dsql = dsql + ", EffectiveDate = " + paramsField;

            prevField   = Utils.valNull(prev.Quantity.ToString(CultureInfo.InvariantCulture), true);
            paramsField = Utils.valNull(next.Quantity.ToString(CultureInfo.InvariantCulture), true);
            if (paramsField != prevField) dsql = dsql + ", Quantity = " + paramsField;

            prevField   = Utils.valNull(prev.IsReduction.ToString(CultureInfo.InvariantCulture), true);
            paramsField = Utils.valNull(next.IsReduction.ToString(CultureInfo.InvariantCulture), true);
            if (paramsField != prevField) dsql = dsql + ", IsReduction = " + paramsField;

            prevField   = Utils.valNull(Utils.ToDateString(prev.FilingDate));
            paramsField = Utils.valNull(Utils.ToDateString(next.FilingDate));
            if (paramsField != prevField) dsql = dsql + ", FilingDate = " + paramsField;

            prevField   = Utils.valNull(prev.FiledBy.ToString(CultureInfo.InvariantCulture), true);
            paramsField = Utils.valNull(next.FiledBy.ToString(CultureInfo.InvariantCulture), true);
            if (paramsField != prevField) dsql = dsql + ", FiledBy = " + paramsField;

            prevField   = Utils.valNull(Utils.ToDateString(prev.DateConfirmed));
            paramsField = Utils.valNull(Utils.ToDateString(next.DateConfirmed));
            if (paramsField != prevField) dsql = dsql + ", DateConfirmed = " + paramsField;

            prevField   = Utils.valNull(prev.ConfirmedBy.ToString(), true);
            paramsField = Utils.valNull(next.ConfirmedBy.ToString(), true);
            if (paramsField != prevField) dsql = dsql + ", ConfirmedBy = " + paramsField;

            prevField   = Utils.valNull(prev.BillDetailsFK.ToString(), true);
            paramsField = Utils.valNull(next.BillDetailsFK.ToString(), true);
            if (paramsField != prevField) dsql = dsql + ", BillDetailsFK = " + paramsField;

            prevField   = Utils.valNull(prev.ShareTypeFK.ToString(CultureInfo.InvariantCulture), true);
            paramsField = Utils.valNull(next.ShareTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (paramsField != prevField) dsql = dsql + ", ShareTypeFK = " + paramsField;

            prevField   = Utils.valNull(prev.NominalValuePerShare.ToString(CultureInfo.InvariantCulture), true);
            paramsField = Utils.valNull(next.NominalValuePerShare.ToString(CultureInfo.InvariantCulture), true);
            if (paramsField != prevField) dsql = dsql + ", NominalValuePerShare = " + paramsField;

            prevField   = Utils.valNull(prev.UpdatedBy.ToString(), true);
            paramsField = Utils.valNull(next.UpdatedBy.ToString(), true);
            if (paramsField != prevField) dsql = dsql + ", UpdatedBy = " + paramsField;

            prevField   = Utils.valNull(Utils.ToDateString(prev.UpdatedOn));
            paramsField = Utils.valNull(Utils.ToDateString(next.UpdatedOn));
            if (paramsField != prevField) dsql = dsql + ", UpdatedOn = " + paramsField;

            prevField   = Utils.valNull(prev.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            paramsField = Utils.valNull(next.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (paramsField != prevField) dsql = dsql + ", IsDeleted = " + paramsField;

            prevField   = Utils.valNull(prev.TotalIssuingExpensesAndCommission.ToString(), true);
            // Only the new value uses a null-conditional with an empty-string fallback before
            // valNull; the old value is converted directly.
            paramsField = Utils.valNull(next.TotalIssuingExpensesAndCommission?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (paramsField != prevField) dsql = dsql + ", TotalIssuingExpensesAndCommission = " + paramsField;

            // When no column differs, this returns null rather than an empty list, so callers must
            // handle null as the "nothing changed" result.
            if (dsql == "") return null;

            // Every fragment in dsql starts with ", ", and the check above guarantees dsql is
            // non-empty, so Substring(2) removes only the first separator. For example, if only
            // Quantity changed, dsql ", Quantity = x" becomes "Quantity = x".
            var rdr = await Utils.K("CacCapitalChangeUPDATE",
                dsql.Substring(2),
                (paramsValue.Substring(2)).Replace(", ", ", "));
            // The result of the call is mapped into entity objects by DTO.CacCapitalChange.
            return DTO.CacCapitalChange(rdr);
        }

        // === Delete ===========================================================
        public static async Task<int> DeleteAsync(CacCapitalChange Record)
        {
            // Deletion reuses the same validation entry point with the Delete action.
            await BusinessLogic.ValidateBeforePost(Record, Utils.CrudAction.Delete);

            var dsql = "";
            var rs = "";
            // Awaiting this runs the existence, row-version and permission checks, and any failure
            // throws before the deletion call is made.
            var prev = await GetCurrentRecord(Record);

            rs = Record.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(rs)) rs = "";
            // Only the key assignment is built here, so the string passed below is just "EntryID =
            // n".
            dsql = dsql + ", EntryID = " + rs;

            // The same CacCapitalChangeUPDATE name used by EditAsync is passed here, and the int
            // returned by Utils.M becomes the method's result.
            return await Utils.M("CacCapitalChangeUPDATE", dsql.Substring(2).Replace(", ", ", "));
        }

        // === Read helpers =====================================================

        // Loads the stored row and checks that it may still be changed by the current user.
        private static async Task<CacCapitalChange> GetCurrentRecord(CacCapitalChange Record)
        {
            // This lookup has no IsDeleted filter, so a row that is already flagged as deleted
            // still counts as found.
            var rows = await CacCapitalChange(Record.EntryID);
            // Zero rows or more than one row are both treated as not found.
            if (rows == null || rows.Count != 1)
                throw new Exception("Error Message: Record not found !!!");

            var current = rows[0];
            // Any difference in SysRowVersion between the stored row and the submitted one means
            // the row changed after it was read, so the save is refused.
            if (!(current.SysRowVersion == Record.SysRowVersion))
                throw new Exception("Error Message: Record has been changed by another user !!!");

            // The permission path runs only when both the updater and the creator are known and
            // they differ. If either is null, the current row is returned with no further check.
            if (Record.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != Record.UpdatedBy.Value)
            {
                // Any Config row for the updating user is enough to return the record at once,
                // skipping the creator lookup and the permission call.
                var configs = await DTO.Config("Select * From Config Where (UserFK = " + Record.UpdatedBy.Value.ToString() + ")");
                if (configs != null && configs.Count > 0) return current;

                // The creator is fetched with the session's user and session values, with page 1
                // of size 1, and single quotes in the session id are doubled for the SQL literal.
                var users = await DTO.UserData("Exec UserDataSELECT @CurrentUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "")
                    + ", @SessionID = '" + Convert.ToString(Utils.GetSessionValue(Sessions.SessionID, ""), CultureInfo.InvariantCulture).Replace("'", "''")
                    + "', @EntryID = " + current.CreatedBy.Value.ToString(CultureInfo.InvariantCulture)
                    + ", @PageIndex = " + "1"
                    + ", @PageSize = " + "1");

                // dbo.CanEditRecordOf is consulted only when the creator is found and is active
                // and not deleted. Otherwise execution falls through and the record is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var allowed = await Utils.GetDTAsync("Select dbo.CanEditRecordOf(" + Record.UpdatedBy.Value.ToString()
                        + ", " + current.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A missing result, an empty result or a first cell of "0" all count as a
                    // refusal.
                    if (allowed == null || allowed.Rows.Count == 0 || allowed.Rows[0][0].ToString() == "0")
                        throw new Exception("Error Message: You are not allowed to edit this record !!!");
                }
            }

            return current;
        }

        public static async Task<List<CacCapitalChange>> CacCapitalChange()
        {
            // Returns the first page at the default page size, with an empty filter passed to
            // CacCapitalChange.ALL.
            return DTO.CacCapitalChange(await Utils.V(ErpWeb.Services.Models.CacCapitalChange.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<CacCapitalChange>> CacCapitalChange(string Filter, int pageIndex, int pageSize)
        {
            // The filter and paging values are handed unchanged to CacCapitalChange.ALL, and its
            // query text goes to Utils.V.
            return DTO.CacCapitalChange(await Utils.V(ErpWeb.Services.Models.CacCapitalChange.ALL(Filter, pageIndex, pageSize)));
        }

        public static async Task<List<CacCapitalChange>> CacCapitalChange(
            string CompanyFilter,
            string ShareholdersMeetingFilter,
            string ShareTypeFilter)
        {
            // Each filter must be either empty or parse as an int. The parsed value is not used,
            // because the original string is what goes into the query.
            int whereCompanyFilter;
            if (CompanyFilter.ToLower() != "" && !int.TryParse(CompanyFilter, out whereCompanyFilter))
                throw new Exception("Error Message: Parameter CompanyFilter bukan angka !!!");

            int whereShareholdersMeetingFilter;
            if (ShareholdersMeetingFilter.ToLower() != "" && !int.TryParse(ShareholdersMeetingFilter, out whereShareholdersMeetingFilter))
                throw new Exception("Error Message: Parameter ShareholdersMeetingFilter bukan angka !!!");

            int whereShareTypeFilter;
            if (ShareTypeFilter.ToLower() != "" && !int.TryParse(ShareTypeFilter, out whereShareTypeFilter))
                throw new Exception("Error Message: Parameter ShareTypeFilter bukan angka !!!");

            // Only rows with IsDeleted = 0 are returned, and all three foreign-key conditions must
            // match together.
            return DTO.CacCapitalChange(await Utils.V("Select * From CacCapitalChange Where (IsDeleted = 0) And (CacCompanyFK = " + CompanyFilter + ") And (CacShareholdersMeetingFK = " + ShareholdersMeetingFilter + ") And (ShareTypeFK = " + ShareTypeFilter + ")"));
        }

        // Single row by EntryID.
        public static async Task<List<CacCapitalChange>> CacCapitalChange(int EntryID)
        {
            // The key is formatted with the invariant culture, and GetCurrentRecord relies on this
            // overload to find the stored row.
            return DTO.CacCapitalChange(await Utils.V("Select * From CacCapitalChange Where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
