using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class Todo_Search
	{
		[Display(Name="EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; } // StartValue
		[Display(Name="ChatUserFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ChatUserFK_1 { get; set; } // StartValue
		[Display(Name="TodoTask")]
		[MaxLength(500)]
		public string TodoTask_1 { get; set; } // StartValue
		[Display(Name="DueDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? DueDate_1 { get; set; } // StartDTValue
		[Display(Name="DueTime")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DueTime_1 { get; set; } // StartValue
		[Display(Name="IsCancelled")]
		public bool? IsCancelled_1 { get; set; } // StartValue
		[Display(Name="DateCompleted")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? DateCompleted_1 { get; set; } // StartDTValue

		[Display(Name="EntryID")]
		[GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set; } // EndValue
		[Display(Name="ChatUserFK")]
		[GenericCompare(CompareToPropertyName="ChatUserFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ChatUserFK_2 { get; set; } // EndValue
		[Display(Name="TodoTask")]
		[MaxLength(500)]
		public string TodoTask_2 { get; set; } // EndValue
		[Display(Name="DueDate")]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName="DueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? DueDate_2 { get; set; } // EndDTValue
		[Display(Name="DueTime")]
		[GenericCompare(CompareToPropertyName="DueTime_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DueTime_2 { get; set; } // EndValue
		[Display(Name="IsCancelled")]
		public bool? IsCancelled_2 { get; set; } // EndValue
		[Display(Name="DateCompleted")]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName="DateCompleted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? DateCompleted_2 { get; set; } // EndDTValue

		private string _SysDataSP = "Fsp_Data_TodoSearch";
		public string SysDataSP
		{
		    private get { return _SysDataSP; }
		    set { _SysDataSP = value; }
		}

		#if REPEAT // built in Todo_Search.cs
		public string Search()
		{
			return SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + (EntryID_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + "") + (EntryID_2 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + "") + (ChatUserFK_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(ChatUserFK_1.ToString(), true) + "") + (ChatUserFK_2 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(ChatUserFK_2.ToString(), true) + "") + (TodoTask_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(TodoTask_1, false) + "") + (DueDate_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DueDate_1)) + "") + (DueDate_2 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DueDate_2)) + "") + (DueTime_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(DueTime_1.ToString(), true) + "") + (DueTime_2 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(DueTime_2.ToString(), true) + "") + (IsCancelled_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(IsCancelled_1.ToString(), true) + "") + (DateCompleted_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_1)) + "") + (DateCompleted_2 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_2)) + "");
		}
		#endif
	}
}
