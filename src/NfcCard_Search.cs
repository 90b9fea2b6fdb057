/*
 * Builds the text of a stored-procedure call for searching NFC cards from a set of optional filter
 * values. Each criterion has a `_1` property, and numeric, money and date criteria also have a
 * `_2` property; a `GenericCompare` attribute requires each of those `_2` values to be greater
 * than or equal to its `_1` value. `Search` starts with the procedure name in `SysDataSP`, then
 * the current user's entry ID and session ID from the session. It then appends every non-null
 * criterion in a fixed order through `Utils.valNull`. The `Bind` attribute keeps `SysDataSP` out
 * of MVC model binding, so it keeps its `MySpNames.NfcCard_SEARCH` default unless code sets it.
 */
using System.Globalization;
using ErpWeb.Services.Models;
using System;
using System.Web;
using System.Web.UI;
using System.ComponentModel.DataAnnotations;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NfcCard_Search
    {

		//Start 1 inputs
		[Display(Name="EntryID")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] public int ? EntryID_1 { get; set; }
		/// <summary>
		/// The `_1` properties are all nullable, and a null value means no filter: `Search` appends
		/// nothing for it. `MaxLength(150)` rejects a longer `TagId` during validation.
		/// </summary>
		[Display(Name="TagId")][MaxLength(150)] public string TagId_1 { get; set; }
		/// <summary>
		/// `RegularExpression` is checked against the value's text form, so a negative key such as
		/// -3 fails ("-" is not a digit), while 0 passes.
		/// </summary>
		[Display(Name="CustomerFK")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] public int ? CustomerFK_1 { get; set; }
		/// <summary>
		/// The `0.00` display format pads to two decimals, so 12.5 is shown and edited as 12.50;
		/// the stored value itself is not rounded.
		/// </summary>
		[Display(Name="Balance")]
[DataType(DataType.Currency)]
[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
 public decimal ? Balance_1 { get; set; }
		[Display(Name="CurrencyFK")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] public int ? CurrencyFK_1 { get; set; }
		/// <summary>
		/// This text criterion has a limit of 50 characters, not the 150 used by the other text
		/// fields.
		/// </summary>
		[Display(Name="EncryptedCardPIN")][MaxLength(50)] public string EncryptedCardPIN_1 { get; set; }
		[Display(Name="UserDeviceFK")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] public int ? UserDeviceFK_1 { get; set; }
		/// <summary>
		/// A `bool?` gives three states: null leaves the filter out, while true or false is sent to
		/// the procedure as the text "True" or "False".
		/// </summary>
		[Display(Name="IsVendorRestricted")] public bool ? IsVendorRestricted_1 { get; set; }
		[Display(Name="PerTransactionLimit")]
[DataType(DataType.Currency)]
[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
 public decimal ? PerTransactionLimit_1 { get; set; }
		[Display(Name="PerdailyLimit")]
[DataType(DataType.Currency)]
[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
 public decimal ? PerdailyLimit_1 { get; set; }
		[Display(Name="IsSuspended")] public bool ? IsSuspended_1 { get; set; }
		[Display(Name="sysNfcCardName")][MaxLength(150)] public string sysNfcCardName_1 { get; set; }
		/// <summary>
		/// Dates are shown and edited as day, three-letter month and four-digit year; `Search`
		/// formats them separately through `Utils.ToDateString`.
		/// </summary>
		[Display(Name="DateUsageStopped")]
[DataType(DataType.Date)]
[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
 public DateTime ? DateUsageStopped_1 { get; set; }
		[Display(Name="CustomerPhoneFK")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] public int ? CustomerPhoneFK_1 { get; set; }
		[Display(Name="QrCode")][MaxLength(150)] public string QrCode_1 { get; set; }
//End 1 inputs


//Start 2 inputs
		[Display(Name="EntryID")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public int ? EntryID_2 { get; set; }
		/// <summary>
		/// Unlike the numeric, money and date `_2` fields, the text and boolean `_2` fields carry
		/// no `GenericCompare` rule.
		/// </summary>
		[Display(Name="TagId")][MaxLength(150)] public string TagId_2 { get; set; }
		/// <summary>
		/// If either bound is left empty, whether the comparison passes depends on
		/// `GenericCompare`'s own handling of null values.
		/// </summary>
		[Display(Name="CustomerFK")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] [GenericCompare(CompareToPropertyName = "CustomerFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public int ? CustomerFK_2 { get; set; }
		/// <summary>
		/// For money ranges, a start of 100.00 with an end of 50.00 fails validation with the
		/// start/end message.
		/// </summary>
		[Display(Name="Balance")]
[DataType(DataType.Currency)]
[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
[GenericCompare(CompareToPropertyName = "Balance_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public decimal ? Balance_2 { get; set; }
		[Display(Name="CurrencyFK")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public int ? CurrencyFK_2 { get; set; }
		[Display(Name="EncryptedCardPIN")][MaxLength(50)] public string EncryptedCardPIN_2 { get; set; }
		[Display(Name="UserDeviceFK")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] [GenericCompare(CompareToPropertyName = "UserDeviceFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public int ? UserDeviceFK_2 { get; set; }
		[Display(Name="IsVendorRestricted")] public bool ? IsVendorRestricted_2 { get; set; }
		[Display(Name="PerTransactionLimit")]
[DataType(DataType.Currency)]
[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
[GenericCompare(CompareToPropertyName = "PerTransactionLimit_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public decimal ? PerTransactionLimit_2 { get; set; }
		[Display(Name="PerdailyLimit")]
[DataType(DataType.Currency)]
[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
[GenericCompare(CompareToPropertyName = "PerdailyLimit_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public decimal ? PerdailyLimit_2 { get; set; }
		[Display(Name="IsSuspended")] public bool ? IsSuspended_2 { get; set; }
		[Display(Name="sysNfcCardName")][MaxLength(150)] public string sysNfcCardName_2 { get; set; }
		/// <summary>
		/// Date ranges follow the same rule, so the end date may equal the start date but not
		/// precede it.
		/// </summary>
		[Display(Name="DateUsageStopped")]
[DataType(DataType.Date)]
[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
[GenericCompare(CompareToPropertyName = "DateUsageStopped_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public DateTime ? DateUsageStopped_2 { get; set; }
		[Display(Name="CustomerPhoneFK")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] [GenericCompare(CompareToPropertyName = "CustomerPhoneFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public int ? CustomerPhoneFK_2 { get; set; }
		[Display(Name="QrCode")][MaxLength(150)] public string QrCode_2 { get; set; }
//End 2 inputs

        public string SysDataSP { private get; set; } = MySpNames.NfcCard_SEARCH;

        /// <summary>
        /// Returns the full call text rather than running it; the caller must execute it.
        /// Validation attributes are only enforced if the caller checks the model state first,
        /// since `Search` does not recheck them.
        /// </summary>
        public string Search()
        {
            // The order of the appended parts must match the order the procedure expects, because
            // skipped nulls add nothing and leave no placeholder. Decimals use the invariant
            // culture, so 12.5 is written as "12.5" even under a comma-decimal culture. Numeric
            // and boolean values pass `true` as `valNull`'s second argument and text passes
            // `false`, while dates use the one-argument form.
            string sql = ""
            + SysDataSP
			+ " " + (Utils.GetSessionValue(Sessions.UserEntryID))
			+ " " + (Utils.GetSessionValue(Sessions.SessionID))

            + (this.EntryID_1 != null ? Utils.valNull(this.EntryID_1.ToString(), true) : "")
			+ (this.EntryID_2 != null ? Utils.valNull(this.EntryID_2.ToString(), true) : "")
            + (this.TagId_1 != null ? Utils.valNull(this.TagId_1, false) : "")
            + (this.CustomerFK_1 != null ? Utils.valNull(this.CustomerFK_1.ToString(), true) : "")
            + (this.CustomerFK_2 != null ? Utils.valNull(this.CustomerFK_2.ToString(), true) : "")
            + (this.Balance_1 != null ? Utils.valNull(this.Balance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (this.Balance_2 != null ? Utils.valNull(this.Balance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (this.CurrencyFK_1 != null ? Utils.valNull(this.CurrencyFK_1.ToString(), true) : "")
            + (this.CurrencyFK_2 != null ? Utils.valNull(this.CurrencyFK_2.ToString(), true) : "")
            + (this.EncryptedCardPIN_1 != null ? Utils.valNull(this.EncryptedCardPIN_1, false) : "")
            + (this.UserDeviceFK_1 != null ? Utils.valNull(this.UserDeviceFK_1.ToString(), true) : "")
            + (this.UserDeviceFK_2 != null ? Utils.valNull(this.UserDeviceFK_2.ToString(), true) : "")
            + (this.IsVendorRestricted_1 != null ? Utils.valNull(this.IsVendorRestricted_1.ToString(), true) : "")
            + (this.PerTransactionLimit_1 != null ? Utils.valNull(this.PerTransactionLimit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (this.PerTransactionLimit_2 != null ? Utils.valNull(this.PerTransactionLimit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (this.PerdailyLimit_1 != null ? Utils.valNull(this.PerdailyLimit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (this.PerdailyLimit_2 != null ? Utils.valNull(this.PerdailyLimit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (this.IsSuspended_1 != null ? Utils.valNull(this.IsSuspended_1.ToString(), true) : "")
            + (this.sysNfcCardName_1 != null ? Utils.valNull(this.sysNfcCardName_1, false) : "")
            + (this.DateUsageStopped_1 != null ? Utils.valNull(Utils.ToDateString(this.DateUsageStopped_1)) : "")
            + (this.DateUsageStopped_2 != null ? Utils.valNull(Utils.ToDateString(this.DateUsageStopped_2)) : "")
            + (this.CustomerPhoneFK_1 != null ? Utils.valNull(this.CustomerPhoneFK_1.ToString(), true) : "")
            + (this.CustomerPhoneFK_2 != null ? Utils.valNull(this.CustomerPhoneFK_2.ToString(), true) : "")
            + (this.QrCode_1 != null ? Utils.valNull(this.QrCode_1, false) : "")
            ;
            // With every filter null, the result holds only the procedure name, user entry ID and
            // session ID separated by spaces.
            return sql;
        }
    }

}
