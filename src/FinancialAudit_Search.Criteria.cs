/*
 * Holds the search criteria for financial audits and renders them as the text of an EXEC call to a
 * stored procedure with named @ parameters. Each column has _1 and _2 members. The data
 * annotations set display formats and input checks, and most _2 members are tied to their _1
 * partner by GenericCompare. Search reads the user and session id through the statically imported
 * Utils helpers, then appends an @Name = value pair for each criterion that has a value. SysDataSP
 * holds the procedure name, and model binding is told to exclude it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class FinancialAudit_Search
    {
        /// <summary>
        /// Only digits pass the check, so a negative such as -1 is rejected; this member is the
        /// start of the EntryID range.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "AuditTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AuditTypeFK_1 { get; set; }

        /// <summary>
        /// The dd-MMM-yyyy format shows a two-digit day, an abbreviated month name and a four-digit
        /// year, and applies in edit fields too.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "PeriodCoveredStart")]
        public DateTime? PeriodCoveredStart_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "PeriodCoveredEnd")]
        public DateTime? PeriodCoveredEnd_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "DateAuditStarted")]
        public DateTime? DateAuditStarted_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "DateAuditEnded")]
        public DateTime? DateAuditEnded_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "DateReportSubmitted")]
        public DateTime? DateReportSubmitted_1 { get; set; }

        /// <summary>
        /// Notes is capped at 500 characters and has neither a digit check nor a GenericCompare.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(500)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// GenericCompare is configured to require EntryID_2 to be greater than or equal to
        /// EntryID_1. For example, 7 and 3 is rejected, while 3 and 7 passes.
        /// </summary>
        [Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }

		[Display(Name = "AuditTypeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AuditTypeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? AuditTypeFK_2 { get; set; }

		/// <summary>
		/// Each date pair uses the same GreaterThanOrEqual comparison against its matching _1 date,
		/// so an end date earlier than its start fails validation.
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "PeriodCoveredStart_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DataType(DataType.Date)]
		[Display(Name = "PeriodCoveredStart")]
		public DateTime? PeriodCoveredStart_2 { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "PeriodCoveredEnd_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DataType(DataType.Date)]
		[Display(Name = "PeriodCoveredEnd")]
		public DateTime? PeriodCoveredEnd_2 { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateAuditStarted_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DataType(DataType.Date)]
		[Display(Name = "DateAuditStarted")]
		public DateTime? DateAuditStarted_2 { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateAuditEnded_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DataType(DataType.Date)]
		[Display(Name = "DateAuditEnded")]
		public DateTime? DateAuditEnded_2 { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateReportSubmitted_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DataType(DataType.Date)]
		[Display(Name = "DateReportSubmitted")]
		public DateTime? DateReportSubmitted_2 { get; set; }

		/// <summary>
		/// Notes_2 carries the same 500-character cap as Notes_1, with no comparison between them.
		/// </summary>
		[Display(Name = "Notes")]
		[MaxLength(500)]
		public string Notes_2 { get; set; }
        
        /// <summary>
        /// Backing field holding the default procedure name that Search places after EXEC.
        /// </summary>
        private string sysDataSP = "ps_ERP_FinancialAudit_Search";
		/// <summary>
		/// The private getter keeps reading to this class; the Bind(Exclude) on the class stops
		/// request values from reaching the public setter through model binding.
		/// </summary>
		public string SysDataSP { private get { return sysDataSP; }  set { sysDataSP = value; } }

		/// <summary>
		/// Returns the command text without running it.
		/// </summary>
		public string Search()
        {
            // This method uses @Name = value pairs, where ExpectedFunding_Search uses a Name=value
            // list. The user id is appended exactly as GetSessionValue returns it, and the session
            // id goes through SingleQuotesExceptNull. Numbers go through ToString() and dates
            // through ToDateString, each then through valNull. Notes_1 goes through valNull with
            // false. Nullable members are tested with HasValue and the string with != null. For
            // example, with only AuditTypeFK_1 = 2 set, the text ends with ",@AuditTypeFK_1 =" and
            // valNull's result for "2".
            return "EXEC " + SysDataSP + " @UserID="+GetSessionValue(Sessions.UserEntryID)+",@SessionID="+SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))+ (EntryID_1.HasValue ? ",@EntryID_1 =" + valNull(EntryID_1.ToString()) : "") +(EntryID_2.HasValue ? ",@EntryID_2 =" + valNull(EntryID_2.ToString()) : "")+(AuditTypeFK_1.HasValue ? ",@AuditTypeFK_1 =" + valNull(AuditTypeFK_1.ToString()) : "")+(AuditTypeFK_2.HasValue ? ",@AuditTypeFK_2 =" + valNull(AuditTypeFK_2.ToString()) : "")+(PeriodCoveredStart_1.HasValue ? ",@PeriodCoveredStart_1 =" + valNull(ToDateString(PeriodCoveredStart_1)) : "")+(PeriodCoveredStart_2.HasValue ? ",@PeriodCoveredStart_2 =" + valNull(ToDateString(PeriodCoveredStart_2)) : "")+(PeriodCoveredEnd_1.HasValue ? ",@PeriodCoveredEnd_1 =" + valNull(ToDateString(PeriodCoveredEnd_1)) : "")+(PeriodCoveredEnd_2.HasValue ? ",@PeriodCoveredEnd_2 =" + valNull(ToDateString(PeriodCoveredEnd_2)) : "")+(DateAuditStarted_1.HasValue ? ",@DateAuditStarted_1 =" + valNull(ToDateString(DateAuditStarted_1)) : "")+(DateAuditStarted_2.HasValue ? ",@DateAuditStarted_2 =" + valNull(ToDateString(DateAuditStarted_2)) : "")+(DateAuditEnded_1.HasValue ? ",@DateAuditEnded_1 =" + valNull(ToDateString(DateAuditEnded_1)) : "")+(DateAuditEnded_2.HasValue ? ",@DateAuditEnded_2 =" + valNull(ToDateString(DateAuditEnded_2)) : "")+(DateReportSubmitted_1.HasValue ? ",@DateReportSubmitted_1 =" + valNull(ToDateString(DateReportSubmitted_1)) : "")+(DateReportSubmitted_2.HasValue ? ",@DateReportSubmitted_2 =" + valNull(ToDateString(DateReportSubmitted_2)) : "")+(Notes_1 != null ? ",@Notes_1 =" + valNull(Notes_1,false) : "");
        }
    }
}
