using A;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class VesselRegisterAppnProcessingException_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { set; get; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VesselRegisterAppnFK")]
        public int? VesselRegisterAppnFK_1 { set; get; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExceptionTypeFK")]
        public int? ExceptionTypeFK_1 { set; get; }

        [DataType(DataType.Date)]
        [Display(Name = "DateRaised")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateRaised_1 { set; get; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateResolved")]
        public DateTime? DateResolved_1 { set; get; }

        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_1 { set; get; }

        [MaxLength(800)]
        [Display(Name = "ResolutionNotes")]
        public string ResolutionNotes_1 { set; get; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1")]
        public int? EntryID_2 { set; get; }

        [Display(Name = "VesselRegisterAppnFK")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "VesselRegisterAppnFK_1")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VesselRegisterAppnFK_2 { set; get; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExceptionTypeFK")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ExceptionTypeFK_1")]
        public int? ExceptionTypeFK_2 { set; get; }

        [Display(Name = "DateRaised")]
        [DataType(DataType.Date)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateRaised_1")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateRaised_2 { set; get; }

        [Display(Name = "DateResolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateResolved_1")]
        public DateTime? DateResolved_2 { set; get; }

        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_2 { set; get; }

        [MaxLength(800)]
        [Display(Name = "ResolutionNotes")]
        public string ResolutionNotes_2 { set; get; }

        #if REPEAT // built in VesselRegisterAppnProcessingException.cs
        private string _SysDataSP = OTWB.B(976814);
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public string Search()
        {
            var ret = ""
             + "" + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
             + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
              + (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1 + "", true))
              + (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2 + "", true))
              + (VesselRegisterAppnFK_1 == null ? "" : ", @VesselRegisterAppnFK_1=" + Utils.valNull(VesselRegisterAppnFK_1 + "", true))
              + (VesselRegisterAppnFK_2 == null ? "" : ", @VesselRegisterAppnFK_2=" + Utils.valNull(VesselRegisterAppnFK_2 + "", true))
              + (ExceptionTypeFK_1 == null ? "" : ", @ExceptionTypeFK_1=" + Utils.valNull(ExceptionTypeFK_1 + "", true))
              + (ExceptionTypeFK_2 == null ? "" : ", @ExceptionTypeFK_2=" + Utils.valNull(ExceptionTypeFK_2 + "", true))
              + (DateRaised_1 == null ? "" : ", @DateRaised_1=" + Utils.valNull(Utils.ToDateString(DateRaised_1)))
              + (DateRaised_2 == null ? "" : ", @DateRaised_2=" + Utils.valNull(Utils.ToDateString(DateRaised_2)))
              + (DateResolved_1 == null ? "" : ", @DateResolved_1=" + Utils.valNull(Utils.ToDateString(DateResolved_1)))
              + (DateResolved_2 == null ? "" : ", @DateResolved_2=" + Utils.valNull(Utils.ToDateString(DateResolved_2)))
              + (ExceptionNotes_1 == null ? "" : ", @ExceptionNotes_1=" + Utils.valNull(ExceptionNotes_1, false))
              + (ResolutionNotes_1 == null ? "" : ", @ResolutionNotes_1=" + Utils.valNull(ResolutionNotes_1, false))
            ;
            return ret;
        }
    }
}
