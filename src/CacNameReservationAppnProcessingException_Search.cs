using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CacNameReservationAppnProcessingException_Search
    {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CacNameReservationAppnFK")]
        public int? CacNameReservationAppnFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExceptionTypeFK")]
        public int? ExceptionTypeFK_1 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "DateRaised")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateRaised_1 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "DateResolved")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateResolved_1 { get; set; }

        [MaxLength(800)]
        [Display(Name = "ExceptionNotes")]
        public string ExceptionNotes_1 { get; set; }

        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CacNameReservationAppnFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CacNameReservationAppnFK")]
        public int? CacNameReservationAppnFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ExceptionTypeFK")]
        public int? ExceptionTypeFK_2 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "DateRaised")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateRaised_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateRaised_2 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "DateResolved")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateResolved_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateResolved_2 { get; set; }

        [MaxLength(800)]
        [Display(Name = "ExceptionNotes")]
        public string ExceptionNotes_2 { get; set; }

        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_2 { get; set; }

        private string sysDataSP = "spSearchCacNameReservationAppnProcessingException";

        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        #if REPEAT // built in CacNameReservationAppnProcessingException.EXT.cs
        public string Search()
        {
            string bResult = ""
            + "exec " + SysDataSP + " @@LoginEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-999")
            + ", @@SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "-999")
                            + (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                            + (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                            + (!CacNameReservationAppnFK_1.HasValue ? "" : ", @CacNameReservationAppnFK_1 = " + Utils.valNull(CacNameReservationAppnFK_1.ToString(), true))
                            + (!CacNameReservationAppnFK_2.HasValue ? "" : ", @CacNameReservationAppnFK_2 = " + Utils.valNull(CacNameReservationAppnFK_2.ToString(), true))
                            + (!ExceptionTypeFK_1.HasValue ? "" : ", @ExceptionTypeFK_1 = " + Utils.valNull(ExceptionTypeFK_1.ToString(), true))
                            + (!ExceptionTypeFK_2.HasValue ? "" : ", @ExceptionTypeFK_2 = " + Utils.valNull(ExceptionTypeFK_2.ToString(), true))
                            + (!DateRaised_1.HasValue ? "" : ", @DateRaised_1 = " + Utils.valNull(Utils.ToDateString(DateRaised_1)))
                            + (!DateRaised_2.HasValue ? "" : ", @DateRaised_2 = " + Utils.valNull(Utils.ToDateString(DateRaised_2)))
                            + (!DateResolved_1.HasValue ? "" : ", @DateResolved_1 = " + Utils.valNull(Utils.ToDateString(DateResolved_1)))
                            + (!DateResolved_2.HasValue ? "" : ", @DateResolved_2 = " + Utils.valNull(Utils.ToDateString(DateResolved_2)))
                            + (ExceptionNotes_1 == null ? "" : ", @ExceptionNotes_1 = " + Utils.valNull(ExceptionNotes_1, false))
                            + (ResolutionNotes_1 == null ? "" : ", @ResolutionNotes_1 = " + Utils.valNull(ResolutionNotes_1, false));

            return bResult;
        }
        #endif
    }
}
