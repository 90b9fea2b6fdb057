using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	public partial class RequestTemplateProvider_Search
	{
		#region C'Tor

		public RequestTemplateProvider_Search()
		{
		}
		#endregion //c'tor

        #if REPEAT // built in RequestTemplateProvider_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "uspSysData_Providers";
        #endif

        #region Properties (columns)

        private int? _EntryID_1;
		public int? EntryID_1
		{
			set { _EntryID_1 = value; }
			get { return _EntryID_1; }
		}
		private int? _EntryID_2;
		public int? EntryID_2
		{
			set { _EntryID_2 = value; }
			get { return _EntryID_2; }
		}
		private int? _RequestedBy_1;
		public int? RequestedBy_1
		{
			set { _RequestedBy_1 = value; }
			get { return _RequestedBy_1; }
		}
		private int? _RequestedBy_2;
		public int? RequestedBy_2
		{
			set { _RequestedBy_2 = value; }
			get { return _RequestedBy_2; }
		}
		private int? _RequestTemplateFK_1;
		public int? RequestTemplateFK_1
		{
			set { _RequestTemplateFK_1 = value; }
			get { return _RequestTemplateFK_1; }
		}
		private int? _RequestTemplateFK_2;
		public int? RequestTemplateFK_2
		{
			set { _RequestTemplateFK_2 = value; }
			get { return _RequestTemplateFK_2; }
		}
		private int? _ProviderFK_1;
		public int? ProviderFK_1
		{
			set { _ProviderFK_1 = value; }
			get { return _ProviderFK_1; }
		}
		private int? _ProviderFK_2;
		public int? ProviderFK_2
		{
			set { _ProviderFK_2 = value; }
			get { return _ProviderFK_2; }
		}
		private DateTime? _SentToProvider_1;
		public DateTime? SentToProvider_1
		{
			set { _SentToProvider_1 = value; }
			get { return _SentToProvider_1; }
		}
		private DateTime? _SentToProvider_2;
		#if REPEAT // built in RequestTemplateProvider_Search.Criteria.cs
		public DateTime? SentToProvider_2
		{
			set { _SentToProvider_2 = value; }
			get { return _SentToProvider_2; }
		}
		#endif
		private DateTime? _AcceptedByProvider_1;
		public DateTime? AcceptedByProvider_1
		{
			set { _AcceptedByProvider_1 = value; }
			get { return _AcceptedByProvider_1; }
		}
		private DateTime? _AcceptedByProvider_2;
		#if REPEAT // built in RequestTemplateProvider_Search.Criteria.cs
		public DateTime? AcceptedByProvider_2
		{
			set { _AcceptedByProvider_2 = value; }
			get { return _AcceptedByProvider_2; }
		}
		#endif
		private DateTime? _RequestCompleted_1;
		public DateTime? RequestCompleted_1
		{
			set { _RequestCompleted_1 = value; }
			get { return _RequestCompleted_1; }
		}
		private DateTime? _RequestCompleted_2;
		#if REPEAT // built in RequestTemplateProvider_Search.Criteria.cs
		public DateTime? RequestCompleted_2
		{
			set { _RequestCompleted_2 = value; }
			get { return _RequestCompleted_2; }
		}
		#endif

		#endregion //properties (columns)

        /// <summary>
        /// Search created from the above properties.
        /// </summary>
        /// <returns>the EXEC statement for the search procedure.</returns>
        #if REPEAT // built in RequestTemplateProvider_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + 
                (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) + "") + (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) + "") + (!RequestedBy_1.HasValue ? "" : ", @RequestedBy_1 = " + Utils.valNull(RequestedBy_1.ToString(), true) + "") + (!RequestedBy_2.HasValue ? "" : ", @RequestedBy_2 = " + Utils.valNull(RequestedBy_2.ToString(), true) + "") + (!RequestTemplateFK_1.HasValue ? "" : ", @RequestTemplateFK_1 = " + Utils.valNull(RequestTemplateFK_1.ToString(), true) + "") + (!RequestTemplateFK_2.HasValue ? "" : ", @RequestTemplateFK_2 = " + Utils.valNull(RequestTemplateFK_2.ToString(), true) + "") + (!ProviderFK_1.HasValue ? "" : ", @ProviderFK_1 = " + Utils.valNull(ProviderFK_1.ToString(), true) + "") + (!ProviderFK_2.HasValue ? "" : ", @ProviderFK_2 = " + Utils.valNull(ProviderFK_2.ToString(), true) + "") + (!SentToProvider_1.HasValue ? "" : ", @SentToProvider_1 = " + Utils.valNull(Utils.ToDateString(SentToProvider_1)) + "") + (!SentToProvider_2.HasValue ? "" : ", @SentToProvider_2 = " + Utils.valNull(Utils.ToDateString(SentToProvider_2)) + "") + (!AcceptedByProvider_1.HasValue ? "" : ", @AcceptedByProvider_1 = " + Utils.valNull(Utils.ToDateString(AcceptedByProvider_1)) + "") + (!AcceptedByProvider_2.HasValue ? "" : ", @AcceptedByProvider_2 = " + Utils.valNull(Utils.ToDateString(AcceptedByProvider_2)) + "") + (!RequestCompleted_1.HasValue ? "" : ", @RequestCompleted_1 = " + Utils.valNull(Utils.ToDateString(RequestCompleted_1)) + "") + (!RequestCompleted_2.HasValue ? "" : ", @RequestCompleted_2 = " + Utils.valNull(Utils.ToDateString(RequestCompleted_2)) + "");
        }
        #endif

    }
}
