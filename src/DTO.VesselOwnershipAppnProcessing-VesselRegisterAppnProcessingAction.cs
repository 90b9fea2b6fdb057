using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Maps every row of the reader into a processing-step record. The method takes ownership
        /// of the reader and disposes it on every path, including a throw mid-row, so the caller
        /// must not read from it afterwards.
        /// </summary>
        public static List<VesselOwnershipAppnProcessing> VesselOwnershipAppnProcessing(SqlDataReader rdr)
        {
            // A using statement accepts a null resource and simply skips Dispose, so the null
            // check can sit inside the block without throwing.
            using (rdr)
            {
                // A null reader yields null, while a reader with zero rows yields an empty list.
                // Callers can tell "no query result" apart from "no matching rows" only by this
                // difference.
                if (rdr == null)
                    return null;
                
                var s = new List<VesselOwnershipAppnProcessing>();
                // Every row is buffered into the list before returning, so the whole result set is
                // held in memory at once.
                while (rdr.Read())
                {
                    // Columns are looked up by name through the reader's string indexer. The query
                    // must return every column listed here under exactly these names, or the
                    // indexer throws IndexOutOfRangeException on the first row. Extra columns are
                    // ignored.
                    var r = new VesselOwnershipAppnProcessing
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        VesselOwnershipAppnFK = MyCode.Utils.GetDBInt32(rdr["VesselOwnershipAppnFK"], 0),
                        VesselOwnershipAppnProcessingActionFK = MyCode.Utils.GetDBInt32(rdr["VesselOwnershipAppnProcessingActionFK"], 0),
                        ActionBy = MyCode.Utils.GetDBInt32(rdr["ActionBy"], 0),
                        DateStarted = MyCode.Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateCompleted = MyCode.Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    
                    s.Add(r);
                }
                return s;
            }
        }

        /// <summary>
        /// Maps rows into processing-action definitions, with the same reader ownership and
        /// null/empty rules as the processing-step mapper above.
        /// </summary>
        public static List<VesselOwnershipAppnProcessingAction> VesselOwnershipAppnProcessingAction(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                
                var s = new List<VesselOwnershipAppnProcessingAction>();
                while (rdr.Read())
                {
                    // SortOrder is read as text, so any ordering done on it is string ordering:
                    // "10" comes before "2" unless the values are padded to equal length.
                    var r = new VesselOwnershipAppnProcessingAction
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        ProcessingActionFK = MyCode.Utils.GetDBInt32(rdr["ProcessingActionFK"], 0),
                        ParentFK = MyCode.Utils.GetDBInt32Null(rdr["ParentFK"]),
                        ActionBy = MyCode.Utils.GetDBInt32(rdr["ActionBy"], 0),
                        ActionRequired = MyCode.Utils.GetDBString(rdr["ActionRequired"], ""),
                        ExpectedDuration = MyCode.Utils.GetDBInt32(rdr["ExpectedDuration"], 0),
                        DurationUnit = MyCode.Utils.GetDBInt32(rdr["DurationUnit"], 0),
                        SortOrder = MyCode.Utils.GetDBString(rdr["SortOrder"], ""),
                        IsRequired = MyCode.Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    
                    s.Add(r);
                }
                return s;
            }
        }

        /// <summary>
        /// The only awaited part is obtaining the reader. The row loop in the reader overload calls
        /// the synchronous Read, so mapping still blocks the thread while rows stream in.
        /// </summary>
        #if REPEAT // built in DTO.VesselRegister-VesselOperation.cs
        public static async Task<List<VesselOwnershipAppnProcessingAction>> VesselOwnershipAppnProcessingAction(string sql)
        {
            // The reader overload already disposes this reader, so this using disposes it a second
            // time. The IDisposable contract permits repeated Dispose calls.
            using (SqlDataReader rdr = await Connections.GetReaderASync("conString", sql))
            {
                return VesselOwnershipAppnProcessingAction(rdr);
            }
        }
        #endif
        
        /// <summary>
        /// This synchronous variant carries the _X suffix because C# cannot overload on return type
        /// alone. A second method taking only a string would clash with the async overload of the
        /// same name.
        /// </summary>
        public static List<VesselOwnershipAppnProcessingAction> VesselOwnershipAppnProcessingAction_X(string sql)
        {
            return VesselOwnershipAppnProcessingAction(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Maps rows into raised exceptions on an ownership application. DateRaised goes through
        /// the non-nullable date getter, while DateResolved may stay null, so the query must supply
        /// DateRaised on every row.
        /// </summary>
        public static List<VesselOwnershipAppnProcessingException> VesselOwnershipAppnProcessingException(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                
                var s = new List<VesselOwnershipAppnProcessingException>();
                while (rdr.Read())
                {
                    var r = new VesselOwnershipAppnProcessingException
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        VesselOwnershipAppnFK = MyCode.Utils.GetDBInt32(rdr["VesselOwnershipAppnFK"], 0),
                        ExceptionTypeFK = MyCode.Utils.GetDBInt32(rdr["ExceptionTypeFK"], 0),
                        DateRaised = MyCode.Utils.GetDBDateTime(rdr["DateRaised"]),
                        DateResolved = MyCode.Utils.GetDBDateTimeNull(rdr["DateResolved"]),
                        ExceptionNotes = MyCode.Utils.GetDBString(rdr["ExceptionNotes"], ""),
                        ResolutionNotes = MyCode.Utils.GetDBString(rdr["ResolutionNotes"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    
                    s.Add(r);
                }
                return s;
            }
        }

        /// <summary>
        /// Awaits only the reader. Mapping and disposal happen in the reader overload, as with the
        /// other async loaders in this class.
        /// </summary>
        #if REPEAT // built in DTO.VesselRegister-VesselOperation.cs
        public static async Task<List<VesselOwnershipAppnProcessingException>> VesselOwnershipAppnProcessingException(string sql)
        {
            using (SqlDataReader rdr = await Connections.GetReaderASync("conString", sql))
            {
                return VesselOwnershipAppnProcessingException(rdr);
            }
        }
        #endif
        
        /// <summary>
        /// Synchronous counterpart to the async loader, named with _X so that its string-only
        /// signature does not collide with it.
        /// </summary>
        public static List<VesselOwnershipAppnProcessingException> VesselOwnershipAppnProcessingException_X(string sql)
        {
            return VesselOwnershipAppnProcessingException(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Maps rows into documents attached to a vessel ownership. FileSize and AttachmentType are
        /// nullable, so a row without a size or type still loads.
        /// </summary>
        public static List<VesselOwnershipAttachment> VesselOwnershipAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                
                var s = new List<VesselOwnershipAttachment>();
                while (rdr.Read())
                {
                    var r = new VesselOwnershipAttachment
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        VesselOwnershipFK = MyCode.Utils.GetDBInt32(rdr["VesselOwnershipFK"], 0),
                        Filename = MyCode.Utils.GetDBString(rdr["Filename"], ""),
                        FileSize = MyCode.Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = MyCode.Utils.GetDBString(rdr["MimeType"], ""),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        AttachmentType = MyCode.Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    
                    s.Add(r);
                }
                return s;
            }
        }

        #if REPEAT // built in DTO.VesselRegister-VesselOperation.cs
        public static async Task<List<VesselOwnershipAttachment>> VesselOwnershipAttachment(string sql)
        {
            using (SqlDataReader rdr = await Connections.GetReaderASync("conString", sql))
            {
                return VesselOwnershipAttachment(rdr);
            }
        }
        #endif
        
        public static List<VesselOwnershipAttachment> VesselOwnershipAttachment_X(string sql)
        {
            return VesselOwnershipAttachment(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Attachment types are the only records here that read no SysRef column. A query for this
        /// type therefore does not need to select SysRef, but adding SysRef to the record would
        /// require the query to return it.
        /// </summary>
        public static List<VesselOwnershipAttachmentType> VesselOwnershipAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                
                var s = new List<VesselOwnershipAttachmentType>();
                while (rdr.Read())
                {
                    // Unlike the other mappers, this initializer ends at SysRowVersion. A SysRef
                    // value selected by the query is left unread.
                    var r = new VesselOwnershipAttachmentType
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        VesselOwnershipAttachmentTypeName = MyCode.Utils.GetDBString(rdr["VesselOwnershipAttachmentTypeName"], ""),
                        IsRequired = MyCode.Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    
                    s.Add(r);
                }
                return s;
            }
        }

        #if REPEAT // built in DTO.VesselRegister-VesselOperation.cs
        public static async Task<List<VesselOwnershipAttachmentType>> VesselOwnershipAttachmentType(string sql)
        {
            using (SqlDataReader rdr = await Connections.GetReaderASync("conString", sql))
            {
                return VesselOwnershipAttachmentType(rdr);
            }
        }
        #endif
        
        public static List<VesselOwnershipAttachmentType> VesselOwnershipAttachmentType_X(string sql)
        {
            return VesselOwnershipAttachmentType(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Maps rows into vessel registrations. DateStarted is required on every row, while
        /// DateStopped and VesselRegisterAppnFK may be null.
        /// </summary>
        public static List<VesselRegister> VesselRegister(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                
                var s = new List<VesselRegister>();
                while (rdr.Read())
                {
                    // VesselRegisterAppnFK is nullable, so a registration can load without a
                    // linking application.
                    var r = new VesselRegister
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        VesselFK = MyCode.Utils.GetDBInt32(rdr["VesselFK"], 0),
                        VesselRegistryFK = MyCode.Utils.GetDBInt32(rdr["VesselRegistryFK"], 0),
                        DateStarted = MyCode.Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = MyCode.Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        VesselRegisterAppnFK = MyCode.Utils.GetDBInt32Null(rdr["VesselRegisterAppnFK"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    
                    s.Add(r);
                }
                return s;
            }
        }

        #if REPEAT // built in DTO.VesselRegister-WsRmtAddMerchantIn.cs
        public static async Task<List<VesselRegister>> VesselRegister(string sql)
        {
            using (SqlDataReader rdr = await Connections.GetReaderASync("conString", sql))
            {
                return VesselRegister(rdr);
            }
        }
        #endif
        
        public static List<VesselRegister> VesselRegister_X(string sql)
        {
            return VesselRegister(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Maps rows into registration applications. DateSubmitted is read with the non-nullable
        /// getter, and completion date and bill link are optional.
        /// </summary>
        public static List<VesselRegisterAppn> VesselRegisterAppn(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                
                var s = new List<VesselRegisterAppn>();
                while (rdr.Read())
                {
                    var r = new VesselRegisterAppn
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        VesselFK = MyCode.Utils.GetDBInt32(rdr["VesselFK"], 0),
                        ApplicantFK = MyCode.Utils.GetDBInt32(rdr["ApplicantFK"], 0),
                        DateSubmitted = MyCode.Utils.GetDBDateTime(rdr["DateSubmitted"]),
                        DateCompleted = MyCode.Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
                        BillDetailsFK = MyCode.Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    
                    s.Add(r);
                }
                return s;
            }
        }

        #if REPEAT // built in DTO.VesselRegister-WsRmtAddMerchantIn.cs
        public static async Task<List<VesselRegisterAppn>> VesselRegisterAppn(string sql)
        {
            using (SqlDataReader rdr = await Connections.GetReaderASync("conString", sql))
            {
                return VesselRegisterAppn(rdr);
            }
        }
        #endif
        
        public static List<VesselRegisterAppn> VesselRegisterAppn_X(string sql)
        {
            return VesselRegisterAppn(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Maps rows into documents attached to a registration application. The field layout
        /// matches the ownership attachment mapper except for the parent key column.
        /// </summary>
        public static List<VesselRegisterAppnAttachment> VesselRegisterAppnAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                
                var s = new List<VesselRegisterAppnAttachment>();
                while (rdr.Read())
                {
                    var r = new VesselRegisterAppnAttachment
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        VesselRegisterAppnFK = MyCode.Utils.GetDBInt32(rdr["VesselRegisterAppnFK"], 0),
                        Filename = MyCode.Utils.GetDBString(rdr["Filename"], ""),
                        FileSize = MyCode.Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = MyCode.Utils.GetDBString(rdr["MimeType"], ""),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        AttachmentType = MyCode.Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    
                    s.Add(r);
                }
                return s;
            }
        }

        #if REPEAT // built in DTO.VesselRegister-WsRmtAddMerchantIn.cs
        public static async Task<List<VesselRegisterAppnAttachment>> VesselRegisterAppnAttachment(string sql)
        {
            using (SqlDataReader rdr = await Connections.GetReaderASync("conString", sql))
            {
                return VesselRegisterAppnAttachment(rdr);
            }
        }
        #endif
        
        public static List<VesselRegisterAppnAttachment> VesselRegisterAppnAttachment_X(string sql)
        {
            return VesselRegisterAppnAttachment(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Like the ownership attachment types, this reads no SysRef column.
        /// </summary>
        public static List<VesselRegisterAppnAttachmentType> VesselRegisterAppnAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                
                var s = new List<VesselRegisterAppnAttachmentType>();
                while (rdr.Read())
                {
                    var r = new VesselRegisterAppnAttachmentType
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        VesselRegisterAppnAttachmentTypeName = MyCode.Utils.GetDBString(rdr["VesselRegisterAppnAttachmentTypeName"], ""),
                        IsRequired = MyCode.Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    
                    s.Add(r);
                }
                return s;
            }
        }

        #if REPEAT // built in DTO.VesselRegister-WsRmtAddMerchantIn.cs
        public static async Task<List<VesselRegisterAppnAttachmentType>> VesselRegisterAppnAttachmentType(string sql)
        {
            using (SqlDataReader rdr = await Connections.GetReaderASync("conString", sql))
            {
                return VesselRegisterAppnAttachmentType(rdr);
            }
        }
        #endif
        
        public static List<VesselRegisterAppnAttachmentType> VesselRegisterAppnAttachmentType_X(string sql)
        {
            return VesselRegisterAppnAttachmentType(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Maps rows into processing steps of a registration application. It mirrors the ownership
        /// processing mapper, with registration-specific key columns.
        /// </summary>
        public static List<VesselRegisterAppnProcessing> VesselRegisterAppnProcessing(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                
                var s = new List<VesselRegisterAppnProcessing>();
                while (rdr.Read())
                {
                    var r = new VesselRegisterAppnProcessing
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        VesselRegisterAppnFK = MyCode.Utils.GetDBInt32(rdr["VesselRegisterAppnFK"], 0),
                        VesselRegisterAppnProcessingActionFK = MyCode.Utils.GetDBInt32(rdr["VesselRegisterAppnProcessingActionFK"], 0),
                        ActionBy = MyCode.Utils.GetDBInt32(rdr["ActionBy"], 0),
                        DateStarted = MyCode.Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateCompleted = MyCode.Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    
                    s.Add(r);
                }
                return s;
            }
        }

        #if REPEAT // built in DTO.VesselRegister-WsRmtAddMerchantIn.cs
        public static async Task<List<VesselRegisterAppnProcessing>> VesselRegisterAppnProcessing(string sql)
        {
            using (SqlDataReader rdr = await Connections.GetReaderASync("conString", sql))
            {
                return VesselRegisterAppnProcessing(rdr);
            }
        }
        #endif
        
        public static List<VesselRegisterAppnProcessing> VesselRegisterAppnProcessing_X(string sql)
        {
            return VesselRegisterAppnProcessing(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// The reader-taking overload called here is declared elsewhere in this partial class. Its
        /// column list decides what the query must return.
        /// </summary>
        #if REPEAT // built in DTO.VesselRegister-WsRmtAddMerchantIn.cs
        public static async Task<List<VesselRegisterAppnProcessingAction>> VesselRegisterAppnProcessingAction(string sql)
        {
            using (SqlDataReader rdr = await Connections.GetReaderASync("conString", sql))
            {
                return VesselRegisterAppnProcessingAction(rdr);
            }
        }
        #endif
        
        /// <summary>
        /// Synchronous counterpart, with the _X suffix for the same overload reason as the other
        /// loaders.
        /// </summary>
        public static List<VesselRegisterAppnProcessingAction> VesselRegisterAppnProcessingAction_X(string sql)
        {
            return VesselRegisterAppnProcessingAction(MyCode.Utils.W(sql));
        }
    }
}
