using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;

namespace ErpWeb.Services.Models {
    public static partial class DTO {
        /// <summary>
        /// Only the fetch is awaited. Mapping then runs synchronously on the awaited reader, so a
        /// large result set is read row by row without yielding.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<SelectionRows>> SelectionRows(string sql) { return SelectionRows(await Utils.V(sql)); }
        /// <summary>
        /// Synchronous variant using Utils.W. It shares the same mapper, so both paths give the
        /// same null or empty results.
        /// </summary>
        public static List<SelectionRows> SelectionRows_X(string sql) { return SelectionRows(Utils.W(sql)); }
        /// <summary>
        /// Shared mapper that the async and _X loaders both feed. The using block owns the reader
        /// and disposes it on every exit, including when a cast or column lookup throws partway
        /// through.
        /// </summary>
        public static List<SelectionRows> SelectionRows(SqlDataReader rdr) {
            using (rdr) {
                // A using block over a null reader is legal in C# and skips Dispose, so this check
                // may sit inside it. Callers get null, not an empty list, when no reader came
                // back. A query with zero rows gives an empty list instead.
                if (rdr == null) return null;
                List<SelectionRows> s = new List<SelectionRows>();
                // The reader is forward-only, so each row is read once and the list keeps the
                // result set's order. Looking up a column by name throws if the query did not
                // select it, so every column named below must be in the SELECT, even ones a caller
                // ignores.
                while (rdr.Read()) {
                    // Non-nullable fields fall back to 0, empty string or false when the column is
                    // DBNull, so a null key and a real 0 look the same here. The fields read
                    // through the ...Null helpers keep null, so absence can still be detected
                    // there.
                    SelectionRows ba = new SelectionRows {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ObjectsFK = Utils.GetDBInt32(rdr["ObjectsFK"], 0),
                        Eid = Utils.GetDBInt32(rdr["Eid"], 0),
                        SelectionPurposeFK = Utils.GetDBInt32(rdr["SelectionPurposeFK"], 0),
                        SelectedBy = Utils.GetDBInt32(rdr["SelectedBy"], 0),
                        DateSelected = Utils.GetDBDateTime(rdr["DateSelected"]),
                        ConfirmedBy = Utils.GetDBInt32Null(rdr["ConfirmedBy"]),
                        DateConfirmed = Utils.GetDBDateTimeNull(rdr["DateConfirmed"]),
                        ProcessedBy = Utils.GetDBInt32Null(rdr["ProcessedBy"]),
                        DateProcessed = Utils.GetDBDateTimeNull(rdr["DateProcessed"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        ReplacementFK = Utils.GetDBInt32Null(rdr["ReplacementFK"]), 
                        Notes = Utils.GetDBString(rdr["Notes"], ""), 
                        
                    };
                    s.Add(ba);

                }
                // The list is fully built before the reader is disposed, so callers never hold an
                // open reader or connection through the result.
                return s;
            }
        }
        /// <summary>
        /// Async and sync loaders share the mapper below, so any mapping change applies to both.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<PaymentGatewayRole>> PaymentGatewayRole(string sql) { return PaymentGatewayRole(await Utils.V(sql)); }
        public static List<PaymentGatewayRole> PaymentGatewayRole_X(string sql) { return PaymentGatewayRole(Utils.W(sql)); }
        /// <summary>
        /// Same pattern as SelectionRows: null reader gives null, the reader is disposed on return,
        /// and a DBNull in a required column becomes 0, empty string or false.
        /// </summary>
        public static List<PaymentGatewayRole> PaymentGatewayRole(SqlDataReader rdr) {
            using (rdr) {
                if (rdr == null) return null;
                List<PaymentGatewayRole> s = new List<PaymentGatewayRole>();
                while (rdr.Read()) {
                    // PaymentGatewayFK falls back to 0 when DBNull, so a row with no gateway
                    // cannot be told apart from gateway id 0.
                    PaymentGatewayRole ba = new PaymentGatewayRole {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PaymentGatewayFK = Utils.GetDBInt32(rdr["PaymentGatewayFK"], 0),
                        RoleName = Utils.GetDBString(rdr["RoleName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""), 
                        
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        public static async System.Threading.Tasks.Task<List<WsWrittenApi>> WsWrittenApi(string sql) { return WsWrittenApi(await Utils.V(sql)); }
        public static List<WsWrittenApi> WsWrittenApi_X(string sql) { return WsWrittenApi(Utils.W(sql)); }
        /// <summary>
        /// Same pattern as SelectionRows. All text columns fall back to an empty string, so a
        /// caller cannot tell a DBNull endpoint or XML root from an empty one.
        /// </summary>
        public static List<WsWrittenApi> WsWrittenApi(SqlDataReader rdr) {
            using (rdr) {
                if (rdr == null) return null;
                List<WsWrittenApi> s = new List<WsWrittenApi>();
                while (rdr.Read()) {
                    // This type has no SysRef column, unlike its siblings. Adding one here
                    // requires the query to select it, or the name lookup throws.
                    WsWrittenApi ba = new WsWrittenApi {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        FunctionName = Utils.GetDBString(rdr["FunctionName"], ""),
                        HttpEndPoint = Utils.GetDBString(rdr["HttpEndPoint"], ""),
                        HttpMethod = Utils.GetDBString(rdr["HttpMethod"], ""),
                        XmlRoot = Utils.GetDBString(rdr["XmlRoot"], ""),
                        XmlRootUser = Utils.GetDBString(rdr["XmlRootUser"], ""),
                        XmlRootTrans = Utils.GetDBString(rdr["XmlRootTrans"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        HttpResponseEndPoint = Utils.GetDBString(rdr["HttpResponseEndPoint"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Async and sync loaders share the mapper below, so any mapping change applies to both.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<WsWrittenPayment>> WsWrittenPayment(string sql) { return WsWrittenPayment(await Utils.V(sql)); }
        public static List<WsWrittenPayment> WsWrittenPayment_X(string sql) { return WsWrittenPayment(Utils.W(sql)); }
        /// <summary>
        /// Same pattern as SelectionRows. WsWrittenApiFK and SenderFK are required and default to
        /// 0. The charge, account and gateway links are nullable and stay null when absent.
        /// </summary>
        #if REPEAT // built in DTO.WsElvedorAccountStmtTrans-PhoneLogCall.cs
        public static List<WsWrittenPayment> WsWrittenPayment(SqlDataReader rdr) {
            using (rdr) {
                if (rdr == null) return null;
                List<WsWrittenPayment> s = new List<WsWrittenPayment>();
                while (rdr.Read()) {
                    // The two charges go through GetDBDecimalNull with a 0 argument. What that
                    // helper returns for DBNull is decided inside Utils, not here.
                    WsWrittenPayment ba = new WsWrittenPayment {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsWrittenApiFK = Utils.GetDBInt32(rdr["WsWrittenApiFK"], 0),
                        BatchId = Utils.GetDBString(rdr["BatchId"], ""),
                        CustomerId = Utils.GetDBString(rdr["CustomerId"], ""),
                        SenderFK = Utils.GetDBInt32(rdr["SenderFK"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""), 
                        SelectionPurposeFK = Utils.GetDBInt32Null(rdr["SelectionPurposeFK"]), 
                        ProcessingCharge = Utils.GetDBDecimalNull(rdr["ProcessingCharge"], 0), 
                        ProcessingBankAccountFK = Utils.GetDBInt32Null(rdr["ProcessingBankAccountFK"]), 
                        AggregatorCharge = Utils.GetDBDecimalNull(rdr["AggregatorCharge"], 0), 
                        AggregatorBankAccountFK = Utils.GetDBInt32Null(rdr["AggregatorBankAccountFK"]), 
                        IppFundingAccountFK = Utils.GetDBInt32Null(rdr["IppFundingAccountFK"]), 
                        IceCheckFK = Utils.GetDBInt32Null(rdr["IceCheckFK"]), 
                        IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]), 
                        DateConfirmed = Utils.GetDBDateTimeNull(rdr["DateConfirmed"]), 
                        CustomerMandateFK = Utils.GetDBInt32Null(rdr["CustomerMandateFK"]), 
                        PaymentGatewayFK = Utils.GetDBInt32Null(rdr["PaymentGatewayFK"]), 
                        
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        #endif
        public static async System.Threading.Tasks.Task<List<WsWrittenPaymentTrans>> WsWrittenPaymentTrans(string sql) { return WsWrittenPaymentTrans(await Utils.V(sql)); }
        public static List<WsWrittenPaymentTrans> WsWrittenPaymentTrans_X(string sql) { return WsWrittenPaymentTrans(Utils.W(sql)); }
        /// <summary>
        /// Same pattern as SelectionRows. Each row is one transaction line tied to a
        /// WsWrittenPayment through WsWrittenPaymentFK.
        /// </summary>
        public static List<WsWrittenPaymentTrans> WsWrittenPaymentTrans(SqlDataReader rdr) {
            using (rdr) {
                if (rdr == null) return null;
                List<WsWrittenPaymentTrans> s = new List<WsWrittenPaymentTrans>();
                while (rdr.Read()) {
                    // Amount defaults to 0 on DBNull, so a missing amount reads as a zero payment.
                    // PaymentDate is read with the non-null date helper. LastStatusCheckDate stays
                    // null until set.
                    WsWrittenPaymentTrans ba = new WsWrittenPaymentTrans {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsWrittenPaymentFK = Utils.GetDBInt32(rdr["WsWrittenPaymentFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        PaymentDate = Utils.GetDBDateTime(rdr["PaymentDate"]),
                        Reference = Utils.GetDBString(rdr["Reference"], ""),
                        Remarks = Utils.GetDBString(rdr["Remarks"], ""),
                        BeneficiaryCode = Utils.GetDBString(rdr["BeneficiaryCode"], ""),
                        BeneficiaryName = Utils.GetDBString(rdr["BeneficiaryName"], ""),
                        BeneficiaryAcctNumber = Utils.GetDBString(rdr["BeneficiaryAcctNumber"], ""),
                        BeneficiaryBankCode = Utils.GetDBString(rdr["BeneficiaryBankCode"], ""),
                        ResponseDescription = Utils.GetDBString(rdr["ResponseDescription"], ""),
                        ResponseCode = Utils.GetDBString(rdr["ResponseCode"], ""),
                        BeneficiaryFK = Utils.GetDBInt32(rdr["BeneficiaryFK"], 0),
                        PaymentStatus = Utils.GetDBString(rdr["PaymentStatus"], ""),
                        LastStatusCheckDate = Utils.GetDBDateTimeNull(rdr["LastStatusCheckDate"]),
                        PaymentStatusRef = Utils.GetDBString(rdr["PaymentStatusRef"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""), 
                        SelectionRowsFK = Utils.GetDBInt32Null(rdr["SelectionRowsFK"]), 
                        IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]), 
                        
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        #if REPEAT // built in DTO.PhoneLogCall-CacBodMeetingAttachment.cs
        public static async System.Threading.Tasks.Task<List<PhoneLogCall>> PhoneLogCall(string sql) { return PhoneLogCall(await Utils.V(sql)); }
        #endif
        public static List<PhoneLogCall> PhoneLogCall_X(string sql) { return PhoneLogCall(Utils.W(sql)); }
        /// <summary>
        /// Same pattern as SelectionRows. The phone numbers are read as decimals with 0 as the
        /// DBNull fallback, so an absent number reads as 0.
        /// </summary>
        public static List<PhoneLogCall> PhoneLogCall(SqlDataReader rdr) {
            using (rdr) {
                if (rdr == null) return null;
                List<PhoneLogCall> s = new List<PhoneLogCall>();
                while (rdr.Read()) {
                    // The customer links are nullable, so a call to or from an unknown number
                    // keeps null rather than 0. DateProcessed stays null until the row is
                    // processed.
                    PhoneLogCall ba = new PhoneLogCall {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CallingPhone = Utils.GetDBDecimal(rdr["CallingPhone"], 0),
                        ReceivingPhone = Utils.GetDBDecimal(rdr["ReceivingPhone"], 0),
                        ActionDate = Utils.GetDBDateTime(rdr["ActionDate"]),
                        MessageContent = Utils.GetDBString(rdr["MessageContent"], ""),
                        CallingCustomerFK = Utils.GetDBInt32Null(rdr["CallingCustomerFK"]),
                        ReceivingCustomerFK = Utils.GetDBInt32Null(rdr["ReceivingCustomerFK"]),
                        DateProcessed = Utils.GetDBDateTimeNull(rdr["DateProcessed"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""), 
                        Notes = Utils.GetDBString(rdr["Notes"], ""), 
                        
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        #if REPEAT // built in DTO.PhoneLogCall-CacBodMeetingAttachment.cs
        public static async System.Threading.Tasks.Task<List<PhoneLogSms>> PhoneLogSms(string sql) { return PhoneLogSms(await Utils.V(sql)); }
        #endif
        public static List<PhoneLogSms> PhoneLogSms_X(string sql) { return PhoneLogSms(Utils.W(sql)); }
        /// <summary>
        /// Same pattern as PhoneLogCall, but with SendingPhone and SendingCustomerFK in place of
        /// the calling fields. The columns differ, so a query written for one log cannot be reused
        /// for the other.
        /// </summary>
        public static List<PhoneLogSms> PhoneLogSms(SqlDataReader rdr) {
            using (rdr) {
                if (rdr == null) return null;
                List<PhoneLogSms> s = new List<PhoneLogSms>();
                while (rdr.Read()) {
                    PhoneLogSms ba = new PhoneLogSms {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        SendingPhone = Utils.GetDBDecimal(rdr["SendingPhone"], 0),
                        ReceivingPhone = Utils.GetDBDecimal(rdr["ReceivingPhone"], 0),
                        ActionDate = Utils.GetDBDateTime(rdr["ActionDate"]),
                        MessageContent = Utils.GetDBString(rdr["MessageContent"], ""),
                        SendingCustomerFK = Utils.GetDBInt32Null(rdr["SendingCustomerFK"]),
                        ReceivingCustomerFK = Utils.GetDBInt32Null(rdr["ReceivingCustomerFK"]),
                        DateProcessed = Utils.GetDBDateTimeNull(rdr["DateProcessed"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""), 
                        Notes = Utils.GetDBString(rdr["Notes"], ""), 
                        
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        #if REPEAT // built in DTO.PhoneLogCall-CacBodMeetingAttachment.cs
        public static async System.Threading.Tasks.Task<List<WsSynenexAccountBalance>> WsSynenexAccountBalance(string sql) { return WsSynenexAccountBalance(await Utils.V(sql)); }
        #endif
        public static List<WsSynenexAccountBalance> WsSynenexAccountBalance_X(string sql) { return WsSynenexAccountBalance(Utils.W(sql)); }
        /// <summary>
        /// Same pattern as SelectionRows. WsNibssppApiFK is required and defaults to 0. The channel
        /// code, response date and record count stay null until a response is recorded.
        /// </summary>
        public static List<WsSynenexAccountBalance> WsSynenexAccountBalance(SqlDataReader rdr) {
            using (rdr) {
                if (rdr == null) return null;
                List<WsSynenexAccountBalance> s = new List<WsSynenexAccountBalance>();
                while (rdr.Read()) {
                    // RequestDate uses the non-null date helper, while ResponseDate uses the
                    // nullable one, so an unanswered request keeps a null ResponseDate.
                    WsSynenexAccountBalance ba = new WsSynenexAccountBalance {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsNibssppApiFK = Utils.GetDBInt32(rdr["WsNibssppApiFK"], 0),
                        RequestID = Utils.GetDBString(rdr["RequestID"], ""),
                        Username = Utils.GetDBString(rdr["Username"], ""),
                        RequestDate = Utils.GetDBDateTime(rdr["RequestDate"]),
                        HashedPassword = Utils.GetDBString(rdr["HashedPassword"], ""),
                        WsSynenexChannelCodeFK = Utils.GetDBInt32Null(rdr["WsSynenexChannelCodeFK"]),
                        ResponseCode = Utils.GetDBString(rdr["ResponseCode"], ""),
                        ResponseDate = Utils.GetDBDateTimeNull(rdr["ResponseDate"]),
                        NumberOfRecords = Utils.GetDBInt32Null(rdr["NumberOfRecords"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""), 
                        
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Async loader for balance transaction rows. It awaits the fetch, then hands the reader to
        /// the SqlDataReader overload of the same name.
        /// </summary>
        #if REPEAT // built in DTO.PhoneLogCall-CacBodMeetingAttachment.cs
        public static async System.Threading.Tasks.Task<List<WsSynenexAccountBalanceTrans>> WsSynenexAccountBalanceTrans(string sql) { return WsSynenexAccountBalanceTrans(await Utils.V(sql)); }
        #endif
        /// <summary>
        /// Synchronous variant through Utils.W, feeding the same overload as the async loader.
        /// </summary>
        public static List<WsSynenexAccountBalanceTrans> WsSynenexAccountBalanceTrans_X(string sql) { return WsSynenexAccountBalanceTrans(Utils.W(sql)); }
    }
}
