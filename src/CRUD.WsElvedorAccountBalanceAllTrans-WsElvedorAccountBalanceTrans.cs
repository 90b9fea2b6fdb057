/*
 * Reads and writes rows of the WsElvedorAccountBalanceTrans table by building SQL text and passing
 * it to the Utils helpers, then mapping results into lists with the DTO methods. A companion
 * method pages WsElvedorAccountBalanceAllTrans with a caller-supplied condition. Create, Edit and
 * Delete each run BusinessLogic.ValidateBeforePost first. Edit and Delete then load the stored row
 * through GetDbRecord. That method requires exactly one match by EntryID and an equal
 * SysRowVersion, may apply a branch check, and throws before any write is sent. Edit sends only
 * the columns whose formatted value differs from the stored row.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<WsElvedorAccountBalanceAllTrans>> WsElvedorAccountBalanceAllTrans(string Criteria, int MinRecord = 1, int MaxRecord = 25, string Condition = "")
        {
            // Condition is appended raw after the ALL query, so it is accepted only when
            // IsFilterCondition passes. MinRecord and MaxRecord go to ALL as its paging arguments
            // and default to 1 and 25.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            return DTO.WsElvedorAccountBalanceAllTrans(await Utils.V(Models.WsElvedorAccountBalanceAllTrans.ALL(Criteria, MinRecord, MaxRecord) + Condition));
        }

        public static async Task<List<WsElvedorAccountBalanceTrans>> WsElvedorAccountBalanceTrans()
        {
            // Uses an empty criteria string with the shared default page number and page size.
            return DTO.WsElvedorAccountBalanceTrans(await Utils.V(Models.WsElvedorAccountBalanceTrans.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }


        public static async Task<List<WsElvedorAccountBalanceTrans>> WsElvedorAccountBalanceTrans(int Id)
        {
            // Invariant culture keeps the id as plain digits in the SQL text, whatever the thread
            // culture is.
            return DTO.WsElvedorAccountBalanceTrans(await Utils.V("SELECT * FROM WsElvedorAccountBalanceTrans WHERE EntryID=" + Id.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<WsElvedorAccountBalanceTrans>> Create(WsElvedorAccountBalanceTrans m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Create);
            // Four strings grow in step. cols lists the columns, xvalues holds the values in the
            // same order, and xpairs holds the same data as Column=value pairs. cond is an AND
            // chain over WsElvedorAccountBalanceFK, AccountNumber and BalDate only.
            string cols = "", cond = "", x = "", xvalues = "", xpairs = "";
            x = Utils.valNull(m.WsElvedorAccountBalanceFK.ToString(CultureInfo.InvariantCulture), true); cond += " AND WsElvedorAccountBalanceFK=" + x; xvalues += ", " + x; cols += ", WsElvedorAccountBalanceFK"; xpairs += ", WsElvedorAccountBalanceFK=" + x;
            // A null LedgerBal becomes an empty string before valNull, which is the same path
            // AvailBal takes.
            x = Utils.valNull(m.LedgerBal?.ToString(CultureInfo.InvariantCulture) ?? "", true); xvalues += ", " + x; cols += ", LedgerBal"; xpairs += ", LedgerBal=" + x;
            x = Utils.valNull(m.AvailBal?.ToString(CultureInfo.InvariantCulture) ?? "", true); xvalues += ", " + x; cols += ", AvailBal"; xpairs += ", AvailBal=" + x;
            x = Utils.valNull(m.Ccy); xvalues += ", " + x; cols += ", Ccy"; xpairs += ", Ccy=" + x;
            x = Utils.valNull(m.AccountNumber); cond += " AND AccountNumber=" + x; xvalues += ", " + x; cols += ", AccountNumber"; xpairs += ", AccountNumber=" + x;
            x = Utils.valNull(Utils.ToDateString(m.BalDate)); cond += " AND BalDate=" + x; xvalues += ", " + x; cols += ", BalDate"; xpairs += ", BalDate=" + x;
            x = Utils.valNull(m.CreatedBy.ToString(), true); xvalues += ", " + x; cols += ", CreatedBy"; xpairs += ", CreatedBy=" + x;
            x = Utils.valNull(Utils.ToDateString(m.CreatedOn)); xvalues += ", " + x; cols += ", CreatedOn"; xpairs += ", CreatedOn=" + x;
            // UpdatedBy, UpdatedOn and IsDeleted are fixed to NULL, NULL and 0 here, whatever the
            // model holds.
            x = "NULL"; xvalues += ", " + x; cols += ", UpdatedBy"; xpairs += ", UpdatedBy=" + x;
            x = "NULL"; xvalues += ", " + x; cols += ", UpdatedOn"; xpairs += ", UpdatedOn=" + x;
            x = "0"; xvalues += ", " + x; cols += ", IsDeleted"; xpairs += ", IsDeleted=" + x;
            // Every piece starts with a separator, so Substring(2) drops the leading ", " and
            // Substring(5) drops the leading " AND ". For example, cond " AND
            // WsElvedorAccountBalanceFK=5 AND AccountNumber=..." becomes
            // "WsElvedorAccountBalanceFK=5 AND AccountNumber=...".
            return DTO.WsElvedorAccountBalanceTrans(await Utils.I(Models.WsElvedorAccountBalanceTrans.ETN, cols.Substring(2), xvalues.Substring(2), xpairs.Substring(2), cond.Substring(5)));
        }

        public static async Task<List<WsElvedorAccountBalanceTrans>> Edit(WsElvedorAccountBalanceTrans m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Edit);
            string qry = "", cond = "", x, y;
            // GetDbRecord throws when the row is missing, when its SysRowVersion differs, or when
            // the branch check fails, so no update is built for a stale record.
            x = ""; WsElvedorAccountBalanceTrans DbRecord = await GetDbRecord(m);
            x = Utils.valNull(m.EntryID.ToString(CultureInfo.InvariantCulture), true); cond += " AND EntryID=" + x;
            // Each column is formatted the same way for the model and for the stored row, and it
            // is added to qry only when the two strings differ. CreatedBy and CreatedOn are not
            // compared, so Edit never changes them.
            x = Utils.valNull(m.WsElvedorAccountBalanceFK.ToString(CultureInfo.InvariantCulture), true);
            y = Utils.valNull(DbRecord.WsElvedorAccountBalanceFK.ToString(CultureInfo.InvariantCulture), true);
            if (x != y) qry += ", WsElvedorAccountBalanceFK=" + x + "";
            x = Utils.valNull(m.LedgerBal?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            y = Utils.valNull(DbRecord.LedgerBal?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (x != y) qry += ", LedgerBal=" + x + "";
            x = Utils.valNull(m.AvailBal?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            y = Utils.valNull(DbRecord.AvailBal?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (x != y) qry += ", AvailBal=" + x + "";
            x = Utils.valNull(m.Ccy);
            y = Utils.valNull(DbRecord.Ccy);
            if (x != y) qry += ", Ccy=" + x + "";
            x = Utils.valNull(m.AccountNumber);
            y = Utils.valNull(DbRecord.AccountNumber);
            if (x != y) qry += ", AccountNumber=" + x + "";
            x = Utils.valNull(Utils.ToDateString(m.BalDate));
            y = Utils.valNull(Utils.ToDateString(DbRecord.BalDate));
            if (x != y) qry += ", BalDate=" + x + "";
            x = Utils.valNull(m.UpdatedBy.ToString(), true);
            y = Utils.valNull(DbRecord.UpdatedBy.ToString(), true);
            if (x != y) qry += ", UpdatedBy=" + x + "";
            x = Utils.valNull(Utils.ToDateString(m.UpdatedOn));
            y = Utils.valNull(Utils.ToDateString(DbRecord.UpdatedOn));
            if (x != y) qry += ", UpdatedOn=" + x + "";
            x = Utils.valNull(m.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            y = Utils.valNull(DbRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (x != y) qry += ", IsDeleted=" + x + "";
            // When nothing changed, no statement is sent and the caller gets null rather than an
            // empty list.
            if (qry == "") return null;
            // Replace(" ", "") strips every space from the condition, so " AND EntryID=7" reaches
            // Utils.K as "EntryID=7" after Substring(5).
            return DTO.WsElvedorAccountBalanceTrans(await Utils.K(Models.WsElvedorAccountBalanceTrans.ETN, qry.Substring(2), cond.Substring(5).Replace(" ", "")));
        }

        public static async Task<int> Delete(WsElvedorAccountBalanceTrans m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Delete);
            string qry = "", x;
            // Awaited for its checks: a missing row, a changed SysRowVersion or a failed branch
            // check throws here, and the delete is not sent.
            WsElvedorAccountBalanceTrans DbRecord = await GetDbRecord(m);
            x = m.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(x)) x = "NULL";
            qry += " AND EntryID=" + x + "";
            // The condition is trimmed the same way as in Edit, so " AND EntryID=7" reaches
            // Utils.M as "EntryID=7".
            return await Utils.M(Models.WsElvedorAccountBalanceTrans.ETN, qry.Substring(5).Replace(" ", ""));
        }

        /// <summary>
        /// Loads the stored row for m.EntryID and enforces the preconditions that Edit and Delete
        /// rely on. It returns that stored row, not m.
        /// </summary>
        private static async Task<WsElvedorAccountBalanceTrans> GetDbRecord(WsElvedorAccountBalanceTrans m)
        {
            // check if the record exists in database or not.
            List<WsElvedorAccountBalanceTrans> l = await WsElvedorAccountBalanceTrans(m.EntryID);
            // Both zero rows and several rows are refused.
            if (l == null || l.Count != 1) throw new Exception("Invalid transaction identification number received by system [302]");
            // check if the transaction is valid
            WsElvedorAccountBalanceTrans m2 = l[0];
            // The caller must send back the SysRowVersion it read, or the write is refused as
            // already modified.
            if (!(m2.SysRowVersion == m.SysRowVersion)) throw new Exception("Transaction already been modified by system [302]");

            // The extra check runs only when the updater and the creator are both set and differ;
            // otherwise the stored row is returned at once.
            if (m.UpdatedBy.HasValue && m2.CreatedBy.HasValue && m2.CreatedBy.Value != m.UpdatedBy.Value)
            {
                List<Config> lc = await DTO.Config("SELECT BranchCode FROM Config WHERE EntryID=" + m.UpdatedBy.Value.ToString() + "");
                // A Config row whose EntryID equals the updater's id ends the check and allows the
                // change.
                if (lc != null && lc.Count > 0) return m2;
                List<UserData> lu = await DTO.UserData("SELECT * FROM v_UserData WHERE UserCode=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + " AND EntryID=" + m2.CreatedBy.Value.ToString() + " AND PageID=" + (1).ToString() + " AND ActionID=" + (1).ToString());
                // When the session user lookup finds no active, undeleted row, the branch test
                // below is skipped and the record is still returned.
                if (lu != null && lu.Count > 0 && lu[0].IsActive == true && lu[0].IsDeleted != true)
                {
                    // The BranchCode values are combined with SQL bitwise AND, so the updater and
                    // the creator must share a bit. For example, 6 & 4 = 4 passes, while 2 & 4 = 0
                    // yields no row and the next line throws.
                    DataTable dt = await Utils.GetDTAsync("SELECT OperatorCode FROM Operators WHERE EntryID=" + m.UpdatedBy.Value.ToString() + " AND BranchCode & (SELECT BranchCode FROM Operators WHERE EntryID=" + m2.CreatedBy.Value.ToString() + ")<>0");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("Unauthorized change of financial transaction accross branches");
                    dt = null;
                }
                lc = null;
                lu = null;
            }
            return m2;
        }
    }
}
