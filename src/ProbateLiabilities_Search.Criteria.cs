using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

using ErpWeb.Services.MyCode;
using ErpWeb.Services;
using System.Data.Common;

namespace ErpWeb.Services.Models
{
	public partial class ProbateLiabilities_Search
	{
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ProbateFK")]
		public int? ProbateFK_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "OwedTo")]
		public int? OwedTo_1 { get; set; }

		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "AmountPayable")]
		public decimal? AmountPayable_1 { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "DateDue")]
		public DateTime? DateDue_1 { get; set; }

		[MaxLength(250)]
		[Display(Name = "Notes")]
		public string Notes_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ProbateAttachmentFK")]
		public int? ProbateAttachmentFK_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ProbateFK")]
		[GenericCompare(CompareToPropertyName = "ProbateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? ProbateFK_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "OwedTo")]
		[GenericCompare(CompareToPropertyName = "OwedTo_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? OwedTo_2 { get; set; }

		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "AmountPayable")]
		[GenericCompare(CompareToPropertyName = "AmountPayable_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? AmountPayable_2 { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "DateDue")]
		[GenericCompare(CompareToPropertyName = "DateDue_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? DateDue_2 { get; set; }

		[MaxLength(250)]
		[Display(Name = "Notes")]
		public string Notes_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ProbateAttachmentFK")]
		[GenericCompare(CompareToPropertyName = "ProbateAttachmentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? ProbateAttachmentFK_2 { get; set; }

		private string _SysDataSP = ErpWeb.Services.Properties.Settings.Default.SysDataSP;
		#if REPEAT // built in ProbateLiabilities_Search.cs
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif

		public string Search()
		{
			return	"call " + SysDataSP + "ProbateLiabilities_Search(" +
				"(select @out_var := `out_var`), " +
				"" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				"" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
				"" + Utils.valNull(EntryID_1?.ToString(), true) +
				", " + Utils.valNull(EntryID_2?.ToString(), true) +
				", " + Utils.valNull(ProbateFK_1?.ToString(), true) +
				", " + Utils.valNull(ProbateFK_2?.ToString(), true) +
				", " + Utils.valNull(OwedTo_1?.ToString(), true) +
				", " + Utils.valNull(OwedTo_2?.ToString(), true) +
				", " + Utils.valNull(AmountPayable_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
				", " + Utils.valNull(AmountPayable_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
				", " + Utils.valNull(Utils.ToDateString(DateDue_1)) +
				", " + Utils.valNull(Utils.ToDateString(DateDue_2)) +
				", " + Utils.valNull(Notes_1, false) +
				", " + Utils.valNull(ProbateAttachmentFK_1?.ToString(), true) +
				", " + Utils.valNull(ProbateAttachmentFK_2?.ToString(), true) + ")";
		}
	}
}
