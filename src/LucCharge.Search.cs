using System.Globalization;
using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class LucCharge_Search
	{
		public LucCharge_Search() { }

        //=============================
        //==Properties for searching
        //=============================
        #region Properties for searching
        #if REPEAT // built in LucCharge_Search.cs
        [Display(Name = "EntryID")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "LucBuildingFK")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LucBuildingFK_1 { get; set; }
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [Display(Name = "SquareMeterAreaOccupied")][DataType(DataType.Currency)]
        public decimal? SquareMeterAreaOccupied_1 { get; set; }
		[Display(Name = "OccupantFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? OccupantFK_1 { get; set; }
        [Display(Name = "StartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? StartDate_1 { get; set; }
        [Display(Name = "EndDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? EndDate_1 { get; set; }
		[Display(Name = "BillDetailsFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BillDetailsFK_1 { get; set; }
        [Display(Name = "EntryID")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "LucBuildingFK")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LucBuildingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? LucBuildingFK_2 { get; set; }
        [Display(Name = "SquareMeterAreaOccupied")]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "SquareMeterAreaOccupied_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? SquareMeterAreaOccupied_2 { get; set; }
		[Display(Name = "OccupantFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "OccupantFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? OccupantFK_2 { get; set; }
        [Display(Name = "StartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? StartDate_2 { get; set; }
        [Display(Name = "EndDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "EndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? EndDate_2 { get; set; }
		[Display(Name = "BillDetailsFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? BillDetailsFK_2 { get; set; }
        #endif
		private string _SysDataSP = "LucCharge_Search";
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endregion

		public string Search()
		{
			#region Retrieve results
			return "EXEC " + SysDataSP + " " +
				MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "," +
				MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
				(EntryID_1 != null ? ", @1stEntryIDTextBox" + "=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
				(EntryID_2 != null ? ", @2ndEntryIDTextBox" + "=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
				(LucBuildingFK_1 != null ? ", @1stLucBuildingFKTextBox" + "=" + MyCode.Utils.valNull(LucBuildingFK_1.ToString(), true) : "") +
				(LucBuildingFK_2 != null ? ", @2ndLucBuildingFKTextBox" + "=" + MyCode.Utils.valNull(LucBuildingFK_2.ToString(), true) : "") +
				(SquareMeterAreaOccupied_1 != null ? ", @1stSquareMeterAreaOccupiedTextBox" + "=" + MyCode.Utils.valNull(SquareMeterAreaOccupied_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
				(SquareMeterAreaOccupied_2 != null ? ", @2ndSquareMeterAreaOccupiedTextBox" + "=" + MyCode.Utils.valNull(SquareMeterAreaOccupied_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
				(OccupantFK_1 != null ? ", @1stOccupantFKTextBox" + "=" + MyCode.Utils.valNull(OccupantFK_1.ToString(), true) : "") +
				(OccupantFK_2 != null ? ", @2ndOccupantFKTextBox" + "=" + MyCode.Utils.valNull(OccupantFK_2.ToString(), true) : "") +
				(StartDate_1 != null ? ", @1stStartDateTextBox" + "=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_1)) : "") +
				(StartDate_2 != null ? ", @2ndStartDateTextBox" + "=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_2)) : "") +
				(EndDate_1 != null ? ", @1stEndDateTextBox" + "=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndDate_1)) : "") +
				(EndDate_2 != null ? ", @2ndEndDateTextBox" + "=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndDate_2)) : "") +
				(BillDetailsFK_1 != null ? ", @1stBillDetailsFKTextBox" + "=" + MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true) : "") +
				(BillDetailsFK_2 != null ? ", @2ndBillDetailsFKTextBox" + "=" + MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true) : "");
			#endregion
		}
	}
}
