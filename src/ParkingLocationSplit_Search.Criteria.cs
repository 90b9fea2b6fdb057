using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class ParkingLocationSplit_Search
    {
        private string _SysDataSP = "x";

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParkingLocationFK")]
        public int? ParkingLocationFK_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [Display(Name = "PercentAttendant")]
        public decimal? PercentAttendant_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [Display(Name = "PercentOwner")]
        public decimal? PercentOwner_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [Display(Name = "PercentPlatform")]
        public decimal? PercentPlatform_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [Display(Name = "PercentOthers")]
        public decimal? PercentOthers_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "StartDate")]
        public DateTime? StartDate_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "EndDate")]
        public DateTime? EndDate_1 { get; set; }

        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ParkingLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParkingLocationFK")]
        public int? ParkingLocationFK_2 { get; set; }

        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PercentAttendant_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [Display(Name = "PercentAttendant")]
        public decimal? PercentAttendant_2 { get; set; }

        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PercentOwner_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [Display(Name = "PercentOwner")]
        public decimal? PercentOwner_2 { get; set; }

        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PercentPlatform_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [Display(Name = "PercentPlatform")]
        public decimal? PercentPlatform_2 { get; set; }

        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PercentOthers_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [Display(Name = "PercentOthers")]
        public decimal? PercentOthers_2 { get; set; }

        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "StartDate")]
        public DateTime? StartDate_2 { get; set; }

        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EndDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "EndDate")]
        public DateTime? EndDate_2 { get; set; }

        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #if REPEAT // built in ParkingLocationSplit_Search.cs
        public string Search()
        {
            return this.SysDataSP + "'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'," + "'" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" +
            (EntryID_1.HasValue ? ",@EntryID_1= " + Utils.valNull(EntryID_1.ToString(), true) : "") +
            (EntryID_2.HasValue ? ",@EntryID_2= " + Utils.valNull(EntryID_2.ToString(), true) : "") +
            (ParkingLocationFK_1.HasValue ? ",@ParkingLocationFK_1= " + Utils.valNull(ParkingLocationFK_1.ToString(), true) : "") +
            (ParkingLocationFK_2.HasValue ? ",@ParkingLocationFK_2= " + Utils.valNull(ParkingLocationFK_2.ToString(), true) : "") +
            (PercentAttendant_1.HasValue ? ",@PercentAttendant_1= " + Utils.valNull(PercentAttendant_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (PercentAttendant_2.HasValue ? ",@PercentAttendant_2= " + Utils.valNull(PercentAttendant_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (PercentOwner_1.HasValue ? ",@PercentOwner_1= " + Utils.valNull(PercentOwner_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (PercentOwner_2.HasValue ? ",@PercentOwner_2= " + Utils.valNull(PercentOwner_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (PercentPlatform_1.HasValue ? ",@PercentPlatform_1= " + Utils.valNull(PercentPlatform_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (PercentPlatform_2.HasValue ? ",@PercentPlatform_2= " + Utils.valNull(PercentPlatform_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (PercentOthers_1.HasValue ? ",@PercentOthers_1= " + Utils.valNull(PercentOthers_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (PercentOthers_2.HasValue ? ",@PercentOthers_2= " + Utils.valNull(PercentOthers_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (StartDate_1.HasValue ? ",@StartDate_1= " + Utils.valNull(Utils.ToDateString(StartDate_1)) : "") +
            (StartDate_2.HasValue ? ",@StartDate_2= " + Utils.valNull(Utils.ToDateString(StartDate_2)) : "") +
            (EndDate_1.HasValue ? ",@EndDate_1= " + Utils.valNull(Utils.ToDateString(EndDate_1)) : "") +
            (EndDate_2.HasValue ? ",@EndDate_2= " + Utils.valNull(Utils.ToDateString(EndDate_2)) : "");
        }
        #endif
    }
}
