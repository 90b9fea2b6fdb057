using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.Common;

namespace ErpWeb.Services.Models
{
	#region AddressLocationOccupant for SEARCH

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class AddressLocationOccupant_Search
	{
		public AddressLocationOccupant_Search() { }
		#region properties

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "AddressLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressLocationFK_1 { get; set; }

        [Display(Name = "CustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1 { get; set; }

        [Display(Name = "StartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StartDate_1 { get; set; }

        [Display(Name = "EndDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EndDate_1 { get; set; }

        [Display(Name = "PropertyUsageFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PropertyUsageFK_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "AddressLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressLocationFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AddressLocationFK_2 { get; set; }

        [Display(Name = "CustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerFK_2 { get; set; }

        [Display(Name = "StartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "StartDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? StartDate_2 { get; set; }

        [Display(Name = "EndDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "EndDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? EndDate_2 { get; set; }

        [Display(Name = "PropertyUsageFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PropertyUsageFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PropertyUsageFK_2 { get; set; }

        private string _SysDataSP = "sp_AddressLocationOccupant_Get";
        public string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }

        #endregion
        #region public methods

        #if REPEAT // built in AddressLocationOccupant_Search.cs
        public string Search()
        {
            string sqlCmd =
                "exec " + SysDataSP +
                " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +             // UserEntryID
                "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +          // SessionID
                (!EntryID_1.HasValue ? "" : (@", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true))) +
                (!EntryID_2.HasValue ? "" : (@", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true))) +
                (!AddressLocationFK_1.HasValue ? "" : (@", @AddressLocationFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.AddressLocationFK_1.ToString(), true))) +
                (!AddressLocationFK_2.HasValue ? "" : (@", @AddressLocationFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.AddressLocationFK_2.ToString(), true))) +
                (!CustomerFK_1.HasValue ? "" : (@", @CustomerFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.CustomerFK_1.ToString(), true))) +
                (!CustomerFK_2.HasValue ? "" : (@", @CustomerFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.CustomerFK_2.ToString(), true))) +
                (!StartDate_1.HasValue ? "" : (@", @StartDate_1=" + ErpWeb.Services.MyCode.Utils.valNull("" + ErpWeb.Services.MyCode.Utils.ToDateString((StartDate_1)) + "")) ) +
                (!StartDate_2.HasValue ? "" : (@", @StartDate_2=" + ErpWeb.Services.MyCode.Utils.valNull("" + ErpWeb.Services.MyCode.Utils.ToDateString((StartDate_2)) + "")) ) +
                (!EndDate_1.HasValue ? "" : (@", @EndDate_1=" + ErpWeb.Services.MyCode.Utils.valNull("" + ErpWeb.Services.MyCode.Utils.ToDateString((EndDate_1)) + "")) ) +
                (!EndDate_2.HasValue ? "" : (@", @EndDate_2=" + ErpWeb.Services.MyCode.Utils.valNull("" + ErpWeb.Services.MyCode.Utils.ToDateString((EndDate_2)) + "")) ) +
                (!PropertyUsageFK_1.HasValue ? "" : (@", @PropertyUsageFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.PropertyUsageFK_1.ToString(), true))) +
                (!PropertyUsageFK_2.HasValue ? "" : (@", @PropertyUsageFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.PropertyUsageFK_2.ToString(), true)));

            return sqlCmd;
        }
        #endif

        #endregion
    }

	#endregion
}
