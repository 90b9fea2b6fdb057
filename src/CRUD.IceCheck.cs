/*
 * Reads, updates and deletes IceCheck rows, assembling SQL text from literals, A.OTWB.B(...)
 * values and rendered field values and passing it to the Utils helpers. UpdateIceCheck and
 * DeleteIceCheck both call CheckIceCheckUnchanged first. That check reloads the row through
 * sp_GetIceCheck and compares SysRowVersion. When the editor is not the creator, it also runs
 * config, user and ownership lookups, throwing before any write. UpdateIceCheck then passes every
 * column through IceCheckChange, which adds text only when a rendered new value differs from the
 * reloaded one. The SET list therefore holds changed columns only, and an empty list makes the
 * method return null.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<IceCheck>> IceCheck()
        {
            // Reads with empty search text at the default page number and page size.
            var l_Reader = await Utils.V(ErpWeb.Services.Models.IceCheck.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.IceCheck(l_Reader);
        }

        public static async Task<List<IceCheck>> IceCheck(int EntryID)
        {
            // Fetches a single row by calling the sp_GetIceCheck procedure with the key in
            // invariant-culture digits. CheckIceCheckUnchanged relies on this call to load the
            // stored copy.
            var l_Reader = await Utils.V("sp_GetIceCheck " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.IceCheck(l_Reader);
        }

        public static async Task<List<IceCheck>> IceCheckSearch(string p_Id, string p_Date, string p_Text)
        {
            int l_Id;
            DateTime l_Date;
            // Each argument is validated unless, lower-cased, it equals A.OTWB.B(1525). p_Id must
            // parse as an int and p_Date as a DateTime, using the current culture; the parsed
            // values themselves are discarded.
            if (p_Id.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(p_Id, out l_Id))
                throw new Exception(global::A.OTWB.B(2117810));
            if (p_Date.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(p_Date, out l_Date))
                throw new Exception(global::A.OTWB.B(2117897));
            // p_Text over 150 characters throws. It is the only argument passed through
            // SingleQuotesExceptNull; p_Id and p_Date are spliced in as given.
            if (p_Text.ToLower() != global::A.OTWB.B(1525) && p_Text.Length > 150)
                throw new Exception(global::A.OTWB.B(1548138));
            var l_Reader = await Utils.V(global::A.OTWB.B(2117984) + p_Id + global::A.OTWB.B(2117249) + p_Date + global::A.OTWB.B(1546604) + Utils.SingleQuotesExceptNull(p_Text));
            return DTO.IceCheck(l_Reader);
        }

        public static async Task<List<IceCheck>> UpdateIceCheck(IceCheck p_IceCheck)
        {
            // Validation runs before the reload, so a rejected model never causes a read.
            await BusinessLogic.ValidateBeforePost(p_IceCheck, Utils.CrudAction.Edit);
            string l_Set = "";
            string l_Where = "";
            // Throws on a stale SysRowVersion or a failed ownership check. The returned copy is
            // the baseline for every comparison below.
            IceCheck l_Original = await CheckIceCheckUnchanged(p_IceCheck);

            l_Where = l_Where + global::A.OTWB.B(1492638) + Utils.valNull(p_IceCheck.EntryID.ToString(CultureInfo.InvariantCulture), true);

            // Each call compares the rendered new and stored values, so null on both sides counts
            // as unchanged. A column without a call in this list is never written by this method.
            l_Set += IceCheckChange(global::A.OTWB.B(2117212),
                Utils.valNull(p_IceCheck.PaymentModeFK.ToString(CultureInfo.InvariantCulture), true),
                Utils.valNull(l_Original.PaymentModeFK.ToString(CultureInfo.InvariantCulture), true));
            l_Set += IceCheckChange(global::A.OTWB.B(1962643),
                Utils.valNull(Utils.ToDateString(p_IceCheck.PaymentDate)),
                Utils.valNull(Utils.ToDateString(l_Original.PaymentDate)));
            l_Set += IceCheckChange(global::A.OTWB.B(1885836),
                Utils.valNull(p_IceCheck.AmountPaid.ToString(CultureInfo.InvariantCulture), true),
                Utils.valNull(l_Original.AmountPaid.ToString(CultureInfo.InvariantCulture), true));
            l_Set += IceCheckChange(global::A.OTWB.B(1506558),
                Utils.valNull(p_IceCheck.CurrencyFK.ToString(), true),
                Utils.valNull(l_Original.CurrencyFK.ToString(), true));
            l_Set += IceCheckChange(global::A.OTWB.B(2117321),
                Utils.valNull(p_IceCheck.BankPaidIntoFK.ToString(CultureInfo.InvariantCulture), true),
                Utils.valNull(l_Original.BankPaidIntoFK.ToString(CultureInfo.InvariantCulture), true));
            l_Set += IceCheckChange(global::A.OTWB.B(1546690),
                Utils.valNull(p_IceCheck.PaymentReference),
                Utils.valNull(l_Original.PaymentReference));
            l_Set += IceCheckChange(global::A.OTWB.B(2117393),
                Utils.valNull(p_IceCheck.PayerAccountFK.ToString(), true),
                Utils.valNull(l_Original.PayerAccountFK.ToString(), true));
            l_Set += IceCheckChange(global::A.OTWB.B(1867251),
                Utils.valNull(p_IceCheck.PayerFK.ToString(), true),
                Utils.valNull(l_Original.PayerFK.ToString(), true));
            // Dates go through Utils.ToDateString before valNull, so two dates count as equal here
            // when their rendered strings match.
            l_Set += IceCheckChange(global::A.OTWB.B(2117461),
                Utils.valNull(Utils.ToDateString(p_IceCheck.ApiCheckDate)),
                Utils.valNull(Utils.ToDateString(l_Original.ApiCheckDate)));
            l_Set += IceCheckChange(global::A.OTWB.B(2117533),
                Utils.valNull(Utils.ToDateString(p_IceCheck.ApiConfirmedDate)),
                Utils.valNull(Utils.ToDateString(l_Original.ApiConfirmedDate)));
            l_Set += IceCheckChange(global::A.OTWB.B(1779593),
                Utils.valNull(p_IceCheck.BankUniqueID),
                Utils.valNull(l_Original.BankUniqueID));
            l_Set += IceCheckChange(global::A.OTWB.B(2117615),
                Utils.valNull(p_IceCheck.AccountPaidIntoFK.ToString(CultureInfo.InvariantCulture), true),
                Utils.valNull(l_Original.AccountPaidIntoFK.ToString(CultureInfo.InvariantCulture), true));
            l_Set += IceCheckChange(global::A.OTWB.B(1612378),
                Utils.valNull(p_IceCheck.ObjectsFK.ToString(CultureInfo.InvariantCulture), true),
                Utils.valNull(l_Original.ObjectsFK.ToString(CultureInfo.InvariantCulture), true));
            l_Set += IceCheckChange(global::A.OTWB.B(1612418),
                Utils.valNull(p_IceCheck.Eid.ToString(CultureInfo.InvariantCulture), true),
                Utils.valNull(l_Original.Eid.ToString(CultureInfo.InvariantCulture), true));
            l_Set += IceCheckChange(global::A.OTWB.B(1492412),
                Utils.valNull(p_IceCheck.UpdatedBy.ToString(), true),
                Utils.valNull(l_Original.UpdatedBy.ToString(), true));
            l_Set += IceCheckChange(global::A.OTWB.B(1492464),
                Utils.valNull(Utils.ToDateString(p_IceCheck.UpdatedOn)),
                Utils.valNull(Utils.ToDateString(l_Original.UpdatedOn)));
            l_Set += IceCheckChange(global::A.OTWB.B(1492516),
                Utils.valNull(p_IceCheck.IsDeleted.ToString(CultureInfo.InvariantCulture), true),
                Utils.valNull(l_Original.IsDeleted.ToString(CultureInfo.InvariantCulture), true));
            l_Set += IceCheckChange(global::A.OTWB.B(1547908),
                Utils.valNull(p_IceCheck.IppFundingAccountFK.ToString(), true),
                Utils.valNull(l_Original.IppFundingAccountFK.ToString(), true));
            l_Set += IceCheckChange(global::A.OTWB.B(1532790),
                Utils.valNull(p_IceCheck.IcePaymentFK.ToString(), true),
                Utils.valNull(l_Original.IcePaymentFK.ToString(), true));
            l_Set += IceCheckChange(global::A.OTWB.B(1507316),
                Utils.valNull(Utils.ToDateString(p_IceCheck.DateConfirmed)),
                Utils.valNull(Utils.ToDateString(l_Original.DateConfirmed)));
            l_Set += IceCheckChange(global::A.OTWB.B(1545349),
                Utils.valNull(p_IceCheck.CustomerMandateFK.ToString(), true),
                Utils.valNull(l_Original.CustomerMandateFK.ToString(), true));
            l_Set += IceCheckChange(global::A.OTWB.B(2117689),
                Utils.valNull(p_IceCheck.IsWithdrawal.ToString(CultureInfo.InvariantCulture), true),
                Utils.valNull(l_Original.IsWithdrawal.ToString(CultureInfo.InvariantCulture), true));
            l_Set += IceCheckChange(global::A.OTWB.B(1546922),
                Utils.valNull(p_IceCheck.PostedBy.ToString(), true),
                Utils.valNull(l_Original.PostedBy.ToString(), true));
            l_Set += IceCheckChange(global::A.OTWB.B(1492088),
                Utils.valNull(p_IceCheck.ipAddress),
                Utils.valNull(l_Original.ipAddress));
            l_Set += IceCheckChange(global::A.OTWB.B(1546222),
                Utils.valNull(p_IceCheck.BalanceFromBank.ToString(), true),
                Utils.valNull(l_Original.BalanceFromBank.ToString(), true));
            l_Set += IceCheckChange(global::A.OTWB.B(1960032),
                Utils.valNull(p_IceCheck.Clientname),
                Utils.valNull(l_Original.Clientname));

            // A null return means no field differed and no SQL ran.
            if (l_Set == "")
                return null;

            // Substring(2) and Substring(5) drop a fixed number of leading characters from the SET
            // and WHERE text before both clauses go to Utils.K with the table name.
            var l_Reader = await Utils.K(global::A.OTWB.B(2117724), l_Set.Substring(2), l_Where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.IceCheck(l_Reader);
        }

        public static async Task<int> DeleteIceCheck(IceCheck p_IceCheck)
        {
            await BusinessLogic.ValidateBeforePost(p_IceCheck, Utils.CrudAction.Delete);
            string l_Where = "";
            string l_Value = "";
            // The result is not kept. The call is there so that a stale or disallowed delete
            // throws before Utils.M runs.
            await CheckIceCheckUnchanged(p_IceCheck);
            l_Value = p_IceCheck.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(l_Value))
                l_Value = global::A.OTWB.B(1525);
            l_Where = l_Where + global::A.OTWB.B(1492638) + l_Value;
            return await Utils.M(global::A.OTWB.B(2117724), l_Where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Returns p_Column followed by p_New when the two rendered values differ, and an empty
        /// string otherwise. For example, column text C with '5' and '3' gives C + '5', while '3'
        /// and '3' give ''.
        /// </summary>
        private static string IceCheckChange(string p_Column, string p_New, string p_Old)
        {
            return p_New != p_Old ? p_Column + p_New : "";
        }

        /// <summary>
        /// Requires exactly one row from sp_GetIceCheck and an equal SysRowVersion; either failure
        /// throws.
        /// </summary>
        private static async Task<IceCheck> CheckIceCheckUnchanged(IceCheck p_IceCheck)
        {
            var l_Issues = await IceCheck(p_IceCheck.EntryID);
            if (l_Issues == null || l_Issues.Count != 1)
                throw new Exception("Invalid IceCheck");
            if (l_Issues[0].SysRowVersion != p_IceCheck.SysRowVersion)
                throw new Exception("This AREA PLAN record changed status after this page loaded");
            // The ownership checks run only when UpdatedBy and the stored CreatedBy are both set
            // and differ.
            if (p_IceCheck.UpdatedBy.HasValue && l_Issues[0].CreatedBy.HasValue && (l_Issues[0].CreatedBy.Value != p_IceCheck.UpdatedBy.Value))
            {
                var l_Config = await DTO.Config("SELECT * FROM config WHERE EntryID=" + p_IceCheck.UpdatedBy.Value.ToString() + " AND IsActive=1 AND IsDeleted=0");
                // An active, not-deleted config row whose EntryID equals UpdatedBy skips the rest
                // and allows the change.
                if (l_Config == null || l_Config.Count == 0)
                {
                    var l_Users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + l_Issues[0].CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + "1" + global::A.OTWB.B(16477) + "1");
                    // When the user lookup finds an active, not-deleted user, the following query
                    // decides.
                    if (l_Users != null && l_Users.Count > 0 && l_Users[0].IsActive && l_Users[0].IsDeleted==false)
                    {
                        var l_DT = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + p_IceCheck.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + l_Issues[0].CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        // No rows, or '0' in the first cell, throws the ownership message and
                        // stops the write. Any other first value passes.
                        if (l_DT == null || l_DT.Rows.Count == 0 || (l_DT.Rows[0][0].ToString() == "0"))
                        {
                            throw new Exception("This AREA PLAN record changed ownership after this page loaded");
                        }
                        l_DT = null;
                    }
                    l_Config = null;
                    l_Users = null;
                }
            }
            // Returns the stored copy that UpdateIceCheck diffs against.
            return l_Issues[0];
        }
    }
}
