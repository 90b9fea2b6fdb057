/*
 * Maps SQL query results into typed lists for nine record types, one region per type, all as
 * overloads on the partial static DTO class. Each region has the same three parts: an awaitable
 * string overload gets a reader from Utils.V, a synchronous _X overload gets one from Utils.W, and
 * both hand that reader to a reader overload that builds one object per row. The reader overload
 * takes ownership of the reader and disposes it before returning. Columns are looked up by name,
 * so the SQL passed in must select every column the matching mapper reads.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{ 
	public static partial class DTO
	{
        #region MobileApp
        /// <summary>
        /// Only fetching the reader is awaited here. The row loop in the reader overload then runs
        /// on the continuation with synchronous Read calls, so a large result set is still read in
        /// a blocking way.
        /// </summary>
        public static async Task<List<MobileApp>> MobileApp(string sql)
        {
            // Utils.V must yield a SqlDataReader for this call to bind to the reader overload
            // rather than back to this string overload. That reader is closed before this method's
            // task completes.
            return MobileApp(await Utils.V(sql));
        }
        /// <summary>
        /// Synchronous counterpart of the method above, for callers that cannot await. It differs
        /// only in taking the reader from Utils.W, and it returns the same null-or-list result.
        /// </summary>
        public static List<MobileApp> MobileApp_X(string sql)
        {
            return MobileApp(Utils.W(sql));
        }
        /// <summary>
        /// Reads the reader to the end and returns a new list. A null reader gives null, while a
        /// reader with no rows gives an empty list, so callers have to handle both outcomes
        /// separately.
        /// </summary>
        public static List<MobileApp> MobileApp(SqlDataReader rdr)
        {
            // Disposing at the end of the block closes the reader even if a column lookup throws
            // partway through. A C# using statement accepts a null resource and simply skips
            // disposal, which is why the null test can sit inside the block.
            using (rdr)			
            {				
				// Returning null rather than an empty list lets a caller tell a missing reader
				// apart from a query that matched no rows.
				if (rdr == null) return null;				
                List<MobileApp> s = new List<MobileApp>();
                // Only the first result set is consumed. Read advances one row per call and
                // returns false after the last one, so a query returning three rows gives three
                // objects in the query's row order.
                while (rdr.Read())
                {
                    // rdr[name] throws IndexOutOfRangeException when the query did not select that
                    // column. A SELECT that omits any of these fourteen names therefore fails the
                    // whole call instead of leaving one property at its default.
                    MobileApp ba = new MobileApp
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        MobileAppName = Utils.GetDBString(rdr["MobileAppName"], ""),
                        OsVersion = Utils.GetDBString(rdr["OsVersion"], ""),
                        AppVersion = Utils.GetDBString(rdr["AppVersion"], ""),
                        ReleaseDate = Utils.GetDBDateTimeNull(rdr["ReleaseDate"]),
                        ReleaseNotes = Utils.GetDBString(rdr["ReleaseNotes"], ""),
                        UrlMarket = Utils.GetDBString(rdr["UrlMarket"], ""),
                        UrlSite = Utils.GetDBString(rdr["UrlSite"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    s.Add(ba);
                }
                // The return sits inside the using block, but disposal still runs before control
                // leaves. The caller gets fully built objects and a reader that is already closed.
                return s;
			}	

        }
        #endregion

        #region UserDeviceApp
        /// <summary>
        /// Same pattern as the MobileApp region, applied to UserDeviceApp rows. The awaited reader
        /// is passed straight to the mapper below.
        /// </summary>
        public static async Task<List<UserDeviceApp>> UserDeviceApp(string sql)
        {
            return UserDeviceApp(await Utils.V(sql));
        }
        /// <summary>
        /// Blocking variant that takes the reader from Utils.W instead of awaiting Utils.V.
        /// </summary>
        public static List<UserDeviceApp> UserDeviceApp_X(string sql)
        {
            return UserDeviceApp(Utils.W(sql));
        }
        /// <summary>
        /// Maps eleven named columns per row. The two foreign-key columns go through GetDBInt32
        /// with a 0 argument, the same call used for EntryID, whereas CreatedBy and UpdatedBy use
        /// the Null-suffixed helper.
        /// </summary>
        public static List<UserDeviceApp> UserDeviceApp(SqlDataReader rdr)
        {
            using (rdr)			
            {				
				// A null reader returns here before any list is allocated.
				if (rdr == null) return null;				
                List<UserDeviceApp> s = new List<UserDeviceApp>();
                while (rdr.Read())
                {
                    // SysRef is read here but not in the MobileApp mapper, so the query feeding
                    // this overload needs that extra column.
                    UserDeviceApp ba = new UserDeviceApp
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        UserDeviceFK = Utils.GetDBInt32(rdr["UserDeviceFK"], 0),
                        MobileAppFK = Utils.GetDBInt32(rdr["MobileAppFK"], 0),
                        InstalledAppVersion = Utils.GetDBString(rdr["InstalledAppVersion"], ""),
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
        #endregion

        #region WsRmtFirsPmtHdr
        /// <summary>
        /// Awaitable entry point for WsRmtFirsPmtHdr rows; it follows the same reader hand-off as
        /// the other regions.
        /// </summary>
        public static async Task<List<WsRmtFirsPmtHdr>> WsRmtFirsPmtHdr(string sql)
        {
            return WsRmtFirsPmtHdr(await Utils.V(sql));
        }
        public static List<WsRmtFirsPmtHdr> WsRmtFirsPmtHdr_X(string sql)
        {
            return WsRmtFirsPmtHdr(Utils.W(sql));
        }
        /// <summary>
        /// Builds each object from nineteen named columns. Any query for this type must select all
        /// of them, including the four nullable foreign keys at the end.
        /// </summary>
        public static List<WsRmtFirsPmtHdr> WsRmtFirsPmtHdr(SqlDataReader rdr)
        {
            using (rdr)			
            {				
				if (rdr == null) return null;				
                List<WsRmtFirsPmtHdr> s = new List<WsRmtFirsPmtHdr>();
                while (rdr.Read())
                {
                    // REQUEST_TS and REQUEST_HASH are copied as plain strings, so any parsing or
                    // checking of them is done by whoever consumes these objects. IcePaymentFK,
                    // DateConfirmed, CustomerMandateFK and IppFundingAccountFK use the
                    // Null-suffixed helpers.
                    WsRmtFirsPmtHdr ba = new WsRmtFirsPmtHdr
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsRmtGatewayFunctionsFK = Utils.GetDBInt32(rdr["WsRmtGatewayFunctionsFK"], 0),
                        REQUEST_ID = Utils.GetDBString(rdr["REQUEST_ID"], ""),
                        REQUEST_TS = Utils.GetDBString(rdr["REQUEST_TS"], ""),
                        REQUEST_HASH = Utils.GetDBString(rdr["REQUEST_HASH"], ""),
                        SenderName = Utils.GetDBString(rdr["SenderName"], ""),
                        SenderId = Utils.GetDBString(rdr["SenderId"], ""),
                        SenderFK = Utils.GetDBInt32(rdr["SenderFK"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]),
                        DateConfirmed = Utils.GetDBDateTimeNull(rdr["DateConfirmed"]),
                        CustomerMandateFK = Utils.GetDBInt32Null(rdr["CustomerMandateFK"]),
                        IppFundingAccountFK = Utils.GetDBInt32Null(rdr["IppFundingAccountFK"]),
                    };
                    s.Add(ba);
                }
                return s;
			}	

        }
        #endregion

        #region WsRmtFirsPmtIn
        /// <summary>
        /// Awaitable entry point for WsRmtFirsPmtIn rows.
        /// </summary>
        public static async Task<List<WsRmtFirsPmtIn>> WsRmtFirsPmtIn(string sql)
        {
            return WsRmtFirsPmtIn(await Utils.V(sql));
        }
        public static List<WsRmtFirsPmtIn> WsRmtFirsPmtIn_X(string sql)
        {
            return WsRmtFirsPmtIn(Utils.W(sql));
        }
        /// <summary>
        /// This mapper reads twenty-six columns, the widest set in this file. A query that leaves
        /// out any one of them makes the call throw on the first row.
        /// </summary>
        public static List<WsRmtFirsPmtIn> WsRmtFirsPmtIn(SqlDataReader rdr)
        {
            using (rdr)			
            {				
				if (rdr == null) return null;				
                List<WsRmtFirsPmtIn> s = new List<WsRmtFirsPmtIn>();
                while (rdr.Read())
                {
                    // WsRmtFirsPmtHdrFK is copied as a plain integer that links a row to a header
                    // from the region above. The mapper does not join the two or check that link,
                    // and StatusCode and status are read as two separate columns.
                    WsRmtFirsPmtIn ba = new WsRmtFirsPmtIn
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsRmtFirsPmtHdrFK = Utils.GetDBInt32(rdr["WsRmtFirsPmtHdrFK"], 0),
                        MerchantId = Utils.GetDBString(rdr["MerchantId"], ""),
                        ServiceTypeId = Utils.GetDBString(rdr["ServiceTypeId"], ""),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0M),
                        OrderId = Utils.GetDBString(rdr["OrderId"], ""),
                        PayerName = Utils.GetDBString(rdr["PayerName"], ""),
                        PayerEmail = Utils.GetDBString(rdr["PayerEmail"], ""),
                        PayerPhone = Utils.GetDBDecimal(rdr["PayerPhone"], 0M),
                        Description = Utils.GetDBString(rdr["Description"], ""),
                        Tin = Utils.GetDBDecimal(rdr["Tin"], 0M),
                        TaxPeriod = Utils.GetDBDateTimeNull(rdr["TaxPeriod"]),
                        ContractDate = Utils.GetDBDateTimeNull(rdr["ContractDate"]),
                        StatusCode = Utils.GetDBString(rdr["StatusCode"], ""),
                        RRR = Utils.GetDBString(rdr["RRR"], ""),
                        status = Utils.GetDBString(rdr["status"], ""),
                        PaymentRef = Utils.GetDBString(rdr["PaymentRef"], ""),
                        NotificationRef = Utils.GetDBString(rdr["NotificationRef"], ""),
                        CustomerBankAccountFK = Utils.GetDBInt32(rdr["CustomerBankAccountFK"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    // Rows are added in reader order. Any pairing with header rows has to be done
                    // by the caller, matching WsRmtFirsPmtHdrFK against the headers' EntryID
                    // values.
                    s.Add(ba);
                }
                return s;
			}	

        }
        #endregion

        #region PropertyOwnershipChange
        /// <summary>
        /// Awaitable entry point for PropertyOwnershipChange rows.
        /// </summary>
        public static async Task<List<PropertyOwnershipChange>> PropertyOwnershipChange(string sql)
        {
            return PropertyOwnershipChange(await Utils.V(sql));
        }
        public static List<PropertyOwnershipChange> PropertyOwnershipChange_X(string sql)
        {
            return PropertyOwnershipChange(Utils.W(sql));
        }
        /// <summary>
        /// Reads seventeen columns per row. The blank line after the null check has no effect on
        /// behaviour.
        /// </summary>
        public static List<PropertyOwnershipChange> PropertyOwnershipChange(SqlDataReader rdr)
        {
            using (rdr)			
            {				
				if (rdr == null) return null;				
				
                List<PropertyOwnershipChange> s = new List<PropertyOwnershipChange>();
                while (rdr.Read())
                {
                    // TransferDate and DateSubmitted go through GetDBDateTime, which takes no
                    // fallback argument, while DateCompleted uses GetDBDateTimeNull. The date
                    // columns are therefore read by two different helpers.
                    PropertyOwnershipChange ba = new PropertyOwnershipChange
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PropertyFK = Utils.GetDBInt32(rdr["PropertyFK"],0),
                        TransferDate = Utils.GetDBDateTime(rdr["TransferDate"]),
                        DateSubmitted = Utils.GetDBDateTime(rdr["DateSubmitted"]),
                        DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
                        Notes = Utils.GetDBString(rdr["Notes"],""), 
						BillDetailsFK  = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
						Applicant  = Utils.GetDBInt32(rdr["Applicant"],0),
                        CreatedBy  = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn  = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy  = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn  =  Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
                        IsDeleted       = Utils.GetDBBool(rdr["IsDeleted"],false),
                        SysRowVersion   = Utils.GetDBInt64(rdr["SysRowVersion"],0),
                        SysRef        = Utils.GetDBString(rdr["SysRef"],""),
                        ConsiderationAmount = Utils.GetDBDecimalNull(rdr["ConsiderationAmount"], 0M),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                    };
                    // Each object is complete when it is added. Nothing else refers to the reader
                    // after the loop ends.
                    s.Add(ba);
                }
                return s;
			}	

        }
        #endregion

        #region PropertyOwnershipChangeAttachment
        /// <summary>
        /// Awaitable entry point for PropertyOwnershipChangeAttachment rows.
        /// </summary>
        public static async Task<List<PropertyOwnershipChangeAttachment>> PropertyOwnershipChangeAttachment(string sql)
        {
            return PropertyOwnershipChangeAttachment(await Utils.V(sql));
        }
        public static List<PropertyOwnershipChangeAttachment> PropertyOwnershipChangeAttachment_X(string sql)
        {
            return PropertyOwnershipChangeAttachment(Utils.W(sql));
        }
        /// <summary>
        /// Maps fourteen columns per row. The reader is disposed when the block exits, whether the
        /// loop finishes or a lookup throws.
        /// </summary>
        public static List<PropertyOwnershipChangeAttachment> PropertyOwnershipChangeAttachment(SqlDataReader rdr)
        {
            using (rdr)			
            {				
				if (rdr == null) return null;				
				
				
                List<PropertyOwnershipChangeAttachment> s = new List<PropertyOwnershipChangeAttachment>();
                while (rdr.Read())
                {
                    // PropertyOwnershipChangeFK is copied as an integer only. Grouping attachments
                    // under their change record, or loading the file itself, is left to the
                    // caller, since only Filename, FileSize and MimeType are read here.
                    PropertyOwnershipChangeAttachment ba = new PropertyOwnershipChangeAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PropertyOwnershipChangeFK = Utils.GetDBInt32(rdr["PropertyOwnershipChangeFK"],0),
                        Filename = Utils.GetDBString(rdr["Filename"],""), 
                        FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = Utils.GetDBString(rdr["MimeType"],""), 
                        Notes = Utils.GetDBString(rdr["Notes"],""), 
						AttachmentType  = Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy  = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn  = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy  = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn  =  Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
                        IsDeleted       = Utils.GetDBBool(rdr["IsDeleted"],false),
                        SysRowVersion   = Utils.GetDBInt64(rdr["SysRowVersion"],0),
                        SysRef        = Utils.GetDBString(rdr["SysRef"],""),
                    };
                    s.Add(ba);
                }
                return s;
			}	

        }
        #endregion

        #region PropertyOwnershipChangeAttachmentType
        /// <summary>
        /// Awaitable entry point for PropertyOwnershipChangeAttachmentType rows.
        /// </summary>
        public static async Task<List<PropertyOwnershipChangeAttachmentType>> PropertyOwnershipChangeAttachmentType(string sql)
        {
            return PropertyOwnershipChangeAttachmentType(await Utils.V(sql));
        }
        public static List<PropertyOwnershipChangeAttachmentType> PropertyOwnershipChangeAttachmentType_X(string sql)
        {
            return PropertyOwnershipChangeAttachmentType(Utils.W(sql));
        }
        /// <summary>
        /// Reads nine columns and, unlike most mappers here, no SysRef, so the query for this type
        /// need not select it.
        /// </summary>
        public static List<PropertyOwnershipChangeAttachmentType> PropertyOwnershipChangeAttachmentType(SqlDataReader rdr)
        {
            using (rdr)			
            {				
				if (rdr == null) return null;				
                List<PropertyOwnershipChangeAttachmentType> s = new List<PropertyOwnershipChangeAttachmentType>();
                while (rdr.Read())
                {
                    // IsRequired goes through GetDBBool with false as its second argument, the
                    // same call used for IsDeleted.
                    PropertyOwnershipChangeAttachmentType ba = new PropertyOwnershipChangeAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PropertyOwnershipChangeAttachmentTypeName = Utils.GetDBString(rdr["PropertyOwnershipChangeAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"],false),
                        CreatedBy  = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn  = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy  = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn  =  Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
                        IsDeleted       = Utils.GetDBBool(rdr["IsDeleted"],false),
                        SysRowVersion   = Utils.GetDBInt64(rdr["SysRowVersion"],0),
                    };
                    s.Add(ba);
                }
                return s;
			}	

        }
        #endregion

        #region PropertyOwnershipChangeProcessing
        /// <summary>
        /// Awaitable entry point for PropertyOwnershipChangeProcessing rows.
        /// </summary>
        public static async Task<List<PropertyOwnershipChangeProcessing>> PropertyOwnershipChangeProcessing(string sql)
        {
            return PropertyOwnershipChangeProcessing(await Utils.V(sql));
        }
        public static List<PropertyOwnershipChangeProcessing> PropertyOwnershipChangeProcessing_X(string sql)
        {
            return PropertyOwnershipChangeProcessing(Utils.W(sql));
        }
        /// <summary>
        /// Maps fourteen columns per row. Each row carries both the change it belongs to and the
        /// processing action applied to it.
        /// </summary>
        public static List<PropertyOwnershipChangeProcessing> PropertyOwnershipChangeProcessing(SqlDataReader rdr)
        {
            using (rdr)			
            {				
				if (rdr == null) return null;				
				
                List<PropertyOwnershipChangeProcessing> s = new List<PropertyOwnershipChangeProcessing>();
                while (rdr.Read())
                {
                    // DateStarted is read with GetDBDateTime and DateCompleted with the
                    // Null-suffixed helper, the same split used for the change record's dates.
                    // ActionBy goes through GetDBInt32 with a 0 argument.
                    PropertyOwnershipChangeProcessing ba = new PropertyOwnershipChangeProcessing
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PropertyOwnershipChangeFK = Utils.GetDBInt32(rdr["PropertyOwnershipChangeFK"],0),
                        PropertyOwnershipChangeProcessingActionFK = Utils.GetDBInt32(rdr["PropertyOwnershipChangeProcessingActionFK"],0),
						ActionBy  = Utils.GetDBInt32(rdr["ActionBy"],0),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
                        Notes = Utils.GetDBString(rdr["Notes"],""), 
                        CreatedBy  = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn  = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy  = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn  =  Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
                        IsDeleted       = Utils.GetDBBool(rdr["IsDeleted"],false),
                        SysRowVersion   = Utils.GetDBInt64(rdr["SysRowVersion"],0),
                        SysRef        = Utils.GetDBString(rdr["SysRef"],""),
                    };
                    s.Add(ba);
                }
                return s;
			}	

        }
        #endregion

        #region PropertyOwnershipChangeProcessingAction
        /// <summary>
        /// Awaitable entry point for PropertyOwnershipChangeProcessingAction rows.
        /// </summary>
        public static async Task<List<PropertyOwnershipChangeProcessingAction>> PropertyOwnershipChangeProcessingAction(string sql)
        {
            return PropertyOwnershipChangeProcessingAction(await Utils.V(sql));
        }
        public static List<PropertyOwnershipChangeProcessingAction> PropertyOwnershipChangeProcessingAction_X(string sql)
        {
            return PropertyOwnershipChangeProcessingAction(Utils.W(sql));
        }
        /// <summary>
        /// Maps sixteen columns per row into action definitions. Callers receive them in query
        /// order, not in any order the mapper imposes.
        /// </summary>
        public static List<PropertyOwnershipChangeProcessingAction> PropertyOwnershipChangeProcessingAction(SqlDataReader rdr)
        {
            using (rdr)			
            {				
				if (rdr == null) return null;				
				
				
                List<PropertyOwnershipChangeProcessingAction> s = new List<PropertyOwnershipChangeProcessingAction>();
                while (rdr.Read())
                {
                    // ParentFK uses GetDBInt32Null while ProcessingActionFK uses GetDBInt32 with
                    // 0. SortOrder is copied as a string, so any ordering by it follows string
                    // rules rather than numeric ones.
                    PropertyOwnershipChangeProcessingAction ba = new PropertyOwnershipChangeProcessingAction
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ProcessingActionFK = Utils.GetDBInt32(rdr["ProcessingActionFK"],0),
						ParentFK  = Utils.GetDBInt32Null(rdr["ParentFK"]),
						ActionBy  = Utils.GetDBInt32(rdr["ActionBy"],0),
                        ActionRequired = Utils.GetDBString(rdr["ActionRequired"],""), 
                        ExpectedDuration = Utils.GetDBInt32(rdr["ExpectedDuration"],0),
                        DurationUnit = Utils.GetDBInt32(rdr["DurationUnit"],0),
                        SortOrder = Utils.GetDBString(rdr["SortOrder"],""), 
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"],false),
                        CreatedBy  = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn  = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy  = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn  =  Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
                        IsDeleted       = Utils.GetDBBool(rdr["IsDeleted"],false),
                        SysRowVersion   = Utils.GetDBInt64(rdr["SysRowVersion"],0),
                        SysRef        = Utils.GetDBString(rdr["SysRef"],""),
                    };
                    s.Add(ba);
                }
                // The completed list is returned after every row has been read. An empty result
                // still gives a non-null list.
                return s;
			}	

        }
        #endregion


    }
}
