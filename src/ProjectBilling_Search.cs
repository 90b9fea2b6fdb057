/*
 * Builds SQL select text for project-billing searches: a fixed filter on the session's UserEntryID
 * and SessionID, then optional inclusive range conditions on EntryID, ProjectFK and BillHeaderFK.
 * Each range has a lower (_1) and an upper (_2) bound kept in a debugger-hidden backing field. The
 * text is built each time Search is called, from whichever bounds are set at that moment.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using ErpWeb.Services.Controllers;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ProjectBilling_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ProjectFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ProjectFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BillHeaderFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BillHeaderFK_2;

        /// <summary>
        /// This is the source placed after FROM. Outside code can set it but not read it, and the
        /// Bind exclusion stops request binding from changing it.
        /// </summary>
        private string _SysDataSP = "spA_ProjectBilling";
        public ProjectBilling_Search()
        {
        }
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        /// <summary>
        /// Conditions are appended in a fixed order and joined with And, so every set bound must
        /// hold at once. ProjectFK_1 = 3 with ProjectFK_2 = 3 narrows the result to ProjectFK 3,
        /// while a lower bound above the upper bound leaves no row that can match.
        /// </summary>
        public string Search()
        {
            return "select * from " + this.SysDataSP + " where UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " and SessionID= " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
                + (EntryID_1.HasValue ? " And EntryID >= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? " And EntryID <= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                + (ProjectFK_1.HasValue ? " And ProjectFK >= " + ErpWeb.Services.MyCode.Utils.valNull(ProjectFK_1.ToString(), true) : "")
                + (ProjectFK_2.HasValue ? " And ProjectFK <= " + ErpWeb.Services.MyCode.Utils.valNull(ProjectFK_2.ToString(), true) : "")
                + (BillHeaderFK_1.HasValue ? " And BillHeaderFK >= " + ErpWeb.Services.MyCode.Utils.valNull(BillHeaderFK_1.ToString(), true) : "")
                + (BillHeaderFK_2.HasValue ? " And BillHeaderFK <= " + ErpWeb.Services.MyCode.Utils.valNull(BillHeaderFK_2.ToString(), true) : "");

        }



        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? BillHeaderFK_1 { get { return _BillHeaderFK_1; } set { _BillHeaderFK_1 = value; } }
        public int? BillHeaderFK_2 { get { return _BillHeaderFK_2; } set { _BillHeaderFK_2 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        /// <summary>
        /// Zero is a valid bound, because only HasValue decides whether a condition is added.
        /// </summary>
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public int? ProjectFK_1 { get { return _ProjectFK_1; } set { _ProjectFK_1 = value; } }
        public int? ProjectFK_2 { get { return _ProjectFK_2; } set { _ProjectFK_2 = value; } }
    }
}
