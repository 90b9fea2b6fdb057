namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web;
    using System.Web.Mvc;
    using ErpWeb.Services.MyCode;
    using System.Dynamic;

    public partial class ApplicationProcessingAction_Search
    {
        #region Search Properties... 

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private System.Int32? _EntryID_1 = default(System.Int32?);
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private System.Int32? _EntryID_2 = default(System.Int32?);
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private System.Int32? _ApplicationTypeFK_1 = default(System.Int32?);
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private System.Int32? _ApplicationTypeFK_2 = default(System.Int32?);
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private System.Int32? _ProcessingActionFK_1 = default(System.Int32?);
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private System.Int32? _ProcessingActionFK_2 = default(System.Int32?);
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private System.Int32? _ParentFK_1 = default(System.Int32?);
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private System.Int32? _ParentFK_2 = default(System.Int32?);
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private System.Int32? _ActionBy_1 = default(System.Int32?);
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private System.Int32? _ActionBy_2 = default(System.Int32?);
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private String _ActionRequired_1 = default(String);
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private String _ActionRequired_2 = default(String);
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private System.Int32? _ExpectedDuration_1 = default(System.Int32?);
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private System.Int32? _ExpectedDuration_2 = default(System.Int32?);
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private System.Int32? _DurationUnit_1 = default(System.Int32?);
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private System.Int32? _DurationUnit_2 = default(System.Int32?);
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private String _SortOrder_1 = default(String);
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private String _SortOrder_2 = default(String);
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private Boolean? _IsRequired_1 = default(Boolean?);
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private Boolean? _IsRequired_2 = default(Boolean?);

        #endregion Search Properties

        #region Further Search Properties, Add your custom properties here...

        private string _SysDataSP = "cstGeneric";
        public ApplicationProcessingAction_Search() {  } // Constructor 
        #if REPEAT // built in ApplicationProcessingAction_Search.Criteria.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #endregion Search Properties

        #region SQL Clause Generation...

        #if REPEAT // built in ApplicationProcessingAction_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " '[ApplicationProcessingAction_GET_DATASET]'" +
                                                        ",'1=1'" +
                                                        ",@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                                                        ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                                                        (!EntryID_1.HasValue ? "" : (",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))) +
                                                        (!EntryID_2.HasValue ? "" : (",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))) +
                                                        (!ApplicationTypeFK_1.HasValue ? "" : (",@ApplicationTypeFK_1 = " + Utils.valNull(ApplicationTypeFK_1.ToString(), true))) +
                                                        (!ApplicationTypeFK_2.HasValue ? "" : (",@ApplicationTypeFK_2 = " + Utils.valNull(ApplicationTypeFK_2.ToString(), true))) +
                                                        (!ProcessingActionFK_1.HasValue ? "" : (",@ProcessingActionFK_1 = " + Utils.valNull(ProcessingActionFK_1.ToString(), true))) +
                                                        (!ProcessingActionFK_2.HasValue ? "" : (",@ProcessingActionFK_2 = " + Utils.valNull(ProcessingActionFK_2.ToString(), true))) +
                                                        (!ParentFK_1.HasValue ? "" : (",@ParentFK_1 = " + Utils.valNull(ParentFK_1.ToString(), true))) +
                                                        (!ParentFK_2.HasValue ? "" : (",@ParentFK_2 = " + Utils.valNull(ParentFK_2.ToString(), true))) +
                                                        (!ActionBy_1.HasValue ? "" : (",@ActionBy_1 = " + Utils.valNull(ActionBy_1.ToString(), true))) +
                                                        (!ActionBy_2.HasValue ? "" : (",@ActionBy_2 = " + Utils.valNull(ActionBy_2.ToString(), true))) +
                                                        (ActionRequired_1 == null ? "" : (",@ActionRequired_1 = " + Utils.valNull(ActionRequired_1, false))) +
                                                        (!ExpectedDuration_1.HasValue ? "" : (",@ExpectedDuration_1 = " + Utils.valNull(ExpectedDuration_1.ToString(), true))) +
                                                        (!ExpectedDuration_2.HasValue ? "" : (",@ExpectedDuration_2 = " + Utils.valNull(ExpectedDuration_2.ToString(), true))) +
                                                        (!DurationUnit_1.HasValue ? "" : (",@DurationUnit_1 = " + Utils.valNull(DurationUnit_1.ToString(), true))) +
                                                        (!DurationUnit_2.HasValue ? "" : (",@DurationUnit_2 = " + Utils.valNull(DurationUnit_2.ToString(), true))) +
                                                        (SortOrder_1 == null ? "" : (",@SortOrder_1 = " + Utils.valNull(SortOrder_1, false))) +
                                                        (!IsRequired_1.HasValue ? "" : (",@IsRequired_1 = " + Utils.valNull(IsRequired_1.ToString(), true)));
        }
        #endif

        #endregion
    }
}
