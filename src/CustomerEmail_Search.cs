/*
 * Holds the filter inputs of a customer email search form and turns them into one text command.
 * Most fields come in pairs, where the _1 property is a start or single value and the _2 property
 * is an end value. Their attributes drive form labels, date display and model validation. Search
 * joins the stored procedure name held in SysDataSP with two session values and the filter values,
 * separated by commas, each passed through Utils helpers. Filter properties are set first and
 * Search reads them afterwards; SysDataSP keeps its default name unless code sets it.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Model binding skips SysDataSP, so a posted form value cannot change which procedure name
	/// Search puts at the start of the text; only code that sets the property can.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class CustomerEmail_Search
    {
        public CustomerEmail_Search()
        {
        }

        /// <summary>
        /// The pattern is checked against the value's text form: 42 passes, while -5 becomes "-5"
        /// and fails because of the minus sign; a null value is not checked and passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerFK")]
        public int? CustomerFK_1 { get; set; }

        /// <summary>
        /// Text longer than 250 characters fails validation; a null value passes.
        /// </summary>
        [Display(Name = "EmailAddress")]
        [MaxLength(250)]
        public string EmailAddress_1 { get; set; }

        /// <summary>
        /// Dates show and edit as a two-digit day, an abbreviated month name and a four-digit year,
        /// and DataType.Date marks the field for a date-only editor.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateUsageStarted")]
        [DataType(DataType.Date)]
        public DateTime? DateUsageStarted_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateUsageStopped")]
        public DateTime? DateUsageStopped_1 { get; set; }

        /// <summary>
        /// Nullable so an untouched field binds to null instead of false, keeping "not set" apart
        /// from "no".
        /// </summary>
        [Display(Name = "IsSuspended")]
        public bool? IsSuspended_1 { get; set; }

        [Display(Name = "IsPersonalEmail")]
        public bool? IsPersonalEmail_1 { get; set; }

        [Display(Name = "IsmailingList")]
        public bool? IsmailingList_1 { get; set; }

        [Display(Name = "VerificationCode")]
        [MaxLength(120)]
        public string VerificationCode_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateVerificationCodeSent")]
        [DataType(DataType.Date)]
        public DateTime? DateVerificationCodeSent_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateCodeVerified")]
        [DataType(DataType.Date)]
        public DateTime? DateCodeVerified_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CodeVerifiedBy")]
        public int? CodeVerifiedBy_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Up to 50 characters; as with the other string filters, a null value passes validation.
        /// </summary>
        [Display(Name = "EmailPassword")]
        [MaxLength(50)]
        public string EmailPassword_1 { get; set; }

        /// <summary>
        /// Each numeric or date _2 end value carries a GenericCompare that names its _1 partner and
        /// the GreaterThanOrEqual operator, with a message saying the end must be at least the
        /// start.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CustomerFK")]
        public int? CustomerFK_2 { get; set; }

        [Display(Name = "EmailAddress")]
        [MaxLength(250)]
        public string EmailAddress_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "DateUsageStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DateUsageStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateUsageStarted_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateUsageStopped")]
        [GenericCompare(CompareToPropertyName = "DateUsageStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateUsageStopped_2 { get; set; }

        [Display(Name = "IsSuspended")]
        public bool? IsSuspended_2 { get; set; }

        [Display(Name = "IsPersonalEmail")]
        public bool? IsPersonalEmail_2 { get; set; }

        [Display(Name = "IsmailingList")]
        public bool? IsmailingList_2 { get; set; }

        [MaxLength(120)]
        [Display(Name = "VerificationCode")]
        public string VerificationCode_2 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "DateVerificationCodeSent")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateVerificationCodeSent_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateVerificationCodeSent_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateCodeVerified")]
        [GenericCompare(CompareToPropertyName = "DateCodeVerified_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateCodeVerified_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CodeVerifiedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CodeVerifiedBy")]
        public int? CodeVerifiedBy_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }

        [Display(Name = "EmailPassword")]
        [MaxLength(50)]
        public string EmailPassword_2 { get; set; }

        /// <summary>
        /// Default procedure name, brackets included, that Search writes first in its text.
        /// </summary>
        private string _SysDataSP = "[Customers_GetCustomerEmail]";
        /// <summary>
        /// Write-only from outside the class: callers can replace the procedure name, but only code
        /// inside the class, namely Search, reads it back.
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        /// <summary>
        /// Builds the text by plain concatenation in a fixed order: the procedure name, a space,
        /// then comma-separated arguments with no parameter names. Because of this, moving a line
        /// changes which argument a value lands in. Numbers and yes/no values go through ToString
        /// and then valNull with true. Text goes to valNull with false. Dates go through
        /// ToDateString before valNull.
        /// </summary>
        public string Search()
        {
            // The two session values come before every filter, and each range pair writes its _1
            // value before its _2 value. An unset nullable turns into null through ?. before
            // valNull sees it, while IsSuspended_1 set to true reaches valNull as "True".
            return SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "new") + 
                ", " + Utils.GetSessionValue(Sessions.SessionID, "new") +
                ", " + Utils.valNull(EntryID_1?.ToString(), true) +
                ", " + Utils.valNull(EntryID_2?.ToString(), true) +
                ", " + Utils.valNull(CustomerFK_1?.ToString(), true) +
                ", " + Utils.valNull(CustomerFK_2?.ToString(), true) +
                ", " + Utils.valNull(EmailAddress_1, false) + 
                ", " + Utils.valNull(Utils.ToDateString(DateUsageStarted_1)) +
                ", " + Utils.valNull(Utils.ToDateString(DateUsageStarted_2)) +
                ", " + Utils.valNull(Utils.ToDateString(DateUsageStopped_1)) +
                ", " + Utils.valNull(Utils.ToDateString(DateUsageStopped_2)) +
                ", " + Utils.valNull(IsSuspended_1?.ToString(), true) + 
                ", " + Utils.valNull(IsPersonalEmail_1?.ToString(), true) + 
                ", " + Utils.valNull(IsmailingList_1?.ToString(), true) + 
                ", " + Utils.valNull(VerificationCode_1, false) + 
                ", " + Utils.valNull(Utils.ToDateString(DateVerificationCodeSent_1)) +
                ", " + Utils.valNull(Utils.ToDateString(DateVerificationCodeSent_2)) +
                ", " + Utils.valNull(Utils.ToDateString(DateCodeVerified_1)) +
                ", " + Utils.valNull(Utils.ToDateString(DateCodeVerified_2)) +
                ", " + Utils.valNull(CodeVerifiedBy_1?.ToString(), true) +
                ", " + Utils.valNull(CodeVerifiedBy_2?.ToString(), true) +
                ", " + Utils.valNull(Notes_1, false) + 
                ", " + Utils.valNull(EmailPassword_1, false);
        }
    }
}
