using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	public partial class WsRmtFirsPmtIn_Search
	{
		public WsRmtFirsPmtIn_Search() { }

		private string _SysDataSP = "WS_RMTFIRSPMTINS";

		#if REPEAT // built in WsRmtFirsPmtIn_Search.Criteria.cs
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif

		/// <summary>
		/// Search.
		/// </summary>
		/// <returns></returns>
		public string Search()
		{
			return "exec " + SysDataSP + "_S " +
				Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + "," +
				"" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) +
				(EntryID_1 == null ? "" : " , @EntryID_1 = " + Utils.valNull(EntryID_1.ToString() , true)) +
				(EntryID_2 == null ? "" : " , @EntryID_2 = " + Utils.valNull(EntryID_2.ToString() , true)) +
				(WsRmtFirsPmtHdrFK_1 == null ? "" : " , @WsRmtFirsPmtHdrFK_1 = " + Utils.valNull(WsRmtFirsPmtHdrFK_1.ToString() , true)) +
				(WsRmtFirsPmtHdrFK_2 == null ? "" : " , @WsRmtFirsPmtHdrFK_2 = " + Utils.valNull(WsRmtFirsPmtHdrFK_2.ToString() , true)) +
				(MerchantId_1 == null ? "" : " , @MerchantId_1 = " + Utils.valNull(MerchantId_1)) +
				(ServiceTypeId_1 == null ? "" : " , @ServiceTypeId_1 = " + Utils.valNull(ServiceTypeId_1)) +
				(Amount_1 == null ? "" : " , @Amount_1 = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "" , true)) +
				(Amount_2 == null ? "" : " , @Amount_2 = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "" , true)) +
				(OrderId_1 == null ? "" : " , @OrderId_1 = " + Utils.valNull(OrderId_1)) +
				(PayerName_1 == null ? "" : " , @PayerName_1 = " + Utils.valNull(PayerName_1)) +
				(PayerEmail_1 == null ? "" : " , @PayerEmail_1 = " + Utils.valNull(PayerEmail_1)) +
				(PayerPhone_1 == null ? "" : " , @PayerPhone_1 = " + Utils.valNull(PayerPhone_1?.ToString(CultureInfo.InvariantCulture) ?? "" , true)) +
				(PayerPhone_2 == null ? "" : " , @PayerPhone_2 = " + Utils.valNull(PayerPhone_2?.ToString(CultureInfo.InvariantCulture) ?? "" , true)) +
				(Description_1 == null ? "" : " , @Description_1 = " + Utils.valNull(Description_1)) +
				(Tin_1 == null ? "" : " , @Tin_1 = " + Utils.valNull(Tin_1?.ToString(CultureInfo.InvariantCulture) ?? "" , true)) +
				(Tin_2 == null ? "" : " , @Tin_2 = " + Utils.valNull(Tin_2?.ToString(CultureInfo.InvariantCulture) ?? "" , true)) +
				(TaxPeriod_1 == null ? "" : " , @TaxPeriod_1 = " + Utils.valNull(TaxPeriod_1.ToDateString())) +
				(TaxPeriod_2 == null ? "" : " , @TaxPeriod_2 = " + Utils.valNull(TaxPeriod_2.ToDateString())) +
				(ContractDate_1 == null ? "" : " , @ContractDate_1 = " + Utils.valNull(ContractDate_1.ToDateString())) +
				(ContractDate_2 == null ? "" : " , @ContractDate_2 = " + Utils.valNull(ContractDate_2.ToDateString())) +
				(StatusCode_1 == null ? "" : " , @StatusCode_1 = " + Utils.valNull(StatusCode_1)) +
				(RRR_1 == null ? "" : " , @RRR_1 = " + Utils.valNull(RRR_1)) +
				(status_1 == null ? "" : " , @status_1 = " + Utils.valNull(status_1)) +
				(PaymentRef_1 == null ? "" : " , @PaymentRef_1 = " + Utils.valNull(PaymentRef_1)) +
				(NotificationRef_1 == null ? "" : " , @NotificationRef_1 = " + Utils.valNull(NotificationRef_1)) +
				(CustomerBankAccountFK_1 == null ? "" : " , @CustomerBankAccountFK_1 = " + Utils.valNull(CustomerBankAccountFK_1.ToString() , true)) +
				(CustomerBankAccountFK_2 == null ? "" : " , @CustomerBankAccountFK_2 = " + Utils.valNull(CustomerBankAccountFK_2.ToString() , true)) +
				"";
		}
		// --------------------------------------------------
		
		#if REPEAT // built in WsRmtFirsPmtIn_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? WsRmtFirsPmtHdrFK_1 { get; set; }
		public int? WsRmtFirsPmtHdrFK_2 { get; set; }
		public string MerchantId_1 { get; set; }
		public string ServiceTypeId_1 { get; set; }
		public decimal? Amount_1 { get; set; }
		public decimal? Amount_2 { get; set; }
		public string OrderId_1 { get; set; }
		public string PayerName_1 { get; set; }
		public string PayerEmail_1 { get; set; }
		public decimal? PayerPhone_1 { get; set; }
		public decimal? PayerPhone_2 { get; set; }
		public string Description_1 { get; set; }
		public decimal? Tin_1 { get; set; }
		public decimal? Tin_2 { get; set; }
		public DateTime? TaxPeriod_1 { get; set; }
		public DateTime? TaxPeriod_2 { get; set; }
		public DateTime? ContractDate_1 { get; set; }
		public DateTime? ContractDate_2 { get; set; }
		public string StatusCode_1 { get; set; }
		public string RRR_1 { get; set; }
		public string status_1 { get; set; }
		public string PaymentRef_1 { get; set; }
		public string NotificationRef_1 { get; set; }
		public int? CustomerBankAccountFK_1 { get; set; }
		public int? CustomerBankAccountFK_2 { get; set; }
		#endif
	}
}
