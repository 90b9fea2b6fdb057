using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using static System.Convert;
using static System.DBNull;
using static System.DateTime;
using static System.Diagnostics.Debug;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        /// <summary>
        /// Maps every row of the reader to one VehicleAccidentReportInvolving and disposes the
        /// reader before returning. A null reader yields null, not an empty list. A reader with no
        /// rows yields an empty list. Each rdr["..."] lookup throws IndexOutOfRangeException if the
        /// query did not select that column, so the SQL must return every name used below.
        /// </summary>
        public static List<VehicleAccidentReportInvolving> VehicleAccidentReportInvolving(SqlDataReader rdr)
        {
            // The using block owns the reader, so the caller must not read from it after this
            // call. A using on a null reference is legal in C#, which is why the null test can sit
            // inside the block.
            using (rdr)
            {
                // Callers can tell "no reader" (null) apart from "no rows" (empty list), so keep
                // both outcomes distinct.
                if (rdr == null) return null;
                var L = new List<VehicleAccidentReportInvolving>();
                while (rdr.Read())
                {
                    var m = new VehicleAccidentReportInvolving()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        VehicleAccidentReportFK = GetDBInt32(rdr["VehicleAccidentReportFK"], 0),
                        VehicleFK = GetDBInt32(rdr["VehicleFK"], 0),
                        DriverFK = GetDBInt32Null(rdr["DriverFK"]),
                        Notes = GetDBString(rdr["Notes"]),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = GetDBString(rdr["SysRef"])
                    };
                    L.Add(m);
                }
                return L;
            }
        }

        /// <summary>
        /// Opens the reader asynchronously, but the rows are then read synchronously by the
        /// overload that takes the reader. That overload also disposes the reader. Disposing it a
        /// second time here at the end of this using has no further effect on a SqlDataReader.
        /// </summary>
        #if REPEAT // built in DTO.VatFilingAttachment-VehicleInspection.cs
        public static async System.Threading.Tasks.Task<List<VehicleAccidentReportVictims>> VehicleAccidentReportVictims(string sql)
        {
            using (var rdr = await SqlHelper.ExecuteReaderAsync(sql))
                return VehicleAccidentReportVictims(rdr);
        }
        #endif

        /// <summary>
        /// Synchronous counterpart. It feeds the reader from W(sql) into the same mapper, so both
        /// paths share one set of column rules and the same null/empty behaviour.
        /// </summary>
        public static List<VehicleAccidentReportVictims> VehicleAccidentReportVictims_X(string sql)
        {
            return VehicleAccidentReportVictims(W(sql));
        }

        /// <summary>
        /// Victim rows need NoncorporateFK in place of the vehicle and driver columns used by the
        /// involving rows. The columns that are mapped through the Null variants keep an absent
        /// value apart from a real number. The columns given a fallback of 0 do not.
        /// </summary>
        public static List<VehicleAccidentReportVictims> VehicleAccidentReportVictims(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var L = new List<VehicleAccidentReportVictims>();
                while (rdr.Read())
                {
                    var m = new VehicleAccidentReportVictims()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        VehicleAccidentReportFK = GetDBInt32(rdr["VehicleAccidentReportFK"], 0),
                        NoncorporateFK = GetDBInt32(rdr["NoncorporateFK"], 0),
                        Notes = GetDBString(rdr["Notes"]),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = GetDBString(rdr["SysRef"])
                    };
                    L.Add(m);
                }
                return L;
            }
        }

        /// <summary>
        /// Async loader for allocations. The reader is disposed by the mapping overload; the outer
        /// using only repeats that.
        /// </summary>
        #if REPEAT // built in DTO.VatFilingAttachment-VehicleInspection.cs
        public static async System.Threading.Tasks.Task<List<VehicleAllocation>> VehicleAllocation(string sql)
        {
            using (var rdr = await SqlHelper.ExecuteReaderAsync(sql))
                return VehicleAllocation(rdr);
        }
        #endif

        public static List<VehicleAllocation> VehicleAllocation_X(string sql)
        {
            return VehicleAllocation(W(sql));
        }

        /// <summary>
        /// DateAllocated goes through the non-nullable date helper, while DateRetrieved stays
        /// nullable. An allocation can therefore be open, with no retrieval yet, but it always
        /// carries a start date.
        /// </summary>
        public static List<VehicleAllocation> VehicleAllocation(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var L = new List<VehicleAllocation>();
                while (rdr.Read())
                {
                    var m = new VehicleAllocation()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        GoodsReceivedNotesFK = GetDBInt32(rdr["GoodsReceivedNotesFK"], 0),
                        AllocatedToFK = GetDBInt32(rdr["AllocatedToFK"], 0),
                        DrivenBy = GetDBInt32Null(rdr["DrivenBy"]),
                        DateAllocated = GetDBDateTime(rdr["DateAllocated"]),
                        DateRetrieved = GetDBDateTimeNull(rdr["DateRetrieved"]),
                        Notes = GetDBString(rdr["Notes"]),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = GetDBString(rdr["SysRef"])
                    };
                    L.Add(m);
                }
                return L;
            }
        }

        /// <summary>
        /// Async loader for vehicle attachments. The query must select the file metadata columns as
        /// well as the audit columns.
        /// </summary>
        #if REPEAT // built in DTO.VatFilingAttachment-VehicleInspection.cs
        public static async System.Threading.Tasks.Task<List<VehicleAttachment>> VehicleAttachment(string sql)
        {
            using (var rdr = await SqlHelper.ExecuteReaderAsync(sql))
                return VehicleAttachment(rdr);
        }
        #endif

        public static List<VehicleAttachment> VehicleAttachment_X(string sql)
        {
            return VehicleAttachment(W(sql));
        }

        /// <summary>
        /// FileSize and AttachmentType are nullable, so a file row can exist without a size or a
        /// type. Filename and MimeType are read as strings.
        /// </summary>
        public static List<VehicleAttachment> VehicleAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var L = new List<VehicleAttachment>();
                while (rdr.Read())
                {
                    var m = new VehicleAttachment()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        VehicleFK = GetDBInt32(rdr["VehicleFK"], 0),
                        Filename = GetDBString(rdr["Filename"]),
                        FileSize = GetDBInt32Null(rdr["FileSize"]),
                        MimeType = GetDBString(rdr["MimeType"]),
                        Notes = GetDBString(rdr["Notes"]),
                        AttachmentType = GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = GetDBString(rdr["SysRef"])
                    };
                    L.Add(m);
                }
                return L;
            }
        }

        /// <summary>
        /// Async loader for the attachment type lookup.
        /// </summary>
        #if REPEAT // built in DTO.VatFilingAttachment-VehicleInspection.cs
        public static async System.Threading.Tasks.Task<List<VehicleAttachmentType>> VehicleAttachmentType(string sql)
        {
            using (var rdr = await SqlHelper.ExecuteReaderAsync(sql))
                return VehicleAttachmentType(rdr);
        }
        #endif

        public static List<VehicleAttachmentType> VehicleAttachmentType_X(string sql)
        {
            return VehicleAttachmentType(W(sql));
        }

        /// <summary>
        /// Unlike most records here, this one reads no SysRef column. A query for attachment types
        /// does not have to return SysRef, but it must return IsRequired.
        /// </summary>
        public static List<VehicleAttachmentType> VehicleAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var L = new List<VehicleAttachmentType>();
                while (rdr.Read())
                {
                    var m = new VehicleAttachmentType()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        VehicleAttachmentTypeName = GetDBString(rdr["VehicleAttachmentTypeName"]),
                        IsRequired = GetDBBool(rdr["IsRequired"]),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"])
                    };
                    L.Add(m);
                }
                return L;
            }
        }

        /// <summary>
        /// Async loader for vehicle classes.
        /// </summary>
        #if REPEAT // built in DTO.VatFilingAttachment-VehicleInspection.cs
        public static async System.Threading.Tasks.Task<List<VehicleClass>> VehicleClass(string sql)
        {
            using (var rdr = await SqlHelper.ExecuteReaderAsync(sql))
                return VehicleClass(rdr);
        }
        #endif

        public static List<VehicleClass> VehicleClass_X(string sql)
        {
            return VehicleClass(W(sql));
        }

        /// <summary>
        /// EngineCapacityRangeFrom and EngineCapacityRangeTo are read as strings, not numbers. Any
        /// range comparison done elsewhere works on text unless it converts them first.
        /// </summary>
        public static List<VehicleClass> VehicleClass(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var L = new List<VehicleClass>();
                while (rdr.Read())
                {
                    var m = new VehicleClass()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        VehicleTypeFK = GetDBInt32(rdr["VehicleTypeFK"], 0),
                        EngineCapacityRangeFrom = GetDBString(rdr["EngineCapacityRangeFrom"]),
                        EngineCapacityRangeTo = GetDBString(rdr["EngineCapacityRangeTo"]),
                        IsPrivateUse = GetDBBool(rdr["IsPrivateUse"]),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = GetDBString(rdr["SysRef"])
                    };
                    L.Add(m);
                }
                return L;
            }
        }

        /// <summary>
        /// Async loader for inspections.
        /// </summary>
        #if REPEAT // built in DTO.VatFilingAttachment-VehicleInspection.cs
        public static async System.Threading.Tasks.Task<List<VehicleInspection>> VehicleInspection(string sql)
        {
            using (var rdr = await SqlHelper.ExecuteReaderAsync(sql))
                return VehicleInspection(rdr);
        }
        #endif

        public static List<VehicleInspection> VehicleInspection_X(string sql)
        {
            return VehicleInspection(W(sql));
        }

        /// <summary>
        /// InspectionGarage is read as a plain int with a fallback of 0, while BillDetailsFK is
        /// nullable. An inspection can therefore be stored before any bill is linked to it.
        /// </summary>
        public static List<VehicleInspection> VehicleInspection(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var L = new List<VehicleInspection>();
                while (rdr.Read())
                {
                    var m = new VehicleInspection()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        VehicleFK = GetDBInt32(rdr["VehicleFK"], 0),
                        VehicleInspectionTypeFK = GetDBInt32(rdr["VehicleInspectionTypeFK"], 0),
                        InspectionDate = GetDBDateTime(rdr["InspectionDate"]),
                        InspectionGarage = GetDBInt32(rdr["InspectionGarage"], 0),
                        BillDetailsFK = GetDBInt32Null(rdr["BillDetailsFK"]),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = GetDBString(rdr["SysRef"])
                    };
                    L.Add(m);
                }
                return L;
            }
        }

        /// <summary>
        /// Async loader for inspection attachments. It shares the column layout of vehicle
        /// attachments, except that it uses VehicleInspectionFK.
        /// </summary>
        #if REPEAT // built in DTO.VehicleInspection-VehicleOvernightParking.cs
        public static async System.Threading.Tasks.Task<List<VehicleInspectionAttachment>> VehicleInspectionAttachment(string sql)
        {
            using (var rdr = await SqlHelper.ExecuteReaderAsync(sql))
                return VehicleInspectionAttachment(rdr);
        }
        #endif

        public static List<VehicleInspectionAttachment> VehicleInspectionAttachment_X(string sql)
        {
            return VehicleInspectionAttachment(W(sql));
        }

        /// <summary>
        /// Same field rules as VehicleAttachment: FileSize and AttachmentType may be absent, and
        /// the parent key is VehicleInspectionFK.
        /// </summary>
        public static List<VehicleInspectionAttachment> VehicleInspectionAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var L = new List<VehicleInspectionAttachment>();
                while (rdr.Read())
                {
                    var m = new VehicleInspectionAttachment()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        VehicleInspectionFK = GetDBInt32(rdr["VehicleInspectionFK"], 0),
                        Filename = GetDBString(rdr["Filename"]),
                        FileSize = GetDBInt32Null(rdr["FileSize"]),
                        MimeType = GetDBString(rdr["MimeType"]),
                        Notes = GetDBString(rdr["Notes"]),
                        AttachmentType = GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = GetDBString(rdr["SysRef"])
                    };
                    L.Add(m);
                }
                return L;
            }
        }

        /// <summary>
        /// Async loader for the inspection attachment type lookup.
        /// </summary>
        #if REPEAT // built in DTO.VehicleInspection-VehicleOvernightParking.cs
        public static async System.Threading.Tasks.Task<List<VehicleInspectionAttachmentType>> VehicleInspectionAttachmentType(string sql)
        {
            using (var rdr = await SqlHelper.ExecuteReaderAsync(sql))
                return VehicleInspectionAttachmentType(rdr);
        }
        #endif

        public static List<VehicleInspectionAttachmentType> VehicleInspectionAttachmentType_X(string sql)
        {
            return VehicleInspectionAttachmentType(W(sql));
        }

        /// <summary>
        /// Like VehicleAttachmentType, this reads no SysRef column.
        /// </summary>
        public static List<VehicleInspectionAttachmentType> VehicleInspectionAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var L = new List<VehicleInspectionAttachmentType>();
                while (rdr.Read())
                {
                    var m = new VehicleInspectionAttachmentType()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        VehicleInspectionAttachmentTypeName = GetDBString(rdr["VehicleInspectionAttachmentTypeName"]),
                        IsRequired = GetDBBool(rdr["IsRequired"]),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"])
                    };
                    L.Add(m);
                }
                return L;
            }
        }

        /// <summary>
        /// Async loader for the inspection frequency rules.
        /// </summary>
        #if REPEAT // built in DTO.VehicleInspection-VehicleOvernightParking.cs
        public static async System.Threading.Tasks.Task<List<VehicleInspectionFrequency>> VehicleInspectionFrequency(string sql)
        {
            using (var rdr = await SqlHelper.ExecuteReaderAsync(sql))
                return VehicleInspectionFrequency(rdr);
        }
        #endif

        public static List<VehicleInspectionFrequency> VehicleInspectionFrequency_X(string sql)
        {
            return VehicleInspectionFrequency(W(sql));
        }

        /// <summary>
        /// Each row describes a band of vehicle age (AgeInYearsFrom..AgeInYearsTo) and mileage
        /// (MileageFrom..MileageTo) for one vehicle class. The bounds are passed a fallback of 0,
        /// so an absent bound is indistinguishable from a stored 0. InspectionFee goes through the
        /// decimal helper to keep the money value exact. The column name IsCommericalUse is used
        /// exactly as written, so it must match the query.
        /// </summary>
        public static List<VehicleInspectionFrequency> VehicleInspectionFrequency(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var L = new List<VehicleInspectionFrequency>();
                while (rdr.Read())
                {
                    var m = new VehicleInspectionFrequency()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        VehicleClassFK = GetDBInt32(rdr["VehicleClassFK"], 0),
                        AgeInYearsFrom = GetDBInt32(rdr["AgeInYearsFrom"], 0),
                        AgeInYearsTo = GetDBInt32(rdr["AgeInYearsTo"], 0),
                        MileageFrom = GetDBInt32(rdr["MileageFrom"], 0),
                        MileageTo = GetDBInt32(rdr["MileageTo"], 0),
                        IsCommericalUse = GetDBBool(rdr["IsCommericalUse"]),
                        FrequencyFK = GetDBInt32Null(rdr["FrequencyFK"]),
                        InspectionFee = GetDBDecimal(rdr["InspectionFee"]),
                        PostingChartFK = GetDBInt32Null(rdr["PostingChartFK"]),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = GetDBString(rdr["SysRef"])
                    };
                    L.Add(m);
                }
                return L;
            }
        }

        /// <summary>
        /// Async loader for inspection payments. It calls the overload that takes a reader, which
        /// performs the row mapping and disposes the reader.
        /// </summary>
        #if REPEAT // built in DTO.VehicleInspection-VehicleOvernightParking.cs
        public static async System.Threading.Tasks.Task<List<VehicleInspectionPayments>> VehicleInspectionPayments(string sql)
        {
            using (var rdr = await SqlHelper.ExecuteReaderAsync(sql))
                return VehicleInspectionPayments(rdr);
        }
        #endif

        /// <summary>
        /// Synchronous counterpart. It passes the reader from W(sql) to the same mapping overload.
        /// </summary>
        public static List<VehicleInspectionPayments> VehicleInspectionPayments_X(string sql)
        {
            return VehicleInspectionPayments(W(sql));
        }
    }
}
