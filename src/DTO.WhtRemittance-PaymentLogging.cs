/*
 * Turns the rows of SQL queries into lists of typed records, one group of methods per record type.
 * Each group offers an async method that awaits Utils.V for the SQL text, a synchronous _X method
 * that passes the SQL text to Utils.W, and an overload taking a SqlDataReader that does the row
 * mapping. Both SQL-text forms hand their result straight to the reader overload, so the columns
 * read and the null and empty rules are the same on either path. Column names come from A.OTWB.B
 * with a numeric key, and the shared audit columns reuse the same keys in each mapper that reads
 * them.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Maps every row of rdr to a WhtRemittance and disposes the reader at the end, so the
        /// caller must not read from it afterwards. A null reader gives null, a query with no rows
        /// gives an empty list, and a reader with three rows gives a list of three items in reader
        /// order. Only the current result set is read.
        /// </summary>
        public static List<WhtRemittance> WhtRemittance(SqlDataReader rdr)
        {
            // A using block accepts a null resource and skips Dispose for it, which is why the
            // null test can sit inside the block and still return cleanly.
            using (rdr)
            {
                // Null here is distinct from no rows: callers get null rather than an empty list,
                // so they need to check for both.
                if (rdr == null) return null;
                var lst = new List<WhtRemittance>();
                // Read moves forward one row at a time and returns false after the last row, so
                // zero rows leave lst empty.
                while (rdr.Read())
                {
                    // Each field is fetched through the reader's string indexer, which throws
                    // IndexOutOfRangeException when the result has no column of that name, so the
                    // SELECT must return every column named here. The helpers without Null in
                    // their name take a default (0, 0M, false or an empty string), while the
                    // ...Null helpers fill nullable fields: CurrencyFK and RemittedFromAccountFK
                    // are nullable, whereas RemittedToAccountFK and WhtDeductionFK are plain ints.
                    var t = new WhtRemittance
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),
                        WhtDeductionFK = Utils.GetDBInt32(rdr[A.OTWB.B(69732)], 0),
                        WhtAmountRemitted = Utils.GetDBDecimal(rdr[A.OTWB.B(69761)], 0M),
                        DateRemitted = Utils.GetDBDateTime(rdr[A.OTWB.B(69587)]),
                        CurrencyFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(31846)]),
                        RemittedFromAccountFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(69796)]),
                        RemittedToAccountFK = Utils.GetDBInt32(rdr[A.OTWB.B(69839)], 0),
                        RemittedBy = Utils.GetDBInt32(rdr[A.OTWB.B(69878)], 0),
                        RemittanceRef = Utils.GetDBString(rdr[A.OTWB.B(69525)], ""),
                        Notes = Utils.GetDBString(rdr[A.OTWB.B(29674)], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
                        IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0),
                        SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], ""),
                    };
                    // Items are appended in the order the reader yields rows, so any ordering has
                    // to come from the query itself.
                    lst.Add(t);
                }
                // Returning from inside the using block still disposes the reader before the
                // caller receives the list.
                return lst;
            }
        }

        /// <summary>
        /// Awaits Utils.V for the SQL text and passes its result to the overload below; the row
        /// mapping itself runs synchronously once the await completes, and a null from that
        /// overload is passed on unchanged.
        /// </summary>
        public static async Task<List<DuplicatedCorporate>> DuplicatedCorporate(string sql)
        {
            // Despite its name, rdr holds the mapped list, not a reader.
            var rdr = DuplicatedCorporate(await Utils.V(sql));
            return rdr;
        }

        /// <summary>
        /// Synchronous counterpart of the async method with the same result rules; the thread waits
        /// until Utils.W returns before any mapping starts.
        /// </summary>
        public static List<DuplicatedCorporate> DuplicatedCorporate_X(string sql)
        {
            return DuplicatedCorporate(Utils.W(sql));
        }

        /// <summary>
        /// Maps rows to DuplicatedCorporate records, each holding a duplicated corporate name key
        /// and a corrected one, with the same disposal, null and empty-list rules as the
        /// WhtRemittance mapper.
        /// </summary>
        public static List<DuplicatedCorporate> DuplicatedCorporate(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var lst = new List<DuplicatedCorporate>();
                while (rdr.Read())
                {
                    // Both name keys are non-nullable ints read with 0 as the default, while
                    // CreatedBy, CreatedOn, UpdatedBy and UpdatedOn are nullable.
                    var t = new DuplicatedCorporate
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),
                        DuplicatedCorporateNameFK = Utils.GetDBInt32(rdr[A.OTWB.B(69899)], 0),
                        CorrectedCorporateNameFK = Utils.GetDBInt32(rdr[A.OTWB.B(69950)], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
                        IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0),
                        SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], ""),
                    };
                    lst.Add(t);
                }
                return lst;
            }
        }

        /// <summary>
        /// Async path for DuplicatedNoncorporate; same shape as the corporate method, awaiting
        /// Utils.V and mapping its result.
        /// </summary>
        public static async Task<List<DuplicatedNoncorporate>> DuplicatedNoncorporate(string sql)
        {
            var rdr = DuplicatedNoncorporate(await Utils.V(sql));
            return rdr;
        }

        /// <summary>
        /// Synchronous path through Utils.W; returns whatever the reader overload returns,
        /// including null.
        /// </summary>
        public static List<DuplicatedNoncorporate> DuplicatedNoncorporate_X(string sql)
        {
            return DuplicatedNoncorporate(Utils.W(sql));
        }

        /// <summary>
        /// Mirrors the corporate mapper field for field, differing only in its two name-key
        /// columns.
        /// </summary>
        public static List<DuplicatedNoncorporate> DuplicatedNoncorporate(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var lst = new List<DuplicatedNoncorporate>();
                while (rdr.Read())
                {
                    // DuplicatedNoncorporateNameFK and CorrectedNoncorporateNameFK are plain ints
                    // with 0 as the default; the audit fields after them use the same column keys
                    // as the other mappers.
                    var t = new DuplicatedNoncorporate
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),
                        DuplicatedNoncorporateNameFK = Utils.GetDBInt32(rdr[A.OTWB.B(69999)], 0),
                        CorrectedNoncorporateNameFK = Utils.GetDBInt32(rdr[A.OTWB.B(70056)], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
                        IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0),
                        SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], ""),
                    };
                    lst.Add(t);
                }
                return lst;
            }
        }

        /// <summary>
        /// Async path for CsvBankCustomer records; awaits Utils.V and maps its result with the
        /// reader overload.
        /// </summary>
        public static async Task<List<CsvBankCustomer>> CsvBankCustomer(string sql)
        {
            var rdr = CsvBankCustomer(await Utils.V(sql));
            return rdr;
        }

        /// <summary>
        /// Synchronous path through Utils.W with the same null and empty rules.
        /// </summary>
        public static List<CsvBankCustomer> CsvBankCustomer_X(string sql)
        {
            return CsvBankCustomer(Utils.W(sql));
        }

        /// <summary>
        /// Maps one row per bank account with its signatory and company details flattened into a
        /// single record. Unlike the WhtRemittance mapper it reads no SysRef column, so the query
        /// need not return one.
        /// </summary>
        public static List<CsvBankCustomer> CsvBankCustomer(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var lst = new List<CsvBankCustomer>();
                while (rdr.Read())
                {
                    // ReportingDate and DateOpened use the non-nullable date helper, while
                    // DateClosed and the signatory and company start, stop and expiry dates are
                    // nullable. SignatoryBVN, SignatoryPhone and CompanyPhone are read as nullable
                    // decimals, whereas Nuban and AccountNumber are strings; CustomerId, EmailId
                    // and PhoneId are nullable ints.
                    var t = new CsvBankCustomer
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),
                        BankName = Utils.GetDBString(rdr[A.OTWB.B(70111)], ""),
                        CbnCode = Utils.GetDBInt32(rdr[A.OTWB.B(70128)], 0),
                        ReportingDate = Utils.GetDBDateTime(rdr[A.OTWB.B(70143)]),
                        AccountName = Utils.GetDBString(rdr[A.OTWB.B(70170)], ""),
                        Nuban = Utils.GetDBString(rdr[A.OTWB.B(70193)], ""),
                        AccountNumber = Utils.GetDBString(rdr[A.OTWB.B(70204)], ""),
                        AccountCurrency = Utils.GetDBString(rdr[A.OTWB.B(70231)], ""),
                        DateOpened = Utils.GetDBDateTime(rdr[A.OTWB.B(70262)]),
                        DateClosed = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(70283)]),
                        SignatoryBVN = Utils.GetDBDecimalNull(rdr[A.OTWB.B(70304)], 0M),
                        SignatoryFullname = Utils.GetDBString(rdr[A.OTWB.B(70329)], ""),
                        SignatoryIdDoc = Utils.GetDBString(rdr[A.OTWB.B(70364)], ""),
                        SignatoryIdDocNumber = Utils.GetDBString(rdr[A.OTWB.B(70393)], ""),
                        SignatoryIdDocExpiryDate = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(70434)]),
                        SignatoryTIN = Utils.GetDBString(rdr[A.OTWB.B(70483)], ""),
                        SignatoryStartedDate = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(70508)]),
                        SignatoryStoppedDate = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(70549)]),
                        SignatoryEmail = Utils.GetDBString(rdr[A.OTWB.B(70590)], ""),
                        SignatoryPhone = Utils.GetDBDecimalNull(rdr[A.OTWB.B(70619)], 0M),
                        SignatoryAddress = Utils.GetDBString(rdr[A.OTWB.B(70648)], ""),
                        CompanyReg = Utils.GetDBString(rdr[A.OTWB.B(70681)], ""),
                        CompanyFullname = Utils.GetDBString(rdr[A.OTWB.B(70702)], ""),
                        CompanyTIN = Utils.GetDBString(rdr[A.OTWB.B(70733)], ""),
                        CompanyStartedDate = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(70754)]),
                        CompanyStoppedDate = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(70791)]),
                        CompanyEmail = Utils.GetDBString(rdr[A.OTWB.B(70828)], ""),
                        CompanyPhone = Utils.GetDBDecimalNull(rdr[A.OTWB.B(70853)], 0M),
                        CompanyAddress = Utils.GetDBString(rdr[A.OTWB.B(70878)], ""),
                        Notes = Utils.GetDBString(rdr[A.OTWB.B(29674)], ""),
                        ErrorMessage = Utils.GetDBString(rdr[A.OTWB.B(574)], ""),
                        CustomerId = Utils.GetDBInt32Null(rdr[A.OTWB.B(70907)]),
                        EmailId = Utils.GetDBInt32Null(rdr[A.OTWB.B(70928)]),
                        PhoneId = Utils.GetDBInt32Null(rdr[A.OTWB.B(70943)]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
                        IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0),
                    };
                    lst.Add(t);
                }
                return lst;
            }
        }

        /// <summary>
        /// Async path for CsvBankTrans records; awaits Utils.V, then maps synchronously.
        /// </summary>
        public static async Task<List<CsvBankTrans>> CsvBankTrans(string sql)
        {
            var rdr = CsvBankTrans(await Utils.V(sql));
            return rdr;
        }

        /// <summary>
        /// Synchronous path through Utils.W with the same result rules as the async one.
        /// </summary>
        public static List<CsvBankTrans> CsvBankTrans_X(string sql)
        {
            return CsvBankTrans(Utils.W(sql));
        }

        /// <summary>
        /// Maps one row per bank transaction, with payer and payee details, amounts and the VAT and
        /// WHT remittance dates on one record; like CsvBankCustomer it reads no SysRef column.
        /// </summary>
        public static List<CsvBankTrans> CsvBankTrans(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var lst = new List<CsvBankTrans>();
                while (rdr.Read())
                {
                    // CbnCode is a plain int and ReportingDate a non-nullable date, but every
                    // amount, including TransactionAmount, IncomeAmount and the four VAT and WHT
                    // amounts, goes through GetDBDecimalNull, as do PayerNUBAN and PayeeNUBAN.
                    // TransactionDate, DateVatRemitted and DateWhtRemitted are nullable dates.
                    var t = new CsvBankTrans
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),
                        BankName = Utils.GetDBString(rdr[A.OTWB.B(70111)], ""),
                        CbnCode = Utils.GetDBInt32(rdr[A.OTWB.B(70128)], 0),
                        ReportingDate = Utils.GetDBDateTime(rdr[A.OTWB.B(70143)]),
                        UniqueTransactionID = Utils.GetDBString(rdr[A.OTWB.B(70958)], ""),
                        PayerAccountName = Utils.GetDBString(rdr[A.OTWB.B(70997)], ""),
                        PayerNUBAN = Utils.GetDBDecimalNull(rdr[A.OTWB.B(71030)], 0M),
                        PayerAccountNumber = Utils.GetDBString(rdr[A.OTWB.B(71051)], ""),
                        PayeeAccountName = Utils.GetDBString(rdr[A.OTWB.B(71088)], ""),
                        PayeeNUBAN = Utils.GetDBDecimalNull(rdr[A.OTWB.B(71121)], 0M),
                        PayeeAccountNumber = Utils.GetDBString(rdr[A.OTWB.B(71142)], ""),
                        TransactionCurrency = Utils.GetDBString(rdr[A.OTWB.B(71179)], ""),
                        TransactionAmount = Utils.GetDBDecimalNull(rdr[A.OTWB.B(64059)], 0M),
                        TransactionDate = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(36151)]),
                        IncomeAmount = Utils.GetDBDecimalNull(rdr[A.OTWB.B(71218)], 0M),
                        VatOnTransactionAmount = Utils.GetDBDecimalNull(rdr[A.OTWB.B(71243)], 0M),
                        VatOnIncomeAmount = Utils.GetDBDecimalNull(rdr[A.OTWB.B(71288)], 0M),
                        WhtOnTransactionAmount = Utils.GetDBDecimalNull(rdr[A.OTWB.B(71323)], 0M),
                        WhtOnIncomeAmount = Utils.GetDBDecimalNull(rdr[A.OTWB.B(71368)], 0M),
                        DateVatRemitted = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(71403)]),
                        DateWhtRemitted = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(71434)]),
                        Notes = Utils.GetDBString(rdr[A.OTWB.B(29674)], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
                        IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0),
                    };
                    lst.Add(t);
                }
                return lst;
            }
        }

        /// <summary>
        /// Async path for TaxCodePayee records, built the same way as the other async methods.
        /// </summary>
        public static async Task<List<TaxCodePayee>> TaxCodePayee(string sql)
        {
            var rdr = TaxCodePayee(await Utils.V(sql));
            return rdr;
        }

        /// <summary>
        /// Synchronous path through Utils.W.
        /// </summary>
        public static List<TaxCodePayee> TaxCodePayee_X(string sql)
        {
            return TaxCodePayee(Utils.W(sql));
        }

        /// <summary>
        /// Maps rows that pair a TaxCodePayerFK with a PayeeFK, both plain ints with 0 as the
        /// default, plus the usual audit fields and SysRef.
        /// </summary>
        public static List<TaxCodePayee> TaxCodePayee(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var lst = new List<TaxCodePayee>();
                while (rdr.Read())
                {
                    // The two keys are the only fields specific to this record; everything after
                    // them uses the same column keys as the other mappers.
                    var t = new TaxCodePayee
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),
                        TaxCodePayerFK = Utils.GetDBInt32(rdr[A.OTWB.B(71465)], 0),
                        PayeeFK = Utils.GetDBInt32(rdr[A.OTWB.B(71494)], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
                        IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0),
                        SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], ""),
                    };
                    lst.Add(t);
                }
                return lst;
            }
        }

        /// <summary>
        /// Async path for TaxCodePayer records via Utils.V.
        /// </summary>
        public static async Task<List<TaxCodePayer>> TaxCodePayer(string sql)
        {
            var rdr = TaxCodePayer(await Utils.V(sql));
            return rdr;
        }

        /// <summary>
        /// Synchronous path through Utils.W.
        /// </summary>
        public static List<TaxCodePayer> TaxCodePayer_X(string sql)
        {
            return TaxCodePayer(Utils.W(sql));
        }

        /// <summary>
        /// Maps rows holding a payer key, a tax transaction type key and a TaxCode string.
        /// </summary>
        public static List<TaxCodePayer> TaxCodePayer(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var lst = new List<TaxCodePayer>();
                while (rdr.Read())
                {
                    // ReviewedBy, ReviewedOn, ApprovedBy and ApprovedOn are nullable, so a row
                    // that has not reached those steps maps without error, while PayerFK and
                    // TaxTransTypeFK are plain ints with 0 as the default.
                    var t = new TaxCodePayer
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),
                        PayerFK = Utils.GetDBInt32(rdr[A.OTWB.B(71509)], 0),
                        TaxTransTypeFK = Utils.GetDBInt32(rdr[A.OTWB.B(71524)], 0),
                        TaxCode = Utils.GetDBString(rdr[A.OTWB.B(71553)], ""),
                        ReviewedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29653)]),
                        ReviewedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(71568)]),
                        ApprovedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(37999)]),
                        ApprovedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(71589)]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
                        IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0),
                        SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], ""),
                    };
                    lst.Add(t);
                }
                return lst;
            }
        }

        /// <summary>
        /// Async path for TaxTransType records via Utils.V.
        /// </summary>
        public static async Task<List<TaxTransType>> TaxTransType(string sql)
        {
            var rdr = TaxTransType(await Utils.V(sql));
            return rdr;
        }

        /// <summary>
        /// Synchronous path through Utils.W.
        /// </summary>
        public static List<TaxTransType> TaxTransType_X(string sql)
        {
            return TaxTransType(Utils.W(sql));
        }

        /// <summary>
        /// Maps rows holding a type name and a TaxRate; no SysRef column is read.
        /// </summary>
        public static List<TaxTransType> TaxTransType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var lst = new List<TaxTransType>();
                while (rdr.Read())
                {
                    // TaxRate goes through the non-nullable GetDBDecimal with 0M passed as the
                    // default, so the field itself never holds null.
                    var t = new TaxTransType
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),
                        TaxTransTypeName = Utils.GetDBString(rdr[A.OTWB.B(71610)], ""),
                        TaxRate = Utils.GetDBDecimal(rdr[A.OTWB.B(61355)], 0M),
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
                        IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0),
                    };
                    lst.Add(t);
                }
                return lst;
            }
        }

        /// <summary>
        /// Async path for NewsMenu records via Utils.V.
        /// </summary>
        public static async Task<List<NewsMenu>> NewsMenu(string sql)
        {
            var rdr = NewsMenu(await Utils.V(sql));
            return rdr;
        }

        /// <summary>
        /// Synchronous path through Utils.W.
        /// </summary>
        public static List<NewsMenu> NewsMenu_X(string sql)
        {
            return NewsMenu(Utils.W(sql));
        }

        /// <summary>
        /// Maps menu rows holding a name and a parent key, with the usual audit fields and SysRef.
        /// </summary>
        public static List<NewsMenu> NewsMenu(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var lst = new List<NewsMenu>();
                while (rdr.Read())
                {
                    // ParentFK is read as a nullable int, so a row can carry no parent key, while
                    // EntryID stays a plain int.
                    var t = new NewsMenu
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),
                        MenuName = Utils.GetDBString(rdr[A.OTWB.B(71643)], ""),
                        ParentFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(32796)]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
                        IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0),
                        SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], ""),
                    };
                    lst.Add(t);
                }
                return lst;
            }
        }

        /// <summary>
        /// Awaits Utils.V and passes its result to the PaymentLogging overload that maps the rows;
        /// the list it returns, or null, goes back unchanged.
        /// </summary>
        public static async Task<List<PaymentLogging>> PaymentLogging(string sql)
        {
            // As in the other async methods, rdr holds the mapped list, not a reader.
            var rdr = PaymentLogging(await Utils.V(sql));
            return rdr;
        }

        /// <summary>
        /// Synchronous counterpart: passes the result of Utils.W to the same PaymentLogging mapping
        /// overload.
        /// </summary>
        public static List<PaymentLogging> PaymentLogging_X(string sql)
        {
            return PaymentLogging(Utils.W(sql));
        }
    }
}
