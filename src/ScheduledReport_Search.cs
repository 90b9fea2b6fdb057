/*
 * Holds a scheduled-report search form as range pairs, where each _1 property is a start or single
 * value and each _2 property is the matching end, and Search turns them into one string. MVC model
 * binding fills the public properties from the request, and the validation attributes check them.
 * Search then reads the properties along with SysDataSP and two session values. A filter left null
 * adds nothing, so an empty form yields only the fixed leading part of the string.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ScheduledReport_Search
    {
        /// <summary>
        /// Set from A.OTWB.B(577185) at construction and placed first in the string Search builds.
        /// The Bind attribute on the class stops model binding from writing it, so request data
        /// cannot overwrite it. The private getter leaves Search as the only reader, though other
        /// code can still replace it through the public setter.
        /// </summary>
        public string SysDataSP { private get; set; } = A.OTWB.B(577185);
        /// <summary>
        /// The regular expression is checked against the value's text form with ^\d+$, so only
        /// unsigned digit strings pass: 42 is accepted, while -3 fails on its minus sign.
        /// FrequencyFK and GroupRecipientFK use the same rule at both ends of their ranges.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// MaxLength caps the text at 250 characters; the other string filters use 50, 800 or 2000
        /// in the same way.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "ReportName")]
        public string ReportName_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FrequencyFK")]
        public int? FrequencyFK_1 { get; set; }
        [MaxLength(800)]
        [Display(Name = "ReportSQL")]
        public string ReportSQL_1 { get; set; }
        [MaxLength(800)]
        [Display(Name = "RowRecipient")]
        public string RowRecipient_1 { get; set; }
        [MaxLength(800)]
        [Display(Name = "SummaryRecipient")]
        public string SummaryRecipient_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "GroupRecipientFK")]
        public int? GroupRecipientFK_1 { get; set; }
        /// <summary>
        /// Nullable so that leaving it unset adds nothing to Search, while an explicit false is
        /// still appended as a filter value.
        /// </summary>
        [Display(Name = "IsColumnarFormat")]
        public bool? IsColumnarFormat_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "FileFormat")]
        public string FileFormat_1 { get; set; }
        [MaxLength(2000)]
        [Display(Name = "RowReportTemplate")]
        public string RowReportTemplate_1 { get; set; }
        [MaxLength(2000)]
        [Display(Name = "SummaryReportTemplate")]
        public string SummaryReportTemplate_1 { get; set; }
        [MaxLength(800)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        [Display(Name = "IsEnabled")]
        public bool? IsEnabled_1 { get; set; }
        [Display(Name = "IsStopOnError")]
        public bool? IsStopOnError_1 { get; set; }
        /// <summary>
        /// Shown and edited as a date in day, three-letter month, four-digit year form;
        /// ApplyFormatInEditMode applies the same pattern in edit fields.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "LastStartDate")]
        public DateTime? LastStartDate_1 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "LastEndDate")]
        public DateTime? LastEndDate_1 { get; set; }
        /// <summary>
        /// Upper end of the EntryID range: GenericCompare names EntryID_1 as the value this must be
        /// greater than or equal to. A start of 10 with an end of 5 is meant to raise the
        /// end-before-start message.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "ReportName")]
        public string ReportName_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FrequencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "FrequencyFK")]
        public int? FrequencyFK_2 { get; set; }
        [MaxLength(800)]
        [Display(Name = "ReportSQL")]
        public string ReportSQL_2 { get; set; }
        [MaxLength(800)]
        [Display(Name = "RowRecipient")]
        public string RowRecipient_2 { get; set; }
        [MaxLength(800)]
        [Display(Name = "SummaryRecipient")]
        public string SummaryRecipient_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "GroupRecipientFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "GroupRecipientFK")]
        public int? GroupRecipientFK_2 { get; set; }
        [Display(Name = "IsColumnarFormat")]
        public bool? IsColumnarFormat_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "FileFormat")]
        public string FileFormat_2 { get; set; }
        [MaxLength(2000)]
        [Display(Name = "RowReportTemplate")]
        public string RowReportTemplate_2 { get; set; }
        [MaxLength(2000)]
        [Display(Name = "SummaryReportTemplate")]
        public string SummaryReportTemplate_2 { get; set; }
        [MaxLength(800)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        [Display(Name = "IsEnabled")]
        public bool? IsEnabled_2 { get; set; }
        [Display(Name = "IsStopOnError")]
        public bool? IsStopOnError_2 { get; set; }
        /// <summary>
        /// Same start-to-end comparison as the numeric ranges, here against LastStartDate_1.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "LastStartDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "LastStartDate")]
        public DateTime? LastStartDate_2 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "LastEndDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "LastEndDate")]
        public DateTime? LastEndDate_2 { get; set; }
        /// <summary>
        /// Starts with the A.OTWB.B(5722) fragment and SysDataSP. It then adds the user entry ID
        /// and the session ID, each read through GetSessionValue with A.OTWB.B(1525) as its second
        /// argument. After that comes one clause per filter, in the fixed order written below.
        /// </summary>
        public string Search() {
			// A filter adds its clause only when it has a value: nullable numbers, booleans and
			// dates test HasValue, and strings test for null, so a non-null empty string still
			// adds a clause. Numbers and booleans go through ToString and then valNull with true,
			// so a true flag is passed as the text True. Text goes to valNull with false. Dates go
			// through ToDateString and then the one-argument valNull. With EntryID_1 = 7 and every
			// other filter null, the result is the leading part followed by the A.OTWB.B(16669)
			// fragment and valNull("7", true).
			return
				A.OTWB.B(5722) + SysDataSP +
                A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
                A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
                (EntryID_1.HasValue ? A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
				(EntryID_2.HasValue ? A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
				(ReportName_1 != null ? A.OTWB.B(577228) + ErpWeb.Services.MyCode.Utils.valNull(ReportName_1, false) : "") +
                (FrequencyFK_1.HasValue ? A.OTWB.B(195028) + ErpWeb.Services.MyCode.Utils.valNull(FrequencyFK_1.ToString(), true) : "") +
				(FrequencyFK_2.HasValue ? A.OTWB.B(195067) + ErpWeb.Services.MyCode.Utils.valNull(FrequencyFK_2.ToString(), true) : "") +
				(ReportSQL_1 != null ? A.OTWB.B(577265) + ErpWeb.Services.MyCode.Utils.valNull(ReportSQL_1, false) : "") +
				(RowRecipient_1 != null ? A.OTWB.B(577300) + ErpWeb.Services.MyCode.Utils.valNull(RowRecipient_1, false) : "") +
				(SummaryRecipient_1 != null ? A.OTWB.B(577341) + ErpWeb.Services.MyCode.Utils.valNull(SummaryRecipient_1, false) : "") +
                (GroupRecipientFK_1.HasValue ? A.OTWB.B(577390) + ErpWeb.Services.MyCode.Utils.valNull(GroupRecipientFK_1.ToString(), true) : "") +
				(GroupRecipientFK_2.HasValue ? A.OTWB.B(577439) + ErpWeb.Services.MyCode.Utils.valNull(GroupRecipientFK_2.ToString(), true) : "") +
                (IsColumnarFormat_1.HasValue ? A.OTWB.B(577488) + ErpWeb.Services.MyCode.Utils.valNull(IsColumnarFormat_1.ToString(), true) : "") +
				(FileFormat_1 != null ? A.OTWB.B(577537) + ErpWeb.Services.MyCode.Utils.valNull(FileFormat_1, false) : "") +
				(Notes_1 != null ? A.OTWB.B(17503) + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) : "") +
                (IsEnabled_1.HasValue ? A.OTWB.B(577574) + ErpWeb.Services.MyCode.Utils.valNull(IsEnabled_1.ToString(), true) : "") +
                (IsStopOnError_1.HasValue ? A.OTWB.B(577609) + ErpWeb.Services.MyCode.Utils.valNull(IsStopOnError_1.ToString(), true) : "") +
                (LastStartDate_1.HasValue ? A.OTWB.B(577652) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LastStartDate_1)) : "") +
                (LastStartDate_2.HasValue ? A.OTWB.B(577695) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LastStartDate_2)) : "") +
                (LastEndDate_1.HasValue ? A.OTWB.B(577738) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LastEndDate_1)) : "") +
				(LastEndDate_2.HasValue ? A.OTWB.B(577777) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LastEndDate_2)) : "");
        }
    }
}
