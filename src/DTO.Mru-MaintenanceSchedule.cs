using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Static mappers that turn a SqlDataReader into a list of one record type. Each record type
    /// has three entry points: an async method taking SQL text, a synchronous "_X" method taking
    /// SQL text, and the reader overload that both of them call.
    /// </summary>
    public static partial class DTO
    {
        #region [ Mru ]

        /// <summary>
        /// Mru has only the reader overload. Callers must open the reader themselves, and ownership
        /// passes to this method, which disposes it.
        /// </summary>
        public static List<Mru> Mru(SqlDataReader rdr)
        {
            // The using block takes ownership of the reader and closes it on return or on an
            // exception. Callers must not read from it after this call. A null reader is allowed
            // here, because disposing null inside a using statement is a no-op.
            using (rdr)
            {
                // A null reader gives null, not an empty list. Callers have to tell "no reader"
                // apart from "zero rows", which gives an empty list.
                if (rdr == null) return null;

                var list = new List<Mru>();

                // Rows are read forward only, once each, so list order is the order the query
                // returned. Only the first result set is mapped. Any later result sets are closed,
                // unread, when the reader is disposed.
                while (rdr.Read())
                {
                    // Columns are read by name. Renaming or dropping a column in the query throws
                    // IndexOutOfRangeException for every row.
                    var obj = new Mru()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        UserDataFK = Utils.GetDBInt32(rdr["UserDataFK"]),
                        ObjectMenuFK = Utils.GetDBInt32(rdr["ObjectMenuFK"]),
                        LastAccessed = Utils.GetDBDateTime(rdr["LastAccessed"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    // Duplicate rows are kept as they come, and nothing is filtered. Rows with
                    // IsDeleted set are still returned unless the query excludes them.
                    list.Add(obj);
                }
                return list;
            }
        }
        #endregion

        #region [ PhysicalVerification ]

        /// <summary>
        /// The reader from ExecProcReaderAsync goes straight to the reader overload, which disposes
        /// it. The outer using then disposes it a second time, which ADO.NET tolerates. The mapping
        /// itself runs synchronously through rdr.Read(), not ReadAsync, so the rows are pulled on
        /// the calling thread after the await.
        /// </summary>
        public async static Task<List<PhysicalVerification>> PhysicalVerification(string sql)
        {
            using (var rdr = await Utils.V(sql))
                return DTO.PhysicalVerification(rdr);

        }
        /// <summary>
        /// This is the synchronous counterpart of the async loader. It gets its reader from
        /// Utils.W, and the mapper disposes that reader.
        /// </summary>
        public static List<PhysicalVerification> PhysicalVerification_X(string sql)
        {
            return DTO.PhysicalVerification(Utils.W(sql));
        }
        /// <summary>
        /// ExpectedQuantity and ConfirmedBy may be NULL in the row and map to nullable fields.
        /// ActualQuantity and VerifiedBy are read with the non-null Int32 getter. Keep the getter
        /// matched to the column's nullability if the schema changes.
        /// </summary>
        public static List<PhysicalVerification> PhysicalVerification(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Same contract as the other mappers: a null reader gives null, and zero rows give
                // an empty list.
                if (rdr == null)
                    return null;

                var list = new List<PhysicalVerification>();

                while (rdr.Read())
                {
                    // PostingChartDifferenceFK is optional, so a check with no linked posting rule
                    // keeps null here and is not forced to 0.
                    var obj = new PhysicalVerification()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        GoodsReceivedNotesFK = Utils.GetDBInt32(rdr["GoodsReceivedNotesFK"]),
                        VerificationDate = Utils.GetDBDateTime(rdr["VerificationDate"]),
                        ExpectedQuantity = Utils.GetDBInt32Null(rdr["ExpectedQuantity"]),
                        ActualQuantity = Utils.GetDBInt32(rdr["ActualQuantity"]),
                        VerifiedBy = Utils.GetDBInt32(rdr["VerifiedBy"]),
                        ConfirmedBy = Utils.GetDBInt32Null(rdr["ConfirmedBy"]),
                        PostingChartDifferenceFK = Utils.GetDBInt32Null(rdr["PostingChartDifferenceFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        #endregion

        #region [ PhysicalVerificationAttachment ]

        /// <summary>
        /// This is the async loader for attachments. The rows carry PhysicalVerificationFK, which
        /// links each one to its parent check.
        /// </summary>
        public async static Task<List<PhysicalVerificationAttachment>> PhysicalVerificationAttachment(string sql)
        {
            using (var rdr = await Utils.V(sql))
                return DTO.PhysicalVerificationAttachment(rdr);

        }
        public static List<PhysicalVerificationAttachment> PhysicalVerificationAttachment_X(string sql)
        {
            return DTO.PhysicalVerificationAttachment(Utils.W(sql));
        }

        /// <summary>
        /// FileSize and AttachmentType are nullable. A row with no recorded size keeps null rather
        /// than 0, so consumers should not add up sizes without checking for null.
        /// </summary>
        public static List<PhysicalVerificationAttachment> PhysicalVerificationAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var list = new List<PhysicalVerificationAttachment>();

                while (rdr.Read())
                {
                    // Filename, MimeType and Notes go through GetDBString. What it returns for
                    // NULL is decided in Utils, not here.
                    var obj = new PhysicalVerificationAttachment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        PhysicalVerificationFK = Utils.GetDBInt32(rdr["PhysicalVerificationFK"]),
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
                    list.Add(obj);
                }
                return list;
            }
        }
        #endregion

        #region [ PhysicalVerificationAttachmentType ]

        public async static Task<List<PhysicalVerificationAttachmentType>> PhysicalVerificationAttachmentType(string sql)
        {
            using (var rdr = await Utils.V(sql))
                return DTO.PhysicalVerificationAttachmentType(rdr);

        }
        public static List<PhysicalVerificationAttachmentType> PhysicalVerificationAttachmentType_X(string sql)
        {
            return DTO.PhysicalVerificationAttachmentType(Utils.W(sql));
        }
        /// <summary>
        /// This type maps no SysRef column, unlike most records in this class. Adding a SysRef read
        /// here would throw against queries that do not return that column.
        /// </summary>
        public static List<PhysicalVerificationAttachmentType> PhysicalVerificationAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var list = new List<PhysicalVerificationAttachmentType>();

                while (rdr.Read())
                {
                    // IsRequired is read with the non-null bool getter alongside IsDeleted.
                    var obj = new PhysicalVerificationAttachmentType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        PhysicalVerificationAttachmentTypeName = Utils.GetDBString(rdr["PhysicalVerificationAttachmentTypeName"]),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        #endregion

        #region [ Software ]

        public async static Task<List<Software>> Software(string sql)
        {
            using (var rdr = await Utils.V(sql))
                return DTO.Software(rdr);

        }
        public static List<Software> Software_X(string sql)
        {
            return DTO.Software(Utils.W(sql));
        }
        /// <summary>
        /// ManufacturerFK is read as a required Int32, while Notes and SysRef are strings.
        /// </summary>
        public static List<Software> Software(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var list = new List<Software>();

                while (rdr.Read())
                {
                    var obj = new Software()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        SoftwareName = Utils.GetDBString(rdr["SoftwareName"]),
                        ManufacturerFK = Utils.GetDBInt32(rdr["ManufacturerFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        #endregion

        #region [ SoftwareLicenseDeployed ]

        public async static Task<List<SoftwareLicenseDeployed>> SoftwareLicenseDeployed(string sql)
        {
            using (var rdr = await Utils.V(sql))
                return DTO.SoftwareLicenseDeployed(rdr);

        }
        public static List<SoftwareLicenseDeployed> SoftwareLicenseDeployed_X(string sql)
        {
            return DTO.SoftwareLicenseDeployed(Utils.W(sql));
        }
        /// <summary>
        /// Each deployment row points to a purchase through SoftwareLicensePurchasedFK and to one
        /// device through DeviceFK. LicenseCount is the count for this deployment only. Totals
        /// across deployments are not worked out here.
        /// </summary>
        public static List<SoftwareLicenseDeployed> SoftwareLicenseDeployed(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var list = new List<SoftwareLicenseDeployed>();

                while (rdr.Read())
                {
                    // DateDeployed is required. AllocatedTo is optional and stays null when
                    // unassigned.
                    var obj = new SoftwareLicenseDeployed()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        SoftwareLicensePurchasedFK = Utils.GetDBInt32(rdr["SoftwareLicensePurchasedFK"]),
                        LicenseCount = Utils.GetDBInt32(rdr["LicenseCount"]),
                        DeviceFK = Utils.GetDBInt32(rdr["DeviceFK"]),
                        DateDeployed = Utils.GetDBDateTime(rdr["DateDeployed"]),
                        AllocatedTo = Utils.GetDBInt32Null(rdr["AllocatedTo"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        #endregion

        #region [ SoftwareLicensePurchased ]

        public static async Task<List<SoftwareLicensePurchased>> SoftwareLicensePurchased(string sql)
        {
            using (var rdr = await Utils.V(sql))
                return DTO.SoftwareLicensePurchased(rdr);

        }
        public static List<SoftwareLicensePurchased> SoftwareLicensePurchased_X(string sql)
        {
            return DTO.SoftwareLicensePurchased(Utils.W(sql));
        }
        /// <summary>
        /// LicenseExpiryDate is nullable, so a null value means the row has no expiry recorded, not
        /// a zero date. DistributorFK is optional, but GoodsReceivedNotesFK is required.
        /// </summary>
        public static List<SoftwareLicensePurchased> SoftwareLicensePurchased(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var list = new List<SoftwareLicensePurchased>();

                while (rdr.Read())
                {
                    // Version is mapped as text, so version strings are taken as stored and not
                    // parsed.
                    var obj = new SoftwareLicensePurchased()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        SoftwareFK = Utils.GetDBInt32(rdr["SoftwareFK"]),
                        Version = Utils.GetDBString(rdr["Version"]),
                        DistributorFK = Utils.GetDBInt32Null(rdr["DistributorFK"]),
                        GoodsReceivedNotesFK = Utils.GetDBInt32(rdr["GoodsReceivedNotesFK"]),
                        LicenseCount = Utils.GetDBInt32(rdr["LicenseCount"]),
                        LicenseExpiryDate = Utils.GetDBDateTimeNull(rdr["LicenseExpiryDate"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        #endregion

        #region [ XSysMenuCategory ]

        #if REPEAT // built in DTO.XSysMenuCategory-RelatedTransactionType.cs
        public async static Task<List<XSysMenuCategory>> XSysMenuCategory(string sql)
        {
            using (var rdr = await Utils.V(sql))
                return DTO.XSysMenuCategory(rdr);

        }
        #endif
        public static List<XSysMenuCategory> XSysMenuCategory_X(string sql)
        {
            return DTO.XSysMenuCategory(Utils.W(sql));
        }
        /// <summary>
        /// The column name xSysClientFK keeps its lower-case prefix. The lookup by name must match
        /// the query's column alias exactly as spelled. CategoryFK is nullable.
        /// </summary>
        public static List<XSysMenuCategory> XSysMenuCategory(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var list = new List<XSysMenuCategory>();

                while (rdr.Read())
                {
                    // Like FacilityType and PhysicalVerificationAttachmentType, this record reads
                    // no SysRef.
                    var obj = new XSysMenuCategory()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        xSysClientFK = Utils.GetDBInt32(rdr["xSysClientFK"]),
                        CategoryFK = Utils.GetDBInt32Null(rdr["CategoryFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        #endregion

        #region [ FacilityType ]

        #if REPEAT // built in DTO.XSysMenuCategory-RelatedTransactionType.cs
        public async static Task<List<FacilityType>> FacilityType(string sql)
        {
            using (var rdr = await Utils.V(sql))
                return DTO.FacilityType(rdr);

        }
        #endif
        public static List<FacilityType> FacilityType_X(string sql)
        {
            return DTO.FacilityType(Utils.W(sql));
        }
        /// <summary>
        /// This record holds only a name plus the shared audit and row-version columns.
        /// </summary>
        public static List<FacilityType> FacilityType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var list = new List<FacilityType>();

                while (rdr.Read())
                {
                    var obj = new FacilityType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        FacilityTypeName = Utils.GetDBString(rdr["FacilityTypeName"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        #endregion

        #region [ PostingChart ]

        #if REPEAT // built in DTO.XSysMenuCategory-RelatedTransactionType.cs
        public async static Task<List<PostingChart>> PostingChart(string sql)
        {
            using (var rdr = await Utils.V(sql))
                return DTO.PostingChart(rdr);

        }
        #endif
        public static List<PostingChart> PostingChart_X(string sql)
        {
            return DTO.PostingChart(Utils.W(sql));
        }
        /// <summary>
        /// DebitAccountFK and CreditAccountFK are both required Int32 values.
        /// </summary>
        public static List<PostingChart> PostingChart(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var list = new List<PostingChart>();

                while (rdr.Read())
                {
                    // A PhysicalVerification row refers to one of these rules through its nullable
                    // PostingChartDifferenceFK.
                    var obj = new PostingChart()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        DebitAccountFK = Utils.GetDBInt32(rdr["DebitAccountFK"]),
                        CreditAccountFK = Utils.GetDBInt32(rdr["CreditAccountFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        #endregion

        #region [ MaintenanceSchedule ]

        #if REPEAT // built in DTO.XSysMenuCategory-RelatedTransactionType.cs
        public async static Task<List<MaintenanceSchedule>> MaintenanceSchedule(string sql)
        {
            using (var rdr = await Utils.V(sql))
                return DTO.MaintenanceSchedule(rdr);

        }
        #endif
        public static List<MaintenanceSchedule> MaintenanceSchedule_X(string sql)
        {
            return DTO.MaintenanceSchedule(Utils.W(sql));
        }
        /// <summary>
        /// The type, frequency and goods-received-note keys are required. The provider and all
        /// three dates are nullable, so a schedule can exist before its maintenance or warranty
        /// period starts.
        /// </summary>
        public static List<MaintenanceSchedule> MaintenanceSchedule(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var list = new List<MaintenanceSchedule>();

                while (rdr.Read())
                {
                    // WarrantyStartDate and WarrantyEndDate are mapped on their own. No ordering
                    // between them is checked here, so an end date earlier than the start date
                    // passes through unchanged.
                    var obj = new MaintenanceSchedule()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        GoodsReceivedNotesFK = Utils.GetDBInt32(rdr["GoodsReceivedNotesFK"]),
                        MaintenanceTypeFK = Utils.GetDBInt32(rdr["MaintenanceTypeFK"]),
                        MaintenanceFrequencyFK = Utils.GetDBInt32(rdr["MaintenanceFrequencyFK"]),
                        PreferredMaintenanceProvider = Utils.GetDBInt32Null(rdr["PreferredMaintenanceProvider"]),
                        MaintenanceStartDate = Utils.GetDBDateTimeNull(rdr["MaintenanceStartDate"]),
                        WarrantyStartDate = Utils.GetDBDateTimeNull(rdr["WarrantyStartDate"]),
                        WarrantyEndDate = Utils.GetDBDateTimeNull(rdr["WarrantyEndDate"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        #endregion

    }
}
