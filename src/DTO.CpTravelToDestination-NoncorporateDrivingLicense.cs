using System.Net.Http;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Reads every row of the reader into a list, one record per row, in the order the reader
        /// returns them. The reader is disposed on return, so the caller must not use it
        /// afterwards.
        /// </summary>
        public static List<CpTravelToDestination> CpTravelToDestination(System.Data.SqlClient.SqlDataReader rdr) 
        {
            // A using block accepts a null reader. It only skips the dispose call in that case,
            // which is why the null check can sit inside the block.
            using (rdr) 
            {
                // A null reader yields null, not an empty list. Callers have to tell "no reader"
                // apart from "no rows", which gives an empty list.
                if (rdr == null) return null; 
                var s = new List<CpTravelToDestination>();

                // Each column is looked up by name. If the query leaves out any column named
                // below, the reader indexer throws on the first row, and the whole call fails with
                // no partial list.
                while (rdr.Read())
                {
                    // For the non-nullable fields, a database NULL becomes 0, false or "". A
                    // stored 0 or empty string therefore looks the same as a missing value. Only
                    // the *Null helpers keep NULL as null.
                    var v = new CpTravelToDestination 
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        RiderFK = Utils.GetDBInt32(rdr["RiderFK"], 0),
                        DriverToDestinationFK = Utils.GetDBInt32(rdr["DriverToDestinationFK"], 0),
                        Pickup = Utils.GetDBDateTimeNull(rdr["Pickup"]),
                        DropOff = Utils.GetDBDateTimeNull(rdr["DropOff"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                
                    // Every row is added, including those flagged IsDeleted. Filtering out deleted
                    // rows is left to the query.
                    s.Add(v);
                }

                // When the reader has no rows, this list is empty.
                return s;
            }
        }
        public static async Task<List<CpVehicle>> CpVehicle(string sql)
        {
            return null;
        }

        /// <summary>
        /// Synchronous loader that takes query text. The result of Utils.W is passed to the reader
        /// overload, which disposes it once all rows are read.
        /// </summary>
        public static List<CpVehicle> CpVehicle_X(string sql)
        {
    return  CpVehicle(Utils.W(sql)); 
        }

        /// <summary>
        /// Vehicle rows are loaded the same way as trips: disposed on exit, null reader gives null,
        /// no rows give an empty list.
        /// </summary>
        public static List<CpVehicle> CpVehicle(System.Data.SqlClient.SqlDataReader rdr) 
        {
            using (rdr) 
            {
                if (rdr == null) return null; 
                var s = new List<CpVehicle>();

                while (rdr.Read())
                {
                    var v = new CpVehicle 
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PatronFK = Utils.GetDBInt32(rdr["PatronFK"], 0),
                        VehicleNumber = Utils.GetDBString(rdr["VehicleNumber"], ""),
                        VehichleName = Utils.GetDBString(rdr["VehichleName"], ""),
                        SeatingCapacity = Utils.GetDBInt32(rdr["SeatingCapacity"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                
                    s.Add(v);
                }

                return s;
            }
        }
        public static async Task<List<ChatBotClient>> ChatBotClient(string sql)
        {
            return null;
        }

        /// <summary>
        /// Synchronous loader that takes query text. The reader produced by Utils.W is consumed and
        /// disposed by the overload below.
        /// </summary>
        public static List<ChatBotClient> ChatBotClient_X(string sql)
        {
    return  ChatBotClient(Utils.W(sql)); 
        }

        /// <summary>
        /// Chat bot client rows. This record type has no SysRef column, so no SysRef value is read.
        /// </summary>
        public static List<ChatBotClient> ChatBotClient(System.Data.SqlClient.SqlDataReader rdr) 
        {
            using (rdr) 
            {
                if (rdr == null) return null; 
                var s = new List<ChatBotClient>();

                while (rdr.Read())
                {
                    var v = new ChatBotClient 
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ClientName = Utils.GetDBString(rdr["ClientName"], ""),
                        DbName = Utils.GetDBString(rdr["DbName"], ""),
                        Url = Utils.GetDBString(rdr["Url"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                
                    s.Add(v);
                }

                return s;
            }
        }
        public static async Task<List<ChatBotNumbers>> ChatBotNumbers(string sql)
        {
            return null;
        }

        /// <summary>
        /// Synchronous loader that takes query text. The reader overload disposes the reader that
        /// Utils.W returns.
        /// </summary>
        public static List<ChatBotNumbers> ChatBotNumbers_X(string sql)
        {
    return  ChatBotNumbers(Utils.W(sql)); 
        }

        /// <summary>
        /// Receiving numbers are read as a nullable decimal through a helper that is also given 0m.
        /// A column that is not numeric fails inside that helper.
        /// </summary>
        public static List<ChatBotNumbers> ChatBotNumbers(System.Data.SqlClient.SqlDataReader rdr) 
        {
            using (rdr) 
            {
                if (rdr == null) return null; 
                var s = new List<ChatBotNumbers>();

                while (rdr.Read())
                {
                    var v = new ChatBotNumbers 
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ChatBotClientFK = Utils.GetDBInt32(rdr["ChatBotClientFK"], 0),
                        ReceivingNumber = Utils.GetDBDecimalNull(rdr["ReceivingNumber"], 0m),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        DeviceID = Utils.GetDBString(rdr["DeviceID"], "")
                    };
                
                    s.Add(v);
                }

                return s;
            }
        }
        #if REPEAT // built in DTO.ChatBotIntro-WhtCollection.cs
        public static async Task<List<ChatBotIntro>> ChatBotIntro(string sql)
        {
            return null;
        }
        #endif

        /// <summary>
        /// Synchronous loader that takes query text. The reader is disposed by the overload below.
        /// </summary>
        public static List<ChatBotIntro> ChatBotIntro_X(string sql)
        {
    return  ChatBotIntro(Utils.W(sql)); 
        }

        /// <summary>
        /// Intro messages for a chat bot client. MessageText becomes "" when the column is NULL.
        /// </summary>
        public static List<ChatBotIntro> ChatBotIntro(System.Data.SqlClient.SqlDataReader rdr) 
        {
            using (rdr) 
            {
                if (rdr == null) return null; 
                var s = new List<ChatBotIntro>();

                while (rdr.Read())
                {
                    var v = new ChatBotIntro 
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ChatBotClientFK = Utils.GetDBInt32(rdr["ChatBotClientFK"], 0),
                        MessageText = Utils.GetDBString(rdr["MessageText"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                
                    s.Add(v);
                }

                return s;
            }
        }
        #if REPEAT // built in DTO.ChatBotIntro-WhtCollection.cs
        public static async Task<List<Chat>> Chat(string sql)
        {
            return null;
        }
        #endif

        /// <summary>
        /// Synchronous loader that takes query text. The reader is disposed by the overload below.
        /// </summary>
        public static List<Chat> Chat_X(string sql)
        {
    return  Chat(Utils.W(sql)); 
        }

        /// <summary>
        /// Chat rows. The group and issue keys stay nullable, so a message without a group keeps
        /// null there instead of 0. The sender and recipient keys fall back to 0.
        /// </summary>
        public static List<Chat> Chat(System.Data.SqlClient.SqlDataReader rdr) 
        {
            using (rdr) 
            {
                if (rdr == null) return null; 
                var s = new List<Chat>();

                while (rdr.Read())
                {
                    var v = new Chat 
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        SentChatFK = Utils.GetDBInt32(rdr["SentChatFK"], 0),
                        RecipientFK = Utils.GetDBInt32(rdr["RecipientFK"], 0),
                        ChatGroupFK = Utils.GetDBInt32Null(rdr["ChatGroupFK"]),
                        StaffReportIssuesFK = Utils.GetDBInt32Null(rdr["StaffReportIssuesFK"]),
                        IsRead = Utils.GetDBBool(rdr["IsRead"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        IsPinned = Utils.GetDBBool(rdr["IsPinned"], false),
                        IsHidden = Utils.GetDBBool(rdr["IsHidden"], false)
                    };
                
                    s.Add(v);
                }

                return s;
            }
        }
        #if REPEAT // built in DTO.ChatBotIntro-WhtCollection.cs
        public static async Task<List<ChatAttachment>> ChatAttachment(string sql)
        {
            return null;
        }
        #endif

        /// <summary>
        /// Synchronous loader that takes query text. The reader is disposed by the overload below.
        /// </summary>
        public static List<ChatAttachment> ChatAttachment_X(string sql)
        {
    return  ChatAttachment(Utils.W(sql)); 
        }

        /// <summary>
        /// Attachment rows. FileSize and AttachmentType stay nullable. Filename, MimeType and Notes
        /// become "" when the column is NULL.
        /// </summary>
        public static List<ChatAttachment> ChatAttachment(System.Data.SqlClient.SqlDataReader rdr) 
        {
            using (rdr) 
            {
                if (rdr == null) return null; 
                var s = new List<ChatAttachment>();

                while (rdr.Read())
                {
                    var v = new ChatAttachment 
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ChatFK = Utils.GetDBInt32(rdr["ChatFK"], 0),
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
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                
                    s.Add(v);
                }

                return s;
            }
        }
        #if REPEAT // built in DTO.ChatBotIntro-WhtCollection.cs
        public static async Task<List<ChatAttachmentType>> ChatAttachmentType(string sql)
        {
            return null;
        }
        #endif

        /// <summary>
        /// Synchronous loader that takes query text. The reader is disposed by the overload below.
        /// </summary>
        public static List<ChatAttachmentType> ChatAttachmentType_X(string sql)
        {
    return  ChatAttachmentType(Utils.W(sql)); 
        }

        /// <summary>
        /// Attachment type rows. Like chat bot clients, this type reads no SysRef column.
        /// </summary>
        public static List<ChatAttachmentType> ChatAttachmentType(System.Data.SqlClient.SqlDataReader rdr) 
        {
            using (rdr) 
            {
                if (rdr == null) return null; 
                var s = new List<ChatAttachmentType>();

                while (rdr.Read())
                {
                    var v = new ChatAttachmentType 
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ChatAttachmentTypeName = Utils.GetDBString(rdr["ChatAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                
                    s.Add(v);
                }

                return s;
            }
        }
        #if REPEAT // built in DTO.ChatBotIntro-WhtCollection.cs
        public static async Task<List<ChatGroup>> ChatGroup(string sql)
        {
            return null;
        }
        #endif

        /// <summary>
        /// Synchronous loader that takes query text. The reader is disposed by the overload below.
        /// </summary>
        public static List<ChatGroup> ChatGroup_X(string sql)
        {
    return  ChatGroup(Utils.W(sql)); 
        }

        /// <summary>
        /// Group rows. ParentFK and BelongsTo stay nullable, so a top-level group keeps null rather
        /// than 0.
        /// </summary>
        public static List<ChatGroup> ChatGroup(System.Data.SqlClient.SqlDataReader rdr) 
        {
            using (rdr) 
            {
                if (rdr == null) return null; 
                var s = new List<ChatGroup>();

                while (rdr.Read())
                {
                    var v = new ChatGroup 
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ChatGroupName = Utils.GetDBString(rdr["ChatGroupName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        DepartmentFK = Utils.GetDBInt32Null(rdr["DepartmentFK"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        BelongsTo = Utils.GetDBInt32Null(rdr["BelongsTo"]),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        IsEmployeeOnly = Utils.GetDBBool(rdr["IsEmployeeOnly"], false)
                    };
                
                    s.Add(v);
                }

                return s;
            }
        }
        #if REPEAT // built in DTO.ChatBotIntro-WhtCollection.cs
        public static async Task<List<ChatParticipant>> ChatParticipant(string sql)
        {
            return null;
        }
        #endif

        /// <summary>
        /// Synchronous loader that takes query text. The reader is disposed by the overload below.
        /// </summary>
        public static List<ChatParticipant> ChatParticipant_X(string sql)
        {
    return  ChatParticipant(Utils.W(sql)); 
        }

        /// <summary>
        /// Participant rows. DateJoined uses the non-nullable date helper, so the column is
        /// expected to hold a value. DateLeft is null while the participant is still in the group.
        /// </summary>
        public static List<ChatParticipant> ChatParticipant(System.Data.SqlClient.SqlDataReader rdr) 
        {
            using (rdr) 
            {
                if (rdr == null) return null; 
                var s = new List<ChatParticipant>();

                while (rdr.Read())
                {
                    var v = new ChatParticipant 
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ChatGroupFK = Utils.GetDBInt32(rdr["ChatGroupFK"], 0),
                        DateJoined = Utils.GetDBDateTime(rdr["DateJoined"]),
                        DateLeft = Utils.GetDBDateTimeNull(rdr["DateLeft"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        Alias = Utils.GetDBString(rdr["Alias"], ""),
                        ParticipantGroupFK = Utils.GetDBInt32Null(rdr["ParticipantGroupFK"]),
                        IsAdmin = Utils.GetDBBool(rdr["IsAdmin"], false),
                        ChatUserFK = Utils.GetDBInt32Null(rdr["ChatUserFK"])
                    };
                
                    s.Add(v);
                }

                return s;
            }
        }
        #if REPEAT // built in DTO.ChatBotIntro-WhtCollection.cs
        public static async Task<List<NoncorporateDrivingLicense>> NoncorporateDrivingLicense(string sql)
        {
            return null;
        }
        #endif

        /// <summary>
        /// Synchronous loader that takes query text. The reader is disposed by the overload below.
        /// </summary>
        public static List<NoncorporateDrivingLicense> NoncorporateDrivingLicense_X(string sql)
        {
    return  NoncorporateDrivingLicense(Utils.W(sql)); 
        }

        /// <summary>
        /// Driving licence rows. DateIssued and ExpiryDate use the non-nullable date helper. The
        /// cancel and verify dates stay null until they are set.
        /// </summary>
        public static List<NoncorporateDrivingLicense> NoncorporateDrivingLicense(System.Data.SqlClient.SqlDataReader rdr) 
        {
            using (rdr) 
            {
                if (rdr == null) return null; 
                var s = new List<NoncorporateDrivingLicense>();

                while (rdr.Read())
                {
                    var v = new NoncorporateDrivingLicense 
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
                        AddressCountryFK = Utils.GetDBInt32(rdr["AddressCountryFK"], 0),
                        DrivingLicenseNumber = Utils.GetDBString(rdr["DrivingLicenseNumber"], ""),
                        DateIssued = Utils.GetDBDateTime(rdr["DateIssued"]),
                        ExpiryDate = Utils.GetDBDateTime(rdr["ExpiryDate"]),
                        DateCancelled = Utils.GetDBDateTimeNull(rdr["DateCancelled"]),
                        DateVerified = Utils.GetDBDateTimeNull(rdr["DateVerified"]),
                        VerifiedBy = Utils.GetDBInt32Null(rdr["VerifiedBy"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                
                    s.Add(v);
                }

                return s;
            }
        }
      
    }
}
