using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class GarvaliaTracking_Search
    {
        private string sysDataSP = "[erp].[SearchGarvaliaTracking]";
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "TrackTime")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TrackTime_1 { get; set; }
        [Display(Name = "Lat")]
        [DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
		public decimal? Lat_1 { get; set; }
        [Display(Name = "Lng")]
        [DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
		public decimal? Lng_1 { get; set; }
        [Display(Name = "IpAddress")]
        [MaxLength(50)]
        public string IpAddress_1 { get; set; }
        [Display(Name = "GsnFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? GsnFK_1 { get; set; }
        [Display(Name = "CourierCustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CourierCustomerFK_1 { get; set; }
        [Display(Name = "PickupRequestScheduleFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PickupRequestScheduleFK_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "TrackTime")]
        [DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [GenericCompare(CompareToPropertyName = "TrackTime_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TrackTime_2 { get; set; }
        [Display(Name = "Lat")]
        [DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Lat_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Lat_2 { get; set; }
        [Display(Name = "Lng")]
        [DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Lng_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Lng_2 { get; set; }
        [Display(Name = "IpAddress")]
        [MaxLength(50)]
        public string IpAddress_2 { get; set; }
        [Display(Name = "GsnFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "GsnFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? GsnFK_2 { get; set; }
        [Display(Name = "CourierCustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CourierCustomerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CourierCustomerFK_2 { get; set; }
        [Display(Name = "PickupRequestScheduleFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PickupRequestScheduleFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PickupRequestScheduleFK_2 { get; set; }
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #if REPEAT // built in modelGarvaliaTracking.cs
        public string Search()
        {
            return "exec " + SysDataSP +
                  " @AuthenticationTicket = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @AuthenticationSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + (TrackTime_1 == null ? "" : ", @TrackTime_1 = " + Utils.valNull(Utils.ToDateString(TrackTime_1))) + (TrackTime_2 == null ? "" : ", @TrackTime_2 = " + Utils.valNull(Utils.ToDateString(TrackTime_2))) + (Lat_1 == null ? "" : ", @Lat_1 = " + Utils.valNull(Lat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (Lat_2 == null ? "" : ", @Lat_2 = " + Utils.valNull(Lat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (Lng_1 == null ? "" : ", @Lng_1 = " + Utils.valNull(Lng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (Lng_2 == null ? "" : ", @Lng_2 = " + Utils.valNull(Lng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (IpAddress_1 == null ? "" : ", @IpAddress_1 = " + Utils.valNull(IpAddress_1, false)) + (GsnFK_1 == null ? "" : ", @GsnFK_1 = " + Utils.valNull(GsnFK_1.ToString(), true)) + (GsnFK_2 == null ? "" : ", @GsnFK_2 = " + Utils.valNull(GsnFK_2.ToString(), true)) + (CourierCustomerFK_1 == null ? "" : ", @CourierCustomerFK_1 = " + Utils.valNull(CourierCustomerFK_1.ToString(), true)) + (CourierCustomerFK_2 == null ? "" : ", @CourierCustomerFK_2 = " + Utils.valNull(CourierCustomerFK_2.ToString(), true)) + (PickupRequestScheduleFK_1 == null ? "" : ", @PickupRequestScheduleFK_1 = " + Utils.valNull(PickupRequestScheduleFK_1.ToString(), true)) + (PickupRequestScheduleFK_2 == null ? "" : ", @PickupRequestScheduleFK_2 = " + Utils.valNull(PickupRequestScheduleFK_2.ToString(), true));
        }
        #endif
    }
}
