/*
 * Holds a tax-audit search form as start and end pairs per column and turns the filled ones into
 * one filter string. Each _1 value becomes a "Column >= value" term and each _2 value a "Column <=
 * value" term, so a pair bounds its column inclusively, and validation checks that ids are digits
 * only and that no _2 is below its _1. Search puts the source name from SysDataSP and the session
 * user and session id in front, then joins every term with " && ". The class-level Bind exclusion
 * keeps SysDataSP out of model binding.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxAudit_Search
    {


        /// <summary>
        /// EntryID_1 is the inclusive lower bound; the regular expression tests the value's text,
        /// so -4 fails on its minus sign, and a null value skips the check and adds no term.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// GenericCompare rejects an end below the start, so EntryID_1 = 9 with EntryID_2 = 5
        /// fails; 5 and 5 passes, and Search then adds both an EntryID &gt;= and an EntryID &lt;=
        /// term with 5, matching a single value.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// The foreign-key pairs below follow the same pattern as EntryID: digits only, with _1 as
        /// the &gt;= bound and _2 as the &lt;= bound of the column that Search names after the
        /// property.
        /// </summary>
        [Display(Name = "CustomerTaxAuthorityFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerTaxAuthorityFK_1 { get; set; } 
        [Display(Name = "CustomerTaxAuthorityFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerTaxAuthorityFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerTaxAuthorityFK_2 { get; set; }

        [Display(Name = "AuditTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AuditTypeFK_1 { get; set; } 
        [Display(Name = "AuditTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AuditTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AuditTypeFK_2 { get; set; }

        [Display(Name = "AuditLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AuditLocationFK_1 { get; set; } 
        [Display(Name = "AuditLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AuditLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AuditLocationFK_2 { get; set; }

        /// <summary>
        /// This pair bounds the PeriodCoveredStart column alone; it does not compare a period's
        /// start with its end, which the PeriodCoveredEnd pair filters separately.
        /// </summary>
        [Display(Name = "PeriodCoveredStart")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PeriodCoveredStart_1 { get; set; } 
        [Display(Name = "PeriodCoveredStart")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PeriodCoveredStart_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? PeriodCoveredStart_2 { get; set; }

        /// <summary>
        /// Bounds the PeriodCoveredEnd column; together with the pair above, a search can ask for
        /// periods that start after one date and end before another.
        /// </summary>
        [Display(Name = "PeriodCoveredEnd")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PeriodCoveredEnd_1 { get; set; } 
        [Display(Name = "PeriodCoveredEnd")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PeriodCoveredEnd_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? PeriodCoveredEnd_2 { get; set; }

        /// <summary>
        /// AssignedBy is a numeric range like the id columns, so each bound goes to valNull with
        /// the numeric flag true.
        /// </summary>
        [Display(Name = "AssignedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AssignedBy_1 { get; set; } 
        [Display(Name = "AssignedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AssignedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AssignedBy_2 { get; set; }

        /// <summary>
        /// Date filters show as two-digit day, short month name and four-digit year in edit boxes
        /// too; in Search they pass through ToDateString and then to valNull with only that one
        /// argument, not the true flag the id values pass.
        /// </summary>
        [Display(Name = "ExpectedStartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ExpectedStartDate_1 { get; set; } 
        [Display(Name = "ExpectedStartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ExpectedStartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ExpectedStartDate_2 { get; set; }

        [Display(Name = "ExpectedReportDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ExpectedReportDate_1 { get; set; } 
        [Display(Name = "ExpectedReportDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ExpectedReportDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ExpectedReportDate_2 { get; set; }

        /// <summary>
        /// DateAuditStarted and DateAuditEnded are separate columns, each with its own inclusive
        /// pair, so a filter on one does not restrict the other.
        /// </summary>
        [Display(Name = "DateAuditStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateAuditStarted_1 { get; set; } 
        [Display(Name = "DateAuditStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateAuditStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateAuditStarted_2 { get; set; }

        [Display(Name = "DateAuditEnded")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateAuditEnded_1 { get; set; } 
        [Display(Name = "DateAuditEnded")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateAuditEnded_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateAuditEnded_2 { get; set; }

        [Display(Name = "DateReportSubmitted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateReportSubmitted_1 { get; set; } 
        [Display(Name = "DateReportSubmitted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateReportSubmitted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateReportSubmitted_2 { get; set; }


        /// <summary>
        /// Notes_1 is capped at 500 characters at validation and, unlike the other columns, is
        /// matched by equality in Search, going to valNull with false rather than becoming a range
        /// bound.
        /// </summary>
        [Display(Name="Notes")]
        [MaxLength(500)]
        public string Notes_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(500)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// Default source name, placed after "Data_Source = " at the front of the filter string.
        /// </summary>
        private string _sysDataSP = "sp_TaxAudits_DataControl";
        public string SysDataSP
        {
            // The getter is private, so the name is read only inside this class, by Search.
            private get
            {
                return _sysDataSP;
            }
            // The setter stays public for code that picks another source, while the class's Bind
            // exclusion stops a posted form field from reaching it.
            set
            {
                _sysDataSP = value;
            }
        }

        /// <summary>
        /// Returns the filter text only; the caller uses it. Terms appear in property order, start
        /// before end for each column, and a null property adds no term, so an empty form yields
        /// only the source, user and session terms.
        /// </summary>
        public string Search()
        {
            // The string starts with a space and every later term begins with " && ", so appending
            // a term never needs a first-term check. With only EntryID_1 = 5 and AuditTypeFK_2 = 7
            // set, the result is the three leading terms, then " && EntryID >= " plus valNull's
            // text for "5", then " && AuditTypeFK <= " plus valNull's text for "7". The user and
            // session values are read with "" as the second argument.
            return
                 " Data_Source = " + SysDataSP
                 + " && User_FK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "")
                 + " && User_SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "")
                 + (EntryID_1 == null ? "" : " && EntryID >= " + Utils.valNull(EntryID_1.ToString(), true))
                 + (EntryID_2 == null ? "" : " && EntryID <= " + Utils.valNull(EntryID_2.ToString(), true))
                 + (CustomerTaxAuthorityFK_1 == null ? "" : " && CustomerTaxAuthorityFK >= " + Utils.valNull(CustomerTaxAuthorityFK_1.ToString(), true))
                 + (CustomerTaxAuthorityFK_2 == null ? "" : " && CustomerTaxAuthorityFK <= " + Utils.valNull(CustomerTaxAuthorityFK_2.ToString(), true))
                 + (AuditTypeFK_1 == null ? "" : " && AuditTypeFK >= " + Utils.valNull(AuditTypeFK_1.ToString(), true))
                 + (AuditTypeFK_2 == null ? "" : " && AuditTypeFK <= " + Utils.valNull(AuditTypeFK_2.ToString(), true))
                 + (AuditLocationFK_1 == null ? "" : " && AuditLocationFK >= " + Utils.valNull(AuditLocationFK_1.ToString(), true))
                 + (AuditLocationFK_2 == null ? "" : " && AuditLocationFK <= " + Utils.valNull(AuditLocationFK_2.ToString(), true))
                 + (PeriodCoveredStart_1 == null ? "" : " && PeriodCoveredStart >= " + Utils.valNull(Utils.ToDateString(PeriodCoveredStart_1)))
                 + (PeriodCoveredStart_2 == null ? "" : " && PeriodCoveredStart <= " + Utils.valNull(Utils.ToDateString(PeriodCoveredStart_2)))
                 + (PeriodCoveredEnd_1 == null ? "" : " && PeriodCoveredEnd >= " + Utils.valNull(Utils.ToDateString(PeriodCoveredEnd_1)))
                 + (PeriodCoveredEnd_2 == null ? "" : " && PeriodCoveredEnd <= " + Utils.valNull(Utils.ToDateString(PeriodCoveredEnd_2)))
                 + (AssignedBy_1 == null ? "" : " && AssignedBy >= " + Utils.valNull(AssignedBy_1.ToString(), true))
                 + (AssignedBy_2 == null ? "" : " && AssignedBy <= " + Utils.valNull(AssignedBy_2.ToString(), true))
                 + (ExpectedStartDate_1 == null ? "" : " && ExpectedStartDate >= " + Utils.valNull(Utils.ToDateString(ExpectedStartDate_1)))
                 + (ExpectedStartDate_2 == null ? "" : " && ExpectedStartDate <= " + Utils.valNull(Utils.ToDateString(ExpectedStartDate_2)))
                 + (ExpectedReportDate_1 == null ? "" : " && ExpectedReportDate >= " + Utils.valNull(Utils.ToDateString(ExpectedReportDate_1)))
                 + (ExpectedReportDate_2 == null ? "" : " && ExpectedReportDate <= " + Utils.valNull(Utils.ToDateString(ExpectedReportDate_2)))
                 + (DateAuditStarted_1 == null ? "" : " && DateAuditStarted >= " + Utils.valNull(Utils.ToDateString(DateAuditStarted_1)))
                 + (DateAuditStarted_2 == null ? "" : " && DateAuditStarted <= " + Utils.valNull(Utils.ToDateString(DateAuditStarted_2)))
                 + (DateAuditEnded_1 == null ? "" : " && DateAuditEnded >= " + Utils.valNull(Utils.ToDateString(DateAuditEnded_1)))
                 + (DateAuditEnded_2 == null ? "" : " && DateAuditEnded <= " + Utils.valNull(Utils.ToDateString(DateAuditEnded_2)))
                 + (DateReportSubmitted_1 == null ? "" : " && DateReportSubmitted >= " + Utils.valNull(Utils.ToDateString(DateReportSubmitted_1)))
                 + (DateReportSubmitted_2 == null ? "" : " && DateReportSubmitted <= " + Utils.valNull(Utils.ToDateString(DateReportSubmitted_2)))
                 + (Notes_1 == null ? "" : " && Notes = " + Utils.valNull(Notes_1, false))
                ;
        }
    }
}
