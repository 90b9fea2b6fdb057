using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Builds one SchoolAdmissionsAttachment per row, in the order the reader returns them.
        /// Returns null, not an empty list, when the reader is null. Callers must tell "no reader"
        /// (null) apart from "no rows" (an empty list).
        /// </summary>
        public static List<SchoolAdmissionsAttachment> SchoolAdmissionsAttachment(System.Data.SqlClient.SqlDataReader rdr)
        {
            // The using block disposes the reader on every path, including when a column lookup
            // throws partway through. A null reader is allowed here: C# skips Dispose when the
            // value is null, so the null check inside still runs.
            using (rdr)
            {
                // This check sits inside the using block and relies on using tolerating null.
                // Moving it before the using would change nothing, but removing it would throw on
                // the first Read.
                if (rdr == null) return null;
                var s = new List<SchoolAdmissionsAttachment>();
                // A query with no rows leaves the loop at once and returns an empty list. Every
                // column named below must be in the result set, because the SqlDataReader indexer
                // throws IndexOutOfRangeException for an unknown name.
                while (rdr.Read())
                {
                    var d = new SchoolAdmissionsAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        SchoolAdmissionsFK = Utils.GetDBInt32(rdr["SchoolAdmissionsFK"]),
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
                    s.Add(d);
                }
                // The list holds only copied values, so returning it before the reader is disposed
                // is fine. Each entity keeps no link to the reader.
                return s;
            }
        }
        /// <summary>
        /// Asynchronous lookup. Task.Run moves the blocking Utils.W call onto a thread-pool thread.
        /// The rows are then mapped on the continuation after the await. The string parameter
        /// selects this overload; a SqlDataReader argument selects the mapping overload.
        /// </summary>
        public static async Task<List<SchoolAdmissionsAttachmentType>> SchoolAdmissionsAttachmentType(string sql)
        {
            return SchoolAdmissionsAttachmentType(await Task.Run(() => Utils.W(sql)));
        }
        /// <summary>
        /// Synchronous twin of the async lookup. It runs the query and the mapping on the calling
        /// thread. The _X suffix only keeps the name apart from the async overload with the same
        /// parameter list.
        /// </summary>
        public static List<SchoolAdmissionsAttachmentType> SchoolAdmissionsAttachmentType_X(string sql)
        {
            return SchoolAdmissionsAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Maps attachment-type rows. Unlike the attachment lists, these rows carry IsRequired and
        /// have no SysRef column. The same null and empty rules apply as for the other mappers.
        /// </summary>
        public static List<SchoolAdmissionsAttachmentType> SchoolAdmissionsAttachmentType(System.Data.SqlClient.SqlDataReader rdr)
        {
            // The reader is owned and disposed here, so callers must not reuse it after this call.
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var s = new List<SchoolAdmissionsAttachmentType>();
                while (rdr.Read())
                {
                    var d = new SchoolAdmissionsAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        SchoolAdmissionsAttachmentTypeName = Utils.GetDBString(rdr["SchoolAdmissionsAttachmentTypeName"]),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
                    };
                    s.Add(d);
                }
                return s;
            }
        }
        /// <summary>
        /// Asynchronous lookup of issued certificates. The blocking query runs through Task.Run,
        /// and the result goes to the reader overload below.
        /// </summary>
        public static async Task<List<SchoolCertificateIssued>> SchoolCertificateIssued(string sql)
        {
            return SchoolCertificateIssued(await Task.Run(() => Utils.W(sql)));
        }
        /// <summary>
        /// Synchronous twin; it blocks the calling thread for both the query and the mapping.
        /// </summary>
        public static List<SchoolCertificateIssued> SchoolCertificateIssued_X(string sql)
        {
            return SchoolCertificateIssued(Utils.W(sql));
        }

        /// <summary>
        /// DateIssued uses the non-nullable DateTime getter, while the audit dates use the nullable
        /// one. Changing a column's nullability in the query means changing its getter here as
        /// well.
        /// </summary>
        public static List<SchoolCertificateIssued> SchoolCertificateIssued(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var s = new List<SchoolCertificateIssued>();
                while (rdr.Read())
                {
                    var d = new SchoolCertificateIssued
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        SchoolAdmissionsFK = Utils.GetDBInt32(rdr["SchoolAdmissionsFK"]),
                        CertificateTypeFK = Utils.GetDBInt32(rdr["CertificateTypeFK"]),
                        DateIssued = Utils.GetDBDateTime(rdr["DateIssued"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    s.Add(d);
                }
                return s;
            }
        }
        /// <summary>
        /// Asynchronous lookup of certificate attachments; otherwise the same as the other async
        /// wrappers.
        /// </summary>
        #if REPEAT // built in DTO.SchoolCertificateIssuedAttachment-SkypeParticipants.cs
        public static async Task<List<SchoolCertificateIssuedAttachment>> SchoolCertificateIssuedAttachment(string sql)
        {
            return SchoolCertificateIssuedAttachment(await Task.Run(() => Utils.W(sql)));
        }
        #endif
        /// <summary>
        /// Synchronous twin of the certificate attachment lookup.
        /// </summary>
        public static List<SchoolCertificateIssuedAttachment> SchoolCertificateIssuedAttachment_X(string sql)
        {
            return SchoolCertificateIssuedAttachment(Utils.W(sql));
        }

        /// <summary>
        /// The column set matches SchoolAdmissionsAttachment except for the parent key,
        /// SchoolCertificateIssuedFK. Keep the two in step when attachment columns change.
        /// </summary>
        public static List<SchoolCertificateIssuedAttachment> SchoolCertificateIssuedAttachment(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var s = new List<SchoolCertificateIssuedAttachment>();
                while (rdr.Read())
                {
                    var d = new SchoolCertificateIssuedAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        SchoolCertificateIssuedFK = Utils.GetDBInt32(rdr["SchoolCertificateIssuedFK"]),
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
                    s.Add(d);
                }
                return s;
            }
        }
        /// <summary>
        /// Asynchronous lookup of certificate attachment types.
        /// </summary>
        #if REPEAT // built in DTO.SchoolCertificateIssuedAttachment-SkypeParticipants.cs
        public static async Task<List<SchoolCertificateIssuedAttachmentType>> SchoolCertificateIssuedAttachmentType(string sql)
        {
            return SchoolCertificateIssuedAttachmentType(await Task.Run(() => Utils.W(sql)));
        }
        #endif
        /// <summary>
        /// Synchronous twin of the certificate attachment type lookup.
        /// </summary>
        public static List<SchoolCertificateIssuedAttachmentType> SchoolCertificateIssuedAttachmentType_X(string sql)
        {
            return SchoolCertificateIssuedAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Uses the same shape as the other attachment-type mappers: a name, IsRequired and audit
        /// columns.
        /// </summary>
        public static List<SchoolCertificateIssuedAttachmentType> SchoolCertificateIssuedAttachmentType(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var s = new List<SchoolCertificateIssuedAttachmentType>();
                while (rdr.Read())
                {
                    var d = new SchoolCertificateIssuedAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        SchoolCertificateIssuedAttachmentTypeName = Utils.GetDBString(rdr["SchoolCertificateIssuedAttachmentTypeName"]),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
                    };
                    s.Add(d);
                }
                return s;
            }
        }
        /// <summary>
        /// Asynchronous lookup for SecurityTpe. The type and column names are spelled this way in
        /// the code and must match the query's columns exactly.
        /// </summary>
        #if REPEAT // built in DTO.SchoolCertificateIssuedAttachment-SkypeParticipants.cs
        public static async Task<List<SecurityTpe>> SecurityTpe(string sql)
        {
            return SecurityTpe(await Task.Run(() => Utils.W(sql)));
        }
        #endif
        /// <summary>
        /// Synchronous twin of the SecurityTpe lookup.
        /// </summary>
        public static List<SecurityTpe> SecurityTpe_X(string sql)
        {
            return SecurityTpe(Utils.W(sql));
        }

        /// <summary>
        /// The SecurityTpeName column name must match the result set exactly as spelled.
        /// </summary>
        public static List<SecurityTpe> SecurityTpe(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var s = new List<SecurityTpe>();
                while (rdr.Read())
                {
                    var d = new SecurityTpe
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        SecurityTpeName = Utils.GetDBString(rdr["SecurityTpeName"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
                    };
                    s.Add(d);
                }
                return s;
            }
        }
        /// <summary>
        /// Asynchronous lookup of settlement types.
        /// </summary>
        #if REPEAT // built in DTO.SchoolCertificateIssuedAttachment-SkypeParticipants.cs
        public static async Task<List<SettlementType>> SettlementType(string sql)
        {
            return SettlementType(await Task.Run(() => Utils.W(sql)));
        }
        #endif
        /// <summary>
        /// Synchronous twin of the settlement type lookup.
        /// </summary>
        public static List<SettlementType> SettlementType_X(string sql)
        {
            return SettlementType(Utils.W(sql));
        }

        /// <summary>
        /// Maps settlement-type rows: a name plus the shared audit and row-version columns.
        /// </summary>
        public static List<SettlementType> SettlementType(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var s = new List<SettlementType>();
                while (rdr.Read())
                {
                    var d = new SettlementType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        SettlementTypeName = Utils.GetDBString(rdr["SettlementTypeName"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
                    };
                    s.Add(d);
                }
                return s;
            }
        }
        /// <summary>
        /// Asynchronous lookup of company setup rows.
        /// </summary>
        #if REPEAT // built in DTO.SchoolCertificateIssuedAttachment-SkypeParticipants.cs
        public static async Task<List<Setup>> Setup(string sql)
        {
            return Setup(await Task.Run(() => Utils.W(sql)));
        }
        #endif
        /// <summary>
        /// Synchronous twin of the setup lookup.
        /// </summary>
        public static List<Setup> Setup_X(string sql)
        {
            return Setup(Utils.W(sql));
        }

        /// <summary>
        /// Every setup row in the result becomes an entry, so a query that returns several rows
        /// yields several Setup objects. Nothing here limits it to one.
        /// </summary>
        public static List<Setup> Setup(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var s = new List<Setup>();
                while (rdr.Read())
                {
                    var d = new Setup
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        CompanyName = Utils.GetDBString(rdr["CompanyName"]),
                        IPAddress = Utils.GetDBString(rdr["IPAddress"]),
                        Menu = Utils.GetDBString(rdr["Menu"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
                    };
                    s.Add(d);
                }
                return s;
            }
        }
        /// <summary>
        /// Asynchronous shipment lookup.
        /// </summary>
        #if REPEAT // built in DTO.SchoolCertificateIssuedAttachment-SkypeParticipants.cs
        public static async Task<List<Shipment>> Shipment(string sql)
        {
            return Shipment(await Task.Run(() => Utils.W(sql)));
        }
        #endif
        /// <summary>
        /// Synchronous twin of the shipment lookup.
        /// </summary>
        public static List<Shipment> Shipment_X(string sql)
        {
            return Shipment(Utils.W(sql));
        }

        /// <summary>
        /// The required columns (ContainerTypeFK, OriginPort, DestinationPort, ShipmentDate,
        /// Shipper, Assignee) use the non-nullable getters. The optional parties and dates use the
        /// Null variants. Keep these in line with the query's nullability.
        /// </summary>
        public static List<Shipment> Shipment(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var s = new List<Shipment>();
                // ShipmentValue is read through GetDBDecimalNull with a second argument of 0,
                // unlike every other column. Keep that argument if the getter is swapped.
                while (rdr.Read())
                {
                    var d = new Shipment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ContainerTypeFK = Utils.GetDBInt32(rdr["ContainerTypeFK"]),
                        OriginPort = Utils.GetDBInt32(rdr["OriginPort"]),
                        DestinationPort = Utils.GetDBInt32(rdr["DestinationPort"]),
                        ShipmentDate = Utils.GetDBDateTime(rdr["ShipmentDate"]),
                        ArrivalDate = Utils.GetDBDateTimeNull(rdr["ArrivalDate"]),
                        ClearanceDate = Utils.GetDBDateTimeNull(rdr["ClearanceDate"]),
                        Carrier = Utils.GetDBInt32Null(rdr["Carrier"]),
                        CarriageModeFK = Utils.GetDBInt32Null(rdr["CarriageModeFK"]),
                        Shipper = Utils.GetDBInt32(rdr["Shipper"]),
                        Assignee = Utils.GetDBInt32(rdr["Assignee"]),
                        Owner = Utils.GetDBInt32Null(rdr["Owner"]),
                        ClearingAgent = Utils.GetDBInt32Null(rdr["ClearingAgent"]),
                        NotifyParty = Utils.GetDBInt32Null(rdr["NotifyParty"]),
                        FormM = Utils.GetDBString(rdr["FormM"]),
                        ShipmentValue = Utils.GetDBDecimalNull(rdr["ShipmentValue"], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    s.Add(d);
                }
                return s;
            }
        }
        /// <summary>
        /// Asynchronous lookup of shipment attachments.
        /// </summary>
        #if REPEAT // built in DTO.SchoolCertificateIssuedAttachment-SkypeParticipants.cs
        public static async Task<List<ShipmentAttachment>> ShipmentAttachment(string sql)
        {
            return ShipmentAttachment(await Task.Run(() => Utils.W(sql)));
        }
        #endif
        /// <summary>
        /// Synchronous twin of the shipment attachment lookup.
        /// </summary>
        public static List<ShipmentAttachment> ShipmentAttachment_X(string sql)
        {
            return ShipmentAttachment(Utils.W(sql));
        }

        /// <summary>
        /// The columns match the other attachment mappers, with ShipmentFK as the parent key.
        /// </summary>
        public static List<ShipmentAttachment> ShipmentAttachment(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var s = new List<ShipmentAttachment>();
                while (rdr.Read())
                {
                    var d = new ShipmentAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ShipmentFK = Utils.GetDBInt32(rdr["ShipmentFK"]),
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
                    s.Add(d);
                }
                return s;
            }
        }
        /// <summary>
        /// Asynchronous lookup of shipment attachment types.
        /// </summary>
        #if REPEAT // built in DTO.SchoolCertificateIssuedAttachment-SkypeParticipants.cs
        public static async Task<List<ShipmentAttachmentType>> ShipmentAttachmentType(string sql)
        {
            return ShipmentAttachmentType(await Task.Run(() => Utils.W(sql)));
        }
        #endif
        /// <summary>
        /// Synchronous twin of the shipment attachment type lookup.
        /// </summary>
        public static List<ShipmentAttachmentType> ShipmentAttachmentType_X(string sql)
        {
            return ShipmentAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// This mapper follows the same null, empty and disposal rules as the other type mappers.
        /// </summary>
        public static List<ShipmentAttachmentType> ShipmentAttachmentType(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var s = new List<ShipmentAttachmentType>();
                while (rdr.Read())
                {
                    var d = new ShipmentAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ShipmentAttachmentTypeName = Utils.GetDBString(rdr["ShipmentAttachmentTypeName"]),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
                    };
                    s.Add(d);
                }
                return s;
            }
        }
    }
}
