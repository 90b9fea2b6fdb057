using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Net.Http;
using System.Resources;
using System.Threading.Tasks;

using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Builds one ChangeOfNameCorporate per row. The method owns the reader: it is disposed on
        /// return, so callers must not read from it afterwards.
        /// </summary>
        public static List<ChangeOfNameCorporate> ChangeOfNameCorporate(SqlDataReader rdr)
        {
            // A using block accepts a null reference and skips Dispose in that case, so the null
            // check below can sit inside it.
            using (rdr)
            {
                // A null reader gives null, while a reader with zero rows gives an empty list.
                // Callers that tell "no query result" apart from "no rows" rely on this.
                if (rdr == null)
                {
                    return null;
                }

                List<ErpWeb.Services.Models.ChangeOfNameCorporate> s = new List<ChangeOfNameCorporate>();
                // Each Read advances to the next row, and the initializer below reads from the
                // current row only. Reading columns before the first Read or after it returns
                // false would throw.
                while (rdr.Read())
                {
                    // Every column is looked up by name, so the query must select all of these
                    // columns. A missing column makes the indexer throw rather than fall back to a
                    // default. Non-nullable fields take the given default (0, "", false) for a
                    // database null. The *Null helpers keep a database null as null. DateOfChange
                    // uses the non-null date helper with no default argument.
                    var d = new ChangeOfNameCorporate()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        DateOfChange = GetDBDateTime(rdr["DateOfChange"]),
                        Notes = GetDBString(rdr["Notes"], ""),
                        BillDetailsFK = GetDBInt32Null(rdr["BillDetailsFK"]),
                        Applicant = GetDBInt32(rdr["Applicant"], 0),
                        IsExpired = GetDBBool(rdr["IsExpired"], false),
                        NewCorporateFullName = GetDBString(rdr["NewCorporateFullName"], ""),
                        OldCorporateFullName = GetDBString(rdr["OldCorporateFullName"], ""),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = GetDBString(rdr["SysRef"], "")
                    };

                    s.Add(d);
                }

                return s;
            }
        }

        /// <summary>
        /// Async entry point: awaits the reader from Sql and then maps it with the reader overload.
        /// The mapping itself runs synchronously after the await.
        /// </summary>
        #if REPEAT // built in DTO.BudgetAnalysis-ChangeOfNameCorporateAttachmentType.cs
        public static async Task<List<ChangeOfNameCorporateAttachment>> ChangeOfNameCorporateAttachment(string sql)
        {
            return ChangeOfNameCorporateAttachment(await V(sql));
        }
        #endif

        /// <summary>
        /// Synchronous counterpart of the async loader, using W instead of awaiting Sql. The same
        /// null and empty rules apply.
        /// </summary>
        public static List<ChangeOfNameCorporateAttachment> ChangeOfNameCorporateAttachment_X(string sql)
        {
            return ChangeOfNameCorporateAttachment(W(sql));
        }
        /// <summary>
        /// Same mapping contract as ChangeOfNameCorporate. ChangeOfNameCorporateFK defaults to 0 on
        /// a database null, so 0 cannot be told apart from a missing parent here. FileSize and
        /// AttachmentType stay nullable.
        /// </summary>
        public static List<ChangeOfNameCorporateAttachment> ChangeOfNameCorporateAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null rather than an empty list.
                if (rdr == null)
                    return null;

                List<ErpWeb.Services.Models.ChangeOfNameCorporateAttachment> s = new List<ChangeOfNameCorporateAttachment>();
                while (rdr.Read())
                {
                    var d = new ChangeOfNameCorporateAttachment()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        ChangeOfNameCorporateFK = GetDBInt32(rdr["ChangeOfNameCorporateFK"], 0),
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

                    s.Add(d);
                }

                return s;
            }
        }

        /// <summary>
        /// Overload resolution picks this version for a string argument and the mapper for a
        /// SqlDataReader argument, so both share one name.
        /// </summary>
        #if REPEAT // built in DTO.BudgetAnalysis-ChangeOfNameCorporateAttachmentType.cs
        public static async Task<List<ChangeOfNameCorporateAttachmentType>> ChangeOfNameCorporateAttachmentType(string sql)
        {
            return ChangeOfNameCorporateAttachmentType(await V(sql));
        }
        #endif

        public static List<ChangeOfNameCorporateAttachmentType> ChangeOfNameCorporateAttachmentType_X(string sql)
        {
            return ChangeOfNameCorporateAttachmentType(W(sql));
        }
        /// <summary>
        /// This result set has no SysRef column, so a query for this type need not select it.
        /// </summary>
        public static List<ChangeOfNameCorporateAttachmentType> ChangeOfNameCorporateAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<ErpWeb.Services.Models.ChangeOfNameCorporateAttachmentType> s = new List<ChangeOfNameCorporateAttachmentType>();
                while (rdr.Read())
                {
                    var d = new ChangeOfNameCorporateAttachmentType()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        ChangeOfNameCorporateAttachmentTypeName = GetDBString(rdr["ChangeOfNameCorporateAttachmentTypeName"], ""),
                        IsRequired = GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0)
                    };

                    s.Add(d);
                }

                return s;
            }
        }

        /// <summary>
        /// Async loader for charge types. The result is null when no reader is produced.
        /// </summary>
        public static async Task<List<ChargeType>> ChargeType(string sql)
        {
            return ChargeType(await V(sql));
        }

        public static List<ChargeType> ChargeType_X(string sql)
        {
            return ChargeType(W(sql));
        }
        /// <summary>
        /// Only EntryID, ChargeTypeName and the audit columns are read. Any extra selected columns
        /// are ignored.
        /// </summary>
        public static List<ChargeType> ChargeType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }

                List<ErpWeb.Services.Models.ChargeType> s = new List<ChargeType>();
                while (rdr.Read())
                {
                    var d = new ChargeType()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        ChargeTypeName = GetDBString(rdr["ChargeTypeName"], ""),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0)
                    };

                    s.Add(d);
                }

                return s;
            }
        }

        /// <summary>
        /// Async loader for awarded classes.
        /// </summary>
        public static async Task<List<ClassAwarded>> ClassAwarded(string sql)
        {
            return ClassAwarded(await V(sql));
        }

        public static List<ClassAwarded> ClassAwarded_X(string sql)
        {
            return ClassAwarded(W(sql));
        }
        /// <summary>
        /// AlternativeName defaults to "" on a database null, the same as ClassAwardedName.
        /// </summary>
        public static List<ClassAwarded> ClassAwarded(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<ErpWeb.Services.Models.ClassAwarded> s = new List<ClassAwarded>();
                while (rdr.Read())
                {
                    var d = new ClassAwarded()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        ClassAwardedName = GetDBString(rdr["ClassAwardedName"], ""),
                        AlternativeName = GetDBString(rdr["AlternativeName"], ""),

                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0)
                    };

                    s.Add(d);
                }

                return s;
            }
        }

        /// <summary>
        /// Async loader for communication types.
        /// </summary>
        public static async Task<List<CommunicationType>> CommunicationType(string sql)
        {
            return CommunicationType(await V(sql));
        }

        public static List<CommunicationType> CommunicationType_X(string sql)
        {
            return CommunicationType(W(sql));
        }
        /// <summary>
        /// The type name is read from the CommType column, so queries must alias it with that exact
        /// name.
        /// </summary>
        public static List<CommunicationType> CommunicationType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }

                List<ErpWeb.Services.Models.CommunicationType> s = new List<CommunicationType>();
                while (rdr.Read())
                {
                    var d = new CommunicationType()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        CommType = GetDBString(rdr["CommType"], ""),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0)
                    };

                    s.Add(d);
                }

                return s;
            }
        }

        /// <summary>
        /// Async loader for confidential reports.
        /// </summary>
        public static async Task<List<ConfidentialReport>> ConfidentialReport(string sql)
        {
            return ConfidentialReport(await V(sql));
        }

        public static List<ConfidentialReport> ConfidentialReport_X(string sql)
        {
            return ConfidentialReport(W(sql));
        }
        /// <summary>
        /// TypeOfConfidentialReportFK defaults to 0 on a database null. ReportDate uses the
        /// non-null date helper, like DateOfChange. The lowercase ipAddress column name must match
        /// the query exactly as written.
        /// </summary>
        public static List<ConfidentialReport> ConfidentialReport(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<ErpWeb.Services.Models.ConfidentialReport> s = new List<ConfidentialReport>();
                while (rdr.Read())
                {
                    var d = new ConfidentialReport()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        TypeOfConfidentialReportFK = GetDBInt32(rdr["TypeOfConfidentialReportFK"], 0),
                        ReportDate = GetDBDateTime(rdr["ReportDate"]),
                        ReportDetails = GetDBString(rdr["ReportDetails"], ""),
                        ipAddress = GetDBString(rdr["ipAddress"], ""),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = GetDBString(rdr["SysRef"], "")
                    };

                    s.Add(d);
                }

                return s;
            }
        }


        /// <summary>
        /// Async loader for confidential report attachments.
        /// </summary>
        public static async Task<List<ConfidentialReportAttachment>> ConfidentialReportAttachment(string sql)
        {
            return ConfidentialReportAttachment(await V(sql));
        }

        public static List<ConfidentialReportAttachment> ConfidentialReportAttachment_X(string sql)
        {
            return ConfidentialReportAttachment(W(sql));
        }
        /// <summary>
        /// Same field set as ChangeOfNameCorporateAttachment, except the parent key comes from
        /// ConfidentialReportFK.
        /// </summary>
        public static List<ConfidentialReportAttachment> ConfidentialReportAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }

                List<ErpWeb.Services.Models.ConfidentialReportAttachment> s = new List<ConfidentialReportAttachment>();
                while (rdr.Read())
                {
                    var d = new ConfidentialReportAttachment()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        ConfidentialReportFK = GetDBInt32(rdr["ConfidentialReportFK"], 0),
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

                    s.Add(d);
                }

                return s;
            }
        }

        /// <summary>
        /// Async loader for confidential report attachment types.
        /// </summary>
        public static async Task<List<ConfidentialReportAttachmentType>> ConfidentialReportAttachmentType(string sql)
        {
            return ConfidentialReportAttachmentType(await V(sql));
        }

        public static List<ConfidentialReportAttachmentType> ConfidentialReportAttachmentType_X(string sql)
        {
            return ConfidentialReportAttachmentType(W(sql));
        }
        /// <summary>
        /// The name field is filled from the CrimeReportingAttachmentTypeName column, so queries
        /// must select that column. No SysRef column is read.
        /// </summary>
        public static List<ConfidentialReportAttachmentType> ConfidentialReportAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<ErpWeb.Services.Models.ConfidentialReportAttachmentType> s = new List<ConfidentialReportAttachmentType>();
                while (rdr.Read())
                {
                    var d = new ConfidentialReportAttachmentType()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        CrimeReportingAttachmentTypeName = GetDBString(rdr["CrimeReportingAttachmentTypeName"], ""),
                        IsRequired = GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0)
                    };

                    s.Add(d);
                }

                return s;
            }
        }

        /// <summary>
        /// Async loader for configuration entries.
        /// </summary>
        public static async Task<List<Config>> Config(string sql)
        {
            return Config(await V(sql));
        }

        public static List<Config> Config_X(string sql)
        {
            return Config(W(sql));
        }
        /// <summary>
        /// ParentFK is nullable, so top-level entries keep null instead of 0. ConfigValue is always
        /// read as a string and becomes "" on a database null.
        /// </summary>
        public static List<Config> Config(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<ErpWeb.Services.Models.Config> s = new List<Config>();
                while (rdr.Read())
                {
                    var d = new Config()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        ConfigName = GetDBString(rdr["ConfigName"], ""),
                        ConfigValue = GetDBString(rdr["ConfigValue"], ""),
                        ParentFK = GetDBInt32Null(rdr["ParentFK"]),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = GetDBString(rdr["SysRef"], "")
                    };

                    s.Add(d);
                }

                return s;
            }
        }

        /// <summary>
        /// Async loader for contact messages.
        /// </summary>
        public static async Task<List<ContactUs>> ContactUs(string sql)
        {
            return ContactUs(await V(sql));
        }

        public static List<ContactUs> ContactUs_X(string sql)
        {
            return ContactUs(W(sql));
        }
        /// <summary>
        /// Every contact field is a string that defaults to "", so a null and an empty value both
        /// map to "". No SysRef column is read.
        /// </summary>
        public static List<ContactUs> ContactUs(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }

                List<ErpWeb.Services.Models.ContactUs> s = new List<ContactUs>();
                while (rdr.Read())
                {
                    var d = new ContactUs()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        FirstName = GetDBString(rdr["FirstName"], ""),
                        LastName = GetDBString(rdr["LastName"], ""),
                        TelephoneNumber = GetDBString(rdr["TelephoneNumber"], ""),
                        Email = GetDBString(rdr["Email"], ""),
                        Subject = GetDBString(rdr["Subject"], ""),
                        Body = GetDBString(rdr["Body"], ""),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0)
                    };

                    s.Add(d);
                }

                return s;
            }
        }

        /// <summary>
        /// Async loader for container types. It passes the awaited reader to the ContainerType
        /// overload that takes a SqlDataReader.
        /// </summary>
        public static async Task<List<ContainerType>> ContainerType(string sql)
        {
            return ContainerType(await V(sql));
        }

        /// <summary>
        /// Synchronous counterpart that passes the result of W to the same ContainerType mapper.
        /// </summary>
        public static List<ContainerType> ContainerType_X(string sql)
        {
            return ContainerType(W(sql));
        }
    }
}
