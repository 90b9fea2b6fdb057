/*
 * Builds the text of a SQL Server exec call for a search procedure named from SysDataSP plus
 * "_Search", passing the session user and session ID positionally, then a named parameter for each
 * filter that is set.
 */
using System.Web;
using System.Web.UI;
using System.Net.Http;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so request data cannot change which procedure is called.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class SubscriptionServiceFeatures_Search
    {
        /// <summary>
        /// The getter is private, so only Search reads this; the default yields
        /// "SubscriptionServiceFeatures_Search".
        /// </summary>
        public string SysDataSP { private get; set; } = "SubscriptionServiceFeatures";

        #region Variables

        /// <summary>
        /// Each nullable filter is emitted only when it has a value, so unset ones fall to the
        /// procedure's defaults.
        /// </summary>
        public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? SubscriptionServiceFK_1 { get; set; }
		public int? SubscriptionServiceFK_2 { get; set; }
		public int? SubscriptionFeaturesFK_1 { get; set; }
		public int? SubscriptionFeaturesFK_2 { get; set; }
		/// <summary>
		/// String filters are skipped only when null; an empty string still adds its parameter.
		/// </summary>
		public string ConfigMinValue_1 { get; set; }
		public string ConfigMinValue_2 { get; set; }
		public string ConfigMaxValue_1 { get; set; }
		public string ConfigMaxValue_2 { get; set; }
		public string Notes_1 { get; set; }
		public string Notes_2 { get; set; }
        #endregion
        public string Search()
        {
            // With only EntryID_1 = 5 set, the text ends ",@EntryID_1=" followed by valNull("5",
            // true); each session value is requested with "-1" as its fallback.
            return  "exec " + SysDataSP + "_Search" + @"
 " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + @"
 ," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + @"
" + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + @"
" + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + @"
" + (!SubscriptionServiceFK_1.HasValue ? "" : ",@SubscriptionServiceFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(SubscriptionServiceFK_1.ToString(), true)) + @"
" + (!SubscriptionServiceFK_2.HasValue ? "" : ",@SubscriptionServiceFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(SubscriptionServiceFK_2.ToString(), true)) + @"
" + (!SubscriptionFeaturesFK_1.HasValue ? "" : ",@SubscriptionFeaturesFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(SubscriptionFeaturesFK_1.ToString(), true)) + @"
" + (!SubscriptionFeaturesFK_2.HasValue ? "" : ",@SubscriptionFeaturesFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(SubscriptionFeaturesFK_2.ToString(), true)) + @"
" + (ConfigMinValue_1 == null ? "" : ",@ConfigMinValue_1=" + ErpWeb.Services.MyCode.Utils.valNull(ConfigMinValue_1)) + @"
" + (ConfigMaxValue_1 == null ? "" : ",@ConfigMaxValue_1=" + ErpWeb.Services.MyCode.Utils.valNull(ConfigMaxValue_1)) + @"
" + (Notes_1 == null ? "" : ",@Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1));
        }
    }
}
