/*
 * Holds the criteria for an advanced search over vessel name application processing records and
 * turns them into one command string for a stored procedure. Most fields come as a _1/_2 pair that
 * bounds a range, and model validation checks digits, lengths and that each upper end is not below
 * its lower end. Search reads the session's user and session IDs, then appends one argument for
 * each filled field in a fixed order. SysDataSP is excluded from MVC model binding, so a posted
 * form cannot replace the procedure name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models

{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VesselNameAppnProcessing_Search

    {

        /// <summary>
        /// Lower end of the EntryID range; the digits-only pattern rejects a value such as -5
        /// because of its minus sign.
        /// </summary>
        [Display(Name = "EntryID")]

        [RegularExpression(pattern: @"^\d+$" , ErrorMessage = "Please enter only numbers")]

        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Lower end of the VesselNameAppnFK range, limited to digits like the other key fields.
        /// </summary>
        [RegularExpression(pattern: @"^\d+$" , ErrorMessage = "Please enter only numbers")]

        [Display(Name = "VesselNameAppnFK")]

        public int? VesselNameAppnFK_1 { get; set; }

        [RegularExpression(pattern: @"^\d+$" , ErrorMessage = "Please enter only numbers")]

        [Display(Name = "VesselNameAppnProcessingActionFK")]

        public int? VesselNameAppnProcessingActionFK_1 { get; set; }

        [RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]

        [Display(Name = "ActionBy")]

        public int? ActionBy_1 { get; set; }

        /// <summary>
        /// Start of the DateStarted range; the day-month-year display format also applies in edit
        /// mode, so the edit box shows the same pattern as the display.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        [DataType(DataType.Date)]

        [Display(Name = "DateStarted")]

        public DateTime? DateStarted_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        [DataType(DataType.Date)]

        [Display(Name = "DateCompleted")]

        public DateTime? DateCompleted_1 { get; set; }

        /// <summary>
        /// Validation rejects notes longer than 150 characters.
        /// </summary>
        [Display(Name = "Notes")]

        [MaxLength(150)]

        public string Notes_1 { get; set; }

        /// <summary>
        /// Upper end of the EntryID range; GenericCompare requires it to be at least EntryID_1, so
        /// 3 to 7 passes and 7 to 3 fails.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

        [Display(Name = "EntryID")]

        [RegularExpression(pattern: @"^\d+$" , ErrorMessage = "Please enter only numbers")]

        public int? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "VesselNameAppnFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

        [RegularExpression(pattern: @"^\d+$" , ErrorMessage = "Please enter only numbers")]

        [Display(Name = "VesselNameAppnFK")]

        public int? VesselNameAppnFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "VesselNameAppnProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

        [RegularExpression(pattern: @"^\d+$" , ErrorMessage = "Please enter only numbers")]

        [Display(Name = "VesselNameAppnProcessingActionFK")]

        public int? VesselNameAppnProcessingActionFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

        [RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]

        [Display(Name = "ActionBy")]

        public int? ActionBy_2 { get; set; }

        /// <summary>
        /// Upper end of DateStarted; as with the number pairs, GenericCompare requires a date on or
        /// after DateStarted_1.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

        [DataType(DataType.Date)]

        [Display(Name = "DateStarted")]

        public DateTime? DateStarted_2 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        [GenericCompare(CompareToPropertyName = "DateCompleted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

        [DataType(DataType.Date)]

        [Display(Name = "DateCompleted")]

        public DateTime? DateCompleted_2 { get; set; }

        [Display(Name = "Notes")]

        [MaxLength(150)]

        public string Notes_2 { get; set; }

        /// <summary>
        /// Procedure name written at the start of the command; the getter is private, so callers
        /// can set it but only Search reads it.
        /// </summary>
        public string SysDataSP { private get; set; } = "USP_VesselNameAppnProcessing_Search";
        public string Search()

        {

            // Arguments carry no parameter names, so each value takes the position it reaches
            // after the filled fields before it. For example, with only EntryID_2 = 7 and
            // ActionBy_1 = 2 set, the session ID is followed by two arguments, each passed through
            // valNull: first 7, then 2. GetSessionValue is given "0" as its fallback for both
            // session values.
            return "" + SysDataSP + " " + @Utils.GetSessionValue(Sessions.UserEntryID,"0")+ " , " + @Utils.SingleQuotesExceptNull(@Utils.GetSessionValue(Sessions.SessionID,"0"))+ " " + (EntryID_1 != null ? " , " + @Utils.valNull(EntryID_1.ToString(), true) : "") + 

                       (EntryID_2 != null ? " , " + @Utils.valNull(EntryID_2.ToString(), true) : "") + 

                       (VesselNameAppnFK_1 != null ? " , " + @Utils.valNull(VesselNameAppnFK_1.ToString(), true) : "") + 

                       (VesselNameAppnFK_2 != null ? " , " + @Utils.valNull(VesselNameAppnFK_2.ToString(), true) : "") + 

                       (VesselNameAppnProcessingActionFK_1 != null ? " , " + @Utils.valNull(VesselNameAppnProcessingActionFK_1.ToString(), true) : "") + 

                       (VesselNameAppnProcessingActionFK_2 != null ? " , " + @Utils.valNull(VesselNameAppnProcessingActionFK_2.ToString(), true) : "") + 

                       (ActionBy_1 != null ? " , " + @Utils.valNull(ActionBy_1.ToString(), true) : "") + 

                       (ActionBy_2 != null ? " , " + @Utils.valNull(ActionBy_2.ToString(), true) : "") + 

                       (DateStarted_1 != null ? " , " + @Utils.valNull(Utils.ToDateString(DateStarted_1)) : "") + 

                       (DateStarted_2 != null ? " , " + @Utils.valNull(Utils.ToDateString(DateStarted_2)) : "") + 

                       (DateCompleted_1 != null ? " , " + @Utils.valNull(Utils.ToDateString(DateCompleted_1)) : "") + 

                       (DateCompleted_2 != null ? " , " + @Utils.valNull(Utils.ToDateString(DateCompleted_2)) : "") + 

                       (Notes_1 != null ? " , " + @Utils.valNull(Notes_1, false) : "") 

                ;

        }
    }

}
