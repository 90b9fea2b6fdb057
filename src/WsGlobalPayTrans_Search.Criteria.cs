using System.Globalization;
namespace ErpWeb.Services.Models
{
	using System;
	using ErpWeb.Services.MyCode;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsGlobalPayTrans_Search
	{
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> EntryID_1 { get; set; }
		[Display(Name = "WsGlobalPayMerchantFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> WsGlobalPayMerchantFK_1 { get; set; }
		[Display(Name = "PayingCustomerFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> PayingCustomerFK_1 { get; set; }
		[Display(Name = "TransRef")]
		[MaxLength(50)]
		public string TransRef_1 { get; set; }
		[Display(Name = "TransAmount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public Nullable<decimal> TransAmount_1 { get; set; }
		[Display(Name = "CurrencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> CurrencyFK_1 { get; set; }
		[Display(Name = "TransDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public Nullable<System.DateTime> TransDate_1 { get; set; }
		[Display(Name = "PaymentMethodFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> PaymentMethodFK_1 { get; set; }
		[Display(Name = "PaymentStatus")]
		[MaxLength(150)]
		public string PaymentStatus_1 { get; set; }
		[Display(Name = "LastStatusCheckDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public Nullable<System.DateTime> LastStatusCheckDate_1 { get; set; }
		[Display(Name = "Narration")]
		[MaxLength(50)]
		public string Narration_1 { get; set; }
		[Display(Name = "PaymentStatusRef")]
		[MaxLength(150)]
		public string PaymentStatusRef_1 { get; set; }
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> EntryID_2 { get; set; }
		[Display(Name = "WsGlobalPayMerchantFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "WsGlobalPayMerchantFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> WsGlobalPayMerchantFK_2 { get; set; }
		[Display(Name = "PayingCustomerFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PayingCustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> PayingCustomerFK_2 { get; set; }
		[Display(Name = "TransRef")]
		[MaxLength(50)]
		public string TransRef_2 { get; set; }
		[Display(Name = "TransAmount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "TransAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<decimal> TransAmount_2 { get; set; }
		[Display(Name = "CurrencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> CurrencyFK_2 { get; set; }
		[Display(Name = "TransDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<System.DateTime> TransDate_2 { get; set; }
		[Display(Name = "PaymentMethodFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PaymentMethodFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> PaymentMethodFK_2 { get; set; }
		[Display(Name = "PaymentStatus")]
		[MaxLength(150)]
		public string PaymentStatus_2 { get; set; }
		[Display(Name = "LastStatusCheckDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "LastStatusCheckDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<System.DateTime> LastStatusCheckDate_2 { get; set; }
		[Display(Name = "Narration")]
		[MaxLength(50)]
		public string Narration_2 { get; set; }
		[Display(Name = "PaymentStatusRef")]
		[MaxLength(150)]
		public string PaymentStatusRef_2 { get; set; }
		string mySysDataSP = "sp_FormList_AE";
		public string SysDataSP { set { mySysDataSP = value; } private get { return mySysDataSP; } }

		#if REPEAT // built in WsGlobalPayTrans_Search.cs
		public string Search()
		{
			return "  Where (1=1) "
				+ SysDataSP
				+ " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ " ,@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ (EntryID_1.HasValue ? "  AND EntryID >= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
				+ (EntryID_2.HasValue ? "  AND EntryID <= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
				+ (WsGlobalPayMerchantFK_1.HasValue ? "  AND WsGlobalPayMerchantFK >= " + ErpWeb.Services.MyCode.Utils.valNull(WsGlobalPayMerchantFK_1.ToString(), true) : "")
				+ (WsGlobalPayMerchantFK_2.HasValue ? "  AND WsGlobalPayMerchantFK <= " + ErpWeb.Services.MyCode.Utils.valNull(WsGlobalPayMerchantFK_2.ToString(), true) : "")
				+ (PayingCustomerFK_1.HasValue ? "  AND PayingCustomerFK >= " + ErpWeb.Services.MyCode.Utils.valNull(PayingCustomerFK_1.ToString(), true) : "")
				+ (PayingCustomerFK_2.HasValue ? "  AND PayingCustomerFK <= " + ErpWeb.Services.MyCode.Utils.valNull(PayingCustomerFK_2.ToString(), true) : "")
				+ (TransRef_1 != null ? "  AND TransRef = " + ErpWeb.Services.MyCode.Utils.valNull(TransRef_1, false) : "")
				+ (TransAmount_1.HasValue ? " AND TransAmount >= " + ErpWeb.Services.MyCode.Utils.valNull(TransAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (TransAmount_2.HasValue ? " AND TransAmount <= " + ErpWeb.Services.MyCode.Utils.valNull(TransAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (CurrencyFK_1.HasValue ? "  AND CurrencyFK >= " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true) : "")
				+ (CurrencyFK_2.HasValue ? "  AND CurrencyFK <= " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true) : "")
				+ (TransDate_1.HasValue ? " AND TransDate >= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_1)) : "")
				+ (TransDate_2.HasValue ? " AND TransDate <= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_2)) : "")
				+ (PaymentMethodFK_1.HasValue ? "  AND PaymentMethodFK >= " + ErpWeb.Services.MyCode.Utils.valNull(PaymentMethodFK_1.ToString(), true) : "")
				+ (PaymentMethodFK_2.HasValue ? "  AND PaymentMethodFK <= " + ErpWeb.Services.MyCode.Utils.valNull(PaymentMethodFK_2.ToString(), true) : "")
				+ (PaymentStatus_1 != null ? "  AND PaymentStatus = " + ErpWeb.Services.MyCode.Utils.valNull(PaymentStatus_1, false) : "")
				+ (LastStatusCheckDate_1.HasValue ? " AND LastStatusCheckDate >= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LastStatusCheckDate_1)) : "")
				+ (LastStatusCheckDate_2.HasValue ? " AND LastStatusCheckDate <= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LastStatusCheckDate_2)) : "")
				+ (Narration_1 != null ? "  AND Narration LIKE " + ErpWeb.Services.MyCode.Utils.valNull(Narration_1, false) : "")
				+ (PaymentStatusRef_1 != null ? "  AND PaymentStatusRef = " + ErpWeb.Services.MyCode.Utils.valNull(PaymentStatusRef_1, false) : "");
		}
		#endif
	}
}
