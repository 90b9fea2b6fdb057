using System.ComponentModel.DataAnnotations;
using System.Web;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class PickupDetailsExtra_Search
    {
        public PickupDetailsExtra_Search()
        {
        }

        /// <summary>
        /// Properties ending in _1 hold the lower bound of a range and those ending in _2 hold the
        /// upper bound. Each pair shares one display name.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        { get; set; }
        [Display(Name = "PickupDetailsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PickupDetailsFK_1
        { get; set; }
        [Display(Name = "WeightRangeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WeightRangeFK_1
        { get; set; }
        [Display(Name = "IsFragile")]
        public bool? IsFragile_1
        { get; set; }
        [Display(Name = "IsPerishable")]
        public bool? IsPerishable_1
        { get; set; }
        [Display(Name = "UrgencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UrgencyFK_1
        { get; set; }
        [Display(Name = "PackageVolumeCm3")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PackageVolumeCm3_1
        { get; set; }
        /// <summary>
        /// The end value is checked against EntryID_1 with GreaterThanOrEqual, so an end below the
        /// start fails with the message shown. The other _2 range properties follow the same
        /// pattern against their own _1 partner.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName =  Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        { get; set; }
        [Display(Name = "PickupDetailsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PickupDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName =  Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PickupDetailsFK_2
        { get; set; }
        [Display(Name = "WeightRangeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WeightRangeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName =  Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? WeightRangeFK_2
        { get; set; }
        [Display(Name = "IsFragile")]
        public bool? IsFragile_2
        { get; set; }
        [Display(Name = "IsPerishable")]
        public bool? IsPerishable_2
        { get; set; }
        [Display(Name = "UrgencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "UrgencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName =  Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? UrgencyFK_2
        { get; set; }
        [Display(Name = "PackageVolumeCm3")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PackageVolumeCm3_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName =  Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PackageVolumeCm3_2
        { get; set; }

        /// <summary>
        /// The getter is private, so only Search reads this prefix. Every parameter and filter
        /// clause is appended after it.
        /// </summary>
        #if REPEAT // built in PickupDetailsExtra_Search.cs
        public string SysDataSP { private get; set; } = " exec [_sys_C] ";
        #endif
        public string Search()
        {
            // Each range bound adds its clause only when it has a value, so with no filters set
            // the text is just the procedure call with the user and session parameters. Lower
            // bounds use >= and upper bounds use <=, so both ends are inclusive. For example,
            // EntryID_1 = 5 and EntryID_2 = 9 add an EntryID >= clause and an EntryID <= clause
            // built from those two values.
            return " " + SysDataSP
        + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
        + " ,  @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
        + (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
        + (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
        + (!PickupDetailsFK_1.HasValue ? "" : ", @PickupDetailsFK_1 = " + Utils.valNull(PickupDetailsFK_1.ToString(), true))
        + (!PickupDetailsFK_2.HasValue ? "" : ", @PickupDetailsFK_2 = " + Utils.valNull(PickupDetailsFK_2.ToString(), true))
        + (!WeightRangeFK_1.HasValue ? "" : ", @WeightRangeFK_1 = " + Utils.valNull(WeightRangeFK_1.ToString(), true))
        + (!WeightRangeFK_2.HasValue ? "" : ", @WeightRangeFK_2 = " + Utils.valNull(WeightRangeFK_2.ToString(), true))
        + (!IsFragile_1.HasValue ? "" : ", @IsFragile_1 = " + Utils.valNull(IsFragile_1.ToString(), true))
        + (!IsPerishable_1.HasValue ? "" : ", @IsPerishable_1 = " + Utils.valNull(IsPerishable_1.ToString(), true))
        + (!UrgencyFK_1.HasValue ? "" : ", @UrgencyFK_1 = " + Utils.valNull(UrgencyFK_1.ToString(), true))
        + (!UrgencyFK_2.HasValue ? "" : ", @UrgencyFK_2 = " + Utils.valNull(UrgencyFK_2.ToString(), true))
        + (!PackageVolumeCm3_1.HasValue ? "" : ", @PackageVolumeCm3_1 = " + Utils.valNull(PackageVolumeCm3_1.ToString(), true))
        + (!PackageVolumeCm3_2.HasValue ? "" : ", @PackageVolumeCm3_2 = " + Utils.valNull(PackageVolumeCm3_2.ToString(), true))
        ;
        }
    }
}
