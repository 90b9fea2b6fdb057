/*
 * Deletes and edits WsBankAccountStmtTrans rows and reads them back, either by key or as a default
 * page. Delete and Edit both validate first and then call CheckRowState. CheckRowState loads the
 * stored row, rejects a stale SysRowVersion and, when someone other than the creator acts, may
 * demand a delegation before going on. Edit then compares each column of the incoming object with
 * the stored row and sends only the changed columns to K. Delete sends a single EntryID condition
 * to M.
 */
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using System.Net.Http;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<int> Delete(WsBankAccountStmtTrans WsBankAccountStmtTrans)
        {
            await BusinessLogic.ValidateBeforePost(WsBankAccountStmtTrans, CrudAction.Delete);
            string SQLCondition = "";
            string SQLStr = "";
            // This call is made for its checks: a missing row, a changed version or a refused
            // cross-user action throws here, so nothing reaches M.
            var WsBankAccountStmtTransFromTable = await CheckRowState(WsBankAccountStmtTrans);
            SQLStr = WsBankAccountStmtTrans.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(SQLStr))
            {
                SQLStr = "-1";
            }

            // For EntryID 5 the condition starts as " and EntryID=5"; Substring(5) removes the
            // leading " and ", which leaves "EntryID=5" for M.
            SQLCondition = SQLCondition + " and EntryID=" + SQLStr;
            return await M("WsBankAccountStmtTrans", SQLCondition.Substring(5).Replace("and", "WHERE"));
        }

        public static async Task<List<WsBankAccountStmtTrans>> Edit(WsBankAccountStmtTrans WsBankAccountStmtTrans)
        {
            await BusinessLogic.ValidateBeforePost(WsBankAccountStmtTrans, CrudAction.Edit);
            string SQLFields = "";
            string SQLCondition = "";

            // Compares the SQL-ready text of both values and appends ", name=value" only when they
            // differ. Both sides go through the same formatting, so Debit changed from 10 to 12.5
            // adds ", Debit=12.5", and an unchanged Debit adds nothing.
            void CompareField(string fieldName, string newValue, string oldValue)
            {
                if (newValue != oldValue)
                {
                    SQLFields = SQLFields + ", " + fieldName + "=" + newValue;
                }
            }

            // This must come before the comparisons because it supplies the stored values. It also
            // throws before any SET clause exists when the row is stale or the user is refused.
            var oldEntity = await CheckRowState(WsBankAccountStmtTrans);
            SQLCondition = SQLCondition + " and EntryID=" + valNull(WsBankAccountStmtTrans.EntryID.ToString(CultureInfo.InvariantCulture), true);

            CompareField("WsBankAccountStmtFK", valNull(WsBankAccountStmtTrans.WsBankAccountStmtFK.ToString(CultureInfo.InvariantCulture), true), valNull(oldEntity.WsBankAccountStmtFK.ToString(CultureInfo.InvariantCulture), true));
            CompareField("TransDate", valNull(ToDateString(WsBankAccountStmtTrans.TransDate)), valNull(ToDateString(oldEntity.TransDate)));
            CompareField("ValueDate", valNull(ToDateString(WsBankAccountStmtTrans.ValueDate)), valNull(ToDateString(oldEntity.ValueDate)));
            CompareField("Debit", valNull(WsBankAccountStmtTrans.Debit?.ToString(CultureInfo.InvariantCulture) ?? "", true), valNull(oldEntity.Debit?.ToString(CultureInfo.InvariantCulture) ?? "", true));
            CompareField("Credit", valNull(WsBankAccountStmtTrans.Credit?.ToString(CultureInfo.InvariantCulture) ?? "", true), valNull(oldEntity.Credit?.ToString(CultureInfo.InvariantCulture) ?? "", true));
            CompareField("DrBalance", valNull(WsBankAccountStmtTrans.DrBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true), valNull(oldEntity.DrBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true));
            CompareField("CrBalance", valNull(WsBankAccountStmtTrans.CrBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true), valNull(oldEntity.CrBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true));
            CompareField("Remarks", valNull(WsBankAccountStmtTrans.Remarks), valNull(oldEntity.Remarks));
            CompareField("Reference", valNull(WsBankAccountStmtTrans.Reference), valNull(oldEntity.Reference));
            CompareField("TransPartyBankSortcode", valNull(WsBankAccountStmtTrans.TransPartyBankSortcode), valNull(oldEntity.TransPartyBankSortcode));
            CompareField("TransPartyBankAccountNumber", valNull(WsBankAccountStmtTrans.TransPartyBankAccountNumber), valNull(oldEntity.TransPartyBankAccountNumber));
            CompareField("TransPartyEmailCsv", valNull(WsBankAccountStmtTrans.TransPartyEmailCsv), valNull(oldEntity.TransPartyEmailCsv));
            CompareField("TransPartyPhoneCsv", valNull(WsBankAccountStmtTrans.TransPartyPhoneCsv), valNull(oldEntity.TransPartyPhoneCsv));
            CompareField("BankUniqueID", valNull(WsBankAccountStmtTrans.BankUniqueID), valNull(oldEntity.BankUniqueID));
            CompareField("TransPartyBankAccountFK", valNull(WsBankAccountStmtTrans.TransPartyBankAccountFK.ToString(), true), valNull(oldEntity.TransPartyBankAccountFK.ToString(), true));
            // UpdatedBy, UpdatedOn and IsDeleted are treated like data columns: they are written
            // only when the incoming values differ from the stored ones.
            CompareField("UpdatedBy", valNull(WsBankAccountStmtTrans.UpdatedBy.ToString(), true), valNull(oldEntity.UpdatedBy.ToString(), true));
            CompareField("UpdatedOn", valNull(ToDateString(WsBankAccountStmtTrans.UpdatedOn)), valNull(ToDateString(oldEntity.UpdatedOn)));
            CompareField("IsDeleted", valNull(WsBankAccountStmtTrans.IsDeleted.ToString(CultureInfo.InvariantCulture), true), valNull(oldEntity.IsDeleted.ToString(CultureInfo.InvariantCulture), true));
            CompareField("PayerFK", valNull(WsBankAccountStmtTrans.PayerFK.ToString(), true), valNull(oldEntity.PayerFK.ToString(), true));
            CompareField("PayeeFK", valNull(WsBankAccountStmtTrans.PayeeFK.ToString(), true), valNull(oldEntity.PayeeFK.ToString(), true));
            CompareField("PostingChartFK", valNull(WsBankAccountStmtTrans.PostingChartFK.ToString(), true), valNull(oldEntity.PostingChartFK.ToString(), true));
            CompareField("IcePaymentFK", valNull(WsBankAccountStmtTrans.IcePaymentFK.ToString(), true), valNull(oldEntity.IcePaymentFK.ToString(), true));
            CompareField("IceCheckFK", valNull(WsBankAccountStmtTrans.IceCheckFK.ToString(), true), valNull(oldEntity.IceCheckFK.ToString(), true));
            CompareField("ErpBalance", valNull(WsBankAccountStmtTrans.ErpBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true), valNull(oldEntity.ErpBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true));
            CompareField("Notes", valNull(WsBankAccountStmtTrans.Notes), valNull(oldEntity.Notes));
            CompareField("JobFK", valNull(WsBankAccountStmtTrans.JobFK.ToString(), true), valNull(oldEntity.JobFK.ToString(), true));
            CompareField("TaxableTransactionFK", valNull(WsBankAccountStmtTrans.TaxableTransactionFK.ToString(), true), valNull(oldEntity.TaxableTransactionFK.ToString(), true));

            // With no changed column, the method returns null without touching the database, so
            // callers get null rather than an empty list.
            if (SQLFields == "")
            {
                return null;
            }

            // Substring(2) removes the first ", " from the SET list; the condition is trimmed the
            // same way as in Delete.
            SqlDataReader dr = await K("WsBankAccountStmtTrans", SQLFields.Substring(2), SQLCondition.Substring(5).Replace("and", "WHERE"));
            return DTO.WsBankAccountStmtTrans(dr);
        }

        /// <summary>
        /// Loads the stored row, requires that exactly one exists and that its SysRowVersion
        /// matches, then runs the cross-user checks. It returns the stored row when nothing throws.
        /// </summary>
        private static async Task<WsBankAccountStmtTrans> CheckRowState(WsBankAccountStmtTrans WsBankAccountStmtTrans)
        {
            List<WsBankAccountStmtTrans> rows = await CRUD.WsBankAccountStmtTrans(WsBankAccountStmtTrans.EntryID);
            if (rows == null || rows.Count != 1)
            {
                throw new Exception("Error: Row not found");
            }

            var oldEntity = rows[0];
            if (oldEntity.SysRowVersion != WsBankAccountStmtTrans.SysRowVersion)
            {
                throw new Exception("Error: Row has been changed");
            }

            // The cross-user checks run only when UpdatedBy and the stored CreatedBy are both set
            // and differ. The same user, or a missing value on either side, skips them.
            if (WsBankAccountStmtTrans.UpdatedBy != null && oldEntity.CreatedBy != null)
            {
                if (oldEntity.CreatedBy.Value != WsBankAccountStmtTrans.UpdatedBy.Value)
                {
                    // Any Config row returned for the updating user's id ends the checks and
                    // allows the action.
                    List<Config> Configs = await DTO.Config("{\"id\": " + WsBankAccountStmtTrans.UpdatedBy.Value.ToString() + "}");
                    if (Configs == null || Configs.Count == 0)
                    {
                        // The session user id and session id fall back to -1 when the session
                        // lacks them.
                        List<UserData> lUserData = await DTO.UserData("{\"id\":" + GetSessionValue(Sessions.UserEntryID, "-1") + ", \"SessionID\": " + GetSessionValue(Sessions.SessionID, "-1") + ", \"UpdatedBy\": " + oldEntity.CreatedBy.Value.ToString() + ", \"PageSize\" : " + 1.ToString() + ", \"PageIndex\" : " + 1.ToString());
                        // Only an active, not deleted creator record leads to the delegation
                        // check; otherwise the action is allowed.
                        if (lUserData != null && lUserData.Count > 0 && lUserData[0].IsActive && !lUserData[0].IsDeleted)
                        {
                            // ISNULL turns a missing delegation row from the updater to the
                            // creator into the text 'False', so the query always yields one row.
                            DataTable dt = await GetDTAsync("SELECT ISNULL((SELECT TOP 1 dr.PR_ID FROM Delegations AS dl JOIN DelegationRules AS dr ON dr.DE_ID = dl.DE_ID WHERE dl.DE_FromID = " + WsBankAccountStmtTrans.UpdatedBy.Value.ToString() + " AND dl.DE_ToID = " + oldEntity.CreatedBy.Value.ToString() + " AND dl.DE_FunctionID = 7), 'False') as PR_ID");
                            // No rows, or the 'False' marker, means no matching delegation exists,
                            // and the action is refused.
                            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "False")
                            {
                                throw new Exception("Did not Find Delegation From Current User");
                            }

                            dt = null;
                        }

                        lUserData = null;
                    }

                    Configs = null;
                }
            }

            // Edit uses this stored row as the baseline for its comparisons.
            return oldEntity;
        }

        /// <summary>
        /// Reads the first page with no filter, using the default page number and page size.
        /// </summary>
        public static async Task<List<WsBankAccountStmtTrans>> GetWsBankAccountStmtTrans()
        {
            SqlDataReader dr = await V(ErpWeb.Services.Models.WsBankAccountStmtTrans.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            System.Collections.Generic.List<WsBankAccountStmtTrans> WsBankAccountStmtTrans = DTO.WsBankAccountStmtTrans(dr);
            return WsBankAccountStmtTrans;
        }

        public static async Task<List<WsBankAccountStmtTrans>> WsBankAccountStmtTrans(int EntryID)
        {
            // CheckRowState treats any count other than one as not found.
            SqlDataReader dr = await V("select * from WsBankAccountStmtTrans where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            System.Collections.Generic.List<WsBankAccountStmtTrans> WsBankAccountStmtTrans = DTO.WsBankAccountStmtTrans(dr);
            return WsBankAccountStmtTrans;
        }
    }
}
