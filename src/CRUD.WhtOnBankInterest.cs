/*
 * Changes and reads WhtOnBankInterest rows in [dbo].[WhtOnBankInterest], mapping every reader
 * through DTO.WhtOnBankInterest. Save and Delete both go through GetRecord first. GetRecord
 * reloads the row by EntryID, rejects a stale SysRowVersion and, when the updater is not the
 * creator, applies config, session-user and SysAccess checks. Only after GetRecord returns are the
 * change strings built and passed on. Save sends a SET list holding only the changed columns. The
 * read overloads select by id, by three nullable integer columns, or through the paged text from
 * ALL.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Save only updates: validation runs as an Edit, and EntryID goes into the condition
        /// string M, never into SET.
        /// </summary>
        public static async Task<List<WhtOnBankInterest>> Save(WhtOnBankInterest X)
        {

            await BusinessLogic.ValidateBeforePost(X, Utils.CrudAction.Edit);
            string S = "",
            M = "",
            N = "",
            P = "";
            // This must run before the comparisons below, because it supplies the stored values
            // and throws on a stale version or a refused permission.
            WhtOnBankInterest O = await CRUD.GetRecord(X);

            // Every piece in S and M starts with a comma, so Substring(1) later drops exactly one
            // leading separator.
            N = X.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            M += ",[EntryID]=" + N;

            // Each column follows one pattern: format the new and stored values the same way, then
            // append "[Column]=new" only when the two texts differ. CreatedBy and CreatedOn are
            // never compared, so Save cannot change them.
            N = X.WhtDeductionFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            P = O.WhtDeductionFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (N != P)
                S += ",[WhtDeductionFK]=" + N;

            N = X.BankFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            P = O.BankFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (N != P)
                S += ",[BankFK]=" + N;

            N = X.CustomerBankAccountFK.ToString().valNull(true);
            P = O.CustomerBankAccountFK.ToString().valNull(true);
            if (N != P)
                S += ",[CustomerBankAccountFK]=" + N;

            N = X.InvestmentTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            P = O.InvestmentTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (N != P)
                S += ",[InvestmentTypeFK]=" + N;

            N = X.InvestmentAmount.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            P = O.InvestmentAmount.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (N != P)
                S += ",[InvestmentAmount]=" + N;

            N = X.WhtDeducted.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            P = O.WhtDeducted.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (N != P)
                S += ",[WhtDeducted]=" + N;

            N = X.UpdatedBy.ToString().valNull(true);
            P = O.UpdatedBy.ToString().valNull(true);
            if (N != P) S += ",[UpdatedBy]=" + N;

            N = X.UpdatedOn.ToDateString().valNull();
            P = O.UpdatedOn.ToDateString().valNull();
            if (N != P) S += ",[UpdatedOn]=" + N;

            N = X.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            P = O.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (N != P)
                S += ",[IsDeleted]=" + N;

            // When no column changed, this returns null rather than an empty list, and Utils.K is
            // not called.
            if (S == "") return null;

            var dr = await Utils.K(@"[dbo].[WhtOnBankInterest]", S.Substring(1), M.Substring(1).Replace("[", ""));
            return DTO.WhtOnBankInterest(dr);
        }
        public static async Task<int> Delete(WhtOnBankInterest X)
        {
            await BusinessLogic.ValidateBeforePost(X, Utils.CrudAction.Delete);
            string N = "", M = "";
            // This is called for its checks only; it throws on a stale version or refused access
            // before Utils.M is reached.
            WhtOnBankInterest Y = await GetRecord(X);
            N = X.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(N)) N = "null";
            M += ",[EntryID]=" + N;

            int TablePrimaryKey = await Utils.M(@"[dbo].[WhtOnBankInterest]", M.Substring(1).Replace("[", ""));
            return TablePrimaryKey;
        }

        public static async Task<WhtOnBankInterest> GetRecord(WhtOnBankInterest X)
        {
            List<WhtOnBankInterest> Z = await WhtOnBankInterest(X.EntryID);
            // Zero rows or several rows for the id both throw, so callers never act on a missing
            // or ambiguous row.
            if (Z == null || Z.Count != 1) throw new Exception("Unknown Error");



            WhtOnBankInterest Y = Z[0];

            // Any difference in SysRowVersion means the row changed since the caller read it, and
            // the operation stops.
            if (Y.SysRowVersion != X.SysRowVersion) throw new Exception("Invalid Concurrency");

            // The further checks apply only when UpdatedBy and CreatedBy are both set and differ.
            // Editing one's own row returns at once.
            if (X.UpdatedBy.HasValue && Y.CreatedBy.HasValue && (Y.CreatedBy.Value != X.UpdatedBy.Value))
            {
                List<Config> ConfigList = await DTO.Config("Select CommandP1 from Config where ConfigID=11 and AuthKey =" + X.UpdatedBy.Value.ToString() + ";");
                // A config row for the updater allows the change immediately and skips the
                // remaining queries.
                if (ConfigList != null && ConfigList.Count > 0) return Y;

                List<UserData> UserList = await DTO.UserData("select top 1 * from UserData where " +
                                         " (UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                                         ") and SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                                         " and UserDataEntryID=" + Y.CreatedBy.Value.ToString() +
                                         " and LevelEntryID=" + (1).ToString() +
                                         " and IsActive=" + (1).ToString());

                // If no user data matches, or the creator is inactive or deleted, the change is
                // also allowed without the access query.
                if (UserList == null || UserList.Count < 1 || !(UserList[0].IsActive && !UserList[0].IsDeleted)) return Y;
                var AccessTable = await Utils.GetDTAsync("select SystemAdminKeyDefaultView from SysAccess where SystemAdminUserEntryID=" + X.UpdatedBy.Value.ToString() +
                            " and SystemAdminKeyUserEntryID =" + Y.CreatedBy.Value.ToString() + ";", false, "", "");

                // Otherwise the updater needs a SysAccess row for this creator whose first column
                // is not "0". A missing row throws as well.
                if (AccessTable == null || AccessTable.Rows.Count == 0 || AccessTable.Rows[0][0].ToString() == "0")
                    throw new Exception("دسترسی خارج از محدوده");//Out of Range Access

                AccessTable = null;

                ConfigList = null;
                UserList = null;
            }

            return Y;
        }


        public static async Task<List<WhtOnBankInterest>> WhtOnBankInterest()
        {
            // Reads the default first page: an empty parent clause with Utils.PageNumberDefault
            // and Utils.PageSizeDefault.
            var dr = await Utils.V(ErpWeb.Services.Models.WhtOnBankInterest.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WhtOnBankInterest(dr);
        }

        public static async Task<List<WhtOnBankInterest>> WhtOnBankInterest(int N)
        {
            // Returns at most 25 rows. GetRecord treats anything other than exactly one as an
            // error.
            var dr = await Utils.V(@"Select top 25 * from  [dbo].[WhtOnBankInterest] where EntryID=" + N.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.WhtOnBankInterest(dr);
        }

        public static async Task<List<WhtOnBankInterest>> WhtOnBankInterestAll(string W0, string W1, string W2)
        {
            // Each argument is either the text "null" in any case, which becomes IS NULL, or text
            // that parses as an int; anything else throws. For "null", "7", "0" the query ends
            // "where CreatedBy IS NULL and UpdatedBy=7 and IsDeleted=0". A null reference throws
            // at ToLower.
            if (W0.ToLower() != "null" && !int.TryParse(W0, out int valueW0))
            {
                throw new Exception("Please Enter Only Integer Values for CreatedBy : ");
            }
            if (W1.ToLower() != "null" && !int.TryParse(W1, out int valueW1))
            {
                throw new Exception("Please Enter Only Integer Values for UpdatedBy : ");
            }
            if (W2.ToLower() != "null" && !int.TryParse(W2, out int valueW2))
            {
                throw new Exception("Please Enter Only Integer Values for IsDeleted : ");
            }

            var dr = await Utils.V(@"Select * from [dbo].[WhtOnBankInterest] where CreatedBy" + (W0.ToLower() == "null" ? " IS NULL" : "=" + W0) + " and UpdatedBy" + (W1.ToLower() == "null" ? " IS NULL" : "=" + W1) + " and IsDeleted" + (W2.ToLower() == "null" ? " IS NULL" : "=" + W2));
            return DTO.WhtOnBankInterest(dr);
        }
        public static async Task<List<WhtOnBankInterest>> WhtOnBankInterestAll(string ParentWhereClause, int PageIndex, int PageSize)
        {
            var dr = await Utils.V(ErpWeb.Services.Models.WhtOnBankInterest.ALL(ParentWhereClause, PageIndex, PageSize));
            return DTO.WhtOnBankInterest(dr);
        }
        public static async Task<List<WhtOnBankInterest>> WhtOnBankInterestAll(string ParentWhereClause, string FieldName, int FieldValue, int PageIndex, int PageSize)
        {
            // FieldName is placed into the query as raw text, so it must pass IsColumnName first.
            // The pair is appended as " and FieldName=value" after the text from ALL, with
            // FieldValue in invariant format.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            var dr = await Utils.V(ErpWeb.Services.Models.WhtOnBankInterest.ALL(ParentWhereClause, PageIndex, PageSize) + " and " + FieldName + "=" + FieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.WhtOnBankInterest(dr);
        }
    }
}
