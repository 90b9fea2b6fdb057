/*
 * Holds the filters of a waste billing payments search and turns them into the text of one stored
 * procedure call. Each filterable column has a _1 and a _2 property. Validation attributes check
 * them, and each _2 that has a GenericCompare is set to compare against its _1 partner. Search
 * then writes each range pair as the procedure's _From and _To parameters, after a user entry ID
 * and a session ID read from session state. The procedure name comes from SysDataSP.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Web;
using static ErpWeb.Services.Models.Common;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WasteBillingPayments_Search
    {
        /// <summary>
        /// Start of the EntryID range. The regular expression accepts only an unbroken run of
        /// digits, so a sign or separator fails validation. A null value leaves this bound open,
        /// because Nullable ToString gives an empty string and that is what Search passes to
        /// Utils.valNull.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// The integer key filters here and below use the same digits-only check and reach Search
        /// through the same empty-string path when null.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "WasteBillingFK")]
        public int? WasteBillingFK_1 { get; set; }
        /// <summary>
        /// Dates are shown and edited as a two-digit day, an abbreviated month name and a
        /// four-digit year. ApplyFormatInEditMode keeps that layout in the input box as well.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "TransDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_1 { get; set; }
        /// <summary>
        /// Search passes the converted date to Utils.valNull without wrapping it in single quotes,
        /// unlike the integer filters. Any quoting the date needs must therefore come from
        /// Utils.ToDateString or Utils.valNull.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "ValueDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate_1 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "BankAccountFK")]
        public int? BankAccountFK_1 { get; set; }
        /// <summary>
        /// The Currency data type only affects display, so there is no digits-only check here.
        /// Search writes the amount with the invariant culture, so 1234.5 stays 1234.5 rather than
        /// 1234,5 on a server that uses a comma separator. A null amount becomes an empty string
        /// through the ?? fallback.
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
        public decimal? Amount_1 { get; set; }
        /// <summary>
        /// Capped at 50 characters. Search doubles every apostrophe so the text stays inside a
        /// T-SQL string literal; for example, O'Neil is written as O''Neil. It calls Utils.valNull
        /// with false, where the integer filters use true.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "PaymentRef")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string PaymentRef_1 { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "ReceiptRef")]
        public string ReceiptRef_1 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "CurrencyFK")]
        public int? CurrencyFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "PaidBy")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaidBy_1 { get; set; }
        /// <summary>
        /// End of the EntryID range. GenericCompare is configured to check this value against
        /// EntryID_1 with GreaterThanOrEqual, so 10 to 5 would get the shown error while 5 to 5
        /// passes. The other _2 properties that carry GenericCompare follow the same pattern with
        /// their own _1 partners.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "WasteBillingFK")]
        [GenericCompare(CompareToPropertyName = "WasteBillingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WasteBillingFK_2 { get; set; }
        /// <summary>
        /// Same rule for dates: an end date before the start date is configured to fail with the
        /// end-versus-start message.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "TransDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? TransDate_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "ValueDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ValueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ValueDate_2 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "BankAccountFK")]
        [GenericCompare(CompareToPropertyName = "BankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BankAccountFK_2 { get; set; }
        /// <summary>
        /// End of the Amount range, compared against Amount_1 the same way. It is written with the
        /// invariant culture, like the start value.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Amount_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "PaymentRef")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string PaymentRef_2 { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "ReceiptRef")]
        public string ReceiptRef_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "CurrencyFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CurrencyFK_2 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PaidBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "PaidBy")]
        public int? PaidBy_2 { get; set; }
        /// <summary>
        /// Name of the procedure placed after EXEC. The setter is public but the getter is private,
        /// and the class's Bind attribute excludes this property, so a form post cannot set it
        /// through MVC model binding. Only code can change it before Search runs.
        /// </summary>
        public string SysDataSP { private get; set; } = "SP_WasteBillingPayments_Get";
        /// <summary>
        /// Builds but does not run a T-SQL EXEC statement as a single string. Running it is left to
        /// the caller.
        /// </summary>
        public string Search()
        {
            // The user entry ID and session ID come first, each read with "-1" as the fallback
            // argument. The filters then follow as named parameters, so each name here must match
            // one the procedure declares. Integer values are placed between single quotes in the
            // text. An empty pair, such as EntryID_1 and EntryID_2 both null, sends two empty
            // values through Utils.valNull.
            return "EXEC " + SysDataSP + " @EntryID = '" +
            Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
                    "',@SessionID = '" +
            Utils.GetSessionValue(Sessions.SessionID, "-1") +

                    "',@EntryID_From='" +
                    Utils.valNull(EntryID_1.ToString(), true) +
                    "',@EntryID_To='" +
                    Utils.valNull(EntryID_2.ToString(), true) +
                    "',@WasteBillingFK_From='" +
                    Utils.valNull(WasteBillingFK_1.ToString(), true) +
                    "',@WasteBillingFK_To='" +
                    Utils.valNull(WasteBillingFK_2.ToString(), true) +
                    "',@TransDate_From=" +
                    Utils.valNull(Utils.ToDateString(TransDate_1)) +
                    ",@TransDate_To=" +
                    Utils.valNull(Utils.ToDateString(TransDate_2)) +
                    ",@ValueDate_From=" +
                    Utils.valNull(Utils.ToDateString(ValueDate_1)) +
                    ",@ValueDate_To=" +
                    Utils.valNull(Utils.ToDateString(ValueDate_2)) +
                    ",@BankAccountFK_From='" +
                    Utils.valNull(BankAccountFK_1.ToString(), true) +
                    "',@BankAccountFK_To='" +
                    Utils.valNull(BankAccountFK_2.ToString(), true) +
                    "',@Amount_From='" +
                    Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                    "',@Amount_To='" +
                    Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                    "',@PaymentRef_From=" +
                    Utils.valNull(PaymentRef_1?.Replace("'", "''"), false) +
                    ",@ReceiptRef_From=" +
                    Utils.valNull(ReceiptRef_1?.Replace("'", "''"), false) +
                    ",@CurrencyFK_From='" +
                    Utils.valNull(CurrencyFK_1.ToString(), true) +
                    "',@CurrencyFK_To='" +
                    Utils.valNull(CurrencyFK_2.ToString(), true) +
                    "',@PaidBy_From='" +
                    Utils.valNull(PaidBy_1.ToString(), true) +
                    "',@PaidBy_To=" +
                    Utils.valNull(PaidBy_2.ToString(), true);
        }
    }
}
