/*
 * Holds JobTraining search criteria as start (_1) and end (_2) pairs, and builds from them a
 * filter text rather than a procedure call. Search begins with the SysDataSP prefix followed by
 * .ap.JobTraining, and limits rows to the current session's user entry and session ID. It then
 * adds one "and" condition for each criterion that has a value: >= for start values, <= for end
 * values, and Like for Reference and Notes. The text starts at the object name and carries no
 * select keyword. GenericCompare ties each numeric and date end value to its start value.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class JobTraining_Search
    {
        /// <summary>
        /// Empty constructor for model binding. All criteria start as null, so Search initially
        /// produces only the base text.
        /// </summary>
        public JobTraining_Search()
        {
        
        }

        //start value
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        //end value
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage ="End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        //start value
        [Display(Name = "JobFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobFK_1 { get; set; }
        //end value
        [Display(Name = "JobFK")]
        [GenericCompare(CompareToPropertyName = "JobFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobFK_2 { get; set; }
        //start value
        [Display(Name = "NoncorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_1 { get; set; }
        //end value
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "NoncorporateFK")]
        [GenericCompare(CompareToPropertyName = "NoncorporateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? NoncorporateFK_2 { get; set; }
        //start value
        [Display(Name = "Amount")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [DataType(DataType.Currency)]
        public decimal? Amount_1 { get; set; }
        //end value
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Amount_2 { get; set; }
        //start value
        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }
        //end value
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2 { get; set; }
        //start value
        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? TransDate_1 { get; set; }
        //end value
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [Display(Name = "TransDate")]
        public DateTime? TransDate_2 { get; set; }
        //start value
        [MaxLength(50)]
        [Display(Name = "Reference")]
        public string Reference_1 { get; set; }
        //end value
        [MaxLength(50)]
        [Display(Name = "Reference")]
        public string Reference_2 { get; set; }
        //start value
        [MaxLength(800)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        //end value
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2 { get; set; }
        //start value
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CostAllocation")]
        public int? CostAllocation_1 { get; set; }
        //end value
        [Display(Name = "CostAllocation")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CostAllocation_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CostAllocation_2 { get; set; }
        //start value
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ItemCount")]
        public int? ItemCount_1 { get; set; }
        //end value
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ItemCount")]
        [GenericCompare(CompareToPropertyName = "ItemCount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ItemCount_2 { get; set; }
        /// <summary>
        /// Default prefix sysData, so without an override the text starts sysData.ap.JobTraining.
        /// Assigning SysDataSP replaces only the part before .ap.
        /// </summary>
        string sysDataSP = "sysData";
        /// <summary>
        /// Bind excludes this property, so only code can change the prefix. The private getter
        /// keeps reads inside this class.
        /// </summary>
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        /// <summary>
        /// Each line below appends its condition only when the property is set. An empty form
        /// yields just the object name and the two session conditions, and conditions always appear
        /// in this fixed order.
        /// </summary>
        public string Search()
        {
            // The session values are concatenated as returned, with no quoting added here. With
            // user entry 7 and session value S, the text begins sysData.ap.JobTraining where
            // UserEntry=7 and SessionID = S.
            string sSQL = SysDataSP + ".ap.JobTraining where UserEntry=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " and SessionID = " + MyCode.Utils.GetSessionValue(Sessions.SessionID);
            // The start bound is inclusive. EntryID_1 = 5 appends and EntryID >= followed by
            // valNull's output for 5, so a row with EntryID 5 matches.
            sSQL += (EntryID_1 == null ? "" : " and EntryID >= " + MyCode.Utils.valNull(EntryID_1.ToString(), true));
            // The end bound is inclusive too. With both bounds set to 5, only EntryID 5 can match,
            // and GenericCompare accepts that because end equals start.
            sSQL += (EntryID_2 == null ? "" : " and EntryID <= " + MyCode.Utils.valNull(EntryID_2.ToString(), true));
            sSQL += (JobFK_1 == null ? "" : " and JobFK >= " + MyCode.Utils.valNull(JobFK_1.ToString(), true));
            sSQL += (JobFK_2 == null ? "" : " and JobFK <= " + MyCode.Utils.valNull(JobFK_2.ToString(), true));
            sSQL += (NoncorporateFK_1 == null ? "" : " and NoncorporateFK >= " + MyCode.Utils.valNull(NoncorporateFK_1.ToString(), true));
            sSQL += (NoncorporateFK_2 == null ? "" : " and NoncorporateFK <= " + MyCode.Utils.valNull(NoncorporateFK_2.ToString(), true));
            // Amount uses the invariant culture so the decimal point stays a dot. For example,
            // 1234.5 is written as 1234.5 and never 1234,5, which would read as two separate
            // values inside the condition.
            sSQL += (Amount_1 == null ? "" : " and Amount >= " + MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true));
            sSQL += (Amount_2 == null ? "" : " and Amount <= " + MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
            sSQL += (CurrencyFK_1 == null ? "" : " and CurrencyFK >= " + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true));
            sSQL += (CurrencyFK_2 == null ? "" : " and CurrencyFK <= " + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true));
            // Dates pass through ToDateString and then valNull without the flag. Both bounds use
            // the same conversion, so they compare on the same terms.
            sSQL += (TransDate_1 == null ? "" : " and TransDate >= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_1)));
            sSQL += (TransDate_2 == null ? "" : " and TransDate <= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_2)));
            // Like is applied to the value exactly as valNull returns it, and no % wildcards are
            // added here. Any pattern characters must therefore come from the input or from
            // valNull.
            sSQL += (Reference_1 == null ? "" : " and Reference Like " + MyCode.Utils.valNull(Reference_1.ToString(), false));
            // Notes_1 follows the same Like rule as Reference_1. Validation caps it at 800
            // characters.
            sSQL += (Notes_1 == null ? "" : " and Notes Like " + MyCode.Utils.valNull(Notes_1.ToString(), false));
            // Inclusive lower bound on CostAllocation, matching the >= pattern of the other
            // numeric start values.
            sSQL += (CostAllocation_1 == null ? "" : " and CostAllocation >= " + MyCode.Utils.valNull(CostAllocation_1.ToString(), true));
            sSQL += (CostAllocation_2 == null ? "" : " and CostAllocation <= " + MyCode.Utils.valNull(CostAllocation_2.ToString(), true));
            sSQL += (ItemCount_1 == null ? "" : " and ItemCount >= " + MyCode.Utils.valNull(ItemCount_1.ToString(), true));
            sSQL += (ItemCount_2 == null ? "" : " and ItemCount <= " + MyCode.Utils.valNull(ItemCount_2.ToString(), true));
            // Returns the accumulated text. With no criteria set, it is still the non-empty base
            // built on the first line.
            return sSQL;
        }
    }
}
