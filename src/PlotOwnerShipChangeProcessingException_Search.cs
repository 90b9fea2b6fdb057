namespace ErpWeb.Services.Models
{   
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using System.Web;
    using Newtonsoft.Json;
    using ErpWeb.Services.MyCode;

    public partial class PlotOwnerShipChangeProcessingException_Search
    {
        public PlotOwnerShipChangeProcessingException_Search()
        { }

        #if REPEAT // built in PlotOwnerShipChangeProcessingException_Search.Criteria.cs
        private string _SysDataSP = "spSysData2";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in PlotOwnerShipChangeProcessingException_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @SysAction='PlotOwnerShipChangeProcessingException_SEARCH', @SysUser='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', @SysSession='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + "'" +
                (EntryID_1.HasValue ? ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
                (PlotOwnerShipChangeFK_1.HasValue ? ", @PlotOwnerShipChangeFK_1=" + MyCode.Utils.valNull(PlotOwnerShipChangeFK_1.ToString(), true) : "") +
                (PlotOwnerShipChangeFK_2.HasValue ? ", @PlotOwnerShipChangeFK_2=" + MyCode.Utils.valNull(PlotOwnerShipChangeFK_2.ToString(), true) : "") +
                (ExceptionTypeFK_1.HasValue ? ", @ExceptionTypeFK_1=" + MyCode.Utils.valNull(ExceptionTypeFK_1.ToString(), true) : "") +
                (ExceptionTypeFK_2.HasValue ? ", @ExceptionTypeFK_2=" + MyCode.Utils.valNull(ExceptionTypeFK_2.ToString(), true) : "") +
                (DateRaised_1.HasValue ? ", @DateRaised_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRaised_1)) : "") +
                (DateRaised_2.HasValue ? ", @DateRaised_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRaised_2)) : "") +
                (DateResolved_1.HasValue ? ", @DateResolved_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateResolved_1)) : "") +
                (DateResolved_2.HasValue ? ", @DateResolved_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateResolved_2)) : "") +
                (ExceptionNotes_1 != null ? ", @ExceptionNotes_1=" + MyCode.Utils.valNull(ExceptionNotes_1, false) : "") +
                (ResolutionNotes_1 != null ? ", @ResolutionNotes_1=" + MyCode.Utils.valNull(ResolutionNotes_1, false) : "") +
             "";
        }
        #endif

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _PlotOwnerShipChangeFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _PlotOwnerShipChangeFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ExceptionTypeFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ExceptionTypeFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _DateRaised_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _DateRaised_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _DateResolved_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _DateResolved_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ExceptionNotes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ResolutionNotes_1;
    }

}
