/*
 * Provides edit, delete and lookup operations for WsJalraviaAccountStmt rows on the shared CRUD
 * class. Update and Delete first run BusinessLogic.ValidateBeforePost and then call GetOldRecord,
 * which loads the stored row by EntryID, rejects a stale SysRowVersion and applies the edit/delete
 * permission rules when the updater is not the creator. Update then compares each field of the
 * incoming object with the stored row and builds a SET fragment from the changed columns only. The
 * read overloads build query text, either directly or through WsJalraviaAccountStmt.ALL, pass it
 * to V and map the result with DTO.WsJalraviaAccountStmt.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Globalization;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null instead of a list when no column differs, so callers must handle null for a
        /// no-op edit; a missing, stale or unauthorised record throws from GetOldRecord before any
        /// comparison.
        /// </summary>
        public static async Task<List<WsJalraviaAccountStmt>> Update(WsJalraviaAccountStmt Obj)
        {
            await BusinessLogic.ValidateBeforePost(Obj, CrudAction.Edit);
            string Columns = "", Values = "";
            string ColValue = "", NewValue = "";
            WsJalraviaAccountStmt ObjOld = await GetOldRecord(Obj);
            // EntryID goes only into the condition and never into the SET list, so the key itself
            // is never changed; Values starts with " AND " and is trimmed by Substring(5) before
            // use.
            ColValue = valNull(Obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + @" AND EntryID=" + ColValue;
            // Each column follows one pattern: format the new and stored values with the same
            // helper and append ", Col=value" only when the two strings differ, so values that
            // format identically count as unchanged.
            ColValue = valNull(Obj.WsJalraviaApiFK.ToString(CultureInfo.InvariantCulture), true); NewValue = valNull(ObjOld.WsJalraviaApiFK.ToString(CultureInfo.InvariantCulture), true);
            if (ColValue != NewValue) Columns = Columns + @", WsJalraviaApiFK=" + ColValue;
            ColValue = valNull(Obj.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true); NewValue = valNull(ObjOld.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            if (ColValue != NewValue) Columns = Columns + @", CustomerBankAccountFK=" + ColValue;
            ColValue = valNull(Obj.AccountNumber); NewValue = valNull(ObjOld.AccountNumber);
            if (ColValue != NewValue) Columns = Columns + @", AccountNumber=" + ColValue;
            ColValue = valNull(ToDateString(Obj.StartDate)); NewValue = valNull(ToDateString(ObjOld.StartDate));
            if (ColValue != NewValue) Columns = Columns + @", StartDate=" + ColValue;
            ColValue = valNull(ToDateString(Obj.EndDate)); NewValue = valNull(ToDateString(ObjOld.EndDate));
            if (ColValue != NewValue) Columns = Columns + @", EndDate=" + ColValue;
            ColValue = valNull(ToDateString(Obj.RequestDate)); NewValue = valNull(ToDateString(ObjOld.RequestDate));
            if (ColValue != NewValue) Columns = Columns + @", RequestDate=" + ColValue;
            ColValue = valNull(Obj.ResponseCode); NewValue = valNull(ObjOld.ResponseCode);
            if (ColValue != NewValue) Columns = Columns + @", ResponseCode=" + ColValue;
            // These nullable columns use plain ToString, which gives an empty string when the
            // value is absent, and that empty string is what gets compared.
            ColValue = valNull(Obj.UpdatedBy.ToString(), true); NewValue = valNull(ObjOld.UpdatedBy.ToString(), true);
            if (ColValue != NewValue) Columns = Columns + @", UpdatedBy=" + ColValue;
            ColValue = valNull(ToDateString(Obj.UpdatedOn)); NewValue = valNull(ToDateString(ObjOld.UpdatedOn));
            if (ColValue != NewValue) Columns = Columns + @", UpdatedOn=" + ColValue;
            ColValue = valNull(Obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true); NewValue = valNull(ObjOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (ColValue != NewValue) Columns = Columns + @", IsDeleted=" + ColValue;
            ColValue = valNull(ToDateString(Obj.DateConfirmed)); NewValue = valNull(ToDateString(ObjOld.DateConfirmed));
            if (ColValue != NewValue) Columns = Columns + @", DateConfirmed=" + ColValue;
            ColValue = valNull(Obj.CustomerMandateFK.ToString(), true); NewValue = valNull(ObjOld.CustomerMandateFK.ToString(), true);
            if (ColValue != NewValue) Columns = Columns + @", CustomerMandateFK=" + ColValue;
            ColValue = valNull(Obj.IppFundingAccountFK.ToString(), true); NewValue = valNull(ObjOld.IppFundingAccountFK.ToString(), true);
            if (ColValue != NewValue) Columns = Columns + @", IppFundingAccountFK=" + ColValue;
            // Returning here means K is never reached when nothing changed, so UpdatedOn is not
            // touched unless the caller changed it.
            if (Columns == "") return null;
            // Execute query
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.K(@"WsJalraviaAccountStmt", Columns.Substring(2), Values.Substring(5).Replace(@",", " AND "));
            return DTO.WsJalraviaAccountStmt(reader);
        }

        /// <summary>
        /// Returns the int from M; GetOldRecord runs here for its checks, so a missing, stale or
        /// unauthorised row throws before M is called.
        /// </summary>
        public static async Task<int> Delete(WsJalraviaAccountStmt Obj)
        {
            await BusinessLogic.ValidateBeforePost(Obj, CrudAction.Delete);
            string Condition = "", Value = "";
            WsJalraviaAccountStmt ObjOld = await GetOldRecord(Obj);
            Value = Obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Value)) Value = @"NULL";
            // The condition becomes " AND EntryID=<id>" and Substring(5) trims it to
            // "EntryID=<id>".
            Condition = Condition + @" AND EntryID=" + Value;
            return await ErpWeb.Services.MyCode.Utils.M(@"WsJalraviaAccountStmt", Condition.Substring(5).Replace(@",", " AND "));
        }

        /// <summary>
        /// Shared by Update and Delete to load the stored row and enforce concurrency and ownership
        /// rules; it either returns that row or throws.
        /// </summary>
        private static async Task<WsJalraviaAccountStmt> GetOldRecord(WsJalraviaAccountStmt Obj)
        {
            List<WsJalraviaAccountStmt> lst_Obj = await WsJalraviaAccountStmt(Obj.EntryID);
            // Exactly one match is required, so both an unknown EntryID and duplicate rows throw
            // the "1:" error.
            if (lst_Obj == null || lst_Obj.Count != 1) throw new Exception("1: Invalid entry ID.");
            var ObjOld = lst_Obj[0];
            // Optimistic concurrency: the caller's SysRowVersion must equal the stored one,
            // otherwise someone saved in between and the call fails.
            if (ObjOld.SysRowVersion != Obj.SysRowVersion) throw new Exception("2: Record was modified by another user since last get.");
            // Permission checks run only when both UpdatedBy and the stored CreatedBy are set and
            // differ; the creator editing their own row, or a missing value on either side, skips
            // straight to returning ObjOld.
            if (Obj.UpdatedBy.HasValue && ObjOld.CreatedBy.HasValue && (ObjOld.CreatedBy.Value != Obj.UpdatedBy.Value))
            {
                //If another person then check user is Active/Not Deleted and his branch is same as of modified record branch
                List<Config> Conf = await DTO.Config("SELECT * FROM Config WHERE Key_='ArApEntryEditDeletePolicy' AND Value_='" + Obj.UpdatedBy.Value.ToString() + "'");
                // A Config row with key ArApEntryEditDeletePolicy whose value equals the updater's
                // id grants the edit without any branch check.
                if (Conf != null && Conf.Count > 0) return ObjOld;
                List<UserData> UD = await DTO.UserData("SELECT * FROM UserData WHERE IsActive=1 AND IsDeleted=0 AND EntryID='" + GetSessionValue(Sessions.UserEntryID, "0") + "' AND SessionID='" + GetSessionValue(Sessions.SessionID, "0") + "' AND CreatedBy=" + ObjOld.CreatedBy.Value.ToString() + " AND BranchEntryID=" + 1 + " AND CompanyEntryID=" + 1);
                // The branch check below runs only when this session lookup finds an active,
                // non-deleted row; otherwise the method falls through and returns ObjOld.
                if (UD != null && UD.Count > 0 && UD[0].IsActive && !UD[0].IsDeleted)
                {
                    // The query yields 0 when the updater is active, not deleted and in the same
                    // branch as the creator, and 1 otherwise.
                    DataTable dt = await GetDTAsync("SELECT CASE WHEN EXISTS(SELECT EntryID FROM UserData WHERE IsActive=1 AND IsDeleted=0 AND " +
                    "EntryID=" + Obj.UpdatedBy.Value.ToString() + " AND " +
                    "BranchEntryID=(SELECT BranchEntryID FROM UserData WHERE EntryID=" + ObjOld.CreatedBy.Value.ToString() + ")) " +
                    "THEN 0 ELSE 1 END", false, "", "");

                    // An empty result or a 1 from the branch query throws the "3:" authorisation
                    // error.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1") throw new Exception("3: Un-authorized to edit/delete other user records");
                    dt = null;
                }
                Conf = null;
                UD = null;
            };
            return ObjOld;
        }

        public static async Task<List<WsJalraviaAccountStmt>> WsJalraviaAccountStmt()
        {
            // Unfiltered list using the default page number and page size from Utils.
            return DTO.WsJalraviaAccountStmt(await ErpWeb.Services.MyCode.Utils.V(Models.WsJalraviaAccountStmt.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        public static async Task<List<WsJalraviaAccountStmt>> WsJalraviaAccountStmt(int EntryID)
        {
            // Single-row lookup by key; GetOldRecord depends on it returning at most one row.
            return DTO.WsJalraviaAccountStmt(await ErpWeb.Services.MyCode.Utils.V(@"SELECT * FROM WsJalraviaAccountStmt WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Passing the literal "null" (any case) for an argument matches IS NULL, e.g. ("7",
        /// "NULL", s) filters on WsJalraviaApiFK=7 AND AccountNumber IS NULL; a real null argument
        /// throws NullReferenceException at ToLower.
        /// </summary>
        public static async Task<List<WsJalraviaAccountStmt>> WsJalraviaAccountStmt(string WsJalraviaApiFK, string AccountNumber, string StartDate)
        {
            int ParsedApiFK;
            DateTime ParsedStartDate;
            if (WsJalraviaApiFK.ToLower() != "null" && !int.TryParse(WsJalraviaApiFK, out ParsedApiFK)) throw new Exception("Invalid WsJalraviaApiFK value.");
            if (AccountNumber.ToLower() != "null" && AccountNumber.Length > 50) throw new Exception("AccountNumber is too long.");
            // StartDate is parsed with the current culture, but the raw string, not the parsed
            // value, goes into the query.
            if (StartDate.ToLower() != "null" && !DateTime.TryParse(StartDate, out ParsedStartDate)) throw new Exception("Invalid StartDate value.");
            return DTO.WsJalraviaAccountStmt(await ErpWeb.Services.MyCode.Utils.V(@"SELECT * FROM WsJalraviaAccountStmt WHERE WsJalraviaApiFK" + (WsJalraviaApiFK.ToLower() == "null" ? " IS NULL" : "=" + WsJalraviaApiFK) + " AND AccountNumber" + (AccountNumber.ToLower() == "null" ? " IS NULL" : "=" + SingleQuotesExceptNull(AccountNumber)) + " AND StartDate" + (StartDate.ToLower() == "null" ? " IS NULL" : "=" + SingleQuotesExceptNull(StartDate))));
        }

        /// <summary>
        /// SkipRecords defaults to 1 and PageSize to 25, and both pass through unchanged to ALL.
        /// </summary>
        public static async Task<List<WsJalraviaAccountStmt>> WsJalraviaAccountStmt(string filterWhere = "", int SkipRecords = 1, int PageSize = 25)
        {
            return DTO.WsJalraviaAccountStmt(await ErpWeb.Services.MyCode.Utils.V(Models.WsJalraviaAccountStmt.ALL(filterWhere, SkipRecords, PageSize)));
        }

        public static async Task<List<WsJalraviaAccountStmt>> WsJalraviaAccountStmt(string filterWhere, string orderBy, int orderType, int SkipRecords = 1, int PageSize = 25)
        {
            // Ordering is expressed by appending OrderByField and OrderByType as further AND terms
            // to the text ALL returns, and orderBy is inserted unquoted.
            return DTO.WsJalraviaAccountStmt(await ErpWeb.Services.MyCode.Utils.V(Models.WsJalraviaAccountStmt.ALL(filterWhere, SkipRecords, PageSize) + " AND OrderByField=" + orderBy + " AND OrderByType=" + orderType.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
