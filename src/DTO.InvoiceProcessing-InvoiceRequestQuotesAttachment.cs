using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        //======= InvoiceProcessing:
        public static List<InvoiceProcessing> InvoiceProcessing(SqlDataReader rdr)
        {
            // The using block disposes the reader on every exit path, including a thrown mapping
            // error, so callers must not read from it again. A null reader is allowed here because
            // C# skips disposal for null.
            using (rdr)
            {
                // A null reader gives a null list. A reader with zero rows gives an empty list, so
                // callers must tell the two apart.
                if (rdr == null)
                    return null;
                List<InvoiceProcessing> list = new List<InvoiceProcessing>();
                // Rows are read forward once. List order is the order the query returned, and
                // duplicate rows become separate objects.
                while (rdr.Read())
                {
                    // Each column is looked up by name, so the query must return every column
                    // named below. A missing column makes the SqlDataReader indexer throw, and
                    // that aborts the whole list. Column order in the SELECT does not matter.
                    var obj = new InvoiceProcessing
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        InvoiceFK = Utils.GetDBInt32(rdr["InvoiceFK"], 0),
                        InvoiceProcessingActionFK = Utils.GetDBInt32(rdr["InvoiceProcessingActionFK"], 0),
                        ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(obj);
                }
                // Reached only after every row has been read. The reader is closed when the using
                // block ends, so the returned list is the only copy of the data.
                return list;
            }
        }

        //======= InvoiceProcessingAction:
        #if REPEAT // built in DTO.InvoiceRequest-InvoiceRequestQuotes.cs
        public static async Task<List<InvoiceProcessingAction>> InvoiceProcessingAction(string sql)
            => InvoiceProcessingAction(Utils.W(sql));
        #endif

        /// <summary>
        /// Same mapping as the Task-returning overload, for callers that need a plain list.
        /// </summary>
        public static List<InvoiceProcessingAction> InvoiceProcessingAction_X(string sql)
        {
            // Utils.W turns the SQL text into a reader, and the reader overload below takes
            // ownership of it and disposes it.
            return InvoiceProcessingAction(Utils.W(sql));
        }

        public static List<InvoiceProcessingAction> InvoiceProcessingAction(SqlDataReader rdr)
        {
            // The reader is disposed here even though it was opened by the caller or by Utils.W.
            using (rdr)
            {
                // A null reader from Utils.W is passed on to the caller as a null list rather than
                // an exception.
                if (rdr == null)
                    return null;
                List<InvoiceProcessingAction> list = new List<InvoiceProcessingAction>();
                while (rdr.Read())
                {
                    // ParentFK is the only nullable key in this record. When it is null, the
                    // action has no parent in the hierarchy. SortOrder is read as a string, so
                    // ordering on it is textual ("10" sorts before "9").
                    var obj = new InvoiceProcessingAction
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ProcessingActionFK = Utils.GetDBInt32(rdr["ProcessingActionFK"], 0),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0),
                        ActionRequired = Utils.GetDBString(rdr["ActionRequired"], ""),
                        ExpectedDuration = Utils.GetDBInt32(rdr["ExpectedDuration"], 0),
                        DurationUnit = Utils.GetDBInt32(rdr["DurationUnit"], 0),
                        SortOrder = Utils.GetDBString(rdr["SortOrder"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }

        //======= InvoiceRequest:
        #if REPEAT // built in DTO.InvoiceRequest-InvoiceRequestQuotes.cs
        public static async Task<List<InvoiceRequest>> InvoiceRequest(string sql)
            => InvoiceRequest(Utils.W(sql));
        #endif

        /// <summary>
        /// Synchronous twin of InvoiceRequest(string); it returns exactly what the reader overload
        /// returns.
        /// </summary>
        public static List<InvoiceRequest> InvoiceRequest_X(string sql)
        {
            return InvoiceRequest(Utils.W(sql));
        }

        public static List<InvoiceRequest> InvoiceRequest(SqlDataReader rdr)
        {
            // The reader belongs to this method from here on and is disposed when mapping ends or
            // throws.
            using (rdr)
            {
                // A null list means no reader was produced. An empty list means the query matched
                // no rows.
                if (rdr == null)
                    return null;
                List<InvoiceRequest> list = new List<InvoiceRequest>();
                while (rdr.Read())
                {
                    // ExpectedSettlementDate comes last in the initializer but is read by name
                    // like the other columns, so the query must still select it. RequestedAmount
                    // falls back to 0M, and CurrencyFK stays nullable. Callers cannot tell a zero
                    // amount from a missing one.
                    var obj = new InvoiceRequest
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        IsForEmployee = Utils.GetDBBool(rdr["IsForEmployee"], false),
                        RequestRef = Utils.GetDBString(rdr["RequestRef"], ""),
                        RequestDate = Utils.GetDBDateTime(rdr["RequestDate"]),
                        RequestedAmount = Utils.GetDBDecimal(rdr["RequestedAmount"], 0M),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        AccountChartFK = Utils.GetDBInt32(rdr["AccountChartFK"], 0),
                        JobFK = Utils.GetDBInt32(rdr["JobFK"], 0),
                        RequestedBy = Utils.GetDBInt32(rdr["RequestedBy"], 0),
                        Purpose = Utils.GetDBString(rdr["Purpose"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        ExpectedSettlementDate = Utils.GetDBDateTimeNull(rdr["ExpectedSettlementDate"]),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }

        //======= InvoiceRequestAttachment:
        #if REPEAT // built in DTO.InvoiceRequest-InvoiceRequestQuotes.cs
        public static async Task<List<InvoiceRequestAttachment>> InvoiceRequestAttachment(string sql)
            => InvoiceRequestAttachment(Utils.W(sql));
        #endif

        /// <summary>
        /// Synchronous entry point; the returned list has the same null and empty rules as the
        /// reader overload.
        /// </summary>
        public static List<InvoiceRequestAttachment> InvoiceRequestAttachment_X(string sql)
        {
            return InvoiceRequestAttachment(Utils.W(sql));
        }

        public static List<InvoiceRequestAttachment> InvoiceRequestAttachment(SqlDataReader rdr)
        {
            // The reader is disposed after mapping, so attachment rows must be fully read in this
            // one pass.
            using (rdr)
            {
                if (rdr == null) return null;
                List<InvoiceRequestAttachment> list = new List<InvoiceRequestAttachment>();
                while (rdr.Read())
                {
                    // FileSize and AttachmentType are nullable, so an attachment with no recorded
                    // size or type maps to null, not 0.
                    var obj = new InvoiceRequestAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        InvoiceRequestFK = Utils.GetDBInt32(rdr["InvoiceRequestFK"], 0),
                        Filename = Utils.GetDBString(rdr["Filename"], ""),
                        FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = Utils.GetDBString(rdr["MimeType"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }

        //======= InvoiceRequestAttachmentType:
        #if REPEAT // built in DTO.InvoiceRequest-InvoiceRequestQuotes.cs
        public static async Task<List<InvoiceRequestAttachmentType>> InvoiceRequestAttachmentType(string sql)
            => InvoiceRequestAttachmentType(Utils.W(sql));
        #endif

        /// <summary>
        /// Synchronous entry point for attachment types.
        /// </summary>
        public static List<InvoiceRequestAttachmentType> InvoiceRequestAttachmentType_X(string sql)
        {
            return InvoiceRequestAttachmentType(Utils.W(sql));
        }

        public static List<InvoiceRequestAttachmentType> InvoiceRequestAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<InvoiceRequestAttachmentType> list = new List<InvoiceRequestAttachmentType>();
                while (rdr.Read())
                {
                    // Unlike the other records, this mapping reads no SysRef column. The query
                    // does not need to select it, and the property is left at its default.
                    var obj = new InvoiceRequestAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        InvoiceRequestAttachmentTypeName = Utils.GetDBString(rdr["InvoiceRequestAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }

        //======= InvoiceRequestDetails:
        #if REPEAT // built in DTO.InvoiceRequest-InvoiceRequestQuotes.cs
        public static async Task<List<InvoiceRequestDetails>> InvoiceRequestDetails(string sql)
            => InvoiceRequestDetails(Utils.W(sql));
        #endif

        /// <summary>
        /// Synchronous entry point for request line details.
        /// </summary>
        public static List<InvoiceRequestDetails> InvoiceRequestDetails_X(string sql)
        {
            return InvoiceRequestDetails(Utils.W(sql));
        }

        public static List<InvoiceRequestDetails> InvoiceRequestDetails(SqlDataReader rdr)
        {
            // The reader is disposed on exit; a mapping failure on any row discards the rows
            // already read.
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<InvoiceRequestDetails> list = new List<InvoiceRequestDetails>();
                while (rdr.Read())
                {
                    // Quantity is read as Int32, so fractional quantities cannot be carried
                    // through this mapping. UnitsOfMeasureFK is nullable, while the item and
                    // request keys fall back to 0.
                    var obj = new InvoiceRequestDetails
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        InvoiceRequestFK = Utils.GetDBInt32(rdr["InvoiceRequestFK"], 0),
                        InvoiceItemFK = Utils.GetDBInt32(rdr["InvoiceItemFK"], 0),
                        UnitPrice = Utils.GetDBDecimal(rdr["UnitPrice"], 0M),
                        Quantity = Utils.GetDBInt32(rdr["Quantity"], 0),
                        UnitsOfMeasureFK = Utils.GetDBInt32Null(rdr["UnitsOfMeasureFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }

        //======= InvoiceRequestProcessing:
        #if REPEAT // built in DTO.InvoiceRequest-InvoiceRequestQuotes.cs
        public static async Task<List<InvoiceRequestProcessing>> InvoiceRequestProcessing(string sql)
            => InvoiceRequestProcessing(Utils.W(sql));
        #endif

        /// <summary>
        /// Synchronous entry point for request processing steps.
        /// </summary>
        public static List<InvoiceRequestProcessing> InvoiceRequestProcessing_X(string sql)
        {
            return InvoiceRequestProcessing(Utils.W(sql));
        }

        public static List<InvoiceRequestProcessing> InvoiceRequestProcessing(SqlDataReader rdr)
        {
            // The reader is disposed on exit, the same as for InvoiceProcessing.
            using (rdr)
            {
                if (rdr == null) return null;
                List<InvoiceRequestProcessing> list = new List<InvoiceRequestProcessing>();
                while (rdr.Read())
                {
                    // DateCompleted is nullable, so a step that is still open maps with
                    // DateCompleted null. DateStarted uses the non-nullable getter.
                    var obj = new InvoiceRequestProcessing
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        InvoiceRequestFK = Utils.GetDBInt32(rdr["InvoiceRequestFK"], 0),
                        InvoiceRequestProcessingActionFK = Utils.GetDBInt32(rdr["InvoiceRequestProcessingActionFK"], 0),
                        ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }

        //======= InvoiceRequestProcessingAction:
        #if REPEAT // built in DTO.InvoiceRequest-InvoiceRequestQuotes.cs
        public static async Task<List<InvoiceRequestProcessingAction>> InvoiceRequestProcessingAction(string sql)
            => InvoiceRequestProcessingAction(Utils.W(sql));
        #endif

        /// <summary>
        /// Synchronous entry point for request processing actions.
        /// </summary>
        public static List<InvoiceRequestProcessingAction> InvoiceRequestProcessingAction_X(string sql)
        {
            return InvoiceRequestProcessingAction(Utils.W(sql));
        }

        public static List<InvoiceRequestProcessingAction> InvoiceRequestProcessingAction(SqlDataReader rdr)
        {
            // The reader is disposed on exit; null and empty readers behave as in the other
            // mappings.
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<InvoiceRequestProcessingAction> list = new List<InvoiceRequestProcessingAction>();
                while (rdr.Read())
                {
                    // The column set matches InvoiceProcessingAction exactly, so one query shape
                    // can feed either mapping.
                    var obj = new InvoiceRequestProcessingAction
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ProcessingActionFK = Utils.GetDBInt32(rdr["ProcessingActionFK"], 0),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0),
                        ActionRequired = Utils.GetDBString(rdr["ActionRequired"], ""),
                        ExpectedDuration = Utils.GetDBInt32(rdr["ExpectedDuration"], 0),
                        DurationUnit = Utils.GetDBInt32(rdr["DurationUnit"], 0),
                        SortOrder = Utils.GetDBString(rdr["SortOrder"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }

        //======= InvoiceRequestQuotes:
        #if REPEAT // built in DTO.InvoiceRequest-InvoiceRequestQuotes.cs
        public static async Task<List<InvoiceRequestQuotes>> InvoiceRequestQuotes(string sql)
            => InvoiceRequestQuotes(Utils.W(sql));
        #endif

        /// <summary>
        /// Synchronous entry point for supplier quotes.
        /// </summary>
        public static List<InvoiceRequestQuotes> InvoiceRequestQuotes_X(string sql)
        {
            return InvoiceRequestQuotes(Utils.W(sql));
        }

        public static List<InvoiceRequestQuotes> InvoiceRequestQuotes(SqlDataReader rdr)
        {
            // The reader is disposed on exit, after all quote rows are mapped.
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<InvoiceRequestQuotes> list = new List<InvoiceRequestQuotes>();
                while (rdr.Read())
                {
                    // ApprovedBy and DateApproved are nullable. A quote that has not been approved
                    // keeps them null, while IsApprovalComplete falls back to false.
                    var obj = new InvoiceRequestQuotes
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        InvoiceRequestFK = Utils.GetDBInt32(rdr["InvoiceRequestFK"], 0),
                        FromCustomerFK = Utils.GetDBInt32(rdr["FromCustomerFK"], 0),
                        QuoteRef = Utils.GetDBString(rdr["QuoteRef"], ""),
                        QuoteDate = Utils.GetDBDateTime(rdr["QuoteDate"]),
                        QuoteAmount = Utils.GetDBDecimal(rdr["QuoteAmount"], 0M),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        ApprovedAmount = Utils.GetDBDecimalNull(rdr["ApprovedAmount"], 0M),
                        ApprovedBy = Utils.GetDBInt32Null(rdr["ApprovedBy"]),
                        DateApproved = Utils.GetDBDateTimeNull(rdr["DateApproved"]),
                        IsApprovalComplete = Utils.GetDBBool(rdr["IsApprovalComplete"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }

        //======= InvoiceRequestQuotesAttachment:
        #if REPEAT // built in DTO.InvoiceRequest-InvoiceRequestQuotes.cs
        public static async Task<List<InvoiceRequestQuotesAttachment>> InvoiceRequestQuotesAttachment(string sql)
            => InvoiceRequestQuotesAttachment(Utils.W(sql));
        #endif

        /// <summary>
        /// Synchronous entry point for quote attachments. It relies on an
        /// InvoiceRequestQuotesAttachment(SqlDataReader) overload to map the rows and dispose the
        /// reader.
        /// </summary>
        public static List<InvoiceRequestQuotesAttachment> InvoiceRequestQuotesAttachment_X(string sql)
        {
            return InvoiceRequestQuotesAttachment(Utils.W(sql));
        }
    }
}
