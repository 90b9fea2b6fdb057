using ErpWeb.Services.MyCode;
using System;
using System.Diagnostics;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class VesselOwnershipAppnProcessingException_Search
    {
        #region Model - Search
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _VesselOwnershipAppnFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _VesselOwnershipAppnFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ExceptionTypeFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ExceptionTypeFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateRaised_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateRaised_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateResolved_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateResolved_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ExceptionNotes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ResolutionNotes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _OrderBy;
        private string _DefaultSysDataSP = "VesselOwnershipAppnProcessingException";
        //
        // Summary:
        //     DefaultSysDataSP
        #if REPEAT // built in VesselOwnershipAppnProcessingException_Search.Criteria.cs
        public string SysDataSP { private get { return _DefaultSysDataSP; } set { _DefaultSysDataSP = value; } }
        #endif
        #endregion
        #region Partial methods
        //
        // Summary:
        //     Search
        //
        // Returns:
        //     -
        public string Search()
        {
            return "EXEC [dbo].[" + SysDataSP + "] " +
                "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@UserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ((this.EntryID_1.HasValue) ? ", @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true) : "") +
                ((this.EntryID_2.HasValue) ? ", @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true) : "") +
                ((this.VesselOwnershipAppnFK_1.HasValue) ? ", @VesselOwnershipAppnFK_1 = " + Utils.valNull(this.VesselOwnershipAppnFK_1.ToString(), true) : "") +
                ((this.VesselOwnershipAppnFK_2.HasValue) ? ", @VesselOwnershipAppnFK_2 = " + Utils.valNull(this.VesselOwnershipAppnFK_2.ToString(), true) : "") +
                ((this.ExceptionTypeFK_1.HasValue) ? ", @ExceptionTypeFK_1 = " + Utils.valNull(this.ExceptionTypeFK_1.ToString(), true) : "") +
                ((this.ExceptionTypeFK_2.HasValue) ? ", @ExceptionTypeFK_2 = " + Utils.valNull(this.ExceptionTypeFK_2.ToString(), true) : "") +
                ((this.DateRaised_1.HasValue) ? ", @DateRaised_1 = " + Utils.valNull(Utils.ToDateString(this.DateRaised_1)) : "") +
                ((this.DateRaised_2.HasValue) ? ", @DateRaised_2 = " + Utils.valNull(Utils.ToDateString(this.DateRaised_2)) : "") +
                ((this.DateResolved_1.HasValue) ? ", @DateResolved_1 = " + Utils.valNull(Utils.ToDateString(this.DateResolved_1)) : "") +
                ((this.DateResolved_2.HasValue) ? ", @DateResolved_2 = " + Utils.valNull(Utils.ToDateString(this.DateResolved_2)) : "") +
                ((!(this.ExceptionNotes_1 == null)) ? ", @ExceptionNotes_1 = " + Utils.valNull((this.ExceptionNotes_1)) : "") +
                ((!(this.ResolutionNotes_1 == null)) ? ", @ResolutionNotes_1 = " + Utils.valNull((this.ResolutionNotes_1)) : "")
                ;
        }
        #endregion
    }
}
