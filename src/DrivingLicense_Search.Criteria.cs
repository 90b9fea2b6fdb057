/*
 * Collects range search criteria for driving licences, with each column as a _1 lower and a _2
 * upper value, and renders them as one T-SQL EXEC call. After MVC binds and validates the
 * properties, Search writes SysDataSP, then the session's user id and session id as the first two
 * positional arguments. After those it adds a named argument for each criterion that has a value.
 * On integer and date ranges, GenericCompare on each _2 member refers to the matching _1. Dates go
 * through ToDateString before valNull. SysDataSP is excluded from binding, so a request cannot
 * choose the procedure.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DrivingLicense_Search
    {
        #region Refer to Stored Procedures
        /// <summary>
        /// This is the procedure that Search executes. Code can set it, but only the class can read
        /// it.
        /// </summary>
        public string SysDataSP { private get; set; } = "DrivingLicense_Search";
        #endregion

        #region Columns
		/// <summary>
		/// Null means no filter on this column. The pattern only lets non-negative values through,
		/// so 7 passes and -7 fails.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		/// <summary>
		/// This is the upper end of the EntryID range, compared GreaterThanOrEqual against
		/// EntryID_1 by GenericCompare. Either end may be set alone, and Search then sends only
		/// that one.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }

		[Display(Name = "NoncorporateFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? NoncorporateFK_1 { get; set; }

		[Display(Name = "NoncorporateFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "NoncorporateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? NoncorporateFK_2 { get; set; }

		/// <summary>
		/// Dates are shown and edited as day, three-letter month and four-digit year, as the
		/// DisplayFormat sets. DataType.Date marks the value as a date with no time for editors.
		/// </summary>
		[Display(Name = "IssueDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? IssueDate_1 { get; set; }

		[Display(Name = "IssueDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "IssueDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? IssueDate_2 { get; set; }

		[Display(Name = "ExpiryDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ExpiryDate_1 { get; set; }

		/// <summary>
		/// Same pattern as IssueDate: the upper bound is compared against ExpiryDate_1, and each
		/// end is sent only when it has a value.
		/// </summary>
		[Display(Name = "ExpiryDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ExpiryDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? ExpiryDate_2 { get; set; }

		/// <summary>
		/// This is an integer column and is filtered as a numeric range in the same way as the key
		/// columns.
		/// </summary>
		[Display(Name = "StateOfIssue")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? StateOfIssue_1 { get; set; }

		[Display(Name = "StateOfIssue")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "StateOfIssue_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? StateOfIssue_2 { get; set; }

		[Display(Name = "BillDetailsFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BillDetailsFK_1 { get; set; }

		[Display(Name = "BillDetailsFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BillDetailsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? BillDetailsFK_2 { get; set; }

		/// <summary>
		/// The licence id is text, so it carries no GenericCompare, and MaxLength(50) is its only
		/// check.
		/// </summary>
		[MaxLength(50)]
		[Display(Name = "LicenseId")]
		public string LicenseId_1 { get; set; }

		/// <summary>
		/// This is the upper text bound with the same 50-character limit. No compare attribute
		/// relates it to LicenseId_1.
		/// </summary>
		[MaxLength(50)]
		[Display(Name = "LicenseId")]
		public string LicenseId_2 { get; set; }

		[Display(Name = "DrivingLicenseClassFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DrivingLicenseClassFK_1 { get; set; }

		[Display(Name = "DrivingLicenseClassFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "DrivingLicenseClassFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? DrivingLicenseClassFK_2 { get; set; }

		[Display(Name = "DrivingSchoolFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DrivingSchoolFK_1 { get; set; }

		[Display(Name = "DrivingSchoolFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "DrivingSchoolFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? DrivingSchoolFK_2 { get; set; }

		[Display(Name = "DrivingLicenseAppnFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DrivingLicenseAppnFK_1 { get; set; }

		[Display(Name = "DrivingLicenseAppnFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "DrivingLicenseAppnFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? DrivingLicenseAppnFK_2 { get; set; }

		[Display(Name = "ChatUserFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ChatUserFK_1 { get; set; }

		[Display(Name = "ChatUserFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ChatUserFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ChatUserFK_2 { get; set; }

		#endregion
		/// <summary>
		/// Does not touch the database; it only returns the EXEC text built from the current
		/// property values.
		/// </summary>
		public string Search()
        {
            // The two session values are positional and must stay first, because T-SQL rejects a
            // positional argument after a named one. Both session reads pass "NULL" as the second
            // argument to GetSessionValue. Each later piece starts with ", @" and is added only
            // when its value is present: HasValue for numbers and dates, and non-null for
            // LicenseId_1. An empty string still counts as present for LicenseId_1. With EntryID_1
            // = 3 and ChatUserFK_2 = 9 set, the text is the procedure name, then the two session
            // values, then ", @EntryID_1=" and ", @ChatUserFK_2=", each followed by valNull of the
            // number's string with true.
            return "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")  + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))  + (EntryID_1.HasValue ? ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)  : "")  + (EntryID_2.HasValue ? ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)  : "")  + (NoncorporateFK_1.HasValue ? ", @NoncorporateFK_1=" + MyCode.Utils.valNull(NoncorporateFK_1.ToString(), true)  : "")  + (NoncorporateFK_2.HasValue ? ", @NoncorporateFK_2=" + MyCode.Utils.valNull(NoncorporateFK_2.ToString(), true)  : "")  + (IssueDate_1.HasValue ? ", @IssueDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(IssueDate_1))  : "")  + (IssueDate_2.HasValue ? ", @IssueDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(IssueDate_2))  : "")  + (ExpiryDate_1.HasValue ? ", @ExpiryDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExpiryDate_1))  : "")  + (ExpiryDate_2.HasValue ? ", @ExpiryDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExpiryDate_2))  : "")  + (StateOfIssue_1.HasValue ? ", @StateOfIssue_1=" + MyCode.Utils.valNull(StateOfIssue_1.ToString(), true)  : "")  + (StateOfIssue_2.HasValue ? ", @StateOfIssue_2=" + MyCode.Utils.valNull(StateOfIssue_2.ToString(), true)  : "")  + (BillDetailsFK_1.HasValue ? ", @BillDetailsFK_1=" + MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true)  : "")  + (BillDetailsFK_2.HasValue ? ", @BillDetailsFK_2=" + MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true)  : "")  + (LicenseId_1 != null ? ", @LicenseId_1=" + MyCode.Utils.valNull(LicenseId_1, false)  : "")  + (DrivingLicenseClassFK_1.HasValue ? ", @DrivingLicenseClassFK_1=" + MyCode.Utils.valNull(DrivingLicenseClassFK_1.ToString(), true)  : "")  + (DrivingLicenseClassFK_2.HasValue ? ", @DrivingLicenseClassFK_2=" + MyCode.Utils.valNull(DrivingLicenseClassFK_2.ToString(), true)  : "")  + (DrivingSchoolFK_1.HasValue ? ", @DrivingSchoolFK_1=" + MyCode.Utils.valNull(DrivingSchoolFK_1.ToString(), true)  : "")  + (DrivingSchoolFK_2.HasValue ? ", @DrivingSchoolFK_2=" + MyCode.Utils.valNull(DrivingSchoolFK_2.ToString(), true)  : "")  + (DrivingLicenseAppnFK_1.HasValue ? ", @DrivingLicenseAppnFK_1=" + MyCode.Utils.valNull(DrivingLicenseAppnFK_1.ToString(), true)  : "")  + (DrivingLicenseAppnFK_2.HasValue ? ", @DrivingLicenseAppnFK_2=" + MyCode.Utils.valNull(DrivingLicenseAppnFK_2.ToString(), true)  : "")  + (ChatUserFK_1.HasValue ? ", @ChatUserFK_1=" + MyCode.Utils.valNull(ChatUserFK_1.ToString(), true)  : "")  + (ChatUserFK_2.HasValue ? ", @ChatUserFK_2=" + MyCode.Utils.valNull(ChatUserFK_2.ToString(), true)  : "") ;
        }

    }
}
