/*
 * Updates, deletes, ownership-checks and reads InvoicePayment rows. Update and delete both run
 * ValidateBeforePost and then InvoicePaymentForUpdate, which reloads the row, requires one match
 * and an equal SysRowVersion, and applies the Config and UserData ownership checks. Update
 * compares each column's valNull text with the stored row and sends only the changed ones to
 * Utils.K. Delete sends an EntryID criterion to Utils.M. The read overloads concatenate B pieces
 * with the caller's values for Utils.V and map the result with DTO.InvoicePayment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using static A.OTWB;
using static ErpWeb.Services.MyCode.Utils;
using static System.Data.CommandType;
using static System.Data.SqlDbType;
using static System.String;
using static ErpWeb.Services.MyCode.Utils.CrudAction;
using System.Globalization;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<InvoicePayment>> InvoicePaymentUpdate(InvoicePayment T)
        {
            await BusinessLogic.ValidateBeforePost(T, Utils.CrudAction.Edit);
            string F = "";   // Field List
            string V = "";   // Data
            string
                o = "",   // Old
                n = "";   // New
            
            // Throws on a missing, stale or rejected-owner row; the returned stored row is the
            // baseline for the comparisons below.
            var Entry = await InvoicePaymentForUpdate(T);
   
            // EntryID goes only into V, the criteria, and never into the changed-field list F.
            n = valNull(T.EntryID.ToString(CultureInfo.InvariantCulture), true); V += global::A.OTWB.B(1492638) + n;
            // Each line sets n from the incoming object and o from the stored row, and appends the
            // column only when their valNull texts differ.
            n = valNull(T.InvoiceFK.ToString(CultureInfo.InvariantCulture), true); o = valNull(Entry.InvoiceFK.ToString(CultureInfo.InvariantCulture), true); if(n != o) F += global::A.OTWB.B(1547028) + n;
            n = valNull(T.PaymentRef); o = valNull(Entry.PaymentRef); if(n != o) F += global::A.OTWB.B(1560136) + n;
            n = valNull(T.Amount.ToString(CultureInfo.InvariantCulture), true); o = valNull(Entry.Amount.ToString(CultureInfo.InvariantCulture), true); if(n != o) F += global::A.OTWB.B(1501474) + n;
            n = valNull(T.PostingChartFK.ToString(), true); o = valNull(Entry.PostingChartFK.ToString(), true); if(n != o) F += global::A.OTWB.B(1547666) + n;
            n = valNull(T.Notes); o = valNull(Entry.Notes); if(n != o) F += global::A.OTWB.B(1493964) + n;
            // Nullable values use ToString, which gives an empty string for null, so null on both
            // sides compares equal.
            n = valNull(T.UpdatedBy.ToString(), true); o = valNull(Entry.UpdatedBy.ToString(), true); if(n != o) F += global::A.OTWB.B(1492412) + n;
            n = valNull(ToDateString(T.UpdatedOn)); o = valNull(ToDateString(Entry.UpdatedOn)); if(n != o) F += global::A.OTWB.B(1492464) + n;
            n = valNull(T.IsDeleted.ToString(CultureInfo.InvariantCulture), true); o = valNull(Entry.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if(n != o) F += global::A.OTWB.B(1492516) + n;
            // With no changed column nothing is sent and the caller gets null.
            if (F == "") return null;
            // Substring(2) drops the leading separator from F and Substring(5) drops the one from
            // V; the Replace swaps B(1492606) text for B(1492621) text before K runs.
            return DTO.InvoicePayment(await Utils.K(global::A.OTWB.B(1692139), F.Substring(2), V.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }

        public static async Task<int> InvoicePaymentDelete(InvoicePayment T)
        {
            await BusinessLogic.ValidateBeforePost(T, Utils.CrudAction.Delete);
            string F = "";   // Field name
            string V = "";   // Value
            // Called for its checks: a missing, stale or rejected-owner row throws here and the
            // delete never runs.
            var Entry = await InvoicePaymentForUpdate(T);
            V = T.EntryID.ToString(CultureInfo.InvariantCulture); if(IsNullOrEmpty(V)) V = global::A.OTWB.B(1525);
            F += global::A.OTWB.B(1492638) + V;
            // Returns the integer from M for the EntryID criterion after its leading separator is
            // cut.
            return await Utils.M(global::A.OTWB.B(1692139), F.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        private static async Task<InvoicePayment> InvoicePaymentForUpdate(InvoicePayment T)
        {
            // Zero or several rows for the EntryID throw, as does a differing SysRowVersion.
            var Entries = await InvoicePayment(T.EntryID);
            if (Entries == null || Entries.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            var Entry = Entries[0];
            if (Entry.SysRowVersion != T.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            if (T.UpdatedBy.HasValue && Entry.CreatedBy.HasValue && Entry.CreatedBy.Value != T.UpdatedBy.Value)
            {
                var Configs = await DTO.Config(global::A.OTWB.B(14533) + T.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any matching Config row for the editor returns the stored row without the
                // UserData step.
                if (Configs != null && Configs.Count > 0) return Entry;
                var Users = await DTO.UserData(global::A.OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                    + global::A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                    + global::A.OTWB.B(393186) + Entry.CreatedBy.Value.ToString()
                    + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // The user row must come back active and not deleted before the GetDTAsync check
                // runs; otherwise the stored row is returned unchanged.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    var Result = await GetDTAsync(global::A.OTWB.B(1492892) + T.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + Entry.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // A null or empty table, or a first cell equal to B(1534), throws.
                    if (Result == null || Result.Rows.Count == 0 || Result.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }
            return Entry;
        }

        // ALL SelectALL
        public static async Task<List<InvoicePayment>> InvoicePayment()
        {
            // Reads the default page with an empty search string.
            return DTO.InvoicePayment(await Utils.V(ErpWeb.Services.Models.InvoicePayment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<InvoicePayment>> InvoicePayment(int EntryID)
        {
            // The id is appended in invariant digits.
            return DTO.InvoicePayment(await Utils.V(global::A.OTWB.B(1692180) + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<InvoicePayment>> InvoicePayment(string ByColumn, string ByValue)
        {
            // ByColumn must parse as an int unless it lowercases to B(1525). ByValue is capped at
            // 100 characters unless it is that same sentinel, and it is quoted through
            // SingleQuotesExceptNull.
            if (ByColumn.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(ByColumn, out int x)) throw new Exception(global::A.OTWB.B(1573133));
            if(ByValue.ToLower() != global::A.OTWB.B(1525) && ByValue.Length > 100) throw new Exception(global::A.OTWB.B(1692295));
            return DTO.InvoicePayment(await Utils.V(global::A.OTWB.B(1692410) + ByColumn + global::A.OTWB.B(1560074) + SingleQuotesExceptNull(ByValue)));
        }
        public static async Task<List<InvoicePayment>> InvoicePayment(string SearchString, int PageNo, int PerPage)
        {
            return DTO.InvoicePayment(await Utils.V(ErpWeb.Services.Models.InvoicePayment.ALL(SearchString, PageNo, PerPage)));
        }
        public static async Task<List<InvoicePayment>> InvoicePayment(string SearchString, string OrderByColumn, int OrderDirection, int PageNo, int PerPage)
        {
            // Allows comma-separated identifiers, plain or bracketed and optionally dotted, e.g.
            // "a.[b c], d" passes and "a;" fails. A null column skips the check, and an empty
            // string matches.
            if (OrderByColumn != null && !Regex.IsMatch(OrderByColumn, @"^(\s*(\w+|\[[\w\s]+\])(\.(\w+|\[[\w\s]+\]))*\s*(,(?=.)|$))*$")) throw new Exception("Invalid order column.");
            // The column and the invariant direction digits are appended after the paged text from
            // ALL, separated by B pieces.
            return DTO.InvoicePayment(await Utils.V(ErpWeb.Services.Models.InvoicePayment.ALL(SearchString, PageNo, PerPage) + global::A.OTWB.B(1493668) + OrderByColumn + global::A.OTWB.B(1493675) + OrderDirection.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<InvoicePayment>> InvoicePayment(string SearchString, int PageNo, int PerPage, string OrderStr)
        {
            // The trailing text must pass IsFilterCondition before it is appended verbatim.
            if (!IsFilterCondition(OrderStr)) throw new Exception("Invalid filter");
            return DTO.InvoicePayment(await Utils.V(ErpWeb.Services.Models.InvoicePayment.ALL(SearchString, PageNo, PerPage) + OrderStr));
        }
    }
}
