/*
 * Holds the filter values for a compliance report search and turns them into one text command for
 * a stored procedure. Each filter comes in a _1 and a _2 form, and the numeric and date pairs
 * carry a compare attribute that checks the _2 value as an end bound against the _1 start bound.
 * After model binding fills the properties, Search reads the command prefix from SysDataSP, adds
 * the two session arguments and appends one named argument for each filter that has a value.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from MVC model binding means a posted form field with that name is not
    /// bound onto it, so the prefix keeps its initializer unless code assigns it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ComplianceReport_Search
    {

		/// <summary>
		/// The _1 properties are the start or single-value filters, and a null value leaves that
		/// filter out of the command built by Search.
		/// </summary>
		[Display(Name = @"EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = @"RequestingAuthority")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? RequestingAuthority_1 { get; set; }

		[Display(Name = @"ComplianceReportName")]
		[MaxLength(250)]
		public string ComplianceReportName_1 { get; set; }

		[Display(Name = @"ReportFormat")]
		[MaxLength(50)]
		public string ReportFormat_1 { get; set; }

		[Display(Name = @"SubmissionAddressEmails")]
		[MaxLength(500)]
		public string SubmissionAddressEmails_1 { get; set; }

		[Display(Name = @"SubmissionAddressUrl")]
		[MaxLength(250)]
		public string SubmissionAddressUrl_1 { get; set; }

		[Display(Name = @"SubmissionAddressFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? SubmissionAddressFK_1 { get; set; }

		/// <summary>
		/// Dates display as day, abbreviated month and four-digit year, and ApplyFormatInEditMode
		/// uses the same format in edit fields.
		/// </summary>
		[Display(Name = @"ReportingStartDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? ReportingStartDate_1 { get; set; }

		[Display(Name = @"FrequencyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FrequencyFK_1 { get; set; }

		[Display(Name = @"IsReportTemplateAttached")]
		public bool? IsReportTemplateAttached_1 { get; set; }

		/// <summary>
		/// The compare attribute names EntryID_1 as its partner with the GreaterThanOrEqual
		/// operator, so its message is meant for an end value below the start value, such as 3
		/// against a start of 7.
		/// </summary>
		[Display(Name = @"EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }

		[Display(Name = @"RequestingAuthority")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "RequestingAuthority_1", ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? RequestingAuthority_2 { get; set; }

		[Display(Name = @"ComplianceReportName")]
		[MaxLength(250)]
		public string ComplianceReportName_2 { get; set; }

		[Display(Name = @"ReportFormat")]
		[MaxLength(50)]
		public string ReportFormat_2 { get; set; }

		[Display(Name = @"SubmissionAddressEmails")]
		[MaxLength(500)]
		public string SubmissionAddressEmails_2 { get; set; }

		[Display(Name = @"SubmissionAddressUrl")]
		[MaxLength(250)]
		public string SubmissionAddressUrl_2 { get; set; }

		[Display(Name = @"SubmissionAddressFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "SubmissionAddressFK_1", ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? SubmissionAddressFK_2 { get; set; }

		[Display(Name = @"ReportingStartDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "ReportingStartDate_1", ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? ReportingStartDate_2 { get; set; }

		[Display(Name = @"FrequencyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "FrequencyFK_1", ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? FrequencyFK_2 { get; set; }

		[Display(Name = @"IsReportTemplateAttached")]
		public bool? IsReportTemplateAttached_2 { get; set; }

        /// <summary>
        /// Search puts this text first and appends the argument list straight after it, starting
        /// with a space.
        /// </summary>
        string _sysDataSP = "CALL refERP_ComplianceReport";

        /// <summary>
        /// The getter is private, so only this class can read the prefix, but outside code can
        /// still assign a different one.
        /// </summary>
        [ReadOnly(true)]
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        /// <summary>
        /// Builds and returns the command text without running it.
        /// </summary>
        public string Search()
        {
            // The session user entry and session ID always come first, each read through
            // Utils.GetSessionValue with "1" as its second argument. After them, each filter adds
            // ",@Name=value" only when it is non-null, in the fixed order written here. Numeric
            // and boolean values go through Utils.valNull with true, text goes through it with
            // false, and dates pass through Utils.ToDateString first. For example, if only
            // EntryID_1 is set to 5, the result is the prefix, the two session arguments and
            // ",@EntryID_1=" followed by Utils.valNull("5", true). If IsReportTemplateAttached_1
            // is set to true, it contributes Utils.valNull("True", true).
            return this.SysDataSP +
            " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, @"1") +
            ",@SessionID=" + Utils.GetSessionValue(Sessions.SessionID, @"1") +

            (this.EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true) : "") +

			(this.EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true) : "") +

            (this.RequestingAuthority_1.HasValue ? ",@RequestingAuthority_1=" + Utils.valNull(this.RequestingAuthority_1.ToString(), true) : "") +

			(this.RequestingAuthority_2.HasValue ? ",@RequestingAuthority_2=" + Utils.valNull(this.RequestingAuthority_2.ToString(), true) : "") +

            (this.ComplianceReportName_1 != null ? ",@ComplianceReportName_1=" + Utils.valNull(this.ComplianceReportName_1, false) : "") +

            (this.ReportFormat_1 != null ? ",@ReportFormat_1=" + Utils.valNull(this.ReportFormat_1, false) : "") +

            (this.SubmissionAddressEmails_1 != null ? ",@SubmissionAddressEmails_1=" + Utils.valNull(this.SubmissionAddressEmails_1, false) : "") +

            (this.SubmissionAddressUrl_1 != null ? ",@SubmissionAddressUrl_1=" + Utils.valNull(this.SubmissionAddressUrl_1, false) : "") +

            (this.SubmissionAddressFK_1.HasValue ? ",@SubmissionAddressFK_1=" + Utils.valNull(this.SubmissionAddressFK_1.ToString(), true) : "") +

			(this.SubmissionAddressFK_2.HasValue ? ",@SubmissionAddressFK_2=" + Utils.valNull(this.SubmissionAddressFK_2.ToString(), true) : "") +

            (this.ReportingStartDate_1.HasValue ? ",@ReportingStartDate_1=" + Utils.valNull(Utils.ToDateString(this.ReportingStartDate_1)) : "") +

			(this.ReportingStartDate_2.HasValue ? ",@ReportingStartDate_2=" + Utils.valNull(Utils.ToDateString(this.ReportingStartDate_2)) : "") +

            (this.FrequencyFK_1.HasValue ? ",@FrequencyFK_1=" + Utils.valNull(this.FrequencyFK_1.ToString(), true) : "") +

			(this.FrequencyFK_2.HasValue ? ",@FrequencyFK_2=" + Utils.valNull(this.FrequencyFK_2.ToString(), true) : "") +

            (this.IsReportTemplateAttached_1.HasValue ? ",@IsReportTemplateAttached_1=" + Utils.valNull(this.IsReportTemplateAttached_1.ToString(), true) : "");
            }
    }
}
