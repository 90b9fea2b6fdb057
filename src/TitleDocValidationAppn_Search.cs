namespace ErpWeb.Services.Models
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using ErpWeb.Services.MyCode;
	using ErpWeb.Services.Models;
	

    public partial class TitleDocValidationAppn_Search 
    {
        public TitleDocValidationAppn_Search()
        {
        }

        #if REPEAT // built in TitleDocValidationAppn_Search.Criteria.cs
        private string _SysDataSP = "asp_Data";
        #endif

        #if REPEAT // built in TitleDocValidationAppn_Search.Criteria.cs
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif
        


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AddressLocationFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AddressLocationFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ApplicantFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ApplicantFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateSubmitted_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateSubmitted_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateCompleted_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateCompleted_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BillDetailsFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BillDetailsFK_2;

 		public string Search()
        {
            var search =
                "EXEC " + SysDataSP + " " +
                " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
		        (EntryID_1.HasValue ? " ,@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
					(EntryID_2.HasValue ? " ,@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
					(AddressLocationFK_1.HasValue ? " ,@AddressLocationFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_1.ToString(), true) : "") +
					(AddressLocationFK_2.HasValue ? " ,@AddressLocationFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_2.ToString(), true) : "") +
					(ApplicantFK_1.HasValue ? " ,@ApplicantFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ApplicantFK_1.ToString(), true) : "") +
					(ApplicantFK_2.HasValue ? " ,@ApplicantFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ApplicantFK_2.ToString(), true) : "") +
					(DateSubmitted_1.HasValue ? " ,@DateSubmitted_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateSubmitted_1)) : "") +
					(DateSubmitted_2.HasValue ? " ,@DateSubmitted_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateSubmitted_2)) : "") +
					(DateCompleted_1.HasValue ? " ,@DateCompleted_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_1)) : "") +
					(DateCompleted_2.HasValue ? " ,@DateCompleted_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_2)) : "") +
					(BillDetailsFK_1.HasValue ? " ,@BillDetailsFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true) : "") +
					(BillDetailsFK_2.HasValue ? " ,@BillDetailsFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true) : "");
            return search;
	    }
    }
}
