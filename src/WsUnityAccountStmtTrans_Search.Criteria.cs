/*
 * Holds search criteria for account statement transactions as paired start (_1) and end (_2)
 * properties, validates them through data annotations when MVC binds a form, and turns them into
 * one T-SQL EXEC statement through Search. Model binding fills the properties first. Search then
 * reads them together with the current user and session values, and appends a named parameter for
 * each criterion that is not null. Every numeric, date and amount pair carries a GenericCompare on
 * its _2 member against its _1 partner, so validation is set to reject an end value below its
 * start. SysDataSP is the only other state and names the procedure Search executes.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsUnityAccountStmtTrans_Search
    {
        #region Properties

        /// <summary>
        /// Procedure name that Search places right after EXEC, schema-qualified from
        /// Constants.DatabaseSchema. The getter is private, so only this class reads it, and the
        /// Bind Exclude on the class keeps MVC model binding from setting it from request data;
        /// code can still assign it directly.
        /// </summary>
        public string SysDataSP { private get; set; } = $"{Constants.DatabaseSchema}.spSearchWsUnityAccountStmtTrans";

        /// <summary>
        /// The digits-only pattern is matched against the value's text form, so a negative number
        /// such as -3 fails validation while an empty field passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// GenericCompare is set to require this end value to be greater than or equal to
        /// EntryID_1. Search sends each bound on its own, so either one may be given alone.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "WsUnityAccountStmtFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsUnityAccountStmtFK_1 { get; set; }

        /// <summary>
        /// End of the WsUnityAccountStmtFK pair, compared with WsUnityAccountStmtFK_1 using the
        /// same greater-than-or-equal setting.
        /// </summary>
        [Display(Name = "WsUnityAccountStmtFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(WsUnityAccountStmtFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? WsUnityAccountStmtFK_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "RefNumber")]
        public string RefNumber_1 { get; set; }

        [Display(Name = "RefNumber")]
        [MaxLength(50)]
        public string RefNumber_2 { get; set; }
        /// <summary>
        /// Date-only field, shown and edited as day, abbreviated month name and four-digit year.
        /// Search converts it with Utils.ToDateString before passing it to valNull.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "TransactionDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransactionDate_1 { get; set; }

        /// <summary>
        /// GenericCompare is set to require this date to be on or after TransactionDate_1.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "TransactionDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = nameof(TransactionDate_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? TransactionDate_2 { get; set; }
        [DataType(DataType.Date)]
        [Display(Name = "ValueDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate_1 { get; set; }

        /// <summary>
        /// End of the ValueDate pair, compared with ValueDate_1 the same way.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "ValueDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = nameof(ValueDate_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ValueDate_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "Narration")]
        public string Narration_1 { get; set; }

        [Display(Name = "Narration")]
        [MaxLength(150)]
        public string Narration_2 { get; set; }
        [MaxLength(10)]
        [Display(Name = "TransactionType")]
        public string TransactionType_1 { get; set; }

        [MaxLength(10)]
        [Display(Name = "TransactionType")]
        public string TransactionType_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "TransPartyBankSortcode")]
        public string TransPartyBankSortcode_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "TransPartyBankSortcode")]
        public string TransPartyBankSortcode_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "TransPartyBankAccountNumber")]
        public string TransPartyBankAccountNumber_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "TransPartyBankAccountNumber")]
        public string TransPartyBankAccountNumber_2 { get; set; }
        /// <summary>
        /// Allows up to 800 characters. Search passes the whole string as one parameter value
        /// without splitting it.
        /// </summary>
        [MaxLength(800)]
        [Display(Name = "TransPartyEmailCsv")]
        public string TransPartyEmailCsv_1 { get; set; }

        [MaxLength(800)]
        [Display(Name = "TransPartyEmailCsv")]
        public string TransPartyEmailCsv_2 { get; set; }
        /// <summary>
        /// Same 800-character limit and handling as TransPartyEmailCsv_1.
        /// </summary>
        [MaxLength(800)]
        [Display(Name = "TransPartyPhoneCsv")]
        public string TransPartyPhoneCsv_1 { get; set; }

        [MaxLength(800)]
        [Display(Name = "TransPartyPhoneCsv")]
        public string TransPartyPhoneCsv_2 { get; set; }
        [MaxLength(100)]
        [Display(Name = "BankUniqueID")]
        public string BankUniqueID_1 { get; set; }

        [MaxLength(100)]
        [Display(Name = "BankUniqueID")]
        public string BankUniqueID_2 { get; set; }
        /// <summary>
        /// Digits-only like the other key fields; Search passes its ToString text to valNull with
        /// true, as it does for every integer criterion.
        /// </summary>
        [Display(Name = "TransPartyBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TransPartyBankAccountFK_1 { get; set; }

        /// <summary>
        /// GenericCompare is set to require this value to be at least TransPartyBankAccountFK_1.
        /// </summary>
        [Display(Name = "TransPartyBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(TransPartyBankAccountFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? TransPartyBankAccountFK_2 { get; set; }
        /// <summary>
        /// Currency amount shown and edited with two decimal places. Search writes it with the
        /// invariant culture, so the decimal separator is always a period: 1234.5 becomes "1234.5"
        /// even on a server whose culture uses a comma.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "DrAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrAmount_1 { get; set; }

        /// <summary>
        /// GenericCompare is set to require this amount to be at least DrAmount_1.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "DrAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = nameof(DrAmount_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? DrAmount_2 { get; set; }
        [DataType(DataType.Currency)]
        [Display(Name = "CrAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrAmount_1 { get; set; }

        /// <summary>
        /// End of the CrAmount pair, compared with CrAmount_1.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "CrAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = nameof(CrAmount_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? CrAmount_2 { get; set; }
        [DataType(DataType.Currency)]
        [Display(Name = "DrBalanceAfterTransaction")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrBalanceAfterTransaction_1 { get; set; }

        /// <summary>
        /// End of the DrBalanceAfterTransaction pair, compared with its _1 partner.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "DrBalanceAfterTransaction")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = nameof(DrBalanceAfterTransaction_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? DrBalanceAfterTransaction_2 { get; set; }
        [DataType(DataType.Currency)]
        [Display(Name = "CrBalanceAfterTransaction")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrBalanceAfterTransaction_1 { get; set; }

        /// <summary>
        /// End of the CrBalanceAfterTransaction pair, compared with its _1 partner.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "CrBalanceAfterTransaction")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = nameof(CrBalanceAfterTransaction_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? CrBalanceAfterTransaction_2 { get; set; }
        #endregion

        #region Function Helpers

        public string Search()
        {
            // Integers go through ToString and valNull with true, text goes through valNull with
            // false, dates go through ToDateString first, and decimals use invariant-culture
            // ToString. A new criterion needs its property plus a matching line here in the same
            // style.
            return

                "EXEC " + SysDataSP + " "
                + "@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))


                + (EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (WsUnityAccountStmtFK_1 == null ? "" : ", @WsUnityAccountStmtFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(WsUnityAccountStmtFK_1.ToString(), true))
                + (WsUnityAccountStmtFK_2 == null ? "" : ", @WsUnityAccountStmtFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(WsUnityAccountStmtFK_2.ToString(), true))
                + (RefNumber_1 == null ? "" : ", @RefNumber_1 = " + ErpWeb.Services.MyCode.Utils.valNull(RefNumber_1, false))
                + (TransactionDate_1 == null ? "" : ", @TransactionDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransactionDate_1)))
                + (TransactionDate_2 == null ? "" : ", @TransactionDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransactionDate_2)))
                + (ValueDate_1 == null ? "" : ", @ValueDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_1)))
                + (ValueDate_2 == null ? "" : ", @ValueDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_2)))
                + (Narration_1 == null ? "" : ", @Narration_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Narration_1, false))
                + (TransactionType_1 == null ? "" : ", @TransactionType_1 = " + ErpWeb.Services.MyCode.Utils.valNull(TransactionType_1, false))
                + (TransPartyBankSortcode_1 == null ? "" : ", @TransPartyBankSortcode_1 = " + ErpWeb.Services.MyCode.Utils.valNull(TransPartyBankSortcode_1, false))
                + (TransPartyBankAccountNumber_1 == null ? "" : ", @TransPartyBankAccountNumber_1 = " + ErpWeb.Services.MyCode.Utils.valNull(TransPartyBankAccountNumber_1, false))
                + (TransPartyEmailCsv_1 == null ? "" : ", @TransPartyEmailCsv_1 = " + ErpWeb.Services.MyCode.Utils.valNull(TransPartyEmailCsv_1, false))
                + (TransPartyPhoneCsv_1 == null ? "" : ", @TransPartyPhoneCsv_1 = " + ErpWeb.Services.MyCode.Utils.valNull(TransPartyPhoneCsv_1, false))
                + (BankUniqueID_1 == null ? "" : ", @BankUniqueID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(BankUniqueID_1, false))
                + (TransPartyBankAccountFK_1 == null ? "" : ", @TransPartyBankAccountFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(TransPartyBankAccountFK_1.ToString(), true))
                + (TransPartyBankAccountFK_2 == null ? "" : ", @TransPartyBankAccountFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(TransPartyBankAccountFK_2.ToString(), true))
                + (DrAmount_1 == null ? "" : ", @DrAmount_1 = " + ErpWeb.Services.MyCode.Utils.valNull(DrAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (DrAmount_2 == null ? "" : ", @DrAmount_2 = " + ErpWeb.Services.MyCode.Utils.valNull(DrAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (CrAmount_1 == null ? "" : ", @CrAmount_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CrAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (CrAmount_2 == null ? "" : ", @CrAmount_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CrAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (DrBalanceAfterTransaction_1 == null ? "" : ", @DrBalanceAfterTransaction_1 = " + ErpWeb.Services.MyCode.Utils.valNull(DrBalanceAfterTransaction_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (DrBalanceAfterTransaction_2 == null ? "" : ", @DrBalanceAfterTransaction_2 = " + ErpWeb.Services.MyCode.Utils.valNull(DrBalanceAfterTransaction_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (CrBalanceAfterTransaction_1 == null ? "" : ", @CrBalanceAfterTransaction_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CrBalanceAfterTransaction_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (CrBalanceAfterTransaction_2 == null ? "" : ", @CrBalanceAfterTransaction_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CrBalanceAfterTransaction_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            ;
        }
        #endregion
    }
}
