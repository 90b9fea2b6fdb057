using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Read every row of <paramref name="rdr"/> into a list and dispose the reader
        /// </summary>
        public static List<BillingServiceAttachmentType> BillingServiceAttachmentType(SqlDataReader rdr)
        {
            // A using block accepts a null resource and skips Dispose, so the null check can sit
            // inside it. Whether the method returns normally or a column lookup throws mid-row,
            // the reader is disposed once control leaves the block, and the caller must not touch
            // it afterwards.
            using (rdr)
            {
                // Null is returned only when no reader was supplied. A reader with no rows gives
                // an empty list, so callers that treat null and empty the same must check for
                // both.
                if (rdr == null) return null;
                // The list is filled completely before the reader is disposed. Because of that, it
                // stays usable after the using block closes the reader.
                var s = new List<BillingServiceAttachmentType>();
                // The reader is forward-only and each row is visited once. Calling Read on the
                // same reader again after this loop yields no rows.
                while (rdr.Read())
                {
                    // Each column is looked up by name. If the query leaves out any column named
                    // here, SqlDataReader throws on that lookup, and the whole call fails instead
                    // of returning a partial list. Non-nullable fields fall back to the given
                    // default (0, empty string or false) for database nulls, so a zero EntryID can
                    // mean a null column rather than a real key.
                    var ba = new BillingServiceAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr[Databases.EntryID], 0),
                        BillingServiceAttachmentTypeName = Utils.GetDBString(rdr[BillingServiceAttachmentTypes.BillingServiceAttachmentTypeName], ""),
                        IsRequired = Utils.GetDBBool(rdr[BillingServiceAttachmentTypes.IsRequired], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Databases.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Databases.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Databases.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Databases.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Databases.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Databases.SysRowVersion], 0)
                    };
                    // A row is added only after every column in the initializer has been read. A
                    // failure on any column therefore never leaves a half-filled record in the
                    // list.
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Query the respective data table and return a List of <see cref="VehicleAlert"/> with the data
        /// </summary>
        #if REPEAT // built in DTO.SchoolCourseCurricula-CourseAssignmentDetails.cs
        public static async Task<List<VehicleAlert>> VehicleAlert(string sql) => await Task.Run(() => VehicleAlert(Utils.W(sql)));
        #endif
        /// <summary>
        /// Query the respective data table and return a List of <see cref="VehicleAlert"/> with the data
        /// </summary>
        public static List<VehicleAlert> VehicleAlert_X(string sql) => VehicleAlert(Utils.W(sql));
        /// <summary>
        /// Read every row of <paramref name="rdr"/> into a list and dispose the reader
        /// </summary>
        public static List<VehicleAlert> VehicleAlert(SqlDataReader rdr)
        {
            // The reader is disposed whether the list is built or a column lookup throws. The
            // async overload runs this on a pool thread, so disposal happens on that thread too.
            using (rdr)
            {
                // This returns null, not an empty list, when no reader was given. Awaiting the
                // async overload can therefore produce null.
                if (rdr == null) return null;
                var s = new List<VehicleAlert>();
                // Rows keep the order the query returned them in, and no sorting or de-duplication
                // is done here. Duplicate rows from the query become duplicate records.
                while (rdr.Read())
                {
                    // DateRaised uses the non-nullable date getter while DateCleared uses the
                    // nullable one. An alert still open is expected to carry no cleared date.
                    // SysRef is read here, so any query feeding this method must select that
                    // column as well.
                    var ba = new VehicleAlert
                    {
                        EntryID = Utils.GetDBInt32(rdr[Databases.EntryID], 0),
                        VehicleFK = Utils.GetDBInt32(rdr[VehicleAlerts.VehicleFK], 0),
                        AlertTypeFK = Utils.GetDBInt32(rdr[VehicleAlerts.AlertTypeFK], 0),
                        DateRaised = Utils.GetDBDateTime(rdr[VehicleAlerts.DateRaised]),
                        DateCleared = Utils.GetDBDateTimeNull(rdr[VehicleAlerts.DateCleared]),
                        AlertDetails = Utils.GetDBString(rdr[VehicleAlerts.AlertDetails], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Databases.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Databases.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Databases.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Databases.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Databases.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Databases.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[Databases.SysRef], ""),
                    };
                    // The record is added only once all of its columns have been read without
                    // error.
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Query the respective data table and return a List of <see cref="BilledMeterClass"/> with the data
        /// </summary>
        #if REPEAT // built in DTO.SchoolCourseCurricula-CourseAssignmentDetails.cs
        public static async Task<List<BilledMeterClass>> BilledMeterClass(string sql) => await Task.Run(() => BilledMeterClass(Utils.W(sql)));
        #endif
        /// <summary>
        /// Query the respective data table and return a List of <see cref="BilledMeterClass"/> with the data
        /// </summary>
        public static List<BilledMeterClass> BilledMeterClass_X(string sql) => BilledMeterClass(Utils.W(sql));
        /// <summary>
        /// Read every row of <paramref name="rdr"/> into a list and dispose the reader
        /// </summary>
        public static List<BilledMeterClass> BilledMeterClass(SqlDataReader rdr)
        {
            // Disposal of the reader is tied to this block. Both the synchronous and the async
            // wrappers hand ownership of the reader to this method.
            using (rdr)
            {
                // Null here means no reader was available. An empty result set gives an empty list
                // instead.
                if (rdr == null) return null;
                var s = new List<BilledMeterClass>();
                while (rdr.Read())
                {
                    // MeterClassRate is read with the nullable decimal getter, which is also
                    // passed a default of 0. Unlike most records in this file, this one does not
                    // read SysRef, so a query without that column still works here.
                    var ba = new BilledMeterClass
                    {
                        EntryID = Utils.GetDBInt32(rdr[Databases.EntryID], 0),
                        BilledMeterClassName = Utils.GetDBString(rdr[BilledMeterClasses.BilledMeterClassName], ""),
                        MeterClassRate = Utils.GetDBDecimalNull(rdr[BilledMeterClasses.MeterClassRate], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Databases.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Databases.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Databases.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Databases.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Databases.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Databases.SysRowVersion], 0)
                    };
                    // The record is appended only after all of its fields have been read.
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Query the respective data table and return a List of <see cref="BilledMeterItem"/> with the data
        /// </summary>
        #if REPEAT // built in DTO.SchoolCourseCurricula-CourseAssignmentDetails.cs
        public static async Task<List<BilledMeterItem>> BilledMeterItem(string sql) => await Task.Run(() => BilledMeterItem(Utils.W(sql)));
        #endif
        /// <summary>
        /// Query the respective data table and return a List of <see cref="BilledMeterItem"/> with the data
        /// </summary>
        public static List<BilledMeterItem> BilledMeterItem_X(string sql) => BilledMeterItem(Utils.W(sql));
        /// <summary>
        /// Read every row of <paramref name="rdr"/> into a list and dispose the reader
        /// </summary>
        public static List<BilledMeterItem> BilledMeterItem(SqlDataReader rdr)
        {
            // Ownership of the reader passes to this method, which closes it on both normal exit
            // and exception.
            using (rdr)
            {
                // A missing reader gives null, while a query with no rows gives an empty list.
                if (rdr == null) return null;
                var s = new List<BilledMeterItem>();
                // The records come back in query order. A ParentFK pointing to another item is
                // stored as read and is not resolved or checked against the other rows.
                while (rdr.Read())
                {
                    // Every column listed here must be present in the query's select list,
                    // including all twelve month flags and SysRef. A single missing name makes the
                    // whole call throw. The amount and rate columns use the nullable decimal
                    // getter with 0 passed as the default.
                    var ba = new BilledMeterItem
                    {
                        EntryID = Utils.GetDBInt32(rdr[Databases.EntryID], 0),
                        ParentFK = Utils.GetDBInt32Null(rdr[BilledMeterItems.ParentFK]),
                        BilledMeterClassFK = Utils.GetDBInt32(rdr[BilledMeterItems.BilledMeterClassFK], 0),
                        BillGroupFK = Utils.GetDBInt32(rdr[BilledMeterItems.BillGroupFK], 0),
                        BillItemFK = Utils.GetDBInt32(rdr[BilledMeterItems.BillItemFK], 0),
                        DateStarted = Utils.GetDBDateTime(rdr[BilledMeterItems.DateStarted]),
                        DateStopped = Utils.GetDBDateTimeNull(rdr[BilledMeterItems.DateStopped]),
                        FixedAmount = Utils.GetDBDecimalNull(rdr[BilledMeterItems.FixedAmount], 0),
                        MinAmount = Utils.GetDBDecimalNull(rdr[BilledMeterItems.MinAmount], 0),
                        MaxAmount = Utils.GetDBDecimalNull(rdr[BilledMeterItems.MaxAmount], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr[BilledMeterItems.CurrencyFK]),
                        MeterRate = Utils.GetDBDecimalNull(rdr[BilledMeterItems.MeterRate], 0),
                        ValuationRate = Utils.GetDBDecimalNull(rdr[BilledMeterItems.ValuationRate], 0),
                        ParentPercent = Utils.GetDBDecimalNull(rdr[BilledMeterItems.ParentPercent], 0),
                        PricePerUnit = Utils.GetDBDecimalNull(rdr[BilledMeterItems.PricePerUnit], 0),
                        UnitsOfMeasureFK = Utils.GetDBInt32Null(rdr[BilledMeterItems.UnitsOfMeasureFK]),
                        IsDeduction = Utils.GetDBBool(rdr[BilledMeterItems.IsDeduction], false),
                        IsOnceAtStart = Utils.GetDBBool(rdr[BilledMeterItems.IsOnceAtStart], false),
                        IsOnceAtEnd = Utils.GetDBBool(rdr[BilledMeterItems.IsOnceAtEnd], false),
                        IsMonthly = Utils.GetDBBool(rdr[BilledMeterItems.IsMonthly], false),
                        IsYearly = Utils.GetDBBool(rdr[BilledMeterItems.IsYearly], false),
                        IsMonth01 = Utils.GetDBBool(rdr[BilledMeterItems.IsMonth01], false),
                        IsMonth02 = Utils.GetDBBool(rdr[BilledMeterItems.IsMonth02], false),
                        IsMonth03 = Utils.GetDBBool(rdr[BilledMeterItems.IsMonth03], false),
                        IsMonth04 = Utils.GetDBBool(rdr[BilledMeterItems.IsMonth04], false),
                        IsMonth05 = Utils.GetDBBool(rdr[BilledMeterItems.IsMonth05], false),
                        IsMonth06 = Utils.GetDBBool(rdr[BilledMeterItems.IsMonth06], false),
                        IsMonth07 = Utils.GetDBBool(rdr[BilledMeterItems.IsMonth07], false),
                        IsMonth08 = Utils.GetDBBool(rdr[BilledMeterItems.IsMonth08], false),
                        IsMonth09 = Utils.GetDBBool(rdr[BilledMeterItems.IsMonth09], false),
                        IsMonth10 = Utils.GetDBBool(rdr[BilledMeterItems.IsMonth10], false),
                        IsMonth11 = Utils.GetDBBool(rdr[BilledMeterItems.IsMonth11], false),
                        IsMonth12 = Utils.GetDBBool(rdr[BilledMeterItems.IsMonth12], false),
                        IsBySchedule = Utils.GetDBBool(rdr[BilledMeterItems.IsBySchedule], false),
                        MinViolationCount = Utils.GetDBInt32Null(rdr[BilledMeterItems.MinViolationCount]),
                        MaxViolationCount = Utils.GetDBInt32Null(rdr[BilledMeterItems.MaxViolationCount]),
                        PostingChartFK = Utils.GetDBInt32Null(rdr[BilledMeterItems.PostingChartFK]),
                        Notes = Utils.GetDBString(rdr[BilledMeterItems.Notes], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Databases.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Databases.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Databases.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Databases.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Databases.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Databases.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[Databases.SysRef], ""),
                    };
                    // Appending happens only after all of the row's columns have been read.
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Query the respective data table and return a List of <see cref="ClassAssignment"/> with the data
        /// </summary>
        #if REPEAT // built in DTO.SchoolCourseCurricula-CourseAssignmentDetails.cs
        public static async Task<List<ClassAssignment>> ClassAssignment(string sql) => await Task.Run(() => ClassAssignment(Utils.W(sql)));
        #endif
        /// <summary>
        /// Query the respective data table and return a List of <see cref="ClassAssignment"/> with the data
        /// </summary>
        public static List<ClassAssignment> ClassAssignment_X(string sql) => ClassAssignment(Utils.W(sql));
        /// <summary>
        /// Read every row of <paramref name="rdr"/> into a list and dispose the reader
        /// </summary>
        public static List<ClassAssignment> ClassAssignment(SqlDataReader rdr)
        {
            // The using block disposes the reader even if a byte or short column holds a value its
            // getter cannot take.
            using (rdr)
            {
                // Null is reserved for the case where no reader was given, and an empty result
                // gives an empty list.
                if (rdr == null) return null;
                var s = new List<ClassAssignment>();
                // Rows are read once, in query order.
                while (rdr.Read())
                {
                    // QuestionCount and MaxMinutesAllowed are read through a byte getter and
                    // MaxScore through a 16-bit getter. Database values that do not fit those
                    // types cannot be represented in these fields. DueDate is read as
                    // non-nullable.
                    var ba = new ClassAssignment
                    {
                        EntryID = Utils.GetDBInt32(rdr[Databases.EntryID], 0),
                        SchoolCourseFK = Utils.GetDBInt32(rdr[ClassAssignments.SchoolCourseFK], 0),
                        SchoolClassFK = Utils.GetDBInt32(rdr[ClassAssignments.SchoolClassFK], 0),
                        ClassTeacherFK = Utils.GetDBInt32(rdr[ClassAssignments.ClassTeacherFK], 0),
                        AssignmentName = Utils.GetDBString(rdr[ClassAssignments.AssignmentName], ""),
                        DueDate = Utils.GetDBDateTime(rdr[ClassAssignments.DueDate]),
                        AllowLateSubmission = Utils.GetDBBool(rdr[ClassAssignments.AllowLateSubmission], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Databases.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Databases.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Databases.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Databases.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Databases.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Databases.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[Databases.SysRef], ""),
                        QuestionCount = Utils.GetDBByteNull(rdr[ClassAssignments.QuestionCount]),
                        MaxMinutesAllowed = Utils.GetDBByteNull(rdr[ClassAssignments.MaxMinutesAllowed]),
                        MaxScore = Utils.GetDBInt16Null(rdr[ClassAssignments.MaxScore]),
                    };
                    // The record is appended only after all of its columns have been read.
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Query the respective data table and return a List of <see cref="ClassAssignmentDetails"/> with the data
        /// </summary>
        #if REPEAT // built in DTO.SchoolCourseCurricula-CourseAssignmentDetails.cs
        public static async Task<List<ClassAssignmentDetails>> ClassAssignmentDetails(string sql) => await Task.Run(() => ClassAssignmentDetails(Utils.W(sql)));
        #endif
        /// <summary>
        /// Query the respective data table and return a List of <see cref="ClassAssignmentDetails"/> with the data
        /// </summary>
        public static List<ClassAssignmentDetails> ClassAssignmentDetails_X(string sql) => ClassAssignmentDetails(Utils.W(sql));
        /// <summary>
        /// Read every row of <paramref name="rdr"/> into a list and dispose the reader
        /// </summary>
        public static List<ClassAssignmentDetails> ClassAssignmentDetails(SqlDataReader rdr)
        {
            // The reader is disposed when this block exits, by normal return or by exception.
            using (rdr)
            {
                // A null reader gives null, and zero rows give an empty list.
                if (rdr == null) return null;
                var s = new List<ClassAssignmentDetails>();
                // Rows are read forward once, in query order.
                while (rdr.Read())
                {
                    // The per-question point fields are read through byte getters. The two foreign
                    // keys fall back to 0 when the column is null.
                    var ba = new ClassAssignmentDetails
                    {
                        EntryID = Utils.GetDBInt32(rdr[Databases.EntryID], 0),
                        ClassAssignmentFK = Utils.GetDBInt32(rdr[ClassAssignmentDetails_.ClassAssignmentFK], 0),
                        QuestionBankFK = Utils.GetDBInt32(rdr[ClassAssignmentDetails_.QuestionBankFK], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Databases.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Databases.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Databases.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Databases.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Databases.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Databases.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[Databases.SysRef], ""),
                        MultipleChoiceCount = Utils.GetDBByteNull(rdr[ClassAssignmentDetails_.MultipleChoiceCount]),
                        CorrectAnswerPoints = Utils.GetDBByteNull(rdr[ClassAssignmentDetails_.CorrectAnswerPoints]),
                        WrongAnswerPoints = Utils.GetDBByteNull(rdr[ClassAssignmentDetails_.WrongAnswerPoints]),
                    };
                    // The record is added only after every column has been read.
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Query the respective data table and return a List of <see cref="ClassAssignmentResult"/> with the data
        /// </summary>
        #if REPEAT // built in DTO.SchoolCourseCurricula-CourseAssignmentDetails.cs
        public static async Task<List<ClassAssignmentResult>> ClassAssignmentResult(string sql) => await Task.Run(() => ClassAssignmentResult(Utils.W(sql)));
        #endif
        /// <summary>
        /// Query the respective data table and return a List of <see cref="ClassAssignmentResult"/> with the data
        /// </summary>
        public static List<ClassAssignmentResult> ClassAssignmentResult_X(string sql) => ClassAssignmentResult(Utils.W(sql));
        /// <summary>
        /// Read every row of <paramref name="rdr"/> into a list and dispose the reader
        /// </summary>
        public static List<ClassAssignmentResult> ClassAssignmentResult(SqlDataReader rdr)
        {
            // The reader is disposed on exit from this block.
            using (rdr)
            {
                // A missing reader returns null rather than an empty list.
                if (rdr == null) return null;
                var s = new List<ClassAssignmentResult>();
                // Each result row is read once, in query order.
                while (rdr.Read())
                {
                    // MarksAwarded is a non-nullable int with a default of 0, so a null mark in
                    // the database reads as zero marks.
                    var ba = new ClassAssignmentResult
                    {
                        EntryID = Utils.GetDBInt32(rdr[Databases.EntryID], 0),
                        ClassAssignmentSubmittedFK = Utils.GetDBInt32(rdr[ClassAssignmentResults.ClassAssignmentSubmittedFK], 0),
                        StudentFK = Utils.GetDBInt32(rdr[ClassAssignmentResults.StudentFK], 0),
                        MarksAwarded = Utils.GetDBInt32(rdr[ClassAssignmentResults.MarksAwarded], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Databases.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Databases.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Databases.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Databases.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Databases.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Databases.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[Databases.SysRef], ""),
                    };
                    // The record is appended only after a full read of the row.
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Query the respective data table and return a List of <see cref="ClassAssignmentSubmitted"/> with the data
        /// </summary>
        #if REPEAT // built in DTO.SchoolCourseCurricula-CourseAssignmentDetails.cs
        public static async Task<List<ClassAssignmentSubmitted>> ClassAssignmentSubmitted(string sql) => await Task.Run(() => ClassAssignmentSubmitted(Utils.W(sql)));
        #endif
        /// <summary>
        /// Query the respective data table and return a List of <see cref="ClassAssignmentSubmitted"/> with the data
        /// </summary>
        public static List<ClassAssignmentSubmitted> ClassAssignmentSubmitted_X(string sql) => ClassAssignmentSubmitted(Utils.W(sql));
        /// <summary>
        /// Read every row of <paramref name="rdr"/> into a list and dispose the reader
        /// </summary>
        public static List<ClassAssignmentSubmitted> ClassAssignmentSubmitted(SqlDataReader rdr)
        {
            // The reader is disposed on exit from this block, whether the method returns or
            // throws.
            using (rdr)
            {
                // Null is returned only when no reader was supplied, and an empty result gives an
                // empty list.
                if (rdr == null) return null;
                var s = new List<ClassAssignmentSubmitted>();
                // Rows are read once, in query order.
                while (rdr.Read())
                {
                    // QuestionBankOptionFK is nullable, so a submission may carry no chosen
                    // option. IsPending reads as false when the column is null.
                    var ba = new ClassAssignmentSubmitted
                    {
                        EntryID = Utils.GetDBInt32(rdr[Databases.EntryID], 0),
                        ClassAssignmentDetailsFK = Utils.GetDBInt32(rdr[ClassAssignmentSubmitteds.ClassAssignmentDetailsFK], 0),
                        StudentFK = Utils.GetDBInt32(rdr[ClassAssignmentSubmitteds.StudentFK], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Databases.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Databases.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Databases.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Databases.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Databases.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Databases.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[Databases.SysRef], ""),
                        QuestionBankOptionFK = Utils.GetDBInt32Null(rdr[ClassAssignmentSubmitteds.QuestionBankOptionFK]),
                        IsPending = Utils.GetDBBool(rdr[ClassAssignmentSubmitteds.IsPending], false),
                    };
                    // The record is appended only after every column has been read.
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Query the respective data table and return a List of <see cref="ClassAssignmentSubmittedAttachment"/> with the data
        /// </summary>
        #if REPEAT // built in DTO.SchoolCourseCurricula-CourseAssignmentDetails.cs
        public static async Task<List<ClassAssignmentSubmittedAttachment>> ClassAssignmentSubmittedAttachment(string sql) => await Task.Run(() => ClassAssignmentSubmittedAttachment(Utils.W(sql)));
        #endif
        /// <summary>
        /// Query the respective data table and return a List of <see cref="ClassAssignmentSubmittedAttachment"/> with the data
        /// </summary>
        public static List<ClassAssignmentSubmittedAttachment> ClassAssignmentSubmittedAttachment_X(string sql) => ClassAssignmentSubmittedAttachment(Utils.W(sql));
        /// <summary>
        /// Read every row of <paramref name="rdr"/> into a list and dispose the reader
        /// </summary>
        public static List<ClassAssignmentSubmittedAttachment> ClassAssignmentSubmittedAttachment(SqlDataReader rdr)
        {
            // The reader is disposed on exit from this block, including when a column lookup
            // throws.
            using (rdr)
            {
                // A missing reader gives null, and no rows give an empty list.
                if (rdr == null) return null;
                var s = new List<ClassAssignmentSubmittedAttachment>();
                // Rows are read once, in query order.
                while (rdr.Read())
                {
                    // FileSize and AttachmentType are nullable ints, while Filename, MimeType and
                    // Notes read a null column as an empty string.
                    var ba = new ClassAssignmentSubmittedAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr[Databases.EntryID], 0),
                        ClassAssignmentSubmittedFK = Utils.GetDBInt32(rdr[ClassAssignmentSubmittedAttachments.ClassAssignmentSubmittedFK], 0),
                        Filename = Utils.GetDBString(rdr[ClassAssignmentSubmittedAttachments.Filename], ""),
                        FileSize = Utils.GetDBInt32Null(rdr[ClassAssignmentSubmittedAttachments.FileSize]),
                        MimeType = Utils.GetDBString(rdr[ClassAssignmentSubmittedAttachments.MimeType], ""),
                        Notes = Utils.GetDBString(rdr[ClassAssignmentSubmittedAttachments.Notes], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr[ClassAssignmentSubmittedAttachments.AttachmentType]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Databases.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Databases.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Databases.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Databases.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Databases.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Databases.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[Databases.SysRef], ""),
                    };
                    // The record is added only after a full read of the row.
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Query the respective data table and return a List of <see cref="ClassAssignmentSubmittedAttachmentType"/> with the data
        /// </summary>
        #if REPEAT // built in DTO.SchoolCourseCurricula-CourseAssignmentDetails.cs
        public static async Task<List<ClassAssignmentSubmittedAttachmentType>> ClassAssignmentSubmittedAttachmentType(string sql) => await Task.Run(() => ClassAssignmentSubmittedAttachmentType(Utils.W(sql)));
        #endif
        /// <summary>
        /// Query the respective data table and return a List of <see cref="ClassAssignmentSubmittedAttachmentType"/> with the data
        /// </summary>
        public static List<ClassAssignmentSubmittedAttachmentType> ClassAssignmentSubmittedAttachmentType_X(string sql) => ClassAssignmentSubmittedAttachmentType(Utils.W(sql));
    }
}
