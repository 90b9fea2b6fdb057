namespace ErpWeb.Services.Models {
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Dynamic;
    using System.Net.Http;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using ErpWeb.Services.MyCode;
    using ErpWeb.Services.Models;

    
    public partial class GLTransRecurring_Search {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _EntryID_1;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _GLTransFK_1;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _FrequencyFK_1;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _StartDate_1;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _StopDate_1;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _LastPostedDate_1;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _EntryID_2;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _GLTransFK_2;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _FrequencyFK_2;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _StartDate_2;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _StopDate_2;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _LastPostedDate_2;
        
        private string _SelectSQLText => @"EXEC " + SysDataSP + @" @Model='GLTransRecurring' ";
        
        public GLTransRecurring_Search() {
        }
        
        #if REPEAT // built in GLTransRecurring_Search.Criteria.cs
        public string Search() {
            return 
            " EXEC "+ SysDataSP + " @Model='GLTransRecurring'" +
            ", @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +

                (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + "") +
                (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + "") +
                (!GLTransFK_1.HasValue ? "" : ", @GLTransFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(GLTransFK_1.ToString(), true) + "") +
                (!GLTransFK_2.HasValue ? "" : ", @GLTransFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(GLTransFK_2.ToString(), true) + "") +
                (!FrequencyFK_1.HasValue ? "" : ", @FrequencyFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(FrequencyFK_1.ToString(), true) + "") +
                (!FrequencyFK_2.HasValue ? "" : ", @FrequencyFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(FrequencyFK_2.ToString(), true) + "") +
                (!StartDate_1.HasValue ? "" : ", @StartDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_1))) +
                (!StartDate_2.HasValue ? "" : ", @StartDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_2))) +
                (!StopDate_1.HasValue ? "" : ", @StopDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StopDate_1))) +
                (!StopDate_2.HasValue ? "" : ", @StopDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StopDate_2))) +
                (!LastPostedDate_1.HasValue ? "" : ", @LastPostedDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LastPostedDate_1))) +
                (!LastPostedDate_2.HasValue ? "" : ", @LastPostedDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LastPostedDate_2)));

        }
        #endif
    }
}
