/*
 * Turns the rows of a SQL query into lists of typed records for a mail table and a set of
 * tax-audit, agent-rating and complaint tables, as one part of the partial static DTO class. Each
 * record type gets an async method that awaits Utils.V for a SqlDataReader, an _X method that
 * takes one from Utils.W without awaiting, and a reader overload that both of them hand off to.
 * Each reader overload in this file owns the reader it is given: it disposes it, returns null when
 * it is null, and otherwise copies every row into a new object, column by column, in the order the
 * reader yields them. The SQL passed in must select every column the matching overload names,
 * because each column is looked up by name on each row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Only the call that produces the reader is awaited. The conversion that follows runs
        /// synchronously in the reader overload, using Read rather than ReadAsync, so the whole
        /// result set is pulled on the continuation after the await.
        /// </summary>
        public static async Task<List<SysMail>> SysMail(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            // The reader is handed over and not touched again here, because the overload disposes
            // it. Any use of it after this call would hit a closed reader.
            return SysMail(rdr);
        }

        /// <summary>
        /// Gives the same result as the async SysMail(string), but takes the reader from Utils.W
        /// and blocks the calling thread for both the query and the read loop.
        /// </summary>
        public static List<SysMail> SysMail_X(string sql)
        {
            // No null check is needed at this point: a null reader from Utils.W reaches the
            // overload, which returns null instead of throwing.
            return SysMail(Utils.W(sql));
        }

        /// <summary>
        /// Returns null only for a null reader. A reader with no rows gives an empty list, so
        /// callers can tell the two cases apart. For example, three rows make Read return true
        /// three times and give a list with Count 3 in row order; the fourth Read returns false and
        /// ends the loop.
        /// </summary>
        public static List<SysMail> SysMail(SqlDataReader rdr)
        {
            // A using block accepts a null resource and simply skips disposal, which is why the
            // null test can sit inside it. Disposal also runs if a column conversion throws; the
            // partly filled list is then dropped and the exception reaches the caller.
            using (rdr) // always ensure it is closed
            {
                if (rdr == null) return null;

                //  read it in
                List<SysMail> s = new List<SysMail>();
                // Read must succeed before any column is accessed, because the indexer reads from
                // the current row and there is none before the first Read.
                while (rdr.Read())
                {
                    // Each column is fetched with the string indexer, which throws
                    // IndexOutOfRangeException if the result set has no column of that name. For
                    // example, SELECT EntryID, Subject fails at SourceTable on the first row.
                    // SysMail reads no SysRef column, so its query need not return one.
                    // SmtpSentDate and the Created/Updated columns go through the *Null helpers,
                    // which take no second argument.
                    SysMail d = new SysMail
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        SourceTable = Utils.GetDBString(rdr["SourceTable"], ""),
                        TableEntryID = Utils.GetDBInt32(rdr["TableEntryID"], 0),
                        EmailFrom = Utils.GetDBString(rdr["EmailFrom"], ""),
                        EmailTo = Utils.GetDBString(rdr["EmailTo"], ""),
                        EmailCc = Utils.GetDBString(rdr["EmailCc"], ""),
                        EmailBcc = Utils.GetDBString(rdr["EmailBcc"], ""),
                        Subject = Utils.GetDBString(rdr["Subject"], ""),
                        Body = Utils.GetDBString(rdr["Body"], ""),
                        IsBodyHtml = Utils.GetDBBool(rdr["IsBodyHtml"], false),
                        SmtpSentDate = Utils.GetDBDateTimeNull(rdr["SmtpSentDate"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };

                    // Rows are appended in the order the reader yields them, so any ordering must
                    // come from an ORDER BY in the SQL.
                    s.Add(d);
                }

                // The list is returned from inside the using block, so the reader is disposed as
                // control leaves it, after the list is complete.
                return s;
            }
        }

        /// <summary>
        /// Follows the same path as the SysMail loader: it awaits Utils.V, then passes the reader
        /// to the overload, which disposes it.
        /// </summary>
        public static async Task<List<TaxAgentCriteria>> TaxAgentCriteria(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return TaxAgentCriteria(rdr);
        }

        /// <summary>
        /// Blocking counterpart built on Utils.W. It returns whatever the reader overload returns,
        /// including null for a null reader.
        /// </summary>
        public static List<TaxAgentCriteria> TaxAgentCriteria_X(string sql)
        {
            return TaxAgentCriteria(Utils.W(sql));
        }

        /// <summary>
        /// Keeps the same null, empty-result and disposal rules as the SysMail overload; only the
        /// target type and the column list differ.
        /// </summary>
        public static List<TaxAgentCriteria> TaxAgentCriteria(SqlDataReader rdr)
        {
            using (rdr) // always ensure it is closed
            {
                if (rdr == null) return null;

                //  read it in
                List<TaxAgentCriteria> s = new List<TaxAgentCriteria>();
                while (rdr.Read())
                {
                    // Eight columns are required here: EntryID, CriteriaName and the shared
                    // columns CreatedBy through SysRowVersion. No SysRef column is read, so a
                    // query for this type can omit it.
                    TaxAgentCriteria d = new TaxAgentCriteria
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CriteriaName = Utils.GetDBString(rdr["CriteriaName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };

                    s.Add(d);
                }

                return s;
            }
        }

        /// <summary>
        /// Awaits Utils.V and passes the reader on; no rows are touched before the overload takes
        /// ownership of it.
        /// </summary>
        public static async Task<List<TaxAgentRating>> TaxAgentRating(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return TaxAgentRating(rdr);
        }

        /// <summary>
        /// Blocking form. Any exception raised inside Utils.W propagates unchanged, since nothing
        /// in this method catches it.
        /// </summary>
        public static List<TaxAgentRating> TaxAgentRating_X(string sql)
        {
            return TaxAgentRating(Utils.W(sql));
        }

        /// <summary>
        /// Builds TaxAgentRating objects with the same loop as the other overloads. An empty result
        /// gives an empty list, not null.
        /// </summary>
        public static List<TaxAgentRating> TaxAgentRating(SqlDataReader rdr)
        {
            using (rdr) // always ensure it is closed
            {
                if (rdr == null) return null;

                //  read it in
                List<TaxAgentRating> s = new List<TaxAgentRating>();
                while (rdr.Read())
                {
                    // TaxAuditTeamAgentFK, RatedBy, CriteriaFK and Score all go through GetDBInt32
                    // with 0 as the second argument, unlike CreatedBy and UpdatedBy, which use
                    // GetDBInt32Null. This record also reads SysRef, so its query must include
                    // that column.
                    TaxAgentRating d = new TaxAgentRating
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxAuditTeamAgentFK = Utils.GetDBInt32(rdr["TaxAuditTeamAgentFK"], 0),
                        RatedBy = Utils.GetDBInt32(rdr["RatedBy"], 0),
                        CriteriaFK = Utils.GetDBInt32(rdr["CriteriaFK"], 0),
                        Score = Utils.GetDBInt32(rdr["Score"], 0),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };

                    s.Add(d);
                }

                return s;
            }
        }

        /// <summary>
        /// Async loader for TaxAudit records; it follows the same await-then-convert flow as the
        /// other string overloads.
        /// </summary>
        public static async Task<List<TaxAudit>> TaxAudit(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return TaxAudit(rdr);
        }

        /// <summary>
        /// Blocking form over Utils.W; the reader it obtains is disposed by the overload, not here.
        /// </summary>
        public static List<TaxAudit> TaxAudit_X(string sql)
        {
            return TaxAudit(Utils.W(sql));
        }

        /// <summary>
        /// Reads twenty columns, the widest list in this file. Each of them must be present in the
        /// result, or the first row throws at the first missing name.
        /// </summary>
        public static List<TaxAudit> TaxAudit(SqlDataReader rdr)
        {
            using (rdr) // always ensure it is closed
            {
                if (rdr == null) return null;

                //  read it in
                List<TaxAudit> s = new List<TaxAudit>();
                while (rdr.Read())
                {
                    // PeriodCoveredStart, PeriodCoveredEnd and ExpectedStartDate use
                    // GetDBDateTime, which takes no second argument; the other date columns use
                    // GetDBDateTimeNull. AuditLocationFK is the only foreign key here read through
                    // GetDBInt32Null. The other keys and AssignedBy get 0 as their second
                    // argument.
                    TaxAudit d = new TaxAudit
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CustomerTaxAuthorityFK = Utils.GetDBInt32(rdr["CustomerTaxAuthorityFK"], 0),
                        AuditTypeFK = Utils.GetDBInt32(rdr["AuditTypeFK"], 0),
                        AuditLocationFK = Utils.GetDBInt32Null(rdr["AuditLocationFK"]),
                        PeriodCoveredStart = Utils.GetDBDateTime(rdr["PeriodCoveredStart"]),
                        PeriodCoveredEnd = Utils.GetDBDateTime(rdr["PeriodCoveredEnd"]),
                        AssignedBy = Utils.GetDBInt32(rdr["AssignedBy"], 0),
                        ExpectedStartDate = Utils.GetDBDateTime(rdr["ExpectedStartDate"]),
                        ExpectedReportDate = Utils.GetDBDateTimeNull(rdr["ExpectedReportDate"]),
                        DateAuditStarted = Utils.GetDBDateTimeNull(rdr["DateAuditStarted"]),
                        DateAuditEnded = Utils.GetDBDateTimeNull(rdr["DateAuditEnded"]),
                        DateReportSubmitted = Utils.GetDBDateTimeNull(rdr["DateReportSubmitted"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };

                    s.Add(d);
                }

                return s;
            }
        }

        /// <summary>
        /// Async loader for TaxAuditAttachment rows; the reader from Utils.V goes straight to the
        /// overload below.
        /// </summary>
        public static async Task<List<TaxAuditAttachment>> TaxAuditAttachment(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return TaxAuditAttachment(rdr);
        }

        public static List<TaxAuditAttachment> TaxAuditAttachment_X(string sql)
        {
            return TaxAuditAttachment(Utils.W(sql));
        }

        /// <summary>
        /// Same ownership rules as above: null in gives null out, and the reader is disposed once
        /// the loop finishes or a conversion throws.
        /// </summary>
        public static List<TaxAuditAttachment> TaxAuditAttachment(SqlDataReader rdr)
        {
            using (rdr) // always ensure it is closed
            {
                if (rdr == null) return null;

                //  read it in
                List<TaxAuditAttachment> s = new List<TaxAuditAttachment>();
                while (rdr.Read())
                {
                    // FileSize and AttachmentType go through GetDBInt32Null, while TaxAuditFK uses
                    // GetDBInt32 with 0. Filename, MimeType and Notes receive an empty string as
                    // their second argument.
                    TaxAuditAttachment d = new TaxAuditAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxAuditFK = Utils.GetDBInt32(rdr["TaxAuditFK"], 0),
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
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };

                    s.Add(d);
                }

                return s;
            }
        }

        /// <summary>
        /// Async loader for TaxAuditAttachmentType; the _X form below does the same through
        /// Utils.W.
        /// </summary>
        public static async Task<List<TaxAuditAttachmentType>> TaxAuditAttachmentType(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return TaxAuditAttachmentType(rdr);
        }

        public static List<TaxAuditAttachmentType> TaxAuditAttachmentType_X(string sql)
        {
            return TaxAuditAttachmentType(Utils.W(sql));
        }

        public static List<TaxAuditAttachmentType> TaxAuditAttachmentType(SqlDataReader rdr)
        {
            using (rdr) // always ensure it is closed
            {
                if (rdr == null) return null;

                //  read it in
                List<TaxAuditAttachmentType> s = new List<TaxAuditAttachmentType>();
                while (rdr.Read())
                {
                    // Adds IsRequired, read with GetDBBool and false as its second argument. No
                    // SysRef column is read for this type.
                    TaxAuditAttachmentType d = new TaxAuditAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxAuditAttachmentTypeName = Utils.GetDBString(rdr["TaxAuditAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };

                    s.Add(d);
                }

                return s;
            }
        }

        /// <summary>
        /// Async loader for TaxAuditComplaintNotes; the reader overload disposes the reader that
        /// Utils.V returns.
        /// </summary>
        public static async Task<List<TaxAuditComplaintNotes>> TaxAuditComplaintNotes(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return TaxAuditComplaintNotes(rdr);
        }

        public static List<TaxAuditComplaintNotes> TaxAuditComplaintNotes_X(string sql)
        {
            return TaxAuditComplaintNotes(Utils.W(sql));
        }

        public static List<TaxAuditComplaintNotes> TaxAuditComplaintNotes(SqlDataReader rdr)
        {
            using (rdr) // always ensure it is closed
            {
                if (rdr == null) return null;

                //  read it in
                List<TaxAuditComplaintNotes> s = new List<TaxAuditComplaintNotes>();
                while (rdr.Read())
                {
                    // Reads TaxAuditComplaintsFK through GetDBInt32 with 0. ComplaintTitle and
                    // ComplaintDetails get an empty string as their second argument, and SysRef is
                    // required in the result.
                    TaxAuditComplaintNotes d = new TaxAuditComplaintNotes
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxAuditComplaintsFK = Utils.GetDBInt32(rdr["TaxAuditComplaintsFK"], 0),
                        ComplaintTitle = Utils.GetDBString(rdr["ComplaintTitle"], ""),
                        ComplaintDetails = Utils.GetDBString(rdr["ComplaintDetails"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };

                    s.Add(d);
                }

                return s;
            }
        }

        /// <summary>
        /// Async loader for TaxAuditComplaintNotesAttachment, following the same V-then-overload
        /// path.
        /// </summary>
        public static async Task<List<TaxAuditComplaintNotesAttachment>> TaxAuditComplaintNotesAttachment(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return TaxAuditComplaintNotesAttachment(rdr);
        }

        public static List<TaxAuditComplaintNotesAttachment> TaxAuditComplaintNotesAttachment_X(string sql)
        {
            return TaxAuditComplaintNotesAttachment(Utils.W(sql));
        }

        public static List<TaxAuditComplaintNotesAttachment> TaxAuditComplaintNotesAttachment(SqlDataReader rdr)
        {
            using (rdr) // always ensure it is closed
            {
                if (rdr == null) return null;

                //  read it in
                List<TaxAuditComplaintNotesAttachment> s = new List<TaxAuditComplaintNotesAttachment>();
                while (rdr.Read())
                {
                    // The column list matches TaxAuditAttachment, except that
                    // TaxAuditComplaintNotesFK takes the place of TaxAuditFK. A query shaped for
                    // one of the two types fails on the other at that column.
                    TaxAuditComplaintNotesAttachment d = new TaxAuditComplaintNotesAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxAuditComplaintNotesFK = Utils.GetDBInt32(rdr["TaxAuditComplaintNotesFK"], 0),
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
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };

                    s.Add(d);
                }

                return s;
            }
        }

        /// <summary>
        /// Async loader for TaxAuditComplaintNotesAttachmentType; no rows are read before the
        /// overload takes the reader.
        /// </summary>
        public static async Task<List<TaxAuditComplaintNotesAttachmentType>> TaxAuditComplaintNotesAttachmentType(
            string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return TaxAuditComplaintNotesAttachmentType(rdr);
        }

        public static List<TaxAuditComplaintNotesAttachmentType> TaxAuditComplaintNotesAttachmentType_X(string sql)
        {
            return TaxAuditComplaintNotesAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Same loop as the other type-table overloads; an empty result gives an empty list.
        /// </summary>
        public static List<TaxAuditComplaintNotesAttachmentType> TaxAuditComplaintNotesAttachmentType(
            SqlDataReader rdr)
        {
            using (rdr) // always ensure it is closed
            {
                if (rdr == null) return null;

                //  read it in
                List<TaxAuditComplaintNotesAttachmentType> s = new List<TaxAuditComplaintNotesAttachmentType>();
                while (rdr.Read())
                {
                    // Mirrors TaxAuditAttachmentType, with a longer name column and the same
                    // IsRequired flag. Like that type, it reads no SysRef column.
                    TaxAuditComplaintNotesAttachmentType d = new TaxAuditComplaintNotesAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxAuditComplaintNotesAttachmentTypeName = Utils.GetDBString(rdr["TaxAuditComplaintNotesAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };

                    s.Add(d);
                }

                return s;
            }
        }

        /// <summary>
        /// Async loader for TaxAuditComplaintType; its reader overload reads the shortest column
        /// list together with TaxAgentCriteria.
        /// </summary>
        public static async Task<List<TaxAuditComplaintType>> TaxAuditComplaintType(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return TaxAuditComplaintType(rdr);
        }

        public static List<TaxAuditComplaintType> TaxAuditComplaintType_X(string sql)
        {
            return TaxAuditComplaintType(Utils.W(sql));
        }

        public static List<TaxAuditComplaintType> TaxAuditComplaintType(SqlDataReader rdr)
        {
            using (rdr) // always ensure it is closed
            {
                if (rdr == null) return null;

                //  read it in
                List<TaxAuditComplaintType> s = new List<TaxAuditComplaintType>();
                while (rdr.Read())
                {
                    // Needs EntryID, ComplaintTypeName and the six shared columns, eight in all,
                    // and no SysRef.
                    TaxAuditComplaintType d = new TaxAuditComplaintType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ComplaintTypeName = Utils.GetDBString(rdr["ComplaintTypeName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };

                    s.Add(d);
                }

                return s;
            }
        }

        /// <summary>
        /// Awaits Utils.V, then passes the reader to the TaxAuditComplaints overload that takes a
        /// SqlDataReader. That overload owns the reader from then on.
        /// </summary>
        public static async Task<List<TaxAuditComplaints>> TaxAuditComplaints(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return TaxAuditComplaints(rdr);
        }

        /// <summary>
        /// Blocking form: it passes the reader from Utils.W straight to the same reader overload
        /// without checking it first.
        /// </summary>
        public static List<TaxAuditComplaints> TaxAuditComplaints_X(string sql)
        {
            return TaxAuditComplaints(Utils.W(sql));
        }
    }
}
