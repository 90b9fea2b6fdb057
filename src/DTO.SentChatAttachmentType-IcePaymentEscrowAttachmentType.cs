using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Runs the query through Utils.R and maps the result with the reader overload below. The
        /// caller gets null, not an empty list, when no reader comes back, so callers must check
        /// for both.
        /// </summary>
        #if REPEAT // built in ErpWeb/Services/DTO.SentChatAttachmentType-SharesForfeitureType.cs
        public static async Task<List<SentChatAttachmentType>> SentChatAttachmentType(string sql)
        {
            return SentChatAttachmentType(await Utils.V(sql));
        }
        #endif
	/// <summary>
	/// Blocking counterpart of the async loader above; it goes through Utils.W instead. Both paths
	/// share one mapping, so a column change made in the reader overload applies to both.
	/// </summary>
	public static List<SentChatAttachmentType> SentChatAttachmentType_X(string sql)
        {
            return SentChatAttachmentType(Utils.W(sql));
        }
        /// <summary>
        /// Maps every row of the reader into a new list and disposes the reader on the way out,
        /// even when a column lookup throws. The reader is used up after this call and must not be
        /// read again. Every column named below must be in the query's select list: the
        /// SqlDataReader string indexer throws IndexOutOfRangeException for a missing name.
        /// Selecting extra columns is harmless.
        /// </summary>
        public static List<SentChatAttachmentType> SentChatAttachmentType(SqlDataReader rdr)
        {
            // The using statement accepts a null reader and simply skips Dispose. That is why the
            // null check can sit inside the block and still return cleanly.
            using (rdr)
            {
                // A null reader gives null, while a query with zero rows gives an empty list.
                // Callers can tell the two apart, and they should not treat them as the same.
                if (rdr == null) return null;
                List<SentChatAttachmentType> s = new List<SentChatAttachmentType>();
                // Rows are read forward-only and in query order, so the list keeps the ORDER BY of
                // the SQL. Only the first result set is read; any later result sets are ignored.
                while (rdr.Read())
                {
                    var x = new SentChatAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        SentChatAttachmentTypeName = Utils.GetDBString(rdr["SentChatAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };

                    // A failure while mapping any row throws out of the loop, so the caller gets
                    // either every row or an exception, never a partial list.
                    s.Add(x);
                }
                // Returned while the reader is still inside the using block. Disposal happens
                // right after, and the list no longer depends on the reader.
                return s;
            }
        }
        #if REPEAT // built in ErpWeb/Services/DTO.SentChatAttachmentType-SharesForfeitureType.cs
        public static async Task<List<ChatBlockedList>> ChatBlockedList(string sql)
        {
            return ChatBlockedList(await Utils.V(sql));
        }
        #endif
	public static List<ChatBlockedList> ChatBlockedList_X(string sql)
        {
            return ChatBlockedList(Utils.W(sql));
        }
        /// <summary>
        /// Same contract as the attachment-type mapper: null reader gives null, no rows gives an
        /// empty list, and the reader is always disposed. This query must also select SysRef, which
        /// the attachment-type mapper does not read.
        /// </summary>
        public static List<ChatBlockedList> ChatBlockedList(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null here, not an empty list.
                if (rdr == null) return null;
                List<ChatBlockedList> s = new List<ChatBlockedList>();
                while (rdr.Read())
                {
                    var x = new ChatBlockedList
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        SenderFK = Utils.GetDBInt32(rdr["SenderFK"], 0),
                        BlockedBy = Utils.GetDBInt32(rdr["BlockedBy"], 0),
                        IsUnBlocked = Utils.GetDBBool(rdr["IsUnBlocked"], false),

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    s.Add(x);
                }
                return s;
            }
        }
        #if REPEAT // built in ErpWeb/Services/DTO.SentChatAttachmentType-SharesForfeitureType.cs
        public static async Task<List<ChatLogin>> ChatLogin(string sql)
        {
            return ChatLogin(await Utils.V(sql));
        }
        #endif
	public static List<ChatLogin> ChatLogin_X(string sql)
        {
            return ChatLogin(Utils.W(sql));
        }
        /// <summary>
        /// Same contract as the other mappers. The query must also select DeviceCount and
        /// UserDeviceFK, or the indexer throws for the missing name.
        /// </summary>
        public static List<ChatLogin> ChatLogin(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null here, not an empty list.
                if (rdr == null) return null;
                List<ChatLogin> s = new List<ChatLogin>();
                while (rdr.Read())
                {
                    var x = new ChatLogin
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PhoneCountryCodeFK = Utils.GetDBInt32(rdr["PhoneCountryCodeFK"], 0),
                        PhoneNumber = Utils.GetDBDecimal(rdr["PhoneNumber"], 0L),
                        ChatUserFK = Utils.GetDBInt32(rdr["ChatUserFK"], 0),
                        UserDeviceFK = Utils.GetDBInt32Null(rdr["UserDeviceFK"]),
                        DeviceID = Utils.GetDBString(rdr["DeviceID"], ""),
                        WebToken = Utils.GetDBString(rdr["WebToken"], ""),

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        DeviceCount = Utils.GetDBByteNull(rdr["DeviceCount"]),
                    };

                    s.Add(x);
                }
                return s;
            }
        }
        #if REPEAT // built in ErpWeb/Services/DTO.SentChatAttachmentType-SharesForfeitureType.cs
        public static async Task<List<ChatUser>> ChatUser(string sql)
        {
            return ChatUser(await Utils.V(sql));
        }
        #endif
	public static List<ChatUser> ChatUser_X(string sql)
        {
            return ChatUser(Utils.W(sql));
        }
        /// <summary>
        /// Same contract as the other mappers. Gender and Birthdate are read by name, so every
        /// query feeding this mapper must select them too.
        /// </summary>
        public static List<ChatUser> ChatUser(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null here, not an empty list.
                if (rdr == null) return null;
                List<ChatUser> s = new List<ChatUser>();
                while (rdr.Read())
                {
                    var x = new ChatUser
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        Username = Utils.GetDBString(rdr["Username"], ""),
                        EmailAddress = Utils.GetDBString(rdr["EmailAddress"], ""),

                        NoncorporateFK = Utils.GetDBInt32Null(rdr["NoncorporateFK"]),

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),

                        Gender = Utils.GetDBString(rdr["Gender"], ""),
                        Birthdate = Utils.GetDBDateTimeNull(rdr["Birthdate"]),
                    };

                    s.Add(x);
                }
                return s;
            }
        }
        #if REPEAT // built in ErpWeb/Services/DTO.SentChatAttachmentType-SharesForfeitureType.cs
        public static async Task<List<ExpatriateQuota>> ExpatriateQuota(string sql)
        {
            return ExpatriateQuota(await Utils.V(sql));
        }
        #endif
	public static List<ExpatriateQuota> ExpatriateQuota_X(string sql)
        {
            return ExpatriateQuota(Utils.W(sql));
        }
        /// <summary>
        /// Same contract as the other mappers. DateGranted goes through GetDBDateTime, not the
        /// nullable variant, unlike DateExpired.
        /// </summary>
        public static List<ExpatriateQuota> ExpatriateQuota(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null here, not an empty list.
                if (rdr == null) return null;
                List<ExpatriateQuota> s = new List<ExpatriateQuota>();
                while (rdr.Read())
                {
                    var x = new ExpatriateQuota
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        Expatriate = Utils.GetDBInt32(rdr["Expatriate"], 0),
                        Employer = Utils.GetDBInt32(rdr["Employer"], 0),
                        EmploymentAddress = Utils.GetDBInt32(rdr["EmploymentAddress"], 0),
                        DateGranted = Utils.GetDBDateTime(rdr["DateGranted"]),
                        DateExpired = Utils.GetDBDateTimeNull(rdr["DateExpired"]),
                        ExpectedAnnualEmolument = Utils.GetDBDecimalNull(rdr["ExpectedAnnualEmolument"], 0.0M),
                        Ref = Utils.GetDBString(rdr["Ref"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    s.Add(x);
                }
                return s;
            }
        }
        #if REPEAT // built in ErpWeb/Services/DTO.SentChatAttachmentType-SharesForfeitureType.cs
        public static async Task<List<TravelHistory>> TravelHistory(string sql)
        {
            return TravelHistory(await Utils.V(sql));
        }
        #endif
	public static List<TravelHistory> TravelHistory_X(string sql)
        {
            return TravelHistory(Utils.W(sql));
        }
        /// <summary>
        /// Same contract as the other mappers. DapartureDate is read under that exact column name,
        /// so the query must use the same spelling.
        /// </summary>
        public static List<TravelHistory> TravelHistory(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null here, not an empty list.
                if (rdr == null) return null;
                List<TravelHistory> s = new List<TravelHistory>();
                while (rdr.Read())
                {
                    var x = new TravelHistory
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
                        DepartureTownFK = Utils.GetDBInt32(rdr["DepartureTownFK"], 0),
                        DestinationTownFK = Utils.GetDBInt32(rdr["DestinationTownFK"], 0),
                        DapartureDate = Utils.GetDBDateTime(rdr["DapartureDate"]),
                        ArrivalDate = Utils.GetDBDateTime(rdr["ArrivalDate"]),
                        TransporterFK = Utils.GetDBInt32Null(rdr["TransporterFK"]),
                        TransporterTripRef = Utils.GetDBString(rdr["TransporterTripRef"], ""),
                        EmployerFK = Utils.GetDBInt32Null(rdr["EmployerFK"]),
                        TravellingPassport = Utils.GetDBInt32Null(rdr["TravellingPassport"]),
                        DepartureResidence = Utils.GetDBInt32Null(rdr["DepartureResidence"]),
                        DestinationResidence = Utils.GetDBInt32Null(rdr["DestinationResidence"]),
                        ExpatriateQuotaFK = Utils.GetDBInt32Null(rdr["ExpatriateQuotaFK"]),

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    s.Add(x);
                }
                return s;
            }
        }
        #if REPEAT // built in ErpWeb/Services/DTO.SentChatAttachmentType-SharesForfeitureType.cs
        public static async Task<List<IceCheckMandate>> IceCheckMandate(string sql)
        {
            return IceCheckMandate(await Utils.V(sql));
        }
        #endif
	public static List<IceCheckMandate> IceCheckMandate_X(string sql)
        {
            return IceCheckMandate(Utils.W(sql));
        }
        /// <summary>
        /// Same contract as the other mappers. RequestedAmount and IcePaymentLastEid must be in the
        /// select list.
        /// </summary>
        public static List<IceCheckMandate> IceCheckMandate(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null here, not an empty list.
                if (rdr == null) return null;
                List<IceCheckMandate> s = new List<IceCheckMandate>();
                while (rdr.Read())
                {
                    var x = new IceCheckMandate
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        IceCheckFK = Utils.GetDBInt32(rdr["IceCheckFK"], 0),
                        CustomerMandateFK = Utils.GetDBInt32Null(rdr["CustomerMandateFK"]),
                        DateConfirmed = Utils.GetDBDateTimeNull(rdr["DateConfirmed"]),
                        IcePaymentLastEid = Utils.GetDBInt32(rdr["IcePaymentLastEid"], 0),

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        RequestedAmount = Utils.GetDBDecimalNull(rdr["RequestedAmount"], 0.0M),
                    };

                    s.Add(x);
                }
                return s;
            }
        }
        #if REPEAT // built in ErpWeb/Services/DTO.SentChatAttachmentType-SharesForfeitureType.cs
        public static async Task<List<IcePaymentEscrow>> IcePaymentEscrow(string sql)
        {
            return IcePaymentEscrow(await Utils.V(sql));
        }
        #endif
	public static List<IcePaymentEscrow> IcePaymentEscrow_X(string sql)
        {
            return IcePaymentEscrow(Utils.W(sql));
        }
        /// <summary>
        /// Same contract as the other mappers. ExpectedDisbursementDate goes through GetDBDateTime,
        /// while ActualDisbursementDate uses the nullable variant.
        /// </summary>
        public static List<IcePaymentEscrow> IcePaymentEscrow(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null here, not an empty list.
                if (rdr == null) return null;
                List<IcePaymentEscrow> s = new List<IcePaymentEscrow>();
                while (rdr.Read())
                {
                    var x = new IcePaymentEscrow
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        IcePaymentFK = Utils.GetDBInt32(rdr["IcePaymentFK"], 0),
                        BeneficiaryFK = Utils.GetDBInt32(rdr["BeneficiaryFK"], 0),
                        ExpectedDisbursementDate = Utils.GetDBDateTime(rdr["ExpectedDisbursementDate"]),
                        ProcessingFee = Utils.GetDBDecimalNull(rdr["ProcessingFee"], 0.0M),
                        EscrowReferenceGuid = Utils.GetDBString(rdr["EscrowReferenceGuid"], ""),
                        IsAgreeWithTC = Utils.GetDBBool(rdr["IsAgreeWithTC"], false),
                        ActualDisbursementDate = Utils.GetDBDateTimeNull(rdr["ActualDisbursementDate"]),
                        IceCheckFK = Utils.GetDBInt32Null(rdr["IceCheckFK"]),
                        IsDisputed = Utils.GetDBBool(rdr["IsDisputed"], false),

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    s.Add(x);
                }
                return s;
            }
        }
        #if REPEAT // built in ErpWeb/Services/DTO.SentChatAttachmentType-SharesForfeitureType.cs
        public static async Task<List<IcePaymentEscrowAttachment>> IcePaymentEscrowAttachment(string sql)
        {
            return IcePaymentEscrowAttachment(await Utils.V(sql));
        }
        #endif
	public static List<IcePaymentEscrowAttachment> IcePaymentEscrowAttachment_X(string sql)
        {
            return IcePaymentEscrowAttachment(Utils.W(sql));
        }
        /// <summary>
        /// Same contract as the other mappers. FileSize and AttachmentType are nullable integers
        /// here, unlike the escrow key.
        /// </summary>
        public static List<IcePaymentEscrowAttachment> IcePaymentEscrowAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null here, not an empty list.
                if (rdr == null) return null;
                List<IcePaymentEscrowAttachment> s = new List<IcePaymentEscrowAttachment>();
                while (rdr.Read())
                {
                    var x = new IcePaymentEscrowAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        IcePaymentEscrowFK = Utils.GetDBInt32(rdr["IcePaymentEscrowFK"], 0),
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

                    s.Add(x);
                }
                return s;
            }
        }
        #if REPEAT // built in ErpWeb/Services/DTO.SentChatAttachmentType-SharesForfeitureType.cs
        public static async Task<List<IcePaymentEscrowAttachmentType>> IcePaymentEscrowAttachmentType(string sql)
        {
            return IcePaymentEscrowAttachmentType(await Utils.V(sql));
        }
        #endif
	public static List<IcePaymentEscrowAttachmentType> IcePaymentEscrowAttachmentType_X(string sql)
        {
            return IcePaymentEscrowAttachmentType(Utils.W(sql));
        }
        /// <summary>
        /// Same contract as the other mappers. Like the chat attachment-type mapper, this one does
        /// not read SysRef.
        /// </summary>
        public static List<IcePaymentEscrowAttachmentType> IcePaymentEscrowAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null here, not an empty list.
                if (rdr == null) return null;
                List<IcePaymentEscrowAttachmentType> s = new List<IcePaymentEscrowAttachmentType>();
                while (rdr.Read())
                {
                    var x = new IcePaymentEscrowAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        IcePaymentEscrowAttachmentTypeName = Utils.GetDBString(rdr["IcePaymentEscrowAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };

                    s.Add(x);
                }
                return s;
            }
        }
    }
}
