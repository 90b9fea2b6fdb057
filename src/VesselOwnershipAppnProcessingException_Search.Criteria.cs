using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;


namespace ErpWeb.Services.Models
{


    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VesselOwnershipAppnProcessingException_Search
    {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "VesselOwnershipAppnFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VesselOwnershipAppnFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExceptionTypeFK")]
        public int? ExceptionTypeFK_1 { get; set; }

        [Display(Name = "DateRaised")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? DateRaised_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "DateResolved")]
        public DateTime? DateResolved_1 { get; set; }

        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_1 { get; set; }

        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "VesselOwnershipAppnFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "VesselOwnershipAppnFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VesselOwnershipAppnFK_2 { get; set; }

        [Display(Name = "ExceptionTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ExceptionTypeFK_2 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "DateRaised")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "DateRaised_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateRaised_2 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "DateResolved")]
        [GenericCompare(CompareToPropertyName = "DateResolved_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? DateResolved_2 { get; set; }

        [MaxLength(800)]
        [Display(Name = "ExceptionNotes")]
        public string ExceptionNotes_2 { get; set; }

        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_2 { get; set; }

        private string sysDataSP = "drpVesselOwnershipAppnProcessingException_List";
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        #if REPEAT // built in VesselOwnershipAppnProcessingException_Search.cs
        public string Search()
        {
            return " EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + (!EntryID_1.HasValue ? ""
: ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? ""
: ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (!VesselOwnershipAppnFK_1.HasValue ? ""
: ",@VesselOwnershipAppnFK_1=" + Utils.valNull(VesselOwnershipAppnFK_1.ToString(), true)) + (!VesselOwnershipAppnFK_2.HasValue ? ""
: ",@VesselOwnershipAppnFK_2=" + Utils.valNull(VesselOwnershipAppnFK_2.ToString(), true)) + (!ExceptionTypeFK_1.HasValue ? ""
: ",@ExceptionTypeFK_1=" + Utils.valNull(ExceptionTypeFK_1.ToString(), true)) + (!ExceptionTypeFK_2.HasValue ? ""
: ",@ExceptionTypeFK_2=" + Utils.valNull(ExceptionTypeFK_2.ToString(), true)) + (!DateRaised_1.HasValue ? ""
: ",@DateRaised_1=" + Utils.valNull(Utils.ToDateString(DateRaised_1))) + (!DateRaised_2.HasValue ? ""
: ",@DateRaised_2=" + Utils.valNull(Utils.ToDateString(DateRaised_2))) + (!DateResolved_1.HasValue ? ""
: ",@DateResolved_1=" + Utils.valNull(Utils.ToDateString(DateResolved_1))) + (!DateResolved_2.HasValue ? ""
: ",@DateResolved_2=" + Utils.valNull(Utils.ToDateString(DateResolved_2))) + (this.ExceptionNotes_1 == null ? ""
: ",@ExceptionNotes_1=" + Utils.valNull(this.ExceptionNotes_1, false)) + (this.ResolutionNotes_1 == null ? ""
: ",@ResolutionNotes_1=" + Utils.valNull(this.ResolutionNotes_1, false));
        }
        #endif
    }
}
