/*
 * Holds one bank transaction row from the dbo.tbCsvBankTrans table, with attributes that drive
 * Entity Framework mapping and MVC validation and display. Each property reads and writes its own
 * private backing field. The ToString variants all start from the "&Key=Value&" text built by
 * ToStringUrlParameters and then rewrite its characters. The static ALL and Row* methods only
 * build T-SQL EXEC text for the stored procedure named in SysDataSP, passing the model name, an
 * action keyword, the session user and session id, and an escaped search term. Running that text
 * is left to the caller.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;


namespace ErpWeb.Services.Models
{
    using System.Globalization;
    using System.Web.Mvc;

    [Table("tbCsvBankTrans", Schema = "dbo")]
    public partial class CsvBankTrans
    {
        /// <summary>
        /// Backing fields for the public properties, in the same order as the columns in
        /// _SelectSQL. The empty constructor leaves them at type defaults: 0 for ints, null for
        /// strings and nullables, false for IsDeleted, and DateTime.MinValue for _ReportingDate.
        /// </summary>
        private int _EntryID;
        private string _BankName;
        private int _CbnCode;
        private DateTime _ReportingDate;
        private string _UniqueTransactionID;
        private string _PayerAccountName;
        private decimal? _PayerNUBAN;
        private string _PayerAccountNumber;
        private string _PayeeAccountName;
        private decimal? _PayeeNUBAN;
        private string _PayeeAccountNumber;
        private string _TransactionCurrency;
        private decimal? _TransactionAmount;
        private DateTime? _TransactionDate;
        private decimal? _IncomeAmount;
        private decimal? _VatOnTransactionAmount;
        private decimal? _VatOnIncomeAmount;
        private decimal? _WhtOnTransactionAmount;
        private decimal? _WhtOnIncomeAmount;
        private DateTime? _DateVatRemitted;
        private DateTime? _DateWhtRemitted;
        private string _Notes;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;

        /// <summary>
        /// Sets nothing, so a new instance has EntryID 0 and CbnCode 0. ToStringUrlParameters omits
        /// both of those values.
        /// </summary>
        public CsvBankTrans()
        {



        }

        /// <summary>
        /// The database assigns this identity value on insert, so it stays 0 until the row is
        /// saved. The digits-only pattern is checked against the number's text form.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID
        {
            get { return _EntryID; }
            set
            {
                _EntryID = value;
            }
        }

        [Required]
        [Display(Name = "Bank Name")]
        [MaxLength(150)]
        public string BankName
        {
            get { return _BankName; }
            set
            {
                _BankName = value;
            }
        }

        /// <summary>
        /// The pattern allows only digits, so a negative value fails validation.
        /// ToStringUrlParameters also omits any value below 1.
        /// </summary>
        [Required]
        [Display(Name = "Cbn Code")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int CbnCode
        {
            get { return _CbnCode; }
            set
            {
                _CbnCode = value;
            }
        }

        /// <summary>
        /// Not nullable, so it always holds a date, and ToStringUrlParameters always writes it out,
        /// even DateTime.MinValue on a new instance. The display format is a two-digit day, an
        /// abbreviated month name and a four-digit year, and ApplyFormatInEditMode uses it in edit
        /// fields as well.
        /// </summary>
        [Required]
        [Display(Name = "Reporting Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime ReportingDate
        {
            get { return _ReportingDate; }
            set
            {
                _ReportingDate = value;
            }
        }

        [Required]
        [Display(Name = "Unique Transaction ID")]
        [MaxLength(50)]
        public string UniqueTransactionID
        {
            get { return _UniqueTransactionID; }
            set
            {
                _UniqueTransactionID = value;
            }
        }

        [Required]
        [Display(Name = "Payer Account Name")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string PayerAccountName
        {
            get { return _PayerAccountName; }
            set
            {
                _PayerAccountName = value;
            }
        }

        /// <summary>
        /// Stored as a decimal, yet the format "{0:0.}" shows it with no decimal digits. For
        /// example, 123456789.00 is shown as 123456789.
        /// </summary>
        [Display(Name = "Payer NUBAN")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal? PayerNUBAN
        {
            get { return _PayerNUBAN; }
            set
            {
                _PayerNUBAN = value;
            }
        }

        [Display(Name = "Payer Account Number")]
        [MaxLength(50)]
        public string PayerAccountNumber
        {
            get { return _PayerAccountNumber; }
            set
            {
                _PayerAccountNumber = value;
            }
        }

        [Display(Name = "Payee Account Name")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string PayeeAccountName
        {
            get { return _PayeeAccountName; }
            set
            {
                _PayeeAccountName = value;
            }
        }

        [Display(Name = "Payee NUBAN")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal? PayeeNUBAN
        {
            get { return _PayeeNUBAN; }
            set
            {
                _PayeeNUBAN = value;
            }
        }

        [Display(Name = "Payee Account Number")]
        [MaxLength(50)]
        public string PayeeAccountNumber
        {
            get { return _PayeeAccountNumber; }
            set
            {
                _PayeeAccountNumber = value;
            }
        }

        /// <summary>
        /// MaxLength(3) limits this to a three-character code, and a longer value fails validation.
        /// </summary>
        [Display(Name = "Transaction Currency")]
        [MaxLength(3)]
        public string TransactionCurrency
        {
            get { return _TransactionCurrency; }
            set
            {
                _TransactionCurrency = value;
            }
        }

        /// <summary>
        /// "{0:0.00}" always shows two decimals and no digit grouping, so 1500 appears as 1500.00.
        /// The other amount properties below use the same format.
        /// </summary>
        [Display(Name = "Transaction Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TransactionAmount
        {
            get { return _TransactionAmount; }
            set
            {
                _TransactionAmount = value;
            }
        }

        [Display(Name = "Transaction Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransactionDate
        {
            get { return _TransactionDate; }
            set
            {
                _TransactionDate = value;
            }
        }

        [Display(Name = "Income Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? IncomeAmount
        {
            get { return _IncomeAmount; }
            set
            {
                _IncomeAmount = value;
            }
        }

        [Display(Name = "Vat On Transaction Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? VatOnTransactionAmount
        {
            get { return _VatOnTransactionAmount; }
            set
            {
                _VatOnTransactionAmount = value;
            }
        }

        [Display(Name = "Vat On Income Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? VatOnIncomeAmount
        {
            get { return _VatOnIncomeAmount; }
            set
            {
                _VatOnIncomeAmount = value;
            }
        }

        [Display(Name = "Wht On Transaction Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? WhtOnTransactionAmount
        {
            get { return _WhtOnTransactionAmount; }
            set
            {
                _WhtOnTransactionAmount = value;
            }
        }

        [Display(Name = "Wht On Income Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? WhtOnIncomeAmount
        {
            get { return _WhtOnIncomeAmount; }
            set
            {
                _WhtOnIncomeAmount = value;
            }
        }

        [Display(Name = "Date Vat Remitted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateVatRemitted
        {
            get { return _DateVatRemitted; }
            set
            {
                _DateVatRemitted = value;
            }
        }

        [Display(Name = "Date Wht Remitted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateWhtRemitted
        {
            get { return _DateWhtRemitted; }
            set
            {
                _DateWhtRemitted = value;
            }
        }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string Notes
        {
            get { return _Notes; }
            set
            {
                _Notes = value;
            }
        }

        /// <summary>
        /// The digits-only pattern applies to the number's text form, so a negative id fails
        /// validation. The same holds for UpdatedBy.
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        {
            get { return _CreatedBy; }
            set
            {
                _CreatedBy = value;
            }
        }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn
        {
            get { return _CreatedOn; }
            set
            {
                _CreatedOn = value;
            }
        }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        {
            get { return _UpdatedBy; }
            set
            {
                _UpdatedBy = value;
            }
        }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn
        {
            get { return _UpdatedOn; }
            set
            {
                _UpdatedOn = value;
            }
        }

        /// <summary>
        /// Marks the row as deleted instead of removing it. The value is always written by
        /// ToStringUrlParameters, as True or False.
        /// </summary>
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set
            {
                _IsDeleted = value;
            }
        }

        /// <summary>
        /// HiddenInput makes MVC render this as a hidden field, so the value goes back to the
        /// server with the form instead of being shown for editing.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion
        {
            get { return _SysRowVersion; }
            set
            {
                _SysRowVersion = value;
            }
        }






        /// <summary>
        /// This literal matches the N'CsvBankTransactions' argument hard-coded in ALL and the Row*
        /// methods, so changing one without the others makes them disagree.
        /// </summary>
        public string _ModelName
        {
            get { return "CsvBankTransactions"; }
        }
        public string _TableName
        {
            get { return "[dbo].[tbCsvBankTrans]"; }
        }
        /// <summary>
        /// Lists all 28 columns in property order and has no WHERE clause. It therefore returns
        /// every row, including those with IsDeleted set.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "SELECT [EntryID], [BankName], [CbnCode], [ReportingDate], [UniqueTransactionID], [PayerAccountName], [PayerNUBAN], [PayerAccountNumber], [PayeeAccountName], [PayeeNUBAN], [PayeeAccountNumber], [TransactionCurrency], [TransactionAmount], [TransactionDate], [IncomeAmount], [VatOnTransactionAmount], [VatOnIncomeAmount], [WhtOnTransactionAmount], [WhtOnIncomeAmount], [DateVatRemitted], [DateWhtRemitted], [Notes], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion] FROM [dbo].[tbCsvBankTrans]";
            }
        }

        /// <summary>
        /// Removes every ampersand from the parameter string, so the pairs run together. For
        /// example, "&amp;EntryID=5&amp;BankName=X&amp;" becomes "EntryID=5BankName=X". Any "["
        /// inside a field value becomes "{".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(withParents: false).Replace("[", "{").Replace("&]", "}").Replace("&", "");
        }

        /// <summary>
        /// Keeps the ampersands but inserts a double quote after every quote-colon pair and before
        /// every comma and closing brace. The parameter string contains no quotes, commas or braces
        /// of its own, so these inserts act only on such characters inside field values. A Notes
        /// value of "a,b" becomes "a\",b".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("[", "{").Replace("&]", "}").Replace("\":", "\":\"")
                .Replace(",", "\",")
                .Replace("}", "\"}");
        }

        /// <summary>
        /// Builds "&amp;Name=Value&amp;" pairs in column order and skips empty fields. Strings are
        /// skipped when null or empty, nullables when they have no value, and EntryID and CbnCode
        /// when below 1. ReportingDate, IsDeleted and SysRowVersion are always included. Values are
        /// concatenated using their default string form, so dates and decimals follow the current
        /// culture. Every pair ends in "&amp;", and the string starts with "&amp;". For example, a
        /// new instance with only BankName "X" set gives
        /// "&amp;BankName=X&amp;ReportingDate=...&amp;IsDeleted=False&amp;SysRowVersion=0&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&"
                  + ((EntryID < 1) ? "" : ("EntryID="                           + EntryID                                                           + "&"))
                  + ((string.IsNullOrEmpty(BankName)) ? "" : ("BankName="                         + BankName                          + "&"))
                  + ((CbnCode < 1) ? "" : ("CbnCode="                           + CbnCode                                                           + "&"))
                  + "ReportingDate="                   + ReportingDate                   + "&"
                  + ((string.IsNullOrEmpty(UniqueTransactionID)) ? "" : ("UniqueTransactionID="               + UniqueTransactionID               + "&"))
                  + ((string.IsNullOrEmpty(PayerAccountName)) ? "" : ("PayerAccountName="                  + PayerAccountName                  + "&"))
                  + ((!PayerNUBAN.HasValue) ? "" : ("PayerNUBAN="                        + PayerNUBAN                                                        + "&"))
                  + ((string.IsNullOrEmpty(PayerAccountNumber)) ? "" : ("PayerAccountNumber="               + PayerAccountNumber                + "&"))
                  + ((string.IsNullOrEmpty(PayeeAccountName)) ? "" : ("PayeeAccountName="                  + PayeeAccountName                  + "&"))
                  + ((!PayeeNUBAN.HasValue) ? "" : ("PayeeNUBAN="                        + PayeeNUBAN                                                        + "&"))
                  + ((string.IsNullOrEmpty(PayeeAccountNumber)) ? "" : ("PayeeAccountNumber="               + PayeeAccountNumber                + "&"))
                  + ((string.IsNullOrEmpty(TransactionCurrency)) ? "" : ("TransactionCurrency="             + TransactionCurrency               + "&"))
                  + ((!TransactionAmount.HasValue) ? "" : ("TransactionAmount="                 + TransactionAmount                                                 + "&"))
                  + ((!TransactionDate.HasValue) ? "" : ("TransactionDate="                   + TransactionDate                 + "&"))
                  + ((!IncomeAmount.HasValue) ? "" : ("IncomeAmount="                      + IncomeAmount                                                      + "&"))
                  + ((!VatOnTransactionAmount.HasValue) ? "" : ("VatOnTransactionAmount="            + VatOnTransactionAmount                                            + "&"))
                  + ((!VatOnIncomeAmount.HasValue) ? "" : ("VatOnIncomeAmount="                + VatOnIncomeAmount                                                 + "&"))
                  + ((!WhtOnTransactionAmount.HasValue) ? "" : ("WhtOnTransactionAmount="            + WhtOnTransactionAmount                                            + "&"))
                  + ((!WhtOnIncomeAmount.HasValue) ? "" : ("WhtOnIncomeAmount="                + WhtOnIncomeAmount                                                 + "&"))
                  + ((!DateVatRemitted.HasValue) ? "" : ("DateVatRemitted="                 + DateVatRemitted                     + "&"))
                  + ((!DateWhtRemitted.HasValue) ? "" : ("DateWhtRemitted="                 + DateWhtRemitted                     + "&"))
                  + ((string.IsNullOrEmpty(Notes)) ? "" : ("Notes="                            + Notes                             + "&"))
                  + ((!CreatedBy.HasValue) ? "" : ("CreatedBy="                         + CreatedBy                                                         + "&"))
                  + ((!CreatedOn.HasValue) ? "" : ("CreatedOn="                         + CreatedOn                           + "&"))
                  + ((!UpdatedBy.HasValue) ? "" : ("UpdatedBy="                         + UpdatedBy                                                         + "&"))
                  + ((!UpdatedOn.HasValue) ? "" : ("UpdatedOn="                         + UpdatedOn                           + "&"))
                  + "IsDeleted="                       + IsDeleted                       + "&"
                  + "SysRowVersion="                   + SysRowVersion                   + "&"
                  ;
        }

        /// <summary>
        /// Removes every ampersand and square bracket, so the result is the Name=Value pairs run
        /// together. For example, "&amp;EntryID=5&amp;Notes=[a]&amp;" becomes "EntryID=5Notes=a".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(withParents: false).Replace("&", "").Replace("]", "").Replace("[", "");
        }



        /// <summary>
        /// Static, so a single stored procedure name is shared by every instance and every request
        /// in the process.
        /// </summary>
        private static string _SysDataSP = "UserModel_Data";
        /// <summary>
        /// Code outside the class can only set this name, not read it. Setting it changes the
        /// procedure used by every later ALL and Row* call, including those from other requests.
        /// </summary>
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        /// <summary>
        /// Builds the paged list call with the ALL action. Session values fall back to "0" when
        /// absent, and the session id goes through SingleQuotesExceptNull. Single quotes in the
        /// search term are doubled, and null is treated as empty. Page number and size are written
        /// in invariant culture so they never get group separators. For example, search "O'Neil"
        /// with defaults gives "... 'O''Neil', 1, 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The user id from the session is inserted as it stands, unquoted, right after the
            // action keyword, so the procedure's arguments are ordered as model, action, user,
            // session, search, then the paging values.
            return "EXEC      " + SysDataSP + "     N'CsvBankTransactions'     ,   N'ALL' , " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",  " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", '" + (search ?? "").Replace("'", "''") + "', " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same argument layout as ALL, but the action is FIRST_EntryID and the id replaces the
        /// page number and page size as the last argument.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC      " + SysDataSP + "     N'CsvBankTransactions'     ,   N'FIRST_EntryID' , " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",  " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", '" + (search ?? "").Replace("'", "''") + "', " + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Uses the LAST_EntryID action, with id as the final argument and the search term escaped
        /// the same way as in ALL.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC      " + SysDataSP + "     N'CsvBankTransactions'     ,   N'LAST_EntryID' , " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",  " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", '" + (search ?? "").Replace("'", "''") + "', " + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Uses the PREVIOUS_EntryID action, with id as the final argument and the search term
        /// escaped the same way as in ALL.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC      " + SysDataSP + "     N'CsvBankTransactions'     ,   N'PREVIOUS_EntryID' , " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",  " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", '" + (search ?? "").Replace("'", "''") + "', " + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Uses the NEXT_EntryID action, with id as the final argument. All four Row* methods
        /// differ only in the action keyword.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC      " + SysDataSP + "     N'CsvBankTransactions'     ,   N'NEXT_EntryID' , " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",  " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", '" + (search ?? "").Replace("'", "''") + "', " + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
