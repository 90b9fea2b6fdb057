/*
 * Turns database result rows into typed lists for a set of application, appointment and appraisal
 * tables, with one region per table. Each region pairs an async method that awaits Utils.V with
 * the sql text and a synchronous _X method that calls Utils.W, and both forward to an overload of
 * the same name. The SqlDataReader overloads do the mapping: each walks the rows of the first
 * result set, copies named columns into a new object through Utils.GetDB* helpers, and disposes
 * the reader when done. A null reader yields null, while a reader with no rows yields an empty
 * list.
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
        #region Table: ApplicationSubmittedAttachment (ApplicationSubmittedAttachment.cs)
        /// <summary>
        /// Awaits Utils.V with the caller's sql text and hands its result to the reader overload
        /// below. The row mapping runs synchronously once the await completes, and a null result
        /// from Utils.V comes back to the caller as a null list rather than an empty one.
        /// </summary>
        public static async Task<List<ApplicationSubmittedAttachment>> ApplicationSubmittedAttachment(string sql)
        {
            return ApplicationSubmittedAttachment(await Utils.V(sql));
        }

        /// <summary>
        /// Blocking counterpart of the async method: it calls Utils.W instead of awaiting Utils.V,
        /// then goes through the same reader overload. Field mapping changes therefore need making
        /// in one place only, for both call styles.
        /// </summary>
        public static List<ApplicationSubmittedAttachment> ApplicationSubmittedAttachment_X(string sql)
        {
            return ApplicationSubmittedAttachment(Utils.W(sql));
        }

        /// <summary>
        /// Shared mapper for this table, also callable directly with a reader the caller opened.
        /// The reader is consumed and disposed here, so the caller cannot read it again or pass it
        /// to a second mapper after this returns.
        /// </summary>
        public static List<ApplicationSubmittedAttachment> ApplicationSubmittedAttachment(SqlDataReader rdr)
        {
            // Null in, null out. Callers must treat null as a separate case from an empty list,
            // which is what a reader with zero rows produces.
            if (rdr == null) return null;

            var l = new List<ApplicationSubmittedAttachment>();

            // The using block closes the reader even when a column lookup or conversion throws
            // partway through. Rows already mapped before such a failure are lost along with the
            // partly built list, because the exception leaves the method before the return.
            using (rdr)
                while (rdr.Read())
                {
                    // Columns are looked up by name, so their order in the SELECT does not matter.
                    // Every name listed here must be present in the result set, though, or the
                    // SqlDataReader indexer throws IndexOutOfRangeException. A narrower SELECT
                    // therefore breaks this mapper, while extra columns are simply ignored.
                    var info = new ApplicationSubmittedAttachment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ApplicationSubmittedFK = Utils.GetDBInt32(rdr["ApplicationSubmittedFK"]),
                        Filename = Utils.GetDBString(rdr["Filename"]),
                        FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = Utils.GetDBString(rdr["MimeType"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };

                    // One object is added per row, in the order the reader returns rows, so any
                    // ORDER BY in the sql carries straight through to the list. For example, three
                    // rows in ascending EntryID order end up at indexes 0, 1 and 2.
                    l.Add(info);
                }

            // Reached only after Read returns false and the reader has been disposed, so the list
            // is complete whenever it is returned.
            return l;
        }
        #endregion
        #region Table: ApplicationSubmittedAttachmentType (ApplicationSubmittedAttachmentType.cs)
        public static async Task<List<ApplicationSubmittedAttachmentType>> ApplicationSubmittedAttachmentType(string sql)
        {
            // Same await-then-map path as the attachment region, here producing
            // ApplicationSubmittedAttachmentType objects.
            return ApplicationSubmittedAttachmentType(await Utils.V(sql));
        }

        public static List<ApplicationSubmittedAttachmentType> ApplicationSubmittedAttachmentType_X(string sql)
        {
            return ApplicationSubmittedAttachmentType(Utils.W(sql));
        }

        public static List<ApplicationSubmittedAttachmentType> ApplicationSubmittedAttachmentType(SqlDataReader rdr)
        {
            if (rdr == null) return null;

            var l = new List<ApplicationSubmittedAttachmentType>();

            using (rdr)
                while (rdr.Read())
                {
                    // Unlike the attachment mapper, this one reads no SysRef column, so sql
                    // feeding it need not select one. It does need IsRequired, which the
                    // attachment table does not read.
                    var info = new ApplicationSubmittedAttachmentType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ApplicationSubmittedAttachmentTypeName = Utils.GetDBString(rdr["ApplicationSubmittedAttachmentTypeName"]),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                    };

                    l.Add(info);
                }

            return l;
        }
        #endregion
        #region Table: ApplicationSubmittedItems (ApplicationSubmittedItems.cs)
        public static async Task<List<ApplicationSubmittedItems>> ApplicationSubmittedItems(string sql)
        {
            // Async entry for submitted item rows. It follows the same null and empty rules as
            // every reader overload in this file.
            return ApplicationSubmittedItems(await Utils.V(sql));
        }

        public static List<ApplicationSubmittedItems> ApplicationSubmittedItems_X(string sql)
        {
            return ApplicationSubmittedItems(Utils.W(sql));
        }

        public static List<ApplicationSubmittedItems> ApplicationSubmittedItems(SqlDataReader rdr)
        {
            if (rdr == null) return null;

            var l = new List<ApplicationSubmittedItems>();

            using (rdr)
                while (rdr.Read())
                {
                    // ApplicationSubmittedFK and ApplicationItemFK go through GetDBInt32 while
                    // RowID goes through GetDBInt32Null. If a column's nullability changes, the
                    // helper must be switched to match the property it is assigned to, or the
                    // assignment will not compile.
                    var info = new ApplicationSubmittedItems()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ApplicationSubmittedFK = Utils.GetDBInt32(rdr["ApplicationSubmittedFK"]),
                        ApplicationItemFK = Utils.GetDBInt32(rdr["ApplicationItemFK"]),
                        RowID = Utils.GetDBInt32Null(rdr["RowID"]),
                        ValueSupplied = Utils.GetDBString(rdr["ValueSupplied"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };

                    l.Add(info);
                }

            return l;
        }
        #endregion
        #region Table: ApplicationSubmittedProcessing (ApplicationSubmittedProcessing.cs)
        public static async Task<List<ApplicationSubmittedProcessing>> ApplicationSubmittedProcessing(string sql)
        {
            // Async entry for processing rows. The awaited result goes to the reader overload just
            // as in the other regions.
            return ApplicationSubmittedProcessing(await Utils.V(sql));
        }

        public static List<ApplicationSubmittedProcessing> ApplicationSubmittedProcessing_X(string sql)
        {
            return ApplicationSubmittedProcessing(Utils.W(sql));
        }

        public static List<ApplicationSubmittedProcessing> ApplicationSubmittedProcessing(SqlDataReader rdr)
        {
            if (rdr == null) return null;

            var l = new List<ApplicationSubmittedProcessing>();

            using (rdr)
                while (rdr.Read())
                {
                    // DateStarted is read with GetDBDateTime but DateCompleted with
                    // GetDBDateTimeNull, and ActionBy with GetDBInt32 rather than the Null variant
                    // used for CreatedBy. Each helper choice is fixed per column, so swapping one
                    // means checking the property type it feeds.
                    var info = new ApplicationSubmittedProcessing()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ApplicationSubmittedFK = Utils.GetDBInt32(rdr["ApplicationSubmittedFK"]),
                        ApplicationProcessingActionFK = Utils.GetDBInt32(rdr["ApplicationProcessingActionFK"]),
                        ActionBy = Utils.GetDBInt32(rdr["ActionBy"]),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };

                    l.Add(info);
                }

            return l;
        }
        #endregion
        #region Table: ApplicationTemplate (ApplicationTemplate.cs)
        public static async Task<List<ApplicationTemplate>> ApplicationTemplate(string sql)
        {
            // Async entry for template rows. Like the others, it returns null when Utils.V yields
            // no reader.
            return ApplicationTemplate(await Utils.V(sql));
        }

        public static List<ApplicationTemplate> ApplicationTemplate_X(string sql)
        {
            return ApplicationTemplate(Utils.W(sql));
        }

        public static List<ApplicationTemplate> ApplicationTemplate(SqlDataReader rdr)
        {
            if (rdr == null) return null;

            var l = new List<ApplicationTemplate>();

            using (rdr)
                while (rdr.Read())
                {
                    // SortOrder is read through GetDBString, so the property holds text. Any
                    // ordering done on it compares characters, not numbers: "10" sorts before "9".
                    var info = new ApplicationTemplate()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ApplicationTypeFK = Utils.GetDBInt32(rdr["ApplicationTypeFK"]),
                        ApplicationItemFK = Utils.GetDBInt32(rdr["ApplicationItemFK"]),
                        SortOrder = Utils.GetDBString(rdr["SortOrder"]),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };

                    l.Add(info);
                }

            return l;
        }
        #endregion
        #region Table: ApplicationType (ApplicationType.cs)
        public static async Task<List<ApplicationType>> ApplicationType(string sql)
        {
            // Async entry for application type rows, mapped through the same reader pattern.
            return ApplicationType(await Utils.V(sql));
        }

        public static List<ApplicationType> ApplicationType_X(string sql)
        {
            return ApplicationType(Utils.W(sql));
        }

        public static List<ApplicationType> ApplicationType(SqlDataReader rdr)
        {
            if (rdr == null) return null;

            var l = new List<ApplicationType>();

            using (rdr)
                while (rdr.Read())
                {
                    // This lookup table reads ViewTemplate and ReportTemplate as strings and, like
                    // the other type tables here, reads no SysRef column.
                    var info = new ApplicationType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ApplicationTypeName = Utils.GetDBString(rdr["ApplicationTypeName"]),
                        ViewTemplate = Utils.GetDBString(rdr["ViewTemplate"]),
                        ReportTemplate = Utils.GetDBString(rdr["ReportTemplate"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                    };

                    l.Add(info);
                }

            return l;
        }
        #endregion
        #region Table: AppointmentRequest (AppointmentRequest.cs)
        public static async Task<List<AppointmentRequest>> AppointmentRequest(string sql)
        {
            // Async entry for appointment requests. It awaits Utils.V and passes the result
            // straight to the mapper.
            return AppointmentRequest(await Utils.V(sql));
        }

        public static List<AppointmentRequest> AppointmentRequest_X(string sql)
        {
            return AppointmentRequest(Utils.W(sql));
        }

        public static List<AppointmentRequest> AppointmentRequest(SqlDataReader rdr)
        {
            if (rdr == null) return null;

            var l = new List<AppointmentRequest>();

            using (rdr)
                while (rdr.Read())
                {
                    // ExpectedStart and ExpectedEnd use GetDBDateTime while ActualStart, ActualEnd
                    // and DateCancelled use GetDBDateTimeNull. RequestForName is read with
                    // GetDBInt32 like the other key columns. DateCancelled and CancellationNotes
                    // come after SysRef here, but lookup is by name, so where they sit in the
                    // SELECT makes no difference.
                    var info = new AppointmentRequest()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        RequestedBy = Utils.GetDBInt32(rdr["RequestedBy"]),
                        RequestForName = Utils.GetDBInt32(rdr["RequestForName"]),
                        RequestForRank = Utils.GetDBInt32Null(rdr["RequestForRank"]),
                        AppointmentTypeFK = Utils.GetDBInt32(rdr["AppointmentTypeFK"]),
                        ExpectedStart = Utils.GetDBDateTime(rdr["ExpectedStart"]),
                        ExpectedEnd = Utils.GetDBDateTime(rdr["ExpectedEnd"]),
                        IsFlexible = Utils.GetDBBool(rdr["IsFlexible"]),
                        Purpose = Utils.GetDBString(rdr["Purpose"]),
                        ActualStart = Utils.GetDBDateTimeNull(rdr["ActualStart"]),
                        ActualEnd = Utils.GetDBDateTimeNull(rdr["ActualEnd"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                        DateCancelled = Utils.GetDBDateTimeNull(rdr["DateCancelled"]),
                        CancellationNotes = Utils.GetDBString(rdr["CancellationNotes"]),
                    };

                    l.Add(info);
                }

            return l;
        }
        #endregion
        #region Table: AppointmentRequestAttachment (AppointmentRequestAttachment.cs)
        public static async Task<List<AppointmentRequestAttachment>> AppointmentRequestAttachment(string sql)
        {
            // Async entry for appointment request attachments, taking the same path as the
            // submitted-attachment region.
            return AppointmentRequestAttachment(await Utils.V(sql));
        }

        public static List<AppointmentRequestAttachment> AppointmentRequestAttachment_X(string sql)
        {
            return AppointmentRequestAttachment(Utils.W(sql));
        }

        public static List<AppointmentRequestAttachment> AppointmentRequestAttachment(SqlDataReader rdr)
        {
            if (rdr == null) return null;

            var l = new List<AppointmentRequestAttachment>();

            using (rdr)
                while (rdr.Read())
                {
                    // The same columns as the submitted-attachment mapper, except that
                    // AppointmentRequestFK replaces ApplicationSubmittedFK. AttachmentType is
                    // listed before Notes here, which matters for neither reading nor assignment.
                    var info = new AppointmentRequestAttachment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        AppointmentRequestFK = Utils.GetDBInt32(rdr["AppointmentRequestFK"]),
                        Filename = Utils.GetDBString(rdr["Filename"]),
                        FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = Utils.GetDBString(rdr["MimeType"]),
                        AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };

                    l.Add(info);
                }

            return l;
        }
        #endregion
        #region Table: AppointmentRequestAttachmentType (AppointmentRequestAttachmentType.cs)
        public static async Task<List<AppointmentRequestAttachmentType>> AppointmentRequestAttachmentType(string sql)
        {
            // Async entry for appointment request attachment types.
            return AppointmentRequestAttachmentType(await Utils.V(sql));
        }

        public static List<AppointmentRequestAttachmentType> AppointmentRequestAttachmentType_X(string sql)
        {
            return AppointmentRequestAttachmentType(Utils.W(sql));
        }

        public static List<AppointmentRequestAttachmentType> AppointmentRequestAttachmentType(SqlDataReader rdr)
        {
            if (rdr == null) return null;

            var l = new List<AppointmentRequestAttachmentType>();

            using (rdr)
                while (rdr.Read())
                {
                    // Mirrors the application attachment type mapper: it reads IsRequired but no
                    // SysRef.
                    var info = new AppointmentRequestAttachmentType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        AppointmentRequestAttachmentTypeName = Utils.GetDBString(rdr["AppointmentRequestAttachmentTypeName"]),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                    };

                    l.Add(info);
                }

            return l;
        }
        #endregion
        #region Table: AppointmentType (AppointmentType.cs)
        public static async Task<List<AppointmentType>> AppointmentType(string sql)
        {
            // Async entry for appointment type rows.
            return AppointmentType(await Utils.V(sql));
        }

        public static List<AppointmentType> AppointmentType_X(string sql)
        {
            return AppointmentType(Utils.W(sql));
        }

        public static List<AppointmentType> AppointmentType(SqlDataReader rdr)
        {
            if (rdr == null) return null;

            var l = new List<AppointmentType>();

            using (rdr)
                while (rdr.Read())
                {
                    // This is the narrowest mapper in the file: a name column plus the audit,
                    // IsDeleted and SysRowVersion columns, and again no SysRef.
                    var info = new AppointmentType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        AppointmentTypeName = Utils.GetDBString(rdr["AppointmentTypeName"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                    };

                    l.Add(info);
                }

            return l;
        }
        #endregion
        #region Table: Appraisal (Appraisal.cs)
        public static async Task<List<Appraisal>> Appraisal(string sql)
        {
            // Awaits Utils.V and passes its result to the Appraisal overload that takes that
            // result, so the usual pattern applies: whatever that overload returns for a null or
            // empty reader is what callers get here.
            return Appraisal(await Utils.V(sql));
        }

        public static List<Appraisal> Appraisal_X(string sql)
        {
            // Synchronous pair of the method above: it calls Utils.W and forwards to the same
            // Appraisal overload, so both entry points share one mapping.
            return Appraisal(Utils.W(sql));
        }
        #endregion
    }
}
