/*
 * Deletes, updates and reads InvoiceRequestQuotesProcessingAction rows, with every SQL fragment
 * and message taken from A.OTWB.B lookups by number. Delete and Update both call
 * BusinessLogic.ValidateBeforePost and then ValidateRecord. ValidateRecord loads the stored row by
 * EntryID, enforces the row-version match and applies the creator-only editing rule. Update
 * compares the incoming item with that stored row and sends only changed columns to Utils.K, while
 * Delete sends only the EntryID condition to Utils.M. The read overloads map Utils.V readers
 * through DTO.InvoiceRequestQuotesProcessingAction.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the count Utils.M reports. ValidateRecord runs only for its checks: it throws
        /// when the row is missing, stale or owned by another user whose rule refuses the change.
        /// Its returned row is not used here.
        /// </summary>
        public static async Task<int> Delete(InvoiceRequestQuotesProcessingAction item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string whereClause = "";
            string newValue = "";
            await ValidateRecord(item);

            newValue = item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(newValue)) { newValue = global::A.OTWB.B(1525); }
            // The condition is one prefix from B(1492638) followed by the invariant-culture
            // EntryID.
            whereClause += global::A.OTWB.B(1492638) + newValue;

            // The first five characters of the built clause are dropped and a fixed substitution
            // is applied. The table text from B(2711896) and the clause are then passed to
            // Utils.M.
            return await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(2711896), whereClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Returns null when nothing differs, without touching the database, so callers must handle
        /// a null list.
        /// </summary>
        public static async Task<List<InvoiceRequestQuotesProcessingAction>> Update(InvoiceRequestQuotesProcessingAction item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string setClause = "";
            string whereClause = "";
            string newValue = "";
            string oldValue = "";
            // The stored row from ValidateRecord is the baseline for the comparison. It is only
            // returned once the concurrency and ownership checks pass.
            InvoiceRequestQuotesProcessingAction existing = await ValidateRecord(item);

            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            whereClause += global::A.OTWB.B(1492638) + newValue;

            // Each column is rendered the same way for the new and old value and appended with its
            // B prefix only when the two strings differ. For example, if only SortOrder changed,
            // setClause holds just the SortOrder fragment. CreatedBy and CreatedOn are not
            // compared, so this method does not change them.
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.ProcessingActionFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.ProcessingActionFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause = setClause + global::A.OTWB.B(1589264) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.ParentFK.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.ParentFK.ToString(), true);
            if (newValue != oldValue) setClause = setClause + global::A.OTWB.B(1515456) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.ActionBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.ActionBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause = setClause + global::A.OTWB.B(1529930) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.ActionRequired);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.ActionRequired);
            if (newValue != oldValue) setClause = setClause + global::A.OTWB.B(1589344) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.ExpectedDuration.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.ExpectedDuration.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause = setClause + global::A.OTWB.B(1589420) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.DurationUnit.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.DurationUnit.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause = setClause + global::A.OTWB.B(1589492) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.SortOrder);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.SortOrder);
            if (newValue != oldValue) setClause = setClause + global::A.OTWB.B(1589550) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause = setClause + global::A.OTWB.B(1511143) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.UpdatedBy.ToString(), true);
            // UpdatedBy and UpdatedOn are compared like any other column, so a new UpdatedOn alone
            // is enough to produce an update.
            if (newValue != oldValue) setClause = setClause + global::A.OTWB.B(1492412) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.UpdatedOn));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(existing.UpdatedOn));
            if (newValue != oldValue) setClause = setClause + global::A.OTWB.B(1492464) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause = setClause + global::A.OTWB.B(1492516) + newValue;

            // Guards the Substring(2) below, which would throw on an empty string.
            if (setClause == "") { return null; }

            // Substring(2) drops the separator in front of the first changed column. The where
            // clause is trimmed and substituted as in Delete.
            var reader = await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(2711896), setClause.Substring(2), whereClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.InvoiceRequestQuotesProcessingAction(reader);
        }

        /// <summary>
        /// Shared check for Delete and Update; returns the stored row or throws.
        /// </summary>
        public static async Task<InvoiceRequestQuotesProcessingAction> ValidateRecord(InvoiceRequestQuotesProcessingAction item)
        {
            List<InvoiceRequestQuotesProcessingAction> getRecords = await InvoiceRequestQuotesProcessingAction(item.EntryID);
            // Anything other than exactly one row for the EntryID throws.
            if (getRecords == null || getRecords.Count != 1) throw new Exception(global::A.OTWB.B(1492669));

            InvoiceRequestQuotesProcessingAction checkRecord = getRecords[0];
            // A SysRowVersion mismatch means the item is based on a stale copy, and the call
            // fails.
            if (checkRecord.SysRowVersion != item.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            // The checks go further only when the editor and the stored creator are both known and
            // differ.
            if (item.UpdatedBy.HasValue && checkRecord.CreatedBy.HasValue && checkRecord.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> securePreferenceItem = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // A non-empty Config result for the editing user ends the check early and allows
                // the change.
                if (securePreferenceItem != null && securePreferenceItem.Count > 0) return checkRecord;

                List<UserData> userRoles = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + checkRecord.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // A missing, inactive or deleted creator also lets the change through. Only an
                // active creator leads to the final query.
                if (userRoles != null && userRoles.Count > 0 && userRoles[0].IsActive && !userRoles[0].IsDeleted)
                {
                    System.Data.DataTable check_company = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + checkRecord.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false);
                    // The change is refused when that query returns no rows or its first cell
                    // equals the text from B(1534).
                    if (check_company == null || check_company.Rows.Count == 0 || check_company.Rows[0][0].ToString() == global::A.OTWB.B(1534)) { throw new Exception(global::A.OTWB.B(1492988)); }
                }
            }
            return checkRecord;
        }

        public static async Task<List<InvoiceRequestQuotesProcessingAction>> InvoiceRequestQuotesProcessingAction()
        {
            // Default page of ALL with an empty filter.
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.InvoiceRequestQuotesProcessingAction.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.InvoiceRequestQuotesProcessingAction(reader);
        }

        public static async Task<List<InvoiceRequestQuotesProcessingAction>> InvoiceRequestQuotesProcessingAction(Int32 Id)
        {
            // Loads the row with the given id. ValidateRecord expects this to yield exactly one
            // row per EntryID.
            var reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2711981) + Id.ToString(CultureInfo.InvariantCulture));
            return DTO.InvoiceRequestQuotesProcessingAction(reader);
        }

        public static async Task<List<InvoiceRequestQuotesProcessingAction>> InvoiceRequestQuotesProcessingAction(string ProcessingActionFK, string ActionRequired, string IsRequired)
        {
            // Each argument must either match the B(1525) text after ToLower or parse as Int32;
            // otherwise its own message is thrown. The parsed value is discarded and the original
            // string goes into the query. A null argument throws NullReferenceException at
            // ToLower.
            if (ProcessingActionFK.ToLower() != global::A.OTWB.B(1525) && !Int32.TryParse(ProcessingActionFK, out int value)) { throw new Exception(global::A.OTWB.B(1589804)); }
            if (ActionRequired.ToLower() != global::A.OTWB.B(1525) && !Int32.TryParse(ActionRequired, out value)) { throw new Exception(global::A.OTWB.B(1516294)); }
            if (IsRequired.ToLower() != global::A.OTWB.B(1525) && !Int32.TryParse(IsRequired, out value)) { throw new Exception(global::A.OTWB.B(1588935)); }

            var reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2712141) + ProcessingActionFK + global::A.OTWB.B(1516751) + ActionRequired + global::A.OTWB.B(1590073) + IsRequired);
            return DTO.InvoiceRequestQuotesProcessingAction(reader);
        }

        public static async Task<List<InvoiceRequestQuotesProcessingAction>> InvoiceRequestQuotesProcessingAction(string filter, int pageNumber, int pageSize)
        {
            // Passes filter and paging straight to ALL.
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.InvoiceRequestQuotesProcessingAction.ALL(filter, pageNumber, pageSize));
            return DTO.InvoiceRequestQuotesProcessingAction(reader);
        }
    }
}
