namespace ErpWeb.Services.Models
{
	public partial class BillRePayment_Search
	{
		[System.ComponentModel.DataAnnotations.Display(Name="EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public int? EntryID_1 {get; set;}
	
		[System.ComponentModel.DataAnnotations.Display(Name="BillPaymentFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public int? BillPaymentFK_1 {get; set;}
	
		[System.ComponentModel.DataAnnotations.Display(Name="AmountPaid")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Currency)]
		public decimal? AmountPaid_1 {get; set;}
	
		[System.ComponentModel.DataAnnotations.Display(Name="DatePaid")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
		public System.DateTime? DatePaid_1 {get; set;}
	
		[System.ComponentModel.DataAnnotations.Display(Name="RePaidBy")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public int? RePaidBy_1 {get; set;}
	
		[System.ComponentModel.DataAnnotations.Display(Name="PmtCount")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public int? PmtCount_1 {get; set;}
	
		[System.ComponentModel.DataAnnotations.Display(Name="PmtRef")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string PmtRef_1 {get; set;}
	
		[System.ComponentModel.DataAnnotations.Display(Name="EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public int? EntryID_2 {get; set;}
	
		[System.ComponentModel.DataAnnotations.Display(Name="BillPaymentFK")]
		[GenericCompare(CompareToPropertyName = "BillPaymentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public int? BillPaymentFK_2 {get; set;}
	
		[System.ComponentModel.DataAnnotations.Display(Name="AmountPaid")]
		[GenericCompare(CompareToPropertyName = "AmountPaid_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Currency)]
		public decimal? AmountPaid_2 {get; set;}
	
		[System.ComponentModel.DataAnnotations.Display(Name="DatePaid")]
		[GenericCompare(CompareToPropertyName = "DatePaid_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
		public System.DateTime? DatePaid_2 {get; set;}
	
		[System.ComponentModel.DataAnnotations.Display(Name="RePaidBy")]
		[GenericCompare(CompareToPropertyName = "RePaidBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public int? RePaidBy_2 {get; set;}
	
		[System.ComponentModel.DataAnnotations.Display(Name="PmtCount")]
		[GenericCompare(CompareToPropertyName = "PmtCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public int? PmtCount_2 {get; set;}
	
		[System.ComponentModel.DataAnnotations.Display(Name="PmtRef")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string PmtRef_2 {get; set;}
	
		#if REPEAT // built in BillRePayment.cs
		public string SysDataSP { private get; set; } = A.OTWB.B(1309504);
		#endif
	
		#if REPEAT // built in BillRePayment.cs
		public string Search()
		{
			return A.OTWB.B(5722) +SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
				(!EntryID_1.HasValue ? "" : A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
				(!EntryID_2.HasValue ? "" : A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
				(!BillPaymentFK_1.HasValue ? "" : A.OTWB.B(1309543) + ErpWeb.Services.MyCode.Utils.valNull(BillPaymentFK_1.ToString(), true)) +
				(!BillPaymentFK_2.HasValue ? "" : A.OTWB.B(1309586) + ErpWeb.Services.MyCode.Utils.valNull(BillPaymentFK_2.ToString(), true)) +
				(!AmountPaid_1.HasValue ? "" : A.OTWB.B(283334) + ErpWeb.Services.MyCode.Utils.valNull(AmountPaid_1.ToString(), true)) +
				(!AmountPaid_2.HasValue ? "" : A.OTWB.B(283371) + ErpWeb.Services.MyCode.Utils.valNull(AmountPaid_2.ToString(), true)) +
				(!DatePaid_1.HasValue ? "" : A.OTWB.B(449922) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DatePaid_1))) +
				(!DatePaid_2.HasValue ? "" : A.OTWB.B(449955) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DatePaid_2))) +
				(!RePaidBy_1.HasValue ? "" : A.OTWB.B(1309629) + ErpWeb.Services.MyCode.Utils.valNull(RePaidBy_1.ToString(), true)) +
				(!RePaidBy_2.HasValue ? "" : A.OTWB.B(1309662) + ErpWeb.Services.MyCode.Utils.valNull(RePaidBy_2.ToString(), true)) +
				(!PmtCount_1.HasValue ? "" : A.OTWB.B(1306775) + ErpWeb.Services.MyCode.Utils.valNull(PmtCount_1.ToString(), true)) +
				(!PmtCount_2.HasValue ? "" : A.OTWB.B(1306808) + ErpWeb.Services.MyCode.Utils.valNull(PmtCount_2.ToString(), true)) +
				(PmtRef_1 == null ? "" : A.OTWB.B(952270) + ErpWeb.Services.MyCode.Utils.valNull(PmtRef_1, false))
				;
		}
		#endif
	}
}
