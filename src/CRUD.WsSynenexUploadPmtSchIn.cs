/*
 * Reads, updates and deletes WsSynenexUploadPmtSchIn rows, and converts every reader result to
 * entities through DTO.WsSynenexUploadPmtSchIn. The update path and the delete path both follow
 * the same order. First BusinessLogic.ValidateBeforePost runs. Then WsSynenexUploadPmtSchInData
 * reloads the stored row by EntryID and enforces the SysRowVersion match and the creator/editor
 * permission rules. Only after that is query text built. Update compares each column of the
 * incoming entry with the stored row and sends only the columns that differ, together with an
 * EntryID key clause, to K. Delete sends just the key clause to M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.UserData;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the rows read back after the change, or null when no compared column differs. It
        /// throws when validation, the row lookup, the version check or the permission check fails.
        /// </summary>
        public static async Task<List<WsSynenexUploadPmtSchIn>> UpdateWsSynenexUploadPmtSchIn(WsSynenexUploadPmtSchIn Entry)
        {
            // Validation runs before the stored row is loaded, so a rejected entry never triggers
            // the lookup queries.
            await BusinessLogic.ValidateBeforePost(Entry, Utils.CrudAction.Edit);

            // SQL collects ", Column = value" pieces for changed columns and SQL_old_new holds the
            // key clause. currentValue and oldValue are reused for every column.
            var SQL = "";
            var SQL_old_new = "";
            var currentValue = "";
            var oldValue = "";

            // Get the Prev Object
            var prevEntry = await WsSynenexUploadPmtSchInData(Entry);

            // EntryID is never compared. It only forms the key clause that picks the row, so
            // EntryID 42 gives "EntryID = 42".
            currentValue = valNull(Entry.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SQL_old_new += "EntryID = " + currentValue;

            // Both sides are rendered with the same ToString culture and the same valNull call, so
            // the string comparison reflects a change of value rather than a change of formatting.
            currentValue = valNull(Entry.WsSynenexUploadPmtSchHdrFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(prevEntry.WsSynenexUploadPmtSchHdrFK.ToString(CultureInfo.InvariantCulture), true);
            if (currentValue != oldValue) SQL += ", WsSynenexUploadPmtSchHdrFK = " + currentValue;

            // String columns go to valNull without the second argument, unlike the numeric and key
            // columns.
            currentValue = valNull(Entry.Beneficiary);
            oldValue = valNull(prevEntry.Beneficiary);
            if (currentValue != oldValue) SQL += ", Beneficiary = " + currentValue;

            currentValue = valNull(Entry.Amount.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(prevEntry.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (currentValue != oldValue) SQL += ", Amount = " + currentValue;

            currentValue = valNull(Entry.AccountNumber);
            oldValue = valNull(prevEntry.AccountNumber);
            if (currentValue != oldValue) SQL += ", AccountNumber = " + currentValue;

            currentValue = valNull(Entry.SortCode);
            oldValue = valNull(prevEntry.SortCode);
            if (currentValue != oldValue) SQL += ", SortCode = " + currentValue;

            currentValue = valNull(Entry.Narration);
            oldValue = valNull(prevEntry.Narration);
            if (currentValue != oldValue) SQL += ", Narration = " + currentValue;

            currentValue = valNull(Entry.Status);
            oldValue = valNull(prevEntry.Status);
            if (currentValue != oldValue) SQL += ", Status = " + currentValue;

            currentValue = valNull(Entry.ErrorReason);
            oldValue = valNull(prevEntry.ErrorReason);
            if (currentValue != oldValue) SQL += ", ErrorReason = " + currentValue;

            currentValue = valNull(Entry.TransactionId);
            oldValue = valNull(prevEntry.TransactionId);
            if (currentValue != oldValue) SQL += ", TransactionId = " + currentValue;

            currentValue = valNull(Entry.BeneficiaryFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(prevEntry.BeneficiaryFK.ToString(CultureInfo.InvariantCulture), true);
            if (currentValue != oldValue) SQL += ", BeneficiaryFK = " + currentValue;

            // UpdatedBy is a nullable value (HasValue is used on it elsewhere). ToString() on an
            // empty nullable gives "", and both sides are converted the same way.
            currentValue = valNull(Entry.UpdatedBy.ToString(), true);
            oldValue = valNull(prevEntry.UpdatedBy.ToString(), true);
            if (currentValue != oldValue) SQL += ", UpdatedBy = " + currentValue;

            // Dates are compared after ToDateString, so two values that render to the same text
            // count as unchanged.
            currentValue = valNull(ToDateString(Entry.UpdatedOn));
            oldValue = valNull(ToDateString(prevEntry.UpdatedOn));
            if (currentValue != oldValue) SQL += ", UpdatedOn = " + currentValue;

            currentValue = valNull(Entry.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(prevEntry.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (currentValue != oldValue) SQL += ", IsDeleted = " + currentValue;

            currentValue = valNull(Entry.PayHistoryFK.ToString(), true);
            oldValue = valNull(prevEntry.PayHistoryFK.ToString(), true);
            if (currentValue != oldValue) SQL += ", PayHistoryFK = " + currentValue;

            currentValue = valNull(Entry.EmployeeNetPayFK.ToString(), true);
            oldValue = valNull(prevEntry.EmployeeNetPayFK.ToString(), true);
            if (currentValue != oldValue) SQL += ", EmployeeNetPayFK = " + currentValue;

            currentValue = valNull(Entry.SelectionRowsFK.ToString(), true);
            oldValue = valNull(prevEntry.SelectionRowsFK.ToString(), true);
            if (currentValue != oldValue) SQL += ", SelectionRowsFK = " + currentValue;

            currentValue = valNull(Entry.IcePaymentFK.ToString(), true);
            oldValue = valNull(prevEntry.IcePaymentFK.ToString(), true);
            if (currentValue != oldValue) SQL += ", IcePaymentFK = " + currentValue;

            currentValue = valNull(Entry.Allatia);
            oldValue = valNull(prevEntry.Allatia);
            if (currentValue != oldValue) SQL += ", Allatia = " + currentValue;

            currentValue = valNull(ToDateString(Entry.SynenexPostedDate));
            oldValue = valNull(ToDateString(prevEntry.SynenexPostedDate));
            if (currentValue != oldValue) SQL += ", SynenexPostedDate = " + currentValue;

            currentValue = valNull(Entry.ObjectsFK.ToString(), true);
            oldValue = valNull(prevEntry.ObjectsFK.ToString(), true);
            if (currentValue != oldValue) SQL += ", ObjectsFK = " + currentValue;

            currentValue = valNull(Entry.Eid.ToString(), true);
            oldValue = valNull(prevEntry.Eid.ToString(), true);
            if (currentValue != oldValue) SQL += ", Eid = " + currentValue;

            currentValue = valNull(Entry.AdditionalStatus);
            oldValue = valNull(prevEntry.AdditionalStatus);
            if (currentValue != oldValue) SQL += ", AdditionalStatus = " + currentValue;

            // An empty SQL means no column differs. Returning null tells the caller that nothing
            // was sent.
            var NoChanges = (SQL == "");
            if (NoChanges) return null;

            // Substring(2) strips the leading ", " of the first piece: ", Amount = 10, Eid = 3"
            // becomes "Amount = 10, Eid = 3". Single quotes are doubled only in the key clause.
            var sqlDataReader = await K(WsSynenexUploadPmtSchInSql, SQL.Substring(2), SQL_old_new.Replace("'", "''"));
            return DTO.WsSynenexUploadPmtSchIn(sqlDataReader);
        }

        /// <summary>
        /// Returns the int produced by M for the EntryID key clause. prevEntry is fetched only so
        /// that its existence, version and permission checks run. Its value is not read afterwards.
        /// </summary>
        public static async Task<int> DeleteWsSynenexUploadPmtSchIn(WsSynenexUploadPmtSchIn Entry)
        {
            await BusinessLogic.ValidateBeforePost(Entry, Utils.CrudAction.Delete);

            var SQL = "";
            var currentValue = "";

            // Get the Prev Object
            var prevEntry = await WsSynenexUploadPmtSchInData(Entry);

            // EntryID is converted with the invariant culture. The "null" text is used only if
            // that conversion yields an empty string.
            currentValue = Convert.ToString(Entry.EntryID, CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(currentValue)) { currentValue = "null"; }
            SQL += "EntryID = " + currentValue;

            return await Utils.M(WsSynenexUploadPmtSchInSql, SQL.Replace("'", "''"));
        }

        /// <summary>
        /// Returns the stored row that Update compares against. It throws unless exactly one row
        /// exists and its SysRowVersion equals the caller's. When the editor is not the creator, it
        /// also applies the Config and CanEditUserEntry rules.
        /// </summary>
        private static async Task<WsSynenexUploadPmtSchIn> WsSynenexUploadPmtSchInData(WsSynenexUploadPmtSchIn Entry)
        {
            var entries = await WsSynenexUploadPmtSchIn(Entry.EntryID);
            // Zero rows and several rows are treated alike: both count as not found.
            if (entries == null || entries.Count != 1) throw new Exception("The entry was not found.");

            var prevEntry = entries[0];
            // The caller's SysRowVersion must equal the stored one. A difference means the row
            // changed after the caller loaded it.
            if (prevEntry.SysRowVersion != Entry.SysRowVersion) throw new Exception("The entry has been changed by another user.");

            // The permission check runs only when UpdatedBy and CreatedBy are both set and differ.
            // Editing your own row, or leaving either value empty, skips it.
            if (Entry.UpdatedBy.HasValue && prevEntry.CreatedBy.HasValue && prevEntry.CreatedBy.Value != Entry.UpdatedBy.Value)
            {
                // Any non-deleted Config row for the editing user returns at once, skipping the
                // creator lookup and CanEditUserEntry.
                var configs = await DTO.Config("WHERE UserFK = " + Entry.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                if (configs != null && configs.Count > 0) return prevEntry;

                // Looks up the creator through UserDataSearch with page 1 and size 1. Session
                // values that are absent are sent as "null".
                var users = await DTO.UserData("UserDataSearch @UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "null")
                                                + ", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "null"))
                                                + ", @EntryID = " + prevEntry.CreatedBy.Value.ToString()
                                                + ", @PageNumber = " + 1.ToString()
                                                + ", @PageSize = " + 1.ToString());

                // When the creator is not found, is inactive or is deleted, no further check is
                // made and the stored row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // dbo.CanEditUserEntry(editor, creator) must return a first cell other than
                    // "0". An empty table also rejects the change.
                    var dataTable = await GetDTAsync("SELECT dbo.CanEditUserEntry(" + Entry.UpdatedBy.Value.ToString() + ", " + prevEntry.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change this entry.");
                    }
                }
            }

            return prevEntry;
        }

        /// <summary>
        /// Returns the default first page from ALL with an empty column argument.
        /// </summary>
        public static async Task<List<WsSynenexUploadPmtSchIn>> GetWsSynenexUploadPmtSchIn()
        {
            var sqlDataReader = await V(ErpWeb.Services.Models.WsSynenexUploadPmtSchIn.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsSynenexUploadPmtSchIn(sqlDataReader);
        }

        /// <summary>
        /// Each argument is either the text "null" in any case, which skips its check, or a value
        /// that must pass. EntryID must parse as an int. Beneficiary and TransactionId may be at
        /// most 50 characters, and Status at most 10. The first failure throws its language message
        /// before any query runs.
        /// </summary>
        public static async Task<List<WsSynenexUploadPmtSchIn>> SearchWsSynenexUploadPmtSchIn(string EntryID
        , string Beneficiary
        , string Status
        , string TransactionId)
        {
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out var x)) throw new Exception(MyCode.Utils.Language.EntryIsNotAllowed);
            if (Beneficiary.ToLower() != "null" && (Beneficiary.Length > 50)) throw new Exception(MyCode.Utils.Language.BeneficiaryIsNotAllowed);
            if (Status.ToLower() != "null" && (Status.Length > 10)) throw new Exception(MyCode.Utils.Language.StatusIsNotAllowed);
            if (TransactionId.ToLower() != "null" && (TransactionId.Length > 50)) throw new Exception(MyCode.Utils.Language.TransactionIdIsNotAllowed);

            // Arguments are appended in the order EntryID, Beneficiary, Status, TransactionId.
            // EntryID is wrapped in quotes directly, while the other three go through
            // SingleQuotesExceptNull.
            var sqlDataReader = await V(WsSynenexUploadPmtSchInSearch
                                + "'" + EntryID + "', "
                                + SingleQuotesExceptNull(Beneficiary) + ", "
                                + SingleQuotesExceptNull(Status) + ", "
                                + SingleQuotesExceptNull(TransactionId) + "");
            return DTO.WsSynenexUploadPmtSchIn(sqlDataReader);
        }

        /// <summary>
        /// OrderByID is written with the invariant culture right after the
        /// WsSynenexUploadPmtSchInOrderBy text.
        /// </summary>
        public static async Task<List<WsSynenexUploadPmtSchIn>> OrderByWsSynenexUploadPmtSchIn(int OrderByID)
        {
            var sqlDataReader = await V(WsSynenexUploadPmtSchInOrderBy +
                                                                    OrderByID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsSynenexUploadPmtSchIn(sqlDataReader);
        }

        /// <summary>
        /// Single-row lookup that passes EntryID as a SqlParameter. WsSynenexUploadPmtSchInData
        /// relies on it and requires exactly one result.
        /// </summary>
        public static async Task<List<WsSynenexUploadPmtSchIn>> WsSynenexUploadPmtSchIn(int EntryID)
        {
            return DTO.WsSynenexUploadPmtSchIn(await Utils.V("SELECT * FROM [dbo].[tbWsSynenexUploadPmtSchIn] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
