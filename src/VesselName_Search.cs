using System;
using System.Web;
using System.Web.UI;

using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class VesselName_Search
    {
        public VesselName_Search()
        {
        }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "VesselFK")]		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VesselFK_1 { get; set; }

        [Display(Name = "VesselFullName")]		[MaxLength(250)]
        public string VesselFullName_1 { get; set; }

        [Display(Name = "DateStarted")]		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get; set; }

        [Display(Name = "DateStopped")]		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1 { get; set; }

        [Display(Name = "VesselNameAppnFK")]		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VesselNameAppnFK_1 { get; set; }

        [Display(Name = "EntryID")]		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "VesselFK")]		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "VesselFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VesselFK_2 { get; set; }

        [Display(Name = "VesselFullName")]		[MaxLength(250)]
        public string VesselFullName_2 { get; set; }

        [Display(Name = "DateStarted")]		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStarted_2 { get; set; }

        [Display(Name = "DateStopped")]		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStopped_2 { get; set; }

        [Display(Name = "VesselNameAppnFK")]		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "VesselNameAppnFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VesselNameAppnFK_2 { get; set; }

        #if REPEAT // built in VesselName.cs
        private string SysDataSP_ = "[VesselName_GetList]"; public string SysDataSP { private get { return SysDataSP_; } set { SysDataSP_ = value; } }
        #endif

        #if REPEAT // built in VesselName.cs
        public string Search()
        {
            string search_criteria =
                "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                (!EntryID_1.HasValue ? "" : (",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))) +
                (!EntryID_2.HasValue ? "" : (",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))) +
                (!VesselFK_1.HasValue ? "" : (",@VesselFK_1=" + Utils.valNull(VesselFK_1.ToString(), true))) +
                (!VesselFK_2.HasValue ? "" : (",@VesselFK_2=" + Utils.valNull(VesselFK_2.ToString(), true))) +
                (null == VesselFullName_1 ? "" : (",@VesselFullName_1=" + Utils.valNull(VesselFullName_1, false))) +
                (!DateStarted_1.HasValue ? "" : (",@DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)))) +
                (!DateStarted_2.HasValue ? "" : (",@DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)))) +
                (!DateStopped_1.HasValue ? "" : (",@DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1)))) +
                (!DateStopped_2.HasValue ? "" : (",@DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2)))) +
                (!VesselNameAppnFK_1.HasValue ? "" : (",@VesselNameAppnFK_1=" + Utils.valNull(VesselNameAppnFK_1.ToString(), true))) +
                (!VesselNameAppnFK_2.HasValue ? "" : (",@VesselNameAppnFK_2=" + Utils.valNull(VesselNameAppnFK_2.ToString(), true)))
                ;
            return search_criteria;
        }
        #endif
    }
}
