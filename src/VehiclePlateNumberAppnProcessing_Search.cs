using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class VehiclePlateNumberAppnProcessing_Search
	{
		int? _EntryID_1;
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1
		{
			get => _EntryID_1;
			set => _EntryID_1 = value;
		}

		int? _VehiclePlateNumberAppnFK_1;
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "VehiclePlateNumberAppnFK")]
		public int? VehiclePlateNumberAppnFK_1
		{
			get => _VehiclePlateNumberAppnFK_1;
			set => _VehiclePlateNumberAppnFK_1 = value;
		}

		int? _VehiclePlateNumberAppnProcessingActionFK_1;
		[Display(Name = "VehiclePlateNumberAppnProcessingActionFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? VehiclePlateNumberAppnProcessingActionFK_1
		{
			get => _VehiclePlateNumberAppnProcessingActionFK_1;
			set => _VehiclePlateNumberAppnProcessingActionFK_1 = value;
		}

		int? _ActionBy_1;
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ActionBy")]
		public int? ActionBy_1
		{
			get => _ActionBy_1;
			set => _ActionBy_1 = value;
		}

		DateTime? _DateStarted_1;
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "DateStarted")]
		public DateTime? DateStarted_1
		{
			get => _DateStarted_1;
			set => _DateStarted_1 = value;
		}

		DateTime? _DateCompleted_1;
		[DataType(DataType.Date)]
		[Display(Name = "DateCompleted")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateCompleted_1
		{
			get => _DateCompleted_1;
			set => _DateCompleted_1 = value;
		}

		string _Notes_1;
		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_1
		{
			get => _Notes_1;
			set => _Notes_1 = value;
		}
		int? _EntryID_2;
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2
		{
			get => _EntryID_2;
			set => _EntryID_2 = value;
		}

		int? _VehiclePlateNumberAppnFK_2;
		[Display(Name = "VehiclePlateNumberAppnFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "VehiclePlateNumberAppnFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? VehiclePlateNumberAppnFK_2
		{
			get => _VehiclePlateNumberAppnFK_2;
			set => _VehiclePlateNumberAppnFK_2 = value;
		}

		int? _VehiclePlateNumberAppnProcessingActionFK_2;
		[Display(Name = "VehiclePlateNumberAppnProcessingActionFK")]
		[GenericCompare(CompareToPropertyName = "VehiclePlateNumberAppnProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? VehiclePlateNumberAppnProcessingActionFK_2
		{
			get => _VehiclePlateNumberAppnProcessingActionFK_2;
			set => _VehiclePlateNumberAppnProcessingActionFK_2 = value;
		}

		int? _ActionBy_2;
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "ActionBy")]
		public int? ActionBy_2
		{
			get => _ActionBy_2;
			set => _ActionBy_2 = value;
		}

		DateTime? _DateStarted_2;
		[Display(Name = "DateStarted")]
		[GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? DateStarted_2
		{
			get => _DateStarted_2;
			set => _DateStarted_2 = value;
		}

		DateTime? _DateCompleted_2;
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "DateCompleted")]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "DateCompleted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? DateCompleted_2
		{
			get => _DateCompleted_2;
			set => _DateCompleted_2 = value;
		}

		string _Notes_2;
		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_2
		{
			get => _Notes_2;
			set => _Notes_2 = value;
		}

		#if REPEAT // built in VehiclePlateNumberAppnProcessing.cs
		string _SysDataSP = "dbo.";
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif

		/// <summary>
		///Used for search ONLY! Sends every query condition in its place, null where no value has been assigned to a variable.
		///<para>See last line of code to verify that query string format conforms to T-SQL syntax</para> 
		///</summary>
		public string Search()
		{
			return ("EXEC " + this.SysDataSP + "apVehiclePlateNumberAppnProcessing_Search'" //Name of Stored Procedure
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'"
			+ ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1?.ToString(), true)
			+
			", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2?.ToString(), true)
			+
			", " + ErpWeb.Services.MyCode.Utils.valNull(VehiclePlateNumberAppnFK_1?.ToString(), true)
			+
			", " + ErpWeb.Services.MyCode.Utils.valNull(VehiclePlateNumberAppnFK_2?.ToString(), true)
			+
			", " + ErpWeb.Services.MyCode.Utils.valNull(VehiclePlateNumberAppnProcessingActionFK_1?.ToString(), true)
			+
			", " + ErpWeb.Services.MyCode.Utils.valNull(VehiclePlateNumberAppnProcessingActionFK_2?.ToString(), true)
			+
			", " + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_1?.ToString(), true)
			+
			", " + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_2?.ToString(), true)
			+
			", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1))
			+
			", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2))
			+
			", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_1))
			+
			", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_2))
			+
			", " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)
			);
		}
	}
}
