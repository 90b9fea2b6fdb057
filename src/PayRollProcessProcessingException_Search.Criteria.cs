using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.Common;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public  partial class PayRollProcessProcessingException_Search
    {
		private string _SysDataSP = "PayRollProcessProcessingException_Search";
		public string SysDataSP { private get { return _SysDataSP; }  set { _SysDataSP = value; } }
		
		Nullable<int> _EntryID_1;
		[Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }

		Nullable<int> _PayRollProcessFK_1;
		[Display(Name = "PayRollProcessFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> PayRollProcessFK_1 { get { return _PayRollProcessFK_1; } set { _PayRollProcessFK_1 = value; } }

		Nullable<int> _ExceptionTypeFK_1;
		[Display(Name = "ExceptionTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> ExceptionTypeFK_1 { get { return _ExceptionTypeFK_1; } set { _ExceptionTypeFK_1 = value; } }

		Nullable<System.DateTime> _DateRaised_1;
		[Display(Name = "DateRaised")]
        [DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> DateRaised_1 { get { return _DateRaised_1; } set { _DateRaised_1 = value; } }

		Nullable<System.DateTime> _DateResolved_1;
		[Display(Name = "DateResolved")]
        [DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> DateResolved_1 { get { return _DateResolved_1; } set { _DateResolved_1 = value; } }

		string _ExceptionNotes_1;
		[Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_1 { get { return _ExceptionNotes_1; } set { _ExceptionNotes_1 = value; } }

		string _ResolutionNotes_1;
		[Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_1 { get { return _ResolutionNotes_1; } set { _ResolutionNotes_1 = value; } }

		Nullable<int> _EntryID_2;
		[Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }

		Nullable<int> _PayRollProcessFK_2;
		[Display(Name = "PayRollProcessFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayRollProcessFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> PayRollProcessFK_2 { get { return _PayRollProcessFK_2; } set { _PayRollProcessFK_2 = value; } }

		Nullable<int> _ExceptionTypeFK_2;
		[Display(Name = "ExceptionTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> ExceptionTypeFK_2 { get { return _ExceptionTypeFK_2; } set { _ExceptionTypeFK_2 = value; } }

		Nullable<System.DateTime> _DateRaised_2;
		[Display(Name = "DateRaised")]
        [DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateRaised_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<System.DateTime> DateRaised_2 { get { return _DateRaised_2; } set { _DateRaised_2 = value; } }

		Nullable<System.DateTime> _DateResolved_2;
		[Display(Name = "DateResolved")]
        [DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateResolved_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<System.DateTime> DateResolved_2 { get { return _DateResolved_2; } set { _DateResolved_2 = value; } }

		string _ExceptionNotes_2;
		[Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_2 { get { return _ExceptionNotes_2; } set { _ExceptionNotes_2 = value; } }

		string _ResolutionNotes_2;
		[Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_2 { get { return _ResolutionNotes_2; } set { _ResolutionNotes_2 = value; } }

		#if REPEAT // built in PayRollProcessProcessingException_Search.cs
		public string Search()
		{
			return "exec " + SysDataSP + 
				" @iUserFk=" + GetSessionValue(Sessions.UserEntryID,"null")
				+ ",@SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "null"))
				+ (EntryID_1 == null ? "" : ",@EntryID_1=" + valNull(EntryID_1.ToString(),true))
				+ (EntryID_2 == null ? "" : ",@EntryID_2=" + valNull(EntryID_2.ToString(),true))
				+ (PayRollProcessFK_1 == null ? "" : ",@PayRollProcessFK_1=" + valNull(PayRollProcessFK_1.ToString(),true))
				+ (PayRollProcessFK_2 == null ? "" : ",@PayRollProcessFK_2=" + valNull(PayRollProcessFK_2.ToString(),true))
				+ (ExceptionTypeFK_1 == null ? "" : ",@ExceptionTypeFK_1=" + valNull(ExceptionTypeFK_1.ToString(),true))
				+ (ExceptionTypeFK_2 == null ? "" : ",@ExceptionTypeFK_2=" + valNull(ExceptionTypeFK_2.ToString(),true))
				+ (DateRaised_1 == null ? "" : ",@DateRaised_1=" + valNull(ToDateString(DateRaised_1)))
				+ (DateRaised_2 == null ? "" : ",@DateRaised_2=" + valNull(ToDateString(DateRaised_2)))
				+ (DateResolved_1 == null ? "" : ",@DateResolved_1=" + valNull(ToDateString(DateResolved_1)))
				+ (DateResolved_2 == null ? "" : ",@DateResolved_2=" + valNull(ToDateString(DateResolved_2)))
				+ (ExceptionNotes_1 == null ? "" : ",@ExceptionNotes_1=" + valNull(ExceptionNotes_1, false))
				+ (ResolutionNotes_1 == null ? "" : ",@ResolutionNotes_1=" + valNull(ResolutionNotes_1, false))
				;
		}
		#endif
    }
}
