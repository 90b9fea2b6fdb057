using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        
        /// <summary>
        /// Builds one VesselNameAppnAttachment per row of an open reader and disposes the reader
        /// when done, so the caller must not use it afterwards. A null reader gives null. A reader
        /// with no rows gives an empty list, so callers can tell "no query result" from "no rows".
        /// </summary>
        public static List<VesselNameAppnAttachment> VesselNameAppnAttachment(SqlDataReader rdr)
        {
            // The using block accepts a null reader, which is why the null check can sit inside
            // it.
            using (rdr)
            {
                if (rdr is null) return null;

                var dtoCollection = new List<VesselNameAppnAttachment>();

                // Every column named below must be in the result set. Indexing a SqlDataReader by
                // a missing column name throws IndexOutOfRangeException, and that stops the whole
                // load, not just one row.
                while (rdr.Read())
                {
                    var dummyVar = new VesselNameAppnAttachment()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        VesselNameAppnFK = GetDBInt32(rdr["VesselNameAppnFK"], 0),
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
                        SysRef = GetDBString(rdr["SysRef"], ""),
                    };

                    // Rows are added in the order the reader returns them, so any ordering comes
                    // only from the query's ORDER BY.
                    dtoCollection.Add(dummyVar);
                }

                return dtoCollection;
            }
        }


        /// <summary>
        /// Runs the query asynchronously, then maps the rows synchronously. The reader overload
        /// takes over the reader and disposes it.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VesselNameAppnAttachmentType>> VesselNameAppnAttachmentType(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            var result = VesselNameAppnAttachmentType(rdr);
            return result;
        }

        /// <summary>
        /// Synchronous variant. It hands the result of Utils.W for this query to the reader
        /// overload, which disposes it.
        /// </summary>
        public static List<VesselNameAppnAttachmentType> VesselNameAppnAttachmentType_X(string sql)
        {
            return DTO.VesselNameAppnAttachmentType(MyCode.Utils.W(sql));
        }
        
        /// <summary>
        /// Maps attachment-type rows. This table has no SysRef column, so unlike the attachment
        /// mappers it does not read one. Adding SysRef here would throw unless the query also
        /// returns it.
        /// </summary>
        public static List<VesselNameAppnAttachmentType> VesselNameAppnAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader gives null. An empty result gives an empty list.
                if (rdr is null) { return null; }

                var dtoCollection = new List<VesselNameAppnAttachmentType>();

                while (rdr.Read())
                {
                    var dummyVar = new VesselNameAppnAttachmentType()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        VesselNameAppnAttachmentTypeName = GetDBString(rdr["VesselNameAppnAttachmentTypeName"], ""),
                        IsRequired = GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0)
                    };

                    dtoCollection.Add(dummyVar);
                }

                return dtoCollection;
            }
        }



        /// <summary>
        /// Async query for processing steps. The reader is read to the end and disposed by the
        /// overload below before the task completes.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VesselNameAppnProcessing>> VesselNameAppnProcessing(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            var result = VesselNameAppnProcessing(rdr);
            return result;
        }

        /// <summary>
        /// Synchronous counterpart of the async loader above. It goes through Utils.W instead of
        /// ExecuteSqlDataReaderAsync.
        /// </summary>
        public static List<VesselNameAppnProcessing> VesselNameAppnProcessing_X(string sql)
        {
            return DTO.VesselNameAppnProcessing(MyCode.Utils.W(sql));
        }
        
        /// <summary>
        /// Maps processing-step rows. DateStarted is read with the non-null helper and
        /// DateCompleted with the nullable one, so a step still in progress keeps a null completion
        /// date.
        /// </summary>
        public static List<VesselNameAppnProcessing> VesselNameAppnProcessing(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null) { return null; }

                var dtoCollection = new List<VesselNameAppnProcessing>();

                while (rdr.Read())
                {
                    var dummyVar = new VesselNameAppnProcessing()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        VesselNameAppnFK = GetDBInt32(rdr["VesselNameAppnFK"], 0),
                        VesselNameAppnProcessingActionFK = GetDBInt32(rdr["VesselNameAppnProcessingActionFK"], 0),
                        ActionBy = GetDBInt32(rdr["ActionBy"], 0),
                        DateStarted = GetDBDateTime(rdr["DateStarted"]),
                        DateCompleted = GetDBDateTimeNull(rdr["DateCompleted"]),
                        Notes = GetDBString(rdr["Notes"], ""),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = GetDBString(rdr["SysRef"], ""),
                    };

                    dtoCollection.Add(dummyVar);
                }

                return dtoCollection;
            }
        }



        /// <summary>
        /// Async query for processing action definitions.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VesselNameAppnProcessingAction>> VesselNameAppnProcessingAction(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            var result = VesselNameAppnProcessingAction(rdr);
            return result;
        }

        /// <summary>
        /// Synchronous counterpart. It hands the result of Utils.W to the reader overload.
        /// </summary>
        public static List<VesselNameAppnProcessingAction> VesselNameAppnProcessingAction_X(string sql)
        {
            return DTO.VesselNameAppnProcessingAction(MyCode.Utils.W(sql));
        }
        
        /// <summary>
        /// Maps action-definition rows. ParentFK is nullable, so an action with no parent is kept
        /// as null rather than turned into a key value.
        /// </summary>
        public static List<VesselNameAppnProcessingAction> VesselNameAppnProcessingAction(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null) { return null; }

                var dtoCollection = new List<VesselNameAppnProcessingAction>();

                while (rdr.Read())
                {
                    // SortOrder is read as a string. Any comparison done on it is textual, so "10"
                    // sorts before "9" unless the values are padded, for example "09" and "10".
                    var dummyVar = new VesselNameAppnProcessingAction()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        ProcessingActionFK = GetDBInt32(rdr["ProcessingActionFK"], 0),
                        ParentFK = GetDBInt32Null(rdr["ParentFK"]),
                        ActionBy = GetDBInt32(rdr["ActionBy"], 0),
                        ActionRequired = GetDBString(rdr["ActionRequired"], ""),
                        ExpectedDuration = GetDBInt32(rdr["ExpectedDuration"], 0),
                        DurationUnit = GetDBInt32(rdr["DurationUnit"], 0),
                        SortOrder = GetDBString(rdr["SortOrder"], ""),
                        IsRequired = GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = GetDBString(rdr["SysRef"], "")
                    };

                    dtoCollection.Add(dummyVar);
                }

                return dtoCollection;
            }
        }



        /// <summary>
        /// Async query for processing exceptions.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VesselNameAppnProcessingException>> VesselNameAppnProcessingException(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            var result = VesselNameAppnProcessingException(rdr);
            return result;
        }

        /// <summary>
        /// Synchronous counterpart. It hands the result of Utils.W to the reader overload.
        /// </summary>
        public static List<VesselNameAppnProcessingException> VesselNameAppnProcessingException_X(string sql)
        {
            return DTO.VesselNameAppnProcessingException(MyCode.Utils.W(sql));
        }
        
        /// <summary>
        /// Maps exception rows. DateRaised uses the non-null date helper and DateResolved the
        /// nullable one, so an open exception keeps a null resolution date.
        /// </summary>
        public static List<VesselNameAppnProcessingException> VesselNameAppnProcessingException(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null) return null;

                var dtoCollection = new List<VesselNameAppnProcessingException>();

                while (rdr.Read())
                {
                    var dummyVar = new VesselNameAppnProcessingException()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        VesselNameAppnFK = GetDBInt32(rdr["VesselNameAppnFK"], 0),
                        ExceptionTypeFK = GetDBInt32(rdr["ExceptionTypeFK"], 0),
                        DateRaised = GetDBDateTime(rdr["DateRaised"]),
                        DateResolved = GetDBDateTimeNull(rdr["DateResolved"]),
                        ExceptionNotes = GetDBString(rdr["ExceptionNotes"], ""),
                        ResolutionNotes = GetDBString(rdr["ResolutionNotes"], ""),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = GetDBString(rdr["SysRef"], ""),
                    };

                    dtoCollection.Add(dummyVar);
                }

                return dtoCollection;
            }
        }



        /// <summary>
        /// Async query for vessel operating-area records.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VesselOperation>> VesselOperation(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            var result = VesselOperation(rdr);
            return result;
        }

        /// <summary>
        /// Synchronous counterpart. It hands the result of Utils.W to the reader overload.
        /// </summary>
        public static List<VesselOperation> VesselOperation_X(string sql)
        {
            return DTO.VesselOperation(MyCode.Utils.W(sql));
        }
        
        /// <summary>
        /// Maps operating-area rows. DateStopped is nullable, so an area the vessel still operates
        /// in has no stop date.
        /// </summary>
        public static List<VesselOperation> VesselOperation(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null) { return null; }

                var dtoCollection = new List<VesselOperation>();

                while (rdr.Read())
                {
                    var dummyVar = new VesselOperation()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        VesselFK = GetDBInt32(rdr["VesselFK"], 0),
                        OperationalAreaFK = GetDBInt32(rdr["OperationalAreaFK"], 0),
                        DateStarted = GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = GetDBDateTimeNull(rdr["DateStopped"]),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = GetDBString(rdr["SysRef"], ""),
                    };

                    dtoCollection.Add(dummyVar);
                }

                return dtoCollection;
            }
        }



        /// <summary>
        /// Async query for ownership shares.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VesselOwnership>> VesselOwnership(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            var result = VesselOwnership(rdr);
            return result;
        }

        /// <summary>
        /// Synchronous counterpart. It hands the result of Utils.W to the reader overload.
        /// </summary>
        public static List<VesselOwnership> VesselOwnership_X(string sql)
        {
            return DTO.VesselOwnership(MyCode.Utils.W(sql));
        }
        
        /// <summary>
        /// Maps ownership rows. PercentHolding is read as a whole number, so a share such as 33.5
        /// cannot be carried by this type. VesselOwnershipAppnFK is nullable, so a share need not
        /// come from an application.
        /// </summary>
        public static List<VesselOwnership> VesselOwnership(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null) { return null; }

                var dtoCollection = new List<VesselOwnership>();

                while (rdr.Read())
                {
                    var dummyVar = new VesselOwnership()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        VesselRegisterFK = GetDBInt32(rdr["VesselRegisterFK"], 0),
                        CustomerFK = GetDBInt32(rdr["CustomerFK"], 0),
                        PercentHolding = GetDBInt32(rdr["PercentHolding"], 0),
                        VesselOwnershipAppnFK = GetDBInt32Null(rdr["VesselOwnershipAppnFK"]),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = GetDBString(rdr["SysRef"], ""),
                    };

                    dtoCollection.Add(dummyVar);
                }

                return dtoCollection;
            }
        }



        /// <summary>
        /// Async query for ownership applications.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VesselOwnershipAppn>> VesselOwnershipAppn(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            var result = VesselOwnershipAppn(rdr);
            return result;
        }

        /// <summary>
        /// Synchronous counterpart. It hands the result of Utils.W to the reader overload.
        /// </summary>
        public static List<VesselOwnershipAppn> VesselOwnershipAppn_X(string sql)
        {
            return DTO.VesselOwnershipAppn(MyCode.Utils.W(sql));
        }
        
        /// <summary>
        /// Maps ownership application rows. DateSubmitted is read with the non-null helper, while
        /// DateCompleted and BillDetailsFK are nullable, so a pending or unbilled application keeps
        /// nulls there.
        /// </summary>
        public static List<VesselOwnershipAppn> VesselOwnershipAppn(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null) { return null; }

                var dtoCollection = new List<VesselOwnershipAppn>();

                while (rdr.Read())
                {
                    var dummyVar = new VesselOwnershipAppn()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        VesselRegisterFK = GetDBInt32(rdr["VesselRegisterFK"], 0),
                        ApplicantFK = GetDBInt32(rdr["ApplicantFK"], 0),
                        DateSubmitted = GetDBDateTime(rdr["DateSubmitted"]),
                        DateCompleted = GetDBDateTimeNull(rdr["DateCompleted"]),
                        BillDetailsFK = GetDBInt32Null(rdr["BillDetailsFK"]),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = GetDBString(rdr["SysRef"], ""),
                    };

                    dtoCollection.Add(dummyVar);
                }

                return dtoCollection;
            }
        }



        /// <summary>
        /// Async query for ownership application attachments.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VesselOwnershipAppnAttachment>> VesselOwnershipAppnAttachment(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            var result = VesselOwnershipAppnAttachment(rdr);
            return result;
        }

        /// <summary>
        /// Synchronous counterpart. It hands the result of Utils.W to the reader overload.
        /// </summary>
        public static List<VesselOwnershipAppnAttachment> VesselOwnershipAppnAttachment_X(string sql)
        {
            return DTO.VesselOwnershipAppnAttachment(MyCode.Utils.W(sql));
        }
        
        /// <summary>
        /// Maps ownership attachment rows. These have the same columns as name-application
        /// attachments except for the parent key, VesselOwnershipAppnFK. Column changes on one side
        /// need checking against the other.
        /// </summary>
        public static List<VesselOwnershipAppnAttachment> VesselOwnershipAppnAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null) return null;

                var dtoCollection = new List<VesselOwnershipAppnAttachment>();

                while (rdr.Read())
                {
                    var dummyVar = new VesselOwnershipAppnAttachment()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        VesselOwnershipAppnFK = GetDBInt32(rdr["VesselOwnershipAppnFK"], 0),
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
                        SysRef = GetDBString(rdr["SysRef"], ""),
                    };

                    dtoCollection.Add(dummyVar);
                }

                return dtoCollection;
            }
        }



        /// <summary>
        /// Async query for ownership attachment types.
        /// </summary>
        #if REPEAT // built in DTO.VesselRegister-VesselOperation.cs
        public static async System.Threading.Tasks.Task<List<VesselOwnershipAppnAttachmentType>> VesselOwnershipAppnAttachmentType(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            var result = VesselOwnershipAppnAttachmentType(rdr);
            return result;
        }
        #endif

        /// <summary>
        /// Synchronous counterpart. It hands the result of Utils.W to the reader overload.
        /// </summary>
        public static List<VesselOwnershipAppnAttachmentType> VesselOwnershipAppnAttachmentType_X(string sql)
        {
            return DTO.VesselOwnershipAppnAttachmentType(MyCode.Utils.W(sql));
        }
        
        /// <summary>
        /// Maps ownership attachment-type rows. As with the name-application types, there is no
        /// SysRef column, and IsRequired is read per type.
        /// </summary>
        public static List<VesselOwnershipAppnAttachmentType> VesselOwnershipAppnAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null) return null;

                var dtoCollection = new List<VesselOwnershipAppnAttachmentType>();

                while (rdr.Read())
                {
                    var dummyVar = new VesselOwnershipAppnAttachmentType()
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        VesselOwnershipAppnAttachmentTypeName = GetDBString(rdr["VesselOwnershipAppnAttachmentTypeName"], ""),
                        IsRequired = GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0)
                    };

                    dtoCollection.Add(dummyVar);
                }

                return dtoCollection;
            }
        }



        /// <summary>
        /// Async query for ownership processing steps. The mapping is done by the reader overload
        /// of VesselOwnershipAppnProcessing.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VesselOwnershipAppnProcessing>> VesselOwnershipAppnProcessing(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            var result = VesselOwnershipAppnProcessing(rdr);
            return result;
        }

        /// <summary>
        /// Synchronous counterpart. It hands the result of Utils.W to the reader overload of
        /// VesselOwnershipAppnProcessing.
        /// </summary>
        public static List<VesselOwnershipAppnProcessing> VesselOwnershipAppnProcessing_X(string sql)
        {
            return DTO.VesselOwnershipAppnProcessing(MyCode.Utils.W(sql));
        }
    }
}
