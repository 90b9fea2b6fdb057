/*
 * Updates, deletes and reads statement transaction rows through static methods of the partial CRUD
 * class. Put and Delete both await BusinessLogic.ValidateBeforePost and then GetForChange.
 * GetForChange reloads the row by EntryID, rejects a stale SysRowVersion and applies a
 * creator/updater permission check before any change command is built. Put compares every incoming
 * field with the stored row and sends only the changed ones to Utils.K, while Delete sends just
 * the key to Utils.M. The read overloads pass command text to Utils.V and map the reader with
 * DTO.WsAccessAccountStmtTrans.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json.Serialization;
using System.Linq;
using Newtonsoft.Json;
using System.Globalization;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<WsAccessAccountStmtTrans>> Put(WsAccessAccountStmtTrans wsAccessAccountStmtTransParam)
        {
            // Validation with CrudAction.Edit comes first, before the stored row is even loaded.
            await BusinessLogic.ValidateBeforePost(wsAccessAccountStmtTransParam, Utils.CrudAction.Edit);

            // sbOldNewDiff collects one ", column = value" piece per changed field, and sbParams
            // collects the key.
            StringBuilder sbOldNewDiff = new StringBuilder("");           
            StringBuilder sbParams = new StringBuilder("");
            string Old = "";
            string New = "";

            // GetForChange is awaited before any comparison. A missing row, a row-version mismatch
            // or a failed permission check therefore throws before anything is built or sent.
            var tempOld = await GetForChange(wsAccessAccountStmtTransParam);
            Old = "";
            New = "";
            // The key goes only into sbParams and is never compared, so Put cannot change EntryID.
            Old = Utils.valNull(wsAccessAccountStmtTransParam.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sbParams.Append(", " + Old);
            // In each pair below, Old holds the incoming value and New the stored one. Whenever
            // they differ, the piece appended carries the incoming value.
            Old = Utils.valNull(wsAccessAccountStmtTransParam.WsAccessAccountStmtFK.ToString(CultureInfo.InvariantCulture), true);
            New = Utils.valNull(tempOld.WsAccessAccountStmtFK.ToString(CultureInfo.InvariantCulture), true);
            // Example: a stored WsAccessAccountStmtFK of 5 and an incoming 7 differ, so ", " +
            // Constants._WsAccessAccountStmtFK + " = " followed by the formatted 7 is appended.
            if (Old != New) sbOldNewDiff.Append(", "+Constants._WsAccessAccountStmtFK+" = " + Old);
            Old = Utils.valNull(wsAccessAccountStmtTransParam.TrnRefNo);
            New = Utils.valNull(tempOld.TrnRefNo);
            if (Old != New) sbOldNewDiff.Append(", " + Constants._TrnRefNo+" = " + Old);
            Old = Utils.valNull(wsAccessAccountStmtTransParam.TranAmount.ToString(CultureInfo.InvariantCulture), true);
            New = Utils.valNull(tempOld.TranAmount.ToString(CultureInfo.InvariantCulture), true);
            if (Old != New) sbOldNewDiff.Append(", " + Constants._TranAmount + " = " + Old);
            Old = Utils.valNull(wsAccessAccountStmtTransParam.DrCrInd);
            New = Utils.valNull(tempOld.DrCrInd);
            if (Old != New) sbOldNewDiff.Append(", " + Constants._DrCrInd+" = " + Old);
            Old = Utils.valNull(wsAccessAccountStmtTransParam.TranNarration);
            New = Utils.valNull(tempOld.TranNarration);
            if (Old != New) sbOldNewDiff.Append(", " + Constants._TranNarration+" = " + Old);
            Old = Utils.valNull(Utils.ToDateString(wsAccessAccountStmtTransParam.PostedDate));
            New = Utils.valNull(Utils.ToDateString(tempOld.PostedDate));
            if (Old != New) sbOldNewDiff.Append(", " + Constants._PostedDate+" = " + Old);
            Old = Utils.valNull(Utils.ToDateString(wsAccessAccountStmtTransParam.ValueDate));
            New = Utils.valNull(Utils.ToDateString(tempOld.ValueDate));
            if (Old != New) sbOldNewDiff.Append(", " + Constants._ValueDate+" = " + Old);
            // For nullable balances, a missing incoming value becomes "" before valNull, and the
            // stored side uses plain ToString.
            Old = Utils.valNull(wsAccessAccountStmtTransParam.DrAvailableBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            New = Utils.valNull(tempOld.DrAvailableBalance.ToString(), true);
            if (Old != New) sbOldNewDiff.Append(", " + Constants._DrAvailableBalance + " = " + Old);
            Old = Utils.valNull(wsAccessAccountStmtTransParam.TransPartyBankSortcode);
            New = Utils.valNull(tempOld.TransPartyBankSortcode);
            if (Old != New) sbOldNewDiff.Append(", " + Constants._TransPartyBankSortcode+" = " + Old);
            Old = Utils.valNull(wsAccessAccountStmtTransParam.TransPartyBankAccountNumber);
            New = Utils.valNull(tempOld.TransPartyBankAccountNumber);
            if (Old != New) sbOldNewDiff.Append(", " + Constants._TransPartyBankAccountNumber+" = " + Old);
            Old = Utils.valNull(wsAccessAccountStmtTransParam.TransPartyEmailCsv);
            New = Utils.valNull(tempOld.TransPartyEmailCsv);
            if (Old != New) sbOldNewDiff.Append(", " + Constants._TransPartyEmailCsv+" = " + Old);
            Old = Utils.valNull(wsAccessAccountStmtTransParam.TransPartyPhoneCsv);
            New = Utils.valNull(tempOld.TransPartyPhoneCsv);
            if (Old != New) sbOldNewDiff.Append(", " + Constants._TransPartyPhoneCsv+" = " + Old);
            // UpdatedBy and UpdatedOn are compared like any other field, so a change to only these
            // still produces an update command.
            Old = Utils.valNull(wsAccessAccountStmtTransParam.UpdatedBy.ToString(), true);
            New = Utils.valNull(tempOld.UpdatedBy.ToString(), true);
            if (Old != New) sbOldNewDiff.Append(", " + Constants._UpdatedBy+" = " + Old);
            Old = Utils.valNull(Utils.ToDateString(wsAccessAccountStmtTransParam.UpdatedOn));
            New = Utils.valNull(Utils.ToDateString(tempOld.UpdatedOn));
            if (Old != New) sbOldNewDiff.Append(", " + Constants._UpdatedOn+" = " + Old);
            // IsDeleted can be changed through Put like the other compared fields.
            Old = Utils.valNull(wsAccessAccountStmtTransParam.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            New = Utils.valNull(tempOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Old != New) sbOldNewDiff.Append(", " + Constants._IsDeleted+" = " + Old);
            Old = Utils.valNull(wsAccessAccountStmtTransParam.BankUniqueID);
            New = Utils.valNull(tempOld.BankUniqueID);
            if (Old != New) sbOldNewDiff.Append(", " + Constants._BankUniqueID+" = " + Old);
            Old = Utils.valNull(wsAccessAccountStmtTransParam.TransPartyBankAccountFK.ToString(), true);
            New = Utils.valNull(tempOld.TransPartyBankAccountFK.ToString(), true);
            if (Old != New) sbOldNewDiff.Append(", " + Constants._TransPartyBankAccountFK+" = " + Old);
            Old = Utils.valNull(wsAccessAccountStmtTransParam.DrAcctOpeningBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            New = Utils.valNull(tempOld.DrAcctOpeningBalance.ToString(), true);
            if (Old != New) sbOldNewDiff.Append(", " + Constants._DrAcctOpeningBalance + " = " + Old);
            Old = Utils.valNull(wsAccessAccountStmtTransParam.CrAcctOpeningBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            New = Utils.valNull(tempOld.CrAcctOpeningBalance.ToString(), true);
            if (Old != New) sbOldNewDiff.Append(", " + Constants._CrAcctOpeningBalance + " = " + Old);
            Old = Utils.valNull(wsAccessAccountStmtTransParam.CrAvailableBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            New = Utils.valNull(tempOld.CrAvailableBalance.ToString(), true);
            if (Old != New) sbOldNewDiff.Append(", " + Constants._CrAvailableBalance + " = " + Old);
            Old = Utils.valNull(wsAccessAccountStmtTransParam.DrClosingBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            New = Utils.valNull(tempOld.DrClosingBalance.ToString(), true);
            if (Old != New) sbOldNewDiff.Append(", " + Constants._DrClosingBalance + " = " + Old);
            Old = Utils.valNull(wsAccessAccountStmtTransParam.CrClosingBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            New = Utils.valNull(tempOld.CrClosingBalance.ToString(), true);
            if (Old != New) sbOldNewDiff.Append(", " + Constants._CrClosingBalance + " = " + Old);
            
            // If no field differs, Put returns null rather than an empty list and sends nothing,
            // so callers must handle null.
            if (sbOldNewDiff.ToString() == "") return null;
            // Substring(2) drops the leading ", " so the change list starts at its first column.
            SqlDataReader stmt = await Utils.K(Constants.USP_WSACCESSACCTSTMTTRANSUPDATE, sbOldNewDiff.ToString().Substring(2), sbParams.ToString().Substring(5).Replace(".", ", "));

            return DTO.WsAccessAccountStmtTrans(stmt);
        }
        internal async static Task<int> Delete(WsAccessAccountStmtTrans wsAccessAccountStmtTransParam)
        {
            // Delete runs validation with CrudAction.Delete before loading the row.
            await BusinessLogic.ValidateBeforePost(wsAccessAccountStmtTransParam, Utils.CrudAction.Delete);
            
            string Old="", sqlParams = "";
            // GetForChange is awaited so that Delete gets the same existence, row-version and
            // permission checks as Put.
            WsAccessAccountStmtTrans temp = await GetForChange(wsAccessAccountStmtTransParam);
            Old = wsAccessAccountStmtTransParam.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Old)) Old = Constants._NULL;
            // The key is prefixed with ", " and Substring(2) removes it again. For example,
            // EntryID 15 becomes "15", and an invariant int contains no "." for Replace to change.
            sqlParams += ", " + Old;
            return await Utils.M(Constants.USP_WSACCESSACCTSTMTTRANSDELETE, sqlParams.Substring(2).Replace(".", ", "));
        }
        private async static Task<WsAccessAccountStmtTrans> GetForChange(WsAccessAccountStmtTrans wsAccessAccountStmtTransParam)
        {
            // The row is loaded through the int overload. Anything other than exactly one row
            // throws.
            List<WsAccessAccountStmtTrans> existingList = await WsAccessAccountStmtTrans(wsAccessAccountStmtTransParam.EntryID);
            if (existingList == null || existingList.Count != 1) throw new Exception("");
            WsAccessAccountStmtTrans existing = existingList[0];
            // A SysRowVersion different from the caller's copy means the row changed after the
            // caller read it, so the call throws.
            if (existing.SysRowVersion != wsAccessAccountStmtTransParam.SysRowVersion) throw new Exception("");

            // The permission branch runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ. When the same user created the row and is updating it, the stored row is
            // returned at once.
            if (wsAccessAccountStmtTransParam.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != wsAccessAccountStmtTransParam.UpdatedBy.Value)
            {
                List<Config> configList = await DTO.Config("" + wsAccessAccountStmtTransParam.UpdatedBy.Value.ToString() + "");
                // Any row returned by DTO.Config ends the check and lets the change proceed.
                if (configList != null && configList.Count > 0) return existing;

                List<UserData> creatorList = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "" + Utils.GetSessionValue(Sessions.SessionID, "null") + "" + existing.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                // The rights lookup runs only if the first user row returned is active and not
                // deleted. Otherwise the change is allowed without it.
                if (creatorList != null && creatorList.Count > 0 && creatorList[0].IsActive && !creatorList[0].IsDeleted)
                {
                    DataTable rights = await Utils.GetDTAsync("" + wsAccessAccountStmtTransParam.UpdatedBy.Value.ToString() + "" + existing.CreatedBy.Value.ToString() + "", false, "", "");
                    // A null table, no rows or an empty first cell throws. Any non-empty first
                    // cell lets the stored row be returned.
                    if (rights == null || rights.Rows.Count == 0 || rights.Rows[0][0].ToString() == "") throw new Exception("");
                }
            }
            return existing;
        }
        internal async static Task<List<WsAccessAccountStmtTrans>> WsAccessAccountStmtTrans()
        {
            // Reads with an empty query and the default page number and size from Utils.
            var stmt = await Utils.V(ErpWeb.Services.Models.WsAccessAccountStmtTrans.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsAccessAccountStmtTrans(stmt);
        }
        internal async static Task<List<WsAccessAccountStmtTrans>> WsAccessAccountStmtTrans(string Query, string Sort, int PageNo, int PageSize)
        {
            // PageNo counts from 1 and is turned into first and last row numbers: PageNo 3 with
            // PageSize 20 passes 41 and 60 to ALL.
            var stmt = await Utils.V(ErpWeb.Services.Models.WsAccessAccountStmtTrans.ALL(Query, (PageNo - 1) * PageSize + 1, PageNo * PageSize));
            return DTO.WsAccessAccountStmtTrans(stmt);
        }
        internal async static Task<List<WsAccessAccountStmtTrans>> WsAccessAccountStmtTrans(int Trans_ID)
        {
            // Trans_ID is appended in invariant culture to the select procedure constant.
            // GetForChange requires this read to return exactly one row.
            var stmt = await Utils.V(Constants.USP_WSACCESSACCTSTMTTRANSSELECT + Trans_ID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsAccessAccountStmtTrans(stmt);
        }
        internal async static Task<List<WsAccessAccountStmtTrans>> UserBankWsAccessAccountStmtTrans(string BankUniqueID, string AcNo, string UserEmailCsv, string TranType, string FromDate, string SedOrRec, string PageNo, string UserPhoneCsv, string ToDate, int PageSize)
        {
            // Each checked filter may be "null" in any letter case to skip its check. BankUniqueID
            // and PageNo must parse as int. AcNo is limited to 50 characters, TranType to 10 and
            // SedOrRec to 100. Every checked argument except ToDate must be non-null because
            // ToLower is called on it.
            if (BankUniqueID.ToLower() != "null" && ! int.TryParse(BankUniqueID, out int _)) throw new Exception("Invalid");
            if (AcNo.ToLower() != "null" && AcNo.Length > 50 ) throw new Exception("Invalid");
            if (TranType.ToLower() != "null" && TranType.Length > 10 ) throw new Exception("Invalid");
            if (FromDate.ToLower() != "null" && ! DateTime.TryParse(FromDate, out System.DateTime _)) throw new Exception("Invalid");
            // ToDate alone is null-checked first, so a null ToDate skips its check instead of
            // throwing.
            if (ToDate != null && ToDate.ToLower() != "null" && ! DateTime.TryParse(ToDate, out System.DateTime _)) throw new Exception("Invalid");
            if (SedOrRec.ToLower() != "null" && SedOrRec.Length > 100 ) throw new Exception("Invalid");
            if (PageNo.ToLower() != "null" && ! int.TryParse(PageNo,out int _)) throw new Exception("Invalid");

            // BankUniqueID and PageNo are appended bare. The text filters go through
            // SingleQuotesExceptNull and the two CSV lists through CsvLiteral. The last argument
            // is always the constant 25.
            var stmt = await Utils.V("GETUSERBANKTRANS " + BankUniqueID + "," + Utils.SingleQuotesExceptNull(AcNo) + "," + CsvLiteral(UserEmailCsv) + "," + Utils.SingleQuotesExceptNull(TranType) + "," + Utils.SingleQuotesExceptNull(FromDate) + "," + Utils.SingleQuotesExceptNull(SedOrRec) + "," + PageNo + "," + CsvLiteral(UserPhoneCsv) + "," + Utils.SingleQuotesExceptNull(ToDate) + ",25");
            return DTO.WsAccessAccountStmtTrans(stmt);
        }
        private static string CsvLiteral(string value)
        {
            // Null, or "null" in any case after trimming, is returned unchanged and untrimmed, so
            // " NULL " comes back with its spaces.
            if (value == null || value.Trim().ToLower() == "null") return value;
            string inner = value.Trim();
            // One surrounding pair of single quotes is removed before the inner quotes are
            // doubled. For example, "'a,b'c'" becomes "a,b'c" and then "'a,b''c'".
            if (inner.Length >= 2 && inner.StartsWith("'") && inner.EndsWith("'")) inner = inner.Substring(1, inner.Length - 2);
            return "'" + inner.Replace("'", "''") + "'";
        }

    }
}
