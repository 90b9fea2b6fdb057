/*
 * Holds the criteria of a search form over electricity entries and turns them into a stored
 * procedure call string. Most criteria come in pairs: the _1 property holds the start of a range
 * and the _2 property holds its end. Data-annotation attributes check each value when the model is
 * validated, and the range-pair attributes compare an end value against its start. Search() then
 * reads the set properties and session values and builds the call text. The procedure name is kept
 * out of request binding by the class-level Bind exclusion.
 */
using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class JobElectricty_Search
    {
        /// <summary>
        /// The empty constructor leaves every criterion null, so Search() emits only the two
        /// session parameters until properties are set.
        /// </summary>
        public JobElectricty_Search()
        {
        }

        /// <summary>
        /// The pattern ^\d+$ is checked against the value's text, so 42 passes while -5 fails on
        /// its minus sign; every integer criterion below carries the same rule and so accepts only
        /// zero or positive numbers.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "JobFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AddressLocationFK")]
        public int? AddressLocationFK_1 { get; set; }

        [Display(Name = "MetreReading")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MetreReading_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ServiceProviderFK")]
        public int? ServiceProviderFK_1 { get; set; }

        /// <summary>
        /// Amount takes no digits-only pattern because a decimal such as 12.5 would fail it. The
        /// display format shows 3 as 3.00 in both read and edit views.
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_1 { get; set; }

        /// <summary>
        /// Dates display and edit as two-digit day, abbreviated month name and four-digit year, so
        /// the text typed back must parse in that shape.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "TransDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_1 { get; set; }

        /// <summary>
        /// The MaxLength values 50 here and 800 on Notes reject longer text during validation,
        /// before Search() ever sees it.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "Reference")]
        public string Reference_1 { get; set; }

        [MaxLength(800)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CostAllocation")]
        public int? CostAllocation_1 { get; set; }

        [Display(Name = "ItemCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ItemCount_1 { get; set; }

        /// <summary>
        /// GenericCompare ties each end value to its start property, so EntryID_1 = 10 with
        /// EntryID_2 = 7 gives the error, while 10 and 10 pass because the operator is
        /// greater-than-or-equal.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "JobFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "JobFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? JobFK_2 { get; set; }

        [Display(Name = "AddressLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AddressLocationFK_2 { get; set; }

        [Display(Name = "MetreReading")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MetreReading_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? MetreReading_2 { get; set; }

        [Display(Name = "ServiceProviderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ServiceProviderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ServiceProviderFK_2 { get; set; }

        /// <summary>
        /// The same start-to-end comparison applies to decimals, so Amount_1 = 5.00 with Amount_2 =
        /// 4.99 gives the error.
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Amount_2 { get; set; }

        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CurrencyFK_2 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "TransDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? TransDate_2 { get; set; }

        /// <summary>
        /// The text end fields carry only length and display rules, with no GenericCompare against
        /// their start values.
        /// </summary>
        [Display(Name = "Reference")]
        [MaxLength(50)]
        public string Reference_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2 { get; set; }

        [Display(Name = "CostAllocation")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CostAllocation_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CostAllocation_2 { get; set; }

        [Display(Name = "ItemCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ItemCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ItemCount_2 { get; set; }

        /// <summary>
        /// Holds the name of the stored procedure that starts the text built by Search(); a caller
        /// can replace it through the setter.
        /// </summary>
        private string _sysDataSP = "SD_JobElectricty_SearchParams";

        public string SysDataSP
        {
            // The getter is private, so code outside the class can set the procedure name but
            // never read it back.
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        /// <summary>
        /// Builds the call as a single string and does not run it; the caller decides how to
        /// execute the text returned.
        /// </summary>
        public string Search()
        {
            // The two session parameters always come first, with "-1" used when a session value is
            // absent, and only SessionID is passed through SingleQuotesExceptNull. Each criterion
            // is appended as ",@Name=value" only when it is not null, in a fixed order. For
            // example, EntryID_1 = 5 alone gives the name, the two session parameters, then
            // ",@EntryID_1=" followed by valNull's result for "5". Numbers are passed with true,
            // text with false, and dates go through ToDateString first. Amounts use the invariant
            // culture, so 12.5 is written with a dot whatever the server's culture is.
            string returnData = SysDataSP + " @CentralEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (JobFK_1 == null ? "" : ",@JobFK_1=" + Utils.valNull(JobFK_1.ToString(), true)) + (JobFK_2 == null ? "" : ",@JobFK_2=" + Utils.valNull(JobFK_2.ToString(), true)) + (AddressLocationFK_1 == null ? "" : ",@AddressLocationFK_1=" + Utils.valNull(AddressLocationFK_1.ToString(), true)) + (AddressLocationFK_2 == null ? "" : ",@AddressLocationFK_2=" + Utils.valNull(AddressLocationFK_2.ToString(), true)) + (MetreReading_1 == null ? "" : ",@MetreReading_1=" + Utils.valNull(MetreReading_1.ToString(), true)) + (MetreReading_2 == null ? "" : ",@MetreReading_2=" + Utils.valNull(MetreReading_2.ToString(), true)) + (ServiceProviderFK_1 == null ? "" : ",@ServiceProviderFK_1=" + Utils.valNull(ServiceProviderFK_1.ToString(), true)) + (ServiceProviderFK_2 == null ? "" : ",@ServiceProviderFK_2=" + Utils.valNull(ServiceProviderFK_2.ToString(), true)) + (Amount_1 == null ? "" : ",@Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (Amount_2 == null ? "" : ",@Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (CurrencyFK_1 == null ? "" : ",@CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true)) + (CurrencyFK_2 == null ? "" : ",@CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true)) + (TransDate_1 == null ? "" : ",@TransDate_1=" + Utils.valNull(Utils.ToDateString(TransDate_1))) + (TransDate_2 == null ? "" : ",@TransDate_2=" + Utils.valNull(Utils.ToDateString(TransDate_2))) + (Reference_1 == null ? "" : ",@Reference_1=" + Utils.valNull(Reference_1, false)) + (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false)) + (CostAllocation_1 == null ? "" : ",@CostAllocation_1=" + Utils.valNull(CostAllocation_1.ToString(), true)) + (CostAllocation_2 == null ? "" : ",@CostAllocation_2=" + Utils.valNull(CostAllocation_2.ToString(), true)) + (ItemCount_1 == null ? "" : ",@ItemCount_1=" + Utils.valNull(ItemCount_1.ToString(), true)) + (ItemCount_2 == null ? "" : ",@ItemCount_2=" + Utils.valNull(ItemCount_2.ToString(), true));

            // Returns the assembled text unchanged; nothing here checks that the resulting call is
            // well formed.
            return returnData;
        }
    }
}
