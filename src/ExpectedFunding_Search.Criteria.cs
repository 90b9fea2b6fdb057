/*
 * Holds the search criteria for expected funding records and turns them into the text of an EXEC
 * call to a stored procedure. Each searchable column has a _1 start member and a _2 end member.
 * The data annotations set display formats and input checks, and most _2 members carry a
 * GenericCompare tied by name to their _1 partner. Search reads the session user and session id
 * through Utils, then appends one Name=value fragment for each criterion that is not null, mostly
 * in start/end pairs. Each appended criterion value goes through Utils.valNull. The procedure name
 * sits in SysDataSP, which model binding is told to leave out, so only code can set it.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ExpectedFunding_Search
    {
        /// <summary>
        /// Model binding creates the criteria through this parameterless constructor and then fills
        /// the properties from request values. Every criterion starts null, so Search leaves out
        /// any criterion that the request did not supply.
        /// </summary>
        public ExpectedFunding_Search()
        {

        }

        /// <summary>
        /// The regular expression accepts one or more digits only, so a negative number such as -3
        /// fails validation; EntryID_1 is the start of the EntryID range.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public   Int32? EntryID_1  { get; set; }
        [Display(Name = "NfcCardFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public   Int32? NfcCardFK_1  { get; set; }
        /// <summary>
        /// The {0:0.00} format shows two decimals, so 12.5 appears as 12.50; because
        /// ApplyFormatInEditMode is set, edit fields use the same format.
        /// </summary>
        [Display(Name = "ExpectedAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public   Decimal? ExpectedAmount_1  { get; set; }
        /// <summary>
        /// The dd-MMM-yyyy format shows a two-digit day, an abbreviated month name and a four-digit
        /// year, in edit fields as well as in display.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ExpectedDate")]
        public   DateTime? ExpectedDate_1  { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankFK")]
        public   Int32? BankFK_1  { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        public   Int32? CustomerBankAccountFK_1  { get; set; }
        /// <summary>
        /// MaxLength(150) caps the length of the reference text; unlike most criteria, CustomerRef
        /// is plain text and has no digit check.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "CustomerRef")]
        public   String CustomerRef_1  { get; set; }
        [Display(Name = "DateReceived")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public   DateTime? DateReceived_1  { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankTransactionFK")]
        public   Int32? BankTransactionFK_1  { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankTransactionObjectFK")]
        public   Int32? BankTransactionObjectFK_1  { get; set; }

        /// <summary>
        /// GenericCompare is configured to require EntryID_2 to be greater than or equal to
        /// EntryID_1, under the message shown. For example, the pair 10 and 4 is rejected, while 4
        /// and 10 or two equal values pass.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public   Int32? EntryID_2  { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "NfcCardFK")]
        [GenericCompare(CompareToPropertyName = "NfcCardFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public   Int32? NfcCardFK_2  { get; set; }
        /// <summary>
        /// The end amount reuses the currency format and is compared against ExpectedAmount_1 in
        /// the same way as the whole-number pairs.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "ExpectedAmount")]
        [GenericCompare(CompareToPropertyName = "ExpectedAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public   Decimal? ExpectedAmount_2  { get; set; }
        /// <summary>
        /// Each date end is compared against its start date with GreaterThanOrEqual, so a date
        /// range cannot run backward.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ExpectedDate")]
        [GenericCompare(CompareToPropertyName = "ExpectedDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public   DateTime? ExpectedDate_2  { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankFK")]
        [GenericCompare(CompareToPropertyName = "BankFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public   Int32? BankFK_2  { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public   Int32? CustomerBankAccountFK_2  { get; set; }
        /// <summary>
        /// CustomerRef_2 has only the length cap and no GenericCompare against CustomerRef_1.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "CustomerRef")]
        public   String CustomerRef_2  { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateReceived")]
        [GenericCompare(CompareToPropertyName = "DateReceived_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public   DateTime? DateReceived_2  { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankTransactionFK")]
        [GenericCompare(CompareToPropertyName = "BankTransactionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public   Int32? BankTransactionFK_2  { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankTransactionObjectFK")]
        [GenericCompare(CompareToPropertyName = "BankTransactionObjectFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public   Int32? BankTransactionObjectFK_2  { get; set; }

        /// <summary>
        /// The private getter lets only code inside the class read the procedure name, and the
        /// Bind(Exclude) on the class keeps model binding from setting it from request values. A
        /// caller can change the procedure only by assigning it in code. The default text ends with
        /// a space, which is carried into the command.
        /// </summary>
        public string SysDataSP { private get; set; } = "Fun_ExpectedFunding_Search ";
        /// <summary>
        /// Builds and returns the command text only; it does not run it.
        /// </summary>
        public string Search()
        {
            // A criterion adds ", Name=" plus valNull of its text only when it is not null. For
            // example, with EntryID_1 = 5 and all other criteria null, the text after SessionID
            // ends with ", EntryID_1=" and valNull's result for "5". Whole numbers use ToString().
            // ExpectedAmount uses ToString(CultureInfo.InvariantCulture), so 1234.5 is written
            // with a dot whatever the server culture. Dates go through Utils.ToDateString, and
            // CustomerRef_1 passes false where the numbers pass true.
            string result = "EXEC " + SysDataSP + " 'UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + 
            (EntryID_1 == null ? "" :  ", EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))  +
            (EntryID_2 == null ? "" :  ", EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))  +
            (NfcCardFK_1 == null ? "" :  ", NfcCardFK_1=" + Utils.valNull(NfcCardFK_1.ToString(), true))  +
            (NfcCardFK_2 == null ? "" :  ", NfcCardFK_2=" + Utils.valNull(NfcCardFK_2.ToString(), true))  +
            (ExpectedAmount_1 == null ? "" :  ", ExpectedAmount_1=" + Utils.valNull(ExpectedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))  +
            (ExpectedAmount_2 == null ? "" :  ", ExpectedAmount_2=" + Utils.valNull(ExpectedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))  +
            (ExpectedDate_1 == null ? "" :  ", ExpectedDate_1=" + Utils.valNull(Utils.ToDateString(ExpectedDate_1))  ) +
            (ExpectedDate_2 == null ? "" :  ", ExpectedDate_2=" + Utils.valNull(Utils.ToDateString(ExpectedDate_2))  ) +
            (BankFK_1 == null ? "" :  ", BankFK_1=" + Utils.valNull(BankFK_1.ToString(), true))  +
            (BankFK_2 == null ? "" :  ", BankFK_2=" + Utils.valNull(BankFK_2.ToString(), true))  +
            (CustomerBankAccountFK_1 == null ? "" :  ", CustomerBankAccountFK_1=" + Utils.valNull(CustomerBankAccountFK_1.ToString(), true))  +
            (CustomerBankAccountFK_2 == null ? "" :  ", CustomerBankAccountFK_2=" + Utils.valNull(CustomerBankAccountFK_2.ToString(), true))  +
            (CustomerRef_1 == null ? "" :  ", CustomerRef_1=" + Utils.valNull(CustomerRef_1, false)  ) +
            (DateReceived_1 == null ? "" :  ", DateReceived_1=" + Utils.valNull(Utils.ToDateString(DateReceived_1))  ) +
            (DateReceived_2 == null ? "" :  ", DateReceived_2=" + Utils.valNull(Utils.ToDateString(DateReceived_2))  ) +
            (BankTransactionFK_1 == null ? "" :  ", BankTransactionFK_1=" + Utils.valNull(BankTransactionFK_1.ToString(), true))  +
            (BankTransactionFK_2 == null ? "" :  ", BankTransactionFK_2=" + Utils.valNull(BankTransactionFK_2.ToString(), true))  +
            (BankTransactionObjectFK_1 == null ? "" :  ", BankTransactionObjectFK_1=" + Utils.valNull(BankTransactionObjectFK_1.ToString(), true))  +
            (BankTransactionObjectFK_2 == null ? "" :  ", BankTransactionObjectFK_2=" + Utils.valNull(BankTransactionObjectFK_2.ToString(), true));
            // The fragments keep the order of the expression above, with each start value before
            // its end value.
            return result;
        }
    }
}
