/*
 * Holds the filter values of a customer-phone search form and turns them into the text of a
 * stored-procedure call. Most columns have a pair of properties: the _1 member is the lower or
 * only value, and the _2 member, where it carries GenericCompare, is an upper bound that must not
 * fall below its _1 partner. MVC model binding fills the properties from the request, the
 * data-annotation attributes validate and format them, and Search then reads them to build an exec
 * command. The procedure name lives in SysDataSP, which binding cannot set, so it keeps its
 * default unless code assigns it before Search is called. The user and session values are fetched
 * through Utils only when Search runs, with "0" as the fallback argument.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Bind's Exclude stops model binding from writing SysDataSP from request data, so a posted
    /// field of that name leaves the procedure name unchanged.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CustomerPhone_Search
    {

        /// <summary>
        /// Every filter starts as null, and a null filter adds no parameter in Search; SysDataSP
        /// starts at its field initializer.
        /// </summary>
        public CustomerPhone_Search()
        {
        }
        #region Properties	
        /// <summary>
        /// The pattern requires one or more digits and nothing else, so "42" passes while "-5"
        /// fails with the message; the same rule on the other integer filters means the form
        /// accepts no negative values for them.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1 { get; set; }

        [Display(Name = "PhoneCountryCodeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PhoneCountryCodeFK_1 { get; set; }

        /// <summary>
        /// Phone numbers are held as decimal; the "{0:0.}" format shows them with no fractional
        /// digits, also inside the edit box because ApplyFormatInEditMode is set.
        /// </summary>
        [Display(Name = "PhoneNumber")]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? PhoneNumber_1 { get; set; }

        /// <summary>
        /// Int16 caps the value at 32767 and the digits-only pattern rules out negatives, so a
        /// valid extension lies between 0 and 32767.
        /// </summary>
        [Display(Name = "Extension")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int16? Extension_1 { get; set; }

        /// <summary>
        /// Dates are shown and edited as day, abbreviated month name and four-digit year, because
        /// ApplyFormatInEditMode carries the format into the input box.
        /// </summary>
        [Display(Name = "DateUsageStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateUsageStarted_1 { get; set; }

        [Display(Name = "DateUsageStopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateUsageStopped_1 { get; set; }

        /// <summary>
        /// Flag filters are nullable, so a blank choice stays null and adds no condition; a set
        /// value reaches Search as "True" or "False" from bool.ToString.
        /// </summary>
        [Display(Name = "IsSuspended")]
        public bool? IsSuspended_1 { get; set; }

        [Display(Name = "IsMobileLine")]
        public bool? IsMobileLine_1 { get; set; }

        [Display(Name = "IsFaxLine")]
        public bool? IsFaxLine_1 { get; set; }

        [Display(Name = "IsLandLine")]
        public bool? IsLandLine_1 { get; set; }

        /// <summary>
        /// MaxLength(20) rejects longer input during validation, before the value can reach Search.
        /// </summary>
        [Display(Name = "VerificationCode")]
        [MaxLength(20)]
        public string VerificationCode_1 { get; set; }

        [Display(Name = "DateVerificationCodeSent")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateVerificationCodeSent_1 { get; set; }

        [Display(Name = "DateCodeVerified")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateCodeVerified_1 { get; set; }

        [Display(Name = "CodeVerifiedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CodeVerifiedBy_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }

        [Display(Name = "IsWhatsApp")]
        public bool? IsWhatsApp_1 { get; set; }

        [Display(Name = "LoginEmail")]
        [MaxLength(250)]
        public string LoginEmail_1 { get; set; }

        [Display(Name = "VerificationCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Byte? VerificationCount_1 { get; set; }

        /// <summary>
        /// Upper end of the EntryID range: GenericCompare checks it against EntryID_1 with
        /// greater-than-or-equal, so 10 to 20 validates while 20 to 10 raises the end-value
        /// message.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerFK_2 { get; set; }

        [Display(Name = "PhoneCountryCodeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PhoneCountryCodeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PhoneCountryCodeFK_2 { get; set; }

        /// <summary>
        /// Search writes both phone values with InvariantCulture, so the decimal separator stays
        /// "." whatever the thread culture; a comma separator could otherwise be read as a break in
        /// the parameter list.
        /// </summary>
        [Display(Name = "PhoneNumber")]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "PhoneNumber_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? PhoneNumber_2 { get; set; }

        [Display(Name = "Extension")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Extension_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int16? Extension_2 { get; set; }

        /// <summary>
        /// The range check here compares two dates, so a stop date earlier than the start date
        /// fails validation with the same end-value message.
        /// </summary>
        [Display(Name = "DateUsageStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateUsageStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateUsageStarted_2 { get; set; }

        [Display(Name = "DateUsageStopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateUsageStopped_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateUsageStopped_2 { get; set; }

        [Display(Name = "IsSuspended")]
        public bool? IsSuspended_2 { get; set; }

        [Display(Name = "IsMobileLine")]
        public bool? IsMobileLine_2 { get; set; }

        [Display(Name = "IsFaxLine")]
        public bool? IsFaxLine_2 { get; set; }

        [Display(Name = "IsLandLine")]
        public bool? IsLandLine_2 { get; set; }

        [Display(Name = "VerificationCode")]
        [MaxLength(20)]
        public string VerificationCode_2 { get; set; }

        [Display(Name = "DateVerificationCodeSent")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateVerificationCodeSent_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateVerificationCodeSent_2 { get; set; }

        [Display(Name = "DateCodeVerified")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateCodeVerified_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateCodeVerified_2 { get; set; }

        [Display(Name = "CodeVerifiedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CodeVerifiedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CodeVerifiedBy_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }

        [Display(Name = "IsWhatsApp")]
        public bool? IsWhatsApp_2 { get; set; }

        [Display(Name = "LoginEmail")]
        [MaxLength(250)]
        public string LoginEmail_2 { get; set; }

        /// <summary>
        /// Byte limits the bound value to 0–255, and GenericCompare requires this value to be at
        /// least VerificationCount_1.
        /// </summary>
        [Display(Name = "VerificationCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VerificationCount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Byte? VerificationCount_2 { get; set; }
        /// <summary>
        /// Default stored procedure that Search calls; assigning SysDataSP before Search sends the
        /// same parameter list to another procedure.
        /// </summary>
        private string _sysDataSP = "WebApi_CustomerPhone_Search";
        public string SysDataSP
        {
            // The getter is private, so outside code can set the name but only this class reads
            // it.
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
        #endregion Properties	

        /// <summary>
        /// Builds a T-SQL exec statement and returns it as a string; nothing in this method runs
        /// it.
        /// </summary>
        public string Search()
        {
            // The two session parameters always come first, which is why every filter fragment
            // begins with ", ". A filter is appended only when non-null, as a named @parameter, so
            // an omitted one is left to the procedure's own parameter default. Numeric and flag
            // values pass true as the second argument to valNull, strings pass false, and dates go
            // through ToDateString first. Example: with only EntryID_1 = 10 and EntryID_2 = 20
            // set, the text is the exec prefix, both session parameters, then ", @EntryID_1 = "
            // and ", @EntryID_2 = ", each followed by what valNull returns for "10" and "20".
            return " exec " + SysDataSP + " @SessionUserKey = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
            + (EntryID_1 != null ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")
            + (EntryID_2 != null ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "")
            + (CustomerFK_1 != null ? ", @CustomerFK_1 = " + Utils.valNull(CustomerFK_1.ToString(), true) : "")
            + (CustomerFK_2 != null ? ", @CustomerFK_2 = " + Utils.valNull(CustomerFK_2.ToString(), true) : "")
            + (PhoneCountryCodeFK_1 != null ? ", @PhoneCountryCodeFK_1 = " + Utils.valNull(PhoneCountryCodeFK_1.ToString(), true) : "")
            + (PhoneCountryCodeFK_2 != null ? ", @PhoneCountryCodeFK_2 = " + Utils.valNull(PhoneCountryCodeFK_2.ToString(), true) : "")
            + (PhoneNumber_1 != null ? ", @PhoneNumber_1 = " + Utils.valNull(PhoneNumber_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (PhoneNumber_2 != null ? ", @PhoneNumber_2 = " + Utils.valNull(PhoneNumber_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (Extension_1 != null ? ", @Extension_1 = " + Utils.valNull(Extension_1.ToString(), true) : "")
            + (Extension_2 != null ? ", @Extension_2 = " + Utils.valNull(Extension_2.ToString(), true) : "")
            + (DateUsageStarted_1 != null ? ", @DateUsageStarted_1 = " + Utils.valNull(Utils.ToDateString(DateUsageStarted_1)) : "")
            + (DateUsageStarted_2 != null ? ", @DateUsageStarted_2 = " + Utils.valNull(Utils.ToDateString(DateUsageStarted_2)) : "")
            + (DateUsageStopped_1 != null ? ", @DateUsageStopped_1 = " + Utils.valNull(Utils.ToDateString(DateUsageStopped_1)) : "")
            + (DateUsageStopped_2 != null ? ", @DateUsageStopped_2 = " + Utils.valNull(Utils.ToDateString(DateUsageStopped_2)) : "")
            + (IsSuspended_1 != null ? ", @IsSuspended_1 = " + Utils.valNull(IsSuspended_1.ToString(), true) : "")
            + (IsMobileLine_1 != null ? ", @IsMobileLine_1 = " + Utils.valNull(IsMobileLine_1.ToString(), true) : "")
            + (IsFaxLine_1 != null ? ", @IsFaxLine_1 = " + Utils.valNull(IsFaxLine_1.ToString(), true) : "")
            + (IsLandLine_1 != null ? ", @IsLandLine_1 = " + Utils.valNull(IsLandLine_1.ToString(), true) : "")
            + (VerificationCode_1 != null ? ", @VerificationCode_1 = " + Utils.valNull(VerificationCode_1, false) : "")
            + (DateVerificationCodeSent_1 != null ? ", @DateVerificationCodeSent_1 = " + Utils.valNull(Utils.ToDateString(DateVerificationCodeSent_1)) : "")
            + (DateVerificationCodeSent_2 != null ? ", @DateVerificationCodeSent_2 = " + Utils.valNull(Utils.ToDateString(DateVerificationCodeSent_2)) : "")
            + (DateCodeVerified_1 != null ? ", @DateCodeVerified_1 = " + Utils.valNull(Utils.ToDateString(DateCodeVerified_1)) : "")
            + (DateCodeVerified_2 != null ? ", @DateCodeVerified_2 = " + Utils.valNull(Utils.ToDateString(DateCodeVerified_2)) : "")
            + (CodeVerifiedBy_1 != null ? ", @CodeVerifiedBy_1 = " + Utils.valNull(CodeVerifiedBy_1.ToString(), true) : "")
            + (CodeVerifiedBy_2 != null ? ", @CodeVerifiedBy_2 = " + Utils.valNull(CodeVerifiedBy_2.ToString(), true) : "")
            + (Notes_1 != null ? ", @Notes_1 = " + Utils.valNull(Notes_1, false) : "")
            + (IsWhatsApp_1 != null ? ", @IsWhatsApp_1 = " + Utils.valNull(IsWhatsApp_1.ToString(), true) : "")
            + (LoginEmail_1 != null ? ", @LoginEmail_1 = " + Utils.valNull(LoginEmail_1, false) : "")
            + (VerificationCount_1 != null ? ", @VerificationCount_1 = " + Utils.valNull(VerificationCount_1.ToString(), true) : "")
            + (VerificationCount_2 != null ? ", @VerificationCount_2 = " + Utils.valNull(VerificationCount_2.ToString(), true) : "");
        }
    }
}
