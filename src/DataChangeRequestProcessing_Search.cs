using System.ComponentModel.DataAnnotations;
using System;
using ErpWeb.Services.MyCode;
using static Common;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public class DataChangeRequestProcessing_Search
	{
		private int? _DataChangeRequestFK_1;
		[Display(Name = "DataChangeRequestFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DataChangeRequestFK_1
		{
			get { return _DataChangeRequestFK_1; }
			set { _DataChangeRequestFK_1 = value; }
		}
		private int? _DataChangeRequestFK_2;
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "DataChangeRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "DataChangeRequestFK")]
		public int? DataChangeRequestFK_2
		{
			get { return _DataChangeRequestFK_2; }
			set { _DataChangeRequestFK_2 = value; }
		}

		private int? _DataChangeRequestProcessingActionFK_1;
		[Display(Name = "DataChangeRequestProcessingActionFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DataChangeRequestProcessingActionFK_1
		{
			get { return _DataChangeRequestProcessingActionFK_1; }
			set { _DataChangeRequestProcessingActionFK_1 = value; }
		}
		private int? _DataChangeRequestProcessingActionFK_2;
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "DataChangeRequestProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "DataChangeRequestProcessingActionFK")]
		public int? DataChangeRequestProcessingActionFK_2
		{
			get { return _DataChangeRequestProcessingActionFK_2; }
			set { _DataChangeRequestProcessingActionFK_2 = value; }
		}

		private int? _ActionBy_1;
		[Display(Name = "ActionBy")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ActionBy_1
		{
			get { return _ActionBy_1; }
			set { _ActionBy_1 = value; }
		}
		private int? _ActionBy_2;
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "ActionBy")]
		public int? ActionBy_2
		{
			get { return _ActionBy_2; }
			set { _ActionBy_2 = value; }
		}

		private DateTime? _DateStarted_1;
		[Display(Name = "DateStarted")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateStarted_1
		{
			get { return _DateStarted_1; }
			set { _DateStarted_1 = value; }
		}
		private DateTime? _DateStarted_2;
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "DateStarted")]
		public DateTime? DateStarted_2
		{
			get { return _DateStarted_2; }
			set { _DateStarted_2 = value; }
		}

		private DateTime? _DateCompleted_1;
		[Display(Name = "DateCompleted")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateCompleted_1
		{
			get { return _DateCompleted_1; }
			set { _DateCompleted_1 = value; }
		}
		private DateTime? _DateCompleted_2;
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateCompleted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "DateCompleted")]
		public DateTime? DateCompleted_2
		{
			get { return _DateCompleted_2; }
			set { _DateCompleted_2 = value; }
		}

		private string _Notes_1;
		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_1
		{
			get { return _Notes_1; }
			set { _Notes_1 = value; }
		}
		private string _Notes_2;
		[MaxLength(150)]
		[Display(Name = "Notes")]
		public string Notes_2
		{
			get { return _Notes_2; }
			set { _Notes_2 = value; }
		}
		private int? _EntryID_1;
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1
		{
			get { return _EntryID_1; }
			set { _EntryID_1 = value; }
		}
		private int? _EntryID_2;
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")]
		public int? EntryID_2
		{
			get { return _EntryID_2; }
			set { _EntryID_2 = value; }
		}

		private string _SysDataSP = "[SysData].[spSysData_GetJsonDataChangeRequestProcessing]";
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public string Search()
		{
			return "EXEC " + SysDataSP + " @Searching=1, @UserEntryID=" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + GetSessionValue(Sessions.SessionID) +
					(EntryID_1 != null ? ", @EntryID1=" + valNull(EntryID_1.ToString(), true) : "") + (EntryID_2 != null ? ", @EntryID2=" + valNull(EntryID_2.ToString(), true) : "") +
					(DataChangeRequestFK_1 != null ? ", @DataChangeRequestFK1=" + valNull(DataChangeRequestFK_1.ToString(), true) : "") + (DataChangeRequestFK_2 != null ? ", @DataChangeRequestFK2=" + valNull(DataChangeRequestFK_2.ToString(), true) : "") +
					(DataChangeRequestProcessingActionFK_1 != null ? ", @DataChangeRequestProcessingActionFK1=" + valNull(DataChangeRequestProcessingActionFK_1.ToString(), true) : "") + (DataChangeRequestProcessingActionFK_2 != null ? ", @DataChangeRequestProcessingActionFK2=" + valNull(DataChangeRequestProcessingActionFK_2.ToString(), true) : "") +
					(ActionBy_1 != null ? ", @ActionBy1=" + valNull(ActionBy_1.ToString(), true) : "") + (ActionBy_2 != null ? ", @ActionBy2=" + valNull(ActionBy_2.ToString(), true) : "") +
					(DateStarted_1 != null ? ", @DateStarted1=" + valNull(ToDateString(DateStarted_1)) : "") + (DateStarted_2 != null ? ", @DateStarted2=" + valNull(ToDateString(DateStarted_2)) : "") +
					(DateCompleted_1 != null ? ", @DateCompleted1=" + valNull(ToDateString(DateCompleted_1)) : "") + (DateCompleted_2 != null ? ", @DateCompleted2=" + valNull(ToDateString(DateCompleted_2)) : "") +
					(Notes_1 != null ? ", @Notes1=" + valNull(Notes_1, false) : "") + "";
		}


	}
}
