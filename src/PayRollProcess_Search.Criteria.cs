using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class PayRollProcess_Search
	{
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[MaxLength(50)]
		[Display(Name = "PayRollProcessName")]
		public string PayRollProcessName_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "pYear")]
		public short? pYear_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "pMonth")]
		public byte? pMonth_1 { get; set; }

		#if REPEAT // built in PayRollProcess_Search.cs
		[Display(Name = "IsClosed")]
		public bool? IsClosed_1 { get; set; }
		#endif

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "ClosedDate")]
		public DateTime? ClosedDate_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "DepartmentFK")]
		public int? DepartmentFK_1 { get; set; }

		[GenericCompare(CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set; }

		[Display(Name = "PayRollProcessName")]
		[MaxLength(50)]
		public string PayRollProcessName_2 { get; set; }

		[GenericCompare(CompareToPropertyName = nameof(pYear_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "pYear")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public short? pYear_2 { get; set; }

		[GenericCompare(CompareToPropertyName = nameof(pMonth_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "pMonth")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public byte? pMonth_2 { get; set; }

		#if REPEAT // built in PayRollProcess_Search.cs
		[Display(Name = "IsClosed")]
		public bool? IsClosed_2 { get; set; }
		#endif

		[Display(Name = "ClosedDate")]
		[GenericCompare(CompareToPropertyName = nameof(ClosedDate_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ClosedDate_2 { get; set; }

		[Display(Name = "DepartmentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(DepartmentFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? DepartmentFK_2 { get; set; }

		string sysDataSP = "sp1_PayRollProcess_rw ";
		public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
		#if REPEAT // built in PayRollProcess_Search.cs
		public string Search() => SysDataSP +
									" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
									", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
									(EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
									(EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
									(PayRollProcessName_1 == null ? "" : ", @PayRollProcessName_1 = " + Utils.valNull(PayRollProcessName_1, false)) +
									(pYear_1 == null ? "" : ", @pYear_1 = " + Utils.valNull(pYear_1.ToString(), true)) +
									(pYear_2 == null ? "" : ", @pYear_2 = " + Utils.valNull(pYear_2.ToString(), true)) +
									(pMonth_1 == null ? "" : ", @pMonth_1 = " + Utils.valNull(pMonth_1.ToString(), true)) +
									(pMonth_2 == null ? "" : ", @pMonth_2 = " + Utils.valNull(pMonth_2.ToString(), true)) +
									(IsClosed_1 == null ? "" : ", @IsClosed_1 = " + Utils.valNull(IsClosed_1.ToString(), true)) +
									(ClosedDate_1 == null ? "" : ", @ClosedDate_1 = " + Utils.valNull(Utils.ToDateString(ClosedDate_1))) +
									(ClosedDate_2 == null ? "" : ", @ClosedDate_2 = " + Utils.valNull(Utils.ToDateString(ClosedDate_2))) +
									(DepartmentFK_1 == null ? "" : ", @DepartmentFK_1 = " + Utils.valNull(DepartmentFK_1.ToString(), true)) +
									(DepartmentFK_2 == null ? "" : ", @DepartmentFK_2 = " + Utils.valNull(DepartmentFK_2.ToString(), true));
		#endif
	}
}
