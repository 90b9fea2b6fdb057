/*
 * Names the Allatia bank, account, report and transaction columns as public string constants. Each
 * value is its field name without the leading underscore, so _TaxAmount gives "TaxAmount", and
 * each value must match its column name exactly.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Columns of the Allatia bank tables, read by DTO.CsvTaxTrans-AllatiaCorporateAddress.cs.</summary>
    public static class SchemaEx
    {
        public const string _AccountCurrency = "AccountCurrency";
        public const string _AccountName = "AccountName";
        public const string _AccountNumber = "AccountNumber";
        /// <summary>
        /// _AllatiaBankFK and _AllatiaBankId are different strings, "AllatiaBankFK" and
        /// "AllatiaBankId"; the same FK and Id pairing holds for Account, Report and Trans, so the
        /// two names of a pair must not be swapped.
        /// </summary>
        public const string _AllatiaBankAccountFK = "AllatiaBankAccountFK";
        public const string _AllatiaBankAccountId = "AllatiaBankAccountId";
        public const string _AllatiaBankFK = "AllatiaBankFK";
        public const string _AllatiaBankId = "AllatiaBankId";
        public const string _AllatiaBankReportFK = "AllatiaBankReportFK";
        public const string _AllatiaBankReportId = "AllatiaBankReportId";
        public const string _AllatiaBankTransFK = "AllatiaBankTransFK";
        public const string _AllatiaBankTransId = "AllatiaBankTransId";
        public const string _BankName = "BankName";
        public const string _CbnCode = "CbnCode";
        public const string _CompanyRegNumber = "CompanyRegNumber";
        public const string _CompanyTIN = "CompanyTIN";
        public const string _CorporateFullname = "CorporateFullname";
        public const string _CurrencyName = "CurrencyName";
        public const string _DateClosed = "DateClosed";
        public const string _DateOpened = "DateOpened";
        public const string _DateRemitted = "DateRemitted";
        public const string _DownloadDate = "DownloadDate";
        public const string _IncomeAmount = "IncomeAmount";
        /// <summary>
        /// _Nuban, _PayeeNuban and _PayerNuban are three distinct columns; only the first has no
        /// prefix.
        /// </summary>
        public const string _Nuban = "Nuban";
        public const string _PayeeNuban = "PayeeNuban";
        public const string _PayerNuban = "PayerNuban";
        public const string _ReportingDate = "ReportingDate";
        /// <summary>
        /// The Signatory names are kept as they stand; these constants are plain strings and carry
        /// no data type, whatever the column holds.
        /// </summary>
        public const string _SignatoryBVN = "SignatoryBVN";
        public const string _SignatoryFullname = "SignatoryFullname";
        public const string _SignatoryIdDoc = "SignatoryIdDoc";
        public const string _SignatoryIdDocExpiryDate = "SignatoryIdDocExpiryDate";
        public const string _SignatoryIdDocNumber = "SignatoryIdDocNumber";
        public const string _SignatoryStartedDate = "SignatoryStartedDate";
        public const string _SignatoryStoppedDate = "SignatoryStoppedDate";
        public const string _SignatoryTIN = "SignatoryTIN";
        /// <summary>
        /// _TaxAmount, _VatAmount, _WhtAmount, _IncomeAmount and _TransactionAmount are five
        /// separate column names.
        /// </summary>
        public const string _TaxAmount = "TaxAmount";
        public const string _TaxTransRef = "TaxTransRef";
        public const string _TaxTypeName = "TaxTypeName";
        public const string _TransactionAmount = "TransactionAmount";
        public const string _TransactionCurrency = "TransactionCurrency";
        public const string _TransactionDate = "TransactionDate";
        public const string _TransactionNotes = "TransactionNotes";
        public const string _UniqueSystemID = "UniqueSystemID";
        public const string _UniqueTransactionID = "UniqueTransactionID";
        public const string _VatAmount = "VatAmount";
        /// <summary>
        /// Since these are const, a renamed value takes effect in other assemblies only when they
        /// are rebuilt.
        /// </summary>
        public const string _WhtAmount = "WhtAmount";
    }
}
