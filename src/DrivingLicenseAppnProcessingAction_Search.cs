using System.Web;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;


namespace ErpWeb.Services.Models
{
/// <summary>
/// Each _1 field holds a single value or the start of a range, and the matching _2 field holds the
/// end of that range.
/// </summary>
public partial class DrivingLicenseAppnProcessingAction_Search
    {

      

        /// <summary>
        /// The pattern admits digits only, so a negative number fails validation even though the
        /// type is int.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "ProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProcessingActionFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        public int? ParentFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ActionBy")]
        public int? ActionBy_1 { get; set; }

        [Display(Name = "ActionRequired")]
        [MaxLength(500)]
        public string ActionRequired_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExpectedDuration")]
        public int? ExpectedDuration_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DurationUnit")]
        public int? DurationUnit_1 { get; set; }

        [Display(Name = "SortOrder")]
        [MaxLength(10)]
        public string SortOrder_1 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }

        /// <summary>
        /// This is the upper bound of the EntryID range, and validation fails when it is lower than
        /// EntryID_1. For example, 5 to 3 is rejected while 5 to 5 passes. The other numeric _2
        /// fields follow the same rule against their _1 partner.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProcessingActionFK")]
        [GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ProcessingActionFK_2 { get; set; }

            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            [Display(Name = "ParentFK")]
            [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ParentFK_2 { get; set; }

            [Display(Name = "ActionBy")]
            [GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_2 { get; set; }

            [Display(Name = "ActionRequired")]
            [MaxLength(500)]
        public string ActionRequired_2 { get; set; }

            [GenericCompare(CompareToPropertyName = "ExpectedDuration_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            [Display(Name = "ExpectedDuration")]
        public int? ExpectedDuration_2 { get; set; }

            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            [Display(Name = "DurationUnit")]
            [GenericCompare(CompareToPropertyName = "DurationUnit_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DurationUnit_2 { get; set; }

            [Display(Name = "SortOrder")]
            [MaxLength(10)]
        public string SortOrder_2 { get; set; }

            [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }



        /// <summary>
        /// The setter is public but the getter is private, so callers can point the search at
        /// another stored procedure, yet only Search reads the name.
        /// </summary>
        #if REPEAT // built in DrivingLicenseAppnProcessingAction_Search.gen.cs
        public string SysDataSP { private get; set; } = "Services/SysData_DrivingLicenseAppnProcessingAction";
        #endif
        /// <summary>
        /// Builds the request text for the search. The user and session IDs are read from the
        /// session on every call, so the text always reflects the session of the current request.
        /// </summary>
        public string Search()
        {
            // Each criterion is appended only when it holds a value, so an empty field leaves its
            // name out of the request instead of sending it blank. Numeric and flag values go
            // through valNull with true, and text values with false.
            return "__method=SysData.Search" +
                        "&SP_Name=" + this.SysDataSP +
                        "&UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "true") +
                        "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "true") +
                        (EntryID_1.HasValue ? "&EntryID_1=" + MyCode.Utils.valNull(this.EntryID_1.ToString(), true) : "") + 
                        (EntryID_2.HasValue ? "&EntryID_2=" + MyCode.Utils.valNull(this.EntryID_2.ToString(), true) : "") + 
                        (ProcessingActionFK_1.HasValue ? "&ProcessingActionFK_1=" + MyCode.Utils.valNull(this.ProcessingActionFK_1.ToString(), true) : "") + 
                        (ProcessingActionFK_2.HasValue ? "&ProcessingActionFK_2=" + MyCode.Utils.valNull(this.ProcessingActionFK_2.ToString(), true) : "") + 
                        (ParentFK_1.HasValue ? "&ParentFK_1=" + MyCode.Utils.valNull(this.ParentFK_1.ToString(), true) : "") + 
                        (ParentFK_2.HasValue ? "&ParentFK_2=" + MyCode.Utils.valNull(this.ParentFK_2.ToString(), true) : "") + 
                        (ActionBy_1.HasValue ? "&ActionBy_1=" + MyCode.Utils.valNull(this.ActionBy_1.ToString(), true) : "") + 
                        (ActionBy_2.HasValue ? "&ActionBy_2=" + MyCode.Utils.valNull(this.ActionBy_2.ToString(), true) : "") + 
                        (ActionRequired_1 != null ? "&ActionRequired_1=" + MyCode.Utils.valNull(this.ActionRequired_1.ToString(), false) : "") + 
                        (ExpectedDuration_1.HasValue ? "&ExpectedDuration_1=" + MyCode.Utils.valNull(this.ExpectedDuration_1.ToString(), true) : "") + 
                        (ExpectedDuration_2.HasValue ? "&ExpectedDuration_2=" + MyCode.Utils.valNull(this.ExpectedDuration_2.ToString(), true) : "") + 
                        (DurationUnit_1.HasValue ? "&DurationUnit_1=" + MyCode.Utils.valNull(this.DurationUnit_1.ToString(), true) : "") + 
                        (DurationUnit_2.HasValue ? "&DurationUnit_2=" + MyCode.Utils.valNull(this.DurationUnit_2.ToString(), true) : "") + 
                        (SortOrder_1 != null ? "&SortOrder_1=" + MyCode.Utils.valNull(this.SortOrder_1.ToString(), false) : "") + 
                        (IsRequired_1.HasValue ? "&IsRequired_1=" + MyCode.Utils.valNull(this.IsRequired_1.ToString(), true) : "");
        }
    }
}
