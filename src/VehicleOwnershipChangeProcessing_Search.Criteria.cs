using System;
using System.Net.Http;
using Newtonsoft.Json;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Dynamic;
using static ErpWeb.Services.Models.Common;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class VehicleOwnershipChangeProcessing_Search
	{
		#if REPEAT // built in VehicleOwnershipChangeProcessing_Search.cs
		public VehicleOwnershipChangeProcessing_Search() { }
		#endif
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "VehicleOwnershipChangeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? VehicleOwnershipChangeFK_1 { get; set; }

		[Display(Name = "VehicleOwnershipChangeProcessingActionFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? VehicleOwnershipChangeProcessingActionFK_1 { get; set; }

		[Display(Name = "ActionBy")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ActionBy_1 { get; set; }

		[Display(Name = "DateStarted")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? DateStarted_1 { get; set; }

		[Display(Name = "DateCompleted")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? DateCompleted_1 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_1 { get; set; }


		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }

		[Display(Name = "VehicleOwnershipChangeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "VehicleOwnershipChangeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? VehicleOwnershipChangeFK_2 { get; set; }

		[Display(Name = "VehicleOwnershipChangeProcessingActionFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "VehicleOwnershipChangeProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? VehicleOwnershipChangeProcessingActionFK_2 { get; set; }

		[Display(Name = "ActionBy")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? ActionBy_2 { get; set; }

		[Display(Name = "DateStarted")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? DateStarted_2 { get; set; }

		[Display(Name = "DateCompleted")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "DateCompleted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? DateCompleted_2 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_2 { get; set; }

        string _SysDataSP = "sys.spSearch_VehicleOwnershipChangeProcessing";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #if REPEAT // built in VehicleOwnershipChangeProcessing_Search.cs
        public string Search()
		{
			string SearchString = SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID);
			SearchString += ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID));
			SearchString += (EntryID_1 == null ? "" : ",@EntryID1=" + Utils.valNull(EntryID_1.ToString(), true));
			SearchString += (EntryID_2 == null ? "" : ",@EntryID2=" + Utils.valNull(EntryID_2.ToString(), true));
			SearchString += (VehicleOwnershipChangeFK_1 == null ? "" : ",@VehicleOwnershipChangeFK1=" + Utils.valNull(VehicleOwnershipChangeFK_1.ToString(), true));
			SearchString += (VehicleOwnershipChangeFK_2 == null ? "" : ",@VehicleOwnershipChangeFK2=" + Utils.valNull(VehicleOwnershipChangeFK_2.ToString(), true));
			SearchString += (VehicleOwnershipChangeProcessingActionFK_1 == null ? "" : ",@VehicleOwnershipChangeProcessingActionFK1=" + Utils.valNull(VehicleOwnershipChangeProcessingActionFK_1.ToString(), true));
			SearchString += (VehicleOwnershipChangeProcessingActionFK_2 == null ? "" : ",@VehicleOwnershipChangeProcessingActionFK2=" + Utils.valNull(VehicleOwnershipChangeProcessingActionFK_2.ToString(), true));
			SearchString += (ActionBy_1 == null ? "" : ",@ActionBy1=" + Utils.valNull(ActionBy_1.ToString(), true));
			SearchString += (ActionBy_2 == null ? "" : ",@ActionBy2=" + Utils.valNull(ActionBy_2.ToString(), true));
			SearchString += (DateStarted_1 == null ? "" : ",@DateStarted1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)));
			SearchString += (DateStarted_2 == null ? "" : ",@DateStarted2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)));
			SearchString += (DateCompleted_1 == null ? "" : ",@DateCompleted1=" + Utils.valNull(Utils.ToDateString(DateCompleted_1)));
			SearchString += (DateCompleted_2 == null ? "" : ",@DateCompleted2=" + Utils.valNull(Utils.ToDateString(DateCompleted_2)));
			SearchString += (Notes_1 == null ? "" : ",@Notes1=" + Utils.valNull(Notes_1, false));
			return SearchString;
		}
        #endif
	}
}
