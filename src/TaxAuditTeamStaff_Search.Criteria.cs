/*
 * Holds a search form's filters as start and end pairs per column and turns the filled ones into
 * an exec command for a stored procedure. Validation attributes check that id values are digits
 * only and that each _2 end is not below its _1 start. Search reads the procedure name from
 * SysDataSP and the user and session from the session store. The class-level Bind exclusion keeps
 * SysDataSP out of model binding, so only code can change it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;



namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class TaxAuditTeamStaff_Search
	{

		/// <summary>
		/// RegularExpression tests the value's text form, so a negative id such as -4 fails on its
		/// minus sign, while a null value skips the check.
		/// </summary>
		[Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "TaxAuditFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? TaxAuditFK_1 { get; set; }

		[Display(Name = "EmployeeFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EmployeeFK_1 { get; set; }

		/// <summary>
		/// ApplyFormatInEditMode makes the edit box show the same dd-MMM-yyyy text as the display.
		/// </summary>
		[Display(Name = "DateStarted"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateStarted_1 { get; set; }

		[Display(Name = "DateEnded"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateEnded_1 { get; set; }

		[Display(Name = "IsTeamLeader")]
		public bool? IsTeamLeader_1 { get; set; }






		//Search 2

		[Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName=("EntryID_1"), OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }

		/// <summary>
		/// Each _2 end is checked against its _1 start with greater-or-equal, so TaxAuditFK_1 = 10
		/// with TaxAuditFK_2 = 5 fails with the message shown.
		/// </summary>
		[Display(Name = "TaxAuditFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName=("TaxAuditFK_1"), OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? TaxAuditFK_2 { get; set; }

		[Display(Name = "EmployeeFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName=("EmployeeFK_1"), OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EmployeeFK_2 { get; set; }

		[Display(Name="DateStarted"), DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), GenericCompare(CompareToPropertyName=("DateStarted_1"), OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateStarted_2 { get; set; }

		[Display(Name="DateEnded"), DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), GenericCompare(CompareToPropertyName=("DateEnded_1"), OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateEnded_2 { get; set; }

		[Display(Name = "IsTeamLeader")]
		public bool? IsTeamLeader_2 { get; set; }







		/// <summary>
		/// Default procedure name; the getter is private, so only Search reads it.
		/// </summary>
		private string _sysDataSP = "TaxAuditTeamStaff_sp";
		public string SysDataSP { private get => _sysDataSP; set => _sysDataSP = value; }
		public string Search()
		{
			// The two session parameters come first and by name, and each filter after them starts
			// with its own comma, so any mix of set and unset filters keeps the list well formed;
			// an unset filter adds nothing. Properties map to renamed parameters, _1 to _Start and
			// _2 to _End, so EntryID_1 = 3 adds ", @EntryID_Start = " followed by valNull's text
			// for "3". The session ID goes through SingleQuotesExceptNull while the user entry ID
			// does not. The verbatim string keeps its line breaks and tabs in the command text.
			return $@"exec {SysDataSP}
							@UserEntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},
							@SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}

							{(EntryID_1.HasValue ? $", @EntryID_Start = {Utils.valNull(EntryID_1.ToString())}" : "")} {( EntryID_2.HasValue ? $", @EntryID_End = {Utils.valNull(EntryID_2.ToString())}" : "")}
							{(TaxAuditFK_1.HasValue ? $", @TaxAuditFK_Start = {Utils.valNull(TaxAuditFK_1.ToString())}" : "")} {( TaxAuditFK_2.HasValue ? $", @TaxAuditFK_End = {Utils.valNull(TaxAuditFK_2.ToString())}" : "")}
							{(EmployeeFK_1.HasValue ? $", @EmployeeFK_Start = {Utils.valNull(EmployeeFK_1.ToString())}" : "")} {( EmployeeFK_2.HasValue ? $", @EmployeeFK_End = {Utils.valNull(EmployeeFK_2.ToString())}" : "")}
							{(DateStarted_1.HasValue ? $", @DateStarted_Start = {Utils.valNull(Utils.ToDateString(DateStarted_1))}" : "")} {( DateStarted_2.HasValue ? $", @DateStarted_End = {Utils.valNull(Utils.ToDateString(DateStarted_2))}" : "")}
							{(DateEnded_1.HasValue ? $", @DateEnded_Start = {Utils.valNull(Utils.ToDateString(DateEnded_1))}" : "")} {( DateEnded_2.HasValue ? $", @DateEnded_End = {Utils.valNull(Utils.ToDateString(DateEnded_2))}" : "")}
							{(IsTeamLeader_1.HasValue ? $", @IsTeamLeader = {Utils.valNull(IsTeamLeader_1.ToString())}" : "")}";
		}
	}
}
