/*
 * Edits, deletes and reads ExpectedFunding records. ValidateAndUpdate and ValidateAndDelete first
 * run BusinessLogic.ValidateBeforePost, then CheckExisting, which loads the stored row by EntryID
 * and throws unless exactly one row exists, its SysRowVersion matches and the editor passes the
 * creator checks. The update compares each field with the stored copy and sends only the differing
 * ones. The read methods build query text from OTWB.B pieces, ALL(...) output and checked
 * arguments, pass it to Utils.V and convert the reader with DTO.ExpectedFunding.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.Models;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using System.Globalization;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ExpectedFunding>> ValidateAndUpdate(ExpectedFunding pExpectedFunding)
        {
            await BusinessLogic.ValidateBeforePost(pExpectedFunding, Utils.CrudAction.Edit);
            string details = "";
            string changed_cols = "";
            string sExistingitem = "";
            string sPostedItem = "";

            // CheckExisting throws on a missing or stale row or a refused editor, so the
            // comparisons below always run against a current stored copy.
            var itemExped = await CheckExisting(pExpectedFunding);
            ExpectedFunding existingExpectedFunding = itemExped;
            itemExped = null;

            sPostedItem = Utils.valNull(pExpectedFunding.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID is placed only in changed_cols as the key and is never compared, so it
            // cannot be changed by an update.
            changed_cols += OTWB.B(1492638) + sPostedItem;
             
            // NfcCardFK uses ?. so a null value gives a null string to Utils.valNull. Both sides
            // go through the same path, so null against null counts as unchanged.
            sPostedItem = Utils.valNull(pExpectedFunding.NfcCardFK?.ToString(CultureInfo.InvariantCulture), true);
            sExistingitem = Utils.valNull(existingExpectedFunding.NfcCardFK?.ToString(CultureInfo.InvariantCulture), true);
            // Each field appends its OTWB.B piece and the new value only when the string forms
            // differ. For example, if only CustomerRef changed, details holds just that one pair.
            if (sPostedItem != sExistingitem) details += OTWB.B(1991807) + sPostedItem; 
            sPostedItem = Utils.valNull(pExpectedFunding.ExpectedAmount.ToString(CultureInfo.InvariantCulture), true);
            sExistingitem = Utils.valNull(existingExpectedFunding.ExpectedAmount.ToString(CultureInfo.InvariantCulture), true);
            if (sPostedItem != sExistingitem) details += OTWB.B(1991869) + sPostedItem; 
            sPostedItem = Utils.valNull(Utils.ToDateString(pExpectedFunding.ExpectedDate));
            sExistingitem = Utils.valNull(Utils.ToDateString(existingExpectedFunding.ExpectedDate));
            if (sPostedItem != sExistingitem) details += OTWB.B(1991937) + sPostedItem; 
            sPostedItem = Utils.valNull(pExpectedFunding.BankFK.ToString(CultureInfo.InvariantCulture), true);
            sExistingitem = Utils.valNull(existingExpectedFunding.BankFK.ToString(CultureInfo.InvariantCulture), true);
            if (sPostedItem != sExistingitem) details += OTWB.B(1495915) + sPostedItem; 
            sPostedItem = Utils.valNull(pExpectedFunding.CustomerBankAccountFK.ToString(), true);
            sExistingitem = Utils.valNull(existingExpectedFunding.CustomerBankAccountFK.ToString(), true);
            if (sPostedItem != sExistingitem) details += OTWB.B(1494491) + sPostedItem; 
            sPostedItem = Utils.valNull(pExpectedFunding.CustomerRef);
            sExistingitem = Utils.valNull(existingExpectedFunding.CustomerRef);
            if (sPostedItem != sExistingitem) details += OTWB.B(1991999) + sPostedItem; 
            sPostedItem = Utils.valNull(Utils.ToDateString(pExpectedFunding.DateReceived));
            sExistingitem = Utils.valNull(Utils.ToDateString(existingExpectedFunding.DateReceived));
            if (sPostedItem != sExistingitem) details += OTWB.B(1888493) + sPostedItem; 
            // CreatedBy and CreatedOn are never compared, so an update leaves them as stored.
            sPostedItem = Utils.valNull(pExpectedFunding.UpdatedBy.ToString(), true);
            sExistingitem = Utils.valNull(existingExpectedFunding.UpdatedBy.ToString(), true);
            if (sPostedItem != sExistingitem) details += OTWB.B(1492412) + sPostedItem; 
            sPostedItem = Utils.valNull(Utils.ToDateString(pExpectedFunding.UpdatedOn));
            sExistingitem = Utils.valNull(Utils.ToDateString(existingExpectedFunding.UpdatedOn));
            if (sPostedItem != sExistingitem) details += OTWB.B(1492464) + sPostedItem; 
            sPostedItem = Utils.valNull(pExpectedFunding.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sExistingitem = Utils.valNull(existingExpectedFunding.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sPostedItem != sExistingitem) details += OTWB.B(1492516) + sPostedItem; 
            sPostedItem = Utils.valNull(pExpectedFunding.BankTransactionFK.ToString(), true);
            sExistingitem = Utils.valNull(existingExpectedFunding.BankTransactionFK.ToString(), true);
            if (sPostedItem != sExistingitem) details += OTWB.B(1585203) + sPostedItem; 
            sPostedItem = Utils.valNull(pExpectedFunding.BankTransactionObjectFK.ToString(), true);
            sExistingitem = Utils.valNull(existingExpectedFunding.BankTransactionObjectFK.ToString(), true);
            if (sPostedItem != sExistingitem) details += OTWB.B(1809550) + sPostedItem; 
            
            // No differences means no call is made and null is returned, so callers must treat
            // null as "nothing changed".
            if (details == "")
                return null;

            // Substring(2) and Substring(5) drop the leading characters of the first appended
            // piece. details is non-empty here, and changed_cols always holds the EntryID piece.
            // One OTWB.B piece in the key is replaced by another before the call.
            var reader = await Utils.K(OTWB.B(1992095), details.Substring(2), changed_cols.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return DTO.ExpectedFunding(reader);
        }
        public static async Task<int> ValidateAndDelete(ExpectedFunding pExpectedFunding)
        {
            await BusinessLogic.ValidateBeforePost(pExpectedFunding, Utils.CrudAction.Delete);
            string changed_cols = "";
            string sPostedItem = "";

            // The returned row is not used by the delete. CheckExisting runs here only so the
            // delete stops on a missing, stale or refused row.
            var itemExped = await CheckExisting(pExpectedFunding);
            ExpectedFunding existingExpectedFunding = itemExped;
            itemExped = null;

            sPostedItem = pExpectedFunding.EntryID.ToString(CultureInfo.InvariantCulture); // No need to quote as the the PK is numeric
            if (String.IsNullOrEmpty(sPostedItem)) sPostedItem = OTWB.B(1525);
            changed_cols += OTWB.B(1492638) + sPostedItem;

            // The int from Utils.M is returned to the caller unchanged.
            var afftectedEntryIDs = await Utils.M(OTWB.B(1992095), changed_cols.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return afftectedEntryIDs;
        }

        /// <summary>
        /// Shared by update and delete. It returns the stored row only when every check passes and
        /// throws otherwise, so callers need no further checks.
        /// </summary>
        private static async Task<ExpectedFunding> CheckExisting(ExpectedFunding pExpectedFunding)
        {
            var items = await ExpectedFunding(pExpectedFunding.EntryID);
            // Zero rows and several rows both throw the same message.
            if (items == null || items.Count != 1)
                throw new Exception(OTWB.B(1492669));

            ExpectedFunding existingItem = items[0];
            // A differing row version means someone saved after the client read the record, so the
            // change is refused instead of overwriting it.
            if (existingItem.SysRowVersion != pExpectedFunding.SysRowVersion)
                throw new Exception(OTWB.B(1492740));

            // These checks apply only when both ids are known and the editor is not the creator.
            // Editing your own record skips them.
            if (pExpectedFunding.UpdatedBy.HasValue && existingItem.CreatedBy.HasValue && existingItem.CreatedBy.Value != pExpectedFunding.UpdatedBy.Value)
            {
                var configs = await DTO.Config(OTWB.B(14533) + pExpectedFunding.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // Any Config row for the editor ends the checks early and returns the row.
                if (configs != null && configs.Count > 0)
                    return existingItem;

                var users = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + existingItem.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                // The relation query runs only for an active, undeleted creator. Otherwise the row
                // is returned without it.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(OTWB.B(1492892) + pExpectedFunding.UpdatedBy.Value.ToString() + OTWB.B(2226) + existingItem.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    // A null table, no rows, or a first cell equal to the OTWB.B(1534) value
                    // throws and blocks the change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
                        throw new Exception(OTWB.B(1492988));
                }
            }

            return existingItem;
        }

        public static async Task<List<ExpectedFunding>> ExpectedFunding()
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ExpectedFunding.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ExpectedFunding(reader);
        }

        public static async Task<List<ExpectedFunding>> ExpectedFunding(int entryID)
        {
            // EntryID is appended in invariant culture, so the digits never carry culture-specific
            // formatting.
            var reader = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(1992138) + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ExpectedFunding(reader);
        }

        public static async Task<List<ExpectedFunding>> ExpectedFundingByKeys(string sKey1, string sKey2, string sKey3)
        {
            int iParsed;
            // Each key must either equal the OTWB.B(1525) value, compared after ToLower, or parse
            // as an int, and each key has its own error. A null key throws on ToLower.
            // int.TryParse accepts a sign and surrounding spaces, so " 12 " passes and is appended
            // with its spaces.
            if (sKey1.ToLower() != OTWB.B(1525) && !int.TryParse(sKey1, out iParsed))
                throw new Exception(OTWB.B(1992255));
            if (sKey2.ToLower() != OTWB.B(1525) && !int.TryParse(sKey2, out iParsed))
                throw new Exception(OTWB.B(1496187));
            if (sKey3.ToLower() != OTWB.B(1525) && !int.TryParse(sKey3, out iParsed))
                throw new Exception(OTWB.B(1992334));

            // The keys are appended as given, not as the parsed numbers, between fixed OTWB.B
            // pieces.
            var reader = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(1992451) + sKey1 + OTWB.B(1495869) + sKey2 + OTWB.B(1992572) + sKey3 + OTWB.B(1508159));
            return DTO.ExpectedFunding(reader);
        }

        /// <summary>
        /// iMax defaults to 25 rows per page when left out.
        /// </summary>
        public static async Task<List<ExpectedFunding>> ExpectedFunding(string sWhere, int iPageNum, int iMax = 25)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ExpectedFunding.ALL(sWhere, iPageNum, iMax));
            return DTO.ExpectedFunding(reader);
        }

        public static async Task<List<ExpectedFunding>> Partial_ExpectedFunding(string sWhere, int iPageNum, int iMax, string FieldsToReturn)
        {
            // FieldsToReturn is appended raw after the ALL(...) text, so it must pass
            // IsFilterCondition first. iPageNum is then appended a second time after another
            // OTWB.B piece.
            if (!IsFilterCondition(FieldsToReturn)) throw new Exception("Invalid filter");
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ExpectedFunding.ALL(sWhere, iPageNum, iMax) + OTWB.B(1493668) + FieldsToReturn + OTWB.B(1493675) + iPageNum.ToString(CultureInfo.InvariantCulture));
            return DTO.ExpectedFunding(reader);
        }

        public static async Task<List<ExpectedFunding>> View_Expected_FundingObjectFK_Ref(string sWhere, string columnFK, int entryID, int iPageNum, int iMax = 25)
        {
            // columnFK goes straight into the query text, so anything IsColumnName rejects throws
            // ArgumentException before a query is built. entryID is appended after it.
            if (!IsColumnName(columnFK)) throw new ArgumentException("Invalid column name.", nameof(columnFK));
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ExpectedFunding.ALL(sWhere, iPageNum, iMax) + OTWB.B(1493668) + columnFK + OTWB.B(1493675) + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ExpectedFunding(reader);
        }

    }
}
