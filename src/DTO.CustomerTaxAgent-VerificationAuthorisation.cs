/*
 * Turns rows from SQL Server data readers into lists of model objects for tax agent appointments,
 * transaction types, tax ID and vehicle verification logs, tax clearances, their attachments,
 * attachment types, processing steps, actions and exceptions, and verification authorisations.
 * Most entities get three entry points: an async method taking SQL text, a synchronous one
 * suffixed _X, and a mapper taking a SqlDataReader. The two string forms hand sql to Utils.W and
 * pass what it returns to the reader overload of the same name, so each entity's row mapping lives
 * in one place. Every reader mapper shown disposes the reader it is given, so a caller must not
 * read from it afterwards.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {





        #region CustomerTaxAgent

        /// <summary>
        /// Maps every row of rdr to a CustomerTaxAgent, in reader order. Unlike the other entities
        /// here, it has no string-taking wrappers, so callers must supply the reader themselves. A
        /// null rdr returns null, not an empty list, while a reader with no rows returns an empty
        /// list; callers can tell "no reader" from "no rows" this way.
        /// </summary>
        public static List<CustomerTaxAgent> CustomerTaxAgent(SqlDataReader rdr)
        {
            // The using block owns the reader and disposes it on every way out: the null return,
            // the normal return, or an exception thrown while reading a column. Passing a null rdr
            // is legal here because using skips Dispose when the resource is null.
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var retval = new List<CustomerTaxAgent>();
                // Read moves forward one row per pass and cannot be rewound, so once this loop has
                // drained the reader it cannot be mapped a second time.
                while (rdr.Read())
                {
                    // Although the enclosing method is also named CustomerTaxAgent, new here binds
                    // to the model type, because a method group cannot be constructed.
                    var dto = new CustomerTaxAgent();
                    // Columns are looked up by name, so the query must return a column with
                    // exactly each name used below; SqlDataReader throws IndexOutOfRangeException
                    // for an absent name, which aborts the whole list. The second argument given
                    // to a GetDB helper is the fallback value passed for that column.
                    dto.EntryID = GetDBInt32(rdr["EntryID"], 0);
                    dto.TaxAgentFK = GetDBInt32(rdr["TaxAgentFK"], 0);
                    dto.CustomerTaxAuthorityFK = GetDBInt32(rdr["CustomerTaxAuthorityFK"], 0);
                    // DateAppointed is read with GetDBDateTime and DateTerminated with
                    // GetDBDateTimeNull, the same split used for the other start and end pairs in
                    // this class: DateApplied/DateGranted, DateStarted/DateCompleted and
                    // DateRaised/DateResolved.
                    dto.DateAppointed = GetDBDateTime(rdr["DateAppointed"]);
                    dto.DateTerminated = GetDBDateTimeNull(rdr["DateTerminated"]);
                    dto.CreatedBy = GetDBInt32Null(rdr["CreatedBy"]);
                    dto.CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]);
                    dto.UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]);
                    dto.UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]);
                    dto.IsDeleted = GetDBBool(rdr["IsDeleted"], false);
                    // SysRowVersion is read as a 64-bit value with fallback 0 and SysRef as a
                    // string with fallback ""; RelatedTransactionType and
                    // TaxClearanceAttachmentType read no SysRef column.
                    dto.SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0);
                    dto.SysRef = GetDBString(rdr["SysRef"], "");
                    retval.Add(dto);
                }

                // The list is complete only after the loop has drained the reader; the reader is
                // then disposed as control leaves the using block.
                return retval;
            }
        }

        #endregion CustomerTaxAgent


        #region RelatedTransactionType

        /// <summary>
        /// Task.Run moves the call to Utils.W(sql) onto a thread-pool thread, so the caller's
        /// thread is not held while it runs; after the await, mapping to RelatedTransactionType
        /// objects continues on the continuation. An exception thrown inside W surfaces when the
        /// returned task is awaited. Only the sql string is passed on, with no separate parameter
        /// values.
        /// </summary>
        async public static System.Threading.Tasks.Task<List<RelatedTransactionType>> RelatedTransactionType(string sql)
        {
            // C# picks the overload by argument type, so the awaited result goes to the
            // SqlDataReader overload below rather than back into this string overload, and the
            // call does not recurse.
            return RelatedTransactionType(
                await System.Threading.Tasks.Task.Run(() => ErpWeb.Services.MyCode.Utils.W(sql)));
        }


        /// <summary>
        /// Synchronous twin of the async method above: it calls Utils.W(sql) on the caller's thread
        /// and blocks until the mapped list is ready. It needs the _X suffix because two overloads
        /// with the same string parameter, differing only in return type, cannot share a name.
        /// </summary>
        public static List<RelatedTransactionType> RelatedTransactionType_X(string sql)
        {
            return RelatedTransactionType(
                ErpWeb.Services.MyCode.Utils.W(sql));
        }


        /// <summary>
        /// Maps lookup rows to an EntryID, a RelatedTransactionTypeName with "" fallback, the audit
        /// columns and the IsDeleted flag. No rows are filtered here, so rows with IsDeleted set
        /// come back too unless the query leaves them out.
        /// </summary>
        public static List<RelatedTransactionType> RelatedTransactionType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var retval = new List<RelatedTransactionType>();
                while (rdr.Read())
                {
                    var dto = new RelatedTransactionType();
                    // Key columns pass 0 as the helper's fallback argument, while the audit
                    // columns below use the Null helpers, which take no fallback.
                    dto.EntryID = GetDBInt32(rdr["EntryID"], 0);
                    dto.RelatedTransactionTypeName = GetDBString(rdr["RelatedTransactionTypeName"], "");
                    dto.CreatedBy = GetDBInt32Null(rdr["CreatedBy"]);
                    dto.CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]);
                    dto.UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]);
                    dto.UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]);
                    dto.IsDeleted = GetDBBool(rdr["IsDeleted"], false);
                    dto.SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0);
                    retval.Add(dto);
                }

                return retval;
            }
        }


        #endregion RelatedTransactionType


        #region TaxIdVerificationLog

        /// <summary>
        /// Async wrapper for TaxIdVerificationLog, built like the RelatedTransactionType pair: W
        /// runs inside Task.Run and its result is mapped after the await.
        /// </summary>
        async public static System.Threading.Tasks.Task<List<TaxIdVerificationLog>> TaxIdVerificationLog(string sql)
        {
            return TaxIdVerificationLog(
                await System.Threading.Tasks.Task.Run(() => ErpWeb.Services.MyCode.Utils.W(sql)));
        }


        /// <summary>
        /// Blocking form of the TaxIdVerificationLog query; same mapping, with no thread switch.
        /// </summary>
        public static List<TaxIdVerificationLog> TaxIdVerificationLog_X(string sql)
        {
            return TaxIdVerificationLog(
                ErpWeb.Services.MyCode.Utils.W(sql));
        }


        /// <summary>
        /// Maps verification log rows tied to a CustomerTaxAuthorityFK. The customer tax authority,
        /// verifying customer and VerifiedBy columns use GetDBInt32 with fallback 0, while the
        /// location and related transaction type links use GetDBInt32Null. A null reader gives a
        /// null result.
        /// </summary>
        public static List<TaxIdVerificationLog> TaxIdVerificationLog(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var retval = new List<TaxIdVerificationLog>();
                while (rdr.Read())
                {
                    var dto = new TaxIdVerificationLog();
                    dto.EntryID = GetDBInt32(rdr["EntryID"], 0);
                    dto.CustomerTaxAuthorityFK = GetDBInt32(rdr["CustomerTaxAuthorityFK"], 0);
                    dto.VerifyingCustomerFK = GetDBInt32(rdr["VerifyingCustomerFK"], 0);
                    dto.VerifiedBy = GetDBInt32(rdr["VerifiedBy"], 0);
                    // VerificationDate uses the non-null date helper, which takes no fallback
                    // argument.
                    dto.VerificationDate = GetDBDateTime(rdr["VerificationDate"]);
                    dto.VerificationLocationFK = GetDBInt32Null(rdr["VerificationLocationFK"]);
                    dto.RelatedTransactionTypeFK = GetDBInt32Null(rdr["RelatedTransactionTypeFK"]);
                    dto.TransactionAmount = GetDBDecimalNull(rdr["TransactionAmount"], 0);
                    dto.Notes = GetDBString(rdr["Notes"], "");
                    dto.CreatedBy = GetDBInt32Null(rdr["CreatedBy"]);
                    dto.CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]);
                    dto.UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]);
                    dto.UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]);
                    dto.IsDeleted = GetDBBool(rdr["IsDeleted"], false);
                    dto.SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0);
                    dto.SysRef = GetDBString(rdr["SysRef"], "");
                    retval.Add(dto);
                }

                return retval;
            }
        }


        #endregion TaxIdVerificationLog


        #region VehicleVerificationLog

        /// <summary>
        /// Async entry for vehicle verification logs, whose columns match the TaxIdVerificationLog
        /// layout except that VehicleFK stands where CustomerTaxAuthorityFK does.
        /// </summary>
        async public static System.Threading.Tasks.Task<List<VehicleVerificationLog>> VehicleVerificationLog(string sql)
        {
            return VehicleVerificationLog(
                await System.Threading.Tasks.Task.Run(() => ErpWeb.Services.MyCode.Utils.W(sql)));
        }


        /// <summary>
        /// Synchronous counterpart, running W on the calling thread.
        /// </summary>
        public static List<VehicleVerificationLog> VehicleVerificationLog_X(string sql)
        {
            return VehicleVerificationLog(
                ErpWeb.Services.MyCode.Utils.W(sql));
        }


        /// <summary>
        /// Mapper for VehicleVerificationLog rows, field for field the same as the tax ID log
        /// mapper apart from VehicleFK, so a column added to both log tables needs a matching line
        /// in each mapper.
        /// </summary>
        public static List<VehicleVerificationLog> VehicleVerificationLog(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var retval = new List<VehicleVerificationLog>();
                while (rdr.Read())
                {
                    var dto = new VehicleVerificationLog();
                    // Every column named below must be in the result set, optional ones such as
                    // VerificationLocationFK included; a query that leaves one out throws instead
                    // of leaving the field empty.
                    dto.EntryID = GetDBInt32(rdr["EntryID"], 0);
                    dto.VehicleFK = GetDBInt32(rdr["VehicleFK"], 0);
                    dto.VerifyingCustomerFK = GetDBInt32(rdr["VerifyingCustomerFK"], 0);
                    dto.VerifiedBy = GetDBInt32(rdr["VerifiedBy"], 0);
                    dto.VerificationDate = GetDBDateTime(rdr["VerificationDate"]);
                    dto.VerificationLocationFK = GetDBInt32Null(rdr["VerificationLocationFK"]);
                    dto.RelatedTransactionTypeFK = GetDBInt32Null(rdr["RelatedTransactionTypeFK"]);
                    dto.TransactionAmount = GetDBDecimalNull(rdr["TransactionAmount"], 0);
                    dto.Notes = GetDBString(rdr["Notes"], "");
                    dto.CreatedBy = GetDBInt32Null(rdr["CreatedBy"]);
                    dto.CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]);
                    dto.UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]);
                    dto.UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]);
                    dto.IsDeleted = GetDBBool(rdr["IsDeleted"], false);
                    dto.SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0);
                    dto.SysRef = GetDBString(rdr["SysRef"], "");
                    retval.Add(dto);
                }

                return retval;
            }
        }


        #endregion VehicleVerificationLog


        #region TaxClearance

        /// <summary>
        /// Async tax clearance query; the reader W returns is mapped once the Task.Run work
        /// finishes.
        /// </summary>
        async public static System.Threading.Tasks.Task<List<TaxClearance>> TaxClearance(string sql)
        {
            return TaxClearance(
                await System.Threading.Tasks.Task.Run(() => ErpWeb.Services.MyCode.Utils.W(sql)));
        }


        /// <summary>
        /// Blocking TaxClearance query.
        /// </summary>
        public static List<TaxClearance> TaxClearance_X(string sql)
        {
            return TaxClearance(
                ErpWeb.Services.MyCode.Utils.W(sql));
        }


        /// <summary>
        /// One TaxClearance per row, keyed by CustomerTaxAuthorityFK. The attachment, processing
        /// and exception mappers further down each read a TaxClearanceFK column.
        /// </summary>
        public static List<TaxClearance> TaxClearance(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var retval = new List<TaxClearance>();
                while (rdr.Read())
                {
                    var dto = new TaxClearance();
                    dto.EntryID = GetDBInt32(rdr["EntryID"], 0);
                    dto.CustomerTaxAuthorityFK = GetDBInt32(rdr["CustomerTaxAuthorityFK"], 0);
                    // AppliedYear is read as a plain int with fallback 0, not as a date.
                    dto.AppliedYear = GetDBInt32(rdr["AppliedYear"], 0);
                    dto.DateApplied = GetDBDateTime(rdr["DateApplied"]);
                    // DateGranted uses the Null date helper, while DateApplied above does not.
                    dto.DateGranted = GetDBDateTimeNull(rdr["DateGranted"]);
                    dto.CreatedBy = GetDBInt32Null(rdr["CreatedBy"]);
                    dto.CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]);
                    dto.UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]);
                    dto.UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]);
                    dto.IsDeleted = GetDBBool(rdr["IsDeleted"], false);
                    dto.SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0);
                    dto.SysRef = GetDBString(rdr["SysRef"], "");
                    retval.Add(dto);
                }

                return retval;
            }
        }


        #endregion TaxClearance


        #region TaxClearanceAttachment

        /// <summary>
        /// Async attachment query, following the same Task.Run then map pattern as the other
        /// wrappers.
        /// </summary>
        async public static System.Threading.Tasks.Task<List<TaxClearanceAttachment>> TaxClearanceAttachment(string sql)
        {
            return TaxClearanceAttachment(
                await System.Threading.Tasks.Task.Run(() => ErpWeb.Services.MyCode.Utils.W(sql)));
        }


        /// <summary>
        /// Blocking attachment query.
        /// </summary>
        public static List<TaxClearanceAttachment> TaxClearanceAttachment_X(string sql)
        {
            return TaxClearanceAttachment(
                ErpWeb.Services.MyCode.Utils.W(sql));
        }


        /// <summary>
        /// Maps attachment metadata rows: file name, size, MIME type, notes and an attachment type
        /// number. Only the columns named here are read; any other column the query returns, file
        /// content included, is ignored.
        /// </summary>
        public static List<TaxClearanceAttachment> TaxClearanceAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var retval = new List<TaxClearanceAttachment>();
                while (rdr.Read())
                {
                    var dto = new TaxClearanceAttachment();
                    dto.EntryID = GetDBInt32(rdr["EntryID"], 0);
                    dto.TaxClearanceFK = GetDBInt32(rdr["TaxClearanceFK"], 0);
                    dto.Filename = GetDBString(rdr["Filename"], "");
                    // FileSize and AttachmentType go through GetDBInt32Null, while Filename and
                    // MimeType use "" as their fallback.
                    dto.FileSize = GetDBInt32Null(rdr["FileSize"]);
                    dto.MimeType = GetDBString(rdr["MimeType"], "");
                    dto.Notes = GetDBString(rdr["Notes"], "");
                    dto.AttachmentType = GetDBInt32Null(rdr["AttachmentType"]);
                    dto.CreatedBy = GetDBInt32Null(rdr["CreatedBy"]);
                    dto.CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]);
                    dto.UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]);
                    dto.UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]);
                    dto.IsDeleted = GetDBBool(rdr["IsDeleted"], false);
                    dto.SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0);
                    dto.SysRef = GetDBString(rdr["SysRef"], "");
                    retval.Add(dto);
                }

                return retval;
            }
        }


        #endregion TaxClearanceAttachment


        #region TaxClearanceAttachmentType

        /// <summary>
        /// Async query for attachment type lookup rows.
        /// </summary>
        async public static System.Threading.Tasks.Task<List<TaxClearanceAttachmentType>> TaxClearanceAttachmentType(string sql)
        {
            return TaxClearanceAttachmentType(
                await System.Threading.Tasks.Task.Run(() => ErpWeb.Services.MyCode.Utils.W(sql)));
        }


        /// <summary>
        /// Blocking counterpart.
        /// </summary>
        public static List<TaxClearanceAttachmentType> TaxClearanceAttachmentType_X(string sql)
        {
            return TaxClearanceAttachmentType(
                ErpWeb.Services.MyCode.Utils.W(sql));
        }


        /// <summary>
        /// Maps attachment type rows, including an IsRequired flag with false as fallback; like
        /// RelatedTransactionType, it reads no SysRef column, so the query need not select one.
        /// </summary>
        public static List<TaxClearanceAttachmentType> TaxClearanceAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var retval = new List<TaxClearanceAttachmentType>();
                while (rdr.Read())
                {
                    var dto = new TaxClearanceAttachmentType();
                    dto.EntryID = GetDBInt32(rdr["EntryID"], 0);
                    dto.TaxClearanceAttachmentTypeName = GetDBString(rdr["TaxClearanceAttachmentTypeName"], "");
                    dto.IsRequired = GetDBBool(rdr["IsRequired"], false);
                    dto.CreatedBy = GetDBInt32Null(rdr["CreatedBy"]);
                    dto.CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]);
                    dto.UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]);
                    dto.UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]);
                    dto.IsDeleted = GetDBBool(rdr["IsDeleted"], false);
                    dto.SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0);
                    retval.Add(dto);
                }

                return retval;
            }
        }


        #endregion TaxClearanceAttachmentType


        #region TaxClearanceProcessing

        /// <summary>
        /// Async query for clearance processing steps.
        /// </summary>
        async public static System.Threading.Tasks.Task<List<TaxClearanceProcessing>> TaxClearanceProcessing(string sql)
        {
            return TaxClearanceProcessing(
                await System.Threading.Tasks.Task.Run(() => ErpWeb.Services.MyCode.Utils.W(sql)));
        }


        /// <summary>
        /// Blocking counterpart.
        /// </summary>
        public static List<TaxClearanceProcessing> TaxClearanceProcessing_X(string sql)
        {
            return TaxClearanceProcessing(
                ErpWeb.Services.MyCode.Utils.W(sql));
        }


        /// <summary>
        /// Maps processing step rows, each linking a TaxClearanceFK to a
        /// TaxClearanceProcessingActionFK, with ActionBy, a start date, a completion date read
        /// through the Null helper, and notes.
        /// </summary>
        public static List<TaxClearanceProcessing> TaxClearanceProcessing(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var retval = new List<TaxClearanceProcessing>();
                while (rdr.Read())
                {
                    var dto = new TaxClearanceProcessing();
                    dto.EntryID = GetDBInt32(rdr["EntryID"], 0);
                    dto.TaxClearanceFK = GetDBInt32(rdr["TaxClearanceFK"], 0);
                    dto.TaxClearanceProcessingActionFK = GetDBInt32(rdr["TaxClearanceProcessingActionFK"], 0);
                    dto.ActionBy = GetDBInt32(rdr["ActionBy"], 0);
                    dto.DateStarted = GetDBDateTime(rdr["DateStarted"]);
                    dto.DateCompleted = GetDBDateTimeNull(rdr["DateCompleted"]);
                    dto.Notes = GetDBString(rdr["Notes"], "");
                    dto.CreatedBy = GetDBInt32Null(rdr["CreatedBy"]);
                    dto.CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]);
                    dto.UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]);
                    dto.UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]);
                    dto.IsDeleted = GetDBBool(rdr["IsDeleted"], false);
                    dto.SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0);
                    dto.SysRef = GetDBString(rdr["SysRef"], "");
                    retval.Add(dto);
                }

                return retval;
            }
        }


        #endregion TaxClearanceProcessing


        #region TaxClearanceProcessingAction

        /// <summary>
        /// Async query for processing action definitions.
        /// </summary>
        async public static System.Threading.Tasks.Task<List<TaxClearanceProcessingAction>> TaxClearanceProcessingAction(string sql)
        {
            return TaxClearanceProcessingAction(
                await System.Threading.Tasks.Task.Run(() => ErpWeb.Services.MyCode.Utils.W(sql)));
        }


        /// <summary>
        /// Blocking counterpart.
        /// </summary>
        public static List<TaxClearanceProcessingAction> TaxClearanceProcessingAction_X(string sql)
        {
            return TaxClearanceProcessingAction(
                ErpWeb.Services.MyCode.Utils.W(sql));
        }


        /// <summary>
        /// Maps action definition rows into a flat list in reader order; ParentFK is copied as
        /// read, and no parent lookup or nesting is done here.
        /// </summary>
        public static List<TaxClearanceProcessingAction> TaxClearanceProcessingAction(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var retval = new List<TaxClearanceProcessingAction>();
                while (rdr.Read())
                {
                    var dto = new TaxClearanceProcessingAction();
                    dto.EntryID = GetDBInt32(rdr["EntryID"], 0);
                    dto.ProcessingActionFK = GetDBInt32(rdr["ProcessingActionFK"], 0);
                    dto.ParentFK = GetDBInt32Null(rdr["ParentFK"]);
                    dto.ActionBy = GetDBInt32(rdr["ActionBy"], 0);
                    dto.ActionRequired = GetDBString(rdr["ActionRequired"], "");
                    // ExpectedDuration and DurationUnit are separate ints with fallback 0; they
                    // are copied as read and neither combined nor converted here.
                    dto.ExpectedDuration = GetDBInt32(rdr["ExpectedDuration"], 0);
                    dto.DurationUnit = GetDBInt32(rdr["DurationUnit"], 0);
                    // SortOrder is read as a string with fallback ""; this method does not sort,
                    // so any order in the list comes from the query itself.
                    dto.SortOrder = GetDBString(rdr["SortOrder"], "");
                    dto.IsRequired = GetDBBool(rdr["IsRequired"], false);
                    dto.CreatedBy = GetDBInt32Null(rdr["CreatedBy"]);
                    dto.CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]);
                    dto.UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]);
                    dto.UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]);
                    dto.IsDeleted = GetDBBool(rdr["IsDeleted"], false);
                    dto.SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0);
                    dto.SysRef = GetDBString(rdr["SysRef"], "");
                    retval.Add(dto);
                }

                return retval;
            }
        }


        #endregion TaxClearanceProcessingAction


        #region TaxClearanceProcessingException

        /// <summary>
        /// Async query for processing exceptions.
        /// </summary>
        async public static System.Threading.Tasks.Task<List<TaxClearanceProcessingException>> TaxClearanceProcessingException(string sql)
        {
            return TaxClearanceProcessingException(
                await System.Threading.Tasks.Task.Run(() => ErpWeb.Services.MyCode.Utils.W(sql)));
        }


        /// <summary>
        /// Blocking counterpart.
        /// </summary>
        public static List<TaxClearanceProcessingException> TaxClearanceProcessingException_X(string sql)
        {
            return TaxClearanceProcessingException(
                ErpWeb.Services.MyCode.Utils.W(sql));
        }


        /// <summary>
        /// Maps exception rows for a TaxClearanceFK: the ExceptionTypeFK, the date raised, a
        /// resolution date read through the Null helper, and separate exception and resolution
        /// notes, each with "" fallback.
        /// </summary>
        public static List<TaxClearanceProcessingException> TaxClearanceProcessingException(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var retval = new List<TaxClearanceProcessingException>();
                while (rdr.Read())
                {
                    var dto = new TaxClearanceProcessingException();
                    dto.EntryID = GetDBInt32(rdr["EntryID"], 0);
                    dto.TaxClearanceFK = GetDBInt32(rdr["TaxClearanceFK"], 0);
                    dto.ExceptionTypeFK = GetDBInt32(rdr["ExceptionTypeFK"], 0);
                    dto.DateRaised = GetDBDateTime(rdr["DateRaised"]);
                    dto.DateResolved = GetDBDateTimeNull(rdr["DateResolved"]);
                    dto.ExceptionNotes = GetDBString(rdr["ExceptionNotes"], "");
                    dto.ResolutionNotes = GetDBString(rdr["ResolutionNotes"], "");
                    dto.CreatedBy = GetDBInt32Null(rdr["CreatedBy"]);
                    dto.CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]);
                    dto.UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]);
                    dto.UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]);
                    dto.IsDeleted = GetDBBool(rdr["IsDeleted"], false);
                    dto.SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0);
                    dto.SysRef = GetDBString(rdr["SysRef"], "");
                    retval.Add(dto);
                }

                return retval;
            }
        }


        #endregion TaxClearanceProcessingException


        #region VerificationAuthorisation

        /// <summary>
        /// Async entry for VerificationAuthorisation; as with the other wrappers, the result of
        /// Utils.W(sql) goes to the SqlDataReader overload of the same name, which does the row
        /// mapping.
        /// </summary>
        async public static System.Threading.Tasks.Task<List<VerificationAuthorisation>> VerificationAuthorisation(string sql)
        {
            return VerificationAuthorisation(
                await System.Threading.Tasks.Task.Run(() => ErpWeb.Services.MyCode.Utils.W(sql)));
        }


        /// <summary>
        /// Blocking counterpart: it calls W on the caller's thread and returns the list built by
        /// the reader overload.
        /// </summary>
        public static List<VerificationAuthorisation> VerificationAuthorisation_X(string sql)
        {
            return VerificationAuthorisation(
                ErpWeb.Services.MyCode.Utils.W(sql));
        }


        #endregion VerificationAuthorisation



    }
}
