using System;
using System.Web;
using System.Web.UI;
using System.Net.Http;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class SubscriptionSubscribers_Search
    {
        #if REPEAT // built in SubscriptionSubscribers_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "SubscriptionSubscribers";
        #endif

        #region Variables

        #if REPEAT // built in SubscriptionSubscribers_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? CustomerFK_1 { get; set; }
		public int? CustomerFK_2 { get; set; }
		public int? SubscriptionServiceFK_1 { get; set; }
		public int? SubscriptionServiceFK_2 { get; set; }
		public string SubscriptionLabel_1 { get; set; }
		public string SubscriptionLabel_2 { get; set; }
		public DateTime? DateStarted_1 { get; set; }
		public DateTime? DateStarted_2 { get; set; }
		public DateTime? DateStopped_1 { get; set; }
		public DateTime? DateStopped_2 { get; set; }
		public string Notes_1 { get; set; }
		public string Notes_2 { get; set; }
        #endif
        #endregion
        public string Search()
        {
            return  "exec " + SysDataSP + "_Search" + @"
 " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + @"
 ," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + @"
" + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + @"
" + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + @"
" + (!CustomerFK_1.HasValue ? "" : ",@CustomerFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_1.ToString(), true)) + @"
" + (!CustomerFK_2.HasValue ? "" : ",@CustomerFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_2.ToString(), true)) + @"
" + (!SubscriptionServiceFK_1.HasValue ? "" : ",@SubscriptionServiceFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(SubscriptionServiceFK_1.ToString(), true)) + @"
" + (!SubscriptionServiceFK_2.HasValue ? "" : ",@SubscriptionServiceFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(SubscriptionServiceFK_2.ToString(), true)) + @"
" + (SubscriptionLabel_1 == null ? "" : ",@SubscriptionLabel_1=" + ErpWeb.Services.MyCode.Utils.valNull(SubscriptionLabel_1)) + @"
" + (!DateStarted_1.HasValue ? "" : ",@DateStarted_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1))) + @"
" + (!DateStarted_2.HasValue ? "" : ",@DateStarted_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2))) + @"
" + (!DateStopped_1.HasValue ? "" : ",@DateStopped_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_1))) + @"
" + (!DateStopped_2.HasValue ? "" : ",@DateStopped_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_2))) + @"
" + (Notes_1 == null ? "" : ",@Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1));
        }
    }
}
