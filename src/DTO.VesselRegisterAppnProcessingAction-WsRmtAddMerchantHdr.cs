using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    public static partial class DTO {
        /// <summary>
        /// Strongly type an SqlDataReader as a List of 'VesselRegisterAppnProcessingAction'
        /// Assumes the datareader will have the same fields as the class 'VesselRegisterAppnProcessingAction'.
        /// </summary>
        public static List<VesselRegisterAppnProcessingAction> VesselRegisterAppnProcessingAction(SqlDataReader rdr) {
            // The using block disposes the reader on every exit, including the early null return,
            // a normal return and any exception thrown while mapping a row. Callers must not use
            // the reader after passing it in. A using statement accepts a null reference and
            // simply skips Dispose, so the null check can sit inside it.
            using (rdr) {
                // A null reader gives a null result, not an empty list. An empty result set gives
                // an empty list, so callers can tell "no reader" from "no rows".
                if (rdr==null) return(null);
                // The list is only returned once every row has mapped. If any row throws, the
                // caller gets the exception and no partial list.
                List<VesselRegisterAppnProcessingAction> l = new List<VesselRegisterAppnProcessingAction>();
            
                // Rows are read one at a time and appended in reader order, so the list keeps
                // whatever ORDER BY the query used. Read is synchronous even when this is reached
                // from the async wrapper.
                while (rdr.Read()) {
                    // Each indexer lookup by name throws if that column is absent from the result
                    // set. The query must return every column named here, including those that
                    // have defaults. Extra columns are ignored. The non-nullable helpers fold a
                    // database NULL into the given default (0, "" or false), so a NULL and a real
                    // zero, empty string or false look the same afterwards. The Null variants keep
                    // NULL as null.
                    VesselRegisterAppnProcessingAction c = new VesselRegisterAppnProcessingAction {
                        EntryID       		= Utils.GetDBInt32(rdr["EntryID"]                    , 0),
                        ProcessingActionFK 	= Utils.GetDBInt32(rdr["ProcessingActionFK"]        , 0),
                        ParentFK      		= Utils.GetDBInt32Null(rdr["ParentFK"]),
                        ActionBy      		= Utils.GetDBInt32(rdr["ActionBy"]                  , 0),
                        ActionRequired      = Utils.GetDBString(rdr["ActionRequired"]           , ""),
                        ExpectedDuration    = Utils.GetDBInt32(rdr["ExpectedDuration"]          , 0),
                        DurationUnit        = Utils.GetDBInt32(rdr["DurationUnit"]              , 0),
                        SortOrder      		= Utils.GetDBString(rdr["SortOrder"]                , ""),
                        IsRequired     		= Utils.GetDBBool(rdr["IsRequired"]                 , false),
                        CreatedBy      		= Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn      		= Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy      		= Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn      		= Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted           = Utils.GetDBBool(rdr["IsDeleted"]                  , false),
                        SysRowVersion       = Utils.GetDBInt64(rdr["SysRowVersion"]             , 0),
                        SysRef         		= Utils.GetDBString(rdr["SysRef"]                   , ""),
                    } ;
                    // Appending after the whole initializer runs means a row that fails part way
                    // is never added.
                    l.Add(c);
                }
                // Returning from inside the using block still disposes the reader before the
                // caller sees the list.
                return(l);
            }
        }
        /// <summary>
        /// Strongly type an SqlDataReader as a List of 'VesselRegisterAppnProcessingException'
        /// Assumes the datareader will have the same fields as the class 'VesselRegisterAppnProcessingException'.
        /// </summary>
        #if REPEAT // built in DTO.VesselRegister-WsRmtAddMerchantIn.cs
        public async static Task<List<VesselRegisterAppnProcessingException>>VesselRegisterAppnProcessingException(string sql) {
            // Task.Run moves the Utils.W call onto a thread-pool thread so the caller is not
            // blocked while it runs. Mapping the rows happens after the await, on the
            // continuation, and reads synchronously. A null from Utils.W yields a null list
            // through the reader overload.
            return(VesselRegisterAppnProcessingException(await Task.Run(() => Utils.W(sql))));
        }
        #endif
        /// <summary>
        /// Synchronous version of VesselRegisterAppnProcessingException(string sql)
        /// </summary>
        public static List<VesselRegisterAppnProcessingException>VesselRegisterAppnProcessingException_X(string sql) {
            // This is the same path as the async overload without Task.Run. It blocks the calling
            // thread for the call and for reading every row.
            return(VesselRegisterAppnProcessingException(Utils.W(sql)));
        }

        /// <summary>
        /// Strongly type an SqlDataReader as a List of 'VesselRegisterAppnProcessingException'
        /// Assumes the datareader will have the same fields as the class 'VesselRegisterAppnProcessingException'.
        /// </summary>
        public static List<VesselRegisterAppnProcessingException> VesselRegisterAppnProcessingException(SqlDataReader rdr) {
            // As with every mapper here, the reader is owned and disposed by this method, on
            // success, on the null return and on exceptions.
            using (rdr) {
                // A null reader returns null. A reader with no rows returns an empty list.
                if (rdr==null) return(null);
                List<VesselRegisterAppnProcessingException> l = new List<VesselRegisterAppnProcessingException>();
            
                while (rdr.Read()) {
                    // DateRaised uses the non-nullable date helper with no default argument,
                    // unlike every other date column in this file. The query must supply it, and
                    // how a NULL there is handled rests with that helper. DateResolved stays
                    // nullable, so an unresolved row keeps null rather than a placeholder date.
                    VesselRegisterAppnProcessingException c = new VesselRegisterAppnProcessingException {
                        EntryID       		= Utils.GetDBInt32(rdr["EntryID"]                    , 0),
                        VesselRegisterAppnFK 	= Utils.GetDBInt32(rdr["VesselRegisterAppnFK"]      , 0),
                        ExceptionTypeFK     = Utils.GetDBInt32(rdr["ExceptionTypeFK"]           , 0),
                        DateRaised     		= Utils.GetDBDateTime(rdr["DateRaised"]),
                        DateResolved   		= Utils.GetDBDateTimeNull(rdr["DateResolved"]),
                        ExceptionNotes      = Utils.GetDBString(rdr["ExceptionNotes"]           , ""),
                        ResolutionNotes     = Utils.GetDBString(rdr["ResolutionNotes"]          , ""),
                        CreatedBy      		= Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn      		= Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy      		= Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn      		= Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted           = Utils.GetDBBool(rdr["IsDeleted"]                  , false),
                        SysRowVersion       = Utils.GetDBInt64(rdr["SysRowVersion"]             , 0),
                        SysRef         		= Utils.GetDBString(rdr["SysRef"]                   , ""),
                    } ;
                    // A row is added only after all of its columns have mapped.
                    l.Add(c);
                }
                return(l);
            }
        }
        /// <summary>
        /// Strongly type an SqlDataReader as a List of 'VesselRegisterAttachment'
        /// Assumes the datareader will have the same fields as the class 'VesselRegisterAttachment'.
        /// </summary>
        #if REPEAT // built in DTO.VesselRegister-WsRmtAddMerchantIn.cs
        public async static Task<List<VesselRegisterAttachment>>VesselRegisterAttachment(string sql) {
            // The query runs on a thread-pool thread via Task.Run. The rows are mapped after the
            // await.
            return(VesselRegisterAttachment(await Task.Run(() => Utils.W(sql))));
        }
        #endif
        /// <summary>
        /// Synchronous version of VesselRegisterAttachment(string sql)
        /// </summary>
        public static List<VesselRegisterAttachment>VesselRegisterAttachment_X(string sql) {
            // This is the blocking counterpart of the async overload and shares the same reader
            // mapping.
            return(VesselRegisterAttachment(Utils.W(sql)));
        }

        /// <summary>
        /// Strongly type an SqlDataReader as a List of 'VesselRegisterAttachment'
        /// Assumes the datareader will have the same fields as the class 'VesselRegisterAttachment'.
        /// </summary>
        public static List<VesselRegisterAttachment> VesselRegisterAttachment(SqlDataReader rdr) {
            // The reader is disposed here whatever the outcome, so pass a reader that is used for
            // nothing else.
            using (rdr) {
                if (rdr==null) return(null);
                List<VesselRegisterAttachment> l = new List<VesselRegisterAttachment>();
            
                while (rdr.Read()) {
                    // FileSize and AttachmentType are nullable, so a missing size or type stays
                    // null. Filename and MimeType fall back to "" when NULL, so an empty value
                    // cannot be told apart from a NULL.
                    VesselRegisterAttachment c = new VesselRegisterAttachment {
                        EntryID       		= Utils.GetDBInt32(rdr["EntryID"]                    , 0),
                        VesselRegisterFK 	= Utils.GetDBInt32(rdr["VesselRegisterFK"]          , 0),
                        Filename       		= Utils.GetDBString(rdr["Filename"]                 , ""),
                        FileSize       		= Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType       		= Utils.GetDBString(rdr["MimeType"]                 , ""),
                        Notes          		= Utils.GetDBString(rdr["Notes"]                    , ""),
                        AttachmentType 		= Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy      		= Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn      		= Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy      		= Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn      		= Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted           = Utils.GetDBBool(rdr["IsDeleted"]                  , false),
                        SysRowVersion       = Utils.GetDBInt64(rdr["SysRowVersion"]             , 0),
                        SysRef         		= Utils.GetDBString(rdr["SysRef"]                   , ""),
                    } ;
                    // Appended in reader order.
                    l.Add(c);
                }
                return(l);
            }
        }
        /// <summary>
        /// Strongly type an SqlDataReader as a List of 'VesselRegisterAttachmentType'
        /// Assumes the datareader will have the same fields as the class 'VesselRegisterAttachmentType'.
        /// </summary>
        #if REPEAT // built in DTO.VesselRegister-WsRmtAddMerchantIn.cs
        public async static Task<List<VesselRegisterAttachmentType>>VesselRegisterAttachmentType(string sql) {
            // Task.Run keeps the Utils.W call off the caller's thread. The mapping runs after the
            // await.
            return(VesselRegisterAttachmentType(await Task.Run(() => Utils.W(sql))));
        }
        #endif
        /// <summary>
        /// Synchronous version of VesselRegisterAttachmentType(string sql)
        /// </summary>
        public static List<VesselRegisterAttachmentType>VesselRegisterAttachmentType_X(string sql) {
            // Blocking version that returns the same list shape as the async overload.
            return(VesselRegisterAttachmentType(Utils.W(sql)));
        }

        /// <summary>
        /// Strongly type an SqlDataReader as a List of 'VesselRegisterAttachmentType'
        /// Assumes the datareader will have the same fields as the class 'VesselRegisterAttachmentType'.
        /// </summary>
        public static List<VesselRegisterAttachmentType> VesselRegisterAttachmentType(SqlDataReader rdr) {
            // This mapper reads no SysRef column, so the query for this type need not return one.
            // Every other name below must be present.
            using (rdr) {
                if (rdr==null) return(null);
                List<VesselRegisterAttachmentType> l = new List<VesselRegisterAttachmentType>();
            
                while (rdr.Read()) {
                    // IsRequired reads NULL as false, so a row with no value is treated as not
                    // required.
                    VesselRegisterAttachmentType c = new VesselRegisterAttachmentType {
                        EntryID       		= Utils.GetDBInt32(rdr["EntryID"]                    , 0),
                        VesselRegisterAttachmentTypeName = Utils.GetDBString(rdr["VesselRegisterAttachmentTypeName"], ""),
                        IsRequired          = Utils.GetDBBool(rdr["IsRequired"]                 , false),
                        CreatedBy      		= Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn      		= Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy      		= Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn      		= Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted           = Utils.GetDBBool(rdr["IsDeleted"]                  , false),
                        SysRowVersion       = Utils.GetDBInt64(rdr["SysRowVersion"]             , 0),
                    } ;
                    l.Add(c);
                }
                // The list is empty, not null, when the query matched no rows.
                return(l);
            }
        }
        /// <summary>
        /// Strongly type an SqlDataReader as a List of 'VesselRegistry'
        /// Assumes the datareader will have the same fields as the class 'VesselRegistry'.
        /// </summary>
        #if REPEAT // built in DTO.VesselRegister-WsRmtAddMerchantIn.cs
        public async static Task<List<VesselRegistry>>VesselRegistry(string sql) {
            // The query runs on the thread pool. The reader mapping follows the await.
            return(VesselRegistry(await Task.Run(() => Utils.W(sql))));
        }
        #endif
        /// <summary>
        /// Synchronous version of VesselRegistry(string sql)
        /// </summary>
        public static List<VesselRegistry>VesselRegistry_X(string sql) {
            // Blocking counterpart of the async overload.
            return(VesselRegistry(Utils.W(sql)));
        }

        /// <summary>
        /// Strongly type an SqlDataReader as a List of 'VesselRegistry'
        /// Assumes the datareader will have the same fields as the class 'VesselRegistry'.
        /// </summary>
        public static List<VesselRegistry> VesselRegistry(SqlDataReader rdr) {
            // The reader is always disposed here. Like the attachment-type mapper, this reads no
            // SysRef column.
            using (rdr) {
                if (rdr==null) return(null);
                List<VesselRegistry> l = new List<VesselRegistry>();
            
                while (rdr.Read()) {
                    // The name NULL becomes "". SysRowVersion NULL becomes 0, so 0 cannot mark a
                    // real version distinct from a missing one.
                    VesselRegistry c = new VesselRegistry {
                        EntryID       		= Utils.GetDBInt32(rdr["EntryID"]                    , 0),
                        VesselRegistryName 	= Utils.GetDBString(rdr["VesselRegistryName"]       , ""),
                        CreatedBy      		= Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn      		= Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy      		= Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn      		= Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted           = Utils.GetDBBool(rdr["IsDeleted"]                  , false),
                        SysRowVersion       = Utils.GetDBInt64(rdr["SysRowVersion"]             , 0),
                    } ;
                    l.Add(c);
                }
                // Rows are returned in the order the query produced them.
                return(l);
            }
        }
        /// <summary>
        /// Strongly type an SqlDataReader as a List of 'VesselType'
        /// Assumes the datareader will have the same fields as the class 'VesselType'.
        /// </summary>
        #if REPEAT // built in DTO.VesselRegister-WsRmtAddMerchantIn.cs
        public async static Task<List<VesselType>>VesselType(string sql) {
            // Task.Run moves the Utils.W call off the calling thread.
            return(VesselType(await Task.Run(() => Utils.W(sql))));
        }
        #endif
        /// <summary>
        /// Synchronous version of VesselType(string sql)
        /// </summary>
        public static List<VesselType>VesselType_X(string sql) {
            // Blocking counterpart. A null from Utils.W returns null.
            return(VesselType(Utils.W(sql)));
        }

        /// <summary>
        /// Strongly type an SqlDataReader as a List of 'VesselType'
        /// Assumes the datareader will have the same fields as the class 'VesselType'.
        /// </summary>
        public static List<VesselType> VesselType(SqlDataReader rdr) {
            // The reader is disposed on every path. SysRef is not read for this type.
            using (rdr) {
                if (rdr==null) return(null);
                List<VesselType> l = new List<VesselType>();
            
                while (rdr.Read()) {
                    // Only EntryID, VesselTypeName and the audit columns are required in the
                    // result set.
                    VesselType c = new VesselType {
                        EntryID       		= Utils.GetDBInt32(rdr["EntryID"]                    , 0),
                        VesselTypeName 		= Utils.GetDBString(rdr["VesselTypeName"]           , ""),
                        CreatedBy      		= Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn      		= Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy      		= Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn      		= Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted           = Utils.GetDBBool(rdr["IsDeleted"]                  , false),
                        SysRowVersion       = Utils.GetDBInt64(rdr["SysRowVersion"]             , 0),
                    } ;
                    l.Add(c);
                }
                // An empty list means no rows. Null is reserved for a null reader.
                return(l);
            }
        }
        /// <summary>
        /// Strongly type an SqlDataReader as a List of 'WsRmtAccountEnquiryHdr'
        /// Assumes the datareader will have the same fields as the class 'WsRmtAccountEnquiryHdr'.
        /// </summary>
        #if REPEAT // built in DTO.VesselRegister-WsRmtAddMerchantIn.cs
        public async static Task<List<WsRmtAccountEnquiryHdr>>WsRmtAccountEnquiryHdr(string sql) {
            // The query runs on the thread pool. The mapping follows the await.
            return(WsRmtAccountEnquiryHdr(await Task.Run(() => Utils.W(sql))));
        }
        #endif
        /// <summary>
        /// Synchronous version of WsRmtAccountEnquiryHdr(string sql)
        /// </summary>
        public static List<WsRmtAccountEnquiryHdr>WsRmtAccountEnquiryHdr_X(string sql) {
            // Blocking counterpart of the async overload.
            return(WsRmtAccountEnquiryHdr(Utils.W(sql)));
        }

        /// <summary>
        /// Strongly type an SqlDataReader as a List of 'WsRmtAccountEnquiryHdr'
        /// Assumes the datareader will have the same fields as the class 'WsRmtAccountEnquiryHdr'.
        /// </summary>
        public static List<WsRmtAccountEnquiryHdr> WsRmtAccountEnquiryHdr(SqlDataReader rdr) {
            // This mapper takes ownership of the reader and disposes it.
            using (rdr) {
                if (rdr==null) return(null);
                List<WsRmtAccountEnquiryHdr> l = new List<WsRmtAccountEnquiryHdr>();
            
                while (rdr.Read()) {
                    // REQUEST_TS is read as a string, not a date, so its text is kept exactly as
                    // stored and no date parsing or time-zone conversion happens here. SenderFK
                    // uses the non-nullable helper, so a NULL sender becomes 0.
                    WsRmtAccountEnquiryHdr c = new WsRmtAccountEnquiryHdr {
                        EntryID 	       	= Utils.GetDBInt32(rdr["EntryID"]                    , 0),
                        WsRmtGatewayFunctionsFK = Utils.GetDBInt32(rdr["WsRmtGatewayFunctionsFK"]     , 0),
                        REQUEST_ID     		= Utils.GetDBString(rdr["REQUEST_ID"]               , ""),
                        MERCHANT_ID    		= Utils.GetDBString(rdr["MERCHANT_ID"]              , ""),
                        REQUEST_TS     		= Utils.GetDBString(rdr["REQUEST_TS"]               , ""),
                        REQUEST_HASH   		= Utils.GetDBString(rdr["REQUEST_HASH"]             , ""),
                        SenderName     		= Utils.GetDBString(rdr["SenderName"]               , ""),
                        SenderId       		= Utils.GetDBString(rdr["SenderId"]                 , ""),
                        SenderFK       		= Utils.GetDBInt32(rdr["SenderFK"]                  , 0),
                        CreatedBy      		= Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn      		= Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy      		= Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn      		= Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted           = Utils.GetDBBool(rdr["IsDeleted"]                  , false),
                        SysRowVersion       = Utils.GetDBInt64(rdr["SysRowVersion"]             , 0),
                        SysRef         		= Utils.GetDBString(rdr["SysRef"]                   , ""),
                    } ;
                    // A row is added only once all of its columns have mapped.
                    l.Add(c);
                }
                return(l);
            }
        }
        /// <summary>
        /// Strongly type an SqlDataReader as a List of 'WsRmtAccountEnquiryIn'
        /// Assumes the datareader will have the same fields as the class 'WsRmtAccountEnquiryIn'.
        /// </summary>
        #if REPEAT // built in DTO.VesselRegister-WsRmtAddMerchantIn.cs
        public async static Task<List<WsRmtAccountEnquiryIn>>WsRmtAccountEnquiryIn(string sql) {
            // The query runs on a thread-pool thread via Task.Run.
            return(WsRmtAccountEnquiryIn(await Task.Run(() => Utils.W(sql))));
        }
        #endif
        /// <summary>
        /// Synchronous version of WsRmtAccountEnquiryIn(string sql)
        /// </summary>
        public static List<WsRmtAccountEnquiryIn>WsRmtAccountEnquiryIn_X(string sql) {
            // Blocking counterpart of the async overload.
            return(WsRmtAccountEnquiryIn(Utils.W(sql)));
        }

        /// <summary>
        /// Strongly type an SqlDataReader as a List of 'WsRmtAccountEnquiryIn'
        /// Assumes the datareader will have the same fields as the class 'WsRmtAccountEnquiryIn'.
        /// </summary>
        public static List<WsRmtAccountEnquiryIn> WsRmtAccountEnquiryIn(SqlDataReader rdr) {
            // The reader is disposed on return, on the null return and on exceptions.
            using (rdr) {
                if (rdr==null) return(null);
                List<WsRmtAccountEnquiryIn> l = new List<WsRmtAccountEnquiryIn>();
            
                while (rdr.Read()) {
                    // accountNo and bankCode are kept as strings, so leading zeros survive.
                    // DatePosted stays null when not set. TransactionId is the last column read,
                    // but lookups go by name, so column order in the query does not matter.
                    WsRmtAccountEnquiryIn c = new WsRmtAccountEnquiryIn {
                        EntryID       		= Utils.GetDBInt32(rdr["EntryID"]                    , 0),
                        WsRmtAccountEnquiryHdrFK = Utils.GetDBInt32(rdr["WsRmtAccountEnquiryHdrFK"]    , 0),
                        accountNo      		= Utils.GetDBString(rdr["accountNo"]                , ""),
                        bankCode       		= Utils.GetDBString(rdr["bankCode"]                 , ""),
                        DatePosted     		= Utils.GetDBDateTimeNull(rdr["DatePosted"]),
                        CreatedBy      		= Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn      		= Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy      		= Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn      		= Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted           = Utils.GetDBBool(rdr["IsDeleted"]                  , false),
                        SysRowVersion       = Utils.GetDBInt64(rdr["SysRowVersion"]             , 0),
                        SysRef         		= Utils.GetDBString(rdr["SysRef"]                   , ""),
                        TransactionId  		= Utils.GetDBString(rdr["TransactionId"]            , ""),
                    } ;
                    // Appended in reader order.
                    l.Add(c);
                }
                return(l);
            }
        }
        /// <summary>
        /// Strongly type an SqlDataReader as a List of 'WsRmtAccountEnquiryOut'
        /// Assumes the datareader will have the same fields as the class 'WsRmtAccountEnquiryOut'.
        /// </summary>
        #if REPEAT // built in DTO.VesselRegister-WsRmtAddMerchantIn.cs
        public async static Task<List<WsRmtAccountEnquiryOut>>WsRmtAccountEnquiryOut(string sql) {
            // Task.Run keeps the caller's thread free during the Utils.W call.
            return(WsRmtAccountEnquiryOut(await Task.Run(() => Utils.W(sql))));
        }
        #endif
        /// <summary>
        /// Synchronous version of WsRmtAccountEnquiryOut(string sql)
        /// </summary>
        public static List<WsRmtAccountEnquiryOut>WsRmtAccountEnquiryOut_X(string sql) {
            // Blocking counterpart of the async overload.
            return(WsRmtAccountEnquiryOut(Utils.W(sql)));
        }

        /// <summary>
        /// Strongly type an SqlDataReader as a List of 'WsRmtAccountEnquiryOut'
        /// Assumes the datareader will have the same fields as the class 'WsRmtAccountEnquiryOut'.
        /// </summary>
        public static List<WsRmtAccountEnquiryOut> WsRmtAccountEnquiryOut(SqlDataReader rdr) {
            // The reader is disposed whatever happens inside.
            using (rdr) {
                if (rdr==null) return(null);
                List<WsRmtAccountEnquiryOut> l = new List<WsRmtAccountEnquiryOut>();
            
                while (rdr.Read()) {
                    // All response fields fall back to "" on NULL, so an absent responseCode or
                    // status reads as an empty string, not null. Code that checks these must test
                    // for "".
                    WsRmtAccountEnquiryOut c = new WsRmtAccountEnquiryOut {
                        EntryID       		= Utils.GetDBInt32(rdr["EntryID"]                    , 0),
                        WsRmtAccountEnquiryHdrFK = Utils.GetDBInt32(rdr["WsRmtAccountEnquiryHdrFK"]    , 0),
                        accountName    		= Utils.GetDBString(rdr["accountName"]              , ""),
                        accountNo      		= Utils.GetDBString(rdr["accountNo"]                , ""),
                        responseId     		= Utils.GetDBString(rdr["responseId"]               , ""),
                        responseCode   		= Utils.GetDBString(rdr["responseCode"]             , ""),
                        status         		= Utils.GetDBString(rdr["status"]                   , ""),
                        responseDescription = Utils.GetDBString(rdr["responseDescription"]      , ""),
                        CreatedBy      		= Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn      		= Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy      		= Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn      		= Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted           = Utils.GetDBBool(rdr["IsDeleted"]                  , false),
                        SysRowVersion       = Utils.GetDBInt64(rdr["SysRowVersion"]             , 0),
                        SysRef         		= Utils.GetDBString(rdr["SysRef"]                   , ""),
                    } ;
                    l.Add(c);
                }
                // The list is empty, not null, when no rows came back.
                return(l);
            }
        }
        /// <summary>
        /// Strongly type an SqlDataReader as a List of 'WsRmtAddMerchantHdr'
        /// Assumes the datareader will have the same fields as the class 'WsRmtAddMerchantHdr'.
        /// </summary>
        #if REPEAT // built in DTO.VesselRegister-WsRmtAddMerchantIn.cs
        public async static Task<List<WsRmtAddMerchantHdr>>WsRmtAddMerchantHdr(string sql) {
            // The query runs on the thread pool. The mapping follows the await.
            return(WsRmtAddMerchantHdr(await Task.Run(() => Utils.W(sql))));
        }
        #endif
        /// <summary>
        /// Synchronous version of WsRmtAddMerchantHdr(string sql)
        /// </summary>
        public static List<WsRmtAddMerchantHdr>WsRmtAddMerchantHdr_X(string sql) {
            // Blocking counterpart of the async overload.
            return(WsRmtAddMerchantHdr(Utils.W(sql)));
        }

        /// <summary>
        /// Strongly type an SqlDataReader as a List of 'WsRmtAddMerchantHdr'
        /// Assumes the datareader will have the same fields as the class 'WsRmtAddMerchantHdr'.
        /// </summary>
        public static List<WsRmtAddMerchantHdr> WsRmtAddMerchantHdr(SqlDataReader rdr) {
            // The reader is owned and disposed by this method.
            using (rdr) {
                if (rdr==null) return(null);
                List<WsRmtAddMerchantHdr> l = new List<WsRmtAddMerchantHdr>();
            
                while (rdr.Read()) {
                    // This mapper reads no MERCHANT_ID column. The rest of the header columns
                    // match the account-enquiry header mapper, and each named column must be
                    // present.
                    WsRmtAddMerchantHdr c = new WsRmtAddMerchantHdr {
                        EntryID 	       	= Utils.GetDBInt32(rdr["EntryID"]                    , 0),
                        WsRmtGatewayFunctionsFK = Utils.GetDBInt32(rdr["WsRmtGatewayFunctionsFK"]     , 0),
                        REQUEST_ID     		= Utils.GetDBString(rdr["REQUEST_ID"]               , ""),
                        REQUEST_TS     		= Utils.GetDBString(rdr["REQUEST_TS"]               , ""),
                        REQUEST_HASH   		= Utils.GetDBString(rdr["REQUEST_HASH"]             , ""),
                        SenderName     		= Utils.GetDBString(rdr["SenderName"]               , ""),
                        SenderId       		= Utils.GetDBString(rdr["SenderId"]                 , ""),
                        SenderFK       		= Utils.GetDBInt32(rdr["SenderFK"]                  , 0),
                        CreatedBy      		= Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn      		= Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy      		= Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn      		= Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted           = Utils.GetDBBool(rdr["IsDeleted"]                  , false),
                        SysRowVersion       = Utils.GetDBInt64(rdr["SysRowVersion"]             , 0),
                        SysRef         		= Utils.GetDBString(rdr["SysRef"]                   , ""),
                    } ;
                    l.Add(c);
                }
                // Rows keep the order the query returned them in.
                return(l);
            }
        }
        /// <summary>
        /// Strongly type an SqlDataReader as a List of 'WsRmtAddMerchantIn'
        /// Assumes the datareader will have the same fields as the class 'WsRmtAddMerchantIn'.
        /// </summary>
        #if REPEAT // built in DTO.WsRmtAddMerchantIn-WsRmtBankEnquiryOut.cs
        public async static Task<List<WsRmtAddMerchantIn>>WsRmtAddMerchantIn(string sql) {
            // The result of Utils.W goes to the reader overload for this type, which decides the
            // null and empty-result behaviour. The Task.Run keeps the call off the calling thread.
            return(WsRmtAddMerchantIn(await Task.Run(() => Utils.W(sql))));
        }
        #endif
        /// <summary>
        /// Synchronous version of WsRmtAddMerchantIn(string sql)
        /// </summary>
        public static List<WsRmtAddMerchantIn>WsRmtAddMerchantIn_X(string sql) {
            // Blocking counterpart of the async overload above.
            return(WsRmtAddMerchantIn(Utils.W(sql)));
        }
    } // End of DTO class
} // End of namespace
