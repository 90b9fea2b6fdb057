using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region InsuranceBrokerage
        /// <summary>
        /// The _X suffix marks the synchronous form. It runs the query through Utils.W and hands
        /// the reader to the overload below, which disposes it.
        /// </summary>
        public static List<InsuranceBrokerage> InsuranceBrokerage_X(string sql)
        {
            // The reader returned by Utils.W is passed straight into the mapping overload. That
            // overload disposes it, so it must not be used again after this call.
            return InsuranceBrokerage(Utils.W(sql));
        }
        public static List<InsuranceBrokerage> InsuranceBrokerage(System.Data.SqlClient.SqlDataReader rdr)
        {
            // The using block closes the reader on every path, including a thrown read or
            // conversion and the early return below. A null reader is allowed here because C#
            // skips disposal when the resource is null. The reader belongs to this method after
            // the call, so callers must not touch it again.
            using (rdr)
            {
                // A null reader yields a null list rather than an empty one. A query that ran but
                // matched no rows yields an empty list. Callers that treat both the same must
                // check for null.
                if (rdr == null) return null;
                var s = new List<InsuranceBrokerage>();
                // Rows are added in the order the reader returns them, so any ordering must come
                // from an ORDER BY in the SQL itself. Without one, the list order is whatever the
                // server produces.
                while (rdr.Read())
                {
                    // Each column is looked up by the name held in Fields. SqlDataReader throws
                    // IndexOutOfRangeException when a name is not in the result set, so the SQL
                    // must select every column mapped here, including the audit and row-version
                    // columns. Extra columns in the query are ignored.
                    InsuranceBrokerage o = new InsuranceBrokerage
                    {
                        EntryID = Utils.GetDBInt32(rdr[Fields.EntryID], 0),
                        InsuranceBrokerFK = Utils.GetDBInt32(rdr[Fields.InsuranceBrokerFK], 0),
                        InsurancePlanPremiumFK = Utils.GetDBInt32(rdr[Fields.InsurancePlanPremiumFK], 0),
                        BrokerageRate = Utils.GetDBDecimal(rdr[Fields.BrokerageRate], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Fields.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Fields.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Fields.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Fields.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Fields.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Fields.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[Fields.SysRef], "")
                    };
                    // Each record is a new instance per row, so duplicate rows in the result give
                    // separate, equal-valued records rather than one shared record.
                    s.Add(o);
                }
                // The list is built fresh on each call and is not cached, so callers may change it
                // freely.
                return s;
            }
        }
        #endregion
        #region InsuranceBrokerManager
        /// <summary>
        /// The asynchronous form takes its reader from Utils.WA and maps it with the same overload
        /// as the _X form. Both forms therefore give the same null and empty results.
        /// </summary>
        public static async Task<List<InsuranceBrokerManager>> InsuranceBrokerManager(string sql)
        {
            // The await covers only obtaining the reader. The rows are then read synchronously on
            // the continuation by the reader overload, so a large result still blocks that thread
            // while it is consumed.
            return InsuranceBrokerManager(await Utils.V(sql));
        }
        public static List<InsuranceBrokerManager> InsuranceBrokerManager_X(string sql)
        {
            return InsuranceBrokerManager(Utils.W(sql));
        }
        /// <summary>
        /// This is the same mapping pattern as InsuranceBrokerage: dispose on every path, null
        /// reader gives null, and no rows gives an empty list.
        /// </summary>
        public static List<InsuranceBrokerManager> InsuranceBrokerManager(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<InsuranceBrokerManager>();
                while (rdr.Read())
                {
                    // Helpers that take a second argument receive that value as a fallback, while
                    // the Null variants return nullable values. For fields read with a fallback, a
                    // stored zero, empty string or false cannot be told apart from the fallback
                    // once mapped. Only the nullable fields keep that difference.
                    InsuranceBrokerManager o = new InsuranceBrokerManager
                    {
                        EntryID = Utils.GetDBInt32(rdr[Fields.EntryID], 0),
                        InsuranceBrokerFK = Utils.GetDBInt32(rdr[Fields.InsuranceBrokerFK], 0),
                        NoncorporateFK = Utils.GetDBInt32(rdr[Fields.NoncorporateFK], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Fields.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Fields.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Fields.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Fields.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Fields.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Fields.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[Fields.SysRef], "")
                    };
                    s.Add(o);
                }
                return s;
            }
        }
        #endregion
        #region Expertise
        #if REPEAT // built in DTO.InsuranceCompanyAttachmentType-JobApplicantEmail.cs
        public static async Task<List<Expertise>> Expertise(string sql)
        {
            return Expertise(await Utils.V(sql));
        }
        #endif
        public static List<Expertise> Expertise_X(string sql)
        {
            return Expertise(Utils.W(sql));
        }
        public static List<Expertise> Expertise(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<Expertise>();
                while (rdr.Read())
                {
                    // EquivalentYears is read as a nullable byte, so the column must hold values
                    // that fit a byte. Certification is read as a nullable int and is not a
                    // string. Notes falls back to "" and is never null in the resulting record.
                    Expertise o = new Expertise
                    {
                        EntryID = Utils.GetDBInt32(rdr[Fields.EntryID], 0),
                        NoncorporateFK = Utils.GetDBInt32(rdr[Fields.NoncorporateFK], 0),
                        ExpertiseAreaFK = Utils.GetDBInt32(rdr[Fields.ExpertiseAreaFK], 0),
                        ExpertiseType = Utils.GetDBString(rdr[Fields.ExpertiseType], ""),
                        ExpertiseLevelFK = Utils.GetDBInt32(rdr[Fields.ExpertiseLevelFK], 0),
                        EquivalentYears = Utils.GetDBByteNull(rdr[Fields.EquivalentYears]),
                        Certification = Utils.GetDBInt32Null(rdr[Fields.Certification]),
                        Notes = Utils.GetDBString(rdr[Fields.Notes], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Fields.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Fields.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Fields.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Fields.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Fields.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Fields.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[Fields.SysRef], "")
                    };
                    s.Add(o);
                }
                return s;
            }
        }
        #endregion
        #region ExpertiseArea
        #if REPEAT // built in DTO.InsuranceCompanyAttachmentType-JobApplicantEmail.cs
        public static async Task<List<ExpertiseArea>> ExpertiseArea(string sql)
        {
            return ExpertiseArea(await Utils.V(sql));
        }
        #endif
        public static List<ExpertiseArea> ExpertiseArea_X(string sql)
        {
            return ExpertiseArea(Utils.W(sql));
        }
        public static List<ExpertiseArea> ExpertiseArea(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<ExpertiseArea>();
                while (rdr.Read())
                {
                    // ParentFK is nullable while EntryID is not, so a row with no parent keeps
                    // ParentFK as null rather than 0. Code walking up the hierarchy should stop on
                    // null.
                    ExpertiseArea o = new ExpertiseArea
                    {
                        EntryID = Utils.GetDBInt32(rdr[Fields.EntryID], 0),
                        ExpertiseAreaName = Utils.GetDBString(rdr[Fields.ExpertiseAreaName], ""),
                        ParentFK = Utils.GetDBInt32Null(rdr[Fields.ParentFK]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Fields.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Fields.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Fields.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Fields.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Fields.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Fields.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[Fields.SysRef], "")
                    };
                    s.Add(o);
                }
                return s;
            }
        }
        #endregion
        #region ExpertiseLevel
        #if REPEAT // built in DTO.InsuranceCompanyAttachmentType-JobApplicantEmail.cs
        public static async Task<List<ExpertiseLevel>> ExpertiseLevel(string sql)
        {
            return ExpertiseLevel(await Utils.V(sql));
        }
        #endif
        public static List<ExpertiseLevel> ExpertiseLevel_X(string sql)
        {
            return ExpertiseLevel(Utils.W(sql));
        }
        public static List<ExpertiseLevel> ExpertiseLevel(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<ExpertiseLevel>();
                while (rdr.Read())
                {
                    // This mapping reads no SysRef column, so queries for ExpertiseLevel need not
                    // select it. Adding SysRef here would make every existing query for this type
                    // throw until it selects the column.
                    ExpertiseLevel o = new ExpertiseLevel
                    {
                        EntryID = Utils.GetDBInt32(rdr[Fields.EntryID], 0),
                        ExpertiseLevelName = Utils.GetDBString(rdr[Fields.ExpertiseLevelName], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Fields.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Fields.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Fields.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Fields.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Fields.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Fields.SysRowVersion], 0)
                    };
                    s.Add(o);
                }
                return s;
            }
        }
        #endregion
        #region JobApplicantEmail
        #if REPEAT // built in DTO.InsuranceCompanyAttachmentType-JobApplicantEmail.cs
        public static async Task<List<JobApplicantEmail>> JobApplicantEmail(string sql)
        {
            return JobApplicantEmail(await Utils.V(sql));
        }
        #endif
        public static List<JobApplicantEmail> JobApplicantEmail_X(string sql)
        {
            return JobApplicantEmail(Utils.W(sql));
        }
        public static List<JobApplicantEmail> JobApplicantEmail(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<JobApplicantEmail>();
                while (rdr.Read())
                {
                    // EmailAddress is read with the Int32 helper and a fallback of 0, so the
                    // column must return a value that helper accepts.
                    JobApplicantEmail o = new JobApplicantEmail
                    {
                        EntryID = Utils.GetDBInt32(rdr[Fields.EntryID], 0),
                        JobApplicantFK = Utils.GetDBInt32(rdr[Fields.JobApplicantFK], 0),
                        EmailAddress = Utils.GetDBInt32(rdr[Fields.EmailAddress], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Fields.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Fields.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Fields.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Fields.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Fields.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Fields.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[Fields.SysRef], "")
                    };
                    s.Add(o);
                }
                return s;
            }
        }
        #endregion
        #region JobApplicantPhone
        #if REPEAT // built in DTO.JobApplicantPhone-NotifySms.cs
        public static async Task<List<JobApplicantPhone>> JobApplicantPhone(string sql)
        {
            return JobApplicantPhone(await Utils.V(sql));
        }
        #endif
        public static List<JobApplicantPhone> JobApplicantPhone_X(string sql)
        {
            return JobApplicantPhone(Utils.W(sql));
        }
        public static List<JobApplicantPhone> JobApplicantPhone(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<JobApplicantPhone>();
                while (rdr.Read())
                {
                    // PhoneNumber is read with the Int32 helper and a fallback of 0, the same as
                    // EmailAddress above. The selected column must return a value that helper
                    // accepts.
                    JobApplicantPhone o = new JobApplicantPhone
                    {
                        EntryID = Utils.GetDBInt32(rdr[Fields.EntryID], 0),
                        JobApplicantFK = Utils.GetDBInt32(rdr[Fields.JobApplicantFK], 0),
                        PhoneNumber = Utils.GetDBInt32(rdr[Fields.PhoneNumber], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Fields.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Fields.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Fields.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Fields.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Fields.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Fields.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[Fields.SysRef], "")
                    };
                    s.Add(o);
                }
                return s;
            }
        }
        #endregion
        #region LicensedActivityAttachment
        #if REPEAT // built in DTO.JobApplicantPhone-NotifySms.cs
        public static async Task<List<LicensedActivityAttachment>> LicensedActivityAttachment(string sql)
        {
            return LicensedActivityAttachment(await Utils.V(sql));
        }
        #endif
        public static List<LicensedActivityAttachment> LicensedActivityAttachment_X(string sql)
        {
            return LicensedActivityAttachment(Utils.W(sql));
        }
        public static List<LicensedActivityAttachment> LicensedActivityAttachment(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<LicensedActivityAttachment>();
                while (rdr.Read())
                {
                    // FileSize and AttachmentType stay null when the row has no value, so a
                    // missing size is distinct from a size of 0. Filename, MimeType and Notes fall
                    // back to "" instead.
                    LicensedActivityAttachment o = new LicensedActivityAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr[Fields.EntryID], 0),
                        LicensedActivityFK = Utils.GetDBInt32(rdr[Fields.LicensedActivityFK], 0),
                        Filename = Utils.GetDBString(rdr[Fields.Filename], ""),
                        FileSize = Utils.GetDBInt32Null(rdr[Fields.FileSize]),
                        MimeType = Utils.GetDBString(rdr[Fields.MimeType], ""),
                        Notes = Utils.GetDBString(rdr[Fields.Notes], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr[Fields.AttachmentType]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Fields.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Fields.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Fields.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Fields.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Fields.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Fields.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[Fields.SysRef], "")
                    };
                    s.Add(o);
                }
                return s;
            }
        }
        #endregion
        #region LicensedActivityAttachmentType
        #if REPEAT // built in DTO.JobApplicantPhone-NotifySms.cs
        public static async Task<List<LicensedActivityAttachmentType>> LicensedActivityAttachmentType(string sql)
        {
            return LicensedActivityAttachmentType(await Utils.V(sql));
        }
        #endif
        public static List<LicensedActivityAttachmentType> LicensedActivityAttachmentType_X(string sql)
        {
            return LicensedActivityAttachmentType(Utils.W(sql));
        }
        public static List<LicensedActivityAttachmentType> LicensedActivityAttachmentType(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<LicensedActivityAttachmentType>();
                while (rdr.Read())
                {
                    // Like ExpertiseLevel, this type maps no SysRef, so its queries only need the
                    // columns listed here. IsRequired falls back to false for a row without a
                    // value.
                    LicensedActivityAttachmentType o = new LicensedActivityAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr[Fields.EntryID], 0),
                        LicensedActivityAttachmentTypeName = Utils.GetDBString(rdr[Fields.LicensedActivityAttachmentTypeName], ""),
                        IsRequired = Utils.GetDBBool(rdr[Fields.IsRequired], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Fields.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Fields.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Fields.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Fields.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Fields.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Fields.SysRowVersion], 0)
                    };
                    s.Add(o);
                }
                return s;
            }
        }
        #endregion
        #region LicensedCustomerActivity
        #if REPEAT // built in DTO.JobApplicantPhone-NotifySms.cs
        public static async Task<List<LicensedCustomerActivity>> LicensedCustomerActivity(string sql)
        {
            return LicensedCustomerActivity(await Utils.V(sql));
        }
        #endif
        public static List<LicensedCustomerActivity> LicensedCustomerActivity_X(string sql)
        {
            return LicensedCustomerActivity(Utils.W(sql));
        }
        public static List<LicensedCustomerActivity> LicensedCustomerActivity(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<LicensedCustomerActivity>();
                while (rdr.Read())
                {
                    // AssignedPersonFK and AddressStateFK are nullable, so an unassigned activity
                    // keeps null rather than 0. LicensedCustomerFK and LicensedActivityTypeFK fall
                    // back to 0.
                    LicensedCustomerActivity o = new LicensedCustomerActivity
                    {
                        EntryID = Utils.GetDBInt32(rdr[Fields.EntryID], 0),
                        LicensedCustomerFK = Utils.GetDBInt32(rdr[Fields.LicensedCustomerFK], 0),
                        LicensedActivityTypeFK = Utils.GetDBInt32(rdr[Fields.LicensedActivityTypeFK], 0),
                        AssignedPersonFK = Utils.GetDBInt32Null(rdr[Fields.AssignedPersonFK]),
                        AddressStateFK = Utils.GetDBInt32Null(rdr[Fields.AddressStateFK]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Fields.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Fields.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Fields.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Fields.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Fields.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Fields.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[Fields.SysRef], "")
                    };
                    s.Add(o);
                }
                return s;
            }
        }
        #endregion
        #region LicensedCustomerRating
        #if REPEAT // built in DTO.JobApplicantPhone-NotifySms.cs
        public static async Task<List<LicensedCustomerRating>> LicensedCustomerRating(string sql)
        {
            return LicensedCustomerRating(await Utils.V(sql));
        }
        #endif
        public static List<LicensedCustomerRating> LicensedCustomerRating_X(string sql)
        {
            return LicensedCustomerRating(Utils.W(sql));
        }
        public static List<LicensedCustomerRating> LicensedCustomerRating(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<LicensedCustomerRating>();
                while (rdr.Read())
                {
                    // RatedBy and Rating are both read with a fallback of 0. A row with no rating
                    // therefore maps to Rating 0, the same as a stored zero.
                    LicensedCustomerRating o = new LicensedCustomerRating
                    {
                        EntryID = Utils.GetDBInt32(rdr[Fields.EntryID], 0),
                        LicensedCustomerFK = Utils.GetDBInt32(rdr[Fields.LicensedCustomerFK], 0),
                        LicensedActivityTypeFK = Utils.GetDBInt32(rdr[Fields.LicensedActivityTypeFK], 0),
                        RatedBy = Utils.GetDBInt32(rdr[Fields.RatedBy], 0),
                        Rating = Utils.GetDBInt32(rdr[Fields.Rating], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Fields.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Fields.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Fields.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Fields.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Fields.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Fields.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[Fields.SysRef], "")
                    };
                    s.Add(o);
                }
                return s;
            }
        }
        #endregion
        #region LoanProvider
        /// <summary>
        /// The async and _X forms differ only in how the reader is obtained. The SQL must select
        /// the columns that the LoanProvider reader overload maps.
        /// </summary>
        #if REPEAT // built in DTO.JobApplicantPhone-NotifySms.cs
        public static async Task<List<LoanProvider>> LoanProvider(string sql)
        {
            return LoanProvider(await Utils.V(sql));
        }
        #endif
        public static List<LoanProvider> LoanProvider_X(string sql)
        {
            return LoanProvider(Utils.W(sql));
        }
        #endregion
    }
}
