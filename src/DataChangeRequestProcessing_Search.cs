using System.ComponentModel.DataAnnotations;
using System;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class DataChangeRequestProcessing_Search
	{
		#if REPEAT // built in DataChangeRequestProcessing.cs
		private int? _DataChangeRequestFK_1;
		#endif
		[Display(Name = "DataChangeRequestFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DataChangeRequestFK_1
		{
			get { return _DataChangeRequestFK_1; }
			set { _DataChangeRequestFK_1 = value; }
		}
		#if REPEAT // built in DataChangeRequestProcessing.cs
		private int? _DataChangeRequestFK_2;
		#endif
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "DataChangeRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "DataChangeRequestFK")]
		public int? DataChangeRequestFK_2
		{
			get { return _DataChangeRequestFK_2; }
			set { _DataChangeRequestFK_2 = value; }
		}

		#if REPEAT // built in DataChangeRequestProcessing.cs
		private int? _DataChangeRequestProcessingActionFK_1;
		#endif
		[Display(Name = "DataChangeRequestProcessingActionFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DataChangeRequestProcessingActionFK_1
		{
			get { return _DataChangeRequestProcessingActionFK_1; }
			set { _DataChangeRequestProcessingActionFK_1 = value; }
		}
		#if REPEAT // built in DataChangeRequestProcessing.cs
		private int? _DataChangeRequestProcessingActionFK_2;
		#endif
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "DataChangeRequestProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "DataChangeRequestProcessingActionFK")]
		public int? DataChangeRequestProcessingActionFK_2
		{
			get { return _DataChangeRequestProcessingActionFK_2; }
			set { _DataChangeRequestProcessingActionFK_2 = value; }
		}

		#if REPEAT // built in DataChangeRequestProcessing.cs
		private int? _ActionBy_1;
		#endif
		[Display(Name = "ActionBy")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ActionBy_1
		{
			get { return _ActionBy_1; }
			set { _ActionBy_1 = value; }
		}
		#if REPEAT // built in DataChangeRequestProcessing.cs
		private int? _ActionBy_2;
		#endif
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "ActionBy")]
		public int? ActionBy_2
		{
			get { return _ActionBy_2; }
			set { _ActionBy_2 = value; }
		}

		#if REPEAT // built in DataChangeRequestProcessing.cs
		private DateTime? _DateStarted_1;
		#endif
		[Display(Name = "DateStarted")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateStarted_1
		{
			get { return _DateStarted_1; }
			set { _DateStarted_1 = value; }
		}
		#if REPEAT // built in DataChangeRequestProcessing.cs
		private DateTime? _DateStarted_2;
		#endif
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "DateStarted")]
		public DateTime? DateStarted_2
		{
			get { return _DateStarted_2; }
			set { _DateStarted_2 = value; }
		}

		#if REPEAT // built in DataChangeRequestProcessing.cs
		private DateTime? _DateCompleted_1;
		#endif
		[Display(Name = "DateCompleted")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateCompleted_1
		{
			get { return _DateCompleted_1; }
			set { _DateCompleted_1 = value; }
		}
		#if REPEAT // built in DataChangeRequestProcessing.cs
		private DateTime? _DateCompleted_2;
		#endif
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateCompleted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "DateCompleted")]
		public DateTime? DateCompleted_2
		{
			get { return _DateCompleted_2; }
			set { _DateCompleted_2 = value; }
		}

		#if REPEAT // built in DataChangeRequestProcessing.cs
		private string _Notes_1;
		#endif
		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_1
		{
			get { return _Notes_1; }
			set { _Notes_1 = value; }
		}
		#if REPEAT // built in DataChangeRequestProcessing.cs
		private string _Notes_2;
		#endif
		[MaxLength(150)]
		[Display(Name = "Notes")]
		public string Notes_2
		{
			get { return _Notes_2; }
			set { _Notes_2 = value; }
		}
		#if REPEAT // built in DataChangeRequestProcessing.cs
		private int? _EntryID_1;
		#endif
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1
		{
			get { return _EntryID_1; }
			set { _EntryID_1 = value; }
		}
		#if REPEAT // built in DataChangeRequestProcessing.cs
		private int? _EntryID_2;
		#endif
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")]
		public int? EntryID_2
		{
			get { return _EntryID_2; }
			set { _EntryID_2 = value; }
		}

		private string _SysDataSP = "[SysData].[spSysData_GetJsonDataChangeRequestProcessing]";
		#if REPEAT // built in DataChangeRequestProcessing.cs
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endif

		#if REPEAT // built in DataChangeRequestProcessing.cs
		public string Search()
		{
			return "EXEC " + SysDataSP + " @Searching=1, @UserEntryID=" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
					(EntryID_1 != null ? ", @EntryID1=" + valNull(EntryID_1.ToString(), true) : "") + (EntryID_2 != null ? ", @EntryID2=" + valNull(EntryID_2.ToString(), true) : "") +
					(DataChangeRequestFK_1 != null ? ", @DataChangeRequestFK1=" + valNull(DataChangeRequestFK_1.ToString(), true) : "") + (DataChangeRequestFK_2 != null ? ", @DataChangeRequestFK2=" + valNull(DataChangeRequestFK_2.ToString(), true) : "") +
					(DataChangeRequestProcessingActionFK_1 != null ? ", @DataChangeRequestProcessingActionFK1=" + valNull(DataChangeRequestProcessingActionFK_1.ToString(), true) : "") + (DataChangeRequestProcessingActionFK_2 != null ? ", @DataChangeRequestProcessingActionFK2=" + valNull(DataChangeRequestProcessingActionFK_2.ToString(), true) : "") +
					(ActionBy_1 != null ? ", @ActionBy1=" + valNull(ActionBy_1.ToString(), true) : "") + (ActionBy_2 != null ? ", @ActionBy2=" + valNull(ActionBy_2.ToString(), true) : "") +
					(DateStarted_1 != null ? ", @DateStarted1=" + valNull(ToDateString(DateStarted_1)) : "") + (DateStarted_2 != null ? ", @DateStarted2=" + valNull(ToDateString(DateStarted_2)) : "") +
					(DateCompleted_1 != null ? ", @DateCompleted1=" + valNull(ToDateString(DateCompleted_1)) : "") + (DateCompleted_2 != null ? ", @DateCompleted2=" + valNull(ToDateString(DateCompleted_2)) : "") +
					(Notes_1 != null ? ", @Notes1=" + valNull(Notes_1, false) : "") + "";
		}
		#endif


	}
}
