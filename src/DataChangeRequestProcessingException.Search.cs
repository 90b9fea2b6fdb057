using System;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DataChangeRequestProcessingException_Search
    {
        #if REPEAT // built in DataChangeRequestProcessingException_Search.cs
        public DataChangeRequestProcessingException_Search() { }
        #endif

        #region 1 => Validation Rules

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get; set;
        }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "DataChangeRequestFK")]
        public int? DataChangeRequestFK_1
        {
            get; set;
        }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "ExceptionTypeFK")]
        public int? ExceptionTypeFK_1
        {
            get; set;
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "DateRaised")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? DateRaised_1
        {
            get; set;
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "DateResolved")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? DateResolved_1
        {
            get; set;
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "ExceptionNotes")]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        public string ExceptionNotes_1
        {
            get; set;
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "ResolutionNotes")]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        public string ResolutionNotes_1
        {
            get; set;
        }

        #endregion

        #region 2 => Validation Rules

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get; set;
        }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "DataChangeRequestFK")]
        [GenericCompare(CompareToPropertyName = "DataChangeRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DataChangeRequestFK_2
        {
            get; set;
        }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "ExceptionTypeFK")]
        [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ExceptionTypeFK_2
        {
            get; set;
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "DateRaised")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateRaised_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateRaised_2
        {
            get; set;
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "DateResolved")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateResolved_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateResolved_2
        {
            get; set;
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "ExceptionNotes")]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        public string ExceptionNotes_2
        {
            get; set;
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "ResolutionNotes")]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        public string ResolutionNotes_2
        {
            get; set;
        }
        #endregion
        private string _sysDataSP = "tbDataChangeRequestProcessingExceptions-Search";
        public string SysDataSP
        {
            private get
            {
                return _sysDataSP;
            }

            set
            {
                _sysDataSP = value;
            }
        }
        #if REPEAT // built in DataChangeRequestProcessingException_Search.cs
        public string Search()
        {
            return "EXEC [" + SysDataSP + "] @UserEntryID = " + Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (DataChangeRequestFK_1 == null ? "" : ", @DataChangeRequestFK_1 = " + Services.MyCode.Utils.valNull(DataChangeRequestFK_1.ToString(), true)) + (DataChangeRequestFK_2 == null ? "" : ", @DataChangeRequestFK_2 = " + Services.MyCode.Utils.valNull(DataChangeRequestFK_2.ToString(), true)) + (ExceptionTypeFK_1 == null ? "" : ", @ExceptionTypeFK_1 = " + Services.MyCode.Utils.valNull(ExceptionTypeFK_1.ToString(), true)) + (ExceptionTypeFK_2 == null ? "" : ", @ExceptionTypeFK_2 = " + Services.MyCode.Utils.valNull(ExceptionTypeFK_2.ToString(), true)) + (DateRaised_1 == null ? "" : ", @DateRaised_1 = " + Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(DateRaised_1))) + (DateRaised_2 == null ? "" : ", @DateRaised_2 = " + Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(DateRaised_2))) + (DateResolved_1 == null ? "" : ", @DateResolved_1 = " + Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(DateResolved_1))) + (DateResolved_2 == null ? "" : ", @DateResolved_2 = " + Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(DateResolved_2))) + (ExceptionNotes_1 == null ? "" : ", @ExceptionNotes_1 = " + Services.MyCode.Utils.valNull(ExceptionNotes_1, false)) + (ResolutionNotes_1 == null ? "" : ", @ResolutionNotes_1 = " + Services.MyCode.Utils.valNull(ResolutionNotes_1, false));
        }
        #endif

    }
}
