/*
 * Holds JobEntertainement search criteria as pairs of start (_1) and end (_2) values, and turns
 * the ones that are filled in into a single exec statement text. MVC model binding fills the
 * properties from a request. The Bind attribute keeps SysDataSP out of binding, so the procedure
 * name can only be set in code. Search reads the current session's user entry ID and session ID,
 * then appends one named parameter for each criterion that has a value. Reference and Notes send
 * only their start value; their end values are validated but Search never reads them.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class JobEntertainement_Search
    {
        /// <summary>
        /// Parameterless constructor for model binding. Every criterion starts as null, so a fresh
        /// instance yields a call carrying only the two session parameters.
        /// </summary>
        public JobEntertainement_Search() { }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "JobFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobFK_1 { get; set; }

        [Display(Name = "NoncorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_1 { get; set; }

        /// <summary>
        /// Shown with two decimals in display and edit mode. Search writes it with the invariant
        /// culture, so 12.5 goes out as 12.5 and not 12,5 on a server whose culture uses a comma
        /// decimal separator.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        public decimal? Amount_1 { get; set; }

        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }

        /// <summary>
        /// Shown and edited as day, abbreviated month name and four-digit year. Search converts it
        /// through Utils.ToDateString rather than DateTime.ToString.
        /// </summary>
        [Display(Name = "TransDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? TransDate_1 { get; set; }

        /// <summary>
        /// Limited to 50 characters by validation. Search passes it to valNull with the flag false,
        /// where every numeric criterion passes true.
        /// </summary>
        [Display(Name = "Reference")]
        [MaxLength(50)]
        public string Reference_1 { get; set; }

        [MaxLength(800)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        [Display(Name = "CostAllocation")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CostAllocation_1 { get; set; }

        [Display(Name = "ItemCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ItemCount_1 { get; set; }

        /// <summary>
        /// End of the EntryID range. GenericCompare checks it against EntryID_1 with
        /// GreaterThanOrEqual, so start 10 with end 5 fails with the message shown, while 10 with
        /// 10 passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "JobFK")]
        [GenericCompare(CompareToPropertyName = nameof(JobFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobFK_2 { get; set; }

        [Display(Name = "NoncorporateFK")]
        [GenericCompare(CompareToPropertyName = nameof(NoncorporateFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_2 { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Amount")]
        [GenericCompare(CompareToPropertyName = nameof(Amount_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Currency)]
        public decimal? Amount_2 { get; set; }

        [Display(Name = "CurrencyFK")]
        [GenericCompare(CompareToPropertyName = nameof(CurrencyFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_2 { get; set; }

        [Display(Name = "TransDate")]
        [GenericCompare(CompareToPropertyName = nameof(TransDate_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? TransDate_2 { get; set; }

        /// <summary>
        /// Carries no compare rule and Search never reads it, so only its length limit has any
        /// effect.
        /// </summary>
        [Display(Name = "Reference")]
        [MaxLength(50)]
        public string Reference_2 { get; set; }

        [MaxLength(800)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        [Display(Name = "CostAllocation")]
        [GenericCompare(CompareToPropertyName = nameof(CostAllocation_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CostAllocation_2 { get; set; }

        [Display(Name = "ItemCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(ItemCount_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ItemCount_2 { get; set; }

        /// <summary>
        /// Default procedure name, equal to the class name. It becomes the word right after exec
        /// unless code assigns SysDataSP.
        /// </summary>
        string _SysDataSP = "JobEntertainement_Search";
        /// <summary>
        /// Settable from outside but readable only inside the class, so Search is the sole reader.
        /// Because of the Bind exclusion, a posted form field cannot change it.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
            // The user entry ID is inserted as returned, while the session ID goes through
            // SingleQuotesExceptNull. Each criterion adds ", @Name=value" only when set. Because
            // every criterion parameter is named, the order of these lines does not decide which
            // procedure argument a value fills.
            return "" +
            "exec " + SysDataSP + " @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            (!EntryID_1.HasValue ? "" : (", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))) +
            (!EntryID_2.HasValue?"":(", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)))+
            (!JobFK_1.HasValue ? "" : (", @JobFK_1=" + Utils.valNull(JobFK_1.ToString(), true))) +
            (!JobFK_2.HasValue?"":(", @JobFK_2=" + Utils.valNull(JobFK_2.ToString(), true)))+
            (!NoncorporateFK_1.HasValue ? "" : (", @NoncorporateFK_1=" + Utils.valNull(NoncorporateFK_1.ToString(), true))) +
            (!NoncorporateFK_2.HasValue?"":(", @NoncorporateFK_2=" + Utils.valNull(NoncorporateFK_2.ToString(), true)))+
            (!Amount_1.HasValue ? "" : (", @Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))) +
            (!Amount_2.HasValue?"":(", @Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)))+
            (!CurrencyFK_1.HasValue ? "" : (", @CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true))) +
            (!CurrencyFK_2.HasValue?"":(", @CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true)))+
            (!TransDate_1.HasValue ? "" : (", @TransDate_1=" + Utils.valNull(Utils.ToDateString(TransDate_1)))) +
            (!TransDate_2.HasValue ? "" : (", @TransDate_2=" + Utils.valNull(Utils.ToDateString(TransDate_2))))+
            (Reference_1==null?"":(", @Reference_1=" + Utils.valNull(Reference_1, false))) +
            (Notes_1==null?"":(", @Notes_1=" + Utils.valNull(Notes_1, false)))+
            (!CostAllocation_1.HasValue ? "" : (", @CostAllocation_1=" + Utils.valNull(CostAllocation_1.ToString(), true))) +
            (!CostAllocation_2.HasValue?"":(", @CostAllocation_2=" + Utils.valNull(CostAllocation_2.ToString(), true)))+
            (!ItemCount_1.HasValue ? "" : (", @ItemCount_1=" + Utils.valNull(ItemCount_1.ToString(), true))) +
            (!ItemCount_2.HasValue?"":(", @ItemCount_2=" + Utils.valNull(ItemCount_2.ToString(), true)));
        }
    }
}
