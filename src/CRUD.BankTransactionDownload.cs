/*
 * Edits, deletes, loads and searches BankTransactionDownload rows, with the SQL fragments taken
 * from Resources.f entries rather than literals. BankTransactionDownload_Row is the shared guard:
 * Edit and Delete call it first, and it throws when the row is missing, when its SysRowVersion
 * differs from the caller's, or when the creator/branch check fails. Edit then sends only the
 * columns whose normalized value changed, Delete sends just the EntryID condition, and the read
 * methods pass their query text to Utils.V and map the reader with DTO.BankTransactionDownload.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<BankTransactionDownload>> BankTransactionDownload_Edit(BankTransactionDownload BankTransactionDownloadEntryRow)
        {
            await BusinessLogic.ValidateBeforePost(BankTransactionDownloadEntryRow, Utils.CrudAction.Edit);
            // strSetClause holds the key condition and strSetClauseValues the changed assignments.
            // Each fragment is appended with its Resources prefix, and the leading characters are
            // cut only at the end, 5 from the key and 2 from the assignments. Those prefixes must
            // keep that leading length, or the first column or keyword is truncated.
            string strSetClause = "";
            string strSetClauseValues = "";
            string strNew = "";
            string strOld = "";
            // Loads the stored row through the guard, so a missing, stale or disallowed row throws
            // before any comparison.
            BankTransactionDownload BankTransactionDownloadOldRow = await BankTransactionDownload_Row(BankTransactionDownloadEntryRow);
            strNew = Utils.valNull(BankTransactionDownloadEntryRow.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID goes only into the key clause, never into the assignments.
            strSetClause += Resources.f.CASE(1492638) + strNew;
            strNew = Utils.valNull(BankTransactionDownloadEntryRow.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            strOld = Utils.valNull(BankTransactionDownloadOldRow.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides go through the same ToString and valNull steps, so a column is appended
            // only when the resulting strings differ.
            if (strNew != strOld) strSetClauseValues += Resources.f.Col[224] + strNew;
            strNew = Utils.valNull(Utils.ToDateString(BankTransactionDownloadEntryRow.TransDate));
            strOld = Utils.valNull(Utils.ToDateString(BankTransactionDownloadOldRow.TransDate));
            if (strNew != strOld) strSetClauseValues += Resources.f.Col[1529] + strNew;
            strNew = Utils.valNull(Utils.ToDateString(BankTransactionDownloadEntryRow.ValueDate));
            strOld = Utils.valNull(Utils.ToDateString(BankTransactionDownloadOldRow.ValueDate));
            if (strNew != strOld) strSetClauseValues += Resources.f.Col[1530] + strNew;
            // A null amount becomes "" before valNull, so null on both sides compares equal.
            // Decimal text keeps its scale: a stored 12.5 against an incoming 12.50 gives "12.5"
            // and "12.50" and counts as a change. The invariant culture keeps the point from
            // turning into a comma.
            strNew = Utils.valNull(BankTransactionDownloadEntryRow.DebitAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            strOld = Utils.valNull(BankTransactionDownloadOldRow.DebitAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (strNew != strOld) strSetClauseValues += Resources.f.CASE(1778877) + strNew;
            strNew = Utils.valNull(BankTransactionDownloadEntryRow.CreditAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            strOld = Utils.valNull(BankTransactionDownloadOldRow.CreditAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (strNew != strOld) strSetClauseValues += Resources.f.Col[1531] + strNew;
            strNew = Utils.valNull(BankTransactionDownloadEntryRow.DebitBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            strOld = Utils.valNull(BankTransactionDownloadOldRow.DebitBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (strNew != strOld) strSetClauseValues += Resources.f.Col[225] + strNew;
            strNew = Utils.valNull(BankTransactionDownloadEntryRow.CreditBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            strOld = Utils.valNull(BankTransactionDownloadOldRow.CreditBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (strNew != strOld) strSetClauseValues += Resources.f.Col[226] + strNew;
            strNew = Utils.valNull(BankTransactionDownloadEntryRow.BankNarration);
            strOld = Utils.valNull(BankTransactionDownloadOldRow.BankNarration);
            if (strNew != strOld) strSetClauseValues += Resources.f.Col[1532] + strNew;
            strNew = Utils.valNull(Utils.ToDateString(BankTransactionDownloadEntryRow.DownloadDate));
            strOld = Utils.valNull(Utils.ToDateString(BankTransactionDownloadOldRow.DownloadDate));
            if (strNew != strOld) strSetClauseValues += Resources.f.Col[1533] + strNew;
            strNew = Utils.valNull(BankTransactionDownloadEntryRow.Notes);
            strOld = Utils.valNull(BankTransactionDownloadOldRow.Notes);
            if (strNew != strOld) strSetClauseValues += Resources.f.Col[1010] + strNew;
            strNew = Utils.valNull(BankTransactionDownloadEntryRow.UpdatedBy.ToString(), true);
            // UpdatedBy is nullable, and a null value's ToString() is "", so null on both sides
            // compares equal, the same as the amounts.
            strOld = Utils.valNull(BankTransactionDownloadOldRow.UpdatedBy.ToString(), true);
            if (strNew != strOld) strSetClauseValues += Resources.f.Col[310] + strNew;
            strNew = Utils.valNull(Utils.ToDateString(BankTransactionDownloadEntryRow.UpdatedOn));
            strOld = Utils.valNull(Utils.ToDateString(BankTransactionDownloadOldRow.UpdatedOn));
            if (strNew != strOld) strSetClauseValues += Resources.f.Col[311] + strNew;
            strNew = Utils.valNull(BankTransactionDownloadEntryRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strOld = Utils.valNull(BankTransactionDownloadOldRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strNew != strOld) strSetClauseValues += Resources.f.Col[613] + strNew;
            strNew = Utils.valNull(BankTransactionDownloadEntryRow.TransReference);
            strOld = Utils.valNull(BankTransactionDownloadOldRow.TransReference);
            if (strNew != strOld) strSetClauseValues += Resources.f.Col[1537] + strNew;
            strNew = Utils.valNull(BankTransactionDownloadEntryRow.BankUniqueID);
            strOld = Utils.valNull(BankTransactionDownloadOldRow.BankUniqueID);
            if (strNew != strOld) strSetClauseValues += Resources.f.Col[1535] + strNew;
            strNew = Utils.valNull(BankTransactionDownloadEntryRow.TransPartyBankAccountFK.ToString(), true);
            strOld = Utils.valNull(BankTransactionDownloadOldRow.TransPartyBankAccountFK.ToString(), true);
            if (strNew != strOld) strSetClauseValues += Resources.f.Col[1536] + strNew;
            // The update is sent only when at least one assignment was collected; the key clause
            // alone never triggers it.
            if (strSetClauseValues != "")
            {
                // Every Resources.f.APOS in the key clause is replaced by Resources.f.APOS_X2
                // before the call.
                SqlDataReader drAffectedRows = await Utils.K(Resources.f.Col[1538], strSetClauseValues.Substring(2), strSetClause.Substring(5).Replace(Resources.f.APOS, Resources.f.APOS_X2));
                return DTO.BankTransactionDownload(drAffectedRows);
            }
            // When nothing changed, null is returned instead of an empty list, and no update is
            // issued.
            return null;
        }
        public static async Task<int> BankTransactionDownload_Delete(BankTransactionDownload BankTransactionDownloadEntryRow)
        {
            int iAffectedRowsCount;
            await BusinessLogic.ValidateBeforePost(BankTransactionDownloadEntryRow, Utils.CrudAction.Delete);
            string strSetClauseValues = "";
            string strOld = "";
            // Called only so its checks run; any throw stops the delete before Utils.M.
            BankTransactionDownload BankTransactionDownloadOldRow = await BankTransactionDownload_Row(BankTransactionDownloadEntryRow);
            strOld = BankTransactionDownloadEntryRow.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strOld)) strOld = Resources.f.L;
            // The key is built exactly as in Edit, so after Substring(5) the condition is the
            // EntryID test alone.
            strSetClauseValues += Resources.f.CASE(1492638) + strOld;
            iAffectedRowsCount = await Utils.M(Resources.f.Col[1538], strSetClauseValues.Substring(5).Replace(Resources.f.APOS, Resources.f.APOS_X2));
            return iAffectedRowsCount;
        }
        public static async Task<BankTransactionDownload> BankTransactionDownload_Row(BankTransactionDownload BankTransactionDownloadEntryRow)
        {
            var a = await CRUD.BankTransactionDownload(BankTransactionDownloadEntryRow.EntryID);
            // Zero or several rows for the EntryID both throw the same Resources message.
            if (a == null || a.Count != 1) throw new Exception(Resources.f.Col[1539]);
            BankTransactionDownload rBankTransactionDownload = a[0];
            // A caller whose SysRowVersion differs from the stored row's is rejected, so a stale
            // copy cannot be edited or deleted.
            if (!(rBankTransactionDownload.SysRowVersion == BankTransactionDownloadEntryRow.SysRowVersion)) throw new Exception(Resources.f.Col[1540]);
            // The creator/branch check runs only when both ids are present and differ, in the same
            // way as the CRUD.Update guard for attachment types.
            if (BankTransactionDownloadEntryRow.UpdatedBy.HasValue && rBankTransactionDownload.CreatedBy.HasValue && rBankTransactionDownload.CreatedBy.Value != BankTransactionDownloadEntryRow.UpdatedBy.Value)
            {
                // Any Config row found for the updater's id skips the supervisor and branch
                // checks.
                List<Config> ConfigS = await DTO.Config(Resources.f.Col[3621] + BankTransactionDownloadEntryRow.UpdatedBy.Value.ToString() + Resources.f.Col[336]);
                if (ConfigS == null || ConfigS.Count == 0)
                {
                    // Session values fall back to Resources.f.L when absent. The creator's id and
                    // the two constant 1 values are concatenated into the lookup between Resources
                    // fragments.
                    List<UserData> UserDataS = await DTO.UserData(Resources.f.Col[3622] + Utils.GetSessionValue(Sessions.UserEntryID, Resources.f.L) + Resources.f.Col[3623] + Utils.GetSessionValue(Sessions.SessionID, Resources.f.L) + Resources.f.Col[3624] + rBankTransactionDownload.CreatedBy.Value.ToString() + Resources.f.Col[3625] + 1.ToString() + Resources.f.Col[3626] + 1.ToString());
                    if (UserDataS != null && UserDataS.Count > 0 && UserDataS[0].IsActive && !UserDataS[0].IsDeleted)
                    {
                        DataTable dtIsParent = await Utils.GetDTAsync(Resources.f.Col[1556] + BankTransactionDownloadEntryRow.UpdatedBy.Value.ToString() + Resources.f.Col[1570] + rBankTransactionDownload.CreatedBy.Value.ToString() + Resources.f.Col[1557], false, "", "");
                        // A null table, no rows, or a first value equal to
                        // Resources.f.SQLITE_FALSE all throw; if the supervisor lookup returns no
                        // active user, this check is skipped and the row is returned.
                        if (dtIsParent == null || dtIsParent.Rows.Count == 0 || dtIsParent.Rows[0][0].ToString() == Resources.f.SQLITE_FALSE)
                        {
                            throw new Exception(Resources.f.Col[3627]);
                        }
                        else
                        {
                            dtIsParent = null;
                        }
                    }
                    UserDataS = null;
                    ConfigS = null;
                }
                else
                {
                    ConfigS = null;
                }
            }
            return rBankTransactionDownload;
        }
        public static async Task<List<BankTransactionDownload>> BankTransactionDownload_All(string strSearchClause, int iPageNumber, int iPageSize)
        {
            var a = await Utils.V(ErpWeb.Services.Models.BankTransactionDownload.ALL(strSearchClause, iPageNumber, iPageSize));
            return DTO.BankTransactionDownload(a);
        }
        public static async Task<List<BankTransactionDownload>> BankTransactionDownload(int EntryID)
        {
            // EntryID is appended in invariant form after the Resources prefix, so the prefix has
            // to end where the number belongs.
            var a = await Utils.V(Resources.f.Col[1541] + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BankTransactionDownload(a);
        }
        public static async Task<List<BankTransactionDownload>> BankTransactionDownload_First25()
        {
            var a = await Utils.V(ErpWeb.Services.Models.BankTransactionDownload.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BankTransactionDownload(a);
        }
        /// <summary>
        /// Each filter is either the Resources.f.L marker (compared after lowercasing) or must pass
        /// its own type or length check. Parsed values are discarded, and the original strings go
        /// into the query.
        /// </summary>
        public static async Task<List<BankTransactionDownload>> BankTransactionDownload_Search(string CustomerBankAccountFK, string TransDate, string ValueDate, string DebitAmount, string CreditAmount, string DownloadDate, string BankNarration, string TransReference, string BankUniqueID, string TransPartyBankAccountFK)
        {
            if (CustomerBankAccountFK.ToLower() != Resources.f.L && !int.TryParse(CustomerBankAccountFK, out int CustomerBankAccountFK_I)) throw new Exception(Resources.f.Col[1545]);
            // DateTime.TryParse uses the current culture, so which date texts pass depends on the
            // server's culture settings.
            if (TransDate.ToLower() != Resources.f.L && !DateTime.TryParse(TransDate, out DateTime TransDate_D)) throw new Exception(Resources.f.Col[1544]);
            if (ValueDate.ToLower() != Resources.f.L && !DateTime.TryParse(ValueDate, out DateTime ValueDate_D)) throw new Exception("Invalid date: 'Value Date'");
            // Amounts parse with the invariant culture, allowing only a leading sign and a decimal
            // point: "-1250.75" passes, but "1,250.75" and "1e3" throw.
            if (DebitAmount.ToLower() != Resources.f.L && !decimal.TryParse(DebitAmount, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out decimal DebitAmount_Decimal)) throw new Exception("Invalid number: 'Debit Amount'");
            if (CreditAmount.ToLower() != Resources.f.L && !decimal.TryParse(CreditAmount, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out decimal CreditAmount_Decimal)) throw new Exception("Invalid number: 'Credit Amount'");
            if (DownloadDate.ToLower() != Resources.f.L && !DateTime.TryParse(DownloadDate, out DateTime DownloadDate_D)) throw new Exception("Invalid date: 'Download Date'");
            // Text filters are capped at 500 characters for BankNarration and 100 for
            // TransReference and BankUniqueID.
            if (BankNarration.ToLower() != Resources.f.L && BankNarration.Length > 500) throw new Exception(Resources.f.Col[1543]);
            if (TransReference.ToLower() != Resources.f.L && TransReference.Length > 100) throw new Exception(Resources.f.Col[1546]);
            if (BankUniqueID.ToLower() != Resources.f.L && BankUniqueID.Length > 100) throw new Exception(Resources.f.Col[1547]);
            if (TransPartyBankAccountFK.ToLower() != Resources.f.L && !int.TryParse(TransPartyBankAccountFK, out int TransPartyBankAccountFK_I)) throw new Exception(Resources.f.Col[1548]);
            // Only the three text filters go through Utils.SingleQuotesExceptNull; the id, date
            // and amount strings are inserted exactly as received, between the Resources
            // fragments.
            var a = await Utils.V(Resources.f.Col[1549] + CustomerBankAccountFK + Resources.f.CASE(1499595) + TransDate + Resources.f.CASE(1780747) + ValueDate + Resources.f.CASE(1780822) + DebitAmount + Resources.f.CASE(1780907) + CreditAmount + Resources.f.CASE(1780992) + DownloadDate + Resources.f.CASE(1781079) + Utils.SingleQuotesExceptNull(BankNarration) + Resources.f.CASE(1781130) + Utils.SingleQuotesExceptNull(TransReference) + Resources.f.CASE(1781213) + Utils.SingleQuotesExceptNull(BankUniqueID) + Resources.f.CASE(1781302) + TransPartyBankAccountFK + Resources.f.Col[1550]);
            return DTO.BankTransactionDownload(a);
        }
    }
}
