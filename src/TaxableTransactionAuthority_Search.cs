/*
 * Holds optional filter values for a taxable-transaction-authority search and turns them into one
 * string through Search. Search joins the pieces returned by A.OTWB.B with SysDataSP, the current
 * user and session IDs read from session state, and one clause for each filter that is set, in a
 * fixed order. The Bind attribute keeps MVC model binding from filling SysDataSP from a request,
 * so callers must set it in code before calling Search.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Security.Policy;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Data.SqlClient;



namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxableTransactionAuthority_Search
    {
        // ——— Properties Models
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?         _EntryID_1;
        /// <summary>
        /// Each filter field is nullable, and null means the filter is left out of the string that
        /// Search builds.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?         _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?         _TaxableTransactionFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?         _TaxableTransactionFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?         _TaxAuthorityFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?         _TaxAuthorityFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string       _ReportingFormUrl_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string       _ReportingFormUrl_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string       _Notes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string       _Notes_2;

        private string _AppName = global::A.OTWB.B(616076);

        /// <summary>
        /// Search changes no state on the object. It reads session state each time it is called, so
        /// the same filter values produce a different string for a different user or session.
        /// </summary>
        public string Search()
        {
            // A null filter adds an empty string, so only filters that are set appear, always in
            // this order. For example, with EntryID_1 = 5 and every other filter null, the result
            // is the fixed prefix, SysDataSP and the two session values, then B(16669) followed by
            // valNull("5", true). Integer filters pass true to valNull and text filters pass
            // false, so each kind goes through its own handling in valNull.
            return global::A.OTWB.B(5722)
                      + SysDataSP
                      + global::A.OTWB.B(16373)
                      + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) 
                      + global::A.OTWB.B(16392)
                      + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                      + (EntryID_1 == null ? "" :
                        global::A.OTWB.B(16669) + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                      + (EntryID_2 == null ? "" :
                        global::A.OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                      + (TaxableTransactionFK_1 == null ? "" :
                        global::A.OTWB.B(616143) + MyCode.Utils.valNull(TaxableTransactionFK_1.ToString(), true))
                      + (TaxableTransactionFK_2 == null ? "" :
                        global::A.OTWB.B(616200) + MyCode.Utils.valNull(TaxableTransactionFK_2.ToString(), true))
                      + (TaxAuthorityFK_1 == null ? "" :
                        global::A.OTWB.B(237195) + MyCode.Utils.valNull(TaxAuthorityFK_1.ToString(), true))
                      + (TaxAuthorityFK_2 == null ? "" :
                        global::A.OTWB.B(237240) + MyCode.Utils.valNull(TaxAuthorityFK_2.ToString(), true))
                      + (ReportingFormUrl_1 == null ? "" :
                        global::A.OTWB.B(616257) + MyCode.Utils.valNull(ReportingFormUrl_1, false))
                      + (Notes_1 == null ? "" :
                        global::A.OTWB.B(17503) + MyCode.Utils.valNull(Notes_1, false));
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        /// <summary>
        /// These properties only pass values to and from their backing fields. Any value, including
        /// a negative or empty one, reaches Search without checks.
        /// </summary>
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public string Notes_1 { get { return _Notes_1; } set { _Notes_1 = value; } }
        public string ReportingFormUrl_1 { get { return _ReportingFormUrl_1; } set { _ReportingFormUrl_1 = value; } }
        public int? TaxAuthorityFK_1 { get { return _TaxAuthorityFK_1; } set { _TaxAuthorityFK_1 = value; } }
        public int? TaxAuthorityFK_2 { get { return _TaxAuthorityFK_2; } set { _TaxAuthorityFK_2 = value; } }
        public int? TaxableTransactionFK_1 { get { return _TaxableTransactionFK_1; } set { _TaxableTransactionFK_1 = value; } }
        public int? TaxableTransactionFK_2 { get { return _TaxableTransactionFK_2; } set { _TaxableTransactionFK_2 = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
