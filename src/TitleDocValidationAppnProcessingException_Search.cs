using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TitleDocValidationAppnProcessingException_Search
    {
	    #region Private Variables

		private int? _EntryID1;
		private int? _TitleDocValidationAppnFK1;
		private int? _ExceptionTypeFK1;
		private DateTime? _DateRaised1;
		private DateTime? _DateResolved1;
		private string _ExceptionNotes1 = null;
		private string _ResolutionNotes1 = null;
		private int? _EntryID2;
		private int? _TitleDocValidationAppnFK2;
		private int? _ExceptionTypeFK2;
		private DateTime? _DateRaised2;
		private DateTime? _DateResolved2;
		private string _ExceptionNotes2 = null;
		private string _ResolutionNotes2 = null;

        private string _proc = "nsp_REQ_TitleDocValidationAppnProcessingException_Search";
	    #endregion

        #region Constructors
        public TitleDocValidationAppnProcessingException_Search() { }
        #endregion

	   #region Search Properties

	   [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
    {
       get { return _EntryID1; }
       set { _EntryID1 = value; }
    }
        [Display(Name = "TitleDocValidationAppnFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TitleDocValidationAppnFK_1
    {
       get { return _TitleDocValidationAppnFK1; }
       set { _TitleDocValidationAppnFK1 = value; }
    }
        [Display(Name = "ExceptionTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExceptionTypeFK_1
    {
       get { return _ExceptionTypeFK1; }
       set { _ExceptionTypeFK1 = value; }
    }
        [Display(Name = "DateRaised")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateRaised_1
    {
       get { return _DateRaised1; }
       set { _DateRaised1 = value; }
    }
        [Display(Name = "DateResolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateResolved_1
    {
       get { return _DateResolved1; }
       set { _DateResolved1 = value; }
    }
        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_1
    {
       get { return _ExceptionNotes1; }
       set { _ExceptionNotes1 = value; }
    }
        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_1
    {
       get { return _ResolutionNotes1; }
       set { _ResolutionNotes1 = value; }
    }
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
    {
       get { return _EntryID2; }
       set { _EntryID2 = value; }
    }
        [Display(Name = "TitleDocValidationAppnFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TitleDocValidationAppnFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? TitleDocValidationAppnFK_2
    {
       get { return _TitleDocValidationAppnFK2; }
       set { _TitleDocValidationAppnFK2 = value; }
    }
        [Display(Name = "ExceptionTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ExceptionTypeFK_2
    {
       get { return _ExceptionTypeFK2; }
       set { _ExceptionTypeFK2 = value; }
    }
        [Display(Name = "DateRaised")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateRaised_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateRaised_2
    {
       get { return _DateRaised2; }
       set { _DateRaised2 = value; }
    }
        [Display(Name = "DateResolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateResolved_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateResolved_2
    {
       get { return _DateResolved2; }
       set { _DateResolved2 = value; }
    }
        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_2
    {
       get { return _ExceptionNotes2; }
       set { _ExceptionNotes2 = value; }
    }
        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_2
    {
       get { return _ResolutionNotes2; }
       set { _ResolutionNotes2 = value; }
    }
        #endregion

        #region Other Properties

        public string SysDataSP
        {
            private get { return _proc; }
            set { _proc = value; }
        }

        #endregion

        #region Public Methods

        #if REPEAT // built in TitleDocValidationAppnProcessingException.cs
        public string Search()
        {
			return "exec " + SysDataSP +
					" @3ID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + 
					" ,@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + 
					(!EntryID_1.HasValue ? "" : " ,@EntryID1 = " + Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + 
					(!EntryID_2.HasValue ? "" : " ,@EntryID2 = " + Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + 
					(!TitleDocValidationAppnFK_1.HasValue ? "" : " ,@TitleDocValidationAppnFK1 = " + Services.MyCode.Utils.valNull(TitleDocValidationAppnFK_1.ToString(), true)) + 
					(!TitleDocValidationAppnFK_2.HasValue ? "" : " ,@TitleDocValidationAppnFK2 = " + Services.MyCode.Utils.valNull(TitleDocValidationAppnFK_2.ToString(), true)) + 
					(!ExceptionTypeFK_1.HasValue ? "" : " ,@ExceptionTypeFK1 = " + Services.MyCode.Utils.valNull(ExceptionTypeFK_1.ToString(), true)) + 
					(!ExceptionTypeFK_2.HasValue ? "" : " ,@ExceptionTypeFK2 = " + Services.MyCode.Utils.valNull(ExceptionTypeFK_2.ToString(), true)) + 
					(!DateRaised_1.HasValue ? "" : " ,@DateRaised1 = " + Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(DateRaised_1))) + 
					(!DateRaised_2.HasValue ? "" : " ,@DateRaised2 = " + Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(DateRaised_2))) +
					(!DateResolved_1.HasValue ? "" : " ,@DateResolved1 = " + Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(DateResolved_1))) + 
					(!DateResolved_2.HasValue ? "" : " ,@DateResolved2 = " + Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(DateResolved_2))) +
					(ExceptionNotes_1 == null ? "" : " ,@ExceptionNotes1 = " + Services.MyCode.Utils.valNull(ExceptionNotes_1, false)) +
					(ResolutionNotes_1 == null ? "" : " ,@ResolutionNotes1 = " + Services.MyCode.Utils.valNull(ResolutionNotes_1, false));
		}
        #endif

		#endregion

	}
}
