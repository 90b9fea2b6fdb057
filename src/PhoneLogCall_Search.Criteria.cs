using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class PhoneLogCall_Search
	{
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }


		[Display(Name = "CallingPhone")]
		[DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? CallingPhone_1 { get; set; }

		[DataType(DataType.Currency)]
		[Display(Name = "ReceivingPhone")]
		[DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
		public decimal? ReceivingPhone_1 { get; set; }


		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "ActionDate")]
		public DateTime? ActionDate_1 { get; set; }

		[Display(Name = "MessageContent")]
		[MaxLength(1000)]
		public string MessageContent_1 { get; set; }

		[Display(Name = "CallingCustomerFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CallingCustomerFK_1 { get; set; }


		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ReceivingCustomerFK")]
		public int? ReceivingCustomerFK_1 { get; set; }

		[Display(Name = "DateProcessed")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateProcessed_1 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_1 { get; set; }

		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set; }

		[Display(Name = "CallingPhone")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "CallingPhone_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? CallingPhone_2 { get; set; }

		[DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ReceivingPhone_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "ReceivingPhone")]
		[DataType(DataType.Currency)]
		public decimal? ReceivingPhone_2 { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ActionDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "ActionDate")]
		[DataType(DataType.Date)]
		public DateTime? ActionDate_2 { get; set; }

		[MaxLength(1000)]
		[Display(Name = "MessageContent")]
		public string MessageContent_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "CallingCustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "CallingCustomerFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CallingCustomerFK_2 { get; set; }

		[Display(Name = "ReceivingCustomerFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ReceivingCustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? ReceivingCustomerFK_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "DateProcessed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "DateProcessed")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateProcessed_2 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_2 { get; set; }


		private string mSysDataSP = global::A.OTWB.B(1106826);
		public string SysDataSP { private get { return mSysDataSP; } set { mSysDataSP = value; } }


		#if REPEAT // built in PhoneLogCall_Search.cs
		public string Search()
		{
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + (EntryID_1.HasValue ? global::A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? global::A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") + (CallingPhone_1.HasValue ? global::A.OTWB.B(1106863) + ErpWeb.Services.MyCode.Utils.valNull(CallingPhone_1.ToString(), true) : "") + (CallingPhone_2.HasValue ? global::A.OTWB.B(1106904) + ErpWeb.Services.MyCode.Utils.valNull(CallingPhone_2.ToString(), true) : "") + (ReceivingPhone_1.HasValue ? global::A.OTWB.B(1106945) + ErpWeb.Services.MyCode.Utils.valNull(ReceivingPhone_1.ToString(), true) : "") + (ReceivingPhone_2.HasValue ? global::A.OTWB.B(1106990) + ErpWeb.Services.MyCode.Utils.valNull(ReceivingPhone_2.ToString(), true) : "") + (ActionDate_1.HasValue ? global::A.OTWB.B(1107035) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ActionDate_1)) : "") + (ActionDate_2.HasValue ? global::A.OTWB.B(1107072) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ActionDate_2)) : "") + (this.MessageContent_1 != null ? global::A.OTWB.B(1107109) + ErpWeb.Services.MyCode.Utils.valNull(this.MessageContent_1, false) : "") + (CallingCustomerFK_1.HasValue ? global::A.OTWB.B(1107154) + ErpWeb.Services.MyCode.Utils.valNull(CallingCustomerFK_1.ToString(), true) : "") + (CallingCustomerFK_2.HasValue ? global::A.OTWB.B(1107205) + ErpWeb.Services.MyCode.Utils.valNull(CallingCustomerFK_2.ToString(), true) : "") + (ReceivingCustomerFK_1.HasValue ? global::A.OTWB.B(1107256) + ErpWeb.Services.MyCode.Utils.valNull(ReceivingCustomerFK_1.ToString(), true) : "") + (ReceivingCustomerFK_2.HasValue ? global::A.OTWB.B(1107311) + ErpWeb.Services.MyCode.Utils.valNull(ReceivingCustomerFK_2.ToString(), true) : "") + (DateProcessed_1.HasValue ? global::A.OTWB.B(1104768) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateProcessed_1)) : "") + (DateProcessed_2.HasValue ? global::A.OTWB.B(1104811) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateProcessed_2)) : "") + (this.Notes_1 != null ? global::A.OTWB.B(17503) + ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1, false) : "");
		}
		#endif
	}
}
