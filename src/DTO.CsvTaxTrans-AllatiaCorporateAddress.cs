/*
 * Turns SQL query results into typed lists, with one set of mappers per record type, all inside a
 * static partial class. Each string-taking method passes the SQL text unchanged to Utils.V, which
 * it awaits, or to Utils.W, which it calls synchronously in the _X variants. It then hands the
 * resulting reader to a same-named overload that takes a SqlDataReader. That overload owns and
 * disposes the reader, walks the rows of the first result set, and converts each column, looked up
 * by a name constant from SchemaCore or SchemaEx, through a Utils getter. A null reader produces
 * null, while a reader with no rows produces an empty list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    //====================================================================
    // Rows to DTO helpers
    //====================================================================
    public static partial class DTO
    {
        /// <summary>
        /// Async entry point: the SQL text goes unchanged to Utils.V, and the awaited reader is
        /// mapped by the overload below, so the task's result is exactly that overload's result:
        /// null, an empty list or the mapped rows.
        /// </summary>
        public static async Task<List<CsvTaxTrans>> CsvTaxTrans(string sql)
        {
            // Because mapping runs after the await inside an async method, any exception from a
            // missing column or a failed conversion surfaces through the returned task rather than
            // being thrown at the call site.
            return CsvTaxTrans(await Utils.V(sql));
        }
        /// <summary>
        /// Synchronous twin of the method above. Utils.W is called without awaiting, so the caller
        /// waits on the current thread, and both paths share one reader overload, which means a
        /// column change only has to be made once.
        /// </summary>
        public static List<CsvTaxTrans> CsvTaxTrans_X(string sql)
        {
            return CsvTaxTrans(Utils.W(sql));
        }
        /// <summary>
        /// Builds one CsvTaxTrans per row, in the order the rows arrive. The query must return
        /// every column named below, because the string indexer on SqlDataReader throws
        /// IndexOutOfRangeException for an unknown name. Dropping a column from the SELECT
        /// therefore fails the whole call instead of leaving one property empty. Column order does
        /// not matter, since every lookup is by name.
        /// </summary>
        public static List<CsvTaxTrans> CsvTaxTrans(SqlDataReader rdr)
        {
            // The using block makes this method the owner of the reader: it is disposed when the
            // list is returned or when a conversion throws, so callers must not read from it
            // afterwards. A using statement accepts a null reference and skips Dispose, which is
            // why the null check can sit inside it.
            using (rdr)
            {
                // A null reader gives null, not an empty list, so callers must test for both
                // outcomes: null when no reader came back, and Count 0 when the query ran but
                // matched no rows.
                if (rdr == null) return null;
                var L = new List<CsvTaxTrans> { };
                // Only the current result set is walked, because there is no NextResult call, so a
                // batch returning several result sets maps just the first. Example: a SELECT
                // yielding three rows runs this loop three times, and the list ends with three
                // items in reader order.
                while (rdr.Read())
                {
                    // CsvTaxTrans reads Notes but neither Id nor SysRef. PayerNuban and PayeeNuban
                    // are read as strings, while the AllatiaBankTrans mapper reads the same
                    // SchemaEx keys as nullable decimals. TransactionAmount uses the plain decimal
                    // getter, while IncomeAmount and TaxAmount use the nullable one.
                    var x = new CsvTaxTrans
                    {
                        EntryID = Utils.GetDBInt32(rdr[SchemaCore._EntryID]),
                        CbnCode = Utils.GetDBInt32(rdr[SchemaEx._CbnCode]),

                        DownloadDate = Utils.GetDBDateTime(rdr[SchemaEx._DownloadDate]),
                        UniqueSystemID = Utils.GetDBString(rdr[SchemaEx._UniqueSystemID]),
                        PayerNuban = Utils.GetDBString(rdr[SchemaEx._PayerNuban]),
                        PayeeNuban = Utils.GetDBString(rdr[SchemaEx._PayeeNuban]),
                        CurrencyName = Utils.GetDBString(rdr[SchemaEx._CurrencyName]),
                        TransactionAmount = Utils.GetDBDecimal(rdr[SchemaEx._TransactionAmount]),
                        TransactionDate = Utils.GetDBDateTime(rdr[SchemaEx._TransactionDate]),
                        TransactionNotes = Utils.GetDBString(rdr[SchemaEx._TransactionNotes]),
                        IncomeAmount = Utils.GetDBDecimalNull(rdr[SchemaEx._IncomeAmount]),
                        TaxTransRef = Utils.GetDBString(rdr[SchemaEx._TaxTransRef]),
                        TaxTypeName = Utils.GetDBString(rdr[SchemaEx._TaxTypeName]),
                        TaxAmount = Utils.GetDBDecimalNull(rdr[SchemaEx._TaxAmount]),

                        Notes = Utils.GetDBString(rdr[SchemaCore._Notes]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[SchemaCore._CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[SchemaCore._CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[SchemaCore._UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[SchemaCore._UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[SchemaCore._IsDeleted]),
                        SysRowVersion = Utils.GetDBInt64(rdr[SchemaCore._SysRowVersion]),
                        
                    };
                    // Rows are built eagerly, so the whole result set is held in memory before
                    // anything is returned. If a conversion fails part way, the partial list is
                    // discarded along with the reader.
                    L.Add(x);
                }
                // Returning from inside the using block still runs Dispose before control reaches
                // the caller, so the reader is already closed when the list is seen.
                return L;
            }
        }
        /// <summary>
        /// Same async pattern as the CsvTaxTrans entry point: await Utils.V, then delegate all
        /// mapping and null handling to the reader overload.
        /// </summary>
        public static async Task<List<AllatiaAccountCorporate>> AllatiaAccountCorporate(string sql)
        {
            return AllatiaAccountCorporate(await Utils.V(sql));
        }
        /// <summary>
        /// Synchronous variant through Utils.W, feeding the same reader overload as the async
        /// method.
        /// </summary>
        public static List<AllatiaAccountCorporate> AllatiaAccountCorporate_X(string sql)
        {
            return AllatiaAccountCorporate(Utils.W(sql));
        }
        /// <summary>
        /// Each corporate row carries both AllatiaBankAccountId and AllatiaBankAccountFK, read with
        /// the non-nullable int getter, so the query must supply both columns.
        /// </summary>
        public static List<AllatiaAccountCorporate> AllatiaAccountCorporate(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Same null rule as the other reader overloads: a null reader returns null before
                // any row is touched.
                if (rdr == null) return null;
                var L = new List<AllatiaAccountCorporate> { };
                while (rdr.Read())
                {
                    // Unlike CsvTaxTrans, this record reads Id and SysRef but not Notes.
                    // CorporateFullname, CompanyRegNumber and CompanyTIN all go through the string
                    // getter.
                    var x = new AllatiaAccountCorporate
                    {
                        EntryID = Utils.GetDBInt32(rdr[SchemaCore._EntryID]),
                        Id = Utils.GetDBInt32(rdr[SchemaCore._Id]),
                        AllatiaBankAccountId = Utils.GetDBInt32(rdr[SchemaEx._AllatiaBankAccountId]),
                        AllatiaBankAccountFK = Utils.GetDBInt32(rdr[SchemaEx._AllatiaBankAccountFK]),

                        CorporateFullname = Utils.GetDBString(rdr[SchemaEx._CorporateFullname]),
                        CompanyRegNumber = Utils.GetDBString(rdr[SchemaEx._CompanyRegNumber]),
                        CompanyTIN = Utils.GetDBString(rdr[SchemaEx._CompanyTIN]),

                        CreatedBy = Utils.GetDBInt32Null(rdr[SchemaCore._CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[SchemaCore._CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[SchemaCore._UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[SchemaCore._UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[SchemaCore._IsDeleted]),
                        SysRowVersion = Utils.GetDBInt64(rdr[SchemaCore._SysRowVersion]),
                        SysRef = Utils.GetDBString(rdr[SchemaCore._SysRef]), 
                    };
                    L.Add(x);
                }
                return L;
            }
        }
        /// <summary>
        /// Async signatory entry point. It follows the same await-then-map flow, and its result
        /// shape is set by the reader overload below.
        /// </summary>
        public static async Task<List<AllatiaAccountSignatory>> AllatiaAccountSignatory(string sql)
        {
            return AllatiaAccountSignatory(await Utils.V(sql));
        }
        public static List<AllatiaAccountSignatory> AllatiaAccountSignatory_X(string sql)
        {
            return AllatiaAccountSignatory(Utils.W(sql));
        }
        /// <summary>
        /// Signatories link to a bank account through the same Id and FK column pair as the
        /// corporate mapper. Only EntryID, Id, that pair, IsDeleted and SysRowVersion use
        /// non-nullable getters here; all eight signatory fields use string or nullable getters.
        /// </summary>
        public static List<AllatiaAccountSignatory> AllatiaAccountSignatory(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var L = new List<AllatiaAccountSignatory> { };
                while (rdr.Read())
                {
                    // SignatoryBVN goes through the nullable decimal getter rather than the string
                    // getter, so the column has to hold a value that getter can convert.
                    // StartedDate, StoppedDate and the ID document expiry date all use the
                    // nullable DateTime getter.
                    var x = new AllatiaAccountSignatory
                    {
                        EntryID = Utils.GetDBInt32(rdr[SchemaCore._EntryID]),
                        Id = Utils.GetDBInt32(rdr[SchemaCore._Id]),
                        AllatiaBankAccountId = Utils.GetDBInt32(rdr[SchemaEx._AllatiaBankAccountId]),
                        AllatiaBankAccountFK = Utils.GetDBInt32(rdr[SchemaEx._AllatiaBankAccountFK]),

                        SignatoryBVN = Utils.GetDBDecimalNull(rdr[SchemaEx._SignatoryBVN]),
                        SignatoryFullname = Utils.GetDBString(rdr[SchemaEx._SignatoryFullname]),
                        SignatoryIdDoc = Utils.GetDBString(rdr[SchemaEx._SignatoryIdDoc]),
                        SignatoryIdDocNumber = Utils.GetDBString(rdr[SchemaEx._SignatoryIdDocNumber]),
                        SignatoryIdDocExpiryDate = Utils.GetDBDateTimeNull(rdr[SchemaEx._SignatoryIdDocExpiryDate]),
                        SignatoryTIN = Utils.GetDBString(rdr[SchemaEx._SignatoryTIN]),
                        SignatoryStartedDate = Utils.GetDBDateTimeNull(rdr[SchemaEx._SignatoryStartedDate]),
                        SignatoryStoppedDate = Utils.GetDBDateTimeNull(rdr[SchemaEx._SignatoryStoppedDate]),

                        CreatedBy = Utils.GetDBInt32Null(rdr[SchemaCore._CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[SchemaCore._CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[SchemaCore._UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[SchemaCore._UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[SchemaCore._IsDeleted]),
                        SysRowVersion = Utils.GetDBInt64(rdr[SchemaCore._SysRowVersion]),
                        SysRef = Utils.GetDBString(rdr[SchemaCore._SysRef]), 
                    };
                    L.Add(x);
                }
                return L;
            }
        }
        /// <summary>
        /// Async bank entry point, following the same pattern of awaiting Utils.V and then
        /// delegating to the reader overload.
        /// </summary>
        public static async Task<List<AllatiaBank>> AllatiaBank(string sql)
        {
            return AllatiaBank(await Utils.V(sql));
        }
        public static List<AllatiaBank> AllatiaBank_X(string sql)
        {
            return AllatiaBank(Utils.W(sql));
        }
        /// <summary>
        /// Same reader contract. Unlike most other Allatia records, AllatiaBank does not read SysRef, so
        /// the query may leave it out.
        /// </summary>
        public static List<AllatiaBank> AllatiaBank(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var L = new List<AllatiaBank> { };
                while (rdr.Read())
                {
                    // CbnCode is read with the same SchemaEx key and the same non-nullable int
                    // getter as in CsvTaxTrans, so both queries must return that column in a form
                    // the int getter accepts.
                    var x = new AllatiaBank
                    {
                        EntryID = Utils.GetDBInt32(rdr[SchemaCore._EntryID]),
                        Id = Utils.GetDBInt32(rdr[SchemaCore._Id]),

                        BankName = Utils.GetDBString(rdr[SchemaEx._BankName]),
                        CbnCode = Utils.GetDBInt32(rdr[SchemaEx._CbnCode]),

                        CreatedBy = Utils.GetDBInt32Null(rdr[SchemaCore._CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[SchemaCore._CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[SchemaCore._UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[SchemaCore._UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[SchemaCore._IsDeleted]),
                        SysRowVersion = Utils.GetDBInt64(rdr[SchemaCore._SysRowVersion]),
                        
                    };
                    L.Add(x);
                }
                return L;
            }
        }
        /// <summary>
        /// Async bank account entry point. Null and empty results come from the reader overload,
        /// not from here.
        /// </summary>
        public static async Task<List<AllatiaBankAccount>> AllatiaBankAccount(string sql)
        {
            return AllatiaBankAccount(await Utils.V(sql));
        }
        public static List<AllatiaBankAccount> AllatiaBankAccount_X(string sql)
        {
            return AllatiaBankAccount(Utils.W(sql));
        }
        /// <summary>
        /// Same reader contract. The parent link is to a bank report, through AllatiaBankReportId and
        /// AllatiaBankReportFK.
        /// </summary>
        public static List<AllatiaBankAccount> AllatiaBankAccount(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var L = new List<AllatiaBankAccount> { };
                while (rdr.Read())
                {
                    // Nuban is a nullable decimal, while AccountNumber is a separate string
                    // column. DateOpened uses the non-nullable DateTime getter, while DateClosed
                    // uses the nullable one.
                    var x = new AllatiaBankAccount
                    {
                        EntryID = Utils.GetDBInt32(rdr[SchemaCore._EntryID]),
                        Id = Utils.GetDBInt32(rdr[SchemaCore._Id]),
                        AllatiaBankReportId = Utils.GetDBInt32(rdr[SchemaEx._AllatiaBankReportId]),
                        AllatiaBankReportFK = Utils.GetDBInt32(rdr[SchemaEx._AllatiaBankReportFK]),

                        AccountName = Utils.GetDBString(rdr[SchemaEx._AccountName]),
                        Nuban = Utils.GetDBDecimalNull(rdr[SchemaEx._Nuban]),
                        AccountNumber = Utils.GetDBString(rdr[SchemaEx._AccountNumber]),
                        AccountCurrency = Utils.GetDBString(rdr[SchemaEx._AccountCurrency]),
                        DateOpened = Utils.GetDBDateTime(rdr[SchemaEx._DateOpened]),
                        DateClosed = Utils.GetDBDateTimeNull(rdr[SchemaEx._DateClosed]),

                        CreatedBy = Utils.GetDBInt32Null(rdr[SchemaCore._CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[SchemaCore._CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[SchemaCore._UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[SchemaCore._UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[SchemaCore._IsDeleted]),
                        SysRowVersion = Utils.GetDBInt64(rdr[SchemaCore._SysRowVersion]),
                        SysRef = Utils.GetDBString(rdr[SchemaCore._SysRef]), 
                    };
                    L.Add(x);
                }
                return L;
            }
        }
        /// <summary>
        /// Async bank report entry point, following the same await-then-map flow as the other
        /// record types.
        /// </summary>
        public static async Task<List<AllatiaBankReport>> AllatiaBankReport(string sql)
        {
            return AllatiaBankReport(await Utils.V(sql));
        }
        public static List<AllatiaBankReport> AllatiaBankReport_X(string sql)
        {
            return AllatiaBankReport(Utils.W(sql));
        }
        /// <summary>
        /// Same reader contract. Each report links to its bank through AllatiaBankId and AllatiaBankFK.
        /// ReportingDate uses the non-nullable DateTime getter.
        /// </summary>
        public static List<AllatiaBankReport> AllatiaBankReport(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var L = new List<AllatiaBankReport> { };
                while (rdr.Read())
                {
                    // Apart from the parent link, ReportingDate is the only business column; the
                    // rest is the shared audit set of CreatedBy, CreatedOn, UpdatedBy, UpdatedOn,
                    // IsDeleted, SysRowVersion and SysRef.
                    var x = new AllatiaBankReport
                    {
                        EntryID = Utils.GetDBInt32(rdr[SchemaCore._EntryID]),
                        Id = Utils.GetDBInt32(rdr[SchemaCore._Id]),
                        AllatiaBankId = Utils.GetDBInt32(rdr[SchemaEx._AllatiaBankId]),
                        AllatiaBankFK = Utils.GetDBInt32(rdr[SchemaEx._AllatiaBankFK]),

                        ReportingDate = Utils.GetDBDateTime(rdr[SchemaEx._ReportingDate]),

                        CreatedBy = Utils.GetDBInt32Null(rdr[SchemaCore._CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[SchemaCore._CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[SchemaCore._UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[SchemaCore._UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[SchemaCore._IsDeleted]),
                        SysRowVersion = Utils.GetDBInt64(rdr[SchemaCore._SysRowVersion]),
                        SysRef = Utils.GetDBString(rdr[SchemaCore._SysRef]), 
                    };
                    L.Add(x);
                }
                return L;
            }
        }
        /// <summary>
        /// Async bank transaction entry point, delegating to the reader overload below.
        /// </summary>
        public static async Task<List<AllatiaBankTrans>> AllatiaBankTrans(string sql)
        {
            return AllatiaBankTrans(await Utils.V(sql));
        }
        public static List<AllatiaBankTrans> AllatiaBankTrans_X(string sql)
        {
            return AllatiaBankTrans(Utils.W(sql));
        }
        /// <summary>
        /// Transactions hang off a bank report through AllatiaBankReportId and AllatiaBankReportFK,
        /// the same link columns the bank account mapper reads.
        /// </summary>
        public static List<AllatiaBankTrans> AllatiaBankTrans(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var L = new List<AllatiaBankTrans> { };
                while (rdr.Read())
                {
                    // Every transaction field beyond the report link uses a nullable or string
                    // getter. This includes TransactionAmount and TransactionDate, which
                    // CsvTaxTrans reads with non-nullable getters, so identical SchemaEx keys do
                    // not imply identical conversions across mappers.
                    var x = new AllatiaBankTrans
                    {
                        EntryID = Utils.GetDBInt32(rdr[SchemaCore._EntryID]),
                        Id = Utils.GetDBInt32(rdr[SchemaCore._Id]),
                        AllatiaBankReportId = Utils.GetDBInt32(rdr[SchemaEx._AllatiaBankReportId]),
                        AllatiaBankReportFK = Utils.GetDBInt32(rdr[SchemaEx._AllatiaBankReportFK]),

                        UniqueTransactionID = Utils.GetDBString(rdr[SchemaEx._UniqueTransactionID]),
                        PayerNuban = Utils.GetDBDecimalNull(rdr[SchemaEx._PayerNuban]),
                        PayeeNuban = Utils.GetDBDecimalNull(rdr[SchemaEx._PayeeNuban]),
                        TransactionCurrency = Utils.GetDBString(rdr[SchemaEx._TransactionCurrency]),
                        TransactionAmount = Utils.GetDBDecimalNull(rdr[SchemaEx._TransactionAmount]),
                        TransactionDate = Utils.GetDBDateTimeNull(rdr[SchemaEx._TransactionDate]),

                        CreatedBy = Utils.GetDBInt32Null(rdr[SchemaCore._CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[SchemaCore._CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[SchemaCore._UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[SchemaCore._UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[SchemaCore._IsDeleted]),
                        SysRowVersion = Utils.GetDBInt64(rdr[SchemaCore._SysRowVersion]),
                        SysRef = Utils.GetDBString(rdr[SchemaCore._SysRef]), 
                    };
                    L.Add(x);
                }
                return L;
            }
        }
        /// <summary>
        /// Async VAT entry point, following the same await-then-map flow as its siblings.
        /// </summary>
        public static async Task<List<AllatiaBankTransVat>> AllatiaBankTransVat(string sql)
        {
            return AllatiaBankTransVat(await Utils.V(sql));
        }
        public static List<AllatiaBankTransVat> AllatiaBankTransVat_X(string sql)
        {
            return AllatiaBankTransVat(Utils.W(sql));
        }
        /// <summary>
        /// Same reader contract. Each VAT remittance row links to its transaction through
        /// AllatiaBankTransId and AllatiaBankTransFK. Amount and remittance date may both be null.
        /// </summary>
        public static List<AllatiaBankTransVat> AllatiaBankTransVat(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var L = new List<AllatiaBankTransVat> { };
                while (rdr.Read())
                {
                    // VatAmount and DateRemitted are the only fields besides the parent link and
                    // the audit columns; the WHT mapper below mirrors this layout with WhtAmount.
                    var x = new AllatiaBankTransVat
                    {
                        EntryID = Utils.GetDBInt32(rdr[SchemaCore._EntryID]),
                        Id = Utils.GetDBInt32(rdr[SchemaCore._Id]),
                        AllatiaBankTransId = Utils.GetDBInt32(rdr[SchemaEx._AllatiaBankTransId]),
                        AllatiaBankTransFK = Utils.GetDBInt32(rdr[SchemaEx._AllatiaBankTransFK]),

                        VatAmount = Utils.GetDBDecimalNull(rdr[SchemaEx._VatAmount]),
                        DateRemitted = Utils.GetDBDateTimeNull(rdr[SchemaEx._DateRemitted]),

                        CreatedBy = Utils.GetDBInt32Null(rdr[SchemaCore._CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[SchemaCore._CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[SchemaCore._UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[SchemaCore._UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[SchemaCore._IsDeleted]),
                        SysRowVersion = Utils.GetDBInt64(rdr[SchemaCore._SysRowVersion]),
                        SysRef = Utils.GetDBString(rdr[SchemaCore._SysRef]), 
                    };
                    L.Add(x);
                }
                return L;
            }
        }
        /// <summary>
        /// Async WHT entry point, delegating to the reader overload below.
        /// </summary>
        public static async Task<List<AllatiaBankTransWht>> AllatiaBankTransWht(string sql)
        {
            return AllatiaBankTransWht(await Utils.V(sql));
        }
        public static List<AllatiaBankTransWht> AllatiaBankTransWht_X(string sql)
        {
            return AllatiaBankTransWht(Utils.W(sql));
        }
        /// <summary>
        /// WHT rows use the same transaction link columns as the VAT mapper, AllatiaBankTransId and
        /// AllatiaBankTransFK, both read with the non-nullable int getter.
        /// </summary>
        public static List<AllatiaBankTransWht> AllatiaBankTransWht(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var L = new List<AllatiaBankTransWht> { };
                while (rdr.Read())
                {
                    // DateRemitted uses the same SchemaEx key as the VAT mapper, so both queries
                    // expose the remittance date under one column name.
                    var x = new AllatiaBankTransWht
                    {
                        EntryID = Utils.GetDBInt32(rdr[SchemaCore._EntryID]),
                        Id = Utils.GetDBInt32(rdr[SchemaCore._Id]),
                        AllatiaBankTransId = Utils.GetDBInt32(rdr[SchemaEx._AllatiaBankTransId]),
                        AllatiaBankTransFK = Utils.GetDBInt32(rdr[SchemaEx._AllatiaBankTransFK]),

                        WhtAmount = Utils.GetDBDecimalNull(rdr[SchemaEx._WhtAmount]),
                        DateRemitted = Utils.GetDBDateTimeNull(rdr[SchemaEx._DateRemitted]),

                        CreatedBy = Utils.GetDBInt32Null(rdr[SchemaCore._CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[SchemaCore._CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[SchemaCore._UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[SchemaCore._UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[SchemaCore._IsDeleted]),
                        SysRowVersion = Utils.GetDBInt64(rdr[SchemaCore._SysRowVersion]),
                        SysRef = Utils.GetDBString(rdr[SchemaCore._SysRef]), 
                    };
                    L.Add(x);
                }
                return L;
            }
        }
        /// <summary>
        /// Async corporate address entry point: awaits Utils.V and hands the reader to the
        /// same-named SqlDataReader overload, which decides whether the result is null, empty or
        /// populated.
        /// </summary>
        public static async Task<List<AllatiaCorporateAddress>> AllatiaCorporateAddress(string sql)
        {
            return AllatiaCorporateAddress(await Utils.V(sql));
        }
        /// <summary>
        /// Synchronous counterpart through Utils.W. As with the other _X methods, the calling
        /// thread waits until Utils.W returns the reader.
        /// </summary>
        public static List<AllatiaCorporateAddress> AllatiaCorporateAddress_X(string sql)
        {
            return AllatiaCorporateAddress(Utils.W(sql));
        }
    }
}
