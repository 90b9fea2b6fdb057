/*
 * Builds one command string from optional filters on taxable transactions. Search joins fragments
 * from OTWB.B with SysDataSP, the current session's user entry ID and session ID, and each filter
 * that has a value.
 */
using A;
using System.Diagnostics;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxableTransaction_Search
    {
        /// <summary>
        /// These backing fields are hidden from the debugger's variable views.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? entryId_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string taxableTransactionName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? entryId_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string taxableTransactionName_2;
        private string sqlSource = OTWB.B(615450);
        public TaxableTransaction_Search()
        {

        }
        /// <summary>
        /// SysDataSP is concatenated as it stands, so a null value adds nothing instead of
        /// throwing.
        /// </summary>
        public string Search()
        {
            // Each filter adds its fragment only when set. For example, EntryID_1 = 5 with the
            // others unset appends only OTWB.B(16669) plus valNull("5", true). An empty name is
            // still appended, because only null is skipped.
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                + (EntryID_1.HasValue ? OTWB.B(16669) + valNull(EntryID_1.ToString(), true) : "")
                + (!EntryID_2.HasValue ? "" : OTWB.B(16700) + valNull(EntryID_2.ToString(), true))
                + (TaxableTransactionName_1 == null ? "" : OTWB.B(615499) + valNull(TaxableTransactionName_1, false));
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string TaxableTransactionName_1 { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
