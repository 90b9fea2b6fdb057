using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Data.SqlClient;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;
using System.Diagnostics;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    [Table("tbChatUser", Schema = "dbo")]
    public partial class ChatUser
    {
        [Display(Name = "Id")]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID {
            get { return _EntryID; }
            set { _EntryID = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [Display(Name = "Username")]
        [Required]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string Username {
            get { return _Username; }
            set { _Username = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Username;

        [Display(Name = "Email Address")]
        [EmailAddress(ErrorMessage = "Invalid Email Address")]
        [Required]
        [MaxLength(150)]
        [DataType(DataType.EmailAddress)]
        public string EmailAddress {
            get { return _EmailAddress; }
            set { _EmailAddress = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailAddress;

        [Display(Name = "Noncorporate")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("NoncorporateNoncorporateFK")]
        public int? NoncorporateFK {
            get { return _NoncorporateFK; }
            set { _NoncorporateFK = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _NoncorporateFK;

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn {
            get { return _CreatedOn; }
            set { _CreatedOn = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy {
            get { return _UpdatedBy; }
            set { _UpdatedBy = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn {
            get { return _UpdatedOn; }
            set { _UpdatedOn = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion {
            get { return _SysRowVersion; }
            set { _SysRowVersion = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef {
            get { return _SysRef; }
            set { _SysRef = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        [Display(Name = "Gender")]
        [MaxLength(1)]
        public string Gender {
            get { return _Gender; }
            set { _Gender = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Gender;

        [Display(Name = "Birthdate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? Birthdate {
            get { return _Birthdate; }
            set { _Birthdate = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _Birthdate;

        #if REPEAT // built in ChatUser.cs
        public string _ModelName { get { return "ChatUser"; } }
        public string _TableName { get { return "tbChatUser"; } }
        #endif

        public string _SelectSQL { get { return @"
            SELECT	a.EntryID
                ,	a.Username
                ,	a.EmailAddress
                ,	a.NoncorporateFK
                ,	a.CreatedBy
                ,	a.CreatedOn
                ,	a.UpdatedBy
                ,	a.UpdatedOn
                ,	a.IsDeleted
                ,	a.SysRowVersion
                ,	a.SysRef
                ,	a.Gender
                ,	a.Birthdate
            FROM	tbChatUser a"; } }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "&").Replace("**", "?").Replace("%20", " ");
        }

        #if REPEAT // built in ChatUser.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "&").Replace("**", "?").Replace("\"", "`").Replace("'", "\"").Replace("`", "'");
        }
        #endif

        #if REPEAT // built in ChatUser.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + "**"
                + (EntryID < 1 ? "" : "&id=" + EntryID + "")
                + (string.IsNullOrEmpty(Username) ? "" : "&Username=" + Username + "")
                + (string.IsNullOrEmpty(EmailAddress) ? "" : "&EmailAddress=" + EmailAddress + "")
                + (NoncorporateFK == null ? "" : withParents ? "&NoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents)+"" : "&NoncorporateFK=" + NoncorporateFK + "")
                + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "")
                + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "")
                + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "")
                + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "")
                + "&IsDeleted=" + IsDeleted.ToString()
                + "&SysRowVersion=" + SysRowVersion.ToString()
                + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "")
                + (string.IsNullOrEmpty(Gender) ? "" : "&Gender=" + Gender + "")
                + (Birthdate == null ? "" : "&Birthdate=" + Birthdate + "")
                + "";
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("**", "").Replace("%20", " ")
                .Replace("&", "");
        }

        public virtual async Task<ICollection<CpPatron>> CpPatronChatUserFKs(string sqlFilter = "")
        {
            return await DataHelper.ObjectListAsync<CpPatron>(null, "ChatUserFK", EntryID, sqlFilter);
        }

        public virtual async Task<ICollection<GarvaliaContact>> GarvaliaContactContactFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order "))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<GarvaliaContact> result = await DTO.GarvaliaContact(SysMx.SearchGenerate._Select_GarvaliaContact + @"
                AND a.ContactFK = '" + EntryID + @"'"+ sqlFilter +@"
            ");
            return result;
        }
        public virtual async Task<ICollection<Chat>> ChatRecipientFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order "))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<Chat> result = await DTO.Chat(SysMx.SearchGenerate._Select_Chat + @"
                AND a.RecipientFK = '" + EntryID + @"'"+ sqlFilter +@"
            ");
            return result;
        }
        public virtual async Task<ICollection<ChatBlockedList>> ChatBlockedListSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order "))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<ChatBlockedList> result = await DTO.ChatBlockedList(SysMx.SearchGenerate._Select_ChatBlockedList + @"
                AND a.SenderFK = '" + EntryID + @"'"+ sqlFilter +@"
            ");
            return result;
        }
        public virtual async Task<ICollection<ChatBlockedList>> ChatBlockedListBlockedBys(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order "))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<ChatBlockedList> result = await DTO.ChatBlockedList(SysMx.SearchGenerate._Select_ChatBlockedList + @"
                AND a.BlockedBy = '" + EntryID + @"'"+ sqlFilter +@"
            ");
            return result;
        }
        public virtual async Task<ICollection<ChatLogin>> ChatLoginChatUserFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order "))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<ChatLogin> result = await DTO.ChatLogin(SysMx.SearchGenerate._Select_ChatLogin + @"
                AND a.ChatUserFK = '" + EntryID + @"'"+ sqlFilter +@"
            ");
            return result;
        }
        public virtual async Task<ICollection<ChatNotes>> ChatNotesNotedBys(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order "))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<ChatNotes> result = await DTO.ChatNotes(SysMx.SearchGenerate._Select_ChatNotes + @"
                AND a.NotedBy = '" + EntryID + @"'"+ sqlFilter +@"
            ");
            return result;
        }
        public virtual async Task<ICollection<ChatParticipant>> ChatParticipantChatUserFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order "))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<ChatParticipant> result = await DTO.ChatParticipant(SysMx.SearchGenerate._Select_ChatParticipant + @"
                AND a.ChatUserFK = '" + EntryID + @"'"+ sqlFilter +@"
            ");
            return result;
        }
        public virtual async Task<ICollection<ChatUserAttachment>> ChatUserAttachmentChatUserFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order "))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<ChatUserAttachment> result = await DTO.ChatUserAttachment(SysMx.SearchGenerate._Select_ChatUserAttachment + @"
                AND a.ChatUserFK = '" + EntryID + @"'"+ sqlFilter +@"
            ");
            return result;
        }
        public virtual async Task<ICollection<DrivingLicense>> DrivingLicenseChatUserFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order "))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<DrivingLicense> result = await DTO.DrivingLicense(SysMx.SearchGenerate._Select_DrivingLicense + @"
                AND a.ChatUserFK = '" + EntryID + @"'"+ sqlFilter +@"
            ");
            return result;
        }
        public virtual async Task<ICollection<SentChat>> SentChatSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order "))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<SentChat> result = await DTO.SentChat(SysMx.SearchGenerate._Select_SentChat + @"
                AND a.SenderFK = '" + EntryID + @"'"+ sqlFilter +@"
            ");
            return result;
        }
        public virtual async Task<ICollection<Shop>> ShopShopOwners(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order "))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<Shop> result = await DTO.Shop(SysMx.SearchGenerate._Select_Shop + @"
                AND a.ShopOwner = '" + EntryID + @"'"+ sqlFilter +@"
            ");
            return result;
        }
        public virtual async Task<ICollection<ShopAttendant>> ShopAttendantAttendants(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order "))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<ShopAttendant> result = await DTO.ShopAttendant(SysMx.SearchGenerate._Select_ShopAttendant + @"
                AND a.Attendant = '" + EntryID + @"'"+ sqlFilter +@"
            ");
            return result;
        }
        public virtual async Task<ICollection<ShopLocation>> ShopLocationShopManagers(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order "))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<ShopLocation> result = await DTO.ShopLocation(SysMx.SearchGenerate._Select_ShopLocation + @"
                AND a.ShopManager = '" + EntryID + @"'"+ sqlFilter +@"
            ");
            return result;
        }
        public virtual async Task<ICollection<SparepartTrans>> SparepartTransBuyerFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order "))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<SparepartTrans> result = await DTO.SparepartTrans(SysMx.SearchGenerate._Select_SparepartTrans + @"
                AND a.BuyerFK = '" + EntryID + @"'"+ sqlFilter +@"
            ");
            return result;
        }
        public virtual async Task<ICollection<SparepartTransRating>> SparepartTransRatingRatedBys(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order "))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<SparepartTransRating> result = await DTO.SparepartTransRating(SysMx.SearchGenerate._Select_SparepartTransRating + @"
                AND a.RatedBy = '" + EntryID + @"'"+ sqlFilter +@"
            ");
            return result;
        }

        Noncorporate _NoncorporateNoncorporateFK;
        [InverseProperty("ChatUserNoncorporateFKs")]
        [ForeignKey("NoncorporateFK")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            get
            {
                if (NoncorporateFK == null)
                    return null;
                return _NoncorporateNoncorporateFK ?? (_NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + NoncorporateFK).FirstOrDefault());
            }
        }
        
        public static string SysDataSP { private get; set; } = "Chat_App_SP";
        #if REPEAT // built in ChatUser.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "EXEC " + SysDataSP + " 1, " + GetSessionValue(Sessions.UserEntryID, "3") + ", " + GetSessionValue(Sessions.SessionID, "3") 
            + ", " + valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        #endif
        
        #if REPEAT // built in ChatUser.cs
        public static string RowFirst(int id, string search = "") => "EXEC " + SysDataSP + " 2, " + GetSessionValue(Sessions.UserEntryID, "3") + ", " + GetSessionValue(Sessions.SessionID, "3") 
            + ", " + valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        #endif
        
        #if REPEAT // built in ChatUser.cs
        public static string RowLast(int id, string search = "") => "EXEC " + SysDataSP + " 3, " + GetSessionValue(Sessions.UserEntryID, "3") + ", " + GetSessionValue(Sessions.SessionID, "3") 
            + ", " + valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        #endif
        
        #if REPEAT // built in ChatUser.cs
        public static string RowPrevious(int id, string search = "") => "EXEC " + SysDataSP + " 4, " + GetSessionValue(Sessions.UserEntryID, "3") + ", " + GetSessionValue(Sessions.SessionID, "3") 
            + ", " + valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        #endif
        
        #if REPEAT // built in ChatUser.cs
        public static string RowNext(int id, string search = "") => "EXEC " + SysDataSP + " 5, " + GetSessionValue(Sessions.UserEntryID, "3") + ", " + GetSessionValue(Sessions.SessionID, "3") 
            + ", " + valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        #endif
        
    }
}
