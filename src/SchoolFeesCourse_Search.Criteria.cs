/*
 * Holds range-search criteria for school fee course records, where each _1 property is a lower
 * bound and the matching _2 property an upper bound, checked by validation attributes on binding.
 * Search turns the filled-in criteria into a JSON-shaped string. That string names the stored
 * procedure held in SysDataSP and carries the current session's user and session identifiers.
 * Criteria left null are skipped, so the string carries only the filters the user actually
 * entered.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Web;
using static ErpWeb.Services.Models.Common;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SchoolFeesCourse_Search
    {
        /// <summary>
        /// Lower-bound criteria start here. The digits-only pattern rejects signs and decimals in
        /// the posted text, so negative ids cannot be entered.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "SchoolCourseFK")]
        [RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
        public int? SchoolCourseFK_1 { get; set; }
        [Display(Name = "BillItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
        public int? BillItemFK_1 { get; set; }
        /// <summary>
        /// Shown with two decimals in both display and edit mode, so 12.5 appears as 12.50.
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_1 { get; set; }
        /// <summary>
        /// Dates are shown and edited as day, abbreviated month name and four-digit year.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get; set; }
        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1 { get; set; }
        /// <summary>
        /// Nullable so that an unchecked choice means no filter, rather than filtering on false.
        /// </summary>
        [Display(Name = "OncePerYear")]
        public bool? OncePerYear_1 { get; set; }
        [Display(Name = "OncePerAcademicPeriod")]
        public bool? OncePerAcademicPeriod_1 { get; set; }
        /// <summary>
        /// Upper-bound criteria start here. Each one names its _1 partner with GreaterThanOrEqual
        /// and carries the end-before-start error message.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = @"End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "SchoolCourseFK")]
        [GenericCompare(CompareToPropertyName = "SchoolCourseFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = @"End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
        public int? SchoolCourseFK_2 { get; set; }
        [Display(Name = "BillItemFK")]
        [GenericCompare(CompareToPropertyName = "BillItemFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = @"End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
        public int? BillItemFK_2 { get; set; }
        [Display(Name = "Amount")]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = @"End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_2 { get; set; }
        [Display(Name = "DateStarted")]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = @"End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_2 { get; set; }
        [Display(Name = "DateStopped")]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = @"End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_2 { get; set; }
        [Display(Name = "OncePerYear")]
        public bool? OncePerYear_2 { get; set; }
        [Display(Name = "OncePerAcademicPeriod")]
        public bool? OncePerAcademicPeriod_2 { get; set; }
        /// <summary>
        /// Default procedure name; Search inserts this text unchanged as the SP value.
        /// </summary>
        private string _SysDataSP = "[dbo].[sd_SchoolFeesCourse_select]";
        /// <summary>
        /// The class-level Bind Exclude keeps model binding from filling this from request data, so
        /// only code can change the procedure. The private getter means only Search reads it.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        /// <summary>
        /// Builds the request text by string concatenation; nothing is sent or executed here.
        /// </summary>
        public string Search()
        {
            // SP, SessionUserEntryID and SessionID are always written first, and every optional
            // entry begins with its own comma, so the separators stay valid whichever filters are
            // present. Every value is written as a quoted string, including numbers and booleans;
            // a bool prints as True or False. Amounts use the invariant culture, so the separator
            // is always a dot: Amount_1 = 12.5 adds "Amount_1": "12.5" even under a locale that
            // writes 12,5. Dates go through Utils.ToDateString, not the dd-MMM-yyyy display
            // format.
            string data = @"{
	""SP"": """ + SysDataSP + @""",
	""SessionUserEntryID"": """ + Utils.GetSessionValue<string>(Sessions.UserEntryID, "") + @""",
	""SessionID"": """ + Utils.GetSessionValue<string>(Sessions.SessionID, "") + @"""" +
				(EntryID_1.HasValue ? @",
	""EntryID_1"": """ + Utils.valNull(EntryID_1.ToString(),true) + @"""" : "") +
				(EntryID_2.HasValue ? @",
	""EntryID_2"": """ + Utils.valNull(EntryID_2.ToString(),true) + @"""" : "") +
				(SchoolCourseFK_1.HasValue ? @",
	""SchoolCourseFK_1"": """ + Utils.valNull(SchoolCourseFK_1.ToString(),true) + @"""" : "") +
				(SchoolCourseFK_2.HasValue ? @",
	""SchoolCourseFK_2"": """ + Utils.valNull(SchoolCourseFK_2.ToString(),true) + @"""" : "") +
				(BillItemFK_1.HasValue ? @",
	""BillItemFK_1"": """ + Utils.valNull(BillItemFK_1.ToString(),true) + @"""" : "") +
				(BillItemFK_2.HasValue ? @",
	""BillItemFK_2"": """ + Utils.valNull(BillItemFK_2.ToString(),true) + @"""" : "") +
				(Amount_1.HasValue ? @",
	""Amount_1"": """ + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) + @"""" : "") +
				(Amount_2.HasValue ? @",
	""Amount_2"": """ + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) + @"""" : "") +
				(DateStarted_1.HasValue ? @",
	""DateStarted_1"": """ + Utils.valNull(Utils.ToDateString(DateStarted_1)) + @"""" : "") +
				(DateStarted_2.HasValue ? @",
	""DateStarted_2"": """ + Utils.valNull(Utils.ToDateString(DateStarted_2)) + @"""" : "") +
				(DateStopped_1.HasValue ? @",
	""DateStopped_1"": """ + Utils.valNull(Utils.ToDateString(DateStopped_1)) + @"""" : "") +
				(DateStopped_2.HasValue ? @",
	""DateStopped_2"": """ + Utils.valNull(Utils.ToDateString(DateStopped_2)) + @"""" : "") +
				(OncePerYear_1.HasValue ? @",
	""OncePerYear_1"": """ + Utils.valNull(OncePerYear_1.ToString(),true) + @"""" : "") +
				(OncePerAcademicPeriod_1.HasValue ? @",
	""OncePerAcademicPeriod_1"": """ + Utils.valNull(OncePerAcademicPeriod_1.ToString(),true) + @"""" : "") + "}";
            // The caller receives the finished string and decides where to send it.
            return data;
        }
    }
}
