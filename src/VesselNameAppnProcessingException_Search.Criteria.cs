using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VesselNameAppnProcessingException_Search
    {
        #region START_OF_CLASS
        #region PROPERTIES

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VesselNameAppnFK")]
        public Nullable<int> VesselNameAppnFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExceptionTypeFK")]
        public Nullable<int> ExceptionTypeFK_1 { get; set; }

        #if REPEAT // built in VesselNameAppnProcessingException_Search.cs
        [Display(Name = "DateRaised"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> DateRaised_1 { get; set; }
        #endif

        #if REPEAT // built in VesselNameAppnProcessingException_Search.cs
        [Display(Name = "DateResolved"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> DateResolved_1 { get; set; }
        #endif

        [MaxLength(800)]
        [Display(Name = "ExceptionNotes")]
        public string ExceptionNotes_1 { get; set; }

        [MaxLength(800)]
        [Display(Name = "ResolutionNotes")]
        public string ResolutionNotes_1 { get; set; }

        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_2 { get; set; }

        [Display(Name = "VesselNameAppnFK")]
        [GenericCompare(CompareToPropertyName = "VesselNameAppnFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> VesselNameAppnFK_2 { get; set; }

        [Display(Name = "ExceptionTypeFK")]
        [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> ExceptionTypeFK_2 { get; set; }

        #if REPEAT // built in VesselNameAppnProcessingException_Search.cs
        [Display(Name = "DateRaised"), DataType(DataType.Date), GenericCompare(CompareToPropertyName = "DateRaised_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> DateRaised_2 { get; set; }
        #endif

        #if REPEAT // built in VesselNameAppnProcessingException_Search.cs
        [Display(Name = "DateResolved"), DataType(DataType.Date), GenericCompare(CompareToPropertyName = "DateResolved_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> DateResolved_2 { get; set; }
        #endif

        [MaxLength(800)]
        [Display(Name = "ExceptionNotes")]
        public string ExceptionNotes_2 { get; set; }

        [MaxLength(800)]
        [Display(Name = "ResolutionNotes")]
        public string ResolutionNotes_2 { get; set; }


        private string _SysDataSP = "ErpDB.dbo.VesselNameAppnProcessingException_Select_Search_LoadPage";
        public string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }

        #endregion PROPERTIES
        #region METHODS

        public string Search()
        {
            return "EXEC " + SysDataSP
                + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))

                + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                + (VesselNameAppnFK_1 == null ? "" : ", @VesselNameAppnFK_1 = " + Utils.valNull(VesselNameAppnFK_1.ToString(), true))
                + (VesselNameAppnFK_2 == null ? "" : ", @VesselNameAppnFK_2 = " + Utils.valNull(VesselNameAppnFK_2.ToString(), true))
                + (ExceptionTypeFK_1 == null ? "" : ", @ExceptionTypeFK_1 = " + Utils.valNull(ExceptionTypeFK_1.ToString(), true))
                + (ExceptionTypeFK_2 == null ? "" : ", @ExceptionTypeFK_2 = " + Utils.valNull(ExceptionTypeFK_2.ToString(), true))
                + (DateRaised_1 == null ? "" : ", @DateRaised_1 = " + Utils.valNull(Utils.ToDateString(DateRaised_1)))
                + (DateRaised_2 == null ? "" : ", @DateRaised_2 = " + Utils.valNull(Utils.ToDateString(DateRaised_2)))
                + (DateResolved_1 == null ? "" : ", @DateResolved_1 = " + Utils.valNull(Utils.ToDateString(DateResolved_1)))
                + (DateResolved_2 == null ? "" : ", @DateResolved_2 = " + Utils.valNull(Utils.ToDateString(DateResolved_2)))
                + (ExceptionNotes_1 == null ? "" : ", @ExceptionNotes_1 = " + Utils.valNull(ExceptionNotes_1, false))
                + (ResolutionNotes_1 == null ? "" : ", @ResolutionNotes_1 = " + Utils.valNull(ResolutionNotes_1, false));
        }


        #endregion METHODS
        #endregion END_OF_CLASS
    }
}
