/*
 * Turns SQL Server query results into typed lists of data-change-request and subscription records
 * by reading each row of a SqlDataReader and copying named columns into a new object through the
 * Utils.GetDB helpers. Most record types have three entry points that meet in one mapper: an async
 * method that awaits Utils.V(sql), an _X method that passes Utils.W(sql) straight through, and the
 * SqlDataReader overload that does the mapping. The mapper takes over the reader it is given and
 * disposes it before returning, so callers must not touch that reader afterwards. A null reader
 * gives a null list, while a reader with no rows gives an empty list. The methods share no state,
 * and each call builds its own list.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;

    public static partial class DTO
    {
        /// <summary>
        /// Reads every row of the current result set into a DataChangeRequest, keeping the order
        /// the reader returns them. For example, three rows give a three-item list and zero rows
        /// give an empty list. Columns are looked up by name, so their order in the query does not
        /// matter. Every name used below must be present in the result set, or the SqlDataReader
        /// indexer throws.
        /// </summary>
        public static List<DataChangeRequest> DataChangeRequest(SqlDataReader rdr)
        {
            // The using block disposes the reader on every exit, including the null return and an
            // exception thrown partway through a row. C# skips Dispose for a null reference, so
            // wrapping the reader before the null check is harmless.
            using (rdr)
            {
                // A null reader returns null rather than an empty list. Callers have to tell the
                // two apart: null means there was no reader, and empty means the reader had no
                // rows.
                if (rdr == null)
                {
                    return null;
                }
                // A fresh list on each call, so separate calls never share results.
                List<DataChangeRequest> list = new List<DataChangeRequest>();
                // Read returns false after the last row, so the loop drains only the current
                // result set. NextResult is never called, so any later result sets stay unread.
                while (rdr.Read())
                {
                    // Columns mapped with an explicit default (0, empty string, false, 0L) use the
                    // plain helpers. The change, rejection and audit columns use the Null-suffixed
                    // helpers, which take no default. RequestedOn uses GetDBDateTime, which is
                    // called without any default argument.
                    DataChangeRequest item = new DataChangeRequest {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ObjectsFK = Utils.GetDBInt32(rdr["ObjectsFK"], 0),
                        Eid = Utils.GetDBInt32(rdr["Eid"], 0),
                        ColumnName = Utils.GetDBString(rdr["ColumnName"], ""),
                        OldValue = Utils.GetDBString(rdr["OldValue"], ""),
                        NewValue = Utils.GetDBString(rdr["NewValue"], ""),
                        RequestedBy = Utils.GetDBInt32(rdr["RequestedBy"], 0),
                        RequestedOn = Utils.GetDBDateTime(rdr["RequestedOn"]),
                        ReasonForChange = Utils.GetDBString(rdr["ReasonForChange"], ""),
                        ChangedOn = Utils.GetDBDateTimeNull(rdr["ChangedOn"]),
                        ChangedBy = Utils.GetDBInt32Null(rdr["ChangedBy"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        RejectedOn = Utils.GetDBDateTimeNull(rdr["RejectedOn"]),
                        RejectedBy = Utils.GetDBInt32Null(rdr["RejectedBy"]),
                        BatchId = Utils.GetDBString(rdr["BatchId"], "")
                    };
                    // Each row produces a new object, so list items never alias one another.
                    list.Add(item);
                }
                // The list is complete before control leaves the using block, and the reader is
                // disposed only then.
                return list;
            }
        }

        /// <summary>
        /// The SQL text goes unchanged to Utils.V, and the awaited result is handed to the
        /// SqlDataReader overload below, which maps it and disposes it. An exception from either
        /// step surfaces when the returned task is awaited.
        /// </summary>
        public static async Task<List<DataChangeRequestAttachment>> DataChangeRequestAttachment(string sql)
        {
            return DataChangeRequestAttachment(await Utils.V(sql));
        }

        /// <summary>
        /// Counterpart that does not await: Utils.W's result goes directly to the same mapper, so
        /// both paths share one set of column rules.
        /// </summary>
        public static List<DataChangeRequestAttachment> DataChangeRequestAttachment_X(string sql)
        {
            return DataChangeRequestAttachment(Utils.W(sql));
        }

        /// <summary>
        /// Same shape as the DataChangeRequest mapper. It builds one DataChangeRequestAttachment
        /// per row, returns null for a null reader and disposes the reader on return.
        /// </summary>
        public static List<DataChangeRequestAttachment> DataChangeRequestAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<DataChangeRequestAttachment> list = new List<DataChangeRequestAttachment>();
                while (rdr.Read())
                {
                    // FileSize and AttachmentType use the Null-suffixed helper with no default.
                    // EntryID and DataChangeRequestFK are given 0. Any query feeding this mapper
                    // must select all fourteen named columns, SysRef included.
                    DataChangeRequestAttachment item = new DataChangeRequestAttachment {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        DataChangeRequestFK = Utils.GetDBInt32(rdr["DataChangeRequestFK"], 0),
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
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    list.Add(item);
                }
                return list;
            }
        }

        /// <summary>
        /// Async entry for attachment types. It awaits Utils.V(sql) and passes the result to the
        /// reader overload below.
        /// </summary>
        public static async Task<List<DataChangeRequestAttachmentType>> DataChangeRequestAttachmentType(string sql)
        {
            return DataChangeRequestAttachmentType(await Utils.V(sql));
        }

        /// <summary>
        /// Non-awaiting entry that passes Utils.W(sql) to the same mapper, so both paths read the
        /// same nine columns.
        /// </summary>
        public static List<DataChangeRequestAttachmentType> DataChangeRequestAttachmentType_X(string sql)
        {
            return DataChangeRequestAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Maps each row to a DataChangeRequestAttachmentType. It returns null for a null reader
        /// and an empty list when there are no rows.
        /// </summary>
        public static List<DataChangeRequestAttachmentType> DataChangeRequestAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<DataChangeRequestAttachmentType> list = new List<DataChangeRequestAttachmentType>();
                while (rdr.Read())
                {
                    // Unlike most mappers here, this one reads no SysRef column, so a query for
                    // this type need not select one. IsRequired falls back to the false default
                    // passed to GetDBBool.
                    DataChangeRequestAttachmentType item = new DataChangeRequestAttachmentType {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        DataChangeRequestAttachmentTypeName = Utils.GetDBString(rdr["DataChangeRequestAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L)
                    };
                    list.Add(item);
                }
                return list;
            }
        }

        /// <summary>
        /// Async entry for processing rows. Utils.V(sql) is awaited and its result is mapped by the
        /// overload below.
        /// </summary>
        public static async Task<List<DataChangeRequestProcessing>> DataChangeRequestProcessing(string sql)
        {
            return DataChangeRequestProcessing(await Utils.V(sql));
        }

        /// <summary>
        /// Synchronous entry that passes Utils.W(sql) directly to the shared processing mapper.
        /// </summary>
        public static List<DataChangeRequestProcessing> DataChangeRequestProcessing_X(string sql)
        {
            return DataChangeRequestProcessing(Utils.W(sql));
        }

        /// <summary>
        /// One DataChangeRequestProcessing per row, in reader order. The reader is disposed when
        /// the method returns, even on an exception.
        /// </summary>
        public static List<DataChangeRequestProcessing> DataChangeRequestProcessing(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<DataChangeRequestProcessing> list = new List<DataChangeRequestProcessing>();
                while (rdr.Read())
                {
                    // DateStarted uses the non-null date helper and DateCompleted uses the
                    // nullable one. ActionBy and both foreign-key columns are given 0 as their
                    // default.
                    DataChangeRequestProcessing item = new DataChangeRequestProcessing {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        DataChangeRequestFK = Utils.GetDBInt32(rdr["DataChangeRequestFK"], 0),
                        DataChangeRequestProcessingActionFK = Utils.GetDBInt32(rdr["DataChangeRequestProcessingActionFK"], 0),
                        ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    list.Add(item);
                }
                return list;
            }
        }

        /// <summary>
        /// Async entry for processing-action rows. It awaits Utils.V(sql) and then maps the result.
        /// </summary>
        public static async Task<List<DataChangeRequestProcessingAction>> DataChangeRequestProcessingAction(string sql)
        {
            return DataChangeRequestProcessingAction(await Utils.V(sql));
        }

        /// <summary>
        /// Non-awaiting entry over Utils.W(sql) that shares the mapper below.
        /// </summary>
        public static List<DataChangeRequestProcessingAction> DataChangeRequestProcessingAction_X(string sql)
        {
            return DataChangeRequestProcessingAction(Utils.W(sql));
        }

        /// <summary>
        /// Maps each row to a DataChangeRequestProcessingAction. A null reader returns null, and
        /// the reader is always disposed.
        /// </summary>
        public static List<DataChangeRequestProcessingAction> DataChangeRequestProcessingAction(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<DataChangeRequestProcessingAction> list = new List<DataChangeRequestProcessingAction>();
                while (rdr.Read())
                {
                    // SortOrder is read as a string, so sorting these objects by it in code
                    // compares text, where "10" comes before "9". ExpectedDuration and
                    // DurationUnit are plain integers defaulting to 0. ParentFK is the only key
                    // column here that uses the nullable helper.
                    DataChangeRequestProcessingAction item = new DataChangeRequestProcessingAction {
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
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    list.Add(item);
                }
                return list;
            }
        }

        /// <summary>
        /// Async entry for processing exceptions. The awaited Utils.V(sql) result goes to the
        /// reader overload.
        /// </summary>
        public static async Task<List<DataChangeRequestProcessingException>> DataChangeRequestProcessingException(string sql)
        {
            return DataChangeRequestProcessingException(await Utils.V(sql));
        }

        /// <summary>
        /// Synchronous entry that hands Utils.W(sql) to the same exception mapper.
        /// </summary>
        public static List<DataChangeRequestProcessingException> DataChangeRequestProcessingException_X(string sql)
        {
            return DataChangeRequestProcessingException(Utils.W(sql));
        }

        /// <summary>
        /// One DataChangeRequestProcessingException per row. It returns null for a null reader and
        /// an empty list for a reader with no rows.
        /// </summary>
        public static List<DataChangeRequestProcessingException> DataChangeRequestProcessingException(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<DataChangeRequestProcessingException> list = new List<DataChangeRequestProcessingException>();
                while (rdr.Read())
                {
                    // DateRaised uses the non-null date helper and DateResolved the nullable one.
                    // Both note columns default to an empty string.
                    DataChangeRequestProcessingException item = new DataChangeRequestProcessingException {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        DataChangeRequestFK = Utils.GetDBInt32(rdr["DataChangeRequestFK"], 0),
                        ExceptionTypeFK = Utils.GetDBInt32(rdr["ExceptionTypeFK"], 0),
                        DateRaised = Utils.GetDBDateTime(rdr["DateRaised"]),
                        DateResolved = Utils.GetDBDateTimeNull(rdr["DateResolved"]),
                        ExceptionNotes = Utils.GetDBString(rdr["ExceptionNotes"], ""),
                        ResolutionNotes = Utils.GetDBString(rdr["ResolutionNotes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    list.Add(item);
                }
                return list;
            }
        }

        /// <summary>
        /// Async entry for subscription features. It awaits Utils.V(sql) and maps the result below.
        /// </summary>
        public static async Task<List<SubscriptionFeatures>> SubscriptionFeatures(string sql)
        {
            return SubscriptionFeatures(await Utils.V(sql));
        }

        /// <summary>
        /// Non-awaiting entry that passes Utils.W(sql) to the shared features mapper.
        /// </summary>
        public static List<SubscriptionFeatures> SubscriptionFeatures_X(string sql)
        {
            return SubscriptionFeatures(Utils.W(sql));
        }

        /// <summary>
        /// Maps each row to SubscriptionFeatures and disposes the reader before returning.
        /// </summary>
        public static List<SubscriptionFeatures> SubscriptionFeatures(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<SubscriptionFeatures> list = new List<SubscriptionFeatures>();
                while (rdr.Read())
                {
                    // The IsBit, IsNumeric, IsDate and IsString flags are each read on their own
                    // with a false default. Nothing here checks that exactly one is set, so
                    // callers should not assume it. Like the attachment-type mapper, this one
                    // reads no SysRef.
                    SubscriptionFeatures item = new SubscriptionFeatures {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        FeatureName = Utils.GetDBString(rdr["FeatureName"], ""),
                        IsBit = Utils.GetDBBool(rdr["IsBit"], false),
                        IsNumeric = Utils.GetDBBool(rdr["IsNumeric"], false),
                        IsDate = Utils.GetDBBool(rdr["IsDate"], false),
                        IsString = Utils.GetDBBool(rdr["IsString"], false),
                        FeatureDescription = Utils.GetDBString(rdr["FeatureDescription"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L)
                    };
                    list.Add(item);
                }
                return list;
            }
        }

        /// <summary>
        /// Async entry for subscription payments. Utils.V(sql) is awaited and its result is passed
        /// to the reader overload.
        /// </summary>
        public static async Task<List<SubscriptionPayment>> SubscriptionPayment(string sql)
        {
            return SubscriptionPayment(await Utils.V(sql));
        }

        /// <summary>
        /// Synchronous entry that passes Utils.W(sql) directly to the payment mapper.
        /// </summary>
        public static List<SubscriptionPayment> SubscriptionPayment_X(string sql)
        {
            return SubscriptionPayment(Utils.W(sql));
        }

        /// <summary>
        /// One SubscriptionPayment per row, in reader order. It returns null when given a null
        /// reader.
        /// </summary>
        public static List<SubscriptionPayment> SubscriptionPayment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<SubscriptionPayment> list = new List<SubscriptionPayment>();
                while (rdr.Read())
                {
                    // InvoiceAmount is read with GetDBDecimal and a 0M default, keeping the amount
                    // as a decimal rather than floating point. InvoiceDate uses the non-null date
                    // helper, while DatePaid and both bank-transaction columns use the nullable
                    // helpers.
                    SubscriptionPayment item = new SubscriptionPayment {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        SubscriptionSubscribersFK = Utils.GetDBInt32(rdr["SubscriptionSubscribersFK"], 0),
                        InvoiceDate = Utils.GetDBDateTime(rdr["InvoiceDate"]),
                        InvoiceAmount = Utils.GetDBDecimal(rdr["InvoiceAmount"], 0M),
                        InvoiceRef = Utils.GetDBString(rdr["InvoiceRef"], ""),
                        DatePaid = Utils.GetDBDateTimeNull(rdr["DatePaid"]),
                        PaymentRef = Utils.GetDBString(rdr["PaymentRef"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        BankTransactionFK = Utils.GetDBInt32Null(rdr["BankTransactionFK"]),
                        BankTransactionObjectFK = Utils.GetDBInt32Null(rdr["BankTransactionObjectFK"])
                    };
                    list.Add(item);
                }
                return list;
            }
        }

        /// <summary>
        /// Async entry for subscription pricing. It awaits Utils.V(sql) and then maps the result.
        /// </summary>
        public static async Task<List<SubscriptionPricing>> SubscriptionPricing(string sql)
        {
            return SubscriptionPricing(await Utils.V(sql));
        }

        /// <summary>
        /// Non-awaiting entry over Utils.W(sql) that shares the pricing mapper.
        /// </summary>
        public static List<SubscriptionPricing> SubscriptionPricing_X(string sql)
        {
            return SubscriptionPricing(Utils.W(sql));
        }

        /// <summary>
        /// Maps each row to a SubscriptionPricing and disposes the reader on every exit.
        /// </summary>
        public static List<SubscriptionPricing> SubscriptionPricing(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<SubscriptionPricing> list = new List<SubscriptionPricing>();
                while (rdr.Read())
                {
                    // Amount defaults to 0M. The five period flags and IsArrears are separate
                    // booleans, each defaulting to false, with no check here that only one period
                    // is set. CurrencyFK and PostingChartFK use the nullable integer helper.
                    SubscriptionPricing item = new SubscriptionPricing {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        SubscriptionServiceFK = Utils.GetDBInt32(rdr["SubscriptionServiceFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0M),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        IsHourly = Utils.GetDBBool(rdr["IsHourly"], false),
                        IsDaily = Utils.GetDBBool(rdr["IsDaily"], false),
                        IsMonthly = Utils.GetDBBool(rdr["IsMonthly"], false),
                        IsQuarterly = Utils.GetDBBool(rdr["IsQuarterly"], false),
                        IsAnnual = Utils.GetDBBool(rdr["IsAnnual"], false),
                        IsArrears = Utils.GetDBBool(rdr["IsArrears"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"])
                    };
                    list.Add(item);
                }
                return list;
            }
        }

        /// <summary>
        /// Async entry for subscription services. The awaited Utils.V(sql) result goes to the
        /// SubscriptionService overload that takes a SqlDataReader.
        /// </summary>
        public static async Task<List<SubscriptionService>> SubscriptionService(string sql)
        {
            return SubscriptionService(await Utils.V(sql));
        }

        /// <summary>
        /// Synchronous entry that passes Utils.W(sql) to that same reader overload without
        /// awaiting, as every _X method here does.
        /// </summary>
        public static List<SubscriptionService> SubscriptionService_X(string sql)
        {
            return SubscriptionService(Utils.W(sql));
        }
    }
}
