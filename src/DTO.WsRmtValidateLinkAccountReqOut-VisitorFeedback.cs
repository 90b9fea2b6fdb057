/*
 * Turns SQL query results into typed lists, one group of three static methods per table, all in
 * the partial DTO class. In each group the async method and the _X method pass the query string
 * through Utils.W and hand the result to the overload that takes a SqlDataReader. The async one
 * does this inside Task.Run; the _X one does it on the caller's thread. The reader overload walks
 * every row, builds one object per row from named columns through the Utils.GetDB helpers, and
 * disposes the reader when it finishes. These methods share no state; the public procedure-name
 * string before the StaffIssueFeedback group is not read by any of them.
 */
namespace ErpWeb.Services.Models
{
using System;
using System.Dynamic;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

    public static partial class DTO
    {
        // class for WsRmtValidateLinkAccountReqOut table
        public static async Task<List<WsRmtValidateLinkAccountReqOut>> WsRmtValidateLinkAccountReqOut(string sql)
        {
            // Task.Run moves both the Utils.W call and the whole row loop onto a thread-pool
            // thread, so an awaiting caller is not blocked while rows are read. The await returns
            // the finished list, or rethrows whatever the read threw.
            return await Task.Run(() => WsRmtValidateLinkAccountReqOut(Utils.W(sql)));
        }

        /// <summary>
        /// Synchronous twin of the async method above, with the same query path and result, for
        /// callers that cannot await.
        /// </summary>
        public static List<WsRmtValidateLinkAccountReqOut> WsRmtValidateLinkAccountReqOut_X(string sql)
        {
            // This call binds to the SqlDataReader overload rather than the string overloads,
            // because this method returns a List and not a Task.
            return WsRmtValidateLinkAccountReqOut(Utils.W(sql));
        }

        /// <summary>
        /// Consumes the reader to its end. The query must select every column named below, because
        /// the SqlDataReader indexer throws IndexOutOfRangeException for a name missing from the
        /// result set. That throw aborts the whole list, not just one row.
        /// </summary>
        public static List<WsRmtValidateLinkAccountReqOut> WsRmtValidateLinkAccountReqOut(SqlDataReader rdr)
        {
            // The using block disposes the reader on every exit path, including an exception in
            // the middle of the loop, so a reader passed in cannot be used again afterwards. A
            // null reader is allowed, since using skips disposal of null.
            using(rdr)
            {
            // A null reader gives a null result, while a query with zero rows gives an empty list,
            // so callers must check for both.
            if (rdr == null)
            return null;

            List<WsRmtValidateLinkAccountReqOut> s = new List<WsRmtValidateLinkAccountReqOut>();
            // Read moves one row per pass and returns false after the last row, so the list keeps
            // the order the query returned. Order only holds if the SQL has an ORDER BY.
            while (rdr.Read())
            {
                // Columns are looked up by name, so their order in the SELECT does not matter.
                // Apart from the audit columns, the two int keys take 0 as their fallback and the
                // six text fields take an empty string.
                WsRmtValidateLinkAccountReqOut ba = new WsRmtValidateLinkAccountReqOut()
                {
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                    WsRmtValidateLinkAccountReqHdrFK = Utils.GetDBInt32(rdr["WsRmtValidateLinkAccountReqHdrFK"], 0),
                    RmtTransRef = Utils.GetDBString(rdr["RmtTransRef"], ""),
                    accountToken = Utils.GetDBString(rdr["accountToken"], ""),
                    responseId = Utils.GetDBString(rdr["responseId"], ""),
                    responseCode = Utils.GetDBString(rdr["responseCode"], ""),
                    status = Utils.GetDBString(rdr["status"], ""),
                    responseDescription = Utils.GetDBString(rdr["responseDescription"], ""),
                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                };
                s.Add(ba);
            }
            // Returning from inside the using still disposes the reader before the caller gets the
            // list.
            return s;}
        }

        // class for StaffIssueAssignment table
        public static async Task<List<StaffIssueAssignment>> StaffIssueAssignment(string sql)
        {
            // Same async path as the group above, ending in the StaffIssueAssignment reader
            // overload.
            return await Task.Run(() => StaffIssueAssignment(Utils.W(sql)));
        }

        public static List<StaffIssueAssignment> StaffIssueAssignment_X(string sql)
        {
            // Binds to the reader overload in the same way as the _X method of the first group.
            return StaffIssueAssignment(Utils.W(sql));
        }

        public static List<StaffIssueAssignment> StaffIssueAssignment(SqlDataReader rdr)
        {
            // Same disposal and null contract as the first reader overload: a null reader in means
            // null out, and zero rows means an empty list.
            using(rdr)
            {
            if (rdr == null)
            return null;

            List<StaffIssueAssignment> s = new List<StaffIssueAssignment>();
            while (rdr.Read())
            {
                // DateAssigned is read with GetDBDateTime and no fallback argument, unlike
                // DateLeft and the two completion dates, which use the nullable helper.
                // AssignedTaskFK is the only key here read without a 0 fallback.
                StaffIssueAssignment ba = new StaffIssueAssignment()
                {
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                    StaffReportIssuesFK = Utils.GetDBInt32(rdr["StaffReportIssuesFK"], 0),
                    AssignedPersonFK = Utils.GetDBInt32(rdr["AssignedPersonFK"], 0),
                    AssignedTaskFK = Utils.GetDBInt32Null(rdr["AssignedTaskFK"]),
                    DateAssigned = Utils.GetDBDateTime(rdr["DateAssigned"]),
                    DateLeft = Utils.GetDBDateTimeNull(rdr["DateLeft"]),
                    TargetCompletionDate = Utils.GetDBDateTimeNull(rdr["TargetCompletionDate"]),
                    ActualCompletionDate = Utils.GetDBDateTimeNull(rdr["ActualCompletionDate"]),
                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                };
                s.Add(ba);
            }
            // The list holds one object per row read, in reader order.
            return s;}
        }

        /// <summary>The web API procedure of StaffIssueFeedback (StaffIssueFeedback.cs), after Options.RootURL.</summary>
        public static string StaffIssueFeedback_DataSP = "StaffIssueFeedback_DataSP";

        // class for StaffIssueFeedback table

        public static async Task<List<StaffIssueFeedback>> StaffIssueFeedback(string sql)
        {
            // The procedure-name field above is not used here; this path runs whatever SQL text
            // the caller passes in.
            return await Task.Run(() => StaffIssueFeedback(Utils.W(sql)));
        }

        public static List<StaffIssueFeedback> StaffIssueFeedback_X(string sql)
        {
            // Synchronous path, binding to the reader overload below.
            return StaffIssueFeedback(Utils.W(sql));
        }

        public static List<StaffIssueFeedback> StaffIssueFeedback(SqlDataReader rdr)
        {
            // The reader is disposed on every exit, and a null reader returns null before any row
            // is read.
            using(rdr)
            {
            if (rdr == null)
            return null;

            List<StaffIssueFeedback> s = new List<StaffIssueFeedback>();
            while (rdr.Read())
            {
                // ActionRating is read as a byte, so it holds 0 to 255, with 0 as its fallback.
                // FeedbackBy and StaffIssueProgressFK also pass 0, so a returned 0 cannot be told
                // apart from a stored id of 0.
                StaffIssueFeedback ba = new StaffIssueFeedback()
                {
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                    StaffIssueProgressFK = Utils.GetDBInt32(rdr["StaffIssueProgressFK"], 0),
                    ActionRating = Utils.GetDBByte(rdr["ActionRating"], 0),
                    ActionComment = Utils.GetDBString(rdr["ActionComment"], ""),
                    FeedbackBy = Utils.GetDBInt32(rdr["FeedbackBy"], 0),
                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                };
                s.Add(ba);
            }
            return s;}
        }

        // class for StaffIssueProgress table
        public static async Task<List<StaffIssueProgress>> StaffIssueProgress(string sql)
        {
            // Same Task.Run path as the groups above, for StaffIssueProgress rows.
            return await Task.Run(() => StaffIssueProgress(Utils.W(sql)));
        }

        public static List<StaffIssueProgress> StaffIssueProgress_X(string sql)
        {
            // Binds to the reader overload that follows.
            return StaffIssueProgress(Utils.W(sql));
        }

        public static List<StaffIssueProgress> StaffIssueProgress(SqlDataReader rdr)
        {
            using(rdr)
            {
            // Null reader gives null; an empty result gives an empty list.
            if (rdr == null)
            return null;

            List<StaffIssueProgress> s = new List<StaffIssueProgress>();
            while (rdr.Read())
            {
                // ActionCount, DaysUsed and HoursUsed go through GetDBInt32Null rather than taking
                // a 0 fallback, and so do both date columns. StaffIssueAssignmentFK takes 0 as its
                // fallback.
                StaffIssueProgress ba = new StaffIssueProgress()
                {
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                    StaffIssueAssignmentFK = Utils.GetDBInt32(rdr["StaffIssueAssignmentFK"], 0),
                    ActionCount = Utils.GetDBInt32Null(rdr["ActionCount"]),
                    ActionTaken = Utils.GetDBString(rdr["ActionTaken"], ""),
                    DateActionCompleted = Utils.GetDBDateTimeNull(rdr["DateActionCompleted"]),
                    DaysUsed = Utils.GetDBInt32Null(rdr["DaysUsed"]),
                    HoursUsed = Utils.GetDBInt32Null(rdr["HoursUsed"]),
                    NextActionDate = Utils.GetDBDateTimeNull(rdr["NextActionDate"]),
                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                };
                s.Add(ba);
            }
            return s;}
        }

        // class for StaffIssueProgressAttachment table
        public static async Task<List<StaffIssueProgressAttachment>> StaffIssueProgressAttachment(string sql)
        {
            // Same async path, for StaffIssueProgressAttachment rows.
            return await Task.Run(() => StaffIssueProgressAttachment(Utils.W(sql)));
        }

        public static List<StaffIssueProgressAttachment> StaffIssueProgressAttachment_X(string sql)
        {
            return StaffIssueProgressAttachment(Utils.W(sql));
        }

        public static List<StaffIssueProgressAttachment> StaffIssueProgressAttachment(SqlDataReader rdr)
        {
            // Disposal and null handling match every other reader overload in this class.
            using(rdr)
            {
            if (rdr == null)
            return null;

            List<StaffIssueProgressAttachment> s = new List<StaffIssueProgressAttachment>();
            while (rdr.Read())
            {
                // Reads the same columns as the StaffReportIssuesAttachment mapping further down,
                // except that the parent key here is StaffIssueProgressFK. FileSize and
                // AttachmentType use the nullable int helper, and Filename, MimeType and Notes
                // take an empty string as their fallback.
                StaffIssueProgressAttachment ba = new StaffIssueProgressAttachment()
                {
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                    StaffIssueProgressFK = Utils.GetDBInt32(rdr["StaffIssueProgressFK"], 0),
                    Filename = Utils.GetDBString(rdr["Filename"], ""),
                    FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
                    MimeType = Utils.GetDBString(rdr["MimeType"], ""),
                    Notes = Utils.GetDBString(rdr["Notes"], ""),
                    AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                };
                s.Add(ba);
            }
            return s;}
        }

        // class for StaffIssueProgressAttachmentType table
        public static async Task<List<StaffIssueProgressAttachmentType>> StaffIssueProgressAttachmentType(string sql)
        {
            // Same async path, for StaffIssueProgressAttachmentType rows.
            return await Task.Run(() => StaffIssueProgressAttachmentType(Utils.W(sql)));
        }

        public static List<StaffIssueProgressAttachmentType> StaffIssueProgressAttachmentType_X(string sql)
        {
            return StaffIssueProgressAttachmentType(Utils.W(sql));
        }

        public static List<StaffIssueProgressAttachmentType> StaffIssueProgressAttachmentType(SqlDataReader rdr)
        {
            using(rdr)
            {
            // Null in, null out, as in the other reader overloads.
            if (rdr == null)
            return null;

            List<StaffIssueProgressAttachmentType> s = new List<StaffIssueProgressAttachmentType>();
            while (rdr.Read())
            {
                // This mapping reads no SysRef column, so the query for it need not select one.
                // IsRequired takes false as its fallback, as IsDeleted does.
                StaffIssueProgressAttachmentType ba = new StaffIssueProgressAttachmentType()
                {
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                    StaffIssueProgressAttachmentTypeName = Utils.GetDBString(rdr["StaffIssueProgressAttachmentTypeName"], ""),
                    IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                };
                s.Add(ba);
            }
            return s;}
        }

        // class for StaffReportIssuesAttachment table
        public static async Task<List<StaffReportIssuesAttachment>> StaffReportIssuesAttachment(string sql)
        {
            // Same async path, for StaffReportIssuesAttachment rows.
            return await Task.Run(() => StaffReportIssuesAttachment(Utils.W(sql)));
        }

        public static List<StaffReportIssuesAttachment> StaffReportIssuesAttachment_X(string sql)
        {
            return StaffReportIssuesAttachment(Utils.W(sql));
        }

        public static List<StaffReportIssuesAttachment> StaffReportIssuesAttachment(SqlDataReader rdr)
        {
            using(rdr)
            {
            // Same null and disposal contract as the other reader overloads.
            if (rdr == null)
            return null;

            List<StaffReportIssuesAttachment> s = new List<StaffReportIssuesAttachment>();
            while (rdr.Read())
            {
                // Parent key is StaffReportIssuesFK, the same column name the StaffIssueAssignment
                // mapping reads. The file fields use the same helpers and fallbacks as the
                // progress attachment mapping.
                StaffReportIssuesAttachment ba = new StaffReportIssuesAttachment()
                {
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                    StaffReportIssuesFK = Utils.GetDBInt32(rdr["StaffReportIssuesFK"], 0),
                    Filename = Utils.GetDBString(rdr["Filename"], ""),
                    FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
                    MimeType = Utils.GetDBString(rdr["MimeType"], ""),
                    Notes = Utils.GetDBString(rdr["Notes"], ""),
                    AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                };
                s.Add(ba);
            }
            return s;}
        }

        // class for StaffReportIssuesAttachmentType table
        public static async Task<List<StaffReportIssuesAttachmentType>> StaffReportIssuesAttachmentType(string sql)
        {
            // Same async path, for StaffReportIssuesAttachmentType rows.
            return await Task.Run(() => StaffReportIssuesAttachmentType(Utils.W(sql)));
        }

        public static List<StaffReportIssuesAttachmentType> StaffReportIssuesAttachmentType_X(string sql)
        {
            return StaffReportIssuesAttachmentType(Utils.W(sql));
        }

        public static List<StaffReportIssuesAttachmentType> StaffReportIssuesAttachmentType(SqlDataReader rdr)
        {
            using(rdr)
            {
            // Null reader gives null; no rows gives an empty list.
            if (rdr == null)
            return null;

            List<StaffReportIssuesAttachmentType> s = new List<StaffReportIssuesAttachmentType>();
            while (rdr.Read())
            {
                // Like the other attachment-type mapping, this one reads no SysRef column, and
                // IsRequired takes false as its fallback.
                StaffReportIssuesAttachmentType ba = new StaffReportIssuesAttachmentType()
                {
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                    StaffReportIssuesAttachmentTypeName = Utils.GetDBString(rdr["StaffReportIssuesAttachmentTypeName"], ""),
                    IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                };
                s.Add(ba);
            }
            return s;}
        }

        // class for BroadcastObjects table
        public static async Task<List<BroadcastObjects>> BroadcastObjects(string sql)
        {
            // Same async path, for BroadcastObjects rows.
            return await Task.Run(() => BroadcastObjects(Utils.W(sql)));
        }

        public static List<BroadcastObjects> BroadcastObjects_X(string sql)
        {
            return BroadcastObjects(Utils.W(sql));
        }

        public static List<BroadcastObjects> BroadcastObjects(SqlDataReader rdr)
        {
            using(rdr)
            {
            // Same null and disposal contract as the other reader overloads.
            if (rdr == null)
            return null;

            List<BroadcastObjects> s = new List<BroadcastObjects>();
            while (rdr.Read())
            {
                // The query must return all sixteen named columns. ObjectsFK takes 0 as its
                // fallback, while the five group keys go through the nullable int helper.
                // NotifyEmail and NotifySms each take false as their fallback.
                BroadcastObjects ba = new BroadcastObjects()
                {
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                    ObjectsFK = Utils.GetDBInt32(rdr["ObjectsFK"], 0),
                    NoncorporateGroupFK = Utils.GetDBInt32Null(rdr["NoncorporateGroupFK"]),
                    CorporateGroupFK = Utils.GetDBInt32Null(rdr["CorporateGroupFK"]),
                    CustomerGroupFK = Utils.GetDBInt32Null(rdr["CustomerGroupFK"]),
                    EmployeeGroupFK = Utils.GetDBInt32Null(rdr["EmployeeGroupFK"]),
                    UserGroupFK = Utils.GetDBInt32Null(rdr["UserGroupFK"]),
                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    NotifyEmail = Utils.GetDBBool(rdr["NotifyEmail"], false),NotifySms = Utils.GetDBBool(rdr["NotifySms"], false),
                };
                s.Add(ba);
            }
            return s;}
        }

        // class for FeedbackItem table
        public static async Task<List<FeedbackItem>> FeedbackItem(string sql)
        {
            // Same async path, for FeedbackItem rows.
            return await Task.Run(() => FeedbackItem(Utils.W(sql)));
        }

        public static List<FeedbackItem> FeedbackItem_X(string sql)
        {
            return FeedbackItem(Utils.W(sql));
        }

        public static List<FeedbackItem> FeedbackItem(SqlDataReader rdr)
        {
            using(rdr)
            {
            // Null reader gives null; an empty result gives an empty list.
            if (rdr == null)
            return null;

            List<FeedbackItem> s = new List<FeedbackItem>();
            while (rdr.Read())
            {
                // Smallest mapping in the class, with eight columns and no SysRef.
                // FeedbackItemName takes an empty string as its fallback.
                FeedbackItem ba = new FeedbackItem()
                {
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                    FeedbackItemName = Utils.GetDBString(rdr["FeedbackItemName"], ""),
                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                };
                s.Add(ba);
            }
            return s;}
        }

        // class for VisitorFeedback table
        public static async Task<List<VisitorFeedback>> VisitorFeedback(string sql)
        {
            // As in every group above, this hands the Utils.W result to a VisitorFeedback overload
            // that takes the reader, and runs it inside Task.Run.
            return await Task.Run(() => VisitorFeedback(Utils.W(sql)));
        }

        public static List<VisitorFeedback> VisitorFeedback_X(string sql)
        {
            // Synchronous path for VisitorFeedback, binding through Utils.W in the same way as the
            // other _X methods.
            return VisitorFeedback(Utils.W(sql));
        }
    }

}
