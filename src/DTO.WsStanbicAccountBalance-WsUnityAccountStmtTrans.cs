/*
 * Maps SqlDataReader rows into lists of Stanbic and Unity account balance, statement, statement
 * line and API records, one new object per row. Each record type has up to three entry points. An
 * async overload awaits Utils.V with SQL text, and an _X overload passes on the result of Utils.W;
 * both feed the overload that takes a SqlDataReader and does the mapping. That overload owns the
 * reader: it disposes it on return or on an exception. It returns null for a null reader and an
 * empty list when the reader yields no rows, and the list keeps the reader's row order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Copies every row of the given reader into a WsStanbicAccountBalance list. The caller
        /// gives up the reader, because the method disposes it before returning.
        /// </summary>
        public static List<WsStanbicAccountBalance> WsStanbicAccountBalance(SqlDataReader rdr)
        {
            // A using statement accepts a null reference and skips Dispose for it, so the null
            // check can sit inside the block. A non-null reader is disposed whether the loop
            // finishes or throws, so it cannot be read again afterward.
            using (rdr)
            {
                // A null reader gives null, not an empty list, so callers must test for both. For
                // example, three rows give a list of 3, zero rows give an empty list, and a null
                // reader gives null.
                if (null == rdr) return null;
                List<WsStanbicAccountBalance> s = new List<WsStanbicAccountBalance>();
                // Read moves forward one row per pass and returns false after the last row, so
                // list order follows the query's order. Every key indexed below must exist in the
                // result set, or the SqlDataReader indexer throws IndexOutOfRangeException and the
                // row being built is lost.
                while (rdr.Read())
                {
                    // A new instance per row keeps the list entries independent, so changing one
                    // entry never changes another.
                    var ba = new WsStanbicAccountBalance();
                    // Key and foreign key columns are read through GetDBInt32 with 0 as the second
                    // argument. Text columns pass "" and flags pass false.
                    ba.EntryID = Utils.GetDBInt32(rdr[Q.entryID], 0);
                    ba.WsStanbicApiFK = Utils.GetDBInt32(rdr[Q.wsStanbicApiFK], 0);
                    ba.CustomerBankAccountFK = Utils.GetDBInt32(rdr[Q.customerBankAccountFK], 0);
                    ba.AccountNumber = Utils.GetDBString(rdr[Q.accountNumber], "");
                    // RequestDate goes through GetDBDateTime, which takes no second argument. The
                    // audit dates further down use GetDBDateTimeNull instead.
                    ba.RequestDate = Utils.GetDBDateTime(rdr[Q.requestDate]);
                    ba.ModuleTranReferenceId = Utils.GetDBString(rdr[Q.moduleTranReferenceId], "");
                    ba.ShowDetailedBalances = Utils.GetDBBool(rdr[Q.showDetailedBalances], false);
                    ba.ResponseCode = Utils.GetDBString(rdr[Q.responseCode], "");
                    ba.ResponseStatus = Utils.GetDBString(rdr[Q.responseStatus], "");
                    ba.ResponseDescription = Utils.GetDBString(rdr[Q.responseDescription], "");
                    ba.SinkTransactionRef = Utils.GetDBString(rdr[Q.sinkTransactionRef], "");
                    // Balances are kept as a debit and credit pair: DrAvailableBalance here and
                    // CrAvailableBalance as the last field read. Both go through GetDBDecimalNull
                    // with 0 as the second argument.
                    ba.DrAvailableBalance = Utils.GetDBDecimalNull(rdr[Q.drAvailableBalance], 0);
                    ba.AccountStatus = Utils.GetDBString(rdr[Q.accountStatus], "");
                    ba.CurrencyCode = Utils.GetDBString(rdr[Q.currencyCode], "");
                    // The audit user and time fields use the Null variants with no second
                    // argument, unlike the key columns above.
                    ba.CreatedBy = Utils.GetDBInt32Null(rdr[Q.createdBy]);
                    ba.CreatedOn = Utils.GetDBDateTimeNull(rdr[Q.createdOn]);
                    ba.UpdatedBy = Utils.GetDBInt32Null(rdr[Q.updatedBy]);
                    ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr[Q.updatedOn]);
                    ba.IsDeleted = Utils.GetDBBool(rdr[Q.isDeleted], false);
                    // SysRowVersion is read as a 64-bit integer, with 0 as the second argument.
                    ba.SysRowVersion = Utils.GetDBInt64(rdr[Q.sysRowVersion], 0);
                    ba.SysRef = Utils.GetDBString(rdr[Q.sysRef], "");
                    ba.CrAvailableBalance = Utils.GetDBDecimalNull(rdr[Q.crAvailableBalance], 0);
                    s.Add(ba);
                }
                return s;
            }
        }

        /// <summary>
        /// Awaits Utils.V with the SQL text, then maps the reader it returns. The mapping runs
        /// synchronously after the await, and the reader is disposed inside the mapper.
        /// </summary>
        public async static Task<List<WsStanbicAccountBalanceDetail>> WsStanbicAccountBalanceDetail(string sql)
        {
            return WsStanbicAccountBalanceDetail(await Utils.V(sql));
        }

        /// <summary>
        /// Synchronous twin of the method above. The result of Utils.W goes straight to the mapper,
        /// so the caller's thread is held for the whole read.
        /// </summary>
        public static List<WsStanbicAccountBalanceDetail> WsStanbicAccountBalanceDetail_X(string sql)
        {
            return WsStanbicAccountBalanceDetail(Utils.W(sql));
        }

        /// <summary>
        /// Maps detail rows with the same disposal, null and empty-result rules as the balance
        /// mapper. Each row carries a BalanceType string and a debit and credit amount pair.
        /// </summary>
        public static List<WsStanbicAccountBalanceDetail> WsStanbicAccountBalanceDetail(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (null == rdr) return null;
                List<WsStanbicAccountBalanceDetail> s = new List<WsStanbicAccountBalanceDetail>();
                while (rdr.Read())
                {
                    var ba = new WsStanbicAccountBalanceDetail();
                    ba.EntryID = Utils.GetDBInt32(rdr[Q.entryID], 0);
                    ba.WsStanbicAccountBalanceFK = Utils.GetDBInt32(rdr[Q.wsStanbicAccountBalanceFK], 0);
                    ba.BalanceType = Utils.GetDBString(rdr[Q.balanceType], "");
                    ba.CreatedBy = Utils.GetDBInt32Null(rdr[Q.createdBy]);
                    ba.CreatedOn = Utils.GetDBDateTimeNull(rdr[Q.createdOn]);
                    ba.UpdatedBy = Utils.GetDBInt32Null(rdr[Q.updatedBy]);
                    ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr[Q.updatedOn]);
                    ba.IsDeleted = Utils.GetDBBool(rdr[Q.isDeleted], false);
                    ba.SysRowVersion = Utils.GetDBInt64(rdr[Q.sysRowVersion], 0);
                    ba.SysRef = Utils.GetDBString(rdr[Q.sysRef], "");
                    // Amounts come as separate Dr and Cr columns, each read through
                    // GetDBDecimalNull with 0 as the second argument.
                    ba.DrBalanceAmountValue = Utils.GetDBDecimalNull(rdr[Q.drBalanceAmountValue], 0);
                    ba.CrBalanceAmountValue = Utils.GetDBDecimalNull(rdr[Q.crBalanceAmountValue], 0);
                    s.Add(ba);
                }
                return s;
            }
        }

        /// <summary>
        /// Async entry for statement header rows. It awaits Utils.V and hands the reader to the
        /// mapper, which disposes it.
        /// </summary>
        public async static Task<List<WsStanbicAccountStmt>> WsStanbicAccountStmt(string sql)
        {
            return WsStanbicAccountStmt(await Utils.V(sql));
        }

        /// <summary>
        /// Synchronous entry for statement header rows, built on Utils.W.
        /// </summary>
        public static List<WsStanbicAccountStmt> WsStanbicAccountStmt_X(string sql)
        {
            return WsStanbicAccountStmt(Utils.W(sql));
        }

        /// <summary>
        /// Maps statement header rows, which form the widest record in this group. The reader must
        /// supply every column named below, including the Dr and Cr opening, available and closing
        /// balances.
        /// </summary>
        public static List<WsStanbicAccountStmt> WsStanbicAccountStmt(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (null == rdr) return null;
                List<WsStanbicAccountStmt> s = new List<WsStanbicAccountStmt>();
                while (rdr.Read())
                {
                    var ba = new WsStanbicAccountStmt();
                    // EntryID is looked up by the literal key "EntryID" instead of a Q member. The
                    // result set's column must therefore answer to that name.
                    ba.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    ba.WsStanbicApiFK = Utils.GetDBInt32(rdr[Q.wsStanbicApiFK], 0);
                    ba.CustomerBankAccountFK = Utils.GetDBInt32(rdr[Q.customerBankAccountFK], 0);
                    ba.ModuleTranReferenceId = Utils.GetDBString(rdr[Q.moduleTranReferenceId], "");
                    ba.AccountNumber = Utils.GetDBString(rdr[Q.accountNumber], "");
                    // The statement period bounds use GetDBDateTime, while StatementDatime below
                    // uses the nullable variant.
                    ba.StatementStartDate = Utils.GetDBDateTime(rdr[Q.statementStartDate]);
                    ba.StatementEndDate = Utils.GetDBDateTime(rdr[Q.statementEndDate]);
                    ba.IsTransactionListAscending = Utils.GetDBBool(rdr[Q.isTransactionListAscending], false);
                    ba.RequestDate = Utils.GetDBDateTime(rdr[Q.requestDate]);
                    ba.ResponseCode = Utils.GetDBString(rdr[Q.responseCode], "");
                    ba.ResponseStatus = Utils.GetDBString(rdr[Q.responseStatus], "");
                    ba.ResponseDescription = Utils.GetDBString(rdr[Q.responseDescription], "");
                    ba.SinkTransactionRef = Utils.GetDBString(rdr[Q.sinkTransactionRef], "");
                    ba.AccountName = Utils.GetDBString(rdr[Q.accountName], "");
                    ba.AccountCurrency = Utils.GetDBString(rdr[Q.accountCurrency], "");
                    ba.BranchID = Utils.GetDBString(rdr[Q.branchID], "");
                    ba.BranchName = Utils.GetDBString(rdr[Q.branchName], "");
                    ba.StatementDatime = Utils.GetDBDateTimeNull(rdr[Q.statementDatime]);
                    // The opening balance and the debit, credit, lien and uncleared sums all use
                    // GetDBDecimalNull with 0 as the second argument. Their Cr counterparts are
                    // read after the audit columns; because each value is looked up by key, the
                    // read order does not affect which column lands in which field.
                    ba.DrOpeningBalance = Utils.GetDBDecimalNull(rdr[Q.drOpeningBalance], 0);
                    ba.SumDebitEntries = Utils.GetDBDecimalNull(rdr[Q.sumDebitEntries], 0);
                    ba.SumCreditEntries = Utils.GetDBDecimalNull(rdr[Q.sumCreditEntries], 0);
                    ba.SumLienEntries = Utils.GetDBDecimalNull(rdr[Q.sumLienEntries], 0);
                    ba.SumUnclearedBalance = Utils.GetDBDecimalNull(rdr[Q.sumUnclearedBalance], 0);
                    ba.DrAvailableBalance = Utils.GetDBDecimalNull(rdr[Q.drAvailableBalance], 0);
                    ba.AccountStatus = Utils.GetDBString(rdr[Q.accountStatus], "");
                    ba.CurrencyCode = Utils.GetDBString(rdr[Q.currencyCode], "");
                    ba.CreatedBy = Utils.GetDBInt32Null(rdr[Q.createdBy]);
                    ba.CreatedOn = Utils.GetDBDateTimeNull(rdr[Q.createdOn]);
                    ba.UpdatedBy = Utils.GetDBInt32Null(rdr[Q.updatedBy]);
                    ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr[Q.updatedOn]);
                    ba.IsDeleted = Utils.GetDBBool(rdr[Q.isDeleted], false);
                    ba.SysRowVersion = Utils.GetDBInt64(rdr[Q.sysRowVersion], 0);
                    ba.SysRef = Utils.GetDBString(rdr[Q.sysRef], "");
                    ba.CrOpeningBalance = Utils.GetDBDecimalNull(rdr[Q.crOpeningBalance], 0);
                    ba.CrAvailableBalance = Utils.GetDBDecimalNull(rdr[Q.crAvailableBalance], 0);
                    ba.DrClosingBalance = Utils.GetDBDecimalNull(rdr[Q.drClosingBalance], 0);
                    ba.CrClosingBalance = Utils.GetDBDecimalNull(rdr[Q.crClosingBalance], 0);
                    s.Add(ba);
                }
                return s;
            }
        }

        /// <summary>
        /// Async entry for statement line rows, following the same await-then-map pattern.
        /// </summary>
        public async static Task<List<WsStanbicAccountStmtDetail>> WsStanbicAccountStmtDetail(string sql)
        {
            return WsStanbicAccountStmtDetail(await Utils.V(sql));
        }

        /// <summary>
        /// Synchronous entry for statement line rows, built on Utils.W.
        /// </summary>
        public static List<WsStanbicAccountStmtDetail> WsStanbicAccountStmtDetail_X(string sql)
        {
            return WsStanbicAccountStmtDetail(Utils.W(sql));
        }

        /// <summary>
        /// Maps statement line rows. Each row keeps its parent key WsStanbicAccountStmtFK, and the
        /// same null and disposal rules apply.
        /// </summary>
        public static List<WsStanbicAccountStmtDetail> WsStanbicAccountStmtDetail(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (null == rdr) return null;
                List<WsStanbicAccountStmtDetail> s = new List<WsStanbicAccountStmtDetail>();
                while (rdr.Read())
                {
                    var ba = new WsStanbicAccountStmtDetail();
                    ba.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    ba.WsStanbicAccountStmtFK = Utils.GetDBInt32(rdr[Q.wsStanbicAccountStmtFK], 0);
                    // PostingDate uses the non-null date reader, while ValueDate uses the nullable
                    // one.
                    ba.PostingDate = Utils.GetDBDateTime(rdr[Q.postingDate]);
                    ba.ValueDate = Utils.GetDBDateTimeNull(rdr[Q.valueDate]);
                    ba.Narration = Utils.GetDBString(rdr[Q.narration], "");
                    // DebitAmount and CreditAmount are separate columns, each read with 0 as the
                    // second argument.
                    ba.DebitAmount = Utils.GetDBDecimalNull(rdr[Q.debitAmount], 0);
                    ba.CreditAmount = Utils.GetDBDecimalNull(rdr[Q.creditAmount], 0);
                    ba.CreatedBy = Utils.GetDBInt32Null(rdr[Q.createdBy]);
                    ba.CreatedOn = Utils.GetDBDateTimeNull(rdr[Q.createdOn]);
                    ba.UpdatedBy = Utils.GetDBInt32Null(rdr[Q.updatedBy]);
                    ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr[Q.updatedOn]);
                    ba.IsDeleted = Utils.GetDBBool(rdr[Q.isDeleted], false);
                    ba.SysRowVersion = Utils.GetDBInt64(rdr[Q.sysRowVersion], 0);
                    ba.SysRef = Utils.GetDBString(rdr[Q.sysRef], "");

                    // Counterparty details are read as text with "" as the fallback argument. The
                    // CSV-named fields are stored as whole strings, without being split here.
                    ba.TransPartyBankSortcode = Utils.GetDBString(rdr[Q.transPartyBankSortcode], "");
                    ba.TransPartyBankAccountNumber = Utils.GetDBString(rdr[Q.transPartyBankAccountNumber], "");
                    ba.TransPartyEmailCsv = Utils.GetDBString(rdr[Q.transPartyEmailCsv], "");
                    ba.TransPartyPhoneCsv = Utils.GetDBString(rdr[Q.transPartyPhoneCsv], "");
                    ba.BankUniqueID = Utils.GetDBString(rdr[Q.bankUniqueID], "");
                    // TransPartyBankAccountFK goes through GetDBInt32Null with no second argument,
                    // unlike the other foreign keys in this file, which pass 0.
                    ba.TransPartyBankAccountFK = Utils.GetDBInt32Null(rdr[Q.transPartyBankAccountFK]);

                    // The Dr and Cr balances are read last; their place in the code has no effect
                    // on the lookup.
                    ba.DrBalance = Utils.GetDBDecimalNull(rdr[Q.drBalance], 0);
                    ba.CrBalance = Utils.GetDBDecimalNull(rdr[Q.crBalance], 0);
                    s.Add(ba);
                }
                return s;
            }
        }

        /// <summary>
        /// Async entry for API definition rows.
        /// </summary>
        public async static Task<List<WsStanbicApi>> WsStanbicApi(string sql)
        {
            return WsStanbicApi(await Utils.V(sql));
        }

        /// <summary>
        /// Synchronous entry for API definition rows, built on Utils.W.
        /// </summary>
        public static List<WsStanbicApi> WsStanbicApi_X(string sql)
        {
            return WsStanbicApi(Utils.W(sql));
        }

        /// <summary>
        /// Maps API definition rows: function name, HTTP endpoint and method, the XML root element
        /// strings, notes and a response endpoint, plus the audit columns.
        /// </summary>
        public static List<WsStanbicApi> WsStanbicApi(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (null == rdr) return null;
                List<WsStanbicApi> s = new List<WsStanbicApi>();
                while (rdr.Read())
                {
                    var ba = new WsStanbicApi();
                    ba.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    // Each text setting is read with "" as the second argument, so the fallback
                    // passed for these fields is an empty string rather than null.
                    ba.FunctionName = Utils.GetDBString(rdr[Q.functionName], "");
                    ba.HttpEndPoint = Utils.GetDBString(rdr[Q.httpEndPoint], "");
                    ba.HttpMethod = Utils.GetDBString(rdr[Q.httpMethod], "");
                    ba.XmlRoot = Utils.GetDBString(rdr[Q.xmlRoot], "");
                    ba.XmlRootHdr = Utils.GetDBString(rdr[Q.xmlRootHdr], "");
                    ba.XmlRootIn = Utils.GetDBString(rdr[Q.xmlRootIn], "");
                    ba.XmlRootOut = Utils.GetDBString(rdr[Q.xmlRootOut], "");
                    ba.Notes = Utils.GetDBString(rdr[Q.notes], "");
                    ba.HttpResponseEndPoint = Utils.GetDBString(rdr[Q.httpResponseEndPoint], "");
                    ba.CreatedBy = Utils.GetDBInt32Null(rdr[Q.createdBy]);
                    ba.CreatedOn = Utils.GetDBDateTimeNull(rdr[Q.createdOn]);
                    ba.UpdatedBy = Utils.GetDBInt32Null(rdr[Q.updatedBy]);
                    ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr[Q.updatedOn]);
                    ba.IsDeleted = Utils.GetDBBool(rdr[Q.isDeleted], false);
                    // This mapper reads no SysRef column, unlike the others here, so its query
                    // does not need to return one.
                    ba.SysRowVersion = Utils.GetDBInt64(rdr[Q.sysRowVersion], 0);
                    s.Add(ba);
                }
                return s;
            }
        }

        /// <summary>
        /// Async entry for Unity balance rows, following the same pattern as the Stanbic entries.
        /// </summary>
        public async static Task<List<WsUnityAccountBalance>> WsUnityAccountBalance(string sql)
        {
            return WsUnityAccountBalance(await Utils.V(sql));
        }

        /// <summary>
        /// Synchronous entry for Unity balance rows, built on Utils.W.
        /// </summary>
        public static List<WsUnityAccountBalance> WsUnityAccountBalance_X(string sql)
        {
            return WsUnityAccountBalance(Utils.W(sql));
        }

        /// <summary>
        /// Maps Unity balance rows. Balance, book balance and available balance each come as a Dr
        /// and Cr pair, and the same disposal and null rules apply.
        /// </summary>
        public static List<WsUnityAccountBalance> WsUnityAccountBalance(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (null == rdr) return null;
                List<WsUnityAccountBalance> s = new List<WsUnityAccountBalance>();
                while (rdr.Read())
                {
                    var ba = new WsUnityAccountBalance();
                    ba.EntryID = Utils.GetDBInt32(rdr[Q.entryID], 0);
                    ba.WsUnityApiFK = Utils.GetDBInt32(rdr[Q.wsUnityApiFK], 0);
                    ba.CustomerBankAccountFK = Utils.GetDBInt32(rdr[Q.customerBankAccountFK], 0);
                    ba.AccountNumber = Utils.GetDBString(rdr[Q.accountNumber], "");
                    ba.RequestDate = Utils.GetDBDateTime(rdr[Q.requestDate]);
                    ba.ResponseCode = Utils.GetDBString(rdr[Q.responseCode], "");
                    // DrBalance and DrBookBalance are read here, and their Cr partners plus both
                    // available balances are read after the audit columns.
                    ba.DrBalance = Utils.GetDBDecimalNull(rdr[Q.drBalance], 0);
                    ba.Currency = Utils.GetDBString(rdr[Q.currency], "");
                    ba.DrBookBalance = Utils.GetDBDecimalNull(rdr[Q.drBookBalance], 0);
                    // ResponseDate, like RequestDate, uses the non-null date reader, which takes
                    // no second argument.
                    ba.ResponseDate = Utils.GetDBDateTime(rdr[Q.responseDate]);
                    ba.CreatedBy = Utils.GetDBInt32Null(rdr[Q.createdBy]);
                    ba.CreatedOn = Utils.GetDBDateTimeNull(rdr[Q.createdOn]);
                    ba.UpdatedBy = Utils.GetDBInt32Null(rdr[Q.updatedBy]);
                    ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr[Q.updatedOn]);
                    ba.IsDeleted = Utils.GetDBBool(rdr[Q.isDeleted], false);
                    ba.SysRowVersion = Utils.GetDBInt64(rdr[Q.sysRowVersion], 0);
                    ba.SysRef = Utils.GetDBString(rdr[Q.sysRef], "");
                    ba.CrBalance = Utils.GetDBDecimalNull(rdr[Q.crBalance], 0);
                    ba.CrBookBalance = Utils.GetDBDecimalNull(rdr[Q.crBookBalance], 0);
                    ba.DrAvailableBalance = Utils.GetDBDecimalNull(rdr[Q.drAvailableBalance], 0);
                    ba.CrAvailableBalance = Utils.GetDBDecimalNull(rdr[Q.crAvailableBalance], 0);
                    s.Add(ba);
                }
                return s;
            }
        }

        /// <summary>
        /// Async entry for Unity statement header rows.
        /// </summary>
        public async static Task<List<WsUnityAccountStmt>> WsUnityAccountStmt(string sql)
        {
            return WsUnityAccountStmt(await Utils.V(sql));
        }

        /// <summary>
        /// Synchronous entry for Unity statement header rows, built on Utils.W.
        /// </summary>
        public static List<WsUnityAccountStmt> WsUnityAccountStmt_X(string sql)
        {
            return WsUnityAccountStmt(Utils.W(sql));
        }

        /// <summary>
        /// Maps Unity statement header rows. Unlike the Stanbic statement, it reads only request
        /// fields, the date range, the response code and the audit columns, with no balances.
        /// </summary>
        public static List<WsUnityAccountStmt> WsUnityAccountStmt(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (null == rdr) return null;
                List<WsUnityAccountStmt> s = new List<WsUnityAccountStmt>();
                while (rdr.Read())
                {
                    var ba = new WsUnityAccountStmt();
                    ba.EntryID = Utils.GetDBInt32(rdr[Q.entryID], 0);
                    ba.WsUnityApiFK = Utils.GetDBInt32(rdr[Q.wsUnityApiFK], 0);
                    ba.CustomerBankAccountFK = Utils.GetDBInt32(rdr[Q.customerBankAccountFK], 0);
                    ba.AccountNumber = Utils.GetDBString(rdr[Q.accountNumber], "");
                    // StartDate and EndDate both use the non-null date reader.
                    ba.StartDate = Utils.GetDBDateTime(rdr[Q.startDate]);
                    ba.EndDate = Utils.GetDBDateTime(rdr[Q.endDate]);
                    ba.RequestDate = Utils.GetDBDateTime(rdr[Q.requestDate]);
                    ba.ResponseCode = Utils.GetDBString(rdr[Q.responseCode], "");
                    ba.CreatedBy = Utils.GetDBInt32Null(rdr[Q.createdBy]);
                    ba.CreatedOn = Utils.GetDBDateTimeNull(rdr[Q.createdOn]);
                    ba.UpdatedBy = Utils.GetDBInt32Null(rdr[Q.updatedBy]);
                    ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr[Q.updatedOn]);
                    ba.IsDeleted = Utils.GetDBBool(rdr[Q.isDeleted], false);
                    ba.SysRowVersion = Utils.GetDBInt64(rdr[Q.sysRowVersion], 0);
                    ba.SysRef = Utils.GetDBString(rdr[Q.sysRef], "");
                    s.Add(ba);
                }
                return s;
            }
        }

        /// <summary>
        /// Async entry for Unity statement transaction rows. It awaits Utils.V and passes the
        /// reader to the WsUnityAccountStmtTrans overload that takes a SqlDataReader.
        /// </summary>
        public async static Task<List<WsUnityAccountStmtTrans>> WsUnityAccountStmtTrans(string sql)
        {
            return WsUnityAccountStmtTrans(await Utils.V(sql));
        }

        /// <summary>
        /// Synchronous entry for Unity statement transaction rows. It passes the result of Utils.W
        /// to the same reader overload without awaiting.
        /// </summary>
        public static List<WsUnityAccountStmtTrans> WsUnityAccountStmtTrans_X(string sql)
        {
            return WsUnityAccountStmtTrans(Utils.W(sql));
        }
    }
}
