using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    // DTO = Data Transfer Object
    public static partial class DTO
    {
        /// <summary>
        /// The reader is awaited, but the rows are then read synchronously on the continuation.
        /// </summary>
        #if REPEAT // built in DTO.ContractType-CorporateTag.cs
        public static async Task<List<CorporateShareholders>> CorporateShareholders(string sql)
        {
            return CorporateShareholders(await Utils.V(sql));
        }
        #endif
        /// <summary>
        /// This is the synchronous counterpart of CorporateShareholders(string). The reader
        /// returned by Utils.W is disposed by the mapping overload.
        /// </summary>
        public static List<CorporateShareholders> CorporateShareholders_X(string sql)
        {
            return CorporateShareholders(Utils.W(sql));
        }
        /// <summary>
        /// Maps every row of an open reader to a CorporateShareholders record. The method takes
        /// ownership of the reader and disposes it when it returns, so a caller must not read from
        /// it afterwards.
        /// </summary>
        public static List<CorporateShareholders> CorporateShareholders(SqlDataReader rdr)
        {
            // A using block accepts a null reader and simply skips disposal, so the null check can
            // sit inside it.
            using (rdr)
            {
                // A null reader gives a null list, while a query with no rows gives an empty list.
                // Callers have to handle both cases.
                if (rdr == null) return null;
                List<CorporateShareholders> s = new();
                // Only the first result set is read. Any further result sets are dropped when the
                // reader is disposed.
                while (rdr.Read())
                {
                    // Columns are looked up by name, so the query must return every column listed
                    // here, in any order. A missing column makes the indexer throw and stops the
                    // whole load. The ...Null helpers keep database nulls as null values, while
                    // the other helpers are used for columns mapped to non-nullable properties.
                    CorporateShareholders ba = new()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                         CorporateFK = Utils.GetDBInt32(rdr["CorporateFK"]),
                         Shareholder = Utils.GetDBInt32(rdr["Shareholder"]),
                         HoldingQuantity = Utils.GetDBInt32Null(rdr["HoldingQuantity"]),
                         HoldingPercent = Utils.GetDBDecimalNull(rdr["HoldingPercent"]),
                         DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                         DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                         Notes = Utils.GetDBString(rdr["Notes"]),
                         CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                         CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                         UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                         UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                         IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                         SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                         SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        #if REPEAT // built in DTO.ContractType-CorporateTag.cs
        public static async Task<List<CorporateStaffing>> CorporateStaffing(string sql)
        {
            return CorporateStaffing(await Utils.V(sql));
        }
        #endif
        public static List<CorporateStaffing> CorporateStaffing_X(string sql)
        {
            return CorporateStaffing(Utils.W(sql));
        }
        /// <summary>
        /// Same ownership and null rules as CorporateShareholders(SqlDataReader). The reader is
        /// disposed on return, a null reader gives null, and no rows gives an empty list.
        /// </summary>
        public static List<CorporateStaffing> CorporateStaffing(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CorporateStaffing> s = new();
                while (rdr.Read())
                {
                    // DateResumed is read with the non-null date helper, while DateLeft may be
                    // null.
                    CorporateStaffing ba = new()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                         NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"]),
                         CorporateFK = Utils.GetDBInt32(rdr["CorporateFK"]),
                         DateResumed = Utils.GetDBDateTime(rdr["DateResumed"]),
                         RankFK = Utils.GetDBInt32Null(rdr["RankFK"]),
                         DateLeft = Utils.GetDBDateTimeNull(rdr["DateLeft"]),
                         AnnualGrossSalary = Utils.GetDBDecimalNull(rdr["AnnualGrossSalary"]),
                         CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                         CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                         CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                         UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                         UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                         IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                         SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                         SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        #if REPEAT // built in DTO.ContractType-CorporateTag.cs
        public static async Task<List<CorporateTag>> CorporateTag(string sql)
        {
            return CorporateTag(await Utils.V(sql));
        }
        #endif
        public static List<CorporateTag> CorporateTag_X(string sql)
        {
            return CorporateTag(Utils.W(sql));
        }
        /// <summary>
        /// Same ownership and null rules as the other reader overloads. The reader is disposed when
        /// this returns.
        /// </summary>
        public static List<CorporateTag> CorporateTag(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CorporateTag> s = new();
                while (rdr.Read())
                {
                    // StartDate is nullable here. CorporateFK and CorporateTypeFK are read as
                    // required integers.
                    CorporateTag ba = new()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                         CorporateFK = Utils.GetDBInt32(rdr["CorporateFK"]),
                         CorporateTypeFK = Utils.GetDBInt32(rdr["CorporateTypeFK"]),
                         StartDate = Utils.GetDBDateTimeNull(rdr["StartDate"]),
                         CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                         CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                         UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                         UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                         IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                         SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                         SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        public static async Task<List<CorporateTaxClassification>> CorporateTaxClassification(string sql)
        {
            return CorporateTaxClassification(await Utils.V(sql));
        }
        public static List<CorporateTaxClassification> CorporateTaxClassification_X(string sql)
        {
            return CorporateTaxClassification(Utils.W(sql));
        }
        /// <summary>
        /// Same ownership and null rules as the other reader overloads. The reader is disposed when
        /// this returns.
        /// </summary>
        public static List<CorporateTaxClassification> CorporateTaxClassification(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CorporateTaxClassification> s = new();
                while (rdr.Read())
                {
                    CorporateTaxClassification ba = new()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                         CorporateFK = Utils.GetDBInt32(rdr["CorporateFK"]),
                         TaxClassificationFK = Utils.GetDBInt32(rdr["TaxClassificationFK"]),
                         TaxAuthorityFK = Utils.GetDBInt32(rdr["TaxAuthorityFK"]),
                         CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                         CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                         UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                         UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                         IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                         SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                         SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        public static async Task<List<CorporateType>> CorporateType(string sql)
        {
            return CorporateType(await Utils.V(sql));
        }
        public static List<CorporateType> CorporateType_X(string sql)
        {
            return CorporateType(Utils.W(sql));
        }
        /// <summary>
        /// Same ownership and null rules as the other reader overloads. The reader is disposed when
        /// this returns.
        /// </summary>
        public static List<CorporateType> CorporateType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CorporateType> s = new();
                while (rdr.Read())
                {
                    // ParentFK is nullable, so top-level types come back with a null parent.
                    CorporateType ba = new()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                         CorporateTypeName = Utils.GetDBString(rdr["CorporateTypeName"]),
                         ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                         AcctOfficer = Utils.GetDBInt32Null(rdr["AcctOfficer"]),
                         CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                         CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                         UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                         UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                         IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                         SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                         SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        public static async Task<List<Correspondence>> Correspondence(string sql)
        {
            return Correspondence(await Utils.V(sql));
        }
        public static List<Correspondence> Correspondence_X(string sql)
        {
            return Correspondence(Utils.W(sql));
        }
        /// <summary>
        /// Same ownership and null rules as the other reader overloads. The reader is disposed when
        /// this returns.
        /// </summary>
        public static List<Correspondence> Correspondence(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<Correspondence> s = new();
                while (rdr.Read())
                {
                    // CorrespondenceDate is read as a required date, and DateReceived stays null
                    // when the row has none. ParentFK is nullable, so entries without a parent
                    // keep a null value.
                    Correspondence ba = new()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                         SentBy = Utils.GetDBInt32Null(rdr["SentBy"]),
                         SentTo = Utils.GetDBInt32Null(rdr["SentTo"]),
                         CorrespondenceModeFK = Utils.GetDBInt32Null(rdr["CorrespondenceModeFK"]),
                         CorrespondenceDate = Utils.GetDBDateTime(rdr["CorrespondenceDate"]),
                         DateReceived = Utils.GetDBDateTimeNull(rdr["DateReceived"]),
                         Subject = Utils.GetDBString(rdr["Subject"]),
                         Content = Utils.GetDBString(rdr["Content"]),
                         Reference = Utils.GetDBString(rdr["Reference"]),
                         ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                         ProjectFK = Utils.GetDBInt32Null(rdr["ProjectFK"]),
                         IsResponseRequired = Utils.GetDBBool(rdr["IsResponseRequired"]),
                         CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                         CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                         UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                         UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                         IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                         SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                         SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        public static async Task<List<CorrespondenceAttachment>> CorrespondenceAttachment(string sql)
        {
            return CorrespondenceAttachment(await Utils.V(sql));
        }
        public static List<CorrespondenceAttachment> CorrespondenceAttachment_X(string sql)
        {
            return CorrespondenceAttachment(Utils.W(sql));
        }
        /// <summary>
        /// Same ownership and null rules as the other reader overloads. The reader is disposed when
        /// this returns.
        /// </summary>
        public static List<CorrespondenceAttachment> CorrespondenceAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CorrespondenceAttachment> s = new();
                while (rdr.Read())
                {
                    // FileSize is a nullable Int32, so sizes beyond the Int32 range cannot be held
                    // in this property.
                    CorrespondenceAttachment ba = new()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                         CorrespondenceFK = Utils.GetDBInt32(rdr["CorrespondenceFK"]),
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
                         SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        public static async Task<List<CorrespondenceAttachmentType>> CorrespondenceAttachmentType(string sql)
        {
            return CorrespondenceAttachmentType(await Utils.V(sql));
        }
        public static List<CorrespondenceAttachmentType> CorrespondenceAttachmentType_X(string sql)
        {
            return CorrespondenceAttachmentType(Utils.W(sql));
        }
        /// <summary>
        /// Same ownership and null rules as the other reader overloads. The reader is disposed when
        /// this returns.
        /// </summary>
        public static List<CorrespondenceAttachmentType> CorrespondenceAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CorrespondenceAttachmentType> s = new();
                while (rdr.Read())
                {
                    // Unlike most mappers here, no SysRef column is read, so the query does not
                    // need to return one.
                    CorrespondenceAttachmentType ba = new()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                         CorrespondenceAttachmentTypeName = Utils.GetDBString(rdr["CorrespondenceAttachmentTypeName"]),
                         IsRequired = Utils.GetDBBool(rdr["IsRequired"]),
                         CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                         CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                         UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                         UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                         IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                         SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        public static async Task<List<CorrespondenceContacts>> CorrespondenceContacts(string sql)
        {
            return CorrespondenceContacts(await Utils.V(sql));
        }
        public static List<CorrespondenceContacts> CorrespondenceContacts_X(string sql)
        {
            return CorrespondenceContacts(Utils.W(sql));
        }
        /// <summary>
        /// Same ownership and null rules as the other reader overloads. The reader is disposed when
        /// this returns.
        /// </summary>
        public static List<CorrespondenceContacts> CorrespondenceContacts(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CorrespondenceContacts> s = new();
                while (rdr.Read())
                {
                    CorrespondenceContacts ba = new()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                         CorrespondenceFK = Utils.GetDBInt32(rdr["CorrespondenceFK"]),
                         CustomerFK = Utils.GetDBInt32(rdr["CustomerFK"]),
                         CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                         CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                         UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                         UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                         IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                         SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                         SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        public static async Task<List<CorrespondenceMode>> CorrespondenceMode(string sql)
        {
            return CorrespondenceMode(await Utils.V(sql));
        }
        public static List<CorrespondenceMode> CorrespondenceMode_X(string sql)
        {
            return CorrespondenceMode(Utils.W(sql));
        }
        /// <summary>
        /// Same ownership and null rules as the other reader overloads. The reader is disposed when
        /// this returns.
        /// </summary>
        public static List<CorrespondenceMode> CorrespondenceMode(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CorrespondenceMode> s = new();
                while (rdr.Read())
                {
                    // No SysRef column is read for modes, so the query only needs the columns
                    // listed here.
                    CorrespondenceMode ba = new()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                         CorrespondenceModeName = Utils.GetDBString(rdr["CorrespondenceModeName"]),
                         CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                         CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                         UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                         UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                         IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                         SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// This delegates to the Course overload that takes a reader, which is responsible for
        /// disposing it.
        /// </summary>
        public static async Task<List<Course>> Course(string sql)
        {
            return Course(await Utils.V(sql));
        }
        /// <summary>
        /// This is the synchronous counterpart of Course(string) and uses the reader returned by
        /// Utils.W.
        /// </summary>
        public static List<Course> Course_X(string sql)
        {
            return Course(Utils.W(sql));
        }
    }
}
