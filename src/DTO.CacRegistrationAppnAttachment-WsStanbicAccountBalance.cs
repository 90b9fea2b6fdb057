/*
 * Builds lists of entity objects from SQL result rows, one object per row, for nine record kinds:
 * registration-application attachments and their types, processing steps, actions and exceptions,
 * invoice and pay-item deduction beneficiaries, payment instructions and account balances. Most
 * kinds have three entry points. An async method awaits MyCode.Utils.V(sql) for a reader. An _X
 * method takes a reader from MyCode.Utils.W(sql) and passes it to a same-named overload that
 * accepts a SqlDataReader. Each method shown that holds a reader wraps it in using, returns null
 * for a null reader and returns an empty list for a reader with no rows. The account-balance kind
 * has only the async and _X forms in this file.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Threading.Tasks;
    using System.Web;

    public static partial class DTO
    {
        /// <summary>
        /// Async mapper for attachment rows. Only obtaining the reader is awaited; rows are then
        /// walked with synchronous Read calls on the same thread. Objects are added in the order
        /// the reader yields rows, and nothing is sorted, filtered or deduplicated here, so the SQL
        /// alone decides order and which rows come back.
        /// </summary>
        public static async Task<List<CacRegistrationAppnAttachment>> CacRegistrationAppnAttachment(string sql)
        {
            // The using block disposes the reader on every exit, including the early null return
            // and any exception thrown while a column is read. C# allows using on a null reference
            // and simply skips Dispose, which is why the null check can sit inside.
            using (SqlDataReader rdr = await MyCode.Utils.V(sql))
            {
                // A null reader yields null, not an empty list, so callers must test for null
                // separately from Count == 0; a query that matches nothing still yields an empty
                // list.
                if (rdr == null) return null;
                List<CacRegistrationAppnAttachment> oData = new List<CacRegistrationAppnAttachment>();
                // Read moves forward one row per pass and returns false after the last one, so a
                // three-row result builds exactly three objects and a zero-row result skips the
                // loop entirely.
                while (rdr.Read())
                {
                    // Inside this method the same name also denotes the method itself, but an
                    // object-creation expression looks up only type names, so this builds the
                    // entity rather than calling the method.
                    CacRegistrationAppnAttachment o = new CacRegistrationAppnAttachment();

                    // Columns are read by name, so the SQL must return every column listed below
                    // under these exact names; a missing one makes the SqlDataReader indexer throw
                    // IndexOutOfRangeException. Extra columns are ignored, and their order in the
                    // SELECT does not matter.
                    o.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0);
                    // This foreign key goes through GetDBInt32 with 0 as its second argument,
                    // whereas FileSize, AttachmentType and the audit ids below go through the
                    // Null-suffixed helper, which takes no second argument.
                    o.CacRegistrationAppnFK = MyCode.Utils.GetDBInt32(rdr["CacRegistrationAppnFK"], 0);
                    o.Filename = MyCode.Utils.GetDBString(rdr["Filename"], "");
                    o.FileSize = MyCode.Utils.GetDBInt32Null(rdr["FileSize"]);
                    o.MimeType = MyCode.Utils.GetDBString(rdr["MimeType"], "");
                    o.Notes = MyCode.Utils.GetDBString(rdr["Notes"], "");
                    o.AttachmentType = MyCode.Utils.GetDBInt32Null(rdr["AttachmentType"]);
                    o.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    // IsDeleted is copied as read and deleted rows are not skipped, so a query
                    // that wants only live attachments must filter on this column itself.
                    o.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    o.SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "");

                    oData.Add(o);
                }
                // The list is returned from inside the using block, so the reader is disposed
                // after the result is built but before the task completes.
                return oData;
            }
        }

        /// <summary>
        /// Synchronous counterpart of the async attachment mapper. It gets a reader from
        /// MyCode.Utils.W(sql) and hands it to the reader overload, which disposes it, so nothing
        /// may use rdr after this call.
        /// </summary>
        public static List<CacRegistrationAppnAttachment> CacRegistrationAppnAttachment_X(string sql)
        {
            // The local is typed SqlDataReader, which makes the next call bind to the reader
            // overload rather than the string one. A literal null argument would match both
            // overloads equally and fail to compile.
            SqlDataReader rdr = MyCode.Utils.W(sql);
            return CacRegistrationAppnAttachment(rdr);
        }

        /// <summary>
        /// Reader overload that takes ownership of rdr and disposes it when done, even though it
        /// did not create it. Only rows not yet consumed are mapped: if the caller already called
        /// Read twice on a five-row reader, three objects come back.
        /// </summary>
        public static List<CacRegistrationAppnAttachment> CacRegistrationAppnAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Same contract as the async form: a null reader gives null, not an empty list.
                if (rdr == null) return null;
                List<CacRegistrationAppnAttachment> oData = new List<CacRegistrationAppnAttachment>();
                while (rdr.Read())
                {
                    CacRegistrationAppnAttachment o = new CacRegistrationAppnAttachment();

                    // This field list duplicates the async mapper's exactly. A column added to
                    // only one of them would leave the two paths returning differently filled
                    // objects for the same query.
                    o.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.CacRegistrationAppnFK = MyCode.Utils.GetDBInt32(rdr["CacRegistrationAppnFK"], 0);
                    o.Filename = MyCode.Utils.GetDBString(rdr["Filename"], "");
                    o.FileSize = MyCode.Utils.GetDBInt32Null(rdr["FileSize"]);
                    o.MimeType = MyCode.Utils.GetDBString(rdr["MimeType"], "");
                    o.Notes = MyCode.Utils.GetDBString(rdr["Notes"], "");
                    o.AttachmentType = MyCode.Utils.GetDBInt32Null(rdr["AttachmentType"]);
                    o.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    o.SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "");

                    oData.Add(o);
                }
                return oData;
            }
        }

        /// <summary>
        /// Async mapper for attachment-type rows. It has the same shape as the attachment mapper
        /// but reads nine columns, including CacRegistrationAppnAttachmentTypeName and IsRequired,
        /// and no foreign key or SysRef, so its SQL must supply those two name-specific columns.
        /// </summary>
        public static async Task<List<CacRegistrationAppnAttachmentType>> CacRegistrationAppnAttachmentType(string sql)
        {
            using (SqlDataReader rdr = await MyCode.Utils.V(sql))
            {
                if (rdr == null) return null;
                List<CacRegistrationAppnAttachmentType> oData = new List<CacRegistrationAppnAttachmentType>();
                while (rdr.Read())
                {
                    CacRegistrationAppnAttachmentType o = new CacRegistrationAppnAttachmentType();

                    o.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.CacRegistrationAppnAttachmentTypeName = MyCode.Utils.GetDBString(rdr["CacRegistrationAppnAttachmentTypeName"], "");
                    // IsRequired is read with false as the second argument, like IsDeleted. The
                    // flag is only copied; nothing here checks whether an application actually has
                    // the required attachments.
                    o.IsRequired = MyCode.Utils.GetDBBool(rdr["IsRequired"], false);
                    o.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0);

                    oData.Add(o);
                }
                return oData;
            }
        }

        /// <summary>
        /// Sync entry for attachment types. The reader from MyCode.Utils.W(sql) is passed on and
        /// disposed by the overload below, not here.
        /// </summary>
        public static List<CacRegistrationAppnAttachmentType> CacRegistrationAppnAttachmentType_X(string sql)
        {
            SqlDataReader rdr = MyCode.Utils.W(sql);
            // Binds to the SqlDataReader overload because rdr is declared with that type, not
            // string.
            return CacRegistrationAppnAttachmentType(rdr);
        }

        /// <summary>
        /// Reader overload for attachment types. It disposes the reader it is given and returns
        /// null if that reader is null.
        /// </summary>
        public static List<CacRegistrationAppnAttachmentType> CacRegistrationAppnAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CacRegistrationAppnAttachmentType> oData = new List<CacRegistrationAppnAttachmentType>();
                while (rdr.Read())
                {
                    CacRegistrationAppnAttachmentType o = new CacRegistrationAppnAttachmentType();

                    // These lines must stay in step with the async attachment-type mapper above,
                    // column for column.
                    o.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.CacRegistrationAppnAttachmentTypeName = MyCode.Utils.GetDBString(rdr["CacRegistrationAppnAttachmentTypeName"], "");
                    o.IsRequired = MyCode.Utils.GetDBBool(rdr["IsRequired"], false);
                    o.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0);

                    oData.Add(o);
                }
                return oData;
            }
        }

        /// <summary>
        /// Async mapper for processing-step rows of registration applications. Rows from several
        /// applications may arrive in one result and are told apart only by CacRegistrationAppnFK.
        /// No grouping is done here.
        /// </summary>
        public static async Task<List<CacRegistrationAppnProcessing>> CacRegistrationAppnProcessing(string sql)
        {
            using (SqlDataReader rdr = await MyCode.Utils.V(sql))
            {
                if (rdr == null) return null;
                List<CacRegistrationAppnProcessing> oData = new List<CacRegistrationAppnProcessing>();
                while (rdr.Read())
                {
                    CacRegistrationAppnProcessing o = new CacRegistrationAppnProcessing();

                    o.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.CacRegistrationAppnFK = MyCode.Utils.GetDBInt32(rdr["CacRegistrationAppnFK"], 0);
                    // The action key and ActionBy use GetDBInt32 with 0 as the second argument,
                    // unlike CreatedBy and UpdatedBy, which use the Null-suffixed helper.
                    o.CacRegistrationAppnProcessingActionFK = MyCode.Utils.GetDBInt32(rdr["CacRegistrationAppnProcessingActionFK"], 0);
                    o.ActionBy = MyCode.Utils.GetDBInt32(rdr["ActionBy"], 0);
                    // DateStarted uses GetDBDateTime, which has no Null suffix and takes no second
                    // argument, while DateCompleted just below uses the Null-suffixed helper. Only
                    // the completion date is read the nullable way.
                    o.DateStarted = MyCode.Utils.GetDBDateTime(rdr["DateStarted"]);
                    o.DateCompleted = MyCode.Utils.GetDBDateTimeNull(rdr["DateCompleted"]);
                    o.Notes = MyCode.Utils.GetDBString(rdr["Notes"], "");
                    o.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    o.SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "");

                    oData.Add(o);
                }
                return oData;
            }
        }

        /// <summary>
        /// Sync entry for processing rows. It obtains the reader from MyCode.Utils.W(sql) and
        /// leaves its disposal to the overload it calls.
        /// </summary>
        public static List<CacRegistrationAppnProcessing> CacRegistrationAppnProcessing_X(string sql)
        {
            SqlDataReader rdr = MyCode.Utils.W(sql);
            // rdr's static type selects the SqlDataReader overload over the async string one.
            return CacRegistrationAppnProcessing(rdr);
        }

        /// <summary>
        /// Reader overload for processing rows. It consumes rdr to the end, disposes it, and
        /// returns null for a null reader.
        /// </summary>
        public static List<CacRegistrationAppnProcessing> CacRegistrationAppnProcessing(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CacRegistrationAppnProcessing> oData = new List<CacRegistrationAppnProcessing>();
                while (rdr.Read())
                {
                    CacRegistrationAppnProcessing o = new CacRegistrationAppnProcessing();

                    o.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.CacRegistrationAppnFK = MyCode.Utils.GetDBInt32(rdr["CacRegistrationAppnFK"], 0);
                    o.CacRegistrationAppnProcessingActionFK = MyCode.Utils.GetDBInt32(rdr["CacRegistrationAppnProcessingActionFK"], 0);
                    o.ActionBy = MyCode.Utils.GetDBInt32(rdr["ActionBy"], 0);
                    // Start and completion dates use different helpers, exactly as in the async
                    // form; keep both forms aligned when changing either one.
                    o.DateStarted = MyCode.Utils.GetDBDateTime(rdr["DateStarted"]);
                    o.DateCompleted = MyCode.Utils.GetDBDateTimeNull(rdr["DateCompleted"]);
                    o.Notes = MyCode.Utils.GetDBString(rdr["Notes"], "");
                    o.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    o.SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "");

                    oData.Add(o);
                }
                return oData;
            }
        }

        /// <summary>
        /// Async mapper for processing-action definition rows. It reads sixteen columns, each
        /// copied as-is, with no ordering or validation of the action chain.
        /// </summary>
        public static async Task<List<CacRegistrationAppnProcessingAction>> CacRegistrationAppnProcessingAction(string sql)
        {
            using (SqlDataReader rdr = await MyCode.Utils.V(sql))
            {
                if (rdr == null) return null;
                List<CacRegistrationAppnProcessingAction> oData = new List<CacRegistrationAppnProcessingAction>();
                while (rdr.Read())
                {
                    CacRegistrationAppnProcessingAction o = new CacRegistrationAppnProcessingAction();

                    o.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0);
                    // ProcessingActionFK uses the 0-argument form of GetDBInt32, while ParentFK
                    // below uses the Null-suffixed helper, so the two keys are read differently.
                    o.ProcessingActionFK = MyCode.Utils.GetDBInt32(rdr["ProcessingActionFK"], 0);
                    o.ParentFK = MyCode.Utils.GetDBInt32Null(rdr["ParentFK"]);
                    o.ActionBy = MyCode.Utils.GetDBInt32(rdr["ActionBy"], 0);
                    o.ActionRequired = MyCode.Utils.GetDBString(rdr["ActionRequired"], "");
                    // ExpectedDuration and DurationUnit are kept as two separate integers. No
                    // conversion into one duration happens here, so any caller doing date
                    // arithmetic must combine them itself.
                    o.ExpectedDuration = MyCode.Utils.GetDBInt32(rdr["ExpectedDuration"], 0);
                    o.DurationUnit = MyCode.Utils.GetDBInt32(rdr["DurationUnit"], 0);
                    // SortOrder is read as a string, so ordering by it compares characters rather
                    // than numbers: "10" sorts before "9" because '1' precedes '9'.
                    o.SortOrder = MyCode.Utils.GetDBString(rdr["SortOrder"], "");
                    o.IsRequired = MyCode.Utils.GetDBBool(rdr["IsRequired"], false);
                    o.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    o.SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "");

                    oData.Add(o);
                }
                return oData;
            }
        }

        /// <summary>
        /// Sync entry for processing actions. The reader from MyCode.Utils.W(sql) is handed off and
        /// disposed by the overload.
        /// </summary>
        public static List<CacRegistrationAppnProcessingAction> CacRegistrationAppnProcessingAction_X(string sql)
        {
            SqlDataReader rdr = MyCode.Utils.W(sql);
            // Passing a SqlDataReader-typed variable picks the reader overload; the string
            // overload would not accept it.
            return CacRegistrationAppnProcessingAction(rdr);
        }

        /// <summary>
        /// Reader overload for processing actions. It disposes the given reader and yields null
        /// when that reader is null.
        /// </summary>
        public static List<CacRegistrationAppnProcessingAction> CacRegistrationAppnProcessingAction(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CacRegistrationAppnProcessingAction> oData = new List<CacRegistrationAppnProcessingAction>();
                while (rdr.Read())
                {
                    CacRegistrationAppnProcessingAction o = new CacRegistrationAppnProcessingAction();

                    o.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.ProcessingActionFK = MyCode.Utils.GetDBInt32(rdr["ProcessingActionFK"], 0);
                    o.ParentFK = MyCode.Utils.GetDBInt32Null(rdr["ParentFK"]);
                    o.ActionBy = MyCode.Utils.GetDBInt32(rdr["ActionBy"], 0);
                    o.ActionRequired = MyCode.Utils.GetDBString(rdr["ActionRequired"], "");
                    o.ExpectedDuration = MyCode.Utils.GetDBInt32(rdr["ExpectedDuration"], 0);
                    o.DurationUnit = MyCode.Utils.GetDBInt32(rdr["DurationUnit"], 0);
                    // SortOrder is a string here too, so the same character-by-character ordering
                    // applies to results from this path.
                    o.SortOrder = MyCode.Utils.GetDBString(rdr["SortOrder"], "");
                    o.IsRequired = MyCode.Utils.GetDBBool(rdr["IsRequired"], false);
                    o.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    o.SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "");

                    oData.Add(o);
                }
                return oData;
            }
        }

        /// <summary>
        /// Async mapper for processing-exception rows. Each row links an application and an
        /// exception type with raise and resolve dates and two separate note fields.
        /// </summary>
        public static async Task<List<CacRegistrationAppnProcessingException>> CacRegistrationAppnProcessingException(string sql)
        {
            using (SqlDataReader rdr = await MyCode.Utils.V(sql))
            {
                if (rdr == null) return null;
                List<CacRegistrationAppnProcessingException> oData = new List<CacRegistrationAppnProcessingException>();
                while (rdr.Read())
                {
                    CacRegistrationAppnProcessingException o = new CacRegistrationAppnProcessingException();

                    o.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.CacRegistrationAppnFK = MyCode.Utils.GetDBInt32(rdr["CacRegistrationAppnFK"], 0);
                    o.ExceptionTypeFK = MyCode.Utils.GetDBInt32(rdr["ExceptionTypeFK"], 0);
                    // DateRaised uses GetDBDateTime without the Null suffix, while DateResolved
                    // uses the Null-suffixed helper. Mirror this split in any new column handling.
                    o.DateRaised = MyCode.Utils.GetDBDateTime(rdr["DateRaised"]);
                    o.DateResolved = MyCode.Utils.GetDBDateTimeNull(rdr["DateResolved"]);
                    // ExceptionNotes and ResolutionNotes are distinct columns, each read with ""
                    // as the second argument. Neither is merged into the other.
                    o.ExceptionNotes = MyCode.Utils.GetDBString(rdr["ExceptionNotes"], "");
                    o.ResolutionNotes = MyCode.Utils.GetDBString(rdr["ResolutionNotes"], "");
                    o.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    o.SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "");

                    oData.Add(o);
                }
                return oData;
            }
        }

        /// <summary>
        /// Sync entry for processing exceptions. It gets its reader from MyCode.Utils.W(sql), and
        /// the overload it calls owns and disposes that reader.
        /// </summary>
        public static List<CacRegistrationAppnProcessingException> CacRegistrationAppnProcessingException_X(string sql)
        {
            SqlDataReader rdr = MyCode.Utils.W(sql);
            // Selects the SqlDataReader overload through rdr's declared type.
            return CacRegistrationAppnProcessingException(rdr);
        }

        /// <summary>
        /// Reader overload for processing exceptions. The using block disposes rdr even if a column
        /// read throws partway through a row.
        /// </summary>
        public static List<CacRegistrationAppnProcessingException> CacRegistrationAppnProcessingException(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CacRegistrationAppnProcessingException> oData = new List<CacRegistrationAppnProcessingException>();
                while (rdr.Read())
                {
                    CacRegistrationAppnProcessingException o = new CacRegistrationAppnProcessingException();

                    o.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.CacRegistrationAppnFK = MyCode.Utils.GetDBInt32(rdr["CacRegistrationAppnFK"], 0);
                    o.ExceptionTypeFK = MyCode.Utils.GetDBInt32(rdr["ExceptionTypeFK"], 0);
                    // Keep the DateRaised and DateResolved helper choice identical to the async
                    // form so both paths fill the same fields the same way.
                    o.DateRaised = MyCode.Utils.GetDBDateTime(rdr["DateRaised"]);
                    o.DateResolved = MyCode.Utils.GetDBDateTimeNull(rdr["DateResolved"]);
                    o.ExceptionNotes = MyCode.Utils.GetDBString(rdr["ExceptionNotes"], "");
                    o.ResolutionNotes = MyCode.Utils.GetDBString(rdr["ResolutionNotes"], "");
                    o.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    o.SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "");

                    oData.Add(o);
                }
                return oData;
            }
        }

        /// <summary>
        /// Async mapper for invoice-item deduction-beneficiary rows, with nineteen columns per row.
        /// It ties an invoice item and customer to a beneficiary and copies amounts without
        /// computing anything.
        /// </summary>
        public static async Task<List<InvoiceItemDeductionBeneficiary>> InvoiceItemDeductionBeneficiary(string sql)
        {
            using (SqlDataReader rdr = await MyCode.Utils.V(sql))
            {
                if (rdr == null) return null;
                List<InvoiceItemDeductionBeneficiary> oData = new List<InvoiceItemDeductionBeneficiary>();
                while (rdr.Read())
                {
                    InvoiceItemDeductionBeneficiary o = new InvoiceItemDeductionBeneficiary();

                    o.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.InvoiceItemFK = MyCode.Utils.GetDBInt32(rdr["InvoiceItemFK"], 0);
                    o.CustomerFK = MyCode.Utils.GetDBInt32(rdr["CustomerFK"], 0);
                    o.DeductionBeneficiaryFK = MyCode.Utils.GetDBInt32(rdr["DeductionBeneficiaryFK"], 0);
                    o.DateStarted = MyCode.Utils.GetDBDateTime(rdr["DateStarted"]);
                    o.DateStopped = MyCode.Utils.GetDBDateTimeNull(rdr["DateStopped"]);
                    o.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    o.SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "");
                    // DeductionID is read as a string, not an integer key, with "" as the second
                    // argument.
                    o.DeductionID = MyCode.Utils.GetDBString(rdr["DeductionID"], "");
                    o.DeductionBeneficiaryAccountFK = MyCode.Utils.GetDBInt32Null(rdr["DeductionBeneficiaryAccountFK"]);
                    // FixedAmount and ParentPercent are both loaded, and the mapper does not
                    // choose between them. A row holding FixedAmount 5000 and ParentPercent 10
                    // keeps both values for later code to resolve.
                    o.FixedAmount = MyCode.Utils.GetDBDecimalNull(rdr["FixedAmount"], 0);
                    o.ParentPercent = MyCode.Utils.GetDBDecimalNull(rdr["ParentPercent"], 0);
                    // ParentInvoiceItemFK is copied alongside ParentPercent but not looked up or
                    // checked here.
                    o.ParentInvoiceItemFK = MyCode.Utils.GetDBInt32Null(rdr["ParentInvoiceItemFK"]);
                    o.Notes = MyCode.Utils.GetDBString(rdr["Notes"], "");

                    oData.Add(o);
                }
                return oData;
            }
        }

        /// <summary>
        /// Sync entry for invoice-item deductions. The reader comes from MyCode.Utils.W(sql) and is
        /// disposed by the overload below.
        /// </summary>
        public static List<InvoiceItemDeductionBeneficiary> InvoiceItemDeductionBeneficiary_X(string sql)
        {
            SqlDataReader rdr = MyCode.Utils.W(sql);
            // rdr's declared type makes this bind to the reader overload.
            return InvoiceItemDeductionBeneficiary(rdr);
        }

        /// <summary>
        /// Reader overload for invoice-item deductions. It consumes and disposes the reader it
        /// receives, and returns null for a null one.
        /// </summary>
        public static List<InvoiceItemDeductionBeneficiary> InvoiceItemDeductionBeneficiary(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<InvoiceItemDeductionBeneficiary> oData = new List<InvoiceItemDeductionBeneficiary>();
                while (rdr.Read())
                {
                    InvoiceItemDeductionBeneficiary o = new InvoiceItemDeductionBeneficiary();

                    o.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.InvoiceItemFK = MyCode.Utils.GetDBInt32(rdr["InvoiceItemFK"], 0);
                    o.CustomerFK = MyCode.Utils.GetDBInt32(rdr["CustomerFK"], 0);
                    o.DeductionBeneficiaryFK = MyCode.Utils.GetDBInt32(rdr["DeductionBeneficiaryFK"], 0);
                    o.DateStarted = MyCode.Utils.GetDBDateTime(rdr["DateStarted"]);
                    o.DateStopped = MyCode.Utils.GetDBDateTimeNull(rdr["DateStopped"]);
                    o.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    o.SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "");
                    o.DeductionID = MyCode.Utils.GetDBString(rdr["DeductionID"], "");
                    o.DeductionBeneficiaryAccountFK = MyCode.Utils.GetDBInt32Null(rdr["DeductionBeneficiaryAccountFK"]);
                    // Both amount fields are loaded side by side here as well, matching the async
                    // form column for column.
                    o.FixedAmount = MyCode.Utils.GetDBDecimalNull(rdr["FixedAmount"], 0);
                    o.ParentPercent = MyCode.Utils.GetDBDecimalNull(rdr["ParentPercent"], 0);
                    o.ParentInvoiceItemFK = MyCode.Utils.GetDBInt32Null(rdr["ParentInvoiceItemFK"]);
                    o.Notes = MyCode.Utils.GetDBString(rdr["Notes"], "");

                    oData.Add(o);
                }
                return oData;
            }
        }

        /// <summary>
        /// Async mapper for invoice payment-instruction rows. It links a payee, an optional invoice
        /// item, banks and an active date range, plus six fee and share figures.
        /// </summary>
        public static async Task<List<InvoicePaymentInstruction>> InvoicePaymentInstruction(string sql)
        {
            using (SqlDataReader rdr = await MyCode.Utils.V(sql))
            {
                if (rdr == null) return null;
                List<InvoicePaymentInstruction> oData = new List<InvoicePaymentInstruction>();
                while (rdr.Read())
                {
                    InvoicePaymentInstruction o = new InvoicePaymentInstruction();

                    o.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.PayeeFK = MyCode.Utils.GetDBInt32(rdr["PayeeFK"], 0);
                    // InvoiceItemFK uses the Null-suffixed helper here, while the invoice
                    // deduction mapper reads a column of the same name with GetDBInt32 and 0.
                    o.InvoiceItemFK = MyCode.Utils.GetDBInt32Null(rdr["InvoiceItemFK"]);
                    o.PayerBankFK = MyCode.Utils.GetDBInt32Null(rdr["PayerBankFK"]);
                    o.PayeeBankAccountFK = MyCode.Utils.GetDBInt32(rdr["PayeeBankAccountFK"], 0);
                    // PaymentStartDate uses GetDBDateTime, while PaymentEndDate below uses the
                    // Null-suffixed helper.
                    o.PaymentStartDate = MyCode.Utils.GetDBDateTime(rdr["PaymentStartDate"]);
                    o.PaymentEndDate = MyCode.Utils.GetDBDateTimeNull(rdr["PaymentEndDate"]);
                    o.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    o.SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "");
                    // The four processing-fee figures are copied only, and no fee is derived from
                    // them. A row with ProcessingFeePercent 1.5 and ProcessingFeeMaxAmount 2000
                    // arrives as exactly those two values, with no clamping.
                    o.ProcessingFeePercent = MyCode.Utils.GetDBDecimalNull(rdr["ProcessingFeePercent"], 0);
                    o.ProcessingFeeMinAmount = MyCode.Utils.GetDBDecimalNull(rdr["ProcessingFeeMinAmount"], 0);
                    o.ProcessingFeeFixedAmount = MyCode.Utils.GetDBDecimalNull(rdr["ProcessingFeeFixedAmount"], 0);
                    o.ProcessingFeeMaxAmount = MyCode.Utils.GetDBDecimalNull(rdr["ProcessingFeeMaxAmount"], 0);
                    // PayeeAmountPercent and PayeeAmountFixed are both loaded, and any rule for
                    // choosing between them lies with the caller.
                    o.PayeeAmountPercent = MyCode.Utils.GetDBDecimalNull(rdr["PayeeAmountPercent"], 0);
                    o.PayeeAmountFixed = MyCode.Utils.GetDBDecimalNull(rdr["PayeeAmountFixed"], 0);

                    oData.Add(o);
                }
                return oData;
            }
        }

        /// <summary>
        /// Sync entry for payment instructions. It hands the reader from MyCode.Utils.W(sql) to the
        /// overload that disposes it.
        /// </summary>
        public static List<InvoicePaymentInstruction> InvoicePaymentInstruction_X(string sql)
        {
            SqlDataReader rdr = MyCode.Utils.W(sql);
            // Chooses the SqlDataReader overload by rdr's declared type.
            return InvoicePaymentInstruction(rdr);
        }

        /// <summary>
        /// Reader overload for payment instructions. It disposes rdr on completion or exception and
        /// returns null for a null reader.
        /// </summary>
        public static List<InvoicePaymentInstruction> InvoicePaymentInstruction(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<InvoicePaymentInstruction> oData = new List<InvoicePaymentInstruction>();
                while (rdr.Read())
                {
                    InvoicePaymentInstruction o = new InvoicePaymentInstruction();

                    o.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.PayeeFK = MyCode.Utils.GetDBInt32(rdr["PayeeFK"], 0);
                    o.InvoiceItemFK = MyCode.Utils.GetDBInt32Null(rdr["InvoiceItemFK"]);
                    o.PayerBankFK = MyCode.Utils.GetDBInt32Null(rdr["PayerBankFK"]);
                    o.PayeeBankAccountFK = MyCode.Utils.GetDBInt32(rdr["PayeeBankAccountFK"], 0);
                    o.PaymentStartDate = MyCode.Utils.GetDBDateTime(rdr["PaymentStartDate"]);
                    o.PaymentEndDate = MyCode.Utils.GetDBDateTimeNull(rdr["PaymentEndDate"]);
                    o.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    o.SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "");
                    // The fee and payee-share columns here must match the async form's list, or
                    // the two entry points will diverge.
                    o.ProcessingFeePercent = MyCode.Utils.GetDBDecimalNull(rdr["ProcessingFeePercent"], 0);
                    o.ProcessingFeeMinAmount = MyCode.Utils.GetDBDecimalNull(rdr["ProcessingFeeMinAmount"], 0);
                    o.ProcessingFeeFixedAmount = MyCode.Utils.GetDBDecimalNull(rdr["ProcessingFeeFixedAmount"], 0);
                    o.ProcessingFeeMaxAmount = MyCode.Utils.GetDBDecimalNull(rdr["ProcessingFeeMaxAmount"], 0);
                    o.PayeeAmountPercent = MyCode.Utils.GetDBDecimalNull(rdr["PayeeAmountPercent"], 0);
                    o.PayeeAmountFixed = MyCode.Utils.GetDBDecimalNull(rdr["PayeeAmountFixed"], 0);

                    oData.Add(o);
                }
                return oData;
            }
        }

        /// <summary>
        /// Async mapper for pay-item deduction-beneficiary rows, with twenty-one columns. It
        /// mirrors the invoice deduction mapper but keys on PayItemFK and EmployeeFK and adds
        /// PayGradeFK and StaffLoanRequestFK.
        /// </summary>
        public static async Task<List<PayItemDeductionBeneficiary>> PayItemDeductionBeneficiary(string sql)
        {
            using (SqlDataReader rdr = await MyCode.Utils.V(sql))
            {
                if (rdr == null) return null;
                List<PayItemDeductionBeneficiary> oData = new List<PayItemDeductionBeneficiary>();
                while (rdr.Read())
                {
                    PayItemDeductionBeneficiary o = new PayItemDeductionBeneficiary();

                    o.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.PayItemFK = MyCode.Utils.GetDBInt32(rdr["PayItemFK"], 0);
                    o.EmployeeFK = MyCode.Utils.GetDBInt32(rdr["EmployeeFK"], 0);
                    o.DeductionBeneficiaryFK = MyCode.Utils.GetDBInt32(rdr["DeductionBeneficiaryFK"], 0);
                    o.DateStarted = MyCode.Utils.GetDBDateTime(rdr["DateStarted"]);
                    o.DateStopped = MyCode.Utils.GetDBDateTimeNull(rdr["DateStopped"]);
                    o.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    o.SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "");
                    // DeductionID is a string, as in the invoice variant; a SELECT for one variant
                    // will not fit the other because their key columns differ.
                    o.DeductionID = MyCode.Utils.GetDBString(rdr["DeductionID"], "");
                    o.DeductionBeneficiaryAccountFK = MyCode.Utils.GetDBInt32Null(rdr["DeductionBeneficiaryAccountFK"]);
                    // FixedAmount and ParentPercent are both loaded without choosing between them,
                    // exactly as in the invoice variant.
                    o.FixedAmount = MyCode.Utils.GetDBDecimalNull(rdr["FixedAmount"], 0);
                    o.ParentPercent = MyCode.Utils.GetDBDecimalNull(rdr["ParentPercent"], 0);
                    o.ParentPayItemFK = MyCode.Utils.GetDBInt32Null(rdr["ParentPayItemFK"]);
                    o.Notes = MyCode.Utils.GetDBString(rdr["Notes"], "");
                    // PayGradeFK and StaffLoanRequestFK are extra optional keys that the invoice
                    // variant lacks, both read with the Null-suffixed helper.
                    o.PayGradeFK = MyCode.Utils.GetDBInt32Null(rdr["PayGradeFK"]);
                    o.StaffLoanRequestFK = MyCode.Utils.GetDBInt32Null(rdr["StaffLoanRequestFK"]);

                    oData.Add(o);
                }
                return oData;
            }
        }

        /// <summary>
        /// Sync entry for pay-item deductions. It gets a reader from MyCode.Utils.W(sql) and relies
        /// on the overload to dispose it.
        /// </summary>
        public static List<PayItemDeductionBeneficiary> PayItemDeductionBeneficiary_X(string sql)
        {
            SqlDataReader rdr = MyCode.Utils.W(sql);
            // Binds to the SqlDataReader overload through rdr's static type.
            return PayItemDeductionBeneficiary(rdr);
        }

        /// <summary>
        /// Reader overload for pay-item deductions. It maps the remaining rows, disposes the
        /// reader, and returns null when given null.
        /// </summary>
        public static List<PayItemDeductionBeneficiary> PayItemDeductionBeneficiary(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<PayItemDeductionBeneficiary> oData = new List<PayItemDeductionBeneficiary>();
                while (rdr.Read())
                {
                    PayItemDeductionBeneficiary o = new PayItemDeductionBeneficiary();

                    o.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.PayItemFK = MyCode.Utils.GetDBInt32(rdr["PayItemFK"], 0);
                    o.EmployeeFK = MyCode.Utils.GetDBInt32(rdr["EmployeeFK"], 0);
                    o.DeductionBeneficiaryFK = MyCode.Utils.GetDBInt32(rdr["DeductionBeneficiaryFK"], 0);
                    o.DateStarted = MyCode.Utils.GetDBDateTime(rdr["DateStarted"]);
                    o.DateStopped = MyCode.Utils.GetDBDateTimeNull(rdr["DateStopped"]);
                    o.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    o.SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "");
                    o.DeductionID = MyCode.Utils.GetDBString(rdr["DeductionID"], "");
                    o.DeductionBeneficiaryAccountFK = MyCode.Utils.GetDBInt32Null(rdr["DeductionBeneficiaryAccountFK"]);
                    o.FixedAmount = MyCode.Utils.GetDBDecimalNull(rdr["FixedAmount"], 0);
                    o.ParentPercent = MyCode.Utils.GetDBDecimalNull(rdr["ParentPercent"], 0);
                    o.ParentPayItemFK = MyCode.Utils.GetDBInt32Null(rdr["ParentPayItemFK"]);
                    o.Notes = MyCode.Utils.GetDBString(rdr["Notes"], "");
                    // The two extra keys appear here too; keep this list in step with the async
                    // pay-item mapper.
                    o.PayGradeFK = MyCode.Utils.GetDBInt32Null(rdr["PayGradeFK"]);
                    o.StaffLoanRequestFK = MyCode.Utils.GetDBInt32Null(rdr["StaffLoanRequestFK"]);

                    oData.Add(o);
                }
                return oData;
            }
        }

        /// <summary>
        /// Async mapper for account-balance snapshot rows. Each row records a company identifier,
        /// the request time, four balance figures and an Href string.
        /// </summary>
        public static async Task<List<WsStanbicAccountBalance>> WsStanbicAccountBalance(string sql)
        {
            using (SqlDataReader rdr = await MyCode.Utils.V(sql))
            {
                if (rdr == null) return null;
                List<WsStanbicAccountBalance> oData = new List<WsStanbicAccountBalance>();
                while (rdr.Read())
                {
                    WsStanbicAccountBalance o = new WsStanbicAccountBalance();

                    o.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0);
                    // CompanyId is read as a string, not an integer key, with "" as the second
                    // argument.
                    o.CompanyId = MyCode.Utils.GetDBString(rdr["CompanyId"], "");
                    // DateRequested uses GetDBDateTime without the Null suffix, unlike the audit
                    // dates below.
                    o.DateRequested = MyCode.Utils.GetDBDateTime(rdr["DateRequested"]);
                    // The four balance figures are stored side by side, and none is derived from
                    // the others. A row with AvailableBalance 1200 and UnClearedBalanceAmount 200
                    // keeps both, and no subtraction happens here.
                    o.AvailableBalance = MyCode.Utils.GetDBDecimalNull(rdr["AvailableBalance"], 0);
                    o.ClearedBalance = MyCode.Utils.GetDBDecimalNull(rdr["ClearedBalance"], 0);
                    o.WithdrawableAmount = MyCode.Utils.GetDBDecimalNull(rdr["WithdrawableAmount"], 0);
                    o.UnClearedBalanceAmount = MyCode.Utils.GetDBDecimalNull(rdr["UnClearedBalanceAmount"], 0);
                    // Href is copied as a plain string, and nothing here follows or checks it.
                    o.Href = MyCode.Utils.GetDBString(rdr["Href"], "");
                    o.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0);

                    oData.Add(o);
                }
                return oData;
            }
        }

        /// <summary>
        /// Sync entry for account balances. It passes the reader from MyCode.Utils.W(sql) to the
        /// same-named overload that takes a SqlDataReader.
        /// </summary>
        public static List<WsStanbicAccountBalance> WsStanbicAccountBalance_X(string sql)
        {
            SqlDataReader rdr = MyCode.Utils.W(sql);
            // Because rdr is typed SqlDataReader, this call cannot bind to the async string
            // overload above.
            return WsStanbicAccountBalance(rdr);
        }

    }
}
