using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;

using ErpWeb.Services.MyCode;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net.Http.Headers;

// DTO___ = Data Transfer Object. Useful for Lighter weight object to transfer data to webpage

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region EngineType

        /// <summary>
        /// Maps every row of an engine type result into an EngineType, reading columns by name, so
        /// the query must return every column listed below or the indexer throws. Unlike the other
        /// regions, this one has no overload that takes SQL text; callers must supply the reader
        /// themselves.
        /// </summary>
        public static List<EngineType> EngineType(SqlDataReader rdr)
        {
            // The reader is always disposed when this method returns, so the caller cannot read
            // further result sets from it afterwards. A using statement on a null reference skips
            // Dispose, so the null check inside the block is still reached.
            using (rdr)
            {
                // A null reader gives null, not an empty list. Callers must tell "no reader" apart
                // from "query ran but matched nothing", which gives an empty list.
                if (rdr == null) return null;
                // Starts empty, so a result set with no rows comes back as a list with zero items.
                List<EngineType> r = new List<EngineType>();
                // Rows are mapped in the order the reader yields them. Any ordering has to come
                // from the ORDER BY in the query.
                while (rdr.Read())
                {
                    // Fields given a fallback argument are always filled in, while those read
                    // through the ...Null helpers may stay null. For example, YearBuilt here is
                    // nullable, but on Vessel it is read with a fallback of 0.
                    EngineType item = new EngineType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        EngineTypeName = Utils.GetDBString(rdr["EngineTypeName"], ""),
                        BuiltBy = Utils.GetDBInt32Null(rdr["BuiltBy"]),
                        YearBuilt = Utils.GetDBInt16Null(rdr["YearBuilt"]),
                        CapacityKwh = Utils.GetDBInt32Null(rdr["CapacityKwh"]),
                        CylinderCount = Utils.GetDBByteNull(rdr["CylinderCount"]),
                        StrokeLength = Utils.GetDBInt32Null(rdr["StrokeLength"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    r.Add(item);
                }
                // The list is complete here because the whole result set was read before the
                // reader is disposed.
                return r;
            }
        }

        #endregion // EngineType

        #region OperationalArea

        /// <summary>
        /// Awaits the reader from Utils.R_ and then maps it on the continuation. The result is null
        /// when no reader comes back.
        /// </summary>
        #if REPEAT // built in DTO.Vessel-TaxTransDeposit.cs
        public static async Task<List<OperationalArea>> OperationalArea(string sql) =>
            OperationalArea(await Utils.V(sql));
        #endif

        /// <summary>
        /// Blocking counterpart of the async overload. The _X suffix is what keeps the two apart,
        /// since both take only a string and C# cannot overload on return type alone.
        /// </summary>
        public static List<OperationalArea> OperationalArea_X(string sql) =>
            OperationalArea(Utils.W(sql)); // sync

        /// <summary>
        /// Same contract as the other readers: it always disposes the reader, returns null for a
        /// null reader, and returns an empty list for zero rows.
        /// </summary>
        public static List<OperationalArea> OperationalArea(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<OperationalArea> r = new List<OperationalArea>();
                while (rdr.Read())
                {
                    OperationalArea item = new OperationalArea
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        OperationalAreaName = Utils.GetDBString(rdr["OperationalAreaName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    r.Add(item);
                }
                return r;
            }
        }
        #endregion // OperationalArea

        #region Vessel

        /// <summary>
        /// The SQL text is passed through unchanged, so any values in it must already be made safe
        /// by the caller.
        /// </summary>
        #if REPEAT // built in DTO.Vessel-TaxTransDeposit.cs
        public static async Task<List<Vessel>> Vessel(string sql) =>
            Vessel(await Utils.V(sql));
        #endif

        public static List<Vessel> Vessel_X(string sql) =>
            Vessel(Utils.W(sql)); // sync

        /// <summary>
        /// Each row needs all the columns read below, including VesselTypeFK and BuiltBy. These are
        /// read with a fallback of 0, so a 0 in the result stands for whatever that helper returns
        /// for a missing value, not for a real key.
        /// </summary>
        public static List<Vessel> Vessel(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<Vessel> r = new List<Vessel>();
                while (rdr.Read())
                {
                    // YearBuilt here is read with GetDBInt16 and a fallback of 0, unlike the
                    // nullable reading on EngineType. A caller testing for "unknown year" must
                    // therefore check for 0, not null.
                    Vessel item = new Vessel
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VesselTypeFK = Utils.GetDBInt32(rdr["VesselTypeFK"], 0),
                        OriginalName = Utils.GetDBString(rdr["OriginalName"], ""),
                        DeckCount = Utils.GetDBByteNull(rdr["DeckCount"]),
                        MastCount = Utils.GetDBByteNull(rdr["MastCount"]),
                        TonnageGross = Utils.GetDBInt32Null(rdr["TonnageGross"]),
                        TonnageNet = Utils.GetDBInt32Null(rdr["TonnageNet"]),
                        TonnageRegistered = Utils.GetDBInt32Null(rdr["TonnageRegistered"]),
                        YearBuilt = Utils.GetDBInt16(rdr["YearBuilt"], 0),
                        BuiltBy = Utils.GetDBInt32(rdr["BuiltBy"], 0),
                        Length = Utils.GetDBInt32Null(rdr["Length"]),
                        Breadth = Utils.GetDBInt32Null(rdr["Breadth"]),
                        MouldedDepth = Utils.GetDBInt32Null(rdr["MouldedDepth"]),
                        VesselMaterialFK = Utils.GetDBInt32Null(rdr["VesselMaterialFK"]),
                        VesselId = Utils.GetDBString(rdr["VesselId"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    r.Add(item);
                }
                return r;
            }
        }
        #endregion // Vessel

        #region VesselAttachment

        /// <summary>
        /// Attachment rows carry file metadata only: name, size and MIME type. No file content is
        /// read by this mapper.
        /// </summary>
        #if REPEAT // built in DTO.Vessel-TaxTransDeposit.cs
        public static async Task<List<VesselAttachment>> VesselAttachment(string sql) =>
            VesselAttachment(await Utils.V(sql));
        #endif

        public static List<VesselAttachment> VesselAttachment_X(string sql) =>
            VesselAttachment(Utils.W(sql)); // sync

        /// <summary>
        /// FileSize and AttachmentType are nullable, while Filename, MimeType and Notes fall back
        /// to an empty string. Because of that, an empty string cannot be told apart from a missing
        /// value in the result.
        /// </summary>
        public static List<VesselAttachment> VesselAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<VesselAttachment> r = new List<VesselAttachment>();
                while (rdr.Read())
                {
                    VesselAttachment item = new VesselAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VesselFK = Utils.GetDBInt32(rdr["VesselFK"], 0),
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
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    r.Add(item);
                }
                return r;
            }
        }
        #endregion // VesselAttachment

        #region VesselAttachmentType

        #if REPEAT // built in DTO.Vessel-TaxTransDeposit.cs
        public static async Task<List<VesselAttachmentType>> VesselAttachmentType(string sql) =>
            VesselAttachmentType(await Utils.V(sql));
        #endif

        public static List<VesselAttachmentType> VesselAttachmentType_X(string sql) =>
            VesselAttachmentType(Utils.W(sql)); // sync

        /// <summary>
        /// Shares its column layout with the crew certification attachment type mapper, except for
        /// the name column. IsRequired falls back to false.
        /// </summary>
        public static List<VesselAttachmentType> VesselAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<VesselAttachmentType> r = new List<VesselAttachmentType>();
                while (rdr.Read())
                {
                    VesselAttachmentType item = new VesselAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VesselAttachmentTypeName = Utils.GetDBString(rdr["VesselAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    r.Add(item);
                }
                return r;
            }
        }
        #endregion // VesselAttachmentType

        #region VesselClass

        #if REPEAT // built in DTO.Vessel-TaxTransDeposit.cs
        public static async Task<List<VesselClass>> VesselClass(string sql) =>
            VesselClass(await Utils.V(sql));
        #endif

        public static List<VesselClass> VesselClass_X(string sql) =>
            VesselClass(Utils.W(sql)); // sync

        /// <summary>
        /// Lookup rows with no SysRef column. Adding SysRef to this initializer would make every
        /// query that omits that column fail.
        /// </summary>
        public static List<VesselClass> VesselClass(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<VesselClass> r = new List<VesselClass>();
                while (rdr.Read())
                {
                    VesselClass item = new VesselClass
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VesselClassName = Utils.GetDBString(rdr["VesselClassName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    r.Add(item);
                }
                return r;
            }
        }
        #endregion // VesselClass

        #region VesselClassification

        #if REPEAT // built in DTO.Vessel-TaxTransDeposit.cs
        public static async Task<List<VesselClassification>> VesselClassification(string sql) =>
            VesselClassification(await Utils.V(sql));
        #endif

        public static List<VesselClassification> VesselClassification_X(string sql) =>
            VesselClassification(Utils.W(sql)); // sync

        /// <summary>
        /// DateStarted is read with GetDBDateTime and no fallback argument, unlike DateStopped,
        /// which is nullable. Whatever that helper returns for a missing value ends up in
        /// DateStarted, so queries should not return a null start date.
        /// </summary>
        public static List<VesselClassification> VesselClassification(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<VesselClassification> r = new List<VesselClassification>();
                while (rdr.Read())
                {
                    // A null DateStopped stays null here, so open-ended periods keep no end date.
                    VesselClassification item = new VesselClassification
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VesselFK = Utils.GetDBInt32(rdr["VesselFK"], 0),
                        VesselClassFK = Utils.GetDBInt32(rdr["VesselClassFK"], 0),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    r.Add(item);
                }
                return r;
            }
        }
        #endregion // VesselClassification

        #region VesselCrew

        public static async Task<List<VesselCrew>> VesselCrew(string sql) =>
            VesselCrew(await Utils.V(sql));

        public static List<VesselCrew> VesselCrew_X(string sql) =>
            VesselCrew(Utils.W(sql)); // sync

        /// <summary>
        /// Same period layout as VesselClassification. DateStarted takes no fallback, and
        /// DateStopped may be null.
        /// </summary>
        public static List<VesselCrew> VesselCrew(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<VesselCrew> r = new List<VesselCrew>();
                while (rdr.Read())
                {
                    VesselCrew item = new VesselCrew
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VesselFK = Utils.GetDBInt32(rdr["VesselFK"], 0),
                        NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
                        VesselCrewRoleFK = Utils.GetDBInt32(rdr["VesselCrewRoleFK"], 0),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    r.Add(item);
                }
                return r;
            }
        }
        #endregion // VesselCrew

        #region VesselCrewCertification

        public static async Task<List<VesselCrewCertification>> VesselCrewCertification(string sql) =>
            VesselCrewCertification(await Utils.V(sql));

        public static List<VesselCrewCertification> VesselCrewCertification_X(string sql) =>
            VesselCrewCertification(Utils.W(sql)); // sync

        public static List<VesselCrewCertification> VesselCrewCertification(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<VesselCrewCertification> r = new List<VesselCrewCertification>();
                while (rdr.Read())
                {
                    // YearObtained falls back to 0, so a missing year shows up as 0, not as null.
                    VesselCrewCertification item = new VesselCrewCertification
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
                        VesselCrewQualificationFK = Utils.GetDBInt32(rdr["VesselCrewQualificationFK"], 0),
                        YearObtained = Utils.GetDBInt16(rdr["YearObtained"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    r.Add(item);
                }
                return r;
            }
        }
        #endregion // VesselCrewCertification

        #region VesselCrewCertificationAttachment

        public static async Task<List<VesselCrewCertificationAttachment>> VesselCrewCertificationAttachment(string sql) =>
            VesselCrewCertificationAttachment(await Utils.V(sql));

        public static List<VesselCrewCertificationAttachment> VesselCrewCertificationAttachment_X(string sql) =>
            VesselCrewCertificationAttachment(Utils.W(sql)); // sync

        /// <summary>
        /// Mirrors the VesselAttachment mapper, but keys on VesselCrewCertificationFK instead of
        /// VesselFK.
        /// </summary>
        public static List<VesselCrewCertificationAttachment> VesselCrewCertificationAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<VesselCrewCertificationAttachment> r = new List<VesselCrewCertificationAttachment>();
                while (rdr.Read())
                {
                    VesselCrewCertificationAttachment item = new VesselCrewCertificationAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VesselCrewCertificationFK = Utils.GetDBInt32(rdr["VesselCrewCertificationFK"], 0),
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
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    r.Add(item);
                }
                return r;
            }
        }
        #endregion // VesselCrewCertificationAttachment

        #region VesselCrewCertificationAttachmentType

        public static async Task<List<VesselCrewCertificationAttachmentType>> VesselCrewCertificationAttachmentType(string sql) =>
            VesselCrewCertificationAttachmentType(await Utils.V(sql));

        public static List<VesselCrewCertificationAttachmentType> VesselCrewCertificationAttachmentType_X(string sql) =>
            VesselCrewCertificationAttachmentType(Utils.W(sql)); // sync

        /// <summary>
        /// Same layout as VesselAttachmentType, apart from the name column.
        /// </summary>
        public static List<VesselCrewCertificationAttachmentType> VesselCrewCertificationAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<VesselCrewCertificationAttachmentType> r = new List<VesselCrewCertificationAttachmentType>();
                while (rdr.Read())
                {
                    VesselCrewCertificationAttachmentType item = new VesselCrewCertificationAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VesselCrewCertificationAttachmentTypeName = Utils.GetDBString(rdr["VesselCrewCertificationAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    r.Add(item);
                }
                return r;
            }
        }
        #endregion // VesselCrewCertificationAttachmentType

        #region VesselCrewQualification

        /// <summary>
        /// Only the async form exists for this type. It depends on a reader overload of
        /// VesselCrewQualification in another part of this partial class.
        /// </summary>
        public static async Task<List<VesselCrewQualification>> VesselCrewQualification(string sql) =>
            VesselCrewQualification(await Utils.V(sql));

        #endregion // VesselCrewQualification
    }
}
