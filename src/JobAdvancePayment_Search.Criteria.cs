/*
 * Holds paired range filters for a job advance payment search and turns them into one SQL exec
 * command string for a stored procedure. Each filter is a _1 property with a matching _2 property.
 * The _2 numeric and date properties carry a GenericCompare rule that requires them to be at least
 * their _1 partner. MVC model binding fills the properties from a request but skips SysDataSP.
 * Search then reads the properties in a fixed order and adds a named parameter for a filter only
 * when that filter holds a value.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class JobAdvancePayment_Search
    {
        public JobAdvancePayment_Search()
        {
        }

        #region ' ---------- Properties ---------- '

        /// <summary>
        /// Default procedure name that Search writes after exec. It stays in force unless code
        /// assigns SysDataSP, because the Bind attribute on the class stops model binding from
        /// setting it from request values.
        /// </summary>
        string _SysDataSP = "spGetERPSearch__JobAdvancePayment";
        /// <summary>
        /// The getter is private, so outside code can point the search at another procedure but
        /// cannot read the name back. Only Search reads it, and it places the value into the
        /// command text exactly as stored.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #endregion

        #region ' ---------- Search ---------- '
        /// <summary>
        /// Builds the exec command text but does not run it. The two session values come first,
        /// each inside single quotes. Each filter is then checked in order, EntryID through
        /// ItemCount with _1 before _2, and appended as its parameter name plus the Utils.valNull
        /// result. Numeric filters pass true to valNull and the two text filters pass false. Dates
        /// go through Utils.ToDateString first. Nullable filters are tested with HasValue and
        /// strings with a null check, so an empty Reference_1 or Notes_1 is still sent.
        /// </summary>
        public string Search()
        {
            // Each optional fragment starts with its own comma, so any mix of filters can be left
            // out without leaving a stray comma in the argument list. Amounts use the invariant
            // culture, so 1234.5m is written as 1234.5 even when the current culture would write
            // 1234,5. With only JobFK_1 set to 12, the text ends with the two session parameters
            // and then ,@JobFK_1 = followed by whatever valNull returns for "12" with true.
            return "" +
            " exec " + SysDataSP +
            " @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
            " ,@SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
            (!EntryID_1.HasValue ? "" : " ,@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
            (!EntryID_2.HasValue ? "" : " ,@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
            (!JobFK_1.HasValue ? "" : " ,@JobFK_1 = " + Utils.valNull(JobFK_1.ToString(), true)) +
            (!JobFK_2.HasValue ? "" : " ,@JobFK_2 = " + Utils.valNull(JobFK_2.ToString(), true)) +
            (!DueDays_1.HasValue ? "" : " ,@DueDays_1 = " + Utils.valNull(DueDays_1.ToString(), true)) +
            (!DueDays_2.HasValue ? "" : " ,@DueDays_2 = " + Utils.valNull(DueDays_2.ToString(), true)) +
            (!Amount_1.HasValue ? "" : " ,@Amount_1 = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!Amount_2.HasValue ? "" : " ,@Amount_2 = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!CurrencyFK_1.HasValue ? "" : " ,@CurrencyFK_1 = " + Utils.valNull(CurrencyFK_1.ToString(), true)) +
            (!CurrencyFK_2.HasValue ? "" : " ,@CurrencyFK_2 = " + Utils.valNull(CurrencyFK_2.ToString(), true)) +
            (!TransDate_1.HasValue ? "" : " ,@TransDate_1 = " + Utils.valNull(Utils.ToDateString(TransDate_1))) +
            (!TransDate_2.HasValue ? "" : " ,@TransDate_2 = " + Utils.valNull(Utils.ToDateString(TransDate_2))) +
            (Reference_1 == null ? "" : " ,@Reference_1 = " + Utils.valNull(Reference_1, false)) +
            (Notes_1 == null ? "" : " ,@Notes_1 = " + Utils.valNull(Notes_1, false)) +
            (!SettlementJobFK_1.HasValue ? "" : " ,@SettlementJobFK_1 = " + Utils.valNull(SettlementJobFK_1.ToString(), true)) +
            (!SettlementJobFK_2.HasValue ? "" : " ,@SettlementJobFK_2 = " + Utils.valNull(SettlementJobFK_2.ToString(), true)) +
            (!CostAllocation_1.HasValue ? "" : " ,@CostAllocation_1 = " + Utils.valNull(CostAllocation_1.ToString(), true)) +
            (!CostAllocation_2.HasValue ? "" : " ,@CostAllocation_2 = " + Utils.valNull(CostAllocation_2.ToString(), true)) +
            (!ItemCount_1.HasValue ? "" : " ,@ItemCount_1 = " + Utils.valNull(ItemCount_1.ToString(), true)) +
            (!ItemCount_2.HasValue ? "" : " ,@ItemCount_2 = " + Utils.valNull(ItemCount_2.ToString(), true));
        }
        #endregion

        #region ' ---------- Fields ---------- '
        /// <summary>
        /// Backing fields for the properties below. Each _1 field has a _2 twin of the same type.
        /// All of them start null, and Search treats null as no filter.
        /// </summary>
        int? _EntryID_1;
        int? _JobFK_1;
        /// <summary>
        /// The byte type limits due-day filters to 0 through 255. A larger posted number fails
        /// conversion during model binding and leaves the property null.
        /// </summary>
        byte? _DueDays_1;
        decimal? _Amount_1;
        int? _CurrencyFK_1;
        DateTime? _TransDate_1;
        string _Reference_1;
        string _Notes_1;
        int? _SettlementJobFK_1;
        int? _CostAllocation_1;
        int? _ItemCount_1;
        int? _EntryID_2;
        int? _JobFK_2;
        byte? _DueDays_2;
        decimal? _Amount_2;
        int? _CurrencyFK_2;
        DateTime? _TransDate_2;
        string _Reference_2;
        string _Notes_2;
        int? _SettlementJobFK_2;
        int? _CostAllocation_2;
        int? _ItemCount_2;
        #endregion

        #region ' ---------- Properties ---------- '

        /// <summary>
        /// The ^\d+$ pattern is matched against the number written as text. So 42 passes, -42 fails
        /// because of its minus sign, and a null value is not checked at all.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }

        [Display(Name = "JobFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobFK_1
        {
            get { return _JobFK_1; }
            set { _JobFK_1 = value; }
        }

        [Display(Name = "DueDays")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public byte? DueDays_1
        {
            get { return _DueDays_1; }
            set { _DueDays_1 = value; }
        }

        /// <summary>
        /// Display and edit views show two decimals, so 12.5 appears as 12.50. No digits-only
        /// pattern is applied here, since a decimal point has to be allowed.
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        public decimal? Amount_1
        {
            get { return _Amount_1; }
            set { _Amount_1 = value; }
        }

        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1
        {
            get { return _CurrencyFK_1; }
            set { _CurrencyFK_1 = value; }
        }

        /// <summary>
        /// Dates are shown and edited as a two-digit day, an abbreviated month name and a
        /// four-digit year, joined by hyphens. Search sends the value through Utils.ToDateString
        /// rather than this display format.
        /// </summary>
        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? TransDate_1
        {
            get { return _TransDate_1; }
            set { _TransDate_1 = value; }
        }

        /// <summary>
        /// Validation rejects text longer than 50 characters. Search passes the text to
        /// Utils.valNull with false, the flag that every numeric filter sets to true.
        /// </summary>
        [Display(Name = "Reference")]
        [MaxLength(50)]
        public string Reference_1
        {
            get { return _Reference_1; }
            set { _Reference_1 = value; }
        }

        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_1
        {
            get { return _Notes_1; }
            set { _Notes_1 = value; }
        }

        [Display(Name = "SettlementJobFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SettlementJobFK_1
        {
            get { return _SettlementJobFK_1; }
            set { _SettlementJobFK_1 = value; }
        }

        [Display(Name = "CostAllocation")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CostAllocation_1
        {
            get { return _CostAllocation_1; }
            set { _CostAllocation_1 = value; }
        }

        [Display(Name = "ItemCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ItemCount_1
        {
            get { return _ItemCount_1; }
            set { _ItemCount_1 = value; }
        }

        /// <summary>
        /// GenericCompare ties this end value to EntryID_1 with GreaterThanOrEqual. A range of 10
        /// to 5 is configured to fail with the message shown, while 5 to 5 is accepted.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }

        [Display(Name = "JobFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "JobFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? JobFK_2
        {
            get { return _JobFK_2; }
            set { _JobFK_2 = value; }
        }

        [Display(Name = "DueDays")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DueDays_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public byte? DueDays_2
        {
            get { return _DueDays_2; }
            set { _DueDays_2 = value; }
        }

        /// <summary>
        /// Uses the same comparison against Amount_1 but on decimals, so a range of 100.00 to 99.99
        /// is configured to fail. As with Amount_1, no digits-only pattern is applied.
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Amount_2
        {
            get { return _Amount_2; }
            set { _Amount_2 = value; }
        }

        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2
        {
            get { return _CurrencyFK_2; }
            set { _CurrencyFK_2 = value; }
        }

        /// <summary>
        /// The comparison against TransDate_1 works on DateTime values, so two entries on the same
        /// day with equal times pass the GreaterThanOrEqual rule.
        /// </summary>
        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TransDate_2
        {
            get { return _TransDate_2; }
            set { _TransDate_2 = value; }
        }

        [Display(Name = "Reference")]
        [MaxLength(50)]
        public string Reference_2
        {
            get { return _Reference_2; }
            set { _Reference_2 = value; }
        }

        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2
        {
            get { return _Notes_2; }
            set { _Notes_2 = value; }
        }

        [Display(Name = "SettlementJobFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SettlementJobFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? SettlementJobFK_2
        {
            get { return _SettlementJobFK_2; }
            set { _SettlementJobFK_2 = value; }
        }

        [Display(Name = "CostAllocation")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CostAllocation_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CostAllocation_2
        {
            get { return _CostAllocation_2; }
            set { _CostAllocation_2 = value; }
        }

        [Display(Name = "ItemCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ItemCount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ItemCount_2
        {
            get { return _ItemCount_2; }
            set { _ItemCount_2 = value; }
        }

        #endregion

    }
}
