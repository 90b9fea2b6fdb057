/*
 * Builds the text of a stored-procedure call that searches billing rows, with an optional lower
 * and upper bound on each of six columns. Callers set the nullable bound properties, often through
 * MVC model binding, then call Search. Search reads the user entry ID and the session ID from
 * session state and appends one condition for each bound that has a value. The class only returns
 * the command string and runs nothing itself.
 */
using System.Globalization;
namespace ErpWeb.Services.Models
{
    using System.Diagnostics;
    using MyCode;
    using System.Runtime;
    using System.ComponentModel.DataAnnotations.Schema;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class MembershipNoncorporateBilling_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? entryid_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? entryid_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? membershipnoncorporatefk_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? membershipnoncorporatefk_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? amountdue_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? amountdue_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime? duedate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime? duedate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? currencyfk_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? currencyfk_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? billdetailsfk_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? billdetailsfk_2;
        /// <summary>
        /// Backing field for SysDataSP, whose value is placed straight after "exec". The Bind
        /// attribute excludes SysDataSP, so model binding never sets it from posted values; only
        /// code can change it.
        /// </summary>
        private string sysdatasp = "SYSDATA_SP";

        public MembershipNoncorporateBilling_Search()
        {
        }

        /// <summary>
        /// Output order is fixed: procedure name, literal 1, a quoted expression, the user entry
        /// ID, the session ID, then the filters, each prefixed " WHERE and". For example, with
        /// EntryID_1 = 5 and every other bound null, exactly one fragment, " WHERE and main.EntryID
        /// &gt;= " followed by valNull("5", true), follows the session ID. With no bounds set,
        /// nothing follows it.
        /// </summary>
        public string Search()
        {
            // Both session reads pass "0" as their second argument.
            return "exec " + SysDataSP + " 1,"
                    + "'if(1=0)p0.joincode=p0.entrycode'," 
                    + "" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
                    + "" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                    + (!EntryID_1.HasValue ? "" : " WHERE and main.EntryID >= " + MyCode.Utils.valNull(EntryID_1.ToString(), true) + "") 
                    + (!EntryID_2.HasValue ? "" : " WHERE and main.EntryID <= " + MyCode.Utils.valNull(EntryID_2.ToString(), true) + "") 
                    + (!MembershipNoncorporateFK_1.HasValue ? "" : " WHERE and main.MembershipNoncorporateFK >= " + MyCode.Utils.valNull(MembershipNoncorporateFK_1.ToString(), true)) 
                    + (!MembershipNoncorporateFK_2.HasValue ? "" : " WHERE and main.MembershipNoncorporateFK <= " + MyCode.Utils.valNull(MembershipNoncorporateFK_2.ToString(), true)) 
                    + (!AmountDue_1.HasValue ? "" : " WHERE and main.AmountDue >= " + MyCode.Utils.valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
                    + (!AmountDue_2.HasValue ? "" : " WHERE and main.AmountDue <= " + MyCode.Utils.valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
                    + (!DueDate_1.HasValue ? "" : " WHERE and main.DueDate >= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DueDate_1))) 
                    + (!DueDate_2.HasValue ? "" : " WHERE and main.DueDate <= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DueDate_2))) 
                    + (!CurrencyFK_1.HasValue ? "" : " WHERE and main.CurrencyFK >= " + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)) 
                    + (!CurrencyFK_2.HasValue ? "" : " WHERE and main.CurrencyFK <= " + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)) 
                    + (!BillDetailsFK_1.HasValue ? "" : " WHERE and main.BillDetailsFK >= " + MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true)) 
                    + (!BillDetailsFK_2.HasValue ? "" : " WHERE and main.BillDetailsFK <= " + MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true));
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal? AmountDue_1 { get; set; }
        /// <summary>
        /// Each column has a pair of bounds: the _1 property adds a "&gt;=" condition and the _2
        /// property adds a "&lt;=" condition. A null bound adds nothing, so either end of a range
        /// can be left open.
        /// </summary>
        public decimal? AmountDue_2 { get; set; }
        /// <summary>
        /// The amount bounds go through ToString with InvariantCulture, so a value of 12.5 is
        /// written as "12.5" even under a culture that uses a comma as its decimal separator.
        /// </summary>
        public int? BillDetailsFK_1 { get; set; }
        public int? BillDetailsFK_2 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        /// <summary>
        /// Date bounds are formatted by ToDateString and passed to valNull without the true flag,
        /// unlike the numeric bounds.
        /// </summary>
        public System.DateTime? DueDate_1 { get; set; }
        public System.DateTime? DueDate_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? MembershipNoncorporateFK_1 { get; set; }
        public int? MembershipNoncorporateFK_2 { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get { return sysdatasp; } set { sysdatasp = value; } }
    }
}
