/*
 * Works with the WsBankAccountBalance table through lookups by EntryID, by a four-part key and by
 * pages of the model's ALL text, and through Edit and Remove for changes. Delete reloads the row
 * by EntryID, throws when the row is missing or its SysRowVersion differs, runs the creator and
 * editor access checks, and returns the stored row. Edit and Remove both call Delete first. Edit
 * compares each posted column's valNull form with the stored one and passes the changed ones to
 * Utils.K with " SET " as the first argument, returning null when none differ. Remove passes an
 * EntryID assignment to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The order matters: ValidateBeforePost runs first, then Delete, whose returned row xx is
        /// the baseline for every comparison below. Any exception from Delete stops the edit before
        /// SQL is built.
        /// </summary>
        public static async Task<List<WsBankAccountBalance>> Edit(WsBankAccountBalance W)
        {
            await BusinessLogic.ValidateBeforePost(W, Utils.CrudAction.Edit);
            string strEntryIDOrWhere = "";
            string strUpdatedFields = "";
            string strCurrValue = "";
            string strOrigValue = "";

            WsBankAccountBalance xx = await Delete(W);

            strCurrValue = Utils.valNull(W.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The text starts with " ," so Substring(2) later leaves "EntryID = n".
            strEntryIDOrWhere = strEntryIDOrWhere + " ,EntryID = " + strCurrValue;
            strCurrValue = Utils.valNull(W.WsBankApiFK.ToString(CultureInfo.InvariantCulture), true); strOrigValue = Utils.valNull(xx.WsBankApiFK.ToString(CultureInfo.InvariantCulture), true); if (strCurrValue != strOrigValue) strUpdatedFields = strUpdatedFields + ", WsBankApiFK = " + strCurrValue;
            strCurrValue = Utils.valNull(W.BatchId); strOrigValue = Utils.valNull(xx.BatchId); if (strCurrValue != strOrigValue) strUpdatedFields = strUpdatedFields + ", BatchId = " + strCurrValue;
            strCurrValue = Utils.valNull(W.CustomerId); strOrigValue = Utils.valNull(xx.CustomerId); if (strCurrValue != strOrigValue) strUpdatedFields = strUpdatedFields + ", CustomerId = " + strCurrValue;
            strCurrValue = Utils.valNull(W.Username); strOrigValue = Utils.valNull(xx.Username); if (strCurrValue != strOrigValue) strUpdatedFields = strUpdatedFields + ", Username = " + strCurrValue;
            strCurrValue = Utils.valNull(W.Password); strOrigValue = Utils.valNull(xx.Password); if (strCurrValue != strOrigValue) strUpdatedFields = strUpdatedFields + ", Password = " + strCurrValue;
            strCurrValue = Utils.valNull(W.AccountNumber); strOrigValue = Utils.valNull(xx.AccountNumber); if (strCurrValue != strOrigValue) strUpdatedFields = strUpdatedFields + ", AccountNumber = " + strCurrValue;
            strCurrValue = Utils.valNull(W.Hash); strOrigValue = Utils.valNull(xx.Hash); if (strCurrValue != strOrigValue) strUpdatedFields = strUpdatedFields + ", Hash = " + strCurrValue;
            strCurrValue = Utils.valNull(W.Responsecode); strOrigValue = Utils.valNull(xx.Responsecode); if (strCurrValue != strOrigValue) strUpdatedFields = strUpdatedFields + ", Responsecode = " + strCurrValue;
            strCurrValue = Utils.valNull(W.Responsedesc); strOrigValue = Utils.valNull(xx.Responsedesc); if (strCurrValue != strOrigValue) strUpdatedFields = strUpdatedFields + ", Responsedesc = " + strCurrValue;
            strCurrValue = Utils.valNull(W.SenderFK.ToString(CultureInfo.InvariantCulture), true); strOrigValue = Utils.valNull(xx.SenderFK.ToString(CultureInfo.InvariantCulture), true); if (strCurrValue != strOrigValue) strUpdatedFields = strUpdatedFields + ", SenderFK = " + strCurrValue;
            // The nullable balances use ?. and ?? "", so a missing balance reaches valNull as an
            // empty string instead of throwing.
            strCurrValue = Utils.valNull(W.DrLedgerBal?.ToString(CultureInfo.InvariantCulture) ?? "", true); strOrigValue = Utils.valNull(xx.DrLedgerBal?.ToString(CultureInfo.InvariantCulture) ?? "", true); if (strCurrValue != strOrigValue) strUpdatedFields = strUpdatedFields + ", DrLedgerBal = " + strCurrValue;
            strCurrValue = Utils.valNull(W.CrLedgerBal?.ToString(CultureInfo.InvariantCulture) ?? "", true); strOrigValue = Utils.valNull(xx.CrLedgerBal?.ToString(CultureInfo.InvariantCulture) ?? "", true); if (strCurrValue != strOrigValue) strUpdatedFields = strUpdatedFields + ", CrLedgerBal = " + strCurrValue;
            strCurrValue = Utils.valNull(W.DrAvailBal?.ToString(CultureInfo.InvariantCulture) ?? "", true); strOrigValue = Utils.valNull(xx.DrAvailBal?.ToString(CultureInfo.InvariantCulture) ?? "", true); if (strCurrValue != strOrigValue) strUpdatedFields = strUpdatedFields + ", DrAvailBal = " + strCurrValue;
            strCurrValue = Utils.valNull(W.CrAvailBal?.ToString(CultureInfo.InvariantCulture) ?? "", true); strOrigValue = Utils.valNull(xx.CrAvailBal?.ToString(CultureInfo.InvariantCulture) ?? "", true); if (strCurrValue != strOrigValue) strUpdatedFields = strUpdatedFields + ", CrAvailBal = " + strCurrValue;
            strCurrValue = Utils.valNull(W.Ccy); strOrigValue = Utils.valNull(xx.Ccy); if (strCurrValue != strOrigValue) strUpdatedFields = strUpdatedFields + ", Ccy = " + strCurrValue;
            // Dates are compared through ToDateString, so two values that format the same count as
            // unchanged.
            strCurrValue = Utils.valNull(Utils.ToDateString(W.BalDate)); strOrigValue = Utils.valNull(Utils.ToDateString(xx.BalDate)); if (strCurrValue != strOrigValue) strUpdatedFields = strUpdatedFields + ", BalDate = " + strCurrValue;

            strCurrValue = Utils.valNull(W.UpdatedBy.ToString(), true); strOrigValue = Utils.valNull(xx.UpdatedBy.ToString(), true); if (strCurrValue != strOrigValue) strUpdatedFields = strUpdatedFields + ", UpdatedBy = " + strCurrValue;
            strCurrValue = Utils.valNull(Utils.ToDateString(W.UpdatedOn)); strOrigValue = Utils.valNull(Utils.ToDateString(xx.UpdatedOn)); if (strCurrValue != strOrigValue) strUpdatedFields = strUpdatedFields + ", UpdatedOn = " + strCurrValue;
            strCurrValue = Utils.valNull(W.IsDeleted.ToString(CultureInfo.InvariantCulture), true); strOrigValue = Utils.valNull(xx.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (strCurrValue != strOrigValue) strUpdatedFields = strUpdatedFields + ", IsDeleted = " + strCurrValue;

            // Returns null rather than an empty list when nothing differs.
            if (strUpdatedFields == "") return null;
            // Doubled single quotes in the condition are collapsed to one before it is passed.
            SqlDataReader drXX = await Utils.K(" SET ", strUpdatedFields.Substring(2), strEntryIDOrWhere.Substring(2).Replace("''", "'"));

            return DTO.WsBankAccountBalance(drXX);
        }

        /// <summary>
        /// Runs the Delete validation and Delete's row and access checks, then passes "EntryID = n"
        /// as the condition, with the leading " ," removed by Substring(2).
        /// </summary>
        private static async Task<int> Remove(WsBankAccountBalance W)
        {
            await BusinessLogic.ValidateBeforePost(W, Utils.CrudAction.Delete);
            string strEntryIDOrWhere = "";
            string strUpdatedFields = "";

            WsBankAccountBalance xx = await Delete(W);
            strEntryIDOrWhere = W.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strEntryIDOrWhere)) strEntryIDOrWhere = "0";
            strUpdatedFields += " ,EntryID = " + strEntryIDOrWhere;

            return await Utils.M("SET ", strUpdatedFields.Substring(2).Replace("''", "'"));
        }

        /// <summary>
        /// Returns early in two places: with the stored row once a config row grants access, and at
        /// the end when every check passes.
        /// </summary>
        public static async Task<WsBankAccountBalance> Delete(WsBankAccountBalance W)
        {
            List<WsBankAccountBalance> V = await CRUD.WsBankAccountBalance(W.EntryID);
            // A null list or any count other than one throws "Record not found."
            if (V == null || !(V.Count == 1)) throw new Exception("Record not found.");

            WsBankAccountBalance X = V[0];

            // A differing SysRowVersion means another user saved first, so the call throws.
            if (!(X.SysRowVersion == W.SysRowVersion)) throw new Exception("Record has been changed by another user.");

            // The access checks run only when both ids are set and the editor is not the creator.
            if (W.UpdatedBy != null && X.CreatedBy != null && X.CreatedBy.Value != W.UpdatedBy.Value)
            {
                // Any non-deleted Config row for the editor's UserEntryID returns the stored row
                // at once and skips the remaining checks.
                List<Config> ListConfig = await DTO.Config("SELECT * FROM dbo.Config WHERE UserEntryID = " + W.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                if (ListConfig != null && ListConfig.Count > 0) return X;

                // Selects at most one visible, active menu row in the Data group for
                // WsBankAccountBalance, joined through the session user's fxUserData row where
                // UserEntryID equals the creator.
                List<UserData> ListUserData = await DTO.UserData("SELECT TOP 1 MX.MenuId, MX.MenuGroup, MX.MenuSubGroup, MX.MenuText, MX.XLevel, MX.XParent, MX.IsGroup, MX.GroupControllerFunction, MX.SubGroupControllerFunction, " +
                " MX.NonGroupControllerFunction, MX.NonGroupDBTable, MX.NonGroupDBFunction, MX.IsActive, MX.IsDeleted " +
                " , U.SessionID, U.UserEntryID, U.UserAdmin, U.UserGroupFK, U.UserBranchFK, U.IsActive AS IsLogged " + " FROM  fxUserData(" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', 0) AS U INNER JOIN " +
                " MasterUsers AS M ON U.UserEntryID = M.EntryID LEFT OUTER JOIN MasterMenus AS MM ON M.UserGroupFK = MM.UserGroupFK RIGHT OUTER JOIN MasterMenus AS MX ON " +
                " MM.MenuId = MX.MenuId WHERE (MX.IsDeleted = 0) AND (MX.MenuGroup = 'Data') AND (MX.GroupControllerFunction = 'WsBankAccountBalance') AND (U.UserEntryID = " + X.CreatedBy.Value.ToString() + ") " +
                " AND (MM.Visible = " + 1.ToString() + ") AND (MM.IsDeleted = 0) AND MM.IsActive = " + 1.ToString());

                // When no menu row matches, or it is inactive or deleted, the stored row is
                // returned without the approval check.
                if (ListUserData != null && ListUserData.Count > 0 && (ListUserData[0].IsActive && !ListUserData[0].IsDeleted))
                {
                    // Reads ApprovalFlag, with NULL as an empty string, from the balance row whose
                    // EntryID equals the editor id and whose UpdatedBy equals the creator.
                    DataTable dt1 = await Utils.GetDTAsync("SELECT TOP 1 ISNULL(ApprovalFlag, '') FROM dbo.WsBankAccountBalance WHERE EntryID = " + W.UpdatedBy.Value.ToString() + " AND UpdatedBy = " + X.CreatedBy.Value.ToString() + "", false, "", "");

                    // Refused when no such row exists or the flag reads "Approved"; a flag of
                    // "Pending" or an empty flag passes.
                    if (dt1 == null || dt1.Rows.Count == 0 || dt1.Rows[0][0].ToString() == "Approved")
                    {
                        throw new Exception("You don't have full rights to Delete this Request");
                    }
                    dt1 = null;
                }
                ListConfig = null;
                ListUserData = null;
            }

            return X;
        }

        /// <summary>
        /// Fetches the first default page with no filter.
        /// </summary>
        public static async Task<List<WsBankAccountBalance>> WsBankAccountBalance()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsBankAccountBalance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsBankAccountBalance(dr);
        }

        /// <summary>
        /// TOP 1 returns at most one row, so a Count of 1 means the row exists.
        /// </summary>
        public static async Task<List<WsBankAccountBalance>> WsBankAccountBalance(int PKID)
        {
            SqlDataReader dr = await Utils.V("SELECT TOP 1 * FROM dbo.WsBankAccountBalance WHERE EntryID = " + PKID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsBankAccountBalance(dr);
        }

        /// <summary>
        /// Each non-empty argument is checked: WsBankApiFK and SenderFK must parse as int, BatchId
        /// may be at most 50 characters and BalDate must parse as a DateTime. An empty string skips
        /// its check, and a null argument throws at ToLower.
        /// </summary>
        public static async Task<List<WsBankAccountBalance>> WsBankAccountBalanceByKey(string WsBankApiFK, string BatchId, string SenderFK, string BalDate)
        {
            int intValue;
            DateTime dateValue;
            if (WsBankApiFK.ToLower() != "" && !int.TryParse(WsBankApiFK, out intValue))
            {
                throw new Exception("Invalid value for WsBankApiFK.");
            }
            if (BatchId.ToLower() != "" && BatchId.Length > 50)
            {
                throw new Exception("BatchId is too long.");
            }
            if (SenderFK.ToLower() != "" && !int.TryParse(SenderFK, out intValue))
            {
                throw new Exception("Invalid value for SenderFK.");
            }
            if (BalDate.ToLower() != "" && !DateTime.TryParse(BalDate, out dateValue))
            {
                throw new Exception("Invalid value for BalDate.");
            }

            // All four values are inlined into the SQL text, and only BatchId goes through
            // SingleQuotesExceptNull.
            SqlDataReader dr = await Utils.V("SELECT * FROM dbo.WsBankAccountBalance WHERE WsBankApiFK = " + WsBankApiFK + " AND BatchId = " + Utils.SingleQuotesExceptNull(BatchId) + " AND SenderFK = " + SenderFK + " AND BalDate = " + BalDate);
            return DTO.WsBankAccountBalance(dr);
        }

        /// <summary>
        /// The parameters come as PageSize then PageNum, but they are passed to ALL as page number
        /// first, so callers must keep to this order.
        /// </summary>
        public static async Task<List<WsBankAccountBalance>> WsBankAccountBalance(string Filters, int PageSize, int PageNum)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsBankAccountBalance.ALL(Filters, PageNum, PageSize));
            return DTO.WsBankAccountBalance(dr);
        }
    }
}
