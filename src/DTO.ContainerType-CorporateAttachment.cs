using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        // ContainerType
        public static List<ContainerType> ContainerType(SqlDataReader rdr)
        {
            // The using block disposes the reader when the mapping finishes or throws, so the
            // caller must not read from it afterwards. A null reader is allowed here, because
            // using on null does nothing.
            using (rdr)
            {
                // A null reader gives back null, not an empty list, so callers must tell "no
                // result set" apart from "no rows".
                if (rdr == null)
                    return null;
                // This is an empty list when the query returns no rows.
                var jsonResult = new List<ContainerType>();
                while (rdr.Read())
                {
                    // Columns are read by position, not by name, so the SELECT must return them in
                    // exactly this order. Adding or moving a column in the query shifts every
                    // later field.
                    var item = new ContainerType
                    {
                        EntryID = Utils.GetDBInt32(rdr[0], 0),
                        ContainerTypeName = Utils.GetDBString(rdr[1], ""),
                        HeightInCm = Utils.GetDBInt32(rdr[2], 0),
                        WidthInCm = Utils.GetDBInt32(rdr[3], 0),
                        LengthInCm = Utils.GetDBInt32(rdr[4], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr[5]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[6]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[7]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[8]),
                        IsDeleted = Utils.GetDBBool(rdr[9], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[10], 0),
                    };
                    jsonResult.Add(item);
                }
                return jsonResult;
            }
        }

        // ContainerTypeAttachment
        public static async Task<List<ContainerTypeAttachment>> ContainerTypeAttachment(string sql)
        {
            // This is the asynchronous form. It awaits the query before mapping, so the reader is
            // consumed after the await and disposed by the mapper below.
            return ContainerTypeAttachment(await Utils.V(sql));
        }

        /// <summary>
        /// The _X suffix marks the synchronous form of the same load. It shares the mapper with the
        /// async form, so both return identical lists.
        /// </summary>
        public static List<ContainerTypeAttachment> ContainerTypeAttachment_X(string sql)
        {
            return ContainerTypeAttachment(Utils.W(sql));
        }

        public static List<ContainerTypeAttachment> ContainerTypeAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var jsonResult = new List<ContainerTypeAttachment>();
                while (rdr.Read())
                {
                    // The 14 columns (0 to 13) follow the same layout as the contract and
                    // corporate attachment mappers. Only column 1, the owning foreign key,
                    // differs.
                    var item = new ContainerTypeAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr[0], 0),
                        ContainerTypeFK = Utils.GetDBInt32(rdr[1], 0),
                        Filename = Utils.GetDBString(rdr[2], ""),
                        FileSize = Utils.GetDBInt32Null(rdr[3]),
                        MimeType = Utils.GetDBString(rdr[4], ""),
                        Notes = Utils.GetDBString(rdr[5], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr[6]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[7]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[8]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[9]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[10]),
                        IsDeleted = Utils.GetDBBool(rdr[11], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[12], 0),
                        SysRef = Utils.GetDBString(rdr[13], ""),
                    };
                    // The list keeps the reader's row order, and no sorting or de-duplication is
                    // done here.
                    jsonResult.Add(item);
                }
                return jsonResult;
            }
        }

        // ContainerTypeAttachmentType
        public static async Task<List<ContainerTypeAttachmentType>> ContainerTypeAttachmentType(string sql)
        {
            return ContainerTypeAttachmentType(await Utils.V(sql));
        }


        public static List<ContainerTypeAttachmentType> ContainerTypeAttachmentType_X(string sql)
        {
            return ContainerTypeAttachmentType(Utils.W(sql));
        }
        
        /// <summary>
        /// Returns null when handed no reader.
        /// </summary>
        public static List<ContainerTypeAttachmentType> ContainerTypeAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var jsonResult = new List<ContainerTypeAttachmentType>();
                while (rdr.Read())
                {
                    // IsRequired defaults to false when the column is null. The audit columns
                    // start at index 3 here, not 2.
                    var item = new ContainerTypeAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr[0], 0),
                        ContainerTypeAttachmentTypeName = Utils.GetDBString(rdr[1], ""),
                        IsRequired = Utils.GetDBBool(rdr[2], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr[3]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[4]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[5]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[6]),
                        IsDeleted = Utils.GetDBBool(rdr[7], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[8], 0),
                    };
                    jsonResult.Add(item);
                }
                return jsonResult;
            }
        }

        // ContentType
        public static async Task<List<ContentType>> ContentType(string sql)
        {
            return ContentType(await Utils.V(sql));
        }

        
        public static List<ContentType> ContentType_X(string sql)
        {
            return ContentType(Utils.W(sql));
        }
        
        /// <summary>
        /// This mapper returns null for a null reader and an empty list for zero rows.
        /// </summary>
        public static List<ContentType> ContentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var jsonResult = new List<ContentType>();
                while (rdr.Read())
                {
                    // Only 8 columns are read, 0 to 7. Any extra columns in the result are
                    // ignored.
                    var item = new ContentType
                    {
                        EntryID = Utils.GetDBInt32(rdr[0], 0),
                        ContentTypeName = Utils.GetDBString(rdr[1], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[2]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[3]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[4]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[5]),
                        IsDeleted = Utils.GetDBBool(rdr[6], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[7], 0),
                    };
                    jsonResult.Add(item);
                }
                return jsonResult;
            }
        }

        // Contract
        public static async Task<List<Contract>> Contract(string sql)
        {
            return Contract(await Utils.V(sql));
        }

        public static List<Contract> Contract_X(string sql)
        {
            return Contract(Utils.W(sql));
        }
        /// <summary>
        /// The reader is closed once the rows are mapped.
        /// </summary>
        public static List<Contract> Contract(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var jsonResult = new List<Contract>();
                while (rdr.Read())
                {
                    // Contract reads 18 columns, 0 to 17. The start date (3) and the execution
                    // date (7) use the non-nullable date getter, while the end date (4) may be
                    // null, so a contract can be open-ended.
                    var item = new Contract
                    {
                        EntryID = Utils.GetDBInt32(rdr[0], 0),
                        ContractSubject = Utils.GetDBString(rdr[1], ""),
                        ContractTypeFK = Utils.GetDBInt32(rdr[2], 0),
                        ContractStartDate = Utils.GetDBDateTime(rdr[3]),
                        ContractEndDate = Utils.GetDBDateTimeNull(rdr[4]),
                        ContractSum = Utils.GetDBDecimal(rdr[5], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr[6]),
                        ContractExecutionDate = Utils.GetDBDateTime(rdr[7]),
                        Location = Utils.GetDBInt32Null(rdr[8]),
                        RenewalFrequency = Utils.GetDBInt32Null(rdr[9]),
                        CertifiedBy = Utils.GetDBInt32Null(rdr[10]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[11]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[12]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[13]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[14]),
                        IsDeleted = Utils.GetDBBool(rdr[15], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[16], 0),
                        SysRef = Utils.GetDBString(rdr[17], "")
                    };
                    jsonResult.Add(item);
                }
                return jsonResult;
            }
        }

        // ContractAttachment
        public static async Task<List<ContractAttachment>> ContractAttachment(string sql)
        {
            return ContractAttachment(await Utils.V(sql));
        }

        public static List<ContractAttachment> ContractAttachment_X(string sql)
        {
            return ContractAttachment(Utils.W(sql));
        }
        /// <summary>
        /// Each row becomes one ContractAttachment, in the order the query returns them.
        /// </summary>
        public static List<ContractAttachment> ContractAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var jsonResult = new List<ContractAttachment>();
                while (rdr.Read())
                {
                    // ContractFK defaults to 0 when null, so a 0 means the attachment is not
                    // linked to any contract.
                    var item = new ContractAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr[0], 0),
                        ContractFK = Utils.GetDBInt32(rdr[1], 0),
                        Filename = Utils.GetDBString(rdr[2], ""),
                        FileSize = Utils.GetDBInt32Null(rdr[3]),
                        MimeType = Utils.GetDBString(rdr[4], ""),
                        Notes = Utils.GetDBString(rdr[5], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr[6]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[7]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[8]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[9]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[10]),
                        IsDeleted = Utils.GetDBBool(rdr[11], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[12], 0),
                        SysRef = Utils.GetDBString(rdr[13], "")
                    };
                    jsonResult.Add(item);
                }
                return jsonResult;
            }
        }

        // ContractAttachmentType
        public  static async Task<List<ContractAttachmentType>> ContractAttachmentType(string sql)
        {
            return ContractAttachmentType(await Utils.V(sql));
        }

        public static List<ContractAttachmentType> ContractAttachmentType_X(string sql)
        {
            return ContractAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Returns null when handed no reader.
        /// </summary>
        public static List<ContractAttachmentType> ContractAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var jsonResult = new List<ContractAttachmentType>();
                while (rdr.Read())
                {
                    // This mirrors ContainerTypeAttachmentType: the name is at 1, IsRequired at 2,
                    // and the audit fields at 3 to 8.
                    var item = new ContractAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr[0], 0),
                        ContractAttachmentTypeName = Utils.GetDBString(rdr[1], ""),
                        IsRequired = Utils.GetDBBool(rdr[2], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr[3]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[4]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[5]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[6]),
                        IsDeleted = Utils.GetDBBool(rdr[7], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[8], 0),
                    };
                    jsonResult.Add(item);
                }
                return jsonResult;
            }
        }

        // ContractParty
        public static async Task<List<ContractParty>> ContractParty(string sql)
        {
            return ContractParty(await Utils.V(sql));
        }


        public static List<ContractParty> ContractParty_X(string sql)
        {
            return ContractParty(Utils.W(sql));
        }
        
        /// <summary>
        /// Contract party rows are not grouped by contract here. Grouping is left to the caller.
        /// </summary>
        public static List<ContractParty> ContractParty(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var jsonResult = new List<ContractParty>();
                while (rdr.Read())
                {
                    // Party and Signatory fall back to 0 when null, but Witness stays null. A 0
                    // here therefore means the column was null, not a real key.
                    var item = new ContractParty
                    {
                        EntryID = Utils.GetDBInt32(rdr[0], 0),
                        ContractFK = Utils.GetDBInt32(rdr[1], 0),
                        Party = Utils.GetDBInt32(rdr[2], 0),
                        Signatory = Utils.GetDBInt32(rdr[3], 0),
                        Witness = Utils.GetDBInt32Null(rdr[4]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[5]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[6]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[7]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[8]),
                        IsDeleted = Utils.GetDBBool(rdr[9], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[10], 0),
                        SysRef = Utils.GetDBString(rdr[11], "")
                    };
                    jsonResult.Add(item);
                }
                return jsonResult;
            }
        }

        // ContractType
        #if REPEAT // built in DTO.ContractType-CorporateTag.cs
        public static async Task<List<ContractType>> ContractType(string sql)
        {
            return ContractType(await Utils.V(sql));
        }
        #endif

        public static List<ContractType> ContractType_X(string sql)
        {
            return ContractType(Utils.W(sql));
        }

        /// <summary>
        /// Returns null when handed no reader.
        /// </summary>
        public static List<ContractType> ContractType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var jsonResult = new List<ContractType>();
                while (rdr.Read())
                {
                    // Same 8-column layout as ContentType: the name is at 1, followed by the audit
                    // and row-version fields.
                    var item = new ContractType
                    {
                        EntryID = Utils.GetDBInt32(rdr[0], 0),
                        ContractTypeName = Utils.GetDBString(rdr[1], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[2]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[3]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[4]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[5]),
                        IsDeleted = Utils.GetDBBool(rdr[6], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[7], 0),
                    };
                    jsonResult.Add(item);
                }
                return jsonResult;
            }
        }

        // Corporate
        #if REPEAT // built in DTO.ContractType-CorporateTag.cs
        public static async Task<List<Corporate>> Corporate(string sql)
        {
            return Corporate(await Utils.V(sql));
        }
        #endif

        public static List<Corporate> Corporate_X(string sql)
        {
            return Corporate(Utils.W(sql));
        }

        /// <summary>
        /// String columns map to an empty string when null, so a blank NameClean cannot be told
        /// apart from a missing one.
        /// </summary>
        public static List<Corporate> Corporate(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var jsonResult = new List<Corporate>();
                while (rdr.Read())
                {
                    // Corporate reads 25 columns, 0 to 24, so the query must return at least 25 or
                    // the indexer throws. YearEndMonth is read as a nullable byte, which holds a
                    // month number.
                    var item = new Corporate
                    {
                        EntryID = Utils.GetDBInt32(rdr[0], 0),
                        CorporateFullName = Utils.GetDBString(rdr[1], ""),
                        ParentFK = Utils.GetDBInt32Null(rdr[2]),
                        ShortName = Utils.GetDBString(rdr[3], ""),
                        IncorpnDate = Utils.GetDBDateTimeNull(rdr[4]),
                        RCNo = Utils.GetDBDecimalNull(rdr[5], 0),
                        YearEndMonth = Utils.GetDBByteNull(rdr[6]),
                        AcctOfficer = Utils.GetDBInt32Null(rdr[7]),
                        IncorporationState = Utils.GetDBInt32Null(rdr[8]),
                        IncorporationTypeFK = Utils.GetDBInt32Null(rdr[9]),
                        Notes = Utils.GetDBString(rdr[10], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[11]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[12]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[13]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[14]),
                        IsDeleted = Utils.GetDBBool(rdr[15], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[16], 0),
                        SysRef = Utils.GetDBString(rdr[17], ""),
                        IsFromJtb = Utils.GetDBBool(rdr[18], false),
                        JtbTaxPayerNo = Utils.GetDBInt32Null(rdr[19]),
                        JtbAllocatedTin = Utils.GetDBInt32Null(rdr[20]),
                        EbsPayerID = Utils.GetDBInt32Null(rdr[21]),
                        NameClean = Utils.GetDBString(rdr[22], ""),
                        NameCleanCode = Utils.GetDBString(rdr[23], ""),
                        IncorporationCountry = Utils.GetDBInt32Null(rdr[24]),
                    };
                    jsonResult.Add(item);
                }
                return jsonResult;
            }
        }

        // CorporateAttachment
        #if REPEAT // built in DTO.ContractType-CorporateTag.cs
        public static async Task<List<CorporateAttachment>> CorporateAttachment(string sql)
        {
            return CorporateAttachment(await Utils.V(sql));
        }
        #endif

        public static List<CorporateAttachment> CorporateAttachment_X(string sql)
        {
            return CorporateAttachment(Utils.W(sql));
        }

        /// <summary>
        /// The column layout matches the other attachment mappers.
        /// </summary>
        public static List<CorporateAttachment> CorporateAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var jsonResult = new List<CorporateAttachment>();
                while (rdr.Read())
                {
                    // CorporateFK defaults to 0 when null. FileSize and AttachmentType stay
                    // nullable, so a missing size is null rather than 0.
                    var item = new CorporateAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr[0], 0),
                        CorporateFK = Utils.GetDBInt32(rdr[1], 0),
                        Filename = Utils.GetDBString(rdr[2], ""),
                        FileSize = Utils.GetDBInt32Null(rdr[3]),
                        MimeType = Utils.GetDBString(rdr[4], ""),
                        Notes = Utils.GetDBString(rdr[5], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr[6]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[7]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[8]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[9]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[10]),
                        IsDeleted = Utils.GetDBBool(rdr[11], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[12], 0),
                        SysRef = Utils.GetDBString(rdr[13], "")
                    };
                    jsonResult.Add(item);
                }
                return jsonResult;
            }
        }
    }
}
