/*
 * Holds the filter criteria for searching pay grade entitlement rows and turns them into a single
 * text command. Each numeric criterion is a start/end pair, with the start in the _1 property and
 * the end in the _2 property, and data annotations check each pair when the model is validated.
 * Search then joins fixed fragments, the SysDataSP value, two session values and every non-null
 * criterion into one string. MVC model binding leaves SysDataSP out, so posted request data cannot
 * set it and only code can.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PayGradeEntitlement_Search
    {
        /// <summary>
        /// Start values of the range pairs. RegularExpression tests the number's text, so a
        /// negative input such as -3 fails the digits-only pattern. A null value passes, which
        /// keeps every filter optional.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PayGradeFK")]
        public int? PayGradeFK_1 { get; set; }

        [Display(Name = "PayEntitlementFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayEntitlementFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FrequencyFK")]
        public int? FrequencyFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Limit")]
        public int? Limit_1 { get; set; }

        /// <summary>
        /// Text criteria only have a length limit. MaxLength counts characters, so a 51-character
        /// LimitBasis is rejected.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "LimitBasis")]
        public string LimitBasis_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Each end value names its start property by the string in CompareToPropertyName. Renaming
        /// a start property therefore means updating that string as well.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "PayGradeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayGradeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PayGradeFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "PayEntitlementFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PayEntitlementFK")]
        public int? PayEntitlementFK_2 { get; set; }

        [Display(Name = "FrequencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FrequencyFK_2 { get; set; }

        [Display(Name = "Limit")]
        [GenericCompare(CompareToPropertyName = "Limit_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Limit_2 { get; set; }

        [Display(Name = "LimitBasis")]
        [MaxLength(50)]
        public string LimitBasis_2 { get; set; }


        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// The default comes from A.OTWB.B(527301). Search uses it unless code assigns SysDataSP
        /// first.
        /// </summary>
        private string _SysDataSP = A.OTWB.B(527301);
        public string SysDataSP
        {
            // The getter is private, so only this class can read the value.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }



        /// <summary>
        /// Builds the string in a fixed order: a leading fragment, SysDataSP, the user entry ID and
        /// session ID from the session, and then each filter. The order matters because each piece
        /// is appended straight after the previous one, with no separator beyond what the fragments
        /// themselves contain.
        /// </summary>
        public string Search()
        {
            string str = A.OTWB.B(5722);
            str = str + SysDataSP;
            str = str + A.OTWB.B(16373);
            // Both session lookups pass A.OTWB.B(1525) as the second argument to
            // Utils.GetSessionValue.
            str = str + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525));
            str = str + A.OTWB.B(16392);
            str = str + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525));
            // A null filter adds nothing, not even its fragment. For example, with EntryID_1 = 5
            // and EntryID_2 null, only the EntryID_1 fragment and the value 5 formatted by
            // Utils.valNull are appended. Numeric values pass true to Utils.valNull.
            str = str + (EntryID_1 == null ? "" : A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true));
            str = str + (EntryID_2 == null ? "" : A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true));
            str = str + (PayGradeFK_1 == null ? "" : A.OTWB.B(467556) + Utils.valNull(PayGradeFK_1.ToString(), true));
            str = str + (PayGradeFK_2 == null ? "" : A.OTWB.B(467593) + Utils.valNull(PayGradeFK_2.ToString(), true));
            str = str + (PayEntitlementFK_1 == null ? "" : A.OTWB.B(527352) + Utils.valNull(PayEntitlementFK_1.ToString(), true));
            str = str + (PayEntitlementFK_2 == null ? "" : A.OTWB.B(527401) + Utils.valNull(PayEntitlementFK_2.ToString(), true));
            str = str + (FrequencyFK_1 == null ? "" : A.OTWB.B(195028) + Utils.valNull(FrequencyFK_1.ToString(), true));
            str = str + (FrequencyFK_2 == null ? "" : A.OTWB.B(195067) + Utils.valNull(FrequencyFK_2.ToString(), true));
            str = str + (Limit_1 == null ? "" : A.OTWB.B(527450) + Utils.valNull(Limit_1.ToString(), true));
            str = str + (Limit_2 == null ? "" : A.OTWB.B(527477) + Utils.valNull(Limit_2.ToString(), true));
            // Text filters pass false to Utils.valNull instead. An empty string is not null, so it
            // still adds its fragment.
            str = str + (LimitBasis_1 == null ? "" : A.OTWB.B(527504) + Utils.valNull(LimitBasis_1, false));
            str = str + (Notes_1 == null ? "" : A.OTWB.B(17503) + Utils.valNull(Notes_1, false));
            // The string is only returned here; callers decide what to do with it.
            return str;


        }
    }
}
