namespace ErpWeb.Services.Models {
	using System;
	using System.ComponentModel.DataAnnotations;
	using ErpWeb.Services.MyCode;
	
	public partial class WsElvedorPayTrans_Search {
		
		#if REPEAT // built in WsElvedorPayTrans_Search.cs
		public string SysDataSP { private get; set; } = global::A.OTWB.B(1148673);
		#endif

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "WsElvedorPayMerchantFK")]
		public int? WsElvedorPayMerchantFK_1 { get; set; }
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "PayingCustomerFK")]
		public int? PayingCustomerFK_1 { get; set; }
		
		[MaxLength(50)]
		[Display(Name = "TransRef")]
		public string TransRef_1 { get; set; }
		
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "TransAmount")]
		public decimal? TransAmount_1 { get; set; }
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CurrencyFK")]
		public int? CurrencyFK_1 { get; set; }
		
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "TransDate")]
		public DateTime? TransDate_1 { get; set; }
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "PaymentMethodFK")]
		public int? PaymentMethodFK_1 { get; set; }
		
		[MaxLength(150)]
		[Display(Name = "PaymentStatus")]
		public string PaymentStatus_1 { get; set; }
		
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "LastStatusCheckDate")]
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
		
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }
		
		[GenericCompare(CompareToPropertyName = "WsElvedorPayMerchantFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "WsElvedorPayMerchantFK")]
		public int? WsElvedorPayMerchantFK_2 { get; set; }
		
		[GenericCompare(CompareToPropertyName = "PayingCustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "PayingCustomerFK")]
		public int? PayingCustomerFK_2 { get; set; }
		
		[MaxLength(50)]
		[Display(Name = "TransRef")]
		public string TransRef_2 { get; set; }
		
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "TransAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "TransAmount")]
		public decimal? TransAmount_2 { get; set; }
		
		[GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CurrencyFK")]
		public int? CurrencyFK_2 { get; set; }
		
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "TransDate")]
		public DateTime? TransDate_2 { get; set; }
		
		[GenericCompare(CompareToPropertyName = "PaymentMethodFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "PaymentMethodFK")]
		public int? PaymentMethodFK_2 { get; set; }
		
		[MaxLength(150)]
		[Display(Name = "PaymentStatus")]
		public string PaymentStatus_2 { get; set; }
		
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "LastStatusCheckDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "LastStatusCheckDate")]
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

		
		#if REPEAT // built in WsElvedorPayTrans_Search.cs
		public string Search() {
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + (EntryID_1 == null ? "" : global::A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : global::A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) + (WsElvedorPayMerchantFK_1 == null ? "" : global::A.OTWB.B(1148712) + Utils.valNull(WsElvedorPayMerchantFK_1.ToString(), true)) + (WsElvedorPayMerchantFK_2 == null ? "" : global::A.OTWB.B(1148765) + Utils.valNull(WsElvedorPayMerchantFK_2.ToString(), true)) + (PayingCustomerFK_1 == null ? "" : global::A.OTWB.B(429171) + Utils.valNull(PayingCustomerFK_1.ToString(), true)) + (PayingCustomerFK_2 == null ? "" : global::A.OTWB.B(429220) + Utils.valNull(PayingCustomerFK_2.ToString(), true)) + (TransRef_1 == null ? "" : global::A.OTWB.B(280470) + Utils.valNull(TransRef_1, false)) + (TransAmount_1 == null ? "" : global::A.OTWB.B(184290) + Utils.valNull(TransAmount_1.ToString(), true)) + (TransAmount_2 == null ? "" : global::A.OTWB.B(184329) + Utils.valNull(TransAmount_2.ToString(), true)) + (CurrencyFK_1 == null ? "" : global::A.OTWB.B(190519) + Utils.valNull(CurrencyFK_1.ToString(), true)) + (CurrencyFK_2 == null ? "" : global::A.OTWB.B(190556) + Utils.valNull(CurrencyFK_2.ToString(), true)) + (TransDate_1 == null ? "" : global::A.OTWB.B(184220) + Utils.valNull(Utils.ToDateString(TransDate_1))) + (TransDate_2 == null ? "" : global::A.OTWB.B(184255) + Utils.valNull(Utils.ToDateString(TransDate_2))) + (PaymentMethodFK_1 == null ? "" : global::A.OTWB.B(939842) + Utils.valNull(PaymentMethodFK_1.ToString(), true)) + (PaymentMethodFK_2 == null ? "" : global::A.OTWB.B(939889) + Utils.valNull(PaymentMethodFK_2.ToString(), true)) + (PaymentStatus_1 == null ? "" : global::A.OTWB.B(1081504) + Utils.valNull(PaymentStatus_1, false)) + (LastStatusCheckDate_1 == null ? "" : global::A.OTWB.B(1081547) + Utils.valNull(Utils.ToDateString(LastStatusCheckDate_1))) + (LastStatusCheckDate_2 == null ? "" : global::A.OTWB.B(1081602) + Utils.valNull(Utils.ToDateString(LastStatusCheckDate_2))) + (Narration_1 == null ? "" : global::A.OTWB.B(228331) + Utils.valNull(Narration_1, false)) + (Display_1 == null ? "" : global::A.OTWB.B(1148818) + Utils.valNull(Display_1, false)) + (PaymentStatusRef_1 == null ? "" : global::A.OTWB.B(1020924) + Utils.valNull(PaymentStatusRef_1, false)) + (ResponseDescription_1 == null ? "" : global::A.OTWB.B(939977) + Utils.valNull(ResponseDescription_1, false)) + (ResponseCode_1 == null ? "" : global::A.OTWB.B(939936) + Utils.valNull(ResponseCode_1, false));
		}
		#endif

	}
}
