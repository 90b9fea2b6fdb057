using System; 
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient; 
using System.Web; 
namespace ErpWeb.Services.Models 
{ 
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsSynenexCppTrans_Search
	{
		String _SysDataSP = "EXEC sputil_WsSynenexCppTrans_Search";
		#if REPEAT // built in WsSynenexCppTrans_Search.cs
		public WsSynenexCppTrans_Search() 
		{
		}
		#endif

		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="EntryID")]
		public int? EntryID_1 { get; set;  }

		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="WsSynenexCppMerchantFK")]
		public int? WsSynenexCppMerchantFK_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="PayingCustomerFK")]
		public int? PayingCustomerFK_1 { get; set; }

		[MaxLength(50)]
		[Display(Name = "TransRef")]
		public string TransRef_1 { get; set; }

		[Display(Name = "TransAmount")]
		[DisplayFormat(DataFormatString="{0:0.00}",ApplyFormatInEditMode=true)]
		[DataType(DataType.Currency)]		
		public decimal? TransAmount_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="CurrencyFK")]
		public int? CurrencyFK_1 { get; set; }

		[Display(Name = "TransDate")]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]		
		public DateTime? TransDate_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="PaymentMethodFK")]
		public int? PaymentMethodFK_1 { get; set; }

		[MaxLength(150)]
		[Display(Name = "PaymentStatus")]
		public string PaymentStatus_1 { get; set; }

		[Display(Name = "LastStatusCheckDate")]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]		
		public DateTime? LastStatusCheckDate_1 { get; set; }

		[MaxLength(150)]
		[Display(Name = "Narration")]
		public string Narration_1 { get; set; }

		[MaxLength(150)]
		[Display(Name = "Display")]
		public string Display_1 { get; set; }

		[MaxLength(150)]
		[Display(Name = "PaymentStatusRef")]
		public string PaymentStatusRef_1 { get; set; }

		[MaxLength(250)]
		[Display(Name = "ResponseDescription")]
		public string ResponseDescription_1 { get; set; }

		[MaxLength(10)]
		[Display(Name = "ResponseCode")]
		public string ResponseCode_1 { get; set; }


		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="EntryID_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name="EntryID")]
		public int? EntryID_2 { get; set;  }

		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="WsSynenexCppMerchantFK_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name="WsSynenexCppMerchantFK")]
		public int? WsSynenexCppMerchantFK_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="PayingCustomerFK_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name="PayingCustomerFK")]
		public int? PayingCustomerFK_2 { get; set; }

		[MaxLength(50)]
		[Display(Name = "TransRef")]
		public string TransRef_2 { get; set; }

		[Display(Name = "TransAmount")]
		[DisplayFormat(DataFormatString="{0:0.00}",ApplyFormatInEditMode=true)]
		[GenericCompare(CompareToPropertyName="TransAmount_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DataType(DataType.Currency)]		
		public decimal? TransAmount_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="CurrencyFK_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name="CurrencyFK")]
		public int? CurrencyFK_2 { get; set; }

		[Display(Name = "TransDate")]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
		[GenericCompare(CompareToPropertyName="TransDate_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DataType(DataType.Date)]		
		public DateTime? TransDate_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="PaymentMethodFK_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name="PaymentMethodFK")]
		public int? PaymentMethodFK_2 { get; set; }

		[MaxLength(150)]
		[Display(Name = "PaymentStatus")]
		public string PaymentStatus_2 { get; set; }

		[Display(Name = "LastStatusCheckDate")]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
		[GenericCompare(CompareToPropertyName="LastStatusCheckDate_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DataType(DataType.Date)]		
		public DateTime? LastStatusCheckDate_2 { get; set; }

		[MaxLength(150)]
		[Display(Name = "Narration")]
		public string Narration_2 { get; set; }

		[MaxLength(150)]
		[Display(Name = "Display")]
		public string Display_2 { get; set; }

		[MaxLength(150)]
		[Display(Name = "PaymentStatusRef")]
		public string PaymentStatusRef_2 { get; set; }

		[MaxLength(250)]
		[Display(Name = "ResponseDescription")]
		public string ResponseDescription_2 { get; set; }

		[MaxLength(10)]
		[Display(Name = "ResponseCode")]
		public string ResponseCode_2 { get; set; }

		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public string Search()
		{
			return SysDataSP
			+ " @UserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
			+ ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
			+ (EntryID_1.HasValue ? ",@EntryID1="+ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString()) : "")
			+ (EntryID_2.HasValue ? ",@EntryID2="+ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString()) : "")
			+ (WsSynenexCppMerchantFK_1.HasValue ? ",@WsSynenexCppMerchantFK1="+ErpWeb.Services.MyCode.Utils.valNull(WsSynenexCppMerchantFK_1.ToString()) : "")
			+ (WsSynenexCppMerchantFK_2.HasValue ? ",@WsSynenexCppMerchantFK2="+ErpWeb.Services.MyCode.Utils.valNull(WsSynenexCppMerchantFK_2.ToString()) : "")
			+ (PayingCustomerFK_1.HasValue ? ",@PayingCustomerFK1="+ErpWeb.Services.MyCode.Utils.valNull(PayingCustomerFK_1.ToString()) : "")
			+ (PayingCustomerFK_2.HasValue ? ",@PayingCustomerFK2="+ErpWeb.Services.MyCode.Utils.valNull(PayingCustomerFK_2.ToString()) : "")
			+ (TransRef_1 != null ? ",@TransRef1="+ErpWeb.Services.MyCode.Utils.valNull(TransRef_1,false) : "")
			+ (TransAmount_1.HasValue ? ",@TransAmount1="+ErpWeb.Services.MyCode.Utils.valNull(TransAmount_1.ToString()) : "")
			+ (TransAmount_2.HasValue ? ",@TransAmount2="+ErpWeb.Services.MyCode.Utils.valNull(TransAmount_2.ToString()) : "")
			+ (CurrencyFK_1.HasValue ? ",@CurrencyFK1="+ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString()) : "")
			+ (CurrencyFK_2.HasValue ? ",@CurrencyFK2="+ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString()) : "")
			+ (TransDate_1.HasValue ? ",@TransDate1="+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_1)) : "")
			+ (TransDate_2.HasValue ? ",@TransDate2="+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_2)) : "")
			+ (PaymentMethodFK_1.HasValue ? ",@PaymentMethodFK1="+ErpWeb.Services.MyCode.Utils.valNull(PaymentMethodFK_1.ToString()) : "")
			+ (PaymentMethodFK_2.HasValue ? ",@PaymentMethodFK2="+ErpWeb.Services.MyCode.Utils.valNull(PaymentMethodFK_2.ToString()) : "")
			+ (PaymentStatus_1 != null ? ",@PaymentStatus1="+ErpWeb.Services.MyCode.Utils.valNull(PaymentStatus_1,false) : "")
			+ (LastStatusCheckDate_1.HasValue ? ",@LastStatusCheckDate1="+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LastStatusCheckDate_1)) : "")
			+ (LastStatusCheckDate_2.HasValue ? ",@LastStatusCheckDate2="+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LastStatusCheckDate_2)) : "")
			+ (Narration_1 != null ? ",@Narration1="+ErpWeb.Services.MyCode.Utils.valNull(Narration_1,false) : "")
			+ (Display_1 != null ? ",@Display1="+ErpWeb.Services.MyCode.Utils.valNull(Display_1,false) : "")
			+ (PaymentStatusRef_1 != null ? ",@PaymentStatusRef1="+ErpWeb.Services.MyCode.Utils.valNull(PaymentStatusRef_1,false) : "")
			+ (ResponseDescription_1 != null ? ",@ResponseDescription1="+ErpWeb.Services.MyCode.Utils.valNull(ResponseDescription_1,false) : "")
			+ (ResponseCode_1 != null ? ",@ResponseCode1="+ErpWeb.Services.MyCode.Utils.valNull(ResponseCode_1,false) : "")
			;
		}

	}
}
