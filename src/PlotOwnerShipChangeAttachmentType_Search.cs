/*
 * Holds optional filter values for attachment-type lookups and turns them into one T-SQL EXEC
 * statement for spPlotOwnerShipChangeAttachmentTypes. Callers set the nullable properties, may
 * replace SysDataSP, then call Search. A filter left null adds nothing, so an untouched object
 * yields only the procedure name, the SysDataSP text and the user and session arguments.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Net.Http;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PlotOwnerShipChangeAttachmentType_Search
    {

        public PlotOwnerShipChangeAttachmentType_Search()
        {
        }

        /// <summary>
        /// Text placed right after the procedure name in Search; it stays spSysData unless a caller
        /// assigns another value before calling Search.
        /// </summary>
        private string _SysDataSP = "spSysData";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PlotOwnerShipChangeAttachmentTypeName_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsRequired_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PlotOwnerShipChangeAttachmentTypeName_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsRequired_2;

        public string SysDataSP
        {
            // The getter is private so only Search reads the value, and the Bind attribute on the
            // class keeps MVC model binding from filling it from a request.
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        public string Search()
        {
            // Missing session values fall back to "1", and the session ID goes through
            // SingleQuotesExceptNull. The name filter passes false as valNull's second argument,
            // unlike the number and flag filters. For example, with only EntryID_1 = 5 set, the
            // text ends with ", @EntryID_1 = " followed by valNull's rendering of "5".
            return "EXEC [spPlotOwnerShipChangeAttachmentTypes] " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") + (PlotOwnerShipChangeAttachmentTypeName_1 == null ? "" : ", @PlotOwnerShipChangeAttachmentTypeName = " + Utils.valNull(PlotOwnerShipChangeAttachmentTypeName_1, false)) + (!IsRequired_1.HasValue ? "" : ", @IsRequired_1 = " + Utils.valNull(IsRequired_1.ToString(), true));
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
        public string PlotOwnerShipChangeAttachmentTypeName_1 { get { return _PlotOwnerShipChangeAttachmentTypeName_1; } set { _PlotOwnerShipChangeAttachmentTypeName_1 = value; } }
    }
}
