/*
 * Reads, updates and deletes WsEcoGetStatementTrans rows with literal SQL text, and filters them
 * on several optional columns. Update and delete call BusinessLogic.ValidateBeforePost, then
 * VerifyWsEcoGetStatementTrans. That call reloads the row by EntryID, requires a matching
 * SysRowVersion and, when someone other than the creator edits, checks that both users share a
 * company. Update sends only changed columns to Utils.K as a comma-separated name,value list, and
 * delete sends just the EntryID to Utils.M.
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
        public static async Task<List<WsEcoGetStatementTrans>> WsEcoGetStatementTrans(int EntryID)
        {
            // Key lookup that VerifyWsEcoGetStatementTrans uses to reload the stored row.
            SqlDataReader dr = await MyCode.Utils.V("Select * From WsEcoGetStatementTrans Where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsEcoGetStatementTrans(dr);
        }

        public static async Task<List<WsEcoGetStatementTrans>> UpdateWsEcoGetStatementTrans(WsEcoGetStatementTrans i)
        {
            await BusinessLogic.ValidateBeforePost(i, MyCode.Utils.CrudAction.Edit);
            string fieldLog = "", keyLog = "", newValue = "", oldValue = "";
            // Verify must precede the comparisons: it throws on a missing, stale or forbidden row,
            // and f supplies the stored values.
            WsEcoGetStatementTrans f = await VerifyWsEcoGetStatementTrans(i);
            // Both logs grow as ", name,value" entries, and Substring(2) later strips the leading
            // ", ". A single Balance change gives fieldLog "Balance,<v>" with v from valNull, and
            // changes to TransType and Balance give "TransType,<a>, Balance,<b>".
            newValue = Utils.valNull(i.EntryID.ToString(CultureInfo.InvariantCulture), true);
            keyLog += ", EntryID" + "," + newValue;
            // Both sides are formatted identically and compared as text, so any difference in the
            // text counts as a change. CreatedBy and CreatedOn are never compared and so never
            // rewritten.
            newValue = Utils.valNull(i.WsEcoGetStatementFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(f.WsEcoGetStatementFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) fieldLog += ", WsEcoGetStatementFK" + "," + newValue;
            newValue = Utils.valNull(i.TransAmount.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(f.TransAmount.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) fieldLog += ", TransAmount" + "," + newValue;
            newValue = Utils.valNull(i.Narration);
            oldValue = Utils.valNull(f.Narration);
            if (newValue != oldValue) fieldLog += ", Narration" + "," + newValue;
            newValue = Utils.valNull(i.TransType);
            oldValue = Utils.valNull(f.TransType);
            if (newValue != oldValue) fieldLog += ", TransType" + "," + newValue;
            newValue = Utils.valNull(Utils.ToDateString(i.TransactionDate));
            oldValue = Utils.valNull(Utils.ToDateString(f.TransactionDate));
            if (newValue != oldValue) fieldLog += ", TransactionDate" + "," + newValue;
            newValue = Utils.valNull(Utils.ToDateString(i.ValueDate));
            oldValue = Utils.valNull(Utils.ToDateString(f.ValueDate));
            if (newValue != oldValue) fieldLog += ", ValueDate" + "," + newValue;
            newValue = Utils.valNull(i.Balance.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(f.Balance.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) fieldLog += ", Balance" + "," + newValue;
            newValue = Utils.valNull(i.TransactionReference);
            oldValue = Utils.valNull(f.TransactionReference);
            if (newValue != oldValue) fieldLog += ", TransactionReference" + "," + newValue;
            newValue = Utils.valNull(i.TransPartyBankSortcode);
            oldValue = Utils.valNull(f.TransPartyBankSortcode);
            if (newValue != oldValue) fieldLog += ", TransPartyBankSortcode" + "," + newValue;
            newValue = Utils.valNull(i.TransPartyBankAccountNumber);
            oldValue = Utils.valNull(f.TransPartyBankAccountNumber);
            if (newValue != oldValue) fieldLog += ", TransPartyBankAccountNumber" + "," + newValue;
            newValue = Utils.valNull(i.TransPartyEmailCsv);
            oldValue = Utils.valNull(f.TransPartyEmailCsv);
            if (newValue != oldValue) fieldLog += ", TransPartyEmailCsv" + "," + newValue;
            newValue = Utils.valNull(i.TransPartyPhoneCsv);
            oldValue = Utils.valNull(f.TransPartyPhoneCsv);
            if (newValue != oldValue) fieldLog += ", TransPartyPhoneCsv" + "," + newValue;
            newValue = Utils.valNull(i.BankUniqueID);
            oldValue = Utils.valNull(f.BankUniqueID);
            if (newValue != oldValue) fieldLog += ", BankUniqueID" + "," + newValue;
            newValue = Utils.valNull(i.TransPartyBankAccountFK.ToString(), true);
            oldValue = Utils.valNull(f.TransPartyBankAccountFK.ToString(), true);
            if (newValue != oldValue) fieldLog += ", TransPartyBankAccountFK" + "," + newValue;
            newValue = Utils.valNull(i.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(f.UpdatedBy.ToString(), true);
            if (newValue != oldValue) fieldLog += ", UpdatedBy" + "," + newValue;
            newValue = Utils.valNull(Utils.ToDateString(i.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(f.UpdatedOn));
            if (newValue != oldValue) fieldLog += ", UpdatedOn" + "," + newValue;
            newValue = Utils.valNull(i.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(f.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) fieldLog += ", IsDeleted" + "," + newValue;
            // If nothing changed, null is returned rather than an empty list and Utils.K is not
            // called.
            if (fieldLog == "") return null;
            // Every '' pair in the key text becomes null before it is sent.
            SqlDataReader dr = await MyCode.Utils.K("WsEcoGetStatementTrans", fieldLog.Substring(2), keyLog.Substring(2).Replace("''", "null"));
            return DTO.WsEcoGetStatementTrans(dr);
        }

        public static async Task<int> DeleteWsEcoGetStatementTrans(WsEcoGetStatementTrans i)
        {
            await BusinessLogic.ValidateBeforePost(i, MyCode.Utils.CrudAction.Delete);
            string fieldLog = "", value3 = "";
            // Verification comes first, so a missing, stale or forbidden row throws before Utils.M
            // is called.
            WsEcoGetStatementTrans f = await VerifyWsEcoGetStatementTrans(i);
            value3 = i.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value3)) { value3 = "null"; }
            fieldLog += ", EntryID" + "," + value3;
            // A single key entry, which reads "EntryID,<id>" once the leading ", " is removed.
            return await MyCode.Utils.M("WsEcoGetStatementTrans", fieldLog.Substring(2).Replace("''", "null"));
        }

        public static async Task<WsEcoGetStatementTrans> VerifyWsEcoGetStatementTrans(WsEcoGetStatementTrans i)
        {
            // Exactly one row must match EntryID; none or several throws Record not found.
            List<WsEcoGetStatementTrans> s = await WsEcoGetStatementTrans(i.EntryID);
            if (s == null || s.Count != 1) throw new Exception("Record not found");
            WsEcoGetStatementTrans f = s[0];
            // If someone saved the row after the caller read it, the versions differ and this
            // throws instead of overwriting.
            if (f.SysRowVersion != i.SysRowVersion) throw new Exception("Record was changed by another user");
            // Editing one's own row, or having either id absent, skips the permission steps and
            // returns the stored row.
            if (i.UpdatedBy.HasValue && f.CreatedBy.HasValue && f.CreatedBy.Value != i.UpdatedBy.Value)
            {
                // Any Config row whose AdminUserFK is the editor lets the edit through with no
                // further checks.
                List<Config> _c = await DTO.Config("SELECT Top 1 * FROM Config Where SchemaName = 'dbo' and AdminUserFK = " + i.UpdatedBy.Value.ToString() + " order by EntryID ");
                if (_c != null && _c.Count > 0)
                {
                    return f;
                }
                // Looks for the creator as an active, undeleted UserData row, also filtered on the
                // session's UserEntryID and SessionID, which fall back to null. If the creator is
                // not found, no company check runs and the row is returned.
                List<UserData> _u = await DTO.UserData("Select Top 1 * From UserData where SchemaName = '" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "' AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' and UserDataEntryID = " + f.CreatedBy.Value.ToString() + " and IsActive = " + 1.ToString() + " and IsDeleted = " + 0.ToString());
                if (_u != null && _u.Count > 0 && _u[0].IsActive && !_u[0].IsDeleted)
                {
                    // Yields the editor's CompanyEntryID only if it is also one of the creator's
                    // companies. No row, or a value of 0, throws.
                    DataTable dt = await Utils.GetDTAsync("SELECT CompanyEntryID FROM UserData where UserDataEntryID = " + i.UpdatedBy.Value.ToString() + " and CompanyEntryID IN (SELECT CompanyEntryID FROM UserData where UserDataEntryID = " + f.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("Access Denied Code CRUD323");
                    dt = null;
                }
                _c = null; _u = null;
            }
            return f;
        }

        public static async Task<List<WsEcoGetStatementTrans>> WsEcoGetStatementTrans()
        {
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.WsEcoGetStatementTrans.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsEcoGetStatementTrans(dr);
        }

        public static async Task<List<WsEcoGetStatementTrans>> WsEcoGetStatementTrans(string EntryID, string WsEcoGetStatementFK, string TransType, string TransactionDate, string Balance, string BankUniqueID, string TransPartyBankAccountFK)
        {
            int intValue;
            long longValue;
            decimal decimalValue;
            DateTime dateValue;
            // Each argument is text, and null in any letter case means no filter on that column; a
            // C# null reference throws at ToLower. EntryID and TransPartyBankAccountFK are only
            // checked as ints and are inserted unquoted, exactly as passed.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out intValue)) throw new Exception("Invalid EntryID");
            if (WsEcoGetStatementFK.ToLower() != "null")
            {
                // Numeric filters are parsed invariantly and rewritten in canonical form: +42
                // becomes 42, and a Balance of 1,234.50 becomes 1234.50.
                if (!long.TryParse(WsEcoGetStatementFK, NumberStyles.Integer, CultureInfo.InvariantCulture, out longValue)) throw new Exception("Invalid WsEcoGetStatementFK");
                WsEcoGetStatementFK = longValue.ToString(CultureInfo.InvariantCulture);
            }
            if (TransType.ToLower() != "null" && TransType.Length > 50) throw new Exception("TransType must not exceed 50 characters");
            if (TransactionDate.ToLower() != "null")
            {
                if (!DateTime.TryParse(TransactionDate, out dateValue)) throw new Exception("Invalid TransactionDate");
                // The date is parsed under the current thread culture, then rewritten as a quoted
                // invariant yyyy-MM-ddTHH:mm:ss.fff literal, so the query text does not depend on
                // culture.
                TransactionDate = "'" + dateValue.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            }
            if (Balance.ToLower() != "null")
            {
                if (!decimal.TryParse(Balance, NumberStyles.Number, CultureInfo.InvariantCulture, out decimalValue)) throw new Exception("Invalid Balance");
                Balance = decimalValue.ToString(CultureInfo.InvariantCulture);
            }
            if (BankUniqueID.ToLower() != "null" && BankUniqueID.Length > 100) throw new Exception("BankUniqueID must not exceed 100 characters");
            if (TransPartyBankAccountFK.ToLower() != "null" && !int.TryParse(TransPartyBankAccountFK, out intValue)) throw new Exception("Invalid TransPartyBankAccountFK");
            // IsNull(x, Column) turns an unused filter into Column = Column. Under SQL's usual
            // null comparison, that condition still drops rows whose column is NULL.
            SqlDataReader dr = await MyCode.Utils.V("Select * From WsEcoGetStatementTrans Where EntryID = IsNull(" + EntryID + ", EntryID) and WsEcoGetStatementFK = IsNull(" + Utils.SingleQuotesExceptNull(WsEcoGetStatementFK) + ", WsEcoGetStatementFK) and TransType = IsNull(" + Utils.SingleQuotesExceptNull(TransType) + ", TransType) and TransactionDate = IsNull(" + TransactionDate + ", TransactionDate) and Balance = IsNull(" + Utils.SingleQuotesExceptNull(Balance) + ", Balance) and BankUniqueID = IsNull(" + Utils.SingleQuotesExceptNull(BankUniqueID) + ", BankUniqueID) and TransPartyBankAccountFK = IsNull(" + TransPartyBankAccountFK + ", TransPartyBankAccountFK)");
            return DTO.WsEcoGetStatementTrans(dr);
        }

        public static async Task<List<WsEcoGetStatementTrans>> WsEcoGetStatementTrans(string search, int page, int pageSize)
        {
            // search, page and pageSize go straight to ALL without checks here.
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.WsEcoGetStatementTrans.ALL(search, page, pageSize));
            return DTO.WsEcoGetStatementTrans(dr);
        }
    }
}
