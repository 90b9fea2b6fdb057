/*
 * Turns rows from a SqlDataReader into lists of typed records, with one mapper per record type,
 * all in the DTO partial class. Most types get three overloads: an async one that takes SQL text,
 * awaits Utils.V and hands the reader on; a synchronous _X one that passes Utils.W(sql) straight
 * through; and the reader overload that does the mapping. Each reader overload owns and disposes
 * the reader. It returns null for a null reader and otherwise a list with one element per row.
 * Every column is looked up through A.OTWB.B with a fixed integer, and the audit fields (CreatedBy
 * through SysRowVersion) use the same integers in every mapper.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models

{
    public static partial class DTO
    {
        /// <summary>
        /// Because rdr is in a using block, the reader is disposed when the method returns and also
        /// when a GetDB call throws mid-loop; in that case the rows built so far are dropped with
        /// the list. A using block accepts a null resource, so the null check inside it returns
        /// null without a dispose. An empty result set gives an empty list instead, so callers must
        /// handle both cases. The four Dr/Cr amount and balance fields go through GetDBDecimalNull,
        /// each with 0 as its second argument.
        /// </summary>
        public static List<WsUnityAccountStmtTrans> WsUnityAccountStmtTrans(SqlDataReader rdr) { using (rdr)
            { if (rdr == null) return null; List<WsUnityAccountStmtTrans> dt = new List<WsUnityAccountStmtTrans>();
                while (rdr.Read()) { WsUnityAccountStmtTrans dr = new WsUnityAccountStmtTrans { EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0), WsUnityAccountStmtFK = Utils.GetDBInt32(rdr[A.OTWB.B(94969)], 0), RefNumber = Utils.GetDBString(rdr[A.OTWB.B(95010)], ""), TransactionDate = Utils.GetDBDateTime(rdr[A.OTWB.B(36151)]), ValueDate = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(36182)]), Narration = Utils.GetDBString(rdr[A.OTWB.B(36222)], ""), TransactionType = Utils.GetDBString(rdr[A.OTWB.B(95029)], ""), CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]), CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]), UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]), UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]), IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false), SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0), SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], ""), TransPartyBankSortcode = Utils.GetDBString(rdr[A.OTWB.B(90023)], ""), TransPartyBankAccountNumber = Utils.GetDBString(rdr[A.OTWB.B(90068)], ""), TransPartyEmailCsv = Utils.GetDBString(rdr[A.OTWB.B(90123)], ""), TransPartyPhoneCsv = Utils.GetDBString(rdr[A.OTWB.B(90160)], ""), BankUniqueID = Utils.GetDBString(rdr[A.OTWB.B(61551)], ""), TransPartyBankAccountFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(61576)]), DrAmount = Utils.GetDBDecimalNull(rdr[A.OTWB.B(95060)], 0), CrAmount = Utils.GetDBDecimalNull(rdr[A.OTWB.B(95077)], 0), DrBalanceAfterTransaction = Utils.GetDBDecimalNull(rdr[A.OTWB.B(95094)], 0), CrBalanceAfterTransaction = Utils.GetDBDecimalNull(rdr[A.OTWB.B(95145)], 0) };

                    // There is no de-duplication. A reader yielding rows with EntryID 5, 5 and 7
                    // gives a list of three elements, in that order.
                    dt.Add(dr); }

                // Reached only after Read() returns false, so every row the reader produced has
                // been mapped.
                return dt; } }
        /// <summary>
        /// Utils.V is awaited only to get the reader, and the mapping loop then runs synchronously
        /// through Read(). The call binds to the reader overload because rdr is typed
        /// SqlDataReader. A bare null literal would match both the string and the SqlDataReader
        /// overloads and fail to compile as ambiguous.
        /// </summary>
        public static async Task<List<WsUnityApi>> WsUnityApi(string sql)
        { SqlDataReader rdr = await Utils.V(sql); return WsUnityApi(rdr); }
        /// <summary>
        /// Synchronous counterpart of the async overload. It needs the _X suffix because it takes
        /// the same string parameter, and C# cannot overload on return type alone.
        /// </summary>
        public static List<WsUnityApi> WsUnityApi_X(string sql)
        { return WsUnityApi(Utils.W(sql)); }
        /// <summary>
        /// API settings rows. The column set matches WsCalrariaApi column for column, so a change to
        /// the shared columns must be made in both mappers.
        /// </summary>
        public static List<WsUnityApi> WsUnityApi(SqlDataReader rdr) { using (rdr)
            { if (rdr == null) return null; List<WsUnityApi> dt = new List<WsUnityApi>();
                while (rdr.Read()) { WsUnityApi dr = new WsUnityApi { EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0), FunctionName = Utils.GetDBString(rdr[A.OTWB.B(77460)], ""), HttpEndPoint = Utils.GetDBString(rdr[A.OTWB.B(77510)], ""), HttpMethod = Utils.GetDBString(rdr[A.OTWB.B(77535)], ""), XmlRoot = Utils.GetDBString(rdr[A.OTWB.B(78963)], ""), XmlRootHdr = Utils.GetDBString(rdr[A.OTWB.B(78978)], ""), XmlRootIn = Utils.GetDBString(rdr[A.OTWB.B(78999)], ""), XmlRootOut = Utils.GetDBString(rdr[A.OTWB.B(79018)], ""), Notes = Utils.GetDBString(rdr[A.OTWB.B(29674)], ""), HttpResponseEndPoint = Utils.GetDBString(rdr[A.OTWB.B(77556)], ""), CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]), CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]), UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]), UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]), IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false), SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0) };

                    // Rows are appended in read order, so list index n holds the (n+1)th row the
                    // reader returned.
                    dt.Add(dr); }

                // Same contract as the other mappers: null only when no reader was given, never
                // for zero rows.
                return dt; } }
        /// <summary>
        /// Async entry point for upload service header rows. Its result is whatever the reader
        /// overload below builds from the awaited reader.
        /// </summary>
        public static async Task<List<WsZbCibUploadService>> WsZbCibUploadService(string sql)
        { SqlDataReader rdr = await Utils.V(sql); return WsZbCibUploadService(rdr); }
        /// <summary>
        /// Synchronous form. Utils.W is called unawaited and its reader is handed on directly.
        /// </summary>
        public static List<WsZbCibUploadService> WsZbCibUploadService_X(string sql)
        { return WsZbCibUploadService(Utils.W(sql)); }
        /// <summary>
        /// Whether a field is read with GetDBInt32 and 0 or with GetDBInt32Null follows its
        /// property's type. SenderFK and WsZbApiFK use the first, while IcePaymentFK,
        /// CustomerMandateFK and IppFundingAccountFK use the second. Making a column nullable
        /// therefore means changing both the property and the helper used here. The three Total
        /// counters go through GetDBInt16Null.
        /// </summary>
        public static List<WsZbCibUploadService> WsZbCibUploadService(SqlDataReader rdr) { using (rdr)
            { if (rdr == null) return null; List<WsZbCibUploadService> dt = new List<WsZbCibUploadService>();
                while (rdr.Read()) { WsZbCibUploadService dr = new WsZbCibUploadService { EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0), WsZbApiFK = Utils.GetDBInt32(rdr[A.OTWB.B(81325)], 0), CompanyCode = Utils.GetDBString(rdr[A.OTWB.B(81361)], ""), UserID = Utils.GetDBString(rdr[A.OTWB.B(81384)], ""), Password = Utils.GetDBString(rdr[A.OTWB.B(31971)], ""), UseSingleDebitMultipleCredit = Utils.GetDBBool(rdr[A.OTWB.B(95196)], false), TotalFailed = Utils.GetDBInt16Null(rdr[A.OTWB.B(81495)]), TotalProcessed = Utils.GetDBInt16Null(rdr[A.OTWB.B(81518)]), TotalRecordReceived = Utils.GetDBInt16Null(rdr[A.OTWB.B(81547)]), SenderFK = Utils.GetDBInt32(rdr[A.OTWB.B(31795)], 0), CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]), CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]), UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]), UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]), IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false), SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0), SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], ""), IcePaymentFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(34663)]), DateConfirmed = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(32105)]), CustomerMandateFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(36085)]), IppFundingAccountFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(36961)]) };

                    // One header object per row, with duplicates kept.
                    dt.Add(dr); }

                return dt; } }
        /// <summary>
        /// Async entry point for upload transaction rows. The await covers only obtaining the
        /// reader.
        /// </summary>
        public static async Task<List<WsZbCibUploadServiceTrans>> WsZbCibUploadServiceTrans(string sql)
        { SqlDataReader rdr = await Utils.V(sql); return WsZbCibUploadServiceTrans(rdr); }
        /// <summary>
        /// Synchronous form with the same mapping and the same null-versus-empty contract.
        /// </summary>
        public static List<WsZbCibUploadServiceTrans> WsZbCibUploadServiceTrans_X(string sql)
        { return WsZbCibUploadServiceTrans(Utils.W(sql)); }
        /// <summary>
        /// Amount is read with the non-nullable GetDBDecimal and 0, unlike the nullable Dr/Cr
        /// amounts of the statement transactions. Payment_Due_Date uses GetDBDateTime with no
        /// default argument, while the audit dates use the nullable variant. WsZbCibUploadServiceFK
        /// and BeneficiaryFK are both non-nullable ints read with 0.
        /// </summary>
        public static List<WsZbCibUploadServiceTrans> WsZbCibUploadServiceTrans(SqlDataReader rdr) { using (rdr)
            { if (rdr == null) return null; List<WsZbCibUploadServiceTrans> dt = new List<WsZbCibUploadServiceTrans>();
                while (rdr.Read()) { WsZbCibUploadServiceTrans dr = new WsZbCibUploadServiceTrans { EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0), WsZbCibUploadServiceFK = Utils.GetDBInt32(rdr[A.OTWB.B(95253)], 0), Amount = Utils.GetDBDecimal(rdr[A.OTWB.B(14227)], 0), BeneficiaryAccount = Utils.GetDBString(rdr[A.OTWB.B(80911)], ""), BeneficiaryBankCode = Utils.GetDBString(rdr[A.OTWB.B(80796)], ""), BeneficiaryName = Utils.GetDBString(rdr[A.OTWB.B(80722)], ""), DebitAccount = Utils.GetDBString(rdr[A.OTWB.B(79971)], ""), DebitCurrency = Utils.GetDBString(rdr[A.OTWB.B(81170)], ""), Payment_Due_Date = Utils.GetDBDateTime(rdr[A.OTWB.B(95298)]), TransactionRef = Utils.GetDBString(rdr[A.OTWB.B(81197)], ""), ResponseCode = Utils.GetDBString(rdr[A.OTWB.B(71774)], ""), ResponseDescription = Utils.GetDBString(rdr[A.OTWB.B(71799)], ""), BeneficiaryFK = Utils.GetDBInt32(rdr[A.OTWB.B(77155)], 0), CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]), CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]), UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]), UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]), IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false), SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0), SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], "") };

                    // Appended in read order, so a transaction's index matches its row position in
                    // the result set.
                    dt.Add(dr); }

                return dt; } }
        /// <summary>
        /// Async entry point for salary scale rows. It has the same await-then-map flow as the
        /// other string overloads.
        /// </summary>
        public static async Task<List<PaySalaryScale>> PaySalaryScale(string sql)
        { SqlDataReader rdr = await Utils.V(sql); return PaySalaryScale(rdr); }
        /// <summary>
        /// Synchronous form passing Utils.W(sql) to the reader overload.
        /// </summary>
        public static List<PaySalaryScale> PaySalaryScale_X(string sql)
        { return PaySalaryScale(Utils.W(sql)); }
        /// <summary>
        /// This is the smallest mapper. It reads only the name, the audit block and
        /// IsPensionExcluded, and it sets no SysRef. IsPensionExcluded goes through GetDBBool with
        /// false as its second argument, as IsDeleted does.
        /// </summary>
        public static List<PaySalaryScale> PaySalaryScale(SqlDataReader rdr) { using (rdr)
            { if (rdr == null) return null; List<PaySalaryScale> dt = new List<PaySalaryScale>();
                while (rdr.Read()) { PaySalaryScale dr = new PaySalaryScale { EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0), SalaryScaleName = Utils.GetDBString(rdr[A.OTWB.B(95331)], ""), CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]), CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]), UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]), UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]), IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false), SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0), IsPensionExcluded = Utils.GetDBBool(rdr[A.OTWB.B(95362)], false) };

                    dt.Add(dr); }

                // An empty result set yields an empty list rather than null.
                return dt; } }
        /// <summary>
        /// Async entry point for the API settings rows that the balance and statement records point
        /// at through WsCalrariaApiFK.
        /// </summary>
        public static async Task<List<WsCalrariaApi>> WsCalrariaApi(string sql)
        { SqlDataReader rdr = await Utils.V(sql); return WsCalrariaApi(rdr); }
        /// <summary>
        /// Synchronous form. It differs from the async overload only in calling Utils.W unawaited.
        /// </summary>
        public static List<WsCalrariaApi> WsCalrariaApi_X(string sql)
        { return WsCalrariaApi(Utils.W(sql)); }
        /// <summary>
        /// Like the WsUnityApi mapper, this reads no SysRef, which sets both apart from the balance
        /// and statement mappers below.
        /// </summary>
        public static List<WsCalrariaApi> WsCalrariaApi(SqlDataReader rdr) { using (rdr)
            { if (rdr == null) return null; List<WsCalrariaApi> dt = new List<WsCalrariaApi>();
                while (rdr.Read()) { WsCalrariaApi dr = new WsCalrariaApi { EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0), FunctionName = Utils.GetDBString(rdr[A.OTWB.B(77460)], ""), HttpEndPoint = Utils.GetDBString(rdr[A.OTWB.B(77510)], ""), HttpMethod = Utils.GetDBString(rdr[A.OTWB.B(77535)], ""), XmlRoot = Utils.GetDBString(rdr[A.OTWB.B(78963)], ""), XmlRootHdr = Utils.GetDBString(rdr[A.OTWB.B(78978)], ""), XmlRootIn = Utils.GetDBString(rdr[A.OTWB.B(78999)], ""), XmlRootOut = Utils.GetDBString(rdr[A.OTWB.B(79018)], ""), Notes = Utils.GetDBString(rdr[A.OTWB.B(29674)], ""), HttpResponseEndPoint = Utils.GetDBString(rdr[A.OTWB.B(77556)], ""), CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]), CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]), UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]), UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]), IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false), SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0) };

                    dt.Add(dr); }

                return dt; } }
        /// <summary>
        /// Async entry point for balance rows.
        /// </summary>
        public static async Task<List<WsCalrariaGetBalance>> WsCalrariaGetBalance(string sql)
        { SqlDataReader rdr = await Utils.V(sql); return WsCalrariaGetBalance(rdr); }
        /// <summary>
        /// Synchronous form with the same mapping.
        /// </summary>
        public static List<WsCalrariaGetBalance> WsCalrariaGetBalance_X(string sql)
        { return WsCalrariaGetBalance(Utils.W(sql)); }
        /// <summary>
        /// BalanceDate is read as a non-nullable date and DateOfBalance as a nullable one, so the
        /// two can differ for a row. Available and book balances are each split into Dr and Cr
        /// fields, giving four GetDBDecimalNull reads with 0. CustomerBankAccountFK and
        /// WsCalrariaApiFK are non-nullable ints read with 0.
        /// </summary>
        public static List<WsCalrariaGetBalance> WsCalrariaGetBalance(SqlDataReader rdr) { using (rdr)
            { if (rdr == null) return null; List<WsCalrariaGetBalance> dt = new List<WsCalrariaGetBalance>();
                while (rdr.Read()) { WsCalrariaGetBalance dr = new WsCalrariaGetBalance { EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0), WsCalrariaApiFK = Utils.GetDBInt32(rdr[A.OTWB.B(95397)], 0), AppId = Utils.GetDBString(rdr[A.OTWB.B(95420)], ""), AppKey = Utils.GetDBString(rdr[A.OTWB.B(95431)], ""), AccountNumber = Utils.GetDBString(rdr[A.OTWB.B(70204)], ""), BalanceDate = Utils.GetDBDateTime(rdr[A.OTWB.B(95444)]), StatusCode = Utils.GetDBString(rdr[A.OTWB.B(82026)], ""), StatusMessage = Utils.GetDBString(rdr[A.OTWB.B(95467)], ""), DrAvailableBalance = Utils.GetDBDecimalNull(rdr[A.OTWB.B(94067)], 0), AccountName = Utils.GetDBString(rdr[A.OTWB.B(70170)], ""), Nuban = Utils.GetDBString(rdr[A.OTWB.B(70193)], ""), BankSortCode = Utils.GetDBString(rdr[A.OTWB.B(95494)], ""), AccountCurrency = Utils.GetDBString(rdr[A.OTWB.B(70231)], ""), DateOfBalance = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(95519)]), CustomerBankAccountFK = Utils.GetDBInt32(rdr[A.OTWB.B(29685)], 0), CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]), CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]), UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]), UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]), IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false), SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0), SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], ""), CrAvailableBalance = Utils.GetDBDecimalNull(rdr[A.OTWB.B(94156)], 0), DrBookBalance = Utils.GetDBDecimalNull(rdr[A.OTWB.B(94915)], 0), CrBookBalance = Utils.GetDBDecimalNull(rdr[A.OTWB.B(94942)], 0) };

                    // Each balance row becomes one element, with nothing merged across rows.
                    dt.Add(dr); }

                return dt; } }
        /// <summary>
        /// Async entry point for statement header rows.
        /// </summary>
        public static async Task<List<WsCalrariaGetStatement>> WsCalrariaGetStatement(string sql)
        { SqlDataReader rdr = await Utils.V(sql); return WsCalrariaGetStatement(rdr); }
        /// <summary>
        /// Synchronous form passing Utils.W(sql) on unawaited.
        /// </summary>
        public static List<WsCalrariaGetStatement> WsCalrariaGetStatement_X(string sql)
        { return WsCalrariaGetStatement(Utils.W(sql)); }
        /// <summary>
        /// This mapper shares the A.OTWB.B arguments for AppId, AppKey, AccountNumber, StatusCode,
        /// StatusMessage and CustomerBankAccountFK with the balance mapper. StartDate and EndDate
        /// are both read with the non-nullable GetDBDateTime.
        /// </summary>
        public static List<WsCalrariaGetStatement> WsCalrariaGetStatement(SqlDataReader rdr) { using (rdr)
            { if (rdr == null) return null; List<WsCalrariaGetStatement> dt = new List<WsCalrariaGetStatement>();
                while (rdr.Read()) { WsCalrariaGetStatement dr = new WsCalrariaGetStatement { EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0), WsCalrariaApiFK = Utils.GetDBInt32(rdr[A.OTWB.B(95397)], 0), AppId = Utils.GetDBString(rdr[A.OTWB.B(95420)], ""), AppKey = Utils.GetDBString(rdr[A.OTWB.B(95431)], ""), AccountNumber = Utils.GetDBString(rdr[A.OTWB.B(70204)], ""), StartDate = Utils.GetDBDateTime(rdr[A.OTWB.B(663)]), EndDate = Utils.GetDBDateTime(rdr[A.OTWB.B(32576)]), StatusCode = Utils.GetDBString(rdr[A.OTWB.B(82026)], ""), StatusMessage = Utils.GetDBString(rdr[A.OTWB.B(95467)], ""), CustomerBankAccountFK = Utils.GetDBInt32(rdr[A.OTWB.B(29685)], 0), CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]), CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]), UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]), UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]), IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false), SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0), SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], "") };

                    // Headers are kept in read order. Rows with equal dates or accounts are not
                    // merged.
                    dt.Add(dr); }

                return dt; } }
        /// <summary>
        /// Async entry point for statement transaction rows. It awaits Utils.V and passes the
        /// reader to the WsCalrariaGetStatementTrans overload that takes a SqlDataReader, adding no
        /// handling of its own.
        /// </summary>
        public static async Task<List<WsCalrariaGetStatementTrans>> WsCalrariaGetStatementTrans(string sql)
        { SqlDataReader rdr = await Utils.V(sql); return WsCalrariaGetStatementTrans(rdr); }
        /// <summary>
        /// Synchronous form. It hands Utils.W(sql) to the same reader overload, so disposal and the
        /// null result come from that overload.
        /// </summary>
        public static List<WsCalrariaGetStatementTrans> WsCalrariaGetStatementTrans_X(string sql)
        { return WsCalrariaGetStatementTrans(Utils.W(sql)); }
    }
}
