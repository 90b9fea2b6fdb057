using System.ComponentModel.DataAnnotations;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class AssignedTaskDetails_Search
	{
		#region Public Properties
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "AssignedTaskFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AssignedTaskFK_1 { get; set; }

		[Display(Name = "TaskStep")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? TaskStep_1 { get; set; }

		[Display(Name = "TaskDetails")]
		[MaxLength(4000)]
		public string TaskDetails_1 { get; set; }

		[Display(Name = "DurationMinutesTakenToComplete")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DurationMinutesTakenToComplete_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value",
		OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }

		[GenericCompare(CompareToPropertyName = nameof(AssignedTaskFK_1), ErrorMessage = "End value must be greater than or equal to start value",
		OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AssignedTaskFK")]
		public int? AssignedTaskFK_2 { get; set; }

		[Display(Name = "TaskStep")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(TaskStep_1), ErrorMessage = "End value must be greater than or equal to start value",
		OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? TaskStep_2 { get; set; }

		[Display(Name = "TaskDetails")]
		[MaxLength(4000)]
		public string TaskDetails_2 { get; set; }

		[GenericCompare(CompareToPropertyName = nameof(DurationMinutesTakenToComplete_1), ErrorMessage = "End value must be greater than or equal to start value",
		OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "DurationMinutesTakenToComplete")]
		public int? DurationMinutesTakenToComplete_2 { get; set; }
		#endregion

		#region Search
		public string SysDataSP { private get; set; } = "Core_SelectDataAssignedTaskDetails";

		#if REPEAT // built in AssignedTaskDetails_Search.cs
		public string Search() =>
			"Exec " + this.SysDataSP + " " +
			Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
			Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
			(!this.EntryID_1.HasValue ? "" : "," + Utils.valNull(EntryID_1.ToString(), true)) +
			(!this.EntryID_2.HasValue ? "" : "," + Utils.valNull(EntryID_2.ToString(), true)) +
			(!this.AssignedTaskFK_1.HasValue ? "" : "," + Utils.valNull(AssignedTaskFK_1.ToString(), true)) +
			(!this.AssignedTaskFK_2.HasValue ? "" : "," + Utils.valNull(AssignedTaskFK_2.ToString(), true)) +
			(!this.TaskStep_1.HasValue ? "" : "," + Utils.valNull(TaskStep_1.ToString(), true)) +
			(!this.TaskStep_2.HasValue ? "" : "," + Utils.valNull(TaskStep_2.ToString(), true)) +
			(!this.DurationMinutesTakenToComplete_1.HasValue ? "" : "," + Utils.valNull(DurationMinutesTakenToComplete_1.ToString(), true)) +
			(!this.DurationMinutesTakenToComplete_2.HasValue ? "" : "," + Utils.valNull(DurationMinutesTakenToComplete_2.ToString(), true));
		#endif
		#endregion
	}
}
