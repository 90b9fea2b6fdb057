using System.Globalization;
using System;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;

namespace ErpWeb.Services.Models
{
    /// <summary>
	/// Auto-generated search Model for WsElvedorPayTrans
	/// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsElvedorPayTrans_Search
    {
        #pragma warning disable 1591

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public int? WsElvedorPayMerchantFK_1 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public int? PayingCustomerFK_1 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public string TransRef_1 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public decimal? TransAmount_1 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public int? CurrencyFK_1 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public DateTime? TransDate_1 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public int? PaymentMethodFK_1 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public string PaymentStatus_1 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public DateTime? LastStatusCheckDate_1 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public string Narration_1 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public string Display_1 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public string PaymentStatusRef_1 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public string ResponseDescription_1 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public string ResponseCode_1 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public int? EntryID_2 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public int? WsElvedorPayMerchantFK_2 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public int? PayingCustomerFK_2 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public string TransRef_2 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public decimal? TransAmount_2 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public int? CurrencyFK_2 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public DateTime? TransDate_2 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public int? PaymentMethodFK_2 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public string PaymentStatus_2 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public DateTime? LastStatusCheckDate_2 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public string Narration_2 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public string Display_2 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public string PaymentStatusRef_2 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public string ResponseDescription_2 { get; set; }
		#endif

		#if REPEAT // built in WsElvedorPayTrans_Search.Criteria.cs
		public string ResponseCode_2 { get; set; }
		#endif

        public WsElvedorPayTrans_Search(){}

		private string sysDataSP = "Ws_ElvedorPaySvc_GetRows";

		/// <summary>
		/// @sys_data procedure
		/// </summary>
		public string SysDataSP
		{
			private get
			{
				return sysDataSP;
			}
			set
			{
				sysDataSP = value;
			}
		}

	    public string Search()
		{
            string SQL = "exec " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID,"") + "',"
				+ "@SessionID='" + Utils.GetSessionValue(Sessions.SessionID,"") + "'"
				+ (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
				+ (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
				+ (!WsElvedorPayMerchantFK_1.HasValue ? "" : ",@WsElvedorPayMerchantFK_1=" + Utils.valNull(WsElvedorPayMerchantFK_1.ToString(), true))
				+ (!WsElvedorPayMerchantFK_2.HasValue ? "" : ",@WsElvedorPayMerchantFK_2=" + Utils.valNull(WsElvedorPayMerchantFK_2.ToString(), true))
				+ (!PayingCustomerFK_1.HasValue ? "" : ",@PayingCustomerFK_1=" + Utils.valNull(PayingCustomerFK_1.ToString(), true))
				+ (!PayingCustomerFK_2.HasValue ? "" : ",@PayingCustomerFK_2=" + Utils.valNull(PayingCustomerFK_2.ToString(), true))
				+ (TransRef_1 == null ? "" : ",@TransRef_1=" + Utils.valNull(TransRef_1, false))
				+ (!TransAmount_1.HasValue ? "" : ",@TransAmount_1=" + Utils.valNull(TransAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (!TransAmount_2.HasValue ? "" : ",@TransAmount_2=" + Utils.valNull(TransAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (!CurrencyFK_1.HasValue ? "" : ",@CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true))
				+ (!CurrencyFK_2.HasValue ? "" : ",@CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true))
				+ (!TransDate_1.HasValue ? "" : ",@TransDate_1=" + Utils.valNull(Utils.ToDateString(TransDate_1)))
				+ (!TransDate_2.HasValue ? "" : ",@TransDate_2=" + Utils.valNull(Utils.ToDateString(TransDate_2)))
				+ (!PaymentMethodFK_1.HasValue ? "" : ",@PaymentMethodFK_1=" + Utils.valNull(PaymentMethodFK_1.ToString(), true))
				+ (!PaymentMethodFK_2.HasValue ? "" : ",@PaymentMethodFK_2=" + Utils.valNull(PaymentMethodFK_2.ToString(), true))
				+ (PaymentStatus_1 == null ? "" : ",@PaymentStatus_1=" + Utils.valNull(PaymentStatus_1, false))
				+ (!LastStatusCheckDate_1.HasValue ? "" : ",@LastStatusCheckDate_1=" + Utils.valNull(Utils.ToDateString(LastStatusCheckDate_1)))
				+ (!LastStatusCheckDate_2.HasValue ? "" : ",@LastStatusCheckDate_2=" + Utils.valNull(Utils.ToDateString(LastStatusCheckDate_2)))
				+ (Narration_1 == null ? "" : ",@Narration_1=" + Utils.valNull(Narration_1, false))
				+ (Display_1 == null ? "" : ",@Display_1=" + Utils.valNull(Display_1, false))
				+ (PaymentStatusRef_1 == null ? "" : ",@PaymentStatusRef_1=" + Utils.valNull(PaymentStatusRef_1, false))
				+ (ResponseDescription_1 == null ? "" : ",@ResponseDescription_1=" + Utils.valNull(ResponseDescription_1, false))
				+ (ResponseCode_1 == null ? "" : ",@ResponseCode_1=" + Utils.valNull(ResponseCode_1, false))
				;       
            return SQL;
		}
      #pragma warning restore 1591
    }
}
