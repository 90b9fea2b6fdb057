/*
 * Holds range criteria for searching driving-license application processing records and renders
 * them as one EXEC command string. Each field has a _1 start value, and most have a _2 end value
 * that GenericCompare requires to be at least the start. Search starts with the procedure name and
 * the current user and session from session state, then appends a comparison fragment for each
 * criterion that is set. SysDataSP is excluded from model binding, so only code can change which
 * procedure is named.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DrivingLicenseAppnProcessing_Search
    {
        
        /// <summary>
        /// Start values: null means no lower bound, and the digits-only pattern also rejects
        /// negative numbers.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        
        [Display(Name = "DrivingLicenseAppnFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DrivingLicenseAppnFK_1 { get; set; }
        
        [Display(Name = "DrivingLicenseAppnProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DrivingLicenseAppnProcessingActionFK_1 { get; set; }
        
        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1 { get; set; }
        
        /// <summary>
        /// Date bounds display and edit as a two-digit day, an abbreviated month name and a
        /// four-digit year.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get; set; }
        
        [Display(Name = "DateCompleted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateCompleted_1 { get; set; }
        
        /// <summary>
        /// Search matches Notes_1 by equality rather than as a range, and the value is limited to
        /// 150 characters.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }
        
        /// <summary>
        /// End values: GenericCompare fails when an end is below its start, for example EntryID_1 =
        /// 20 with EntryID_2 = 15, while equal values pass.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        
        [Display(Name = "DrivingLicenseAppnFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="DrivingLicenseAppnFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DrivingLicenseAppnFK_2 { get; set; }
        
        [Display(Name = "DrivingLicenseAppnProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="DrivingLicenseAppnProcessingActionFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DrivingLicenseAppnProcessingActionFK_2 { get; set; }
        
        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="ActionBy_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ActionBy_2 { get; set; }
        
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName="DateStarted_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStarted_2 { get; set; }
        
        [Display(Name = "DateCompleted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName="DateCompleted_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateCompleted_2 { get; set; }
        
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }
        
        /// <summary>
        /// Default procedure name. The getter is private, so other code can replace the name but
        /// cannot read it.
        /// </summary>
        public string SysDataSP { private get; set; } = "sys_field_data_table_drivinglicenseappn_processing";
        
        public string Search() {
            // Each lower bound adds ' AND <column> >= value' and each upper bound adds ' AND
            // <column><= value'. Numbers go to valNull with true, and dates go through
            // ToDateString first. For example, with DateStarted_1 and DateStarted_2 both set, two
            // fragments follow the @SessionID argument, the >= one before the <= one. Unset
            // properties add nothing, so with no criteria set the result is just the procedure
            // name, @EntryUser and @SessionID.
            return "EXEC " +
                   SysDataSP + 
                   " @EntryUser=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                   ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                   (EntryID_1!=null?" AND EntryID >= "+ Utils.valNull(EntryID_1.ToString(), true): "") +
                   (EntryID_2==null?"": " AND EntryID<= "+ Utils.valNull(EntryID_2.ToString(), true)) +
                   (DrivingLicenseAppnFK_1!=null?" AND DrivingLicenseAppnFK >= "+ Utils.valNull(DrivingLicenseAppnFK_1.ToString(), true): "") +
                   (DrivingLicenseAppnFK_2==null?"": " AND DrivingLicenseAppnFK<= "+ Utils.valNull(DrivingLicenseAppnFK_2.ToString(), true)) +
                   (DrivingLicenseAppnProcessingActionFK_1!=null?" AND DrivingLicenseAppnProcessingActionFK >= "+ Utils.valNull(DrivingLicenseAppnProcessingActionFK_1.ToString(), true): "") +
                   (DrivingLicenseAppnProcessingActionFK_2==null?"": " AND DrivingLicenseAppnProcessingActionFK<= "+ Utils.valNull(DrivingLicenseAppnProcessingActionFK_2.ToString(), true)) +
                   (ActionBy_1!=null?" AND ActionBy >= "+ Utils.valNull(ActionBy_1.ToString(), true): "") +
                   (ActionBy_2==null?"": " AND ActionBy<= "+ Utils.valNull(ActionBy_2.ToString(), true)) +
                   (DateStarted_1!=null?" AND DateStarted >= "+ Utils.valNull(Utils.ToDateString(DateStarted_1)): "") +
                   (DateStarted_2==null?"": " AND DateStarted<= "+ Utils.valNull(Utils.ToDateString(DateStarted_2))) +
                   (DateCompleted_1!=null?" AND DateCompleted >= "+ Utils.valNull(Utils.ToDateString(DateCompleted_1)): "") +
                   (DateCompleted_2==null?"": " AND DateCompleted<= "+ Utils.valNull(Utils.ToDateString(DateCompleted_2))) +
                   (Notes_1 ==null ?  "": " AND Notes = " + Utils.valNull(Notes_1));
        }
    }    
}
