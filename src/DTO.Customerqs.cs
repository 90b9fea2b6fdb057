/*
 * Turns SQL result rows into typed record lists for CustomerqAttachment, CustomerqAttachmentType,
 * DateRequestq, the Pg-prefixed action, link, payment, processing, self and source records,
 * ProcessorDateq and Queue. Each entity has entry points sharing one name: an async method that
 * awaits Utils.V on the SQL text, an _X method that calls Utils.W without awaiting, and an
 * overload taking a SqlDataReader that both hand their result to. That reader overload owns the
 * reader it is given: it disposes it on return or on an exception, returns null when given null,
 * and otherwise builds one record per row in read order. The Queue region supplies only the two
 * string entry points.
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
        #region Customerq attachments
        //CustomerqAttachments
        public static async Task<List<CustomerqAttachment>> CustomerqAttachment(string sql)
        {
            // The awaited result goes straight into the SqlDataReader overload below, so that
            // overload's null and disposal rules apply here too. A string argument picks this
            // overload rather than the reader one because the two differ only by parameter type.
            return CustomerqAttachment(await Utils.V(sql));
        }
        //CustomerqAttachments
        public static List<CustomerqAttachment> CustomerqAttachment_X(string sql)
        {
            // Same SQL text and same row mapping as the async method above, but Utils.W is called
            // directly, so the calling thread waits for it to return before mapping starts.
            return CustomerqAttachment(Utils.W(sql));
        }

        /// <summary>
        /// Builds one CustomerqAttachment per row and returns them in the order the reader yields
        /// them. A reader with no rows gives an empty list, not null. The reader is disposed before
        /// this returns, so callers must not read from it afterwards.
        /// </summary>
        public static List<CustomerqAttachment> CustomerqAttachment(SqlDataReader rdr)
        {
            // Wrapping the reader in using before the null check is allowed because C# skips
            // Dispose for a null resource. For a real reader, Dispose still runs if a column
            // lookup throws partway through the loop, so the reader never outlives this call.
            using (rdr)
            {
                // Null input yields null rather than an empty list, so callers have to tell apart
                // no reader (null) from no rows (Count 0).
                if (rdr == null)
                {
                    return null;
                }
                List<CustomerqAttachment> records = new List<CustomerqAttachment>();
                // Read advances one row per call and returns false after the last, so a three-row
                // result produces exactly three records. The reader is forward-only, so rows
                // already read cannot be revisited.
                while (rdr.Read())
                {
                    CustomerqAttachment record = new CustomerqAttachment();
                    // Every column named in this block must be in the query's result set, because
                    // the SqlDataReader string indexer throws IndexOutOfRangeException for an
                    // unknown name and that aborts the whole list. Extra columns in the query are
                    // ignored. Key and text columns go through helpers given an explicit default
                    // argument (0, "", false).
                    record.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    record.CustomerqFK = Utils.GetDBInt32(rdr["CustomerqFK"], 0);
                    record.Filename = Utils.GetDBString(rdr["Filename"], "");
                    // FileSize, AttachmentType and the audit columns use the Null-suffixed
                    // helpers, which take no default argument, unlike the key columns above.
                    record.FileSize = Utils.GetDBInt32Null(rdr["FileSize"]);
                    record.MimeType = Utils.GetDBString(rdr["MimeType"], "");
                    record.Notes = Utils.GetDBString(rdr["Notes"], "");
                    record.AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]);
                    record.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    record.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    record.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    record.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    record.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    // SysRowVersion is read through the 64-bit helper with default 0, while every
                    // key in this mapper uses the 32-bit one.
                    record.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    record.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    records.Add(record);
                }
                return records;
            }
        }

        #endregion

        #region CustomerqAttachmentTypes
        //CustomerqAttachmentTypes
        public static async Task<List<CustomerqAttachmentType>> CustomerqAttachmentType(string sql)
        {
            // Async entry for attachment types; the awaited result goes to the reader overload
            // below.
            return CustomerqAttachmentType(await Utils.V(sql));
        }
        //CustomerqattachmentTypes
        public static List<CustomerqAttachmentType> CustomerqAttachmentType_X(string sql)
        {
            // Synchronous entry for attachment types; Utils.W is called without awaiting.
            return CustomerqAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Same null, disposal and row-order rules as the attachment mapper. It reads no SysRef, so
        /// a SysRef column in the query is ignored unless a line is added here.
        /// </summary>
        public static List<CustomerqAttachmentType> CustomerqAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<CustomerqAttachmentType> records = new List<CustomerqAttachmentType>();
                while (rdr.Read())
                {
                    CustomerqAttachmentType record = new CustomerqAttachmentType();
                    record.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    record.CustomerqAttachmentTypeName = Utils.GetDBString(rdr["CustomerqAttachmentTypeName"], "");
                    // IsRequired is read with default false, the same way as IsDeleted.
                    record.IsRequired = Utils.GetDBBool(rdr["IsRequired"], false);
                    record.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    record.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    record.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    record.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    record.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    record.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    records.Add(record);
                }
                return records;
            }
        }

        #endregion

        #region DateRequestqs
        //DateRequestqs
        public static async Task<List<DateRequestq>> DateRequestq(string sql)
        {
            // Async entry for date requests; the awaited result goes to the reader overload below.
            return DateRequestq(await Utils.V(sql));
        }
        //DateRequestqs
        public static List<DateRequestq> DateRequestq_X(string sql)
        {
            // Synchronous entry for date requests; Utils.W is called without awaiting.
            return DateRequestq(Utils.W(sql));
        }

        /// <summary>
        /// Same null, disposal and row-order rules as the mappers above, one DateRequestq per row.
        /// </summary>
        public static List<DateRequestq> DateRequestq(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<DateRequestq> records = new List<DateRequestq>();
                while (rdr.Read())
                {
                    DateRequestq record = new DateRequestq();
                    record.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    // RequestDate is the only column in this document read through GetDBDateTime,
                    // which takes no default argument, unlike the Null-suffixed date helper used
                    // for CreatedOn and UpdatedOn.
                    record.RequestDate = Utils.GetDBDateTime(rdr["RequestDate"]);
                    // RequestqFK uses the defaulted 32-bit helper like EntryID.
                    record.RequestqFK = Utils.GetDBInt32(rdr["RequestqFK"], 0);
                    record.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    record.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    record.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    record.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    record.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    record.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    record.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    records.Add(record);
                }
                return records;
            }
        }
        #endregion

        #region PgActions
        //PgActions
        public static async Task<List<PgActions>> PgActions(string sql)
        {
            // Async entry for PgActions; the awaited result goes to the reader overload below.
            return PgActions(await Utils.V(sql));
        }
        //PgActions
        public static List<PgActions> PgActions_X(string sql)
        {
            // Synchronous entry for PgActions; Utils.W is called without awaiting.
            return PgActions(Utils.W(sql));
        }

        /// <summary>
        /// One PgActions per row, with the same null and disposal rules. The PgSelf mapper reads
        /// the same Href and Title columns but is separate code, so a column change must be made in
        /// each mapper that needs it.
        /// </summary>
        public static List<PgActions> PgActions(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<PgActions> records = new List<PgActions>();
                while (rdr.Read())
                {
                    PgActions record = new PgActions();
                    record.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    // Href and Title both default to an empty string through the string helper.
                    record.Href = Utils.GetDBString(rdr["Href"], "");
                    record.Title = Utils.GetDBString(rdr["Title"], "");
                    record.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    record.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    record.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    record.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    record.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    record.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    records.Add(record);
                }
                return records;
            }
        }
        #endregion

        #region PgLinks
        //PgLinks
        public static async Task<List<PgLinks>> PgLinks(string sql)
        {
            // Async entry for PgLinks; the awaited result goes to the reader overload below.
            return PgLinks(await Utils.V(sql));
        }
        //PgLinks
        public static List<PgLinks> PgLinks_X(string sql)
        {
            // Synchronous entry for PgLinks; Utils.W is called without awaiting.
            return PgLinks(Utils.W(sql));
        }

        /// <summary>
        /// One PgLinks per row, with the same null and disposal rules as the other mappers.
        /// </summary>
        public static List<PgLinks> PgLinks(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<PgLinks> records = new List<PgLinks>();
                while (rdr.Read())
                {
                    PgLinks record = new PgLinks();
                    record.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    // PgSelfFK and PgActionsFK use the defaulted 32-bit helper, while the
                    // PgPayment mapper reads its PgLinksFK through the Null-suffixed one.
                    record.PgSelfFK = Utils.GetDBInt32(rdr["PgSelfFK"], 0);
                    record.PgActionsFK = Utils.GetDBInt32(rdr["PgActionsFK"], 0);
                    record.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    record.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    record.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    record.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    record.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    record.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    record.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    records.Add(record);
                }
                return records;
            }
        }
        #endregion

        #region PgPayment
        //PgPayment
        public static async Task<List<PgPayment>> PgPayment(string sql)
        {
            // Async entry for PgPayment; the awaited result goes to the reader overload below.
            return PgPayment(await Utils.V(sql));
        }
        //PgPayment
        public static List<PgPayment> PgPayment_X(string sql)
        {
            // Synchronous entry for PgPayment; Utils.W is called without awaiting.
            return PgPayment(Utils.W(sql));
        }

        /// <summary>
        /// One PgPayment per row. This mapper reads the most columns of those in the document, so a
        /// missing column anywhere in this block makes the indexer throw and no list is returned.
        /// </summary>
        public static List<PgPayment> PgPayment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<PgPayment> records = new List<PgPayment>();
                while (rdr.Read())
                {
                    PgPayment record = new PgPayment();
                    record.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    // Id and ActionId are read as strings, separate from the integer EntryID read
                    // just above.
                    record.Id = Utils.GetDBString(rdr["Id"], "");
                    record.ActionId = Utils.GetDBString(rdr["ActionId"], "");
                    // Amount is the only column in this document read with GetDBDecimal, with
                    // default 0.
                    record.Amount = Utils.GetDBDecimal(rdr["Amount"], 0);
                    record.CurrencyFK = Utils.GetDBInt32(rdr["CurrencyFK"], 0);
                    record.IsApproved = Utils.GetDBBool(rdr["IsApproved"], false);
                    record.Status = Utils.GetDBString(rdr["Status"], "");
                    // AuthCode, ResponseCode and, further down, Eci go through the Null-suffixed
                    // 32-bit helper rather than the string helper used for Status and
                    // ResponseSummary.
                    record.AuthCode = Utils.GetDBInt32Null(rdr["AuthCode"]);
                    record.ResponseCode = Utils.GetDBInt32Null(rdr["ResponseCode"]);
                    record.ResponseSummary = Utils.GetDBString(rdr["ResponseSummary"], "");
                    record.ThreeDS = Utils.GetDBString(rdr["ThreeDS"], "");
                    record.IsFlagged = Utils.GetDBBool(rdr["IsFlagged"], false);
                    // PgSourceFK, PgProcessingFK and PgLinksFK use the Null-suffixed helper, while
                    // CurrencyFK above uses the defaulted one.
                    record.PgSourceFK = Utils.GetDBInt32Null(rdr["PgSourceFK"]);
                    record.ProcessedOn = Utils.GetDBDateTimeNull(rdr["ProcessedOn"]);
                    record.Reference = Utils.GetDBString(rdr["Reference"], "");
                    record.PgProcessingFK = Utils.GetDBInt32Null(rdr["PgProcessingFK"]);
                    record.Eci = Utils.GetDBInt32Null(rdr["Eci"]);
                    record.SchemeId = Utils.GetDBString(rdr["SchemeId"], "");
                    record.PgLinksFK = Utils.GetDBInt32Null(rdr["PgLinksFK"]);
                    record.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    record.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    record.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    record.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    record.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    record.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    record.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    records.Add(record);
                }
                return records;
            }
        }
        #endregion

        #region PgProcessing
        //PgProcessing
        public static async Task<List<PgProcessing>> PgProcessing(string sql)
        {
            // Async entry for PgProcessing; the awaited result goes to the reader overload below.
            return PgProcessing(await Utils.V(sql));
        }
        //PgProcessing
        public static List<PgProcessing> PgProcessing_X(string sql)
        {
            // Synchronous entry for PgProcessing; Utils.W is called without awaiting.
            return PgProcessing(Utils.W(sql));
        }

        /// <summary>
        /// One PgProcessing per row, with the same null and disposal rules. It reads no SysRef, so
        /// a SysRef column in the query is ignored.
        /// </summary>
        public static List<PgProcessing> PgProcessing(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<PgProcessing> records = new List<PgProcessing>();
                while (rdr.Read())
                {
                    PgProcessing record = new PgProcessing();
                    record.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    // Both reference columns are read as strings with an empty-string default.
                    record.RetrievalReferenceNumber = Utils.GetDBString(rdr["RetrievalReferenceNumber"], "");
                    record.AcquirerTransactionId = Utils.GetDBString(rdr["AcquirerTransactionId"], "");
                    record.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    record.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    record.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    record.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    record.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    record.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    records.Add(record);
                }
                return records;
            }
        }
        #endregion

        #region PgSelf
        //PgSelf
        public static async Task<List<PgSelf>> PgSelf(string sql)
        {
            // Async entry for PgSelf; the awaited result goes to the reader overload below.
            return PgSelf(await Utils.V(sql));
        }
        //PgSelf
        public static List<PgSelf> PgSelf_X(string sql)
        {
            // Synchronous entry for PgSelf; Utils.W is called without awaiting.
            return PgSelf(Utils.W(sql));
        }

        /// <summary>
        /// Reads the same column set as the PgActions mapper but fills PgSelf records, with the
        /// same null and disposal rules.
        /// </summary>
        public static List<PgSelf> PgSelf(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<PgSelf> records = new List<PgSelf>();
                while (rdr.Read())
                {
                    PgSelf record = new PgSelf();
                    record.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    record.Href = Utils.GetDBString(rdr["Href"], "");
                    record.Title = Utils.GetDBString(rdr["Title"], "");
                    record.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    record.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    record.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    record.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    record.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    record.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    records.Add(record);
                }
                return records;
            }
        }
        #endregion

        #region PgSource
        //PgSource
        public static async Task<List<PgSource>> PgSource(string sql)
        {
            // Async entry for PgSource; the awaited result goes to the reader overload below.
            return PgSource(await Utils.V(sql));
        }
        //PgSource
        public static List<PgSource> PgSource_X(string sql)
        {
            // Synchronous entry for PgSource; Utils.W is called without awaiting.
            return PgSource(Utils.W(sql));
        }

        /// <summary>
        /// One PgSource per row, with the same null and disposal rules. All of its many columns
        /// must be present in the query, or the indexer throws.
        /// </summary>
        public static List<PgSource> PgSource(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<PgSource> records = new List<PgSource>();
                while (rdr.Read())
                {
                    PgSource record = new PgSource();
                    record.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    record.Id = Utils.GetDBString(rdr["Id"], "");
                    record.Type = Utils.GetDBString(rdr["Type"], "");
                    record.BillingAddress = Utils.GetDBString(rdr["BillingAddress"], "");
                    record.Phone = Utils.GetDBString(rdr["Phone"], "");
                    // ExpiryMonth and ExpiryYear go through the Null-suffixed 32-bit helper, not
                    // the defaulted one.
                    record.ExpiryMonth = Utils.GetDBInt32Null(rdr["ExpiryMonth"]);
                    record.ExpiryYear = Utils.GetDBInt32Null(rdr["ExpiryYear"]);
                    record.Name = Utils.GetDBString(rdr["Name"], "");
                    record.Scheme = Utils.GetDBString(rdr["Scheme"], "");
                    // Last4 and Bin are read through the nullable 32-bit helper, while Fingerprint
                    // and Scheme are read as strings.
                    record.Last4 = Utils.GetDBInt32Null(rdr["Last4"]);
                    record.Fingerprint = Utils.GetDBString(rdr["Fingerprint"], "");
                    record.Bin = Utils.GetDBInt32Null(rdr["Bin"]);
                    // IsCardTypeDebit and, further down, IsPayouts are read with default false.
                    record.IsCardTypeDebit = Utils.GetDBBool(rdr["IsCardTypeDebit"], false);
                    record.CardCategory = Utils.GetDBString(rdr["CardCategory"], "");
                    // IssuerFK and IssuerCountryFK use the Null-suffixed helper, unlike the
                    // defaulted keys in other mappers.
                    record.IssuerFK = Utils.GetDBInt32Null(rdr["IssuerFK"]);
                    record.IssuerCountryFK = Utils.GetDBInt32Null(rdr["IssuerCountryFK"]);
                    record.ProductID = Utils.GetDBString(rdr["ProductID"], "");
                    record.ProductType = Utils.GetDBString(rdr["ProductType"], "");
                    record.AvsCheck = Utils.GetDBString(rdr["AvsCheck"], "");
                    record.CvvCheck = Utils.GetDBString(rdr["CvvCheck"], "");
                    record.IsPayouts = Utils.GetDBBool(rdr["IsPayouts"], false);
                    record.FastFunds = Utils.GetDBString(rdr["FastFunds"], "");
                    record.PaymentAccountReference = Utils.GetDBString(rdr["PaymentAccountReference"], "");
                    record.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    record.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    record.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    record.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    record.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    record.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    record.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    records.Add(record);
                }
                return records;
            }
        }
        #endregion

        #region ProcDateqs
        //ProcDateqs
        public static async Task<List<ProcessorDateq>> ProcessorDateq(string sql)
        {
            // Async entry for ProcessorDateq; the awaited result goes to the reader overload
            // below.
            return ProcessorDateq(await Utils.V(sql));
        }
        //ProcDateqs
        public static List<ProcessorDateq> ProcessorDateq_X(string sql)
        {
            // Synchronous entry for ProcessorDateq; Utils.W is called without awaiting.
            return ProcessorDateq(Utils.W(sql));
        }

        /// <summary>
        /// One ProcessorDateq per row, with the same null and disposal rules as the other mappers.
        /// </summary>
        public static List<ProcessorDateq> ProcessorDateq(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<ProcessorDateq> records = new List<ProcessorDateq>();
                while (rdr.Read())
                {
                    ProcessorDateq record = new ProcessorDateq();
                    record.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    // ProcessorFK, DateRequestqFK and QueueLocationFK all use the defaulted 32-bit
                    // helper.
                    record.ProcessorFK = Utils.GetDBInt32(rdr["ProcessorFK"], 0);
                    record.DateRequestqFK = Utils.GetDBInt32(rdr["DateRequestqFK"], 0);
                    record.QueueLocationFK = Utils.GetDBInt32(rdr["QueueLocationFK"], 0);
                    record.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    record.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    record.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    record.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    record.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    record.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    record.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    records.Add(record);
                }
                return records;
            }
        }
        #endregion

        #region Queues
        //Queues
        public static async Task<List<Queue>> Queue(string sql)
        {
            // Async entry for Queue; the awaited result goes to the Queue overload that takes it,
            // in the same pattern as the other entities.
            return Queue(await Utils.V(sql));
        }
        //Queues
        public static List<Queue> Queue_X(string sql)
        {
            // Synchronous entry for Queue; Utils.W is called without awaiting and its result goes
            // to the same Queue overload.
            return Queue(Utils.W(sql));
        }
        #endregion
    }
}
