/*
 * Maps SQL result rows into lists of course, course attachment, attachment type, attendance,
 * proceedings, registration, scheduling, to-do, venue, court and court-filing model objects. Each
 * entity has a reader mapper that walks every row, reads named columns through the Utils GetDB
 * helpers into a new object, and returns the finished list. Every entity except Course also has a
 * synchronous string overload and a Task-returning one. Both pass the SQL to W and hand the result
 * to that reader mapper. A null reader yields null, a result with no rows yields an empty list,
 * and the using block disposes a non-null reader whether mapping finishes or throws.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models;

public static partial class DTO
{
    /// <summary>
    /// Course is the only entity here with just a reader mapper and no string or Task overload.
    /// Callers must supply the reader themselves and give up ownership of it, because it is
    /// disposed when this method returns.
    /// </summary>
    public static List<Course> Course(SqlDataReader rdr)
    {
        // The using block disposes the reader on every exit path, including an exception from Read
        // or a column lookup, so the caller must not touch it afterwards. A null reader is legal
        // here because using skips disposal of null.
        using (rdr)
        {
            // Null input returns null rather than an empty list, so callers can tell a missing
            // reader apart from a query that matched no rows.
            if (rdr == null) return null;
            var objList = new List<Course>();
            // Rows are read forward exactly once. Zero rows skip the loop and return an empty
            // list, while a result of three rows yields three objects in reader order.
            while (rdr.Read())
            {
                // Each column is fetched by name, so the query must select every column used below
                // or the indexer throws IndexOutOfRangeException. Extra columns are ignored and
                // column order does not matter. Keys and flags pass an explicit fallback (0, empty
                // string, false), while audit columns use the Null helpers, which take none.
                var obj = new Course()
                {
                     EntryID = GetDBInt32(rdr["EntryID"], 0),
                     CourseName = GetDBString(rdr["CourseName"], ""),
                     OrganisedBy = GetDBInt32(rdr["OrganisedBy"], 0),
                     TargetGroupFK = GetDBInt32Null(rdr["TargetGroupFK"]),
                     FrequencyFK = GetDBInt32Null(rdr["FrequencyFK"]),
                     CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                     CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                     UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                     UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                     IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                     SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                     SysRef = GetDBString(rdr["SysRef"], "")
                };
                objList.Add(obj);
            }
            // The list is complete before the using block ends, so it stays usable after the
            // reader is disposed; nothing is read lazily.
            return objList;
        }
    }


    /// <summary>
    /// Task.Run moves both the W call and the row mapping onto a thread-pool thread. Any exception
    /// from either surfaces only when the returned task is awaited, not when this method is called.
    /// </summary>
    public static Task<List<CourseAttachment>> CourseAttachment(string sql)
    {
        return Task.Run(() => CourseAttachment(W(sql)));
    }

    /// <summary>
    /// The synchronous twin of the Task overload runs the same W call and mapping on the calling
    /// thread, blocking it until all rows are read. The _X suffix is required because C# cannot
    /// overload two string-taking methods that differ only by return type.
    /// </summary>
    public static List<CourseAttachment> CourseAttachment_X(string sql)
    {
        // Overload resolution sends the result of W to the SqlDataReader mapper below, which
        // consumes and disposes it.
        return CourseAttachment(W(sql));
    }

    /// <summary>
    /// FileSize and AttachmentType go through the nullable int helper, while CourseFK is read with
    /// the fallback 0. Filename, MimeType and Notes fall back to the empty string.
    /// </summary>
    public static List<CourseAttachment> CourseAttachment(SqlDataReader rdr)
    {
        using (rdr)
        {
            if (rdr == null) return null;
            var objList = new List<CourseAttachment>();
            while (rdr.Read())
            {
                var obj = new CourseAttachment()
                {
                     EntryID = GetDBInt32(rdr["EntryID"], 0),
                     CourseFK = GetDBInt32(rdr["CourseFK"], 0),
                     Filename = GetDBString(rdr["Filename"], ""),
                     FileSize = GetDBInt32Null(rdr["FileSize"]),
                     MimeType = GetDBString(rdr["MimeType"], ""),
                     Notes = GetDBString(rdr["Notes"], ""),
                     AttachmentType = GetDBInt32Null(rdr["AttachmentType"]),
                     CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                     CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                     UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                     UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                     IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                     SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                     SysRef = GetDBString(rdr["SysRef"], "")
                };
                objList.Add(obj);
            }
            return objList;
        }
    }


    /// <summary>
    /// Same thread-pool pattern as the other Task wrappers, so awaiting it is the point where SQL
    /// or mapping errors appear.
    /// </summary>
    public static Task<List<CourseAttachmentType>> CourseAttachmentType(string sql)
    {
        return Task.Run(() => CourseAttachmentType(W(sql)));
    }

    public static List<CourseAttachmentType> CourseAttachmentType_X(string sql)
    {
        return CourseAttachmentType(W(sql));
    }

    /// <summary>
    /// Unlike most mappers in this file, this one reads no SysRef column, so a query for attachment
    /// types does not need to select it. IsRequired is read with false as its fallback.
    /// </summary>
    public static List<CourseAttachmentType> CourseAttachmentType(SqlDataReader rdr)
    {
        using (rdr)
        {
            if (rdr == null) return null;
            var objList = new List<CourseAttachmentType>();
            while (rdr.Read())
            {
                var obj = new CourseAttachmentType()
                {
                     EntryID = GetDBInt32(rdr["EntryID"], 0),
                     CourseAttachmentTypeName = GetDBString(rdr["CourseAttachmentTypeName"], ""),
                     IsRequired = GetDBBool(rdr["IsRequired"], false),
                     CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                     CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                     UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                     UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                     IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                     SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0)
                };
                objList.Add(obj);
            }
            return objList;
        }
    }


    /// <summary>
    /// Returns attendance rows without blocking the caller; the reader work happens inside
    /// Task.Run.
    /// </summary>
    public static Task<List<CourseAttendance>> CourseAttendance(string sql)
    {
        return Task.Run(() => CourseAttendance(W(sql)));
    }

    public static List<CourseAttendance> CourseAttendance_X(string sql)
    {
        return CourseAttendance(W(sql));
    }

    /// <summary>
    /// CourseProceedingsFK and NoncorporateFK both use the 0 fallback, and IsLecturer uses false,
    /// so every attendance object carries values for these three even when the columns are null.
    /// </summary>
    public static List<CourseAttendance> CourseAttendance(SqlDataReader rdr)
    {
        using (rdr)
        {
            if (rdr == null) return null;
            var objList = new List<CourseAttendance>();
            while (rdr.Read())
            {
                var obj = new CourseAttendance()
                {
                     EntryID = GetDBInt32(rdr["EntryID"], 0),
                     CourseProceedingsFK = GetDBInt32(rdr["CourseProceedingsFK"], 0),
                     NoncorporateFK = GetDBInt32(rdr["NoncorporateFK"], 0),
                     CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                     CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                     UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                     UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                     IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                     SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                     SysRef = GetDBString(rdr["SysRef"], ""),
                     IsLecturer = GetDBBool(rdr["IsLecturer"], false)
                };
                objList.Add(obj);
            }
            return objList;
        }
    }


    /// <summary>
    /// Async entry point for proceedings; it shares its W call with CourseProceedings_X below.
    /// </summary>
    public static Task<List<CourseProceedings>> CourseProceedings(string sql)
    {
        return Task.Run(() => CourseProceedings(W(sql)));
    }

    public static List<CourseProceedings> CourseProceedings_X(string sql)
    {
        return CourseProceedings(W(sql));
    }

    /// <summary>
    /// ProceedingDate goes through the nullable date helper while CourseSchedulingFK uses the 0
    /// fallback. ProceedingDate sits last in the initializer, which does not matter, since each
    /// column is fetched by name rather than by position.
    /// </summary>
    public static List<CourseProceedings> CourseProceedings(SqlDataReader rdr)
    {
        using (rdr)
        {
            if (rdr == null) return null;
            var objList = new List<CourseProceedings>();
            while (rdr.Read())
            {
                var obj = new CourseProceedings()
                {
                     EntryID = GetDBInt32(rdr["EntryID"], 0),
                     CourseSchedulingFK = GetDBInt32(rdr["CourseSchedulingFK"], 0),
                     TopicName = GetDBString(rdr["TopicName"], ""),
                     Summary = GetDBString(rdr["Summary"], ""),
                     CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                     CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                     UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                     UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                     IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                     SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                     SysRef = GetDBString(rdr["SysRef"], ""),
                     ProceedingDate = GetDBDateTimeNull(rdr["ProceedingDate"])
                };
                objList.Add(obj);
            }
            return objList;
        }
    }


    /// <summary>
    /// Async entry point for registrations, built the same way as the other Task wrappers.
    /// </summary>
    public static Task<List<CourseRegistration>> CourseRegistration(string sql)
    {
        return Task.Run(() => CourseRegistration(W(sql)));
    }

    public static List<CourseRegistration> CourseRegistration_X(string sql)
    {
        return CourseRegistration(W(sql));
    }

    /// <summary>
    /// CourseSchedulingFK and NoncorporateFK are read with fallback 0, while CorporateFK and
    /// IcePaymentFK go through the nullable int helper.
    /// </summary>
    public static List<CourseRegistration> CourseRegistration(SqlDataReader rdr)
    {
        using (rdr)
        {
            if (rdr == null) return null;
            var objList = new List<CourseRegistration>();
            while (rdr.Read())
            {
                var obj = new CourseRegistration()
                {
                     EntryID = GetDBInt32(rdr["EntryID"], 0),
                     CourseSchedulingFK = GetDBInt32(rdr["CourseSchedulingFK"], 0),
                     NoncorporateFK = GetDBInt32(rdr["NoncorporateFK"], 0),
                     CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                     CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                     UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                     UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                     IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                     SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                     SysRef = GetDBString(rdr["SysRef"], ""),
                     CorporateFK = GetDBInt32Null(rdr["CorporateFK"]),
                     IcePaymentFK = GetDBInt32Null(rdr["IcePaymentFK"])
                };
                objList.Add(obj);
            }
            return objList;
        }
    }


    /// <summary>
    /// Async entry point for schedules; the returned task completes only after every row has been
    /// mapped.
    /// </summary>
    public static Task<List<CourseScheduling>> CourseScheduling(string sql)
    {
        return Task.Run(() => CourseScheduling(W(sql)));
    }

    public static List<CourseScheduling> CourseScheduling_X(string sql)
    {
        return CourseScheduling(W(sql));
    }

    /// <summary>
    /// StartDate uses GetDBDateTime with no fallback argument, and DurationInHours uses the byte
    /// helper with fallback 0. ParticipantFee is the only Null helper call in this file that also
    /// receives a fallback, 0, so it behaves differently from the other optional columns.
    /// </summary>
    public static List<CourseScheduling> CourseScheduling(SqlDataReader rdr)
    {
        using (rdr)
        {
            if (rdr == null) return null;
            var objList = new List<CourseScheduling>();
            while (rdr.Read())
            {
                var obj = new CourseScheduling()
                {
                     EntryID = GetDBInt32(rdr["EntryID"], 0),
                     CourseFK = GetDBInt32(rdr["CourseFK"], 0),
                     CourseVenueFK = GetDBInt32(rdr["CourseVenueFK"], 0),
                     StartDate = GetDBDateTime(rdr["StartDate"]),
                     DurationInHours = GetDBByte(rdr["DurationInHours"], 0),
                     IsRegistrationRequired = GetDBBool(rdr["IsRegistrationRequired"], false),
                     IsAutoRemind = GetDBBool(rdr["IsAutoRemind"], false),
                     IsAutoRenew = GetDBBool(rdr["IsAutoRenew"], false),
                     CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                     CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                     UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                     UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                     IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                     SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                     SysRef = GetDBString(rdr["SysRef"], ""),
                     ParticipantFee = GetDBDecimalNull(rdr["ParticipantFee"], 0)
                };
                objList.Add(obj);
            }
            return objList;
        }
    }


    /// <summary>
    /// Async entry point for to-do entries, wrapping the same W call as CourseToDoList_X.
    /// </summary>
    public static Task<List<CourseToDoList>> CourseToDoList(string sql)
    {
        return Task.Run(() => CourseToDoList(W(sql)));
    }

    public static List<CourseToDoList> CourseToDoList_X(string sql)
    {
        return CourseToDoList(W(sql));
    }

    /// <summary>
    /// ExpectedCompletionDate goes through GetDBDateTime and ActualCompletionDate through
    /// GetDBDateTimeNull, the same split as FilingDate versus the audit dates in CourtFiling.
    /// FollowUpAction falls back to the empty string.
    /// </summary>
    public static List<CourseToDoList> CourseToDoList(SqlDataReader rdr)
    {
        using (rdr)
        {
            if (rdr == null) return null;
            var objList = new List<CourseToDoList>();
            while (rdr.Read())
            {
                var obj = new CourseToDoList()
                {
                     EntryID = GetDBInt32(rdr["EntryID"], 0),
                     CourseProceedingsFK = GetDBInt32(rdr["CourseProceedingsFK"], 0),
                     NoncorporateFK = GetDBInt32(rdr["NoncorporateFK"], 0),
                     FollowUpAction = GetDBString(rdr["FollowUpAction"], ""),
                     ExpectedCompletionDate = GetDBDateTime(rdr["ExpectedCompletionDate"]),
                     ActualCompletionDate = GetDBDateTimeNull(rdr["ActualCompletionDate"]),
                     CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                     CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                     UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                     UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                     IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                     SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                     SysRef = GetDBString(rdr["SysRef"], "")
                };
                objList.Add(obj);
            }
            return objList;
        }
    }


    /// <summary>
    /// Async entry point for venues; callers that cannot await should use CourseVenue_X.
    /// </summary>
    public static Task<List<CourseVenue>> CourseVenue(string sql)
    {
        return Task.Run(() => CourseVenue(W(sql)));
    }

    public static List<CourseVenue> CourseVenue_X(string sql)
    {
        return CourseVenue(W(sql));
    }

    /// <summary>
    /// SeatingCapacity uses the Int16 nullable helper, the only 16-bit column read in this file.
    /// AddressLocationFK is read with the 0 fallback and BelongsTo through the nullable int helper.
    /// </summary>
    public static List<CourseVenue> CourseVenue(SqlDataReader rdr)
    {
        using (rdr)
        {
            if (rdr == null) return null;
            var objList = new List<CourseVenue>();
            while (rdr.Read())
            {
                var obj = new CourseVenue()
                {
                     EntryID = GetDBInt32(rdr["EntryID"], 0),
                     VenueName = GetDBString(rdr["VenueName"], ""),
                     AddressLocationFK = GetDBInt32(rdr["AddressLocationFK"], 0),
                     IsUnavailable = GetDBBool(rdr["IsUnavailable"], false),
                     CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                     CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                     UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                     UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                     IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                     SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                     SeatingCapacity = GetDBInt16Null(rdr["SeatingCapacity"]),
                     BelongsTo = GetDBInt32Null(rdr["BelongsTo"]),
                     SysRef = GetDBString(rdr["SysRef"], "")
                };
                objList.Add(obj);
            }
            return objList;
        }
    }


    /// <summary>
    /// Async entry point for courts, following the same Task.Run pattern.
    /// </summary>
    public static Task<List<Court>> Court(string sql)
    {
        return Task.Run(() => Court(W(sql)));
    }

    public static List<Court> Court_X(string sql)
    {
        return Court(W(sql));
    }

    /// <summary>
    /// CorporateFK is read with the 0 fallback and AddressLocationFK through the nullable helper.
    /// This is the reverse of CourseVenue, where the address key gets the 0 fallback.
    /// </summary>
    public static List<Court> Court(SqlDataReader rdr)
    {
        using (rdr)
        {
            if (rdr == null) return null;
            var objList = new List<Court>();
            while (rdr.Read())
            {
                var obj = new Court()
                {
                     EntryID = GetDBInt32(rdr["EntryID"], 0),
                     CorporateFK = GetDBInt32(rdr["CorporateFK"], 0),
                     AddressLocationFK = GetDBInt32Null(rdr["AddressLocationFK"]),
                     CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                     CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                     UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                     UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                     IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                     SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                     SysRef = GetDBString(rdr["SysRef"], "")
                };
                objList.Add(obj);
            }
            return objList;
        }
    }


    /// <summary>
    /// Async entry point for court filings; exceptions from W or the mapper are rethrown on await.
    /// </summary>
    public static Task<List<CourtFiling>> CourtFiling(string sql)
    {
        return Task.Run(() => CourtFiling(W(sql)));
    }

    /// <summary>
    /// Blocking variant for callers that cannot await.
    /// </summary>
    public static List<CourtFiling> CourtFiling_X(string sql)
    {
        return CourtFiling(W(sql));
    }

    /// <summary>
    /// CustomerFK and CourtFilingTypeFK use the 0 fallback, and FilingDate uses the date helper
    /// without a fallback. LegalProceedingFK, CertifiedBy and BillDetailsFK go through the nullable
    /// int helper, and FilingRef and Notes fall back to the empty string.
    /// </summary>
    public static List<CourtFiling> CourtFiling(SqlDataReader rdr)
    {
        using (rdr)
        {
            if (rdr == null) return null;
            var objList = new List<CourtFiling>();
            while (rdr.Read())
            {
                var obj = new CourtFiling()
                {
                     EntryID = GetDBInt32(rdr["EntryID"], 0),
                     FilingRef = GetDBString(rdr["FilingRef"], ""),
                     CustomerFK = GetDBInt32(rdr["CustomerFK"], 0),
                     CourtFilingTypeFK = GetDBInt32(rdr["CourtFilingTypeFK"], 0),
                     LegalProceedingFK = GetDBInt32Null(rdr["LegalProceedingFK"]),
                     FilingDate = GetDBDateTime(rdr["FilingDate"]),
                     CertifiedBy = GetDBInt32Null(rdr["CertifiedBy"]),
                     Notes = GetDBString(rdr["Notes"], ""),
                     BillDetailsFK = GetDBInt32Null(rdr["BillDetailsFK"]),
                     CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                     CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                     UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                     UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                     IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                     SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                     SysRef = GetDBString(rdr["SysRef"], "")
                };
                objList.Add(obj);
            }
            // As in the other mappers, the returned list already holds every mapped row, and the
            // reader is disposed as this return leaves the using block.
            return objList;
        }
    }
}
