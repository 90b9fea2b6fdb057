/*
 * Turns the rows of SQL Server data readers into lists of record objects, one object per row, with
 * each property filled from the column of the same name through a Utils getter. For several record
 * types there are three entry points that meet in one place: an async method that awaits
 * MyCode.Utils.V(sql), an _X method that passes MyCode.Utils.W(sql) straight in, and a reader
 * overload that does the mapping. The reader overload takes ownership of the reader and disposes
 * it on every exit, so neither caller keeps or closes it. A null reader gives a null list, while a
 * reader with no rows gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Data.SqlClient;
using System.Data.Common;
using ErpWeb.Services.MyCode;


using ErpWeb.Services;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        //DL -- WsSynenexUploadPmtSchHdr ------------------------

        public static List<WsSynenexUploadPmtSchHdr> WsSynenexUploadPmtSchHdr(System.Data.SqlClient.SqlDataReader rdr)
        {
            // The using block disposes the reader when mapping ends, whether by return or by an
            // exception from Read or a getter. A null reader is allowed here because the using
            // statement skips Dispose when the value is null.
            using (rdr)
            {

                // The check runs inside the using, so a null reader returns null rather than an
                // empty list. Callers must test for null before reading Count, because zero rows
                // and no reader at all are reported differently.
                if (rdr == null) return null;

                // A new list is built on each call, so the caller owns the result and no two calls
                // share a list.
                List<WsSynenexUploadPmtSchHdr> uRecords = new List<WsSynenexUploadPmtSchHdr>();

                // Read moves to the next row and returns false after the last one. A result with 3
                // rows runs this body 3 times and yields a list with Count 3, in the reader's row
                // order. The reader must still be before its first row when it is passed in; if a
                // caller already called Read, that row is skipped. Only the first result set is
                // consumed.
                while (rdr.Read())
                {
                    // Every column is looked up by name through the reader's indexer, so the query
                    // must select each of these names. A missing column throws
                    // IndexOutOfRangeException before the row is added, and the using block then
                    // disposes the reader. Column order in the select list does not matter.
                    // ProcessingCharge and AggregatorCharge pass 0M to GetDBDecimalNull, while the
                    // other Null getters here take only the column value.
                    WsSynenexUploadPmtSchHdr newRow = new WsSynenexUploadPmtSchHdr
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsNibssppApiFK = Utils.GetDBInt32(rdr["WsNibssppApiFK"], 0),
                        HashValue = Utils.GetDBString(rdr["HashValue"], string.Empty),
                        FileName = Utils.GetDBString(rdr["FileName"], string.Empty),
                        ScheduleId = Utils.GetDBString(rdr["ScheduleId"], string.Empty),
                        DebitSortCode = Utils.GetDBString(rdr["DebitSortCode"], string.Empty),
                        DebitAccountNumber = Utils.GetDBString(rdr["DebitAccountNumber"], string.Empty),
                        ClientId = Utils.GetDBString(rdr["ClientId"], string.Empty),
                        Status = Utils.GetDBString(rdr["Status"], string.Empty),
                        SenderName = Utils.GetDBString(rdr["SenderName"], string.Empty),
                        SenderId = Utils.GetDBString(rdr["SenderId"], string.Empty),
                        SenderFK = Utils.GetDBInt32(rdr["SenderFK"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], string.Empty),
                        DateConfirmed = Utils.GetDBDateTimeNull(rdr["DateConfirmed"]),
                        CustomerMandateFK = Utils.GetDBInt32Null(rdr["CustomerMandateFK"]),
                        ProcessingCharge = Utils.GetDBDecimalNull(rdr["ProcessingCharge"], 0M),
                        ProcessingBankAccountFK = Utils.GetDBInt32Null(rdr["ProcessingBankAccountFK"]),
                        AggregatorCharge = Utils.GetDBDecimalNull(rdr["AggregatorCharge"], 0M),
                        AggregatorBankAccountFK = Utils.GetDBInt32Null(rdr["AggregatorBankAccountFK"]),
                        IppFundingAccountFK = Utils.GetDBInt32Null(rdr["IppFundingAccountFK"]),
                        IceCheckFK = Utils.GetDBInt32Null(rdr["IceCheckFK"]),
                        IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]),
                        ObjectsFK = Utils.GetDBInt32Null(rdr["ObjectsFK"]),
                        Eid = Utils.GetDBInt32Null(rdr["Eid"]),

                    };

                    // A record is added only after every property in the initializer has been
                    // read. If any getter throws, the exception leaves the method and no list is
                    // returned at all.
                    uRecords.Add(newRow);
                };

                // Returning from inside the using still disposes the reader first. The records
                // hold plain values copied out of the current row, so the list stays usable after
                // the reader is closed.
                return uRecords;
            }
        } //end-method: WsSynenexUploadPmtSchHdr


        //DL -- WsSynenexUploadPmtSchIn ------------------------

        public async static Task<List<WsSynenexUploadPmtSchIn>> WsSynenexUploadPmtSchIn(string sql)
        {
            // The reader starts as null and is set only from the awaited call. Whatever V returns,
            // null included, is passed on unchanged to the reader overload.
            System.Data.SqlClient.SqlDataReader rdr = null;
            rdr = await MyCode.Utils.V(sql);

            // Only the call to V is awaited. The rows are then pulled synchronously with Read
            // inside the overload, on the continuation after the await.
            return DTO.WsSynenexUploadPmtSchIn(rdr);
        } //end-method: WsSynenexUploadPmtSchIn


        /// <summary>
        /// The _X form has no await. The reader from W is handed directly to the overload, which
        /// disposes it, so no using is needed here.
        /// </summary>
        public static List<WsSynenexUploadPmtSchIn> WsSynenexUploadPmtSchIn_X(string sql)
        {
            return DTO.WsSynenexUploadPmtSchIn(MyCode.Utils.W(sql));
        } //end-method: WsSynenexUploadPmtSchIn_X


        /// <summary>
        /// Maps one payment-schedule line per row. Each line carries the EntryID of its header in
        /// WsSynenexUploadPmtSchHdrFK. The header and line mappers run on separate readers, so
        /// grouping lines under their headers is left to callers.
        /// </summary>
        public static List<WsSynenexUploadPmtSchIn> WsSynenexUploadPmtSchIn(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {

                // A null reader returns null here, and a reader with no rows returns an empty
                // list.
                if (rdr == null) return null;

                List<WsSynenexUploadPmtSchIn> uRecords = new List<WsSynenexUploadPmtSchIn>();

                while (rdr.Read())
                {
                    // Amount is read with a non-null getter, so a database null becomes 0, which
                    // cannot be told apart from a real zero amount. BeneficiaryFK and
                    // WsSynenexUploadPmtSchHdrFK likewise fall back to 0 rather than null.
                    WsSynenexUploadPmtSchIn newRow = new WsSynenexUploadPmtSchIn
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsSynenexUploadPmtSchHdrFK = Utils.GetDBInt32(rdr["WsSynenexUploadPmtSchHdrFK"], 0),
                        Beneficiary = Utils.GetDBString(rdr["Beneficiary"], string.Empty),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0M),
                        AccountNumber = Utils.GetDBString(rdr["AccountNumber"], string.Empty),
                        SortCode = Utils.GetDBString(rdr["SortCode"], string.Empty),
                        Narration = Utils.GetDBString(rdr["Narration"], string.Empty),
                        Status = Utils.GetDBString(rdr["Status"], string.Empty),
                        ErrorReason = Utils.GetDBString(rdr["ErrorReason"], string.Empty),
                        TransactionId = Utils.GetDBString(rdr["TransactionId"], string.Empty),
                        BeneficiaryFK = Utils.GetDBInt32(rdr["BeneficiaryFK"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], string.Empty),
                        PayHistoryFK = Utils.GetDBInt32Null(rdr["PayHistoryFK"]),
                        EmployeeNetPayFK = Utils.GetDBInt32Null(rdr["EmployeeNetPayFK"]),
                        SelectionRowsFK = Utils.GetDBInt32Null(rdr["SelectionRowsFK"]),
                        IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]),
                        Allatia = Utils.GetDBString(rdr["Allatia"], string.Empty),
                        SynenexPostedDate = Utils.GetDBDateTimeNull(rdr["SynenexPostedDate"]),
                        ObjectsFK = Utils.GetDBInt32Null(rdr["ObjectsFK"]),
                        Eid = Utils.GetDBInt32Null(rdr["Eid"]),
                        AdditionalStatus = Utils.GetDBString(rdr["AdditionalStatus"], string.Empty),

                    };

                    // Records are appended in reader order. Any order a caller relies on, such as
                    // by header key, has to come from the query's ORDER BY.
                    uRecords.Add(newRow);
                };

                return uRecords;
            }
        } //end-method: WsSynenexUploadPmtSchIn


        //DL -- PayerPayee ------------------------

        public async static Task<List<PayerPayee>> PayerPayee(string sql)
        {
            // The SQL text goes to V unchanged. The columns it selects must include every name the
            // PayerPayee reader overload reads.
            System.Data.SqlClient.SqlDataReader rdr = null;
            rdr = await MyCode.Utils.V(sql);

            // The reader overload disposes this reader, so the async method keeps no other use of
            // it after this call.
            return DTO.PayerPayee(rdr);
        } //end-method: PayerPayee


        /// <summary>
        /// Blocking counterpart of PayerPayee(string). It shares the reader overload, so both forms
        /// build identical records from identical rows.
        /// </summary>
        public static List<PayerPayee> PayerPayee_X(string sql)
        {
            return DTO.PayerPayee(MyCode.Utils.W(sql));
        } //end-method: PayerPayee_X


        /// <summary>
        /// Maps one payer-to-payee link per row. Payer and Payee are read through GetDBInt32 with 0
        /// as the second argument. MaxPayable passes 0M to GetDBDecimalNull, and VerificationCount
        /// is read through GetDBByteNull.
        /// </summary>
        public static List<PayerPayee> PayerPayee(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {

                // A null reader returns null before the list is allocated. The using block still
                // exits cleanly, because disposing a null reference is skipped.
                if (rdr == null) return null;

                List<PayerPayee> uRecords = new List<PayerPayee>();

                while (rdr.Read())
                {
                    // The columns are read one after another from the current row, so every
                    // property of one record comes from the same row. For example, a row with
                    // Payer 7 and Payee 9 yields a record with Payer 7 and Payee 9; the keys are
                    // copied as integers and nothing is looked up.
                    PayerPayee newRow = new PayerPayee
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        Payer = Utils.GetDBInt32(rdr["Payer"], 0),
                        Payee = Utils.GetDBInt32(rdr["Payee"], 0),
                        MaxPayable = Utils.GetDBDecimalNull(rdr["MaxPayable"], 0M),
                        AllowMultiple = Utils.GetDBBool(rdr["AllowMultiple"], false),
                        StopPaymentDate = Utils.GetDBDateTimeNull(rdr["StopPaymentDate"]),
                        VerificationCode = Utils.GetDBString(rdr["VerificationCode"], string.Empty),
                        DateVerificationCodeSent = Utils.GetDBDateTimeNull(rdr["DateVerificationCodeSent"]),
                        DateCodeVerified = Utils.GetDBDateTimeNull(rdr["DateCodeVerified"]),
                        CodeVerifiedBy = Utils.GetDBInt32Null(rdr["CodeVerifiedBy"]),
                        VerificationCount = Utils.GetDBByteNull(rdr["VerificationCount"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], string.Empty),

                    };

                    uRecords.Add(newRow);
                };

                // The returned list has one entry per row read, so for 0 rows it is empty, not
                // null.
                return uRecords;
            }
        } //end-method: PayerPayee


        //DL -- PayerPayeeTrans ------------------------

        public async static Task<List<PayerPayeeTrans>> PayerPayeeTrans(string sql)
        {
            // Same pattern as the other async methods: V's result is assigned to the reader, and
            // the mapping is delegated.
            System.Data.SqlClient.SqlDataReader rdr = null;
            rdr = await MyCode.Utils.V(sql);

            return DTO.PayerPayeeTrans(rdr);
        } //end-method: PayerPayeeTrans


        /// <summary>
        /// The blocking form passes W's reader straight in, and disposal happens inside the reader
        /// overload.
        /// </summary>
        public static List<PayerPayeeTrans> PayerPayeeTrans_X(string sql)
        {
            return DTO.PayerPayeeTrans(MyCode.Utils.W(sql));
        } //end-method: PayerPayeeTrans_X


        /// <summary>
        /// Maps one transfer per row, from a DebitAccount to a CreditAccount, both stored as
        /// integer keys. Amount is read through GetDBDecimal with 0M as the second argument, and
        /// CompletedOk through GetDBBool with false.
        /// </summary>
        public static List<PayerPayeeTrans> PayerPayeeTrans(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {

                // Null in gives null out. Like the other mappers, it never substitutes an empty
                // list for a missing reader.
                if (rdr == null) return null;

                List<PayerPayeeTrans> uRecords = new List<PayerPayeeTrans>();

                while (rdr.Read())
                {
                    // Clientname and IppFundingAccountFK come last in the initializer, but they
                    // are read by name, so their place in the query's select list does not matter.
                    // Each name must still match a selected column.
                    PayerPayeeTrans newRow = new PayerPayeeTrans
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        DebitAccount = Utils.GetDBInt32(rdr["DebitAccount"], 0),
                        CreditAccount = Utils.GetDBInt32(rdr["CreditAccount"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0M),
                        PaymentReference = Utils.GetDBString(rdr["PaymentReference"], string.Empty),
                        Narration = Utils.GetDBString(rdr["Narration"], string.Empty),
                        VerificationCode = Utils.GetDBString(rdr["VerificationCode"], string.Empty),
                        DateVerificationCodeSent = Utils.GetDBDateTimeNull(rdr["DateVerificationCodeSent"]),
                        DateCodeVerified = Utils.GetDBDateTimeNull(rdr["DateCodeVerified"]),
                        CodeVerifiedBy = Utils.GetDBInt32Null(rdr["CodeVerifiedBy"]),
                        VerificationCount = Utils.GetDBByteNull(rdr["VerificationCount"]),
                        PaymentGatewayFK = Utils.GetDBInt32Null(rdr["PaymentGatewayFK"]),
                        GatewayReference = Utils.GetDBString(rdr["GatewayReference"], string.Empty),
                        DateRequested = Utils.GetDBDateTimeNull(rdr["DateRequested"]),
                        DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
                        CompletedOk = Utils.GetDBBool(rdr["CompletedOk"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], string.Empty),
                        IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]),
                        Clientname = Utils.GetDBString(rdr["Clientname"], string.Empty),
                        IppFundingAccountFK = Utils.GetDBInt32Null(rdr["IppFundingAccountFK"]),

                    };

                    uRecords.Add(newRow);
                };

                // The list is returned only after Read has reported the end of rows, so the result
                // always reflects every row of the first result set.
                return uRecords;
            }
        } //end-method: PayerPayeeTrans


        //DL -- PaymentGateway ------------------------

        public async static Task<List<PaymentGateway>> PaymentGateway(string sql)
        {
            // The reader from V goes straight to the PaymentGateway overload, which owns and
            // disposes it.
            System.Data.SqlClient.SqlDataReader rdr = null;
            rdr = await MyCode.Utils.V(sql);

            return DTO.PaymentGateway(rdr);
        } //end-method: PaymentGateway


        /// <summary>
        /// Blocking form. It has no await, and it relies on the overload for disposal, just as the
        /// async form does.
        /// </summary>
        public static List<PaymentGateway> PaymentGateway_X(string sql)
        {
            return DTO.PaymentGateway(MyCode.Utils.W(sql));
        } //end-method: PaymentGateway_X


        /// <summary>
        /// Maps one gateway per row. The three flags IsAccountBased, IsCardBased and IsWallet are
        /// read independently, each through GetDBBool with false. A row may therefore produce any
        /// combination of them, including all three or none.
        /// </summary>
        public static List<PaymentGateway> PaymentGateway(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {

                // A null reader returns null, and an open reader with no rows returns an empty
                // list.
                if (rdr == null) return null;

                List<PaymentGateway> uRecords = new List<PaymentGateway>();

                while (rdr.Read())
                {
                    PaymentGateway newRow = new PaymentGateway
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PaymentGatewayName = Utils.GetDBString(rdr["PaymentGatewayName"], string.Empty),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        IsAccountBased = Utils.GetDBBool(rdr["IsAccountBased"], false),
                        IsCardBased = Utils.GetDBBool(rdr["IsCardBased"], false),
                        IsWallet = Utils.GetDBBool(rdr["IsWallet"], false),
                        IppFundingAccountFK = Utils.GetDBInt32Null(rdr["IppFundingAccountFK"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"], string.Empty),

                    };

                    uRecords.Add(newRow);
                };

                return uRecords;
            }
        } //end-method: PaymentGateway


        //DL -- WsElvedorApi ------------------------

        public async static Task<List<WsElvedorApi>> WsElvedorApi(string sql)
        {
            // The SQL text passes to V as is, and V's result is assigned to the reader before the
            // mapping is delegated.
            System.Data.SqlClient.SqlDataReader rdr = null;
            rdr = await MyCode.Utils.V(sql);

            return DTO.WsElvedorApi(rdr);
        } //end-method: WsElvedorApi


        /// <summary>
        /// This is the blocking form of WsElvedorApi.
        /// </summary>
        public static List<WsElvedorApi> WsElvedorApi_X(string sql)
        {
            // W's reader goes straight into the overload. No using is needed here, because the
            // overload disposes it.
            return DTO.WsElvedorApi(MyCode.Utils.W(sql));
        } //end-method: WsElvedorApi_X


        /// <summary>
        /// Maps one API definition per row: a function name, an endpoint, an HTTP method, three XML
        /// root names, notes and a response endpoint. All of these are read through GetDBString
        /// with string.Empty as the second argument.
        /// </summary>
        public static List<WsElvedorApi> WsElvedorApi(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {

                if (rdr == null) return null;

                List<WsElvedorApi> uRecords = new List<WsElvedorApi>();

                while (rdr.Read())
                {
                    // The endpoint and method strings are copied as read. Nothing here checks that
                    // HttpMethod or HttpEndPoint holds a usable value.
                    WsElvedorApi newRow = new WsElvedorApi
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        FunctionName = Utils.GetDBString(rdr["FunctionName"], string.Empty),
                        HttpEndPoint = Utils.GetDBString(rdr["HttpEndPoint"], string.Empty),
                        HttpMethod = Utils.GetDBString(rdr["HttpMethod"], string.Empty),
                        XmlRoot = Utils.GetDBString(rdr["XmlRoot"], string.Empty),
                        XmlRootUser = Utils.GetDBString(rdr["XmlRootUser"], string.Empty),
                        XmlRootTrans = Utils.GetDBString(rdr["XmlRootTrans"], string.Empty),
                        Notes = Utils.GetDBString(rdr["Notes"], string.Empty),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        HttpResponseEndPoint = Utils.GetDBString(rdr["HttpResponseEndPoint"], string.Empty),

                    };

                    uRecords.Add(newRow);
                };

                // The reader is disposed on this return, and the records stay usable afterwards
                // because they hold copied values.
                return uRecords;
            }
        } //end-method: WsElvedorApi


        //DL -- WsElvedorApiUploadFile ------------------------

        public async static Task<List<WsElvedorApiUploadFile>> WsElvedorApiUploadFile(string sql)
        {
            // The async upload-file reader is passed unchanged to the overload, which owns it from
            // here on.
            System.Data.SqlClient.SqlDataReader rdr = null;
            rdr = await MyCode.Utils.V(sql);

            return DTO.WsElvedorApiUploadFile(rdr);
        } //end-method: WsElvedorApiUploadFile


        /// <summary>
        /// This is the blocking form of WsElvedorApiUploadFile.
        /// </summary>
        public static List<WsElvedorApiUploadFile> WsElvedorApiUploadFile_X(string sql)
        {
            // The blocking form hands W's reader to the same overload, so both forms share one
            // mapping and one disposal rule.
            return DTO.WsElvedorApiUploadFile(MyCode.Utils.W(sql));
        } //end-method: WsElvedorApiUploadFile_X


        /// <summary>
        /// Maps one upload-file record per row. Each record links back to an API definition through
        /// WsElvedorApiFK, which is read as a plain integer.
        /// </summary>
        public static List<WsElvedorApiUploadFile> WsElvedorApiUploadFile(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {

                // A null reader returns null, matching every other reader overload in this class.
                if (rdr == null) return null;

                List<WsElvedorApiUploadFile> uRecords = new List<WsElvedorApiUploadFile>();

                while (rdr.Read())
                {
                    // Password is read like any other string column and kept in the record as
                    // returned by the query. UploadFileResult stays null when the column is null,
                    // while SenderFK and WsElvedorApiFK fall back to 0.
                    WsElvedorApiUploadFile newRow = new WsElvedorApiUploadFile
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsElvedorApiFK = Utils.GetDBInt32(rdr["WsElvedorApiFK"], 0),
                        Filename = Utils.GetDBString(rdr["Filename"], string.Empty),
                        IsBinary = Utils.GetDBBool(rdr["IsBinary"], false),
                        CustomerId = Utils.GetDBString(rdr["CustomerId"], string.Empty),
                        Username = Utils.GetDBString(rdr["Username"], string.Empty),
                        Password = Utils.GetDBString(rdr["Password"], string.Empty),
                        UploadFileResult = Utils.GetDBInt32Null(rdr["UploadFileResult"]),
                        SenderFK = Utils.GetDBInt32(rdr["SenderFK"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], string.Empty),
                        CustomerMandateFK = Utils.GetDBInt32Null(rdr["CustomerMandateFK"]),
                        IppFundingAccountFK = Utils.GetDBInt32Null(rdr["IppFundingAccountFK"]),
                        IceCheckFK = Utils.GetDBInt32Null(rdr["IceCheckFK"]),
                        DateConfirmed = Utils.GetDBDateTimeNull(rdr["DateConfirmed"]),
                        IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]),

                    };

                    uRecords.Add(newRow);
                };

                // The list is complete only when this return is reached. An exception from any row
                // discards the rows gathered so far.
                return uRecords;
            }
        } //end-method: WsElvedorApiUploadFile


        //DL -- WsElvedorApiUploadTrans ------------------------

        public async static Task<List<WsElvedorApiUploadTrans>> WsElvedorApiUploadTrans(string sql)
        {
            // Mirrors the other async methods: the SQL text goes to V unchanged, and only that
            // call is awaited.
            System.Data.SqlClient.SqlDataReader rdr = null;
            // WsElvedorApiUploadTrans(rdr) must accept ownership of this reader and dispose it, as the
            // other mappers in this class do.
            rdr = await MyCode.Utils.V(sql);

            // Whatever the reader overload returns is passed back to the caller unchanged.
            return DTO.WsElvedorApiUploadTrans(rdr);
        } //end-method: WsElvedorApiUploadTrans


        /// <summary>
        /// This is the blocking form of WsElvedorApiUploadTrans. It relies on the same reader overload
        /// as the async method.
        /// </summary>
        public static List<WsElvedorApiUploadTrans> WsElvedorApiUploadTrans_X(string sql)
        {
            // W's reader is passed without a using here, so disposal rests on the reader overload,
            // under the same rule as the async method.
            return DTO.WsElvedorApiUploadTrans(MyCode.Utils.W(sql));
        } //end-method: WsElvedorApiUploadTrans_X


    }
} //end-namespace
