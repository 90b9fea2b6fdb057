/*
 * Holds the criteria of a range search over judicial case records and turns them into SQL text.
 * Each searchable column has a start property ending in _1 and an end property ending in _2. MVC
 * model binding fills them from the request, and DataAnnotations attributes validate them; the
 * numeric and date end values carry a GenericCompare attribute that names their start property.
 * Search then reads the filled properties and the configured data source name and returns a T-SQL
 * batch as a string. It runs nothing itself, so the caller must execute that text.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Binding excludes SysDataSP, so a posted form field of that name cannot set it, and it keeps
    /// its initializer value unless code assigns it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class JudicialCase_Search
    {
        //Compare Fields
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> EntryID_1 { get; set; }
        /// <summary>
        /// MaxLength limits the bound text to 400 characters. In Search any non-null value,
        /// including an empty string, adds a LIKE condition on the column.
        /// </summary>
        [Display(Name = "CaseName")]
        [MaxLength(400)]
        public String CaseName_1 { get; set; }
        [Display(Name = "CaseReference")]
        [MaxLength(50)]
        public String CaseReference_1 { get; set; }
        /// <summary>
        /// The regex is checked against the value's text form, so a negative number such as -5
        /// fails with the message because of its minus sign. RegularExpression treats a null value
        /// as valid, so leaving the field blank passes.
        /// </summary>
        [Display(Name = "CaseTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> CaseTypeFK_1 { get; set; }
        /// <summary>
        /// Dates are shown as a two-digit day, an abbreviated month name and a four-digit year
        /// joined by hyphens. ApplyFormatInEditMode makes edit templates use the same pattern.
        /// </summary>
        [Display(Name = "DateFiled")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> DateFiled_1 { get; set; }
        [Display(Name = "PoliceStation")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> PoliceStation_1 { get; set; }
        [Display(Name = "JudicialCourtFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> JudicialCourtFK_1 { get; set; }
        [Display(Name = "DateAssigned")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> DateAssigned_1 { get; set; }
        [Display(Name = "HearingStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> HearingStarted_1 { get; set; }
        [Display(Name = "DateResolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> DateResolved_1 { get; set; }
        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> ParentFK_1 { get; set; }
        /// <summary>
        /// Nullable so that leaving the flag unset adds no appeal condition in Search, while an
        /// explicit true or false does.
        /// </summary>
        [Display(Name = "IsAppeal")]
        public Nullable<bool> IsAppeal_1 { get; set; }


        /// <summary>
        /// GenericCompare is given GreaterThanOrEqual and the start property's name, which pairs
        /// this end value with EntryID_1 under the stated message. For example, EntryID_1 = 10 with
        /// EntryID_2 = 5 is the case the message describes, while 10 or more meets the stated
        /// operator.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<Int32> EntryID_2 { get; set; }
        /// <summary>
        /// Unlike the numeric and date end properties, the text end properties carry only the
        /// length limit of their start, with no GenericCompare.
        /// </summary>
        [Display(Name = "CaseName")]
        [MaxLength(400)]
        public String CaseName_2 { get; set; }
        [Display(Name = "CaseReference")]
        [MaxLength(50)]
        public String CaseReference_2 { get; set; }
        [Display(Name = "CaseTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(CaseTypeFK_1), ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<Int32> CaseTypeFK_2 { get; set; }
        [Display(Name = "DateFiled")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(DateFiled_1), ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<DateTime> DateFiled_2 { get; set; }
        [Display(Name = "PoliceStation")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(PoliceStation_1), ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<Int32> PoliceStation_2 { get; set; }
        [Display(Name = "JudicialCourtFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(JudicialCourtFK_1), ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<Int32> JudicialCourtFK_2 { get; set; }
        [Display(Name = "DateAssigned")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(DateAssigned_1), ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<DateTime> DateAssigned_2 { get; set; }
        [Display(Name = "HearingStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(HearingStarted_1), ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<DateTime> HearingStarted_2 { get; set; }
        [Display(Name = "DateResolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(DateResolved_1), ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<DateTime> DateResolved_2 { get; set; }
        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(ParentFK_1), ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<Int32> ParentFK_2 { get; set; }
        [Display(Name = "IsAppeal")]
        public Nullable<bool> IsAppeal_2 { get; set; }

        //SPSource -> Stored Procedure / Sql Server Function
        public string SysDataSP { private get; set; } = "spE_JudicialCase_DataList";
        /// <summary>
        /// Builds the query from the current property values and SysDataSP. SysDataSP has a private
        /// getter, so only this method reads it, and its default value is the name used in the FROM
        /// clause. Call this after binding and validation, so the range checks above have run on
        /// the values it embeds.
        /// </summary>
        public String Search()
        {
            // Declares a table variable of the user-defined table type [dbo].[utt_Data_OutPut] and
            // fills it from the function named by SysDataSP. That function gets the session's user
            // entry ID unquoted and the session ID inside single quotes, with "null" passed as
            // each lookup's second argument. Each filter is added only when its property has a
            // value, as a new indented line starting with AND, in the fixed order shown. For
            // example, EntryID_1 = 10 and EntryID_2 = 20 append a >= line and a <= line on
            // se.[EntryID], built from Utils.valNull of "10" and "20" with true.
            string sqlQuery = $@"DECLARE @Result [dbo].[utt_Data_OutPut];
INSERT INTO @Result
SELECT e.* FROM {SysDataSP}({Utils.GetSessionValue(Sessions.UserEntryID,"null") },'{Utils.GetSessionValue(Sessions.SessionID, "null") }')"
                + (!EntryID_1.HasValue ? "" : Environment.NewLine + "    AND se.[EntryID]>=" + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : Environment.NewLine + "    AND se.[EntryID]<=" + Utils.valNull(EntryID_2.ToString(), true))
                + (CaseName_1 == null ? "" : Environment.NewLine + "    AND se.[CaseName] LIKE" + Utils.valNull(CaseName_1, false))
                + (CaseReference_1 == null ? "" : Environment.NewLine + "    AND se.[CaseReference] LIKE" + Utils.valNull(CaseReference_1, false))
                + (!CaseTypeFK_1.HasValue ? "" : Environment.NewLine + "    AND se.[CaseTypeFK]>=" + Utils.valNull(CaseTypeFK_1.ToString(), true))
                + (!CaseTypeFK_2.HasValue ? "" : Environment.NewLine + "    AND se.[CaseTypeFK]<=" + Utils.valNull(CaseTypeFK_2.ToString(), true))
                + (!DateFiled_1.HasValue ? "" : Environment.NewLine + "    AND se.[DateFiled]>=" + Utils.valNull(Utils.ToDateString(DateFiled_1)))
                + (!DateFiled_2.HasValue ? "" : Environment.NewLine + "    AND se.[DateFiled]<=" + Utils.valNull(Utils.ToDateString(DateFiled_2)))
                + (!PoliceStation_1.HasValue ? "" : Environment.NewLine + "    AND se.[PoliceStation]>=" + Utils.valNull(PoliceStation_1.ToString(), true))
                + (!PoliceStation_2.HasValue ? "" : Environment.NewLine + "    AND se.[PoliceStation]<=" + Utils.valNull(PoliceStation_2.ToString(), true))
                + (!JudicialCourtFK_1.HasValue ? "" : Environment.NewLine + "    AND se.[JudicialCourtFK]>=" + Utils.valNull(JudicialCourtFK_1.ToString(), true))
                + (!JudicialCourtFK_2.HasValue ? "" : Environment.NewLine + "    AND se.[JudicialCourtFK]<=" + Utils.valNull(JudicialCourtFK_2.ToString(), true))
                + (!DateAssigned_1.HasValue ? "" : Environment.NewLine + "    AND se.[DateAssigned]>=" + Utils.valNull(Utils.ToDateString(DateAssigned_1)))
                + (!DateAssigned_2.HasValue ? "" : Environment.NewLine + "    AND se.[DateAssigned]<=" + Utils.valNull(Utils.ToDateString(DateAssigned_2)))
                + (!HearingStarted_1.HasValue ? "" : Environment.NewLine + "    AND se.[HearingStarted]>=" + Utils.valNull(Utils.ToDateString(HearingStarted_1)))
                + (!HearingStarted_2.HasValue ? "" : Environment.NewLine + "    AND se.[HearingStarted]<=" + Utils.valNull(Utils.ToDateString(HearingStarted_2)))
                + (!DateResolved_1.HasValue ? "" : Environment.NewLine + "    AND se.[DateResolved]>=" + Utils.valNull(Utils.ToDateString(DateResolved_1)))
                + (!DateResolved_2.HasValue ? "" : Environment.NewLine + "    AND se.[DateResolved]<=" + Utils.valNull(Utils.ToDateString(DateResolved_2)))
                + (!ParentFK_1.HasValue ? "" : Environment.NewLine + "    AND se.[ParentFK]>=" + Utils.valNull(ParentFK_1.ToString(), true))
                + (!ParentFK_2.HasValue ? "" : Environment.NewLine + "    AND se.[ParentFK]<=" + Utils.valNull(ParentFK_2.ToString(), true))
                + (!IsAppeal_1.HasValue ? "" : Environment.NewLine + "    AND ISNULL(se.[IsAppeal],0)=" + Utils.valNull(IsAppeal_1.ToString(), true));
            // Dates pass through Utils.ToDateString before Utils.valNull, numbers pass their
            // ToString text with true, and text passes with false. IsAppeal_1 becomes "True" or
            // "False" and is compared with ISNULL(se.[IsAppeal],0), so a null flag in the data
            // compares as 0. The text is returned without being run.
            return sqlQuery;
        }
    }
}
