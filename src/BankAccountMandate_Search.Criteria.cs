/*
 * Holds search criteria for bank account mandates as paired bounds, where each field ending in _1
 * is a lower value and the matching _2 field an upper one, and turns them into a stored procedure
 * call. Search reads the procedure name from SysDataSP and adds the current user and session from
 * session state. It then appends one named parameter for each criterion that has a value. The Bind
 * attribute keeps MVC model binding from filling SysDataSP from request data, so the name comes
 * from the default or from code that assigns it.
 */
using System.Globalization;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BankAccountMandate_Search
    {
        /// <summary>
        /// Procedure name Search uses until code assigns SysDataSP.
        /// </summary>
        private string _sysdatap = "dbo.BankAccountMandate_Select";
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        public int? CustomerBankAccountFK_1 { get; set; }
        /// <summary>
        /// Shown with two decimals, so 12.5 displays as 12.50. This affects display and edit
        /// formatting, not the text Search builds.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "MaxAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? MaxAmount_1 { get; set; }
        /// <summary>
        /// The flags are nullable, so null means no filter on that flag; Search writes a flag
        /// parameter only when it has a value.
        /// </summary>
        [Display(Name = "IsPerTransaction")]
        public bool? IsPerTransaction_1 { get; set; }
        [Display(Name = "IsPerDay")]
        public bool? IsPerDay_1 { get; set; }
        [Display(Name = "IsPerWeek")]
        public bool? IsPerWeek_1 { get; set; }
        [Display(Name = "IsPerMonth")]
        public bool? IsPerMonth_1 { get; set; }
        [Display(Name = "IsPerYear")]
        public bool? IsPerYear_1 { get; set; }

        /// <summary>
        /// GenericCompare is set to check that this upper bound is greater than or equal to
        /// EntryID_1; the other numeric _2 bounds follow the same pattern.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerBankAccountFK_2 { get; set; }
        /// <summary>
        /// Search formats the amount bounds with the invariant culture, so 1234.5 is written as
        /// 1234.5 even under a culture that uses a comma separator.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "MaxAmount")]
        [GenericCompare(CompareToPropertyName = "MaxAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? MaxAmount_2 { get; set; }
        [Display(Name = "IsPerTransaction")]
        public bool? IsPerTransaction_2 { get; set; }
        [Display(Name = "IsPerDay")]
        public bool? IsPerDay_2 { get; set; }
        [Display(Name = "IsPerWeek")]
        public bool? IsPerWeek_2 { get; set; }
        [Display(Name = "IsPerMonth")]
        public bool? IsPerMonth_2 { get; set; }
        [Display(Name = "IsPerYear")]
        public bool? IsPerYear_2 { get; set; }

        public string SysDataSP
        {
            // The getter is private, so code outside the class can set the procedure name but
            // cannot read it back.
            private get { return _sysdatap; }
            set { _sysdatap = value; }
        }

        /// <summary>
        /// Returns the command as text; nothing here runs it.
        /// </summary>
        public string Search()
        {
            // Missing session values default to "-1". The session ID goes through
            // SingleQuotesExceptNull, while the user ID is inserted unchanged. Each optional
            // parameter begins with ", ", so the list stays well formed whichever criteria are
            // null. When every criterion is null, the text ends after @SessionID.
            return " exec " + SysDataSP +
                " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
                ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (!CustomerBankAccountFK_1.HasValue ? "" : ", @CustomerBankAccountFK_1 = " + MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) +
                (!CustomerBankAccountFK_2.HasValue ? "" : ", @CustomerBankAccountFK_2 = " + MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true)) +
                (!MaxAmount_1.HasValue ? "" : ", @MaxAmount_1 = " + MyCode.Utils.valNull(MaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (!MaxAmount_2.HasValue ? "" : ", @MaxAmount_2 = " + MyCode.Utils.valNull(MaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (!IsPerTransaction_1.HasValue ? "" : ", @IsPerTransaction_1 = " + MyCode.Utils.valNull(IsPerTransaction_1.ToString(), true)) +
                (!IsPerDay_1.HasValue ? "" : ", @IsPerDay_1 = " + MyCode.Utils.valNull(IsPerDay_1.ToString(), true)) +
                (!IsPerWeek_1.HasValue ? "" : ", @IsPerWeek_1 = " + MyCode.Utils.valNull(IsPerWeek_1.ToString(), true)) +
                (!IsPerMonth_1.HasValue ? "" : ", @IsPerMonth_1 = " + MyCode.Utils.valNull(IsPerMonth_1.ToString(), true)) +
                (!IsPerYear_1.HasValue ? "" : ", @IsPerYear_1 = " + MyCode.Utils.valNull(IsPerYear_1.ToString(), true)) +
                "";
        }

    }
}
