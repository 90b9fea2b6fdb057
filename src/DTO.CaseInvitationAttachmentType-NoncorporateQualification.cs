using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Net.Http;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        /// <summary>
        /// The mapping runs synchronously on a thread-pool thread through Task.Run. Awaiting it
        /// frees the caller's thread, but the query and the row reads still block the worker
        /// thread.
        /// </summary>
        #if REPEAT // built in DTO.CaseHearingAttachment-DetentionRequestProcessingException.cs
        public static async Task<List<CaseInvitationAttachmentType>> CaseInvitationAttachmentType(string sql)
        {
            return await Task.Run(() => DTO.CaseInvitationAttachmentType(MyCode.Utils.W(sql)));
        }
        #endif
        /// <summary>
        /// The suffix is needed because a synchronous overload taking the same string parameter
        /// would clash with the async method. C# cannot overload on return type alone.
        /// </summary>
        public static List<CaseInvitationAttachmentType> CaseInvitationAttachmentType_X(string sql)
        {
            return DTO.CaseInvitationAttachmentType(MyCode.Utils.W(sql));
        }
        /// <summary>
        /// The using block owns the reader, so it is closed once the rows are read, including when
        /// a row fails to map. The caller must not read from it afterwards. A null reader is
        /// allowed here because using skips Dispose on null.
        /// </summary>
        public static List<CaseInvitationAttachmentType> CaseInvitationAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null input gives a null result, not an empty list. Callers must tell "no reader"
                // (null) apart from "query returned no rows" (empty list).
                if (rdr == null) return null;
                List<CaseInvitationAttachmentType> s = new List<CaseInvitationAttachmentType>();
                // Columns are looked up by name for every row. The query must select every column
                // named below, or the indexer throws and no list is returned.
                while (rdr.Read())
                {
                    var x = new CaseInvitationAttachmentType
                    {
EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], default),
CaseInvitationAttachmentTypeName = MyCode.Utils.GetDBString(rdr["CaseInvitationAttachmentTypeName"], ""),
IsRequired = MyCode.Utils.GetDBBool(rdr["IsRequired"], default),
CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], default),
SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], default),

                    };
                    s.Add(x);
                }
                return s;
            }
        }

        #if REPEAT // built in DTO.CaseHearingAttachment-DetentionRequestProcessingException.cs
        public static async Task<List<CaseSuspect>> CaseSuspect(string sql)
        {
            return await Task.Run(() => DTO.CaseSuspect(MyCode.Utils.W(sql)));
        }
        #endif
        public static List<CaseSuspect> CaseSuspect_X(string sql)
        {
            return DTO.CaseSuspect(MyCode.Utils.W(sql));
        }
        /// <summary>
        /// The mapping rules are the same as for the invitation attachment types: null reader gives
        /// null, no rows gives an empty list, and the reader is disposed here.
        /// </summary>
        public static List<CaseSuspect> CaseSuspect(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CaseSuspect> s = new List<CaseSuspect>();
                while (rdr.Read())
                {
                    var x = new CaseSuspect
                    {
EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], default),
JudicialCaseFK = MyCode.Utils.GetDBInt32(rdr["JudicialCaseFK"], default),
SuspectFK = MyCode.Utils.GetDBInt32(rdr["SuspectFK"], default),
DateStarted = MyCode.Utils.GetDBDateTime(rdr["DateStarted"]),
DateStopped = MyCode.Utils.GetDBDateTimeNull(rdr["DateStopped"]),
Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], default),
SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], default),
SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),

                    };
                    s.Add(x);
                }
                return s;
            }
        }

        #if REPEAT // built in DTO.CaseHearingAttachment-DetentionRequestProcessingException.cs
        public static async Task<List<CaseWitness>> CaseWitness(string sql)
        {
            return await Task.Run(() => DTO.CaseWitness(MyCode.Utils.W(sql)));
        }
        #endif
        public static List<CaseWitness> CaseWitness_X(string sql)
        {
            return DTO.CaseWitness(MyCode.Utils.W(sql));
        }
        /// <summary>
        /// The witness mapping mirrors the suspect mapping field for field. WitnessFK takes the
        /// place of SuspectFK.
        /// </summary>
        public static List<CaseWitness> CaseWitness(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CaseWitness> s = new List<CaseWitness>();
                while (rdr.Read())
                {
                    var x = new CaseWitness
                    {
EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], default),
JudicialCaseFK = MyCode.Utils.GetDBInt32(rdr["JudicialCaseFK"], default),
WitnessFK = MyCode.Utils.GetDBInt32(rdr["WitnessFK"], default),
DateStarted = MyCode.Utils.GetDBDateTime(rdr["DateStarted"]),
DateStopped = MyCode.Utils.GetDBDateTimeNull(rdr["DateStopped"]),
Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], default),
SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], default),
SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),

                    };
                    s.Add(x);
                }
                return s;
            }
        }

        #if REPEAT // built in DTO.CaseHearingAttachment-DetentionRequestProcessingException.cs
        public static async Task<List<DetainedSuspect>> DetainedSuspect(string sql)
        {
            return await Task.Run(() => DTO.DetainedSuspect(MyCode.Utils.W(sql)));
        }
        #endif
        public static List<DetainedSuspect> DetainedSuspect_X(string sql)
        {
            return DTO.DetainedSuspect(MyCode.Utils.W(sql));
        }
        /// <summary>
        /// Each row also carries the detention request it was made under, through
        /// DetentionRequestFK. That key is read as a non-null int.
        /// </summary>
        public static List<DetainedSuspect> DetainedSuspect(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<DetainedSuspect> s = new List<DetainedSuspect>();
                while (rdr.Read())
                {
                    var x = new DetainedSuspect
                    {
EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], default),
CaseSuspectFK = MyCode.Utils.GetDBInt32(rdr["CaseSuspectFK"], default),
DetentionRoomFK = MyCode.Utils.GetDBInt32(rdr["DetentionRoomFK"], default),
DateDetained = MyCode.Utils.GetDBDateTime(rdr["DateDetained"]),
DateReleased = MyCode.Utils.GetDBDateTimeNull(rdr["DateReleased"]),
DetentionRequestFK = MyCode.Utils.GetDBInt32(rdr["DetentionRequestFK"], default),
CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], default),
SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], default),
SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),

                    };
                    s.Add(x);
                }
                return s;
            }
        }

        #if REPEAT // built in DTO.CaseHearingAttachment-DetentionRequestProcessingException.cs
        public static async Task<List<DetainedSuspectAttachment>> DetainedSuspectAttachment(string sql)
        {
            return await Task.Run(() => DTO.DetainedSuspectAttachment(MyCode.Utils.W(sql)));
        }
        #endif
        public static List<DetainedSuspectAttachment> DetainedSuspectAttachment_X(string sql)
        {
            return DTO.DetainedSuspectAttachment(MyCode.Utils.W(sql));
        }
        /// <summary>
        /// FileSize and AttachmentType may be null and stay null. The string columns fall back to
        /// an empty string instead of null.
        /// </summary>
        public static List<DetainedSuspectAttachment> DetainedSuspectAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<DetainedSuspectAttachment> s = new List<DetainedSuspectAttachment>();
                while (rdr.Read())
                {
                    var x = new DetainedSuspectAttachment
                    {
EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], default),
DetainedSuspectFK = MyCode.Utils.GetDBInt32(rdr["DetainedSuspectFK"], default),
Filename = MyCode.Utils.GetDBString(rdr["Filename"], ""),
FileSize = MyCode.Utils.GetDBInt32Null(rdr["FileSize"]),
MimeType = MyCode.Utils.GetDBString(rdr["MimeType"], ""),
Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
AttachmentType = MyCode.Utils.GetDBInt32Null(rdr["AttachmentType"]),
CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], default),
SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], default),
SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),

                    };
                    s.Add(x);
                }
                return s;
            }
        }

        #if REPEAT // built in DTO.CaseHearingAttachment-DetentionRequestProcessingException.cs
        public static async Task<List<DetainedSuspectAttachmentType>> DetainedSuspectAttachmentType(string sql)
        {
            return await Task.Run(() => DTO.DetainedSuspectAttachmentType(MyCode.Utils.W(sql)));
        }
        #endif
        public static List<DetainedSuspectAttachmentType> DetainedSuspectAttachmentType_X(string sql)
        {
            return DTO.DetainedSuspectAttachmentType(MyCode.Utils.W(sql));
        }
        /// <summary>
        /// The layout matches the invitation attachment types apart from the name column.
        /// </summary>
        public static List<DetainedSuspectAttachmentType> DetainedSuspectAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<DetainedSuspectAttachmentType> s = new List<DetainedSuspectAttachmentType>();
                while (rdr.Read())
                {
                    var x = new DetainedSuspectAttachmentType
                    {
EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], default),
DetainedSuspectAttachmentTypeName = MyCode.Utils.GetDBString(rdr["DetainedSuspectAttachmentTypeName"], ""),
IsRequired = MyCode.Utils.GetDBBool(rdr["IsRequired"], default),
CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], default),
SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], default),

                    };
                    s.Add(x);
                }
                return s;
            }
        }

        #if REPEAT // built in DTO.CaseHearingAttachment-DetentionRequestProcessingException.cs
        public static async Task<List<DetentionRequest>> DetentionRequest(string sql)
        {
            return await Task.Run(() => DTO.DetentionRequest(MyCode.Utils.W(sql)));
        }
        #endif
        public static List<DetentionRequest> DetentionRequest_X(string sql)
        {
            return DTO.DetentionRequest(MyCode.Utils.W(sql));
        }
        /// <summary>
        /// RequestedDuration is read as an int with the type default as fallback. No unit is stored
        /// on this record.
        /// </summary>
        public static List<DetentionRequest> DetentionRequest(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<DetentionRequest> s = new List<DetentionRequest>();
                while (rdr.Read())
                {
                    var x = new DetentionRequest
                    {
EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], default),
CaseSuspectFK = MyCode.Utils.GetDBInt32(rdr["CaseSuspectFK"], default),
RequestedDuration = MyCode.Utils.GetDBInt32(rdr["RequestedDuration"], default),
DetentionReason = MyCode.Utils.GetDBString(rdr["DetentionReason"], ""),
CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], default),
SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], default),
SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),

                    };
                    s.Add(x);
                }
                return s;
            }
        }

        #if REPEAT // built in DTO.CaseHearingAttachment-DetentionRequestProcessingException.cs
        public static async Task<List<DetentionRequestProcessing>> DetentionRequestProcessing(string sql)
        {
            return await Task.Run(() => DTO.DetentionRequestProcessing(MyCode.Utils.W(sql)));
        }
        #endif
        public static List<DetentionRequestProcessing> DetentionRequestProcessing_X(string sql)
        {
            return DTO.DetentionRequestProcessing(MyCode.Utils.W(sql));
        }
        /// <summary>
        /// Each row links a detention request to one processing action and to the user in ActionBy.
        /// DateCompleted stays null while the step is open.
        /// </summary>
        public static List<DetentionRequestProcessing> DetentionRequestProcessing(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<DetentionRequestProcessing> s = new List<DetentionRequestProcessing>();
                while (rdr.Read())
                {
                    var x = new DetentionRequestProcessing
                    {
EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], default),
DetentionRequestFK = MyCode.Utils.GetDBInt32(rdr["DetentionRequestFK"], default),
DetentionRequestProcessingActionFK = MyCode.Utils.GetDBInt32(rdr["DetentionRequestProcessingActionFK"], default),
ActionBy = MyCode.Utils.GetDBInt32(rdr["ActionBy"], default),
DateStarted = MyCode.Utils.GetDBDateTime(rdr["DateStarted"]),
DateCompleted = MyCode.Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], default),
SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], default),
SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),

                    };
                    s.Add(x);
                }
                return s;
            }
        }

        #if REPEAT // built in DTO.CaseHearingAttachment-DetentionRequestProcessingException.cs
        public static async Task<List<DetentionRequestProcessingAction>> DetentionRequestProcessingAction(string sql)
        {
            return await Task.Run(() => DTO.DetentionRequestProcessingAction(MyCode.Utils.W(sql)));
        }
        #endif
        public static List<DetentionRequestProcessingAction> DetentionRequestProcessingAction_X(string sql)
        {
            return DTO.DetentionRequestProcessingAction(MyCode.Utils.W(sql));
        }
        /// <summary>
        /// ParentFK is the only nullable key here, so actions without a parent keep null rather
        /// than a default id. SortOrder is read as a string. Ordering by it compares text, so "10"
        /// sorts before "9".
        /// </summary>
        public static List<DetentionRequestProcessingAction> DetentionRequestProcessingAction(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<DetentionRequestProcessingAction> s = new List<DetentionRequestProcessingAction>();
                while (rdr.Read())
                {
                    var x = new DetentionRequestProcessingAction
                    {
EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], default),
ProcessingActionFK = MyCode.Utils.GetDBInt32(rdr["ProcessingActionFK"], default),
ParentFK = MyCode.Utils.GetDBInt32Null(rdr["ParentFK"]),
ActionBy = MyCode.Utils.GetDBInt32(rdr["ActionBy"], default),
ActionRequired = MyCode.Utils.GetDBString(rdr["ActionRequired"], ""),
ExpectedDuration = MyCode.Utils.GetDBInt32(rdr["ExpectedDuration"], default),
DurationUnit = MyCode.Utils.GetDBInt32(rdr["DurationUnit"], default),
SortOrder = MyCode.Utils.GetDBString(rdr["SortOrder"], ""),
IsRequired = MyCode.Utils.GetDBBool(rdr["IsRequired"], default),
CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], default),
SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], default),
SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),

                    };
                    s.Add(x);
                }
                return s;
            }
        }

        #if REPEAT // built in DTO.CaseHearingAttachment-DetentionRequestProcessingException.cs
        public static async Task<List<DetentionRequestProcessingException>> DetentionRequestProcessingException(string sql)
        {
            return await Task.Run(() => DTO.DetentionRequestProcessingException(MyCode.Utils.W(sql)));
        }
        #endif
        public static List<DetentionRequestProcessingException> DetentionRequestProcessingException_X(string sql)
        {
            return DTO.DetentionRequestProcessingException(MyCode.Utils.W(sql));
        }
        /// <summary>
        /// DateResolved and ResolutionNotes stay unset until the exception is resolved. DateRaised
        /// is always read as a non-null date.
        /// </summary>
        public static List<DetentionRequestProcessingException> DetentionRequestProcessingException(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<DetentionRequestProcessingException> s = new List<DetentionRequestProcessingException>();
                while (rdr.Read())
                {
                    var x = new DetentionRequestProcessingException
                    {
EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], default),
DetentionRequestFK = MyCode.Utils.GetDBInt32(rdr["DetentionRequestFK"], default),
ExceptionTypeFK = MyCode.Utils.GetDBInt32(rdr["ExceptionTypeFK"], default),
DateRaised = MyCode.Utils.GetDBDateTime(rdr["DateRaised"]),
DateResolved = MyCode.Utils.GetDBDateTimeNull(rdr["DateResolved"]),
ExceptionNotes = MyCode.Utils.GetDBString(rdr["ExceptionNotes"], ""),
ResolutionNotes = MyCode.Utils.GetDBString(rdr["ResolutionNotes"], ""),
CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], default),
SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], default),
SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),

                    };
                    s.Add(x);
                }
                return s;
            }
        }

        /// <summary>
        /// This type offers only the async and suffixed wrappers in this part of the class. Both
        /// hand the reader from W to the matching reader overload.
        /// </summary>
        #if REPEAT // built in DTO.VehicleColor-NoncorporateWorkHistoryAttachmentType.cs
        public static async Task<List<NoncorporateQualification>> NoncorporateQualification(string sql)
        {
            return await Task.Run(() => DTO.NoncorporateQualification(MyCode.Utils.W(sql)));
        }
        #endif
        public static List<NoncorporateQualification> NoncorporateQualification_X(string sql)
        {
            return DTO.NoncorporateQualification(MyCode.Utils.W(sql));
        }

    }
}
