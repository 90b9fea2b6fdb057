/*
 * Loads and checks AgentBanking rows, and inserts AgentBankingTransactions rows by building SQL
 * text that goes to Utils.V and Utils.I. Put reads the current row through AgentBanking(int),
 * compares SysRowVersion, and may run a chain of permission queries when the updater is not the
 * creator. The AgentBanking overloads differ only in how they filter and order the query text.
 * Post validates through BusinessLogic before it assembles its column, value, assignment and match
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region AgentBanking
		public async static Task<AgentBanking> Put(AgentBanking C)
        {
            // Anything other than exactly one row, including no row at all, is reported as
            // RecordNotFound.
            List<AgentBanking> L = await AgentBanking(C.EntryID);
            if (L == null || L.Count != 1)
                throw new Exception(localization.RecordNotFound);

            AgentBanking E = L[0];
            // A row version that differs from the one the caller holds means the row changed after
            // it was read.
            if (E.SysRowVersion != C.SysRowVersion)
                throw new Exception(localization.RecordChanged);

            #region check immediate upper for NULL
            // The permission checks run only when both user ids are present and they differ. If
            // either one is missing, the method goes straight on.
            if (C.UpdatedBy.HasValue == true && E.CreatedBy.HasValue == true && E.CreatedBy.Value != C.UpdatedBy.Value)
            {
                // Follows shopassignment for the updater, then Seller, then UserData.USERParent,
                // then Config. If any Config row is found, every further check is skipped.
                List<Config> Cfg = await DTO.Config(@"select * from Config where EntryID in (select USERParent from UserData where EntryID in (select Seller from shopassignment where EntryID = " + C.UpdatedBy.Value.ToString() + @"))");
                if(Cfg == null || Cfg.Count == 0)
                {
                    // Returns the creator's row only if it is active with RankFk 1 and a
                    // UserSession matches the current session's user and session id. When a
                    // session value is missing the text null is used, and quotes in the session id
                    // are doubled.
                    List<UserData> UserData = await DTO.UserData(@"select * from UserData
where exists (select 1 from UserSession where UserFk = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + @" and SessionID = '" + (Convert.ToString(Utils.GetSessionValue(Sessions.SessionID, "null")) ?? "").Replace("'", "''") + @"')
and EntryID = " + E.CreatedBy.Value.ToString() + @" and IsActive = " + 1.ToString() + @" and RankFk = " + 1.ToString());

                    // If the creator is not found, or is inactive or deleted, the update is
                    // allowed without the assignment check.
                    if (UserData != null && UserData.Count > 0 && UserData[0].IsActive == true && UserData[0].IsDeleted == false)
                    {
                        DataTable IsUserAbove = await Utils.GetDTAsync(@"select dbo.btfnGetIsUserAssigned(" + C.UpdatedBy.Value.ToString() + @",'" + E.CreatedBy.Value.ToString() + @"',0)");
                        // A null table, no rows, or a first value of "0" from
                        // btfnGetIsUserAssigned all throw NotAuthorized.
                        if (IsUserAbove == null || IsUserAbove.Rows.Count == 0 ||  IsUserAbove.Rows[0][0].ToString() == "0")
                            throw new Exception(localization.NotAuthorized);
                    }
                }
            }
            #endregion


            // Put writes nothing itself. It returns the stored row it loaded after the checks
            // pass.
            return E;
        }

        public async static Task<List<AgentBanking>> AgentBanking()
        {
            return DTO.AgentBanking(await Utils.V(ErpWeb.Services.Models.AgentBanking.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public async static Task<List<AgentBanking>> AgentBanking(int EntryID)
        {
            return DTO.AgentBanking(await Utils.V(@"select * from tbAgentBanking
where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<AgentBanking>> AgentBanking(String pString, int top, int skip)
        {
            return DTO.AgentBanking(await Utils.V(ErpWeb.Services.Models.AgentBanking.ALL(pString, top, skip)));
        }

        public async static Task<List<AgentBanking>> AgentBanking(String AgentBankingFK, String IceCheckFK, String IcePaymentFK)
        {
            // The out variable i is declared here and reused by the next two checks. Its value is
            // never read.
            if (AgentBankingFK.ToLower() != "null" && !Int32.TryParse(AgentBankingFK, out int i)) throw new Exception(localization.InvalidParameter + ": AgentBankingFK");
            if (IceCheckFK.ToLower() != "null" && !Int32.TryParse(IceCheckFK, out i)) throw new Exception(localization.InvalidParameter + ": IceCheckFK");
            if (IcePaymentFK.ToLower() != "null" && !Int32.TryParse(IcePaymentFK, out i)) throw new Exception(localization.InvalidParameter + ": IcePaymentFK");

            // A "null" argument makes that line reduce to Col = Col, which drops rows where the
            // column is NULL. For example, "12", "null", "null" returns undeleted rows with
            // AgentBankingFK 12 whose IceCheckFK and IcePaymentFK are both non-NULL. A NULL
            // IsDeleted counts as 0.
            return DTO.AgentBanking(await Utils.V(@"select * from AgentBankingView where isnull(IsDeleted,0) = 0
and AgentBankingFK = isnull(" + AgentBankingFK + @", AgentBankingFK)
and IceCheckFK = isnull(" + IceCheckFK + @", IceCheckFK)
and IcePaymentFK = isnull(" + IcePaymentFK + @", IcePaymentFK)"));
        }

        public async static Task<List<AgentBanking>> AgentBanking(String pString, String kColumn, int kValue, int top, int skip)
        {
            // The column name is bracket-quoted with any ] doubled, and a null name becomes [].
            // kValue is written with the invariant culture.
            return DTO.AgentBanking(await Utils.V(ErpWeb.Services.Models.AgentBanking.ALL(pString, top, skip) + " and [" + (kColumn ?? "").Replace("]", "]]") + "] = " + kValue.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<AgentBanking>> AgentBanking(String pString, int top, int skip, String sOrder)
        {
            // sOrder is appended directly after ALL's text, so it must pass IsFilterCondition
            // first.
            if (!IsFilterCondition(sOrder)) throw new Exception("Invalid filter");
            return DTO.AgentBanking(await Utils.V(ErpWeb.Services.Models.AgentBanking.ALL(pString, top, skip) + sOrder));
        }
        #endregion

        #region AgentBankingTransactions
        public async static Task<List<AgentBankingTransactions>> Post(AgentBankingTransactions C)
        {
            // Validation for the Create action runs before any SQL text is built. If it throws,
            // nothing is inserted.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
            string p, q, s, V, Q;

            // p collects column names, q collects values, Q collects "col = value" pairs and V
            // collects a match condition over the three foreign keys. Each piece adds a leading ",
            // " or " and ", which Substring(2) or Substring(5) removes at the end.
            p = "";
            q = "";
            s = "";
            V = "";
            Q = "";

            s = Utils.valNull(C.AgentBankingFK.ToString(CultureInfo.InvariantCulture), true);
            q += ", " + s;
            V += @" and AgentBankingFK = " + s;
            p += ", AgentBankingFK";
            Q += ", AgentBankingFK = " + s;

            // The nullable keys use ?. so that a missing value reaches valNull as null rather than
            // throwing.
            s = Utils.valNull(C.IceCheckFK?.ToString(CultureInfo.InvariantCulture), true);
            q += ", " + s;
            V += @" and IceCheckFK = " + s;
            p += ", IceCheckFK";
            Q += ", IceCheckFK = " + s;

            s = Utils.valNull(C.IcePaymentFK?.ToString(CultureInfo.InvariantCulture), true);
            q += ", " + s;
            V += @" and IcePaymentFK = " + s;
            p += ", IcePaymentFK";
            Q += ", IcePaymentFK = " + s;

            s = Utils.valNull(C.CommissionDue?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            q += ", " + s;
            p += ", CommissionDue";
            Q += ", CommissionDue = " + s;

            s = Utils.valNull(C.CommissionPaymentFK.ToString(), true);
            q += ", " + s;
            p += ", CommissionPaymentFK";
            Q += ", CommissionPaymentFK = " + s;

            s = Utils.valNull(C.CreatedBy.ToString(), true);
            q += ", " + s;
            p += ", CreatedBy";
            Q += ", CreatedBy = " + s;

            s = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            q += ", " + s;
            p += ", CreatedOn";
            Q += ", CreatedOn = " + s;

            // UpdatedBy, UpdatedOn and IsDeleted are fixed to null, null and 0 whatever C
            // contains.
            s = "null";
            q += ", " + s;
            p += ", UpdatedBy";
            Q += ", UpdatedBy = " + s;

            s = "null";
            q += ", " + s;
            p += ", UpdatedOn";
            Q += ", UpdatedOn = " + s;

            s = "0";
            q += ", " + s;
            p += ", IsDeleted";
            Q += ", IsDeleted = " + s;

            return DTO.AgentBankingTransactions(
                await Utils.I(@"AgentBankingTransactions", p.Substring(2), q.Substring(2), Q.Substring(2), V.Substring(5).Replace("= null", "is null"))
            );
        }
        #endregion
    }
}
