using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Maps every row of the reader to a SchoolFeesCourse and disposes the reader before
        /// returning. Each rdr["..."] lookup throws IndexOutOfRangeException when the result set
        /// has no column of that name, so the query must select every column named below.
        /// </summary>
        public static List<SchoolFeesCourse> SchoolFeesCourse(SqlDataReader rdr)
        {
            // A using statement accepts a null reference and then skips Dispose, so the null check
            // can sit inside the block. Any non-null reader is disposed on every exit path,
            // including an exception thrown while mapping a row.
            using (rdr)
            {
                // A null reader gives a null result, while a query that returns no rows gives an
                // empty list. Callers must handle both cases.
                if (rdr == null) return null;
                List<SchoolFeesCourse> list = new List<SchoolFeesCourse>();
                // Read() moves forward through the rows once. Only the first result set is read,
                // and any further result sets are ignored.
                while (rdr.Read())
                {
                    SchoolFeesCourse obj = new SchoolFeesCourse()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        SchoolCourseFK = Utils.GetDBInt32(rdr["SchoolCourseFK"], 0),
                        BillItemFK = Utils.GetDBInt32(rdr["BillItemFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        OncePerYear = Utils.GetDBBool(rdr["OncePerYear"], false),
                        OncePerAcademicPeriod = Utils.GetDBBool(rdr["OncePerAcademicPeriod"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    list.Add(obj);
                }
                return list;
            }
        }

        /// <summary>
        /// Only fetching the reader is awaited. Mapping the rows is done synchronously on the
        /// continuation, so a large result set still runs on the thread that resumes.
        /// </summary>
        #if REPEAT // built in DTO.Cadre-FormqAttachment.cs
        public static async Task<List<SchoolFeesMain>> SchoolFeesMain(string sql)
        {
            var rdr = await Utils.V(sql);
            return SchoolFeesMain(rdr);
        }
        #endif


        /// <summary>
        /// The synchronous form runs the same mapping on a reader from Utils.GetSqlDataReader. The
        /// two forms differ only in how the reader is obtained.
        /// </summary>
        public static List<SchoolFeesMain> SchoolFeesMain_X(string sql)
        {
            return SchoolFeesMain(Utils.W(sql));
        }

        /// <summary>
        /// The query must return the three flags OncePerAdmission, OncePerYear and
        /// OncePerAcademicPeriod. Unlike the course and year loaders, this one also reads
        /// OncePerAdmission.
        /// </summary>
        public static List<SchoolFeesMain> SchoolFeesMain(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Returns null, not an empty list, when no reader is supplied.
                if (rdr == null) return null;
                List<SchoolFeesMain> list = new List<SchoolFeesMain>();
                while (rdr.Read())
                {
                    SchoolFeesMain obj = new SchoolFeesMain()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        SchoolFK = Utils.GetDBInt32(rdr["SchoolFK"], 0),
                        BillItemFK = Utils.GetDBInt32(rdr["BillItemFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        OncePerAdmission = Utils.GetDBBool(rdr["OncePerAdmission"], false),
                        OncePerYear = Utils.GetDBBool(rdr["OncePerYear"], false),
                        OncePerAcademicPeriod = Utils.GetDBBool(rdr["OncePerAcademicPeriod"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    list.Add(obj);
                }
                return list;
            }
        }


        /// <summary>
        /// Awaits only the reader fetch and then maps the rows synchronously, as the other async
        /// loaders do.
        /// </summary>
        #if REPEAT // built in DTO.Cadre-FormqAttachment.cs
        public static async Task<List<SchoolFeesScheduled>> SchoolFeesScheduled(string sql)
        {
            var rdr = await Utils.V(sql);
            return SchoolFeesScheduled(rdr);
        }
        #endif


        public static List<SchoolFeesScheduled> SchoolFeesScheduled_X(string sql)
        {
            return SchoolFeesScheduled(Utils.W(sql));
        }

        /// <summary>
        /// The scheduled fee rows are keyed by StudentFK and carry DateDue instead of a DateStarted
        /// and DateStopped range. The query must select these columns and none of the range
        /// columns.
        /// </summary>
        public static List<SchoolFeesScheduled> SchoolFeesScheduled(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Returns null when no reader is supplied and an empty list when there are no
                // rows.
                if (rdr == null) return null;
                List<SchoolFeesScheduled> list = new List<SchoolFeesScheduled>();
                while (rdr.Read())
                {
                    SchoolFeesScheduled obj = new SchoolFeesScheduled()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        StudentFK = Utils.GetDBInt32(rdr["StudentFK"], 0),
                        BillItemFK = Utils.GetDBInt32(rdr["BillItemFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        DateDue = Utils.GetDBDateTime(rdr["DateDue"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    list.Add(obj);
                }
                return list;
            }
        }

        /// <summary>
        /// Awaits only the reader fetch and then maps the rows synchronously.
        /// </summary>
        #if REPEAT // built in DTO.Cadre-FormqAttachment.cs
        public static async Task<List<SchoolFeesYear>> SchoolFeesYear(string sql)
        {
            var rdr = await Utils.V(sql);
            return SchoolFeesYear(rdr);
        }
        #endif


        public static List<SchoolFeesYear> SchoolFeesYear_X(string sql)
        {
            return SchoolFeesYear(Utils.W(sql));
        }

        /// <summary>
        /// This uses the same column set as the course loader, except that the key column is
        /// SchoolYearFK.
        /// </summary>
        public static List<SchoolFeesYear> SchoolFeesYear(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Returns null when no reader is supplied and an empty list when there are no
                // rows.
                if (rdr == null) return null;
                List<SchoolFeesYear> list = new List<SchoolFeesYear>();
                while (rdr.Read())
                {
                    SchoolFeesYear obj = new SchoolFeesYear()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        SchoolYearFK = Utils.GetDBInt32(rdr["SchoolYearFK"], 0),
                        BillItemFK = Utils.GetDBInt32(rdr["BillItemFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        OncePerYear = Utils.GetDBBool(rdr["OncePerYear"], false),
                        OncePerAcademicPeriod = Utils.GetDBBool(rdr["OncePerAcademicPeriod"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    list.Add(obj);
                }
                return list;
            }
        }


        /// <summary>
        /// Awaits only the reader fetch and then maps the rows synchronously.
        /// </summary>
        #if REPEAT // built in DTO.Cadre-FormqAttachment.cs
        public static async Task<List<HotelAttachment>> HotelAttachment(string sql)
        {
            var rdr = await Utils.V(sql);
            return HotelAttachment(rdr);
        }
        #endif


        public static List<HotelAttachment> HotelAttachment_X(string sql)
        {
            return HotelAttachment(Utils.W(sql));
        }

        /// <summary>
        /// FileSize and AttachmentType are read as nullable values, while Filename, MimeType and
        /// Notes are read as strings with an empty-string fallback.
        /// </summary>
        public static List<HotelAttachment> HotelAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Returns null when no reader is supplied and an empty list when there are no
                // rows.
                if (rdr == null) return null;
                List<HotelAttachment> list = new List<HotelAttachment>();
                while (rdr.Read())
                {
                    HotelAttachment obj = new HotelAttachment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        HotelFK = Utils.GetDBInt32(rdr["HotelFK"], 0),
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
                    list.Add(obj);
                }
                return list;
            }
        }


        /// <summary>
        /// Awaits only the reader fetch and then maps the rows synchronously.
        /// </summary>
        #if REPEAT // built in DTO.Cadre-FormqAttachment.cs
        public static async Task<List<HotelAttachmentType>> HotelAttachmentType(string sql)
        {
            var rdr = await Utils.V(sql);
            return HotelAttachmentType(rdr);
        }
        #endif


        public static List<HotelAttachmentType> HotelAttachmentType_X(string sql)
        {
            return HotelAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Attachment-type rows do not read SysRef, so a query for this loader may leave that
        /// column out. Every other audit column is still required.
        /// </summary>
        public static List<HotelAttachmentType> HotelAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Returns null when no reader is supplied and an empty list when there are no
                // rows.
                if (rdr == null) return null;
                List<HotelAttachmentType> list = new List<HotelAttachmentType>();
                while (rdr.Read())
                {
                    HotelAttachmentType obj = new HotelAttachmentType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        HotelAttachmentTypeName = Utils.GetDBString(rdr["HotelAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    list.Add(obj);
                }
                return list;
            }
        }


        /// <summary>
        /// Awaits only the reader fetch and then maps the rows synchronously.
        /// </summary>
        #if REPEAT // built in DTO.Cadre-FormqAttachment.cs
        public static async Task<List<HotelRoomCategoryAttachment>> HotelRoomCategoryAttachment(string sql)
        {
            var rdr = await Utils.V(sql);
            return HotelRoomCategoryAttachment(rdr);
        }
        #endif


        public static List<HotelRoomCategoryAttachment> HotelRoomCategoryAttachment_X(string sql)
        {
            return HotelRoomCategoryAttachment(Utils.W(sql));
        }

        /// <summary>
        /// This matches the hotel attachment mapping, except that the key column is
        /// HotelRoomCategoryFK.
        /// </summary>
        public static List<HotelRoomCategoryAttachment> HotelRoomCategoryAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Returns null when no reader is supplied and an empty list when there are no
                // rows.
                if (rdr == null) return null;
                List<HotelRoomCategoryAttachment> list = new List<HotelRoomCategoryAttachment>();
                while (rdr.Read())
                {
                    HotelRoomCategoryAttachment obj = new HotelRoomCategoryAttachment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        HotelRoomCategoryFK = Utils.GetDBInt32(rdr["HotelRoomCategoryFK"], 0),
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
                    list.Add(obj);
                }
                return list;
            }
        }


        /// <summary>
        /// Awaits only the reader fetch and then maps the rows synchronously.
        /// </summary>
        #if REPEAT // built in DTO.Cadre-FormqAttachment.cs
        public static async Task<List<HotelRoomCategoryAttachmentType>> HotelRoomCategoryAttachmentType(string sql)
        {
            var rdr = await Utils.V(sql);
            return HotelRoomCategoryAttachmentType(rdr);
        }
        #endif


        public static List<HotelRoomCategoryAttachmentType> HotelRoomCategoryAttachmentType_X(string sql)
        {
            return HotelRoomCategoryAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// SysRef is not read here, as in the other attachment-type loaders.
        /// </summary>
        public static List<HotelRoomCategoryAttachmentType> HotelRoomCategoryAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Returns null when no reader is supplied and an empty list when there are no
                // rows.
                if (rdr == null) return null;
                List<HotelRoomCategoryAttachmentType> list = new List<HotelRoomCategoryAttachmentType>();
                while (rdr.Read())
                {
                    HotelRoomCategoryAttachmentType obj = new HotelRoomCategoryAttachmentType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        HotelRoomCategoryAttachmentTypeName = Utils.GetDBString(rdr["HotelRoomCategoryAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    list.Add(obj);
                }
                return list;
            }
        }


        /// <summary>
        /// Awaits only the reader fetch and then maps the rows synchronously.
        /// </summary>
        #if REPEAT // built in DTO.Cadre-FormqAttachment.cs
        public static async Task<List<SchoolAttachment>> SchoolAttachment(string sql)
        {
            var rdr = await Utils.V(sql);
            return SchoolAttachment(rdr);
        }
        #endif


        public static List<SchoolAttachment> SchoolAttachment_X(string sql)
        {
            return SchoolAttachment(Utils.W(sql));
        }

        /// <summary>
        /// This matches the hotel attachment mapping, except that the key column is SchoolFK.
        /// </summary>
        public static List<SchoolAttachment> SchoolAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Returns null when no reader is supplied and an empty list when there are no
                // rows.
                if (rdr == null) return null;
                List<SchoolAttachment> list = new List<SchoolAttachment>();
                while (rdr.Read())
                {
                    SchoolAttachment obj = new SchoolAttachment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        SchoolFK = Utils.GetDBInt32(rdr["SchoolFK"], 0),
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
                    list.Add(obj);
                }
                return list;
            }
        }


        /// <summary>
        /// Awaits only the reader fetch and then maps the rows synchronously.
        /// </summary>
        #if REPEAT // built in DTO.Cadre-FormqAttachment.cs
        public static async Task<List<SchoolAttachmentType>> SchoolAttachmentType(string sql)
        {
            var rdr = await Utils.V(sql);
            return SchoolAttachmentType(rdr);
        }
        #endif


        public static List<SchoolAttachmentType> SchoolAttachmentType_X(string sql)
        {
            return SchoolAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// SysRef is not read here, so the query needs only the name, IsRequired and audit columns.
        /// </summary>
        public static List<SchoolAttachmentType> SchoolAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Returns null when no reader is supplied and an empty list when there are no
                // rows.
                if (rdr == null) return null;
                List<SchoolAttachmentType> list = new List<SchoolAttachmentType>();
                while (rdr.Read())
                {
                    SchoolAttachmentType obj = new SchoolAttachmentType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        SchoolAttachmentTypeName = Utils.GetDBString(rdr["SchoolAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    list.Add(obj);
                }
                return list;
            }
        }


        /// <summary>
        /// Awaits only the reader fetch and then maps the rows synchronously.
        /// </summary>
        #if REPEAT // built in DTO.Cadre-FormqAttachment.cs
        public static async Task<List<RecipientType>> RecipientType(string sql)
        {
            var rdr = await Utils.V(sql);
            return RecipientType(rdr);
        }
        #endif


        public static List<RecipientType> RecipientType_X(string sql)
        {
            return RecipientType(Utils.W(sql));
        }

        /// <summary>
        /// This has the same shape as the attachment-type loaders, with RecipientTypeName and no
        /// SysRef column.
        /// </summary>
        public static List<RecipientType> RecipientType(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Returns null when no reader is supplied and an empty list when there are no
                // rows.
                if (rdr == null) return null;
                List<RecipientType> list = new List<RecipientType>();
                while (rdr.Read())
                {
                    RecipientType obj = new RecipientType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        RecipientTypeName = Utils.GetDBString(rdr["RecipientTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
    }
}
