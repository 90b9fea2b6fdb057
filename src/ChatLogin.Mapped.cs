namespace ErpWeb.Services.Models {
    using System.Linq;
    using ErpWeb.Services;
    using ErpWeb.Services.MyCode;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlClient;
    using System.Threading.Tasks;
    using System.Web.Mvc;
    
    
    [Table("tbChatLogin", Schema="dbo")]
    public partial class ChatLogin {
        
        private AddressCountry AddressCountryPhoneCountryCodeFK_;
        
        private ChatUser ChatUserChatUserFK_;
        
        private UserDevice UserDeviceUserDeviceFK_;
        
        public ChatLogin() {
        }

        private static string _sysDataSP = "APIUtilities";

        [Key]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        
        [Required]
        [ForeignKey("AddressCountryPhoneCountryCodeFK")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Phone Country Code")]
        public int PhoneCountryCodeFK { get; set; }
        
        [Required]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.}", ApplyFormatInEditMode=true)]
        [Display(Name="Phone Number")]
        public decimal PhoneNumber { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Chat User")]
        [Required]
        public int ChatUserFK { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="User Device")]
        public Nullable<int> UserDeviceFK { get; set; }
        
        [MaxLength(250)]
        [Required]
        [Display(Name="Device ID")]
        [DataType(DataType.MultilineText)]
        public string DeviceID { get; set; }
        
        [MaxLength(500)]
        [Display(Name="Web Token")]
        [DataType(DataType.MultilineText)]
        public string WebToken { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Created By")]
        public Nullable<int> CreatedBy { get; set; }
        
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [Display(Name="Created On")]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> CreatedOn { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Updated By")]
        public Nullable<int> UpdatedBy { get; set; }
        
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [Display(Name="Updated On")]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        
        [Required]
        [Display(Name="Deleted?")]
        public bool IsDeleted { get; set; }
        
        [HiddenInput]
        [Display(Name="Sys Row Version")]
        public long SysRowVersion { get; set; }
        
        [MaxLength(150)]
        [Display(Name="Sys Ref")]
        public string SysRef { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Device Count")]
        public Nullable<byte> DeviceCount { get; set; }
        
        public string _ModelName {
            get {
                return "ChatLogin";
            }
        }
        
        public string _TableName {
            get {
                return "tbChatLogin";
            }
        }
        
        public string _SelectSQL {
            get {
                return "select * from vwChatLogin";
            }
        }
        
        public override string ToString() {
            return ToStringUrlParameters().Replace("ChatLogin?", "\"ChatLogin\":{").Replace("&", ",").Replace("&", "");
        }
        
        public string ToStringJson(bool withParents=true) {
            return ToStringUrlParameters(withParents).Replace("ChatLogin?", "\"ChatLogin\":{").Replace("&", ",").Replace("=", ":").Replace("+00:00", "").Replace("%20", " ");
        }
        
        #if REPEAT // built in ChatLogin.cs
        public string ToStringUrlParameters(bool withParents=false) {
            return "ChatLogin?" + (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&") + (this.PhoneCountryCodeFK < 1 ? "" : (!withParents ? "PhoneCountryCodeFK=" + this.PhoneCountryCodeFK.ToString() + "&" : "" + this.AddressCountryPhoneCountryCodeFK.ToStringUrlParameters(withParents) + ")")) + (this.PhoneNumber < 1 ? "" : "PhoneNumber=" + this.PhoneNumber.ToString() + "&") + (this.ChatUserFK < 1 ? "" : (withParents ? "" + this.ChatUserChatUserFK.ToStringUrlParameters(withParents) + ")&" : "ChatUserFK=" + this.ChatUserFK.ToString() + "&")) + (!this.UserDeviceFK.HasValue ? "" : (withParents ? "UserDeviceUserDeviceFK=" + this.UserDeviceUserDeviceFK.ToStringUrlParameters(withParents) + ")&" : "UserDeviceFK=" + this.UserDeviceFK.ToString() + "&")) + (string.IsNullOrEmpty(this.DeviceID) ? "" : "DeviceID=" + this.DeviceID + "&") + (string.IsNullOrEmpty(this.WebToken) ? "" : "WebToken=" + this.WebToken + "&") + (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&") + (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&") + (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") + (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") + "IsDeleted=" + this.IsDeleted.ToString() + "&" + "SysRowVersion=" + this.SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&") + (!this.DeviceCount.HasValue ? "" : "DeviceCount=" + this.DeviceCount.ToString() + "&") + "";
        }
        #endif
        
        public string ToStringUrl() {
            return this.ToStringUrlParameters().Replace("ChatLogin?", "").Replace("&", "");
        }
        
        [InverseProperty("ChatLoginPhoneCountryCodeFKs")]
        [ForeignKey("PhoneCountryCodeFK")]
        public virtual AddressCountry AddressCountryPhoneCountryCodeFK {
            get {
                if ((this.PhoneCountryCodeFK >= 1)) {
                    return this.AddressCountryPhoneCountryCodeFK_ = (this.AddressCountryPhoneCountryCodeFK_ ?? DTO.AddressCountry_X(@"select * from dbo.vwAddressCountry where EntryID = " + this.PhoneCountryCodeFK.ToString()).FirstOrDefault());
                }
                else {
                    return null;
                }
            }
        }
        
        [ForeignKey("ChatUserFK")]
        [InverseProperty("ChatLoginChatUserFKs")]
        public virtual ChatUser ChatUserChatUserFK {
            get {
                if ((this.ChatUserFK >= 1)) {
                    return this.ChatUserChatUserFK_ = (this.ChatUserChatUserFK_ ?? DTO.ChatUser_X(@"select * from dbo.vwChatUser where EntryID = " + this.ChatUserFK.ToString()).FirstOrDefault());
                }
                else {
                    return null;
                }
            }
        }
        
        [ForeignKey("UserDeviceFK")]
        [InverseProperty("ChatLoginUserDeviceFKs")]
        public virtual UserDevice UserDeviceUserDeviceFK {
            get {
                if ((this.UserDeviceFK != null)) {
                    return this.UserDeviceUserDeviceFK_ = (this.UserDeviceUserDeviceFK_ ?? DTO.UserDevice_X(@"select * from dbo.vwUserDevice where EntryID = " + this.UserDeviceFK.ToString()).FirstOrDefault());
                }
                else {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Retrieves the list of the GarvaliaAppLocks that belong to this ChatLogin.
        /// </summary>
        /// <returns>List of GarvaliaAppLocks (zero or more)</returns>
        public virtual async Task<ICollection<GarvaliaAppLock>> GarvaliaAppLockChatLoginFKs(string sqlFilter="") {
            return await DTO.GarvaliaAppLock(@"select * from dbo.vwGarvaliaAppLock where PhoneCountryCodeFK = " + this.EntryID + ((sqlFilter.Trim() != "") && (!sqlFilter.Trim().ToLower().StartsWith("order by")) ? " and " : "") + sqlFilter);
        }
        
        /// <summary>
        /// Retrieves the list of the GarvaliaContacts that belong to this ChatLogin.
        /// </summary>
        /// <returns>List of GarvaliaContacts (zero or more)</returns>
        public virtual async Task<ICollection<GarvaliaContact>> GarvaliaContactBelongsTos(string sqlFilter="") {
            return await DTO.GarvaliaContact(@"select * from dbo.vwGarvaliaContact where BelongsToFK = " + this.EntryID + ((sqlFilter.Trim() != "") && (!sqlFilter.Trim().ToLower().StartsWith("order by")) ? " and " : "") + sqlFilter);
        }
        
        /// <summary>
        /// Retrieves the list of the GarvaliaQuerys that belong to this ChatLogin.
        /// </summary>
        /// <returns>List of GarvaliaQuerys (zero or more)</returns>
        public virtual async Task<ICollection<GarvaliaQuery>> GarvaliaQueryQueriedBys(string sqlFilter="") {
            return await DTO.GarvaliaQuery(@"select * from dbo.vwGarvaliaQuery where PhoneCountryCodeFK = " + this.EntryID + ((sqlFilter.Trim() != "") && (!sqlFilter.Trim().ToLower().StartsWith("order by")) ? " and " : "") + sqlFilter);
        }
        
        /// <summary>
        /// Retrieves the list of the GarvaliaTrackings that belong to this ChatLogin.
        /// </summary>
        /// <returns>List of GarvaliaTrackings (zero or more)</returns>
        public virtual async Task<ICollection<GarvaliaTracking>> GarvaliaTrackingChatLoginFKs(string sqlFilter="") {
            return await DTO.GarvaliaTracking(@"select * from dbo.vwGarvaliaTracking where PhoneCountryCodeFK = " + this.EntryID + ((sqlFilter.Trim() != "") && (!sqlFilter.Trim().ToLower().StartsWith("order by")) ? " and " : "") + sqlFilter);
        }
        
        /// <summary>
        /// Retrieves the list of the GarvaliaVehicles that belong to this ChatLogin.
        /// </summary>
        /// <returns>List of GarvaliaVehicles (zero or more)</returns>
        public virtual async Task<ICollection<GarvaliaVehicle>> GarvaliaVehicleChatLoginFKs(string sqlFilter="") {
            return await DTO.GarvaliaVehicle(@"select * from dbo.vwGarvaliaVehicle where PhoneCountryCodeFK = " + this.EntryID + ((sqlFilter.Trim() != "") && (!sqlFilter.Trim().ToLower().StartsWith("order by")) ? " and " : "") + sqlFilter);
        }
        
        /// <summary>
        /// Retrieves the list of the BackupCalls that belong to this ChatLogin.
        /// </summary>
        /// <returns>List of BackupCalls (zero or more)</returns>
        public virtual async Task<ICollection<BackupCall>> BackupCallChatLoginFKs(string sqlFilter="") {
            return await DTO.BackupCall(@"select * from dbo.vwBackupCall where PhoneCountryCodeFK = " + this.EntryID + ((sqlFilter.Trim() != "") && (!sqlFilter.Trim().ToLower().StartsWith("order by")) ? " and " : "") + sqlFilter);
        }
        
        /// <summary>
        /// Retrieves the list of the BackupContacts that belong to this ChatLogin.
        /// </summary>
        /// <returns>List of BackupContacts (zero or more)</returns>
        public virtual async Task<ICollection<BackupContact>> BackupContactChatLoginFKs(string sqlFilter="") {
            return await DTO.BackupContact(@"select * from dbo.vwBackupContact where PhoneCountryCodeFK = " + this.EntryID + ((sqlFilter.Trim() != "") && (!sqlFilter.Trim().ToLower().StartsWith("order by")) ? " and " : "") + sqlFilter);
        }
        
        /// <summary>
        /// Retrieves the list of the CourierCustomers that belong to this ChatLogin.
        /// </summary>
        /// <returns>List of CourierCustomers (zero or more)</returns>
        public virtual async Task<ICollection<CourierCustomer>> CourierCustomerChatLoginFKs(string sqlFilter="") {
            return await DTO.CourierCustomer(@"select * from dbo.vwCourierCustomer where PhoneCountryCodeFK = " + this.EntryID + ((sqlFilter.Trim() != "") && (!sqlFilter.Trim().ToLower().StartsWith("order by")) ? " and " : "") + sqlFilter);
        }
        
        /// <summary>
        /// Retrieves the list of the PlayLists that belong to this ChatLogin.
        /// </summary>
        /// <returns>List of PlayLists (zero or more)</returns>
        public virtual async Task<ICollection<PlayList>> PlayListChatLoginFKs(string sqlFilter="") {
            return await DTO.PlayList(@"select * from dbo.vwPlayList where WhatsAppNumberFK = " + this.EntryID + ((sqlFilter.Trim() != "") && (!sqlFilter.Trim().ToLower().StartsWith("order by")) ? " and " : "") + sqlFilter);
        }
        
        /// <summary>
        /// Retrieves the list of the TripPassengerss that belong to this ChatLogin.
        /// </summary>
        /// <returns>List of TripPassengerss (zero or more)</returns>
        public virtual async Task<ICollection<TripPassengers>> TripPassengersChatLoginFKs(string sqlFilter="") {
            return await DTO.TripPassengers(@"select * from dbo.vwTripPassengers where PhoneCountryCodeFK = " + this.EntryID + ((sqlFilter.Trim() != "") && (!sqlFilter.Trim().ToLower().StartsWith("order by")) ? " and " : "") + sqlFilter);
        }
        
        /// <summary>
        /// Retrieves the list of the TripTickets that belong to this ChatLogin.
        /// </summary>
        /// <returns>List of TripTickets (zero or more)</returns>
        public virtual async Task<ICollection<TripTicket>> TripTicketChatLoginFKs(string sqlFilter="") {
            return await DTO.TripTicket(@"select * from dbo.vwTripTicket where PhoneCountryCodeFK = " + this.EntryID + ((sqlFilter.Trim() != "") && (!sqlFilter.Trim().ToLower().StartsWith("order by")) ? " and " : "") + sqlFilter);
        }
        
        /// <summary>
        /// Retrieves the list of the VideoUpoads that belong to this ChatLogin.
        /// </summary>
        /// <returns>List of VideoUpoads (zero or more)</returns>
        public virtual async Task<ICollection<VideoUpoad>> VideoUpoadChatLoginFKs(string sqlFilter="") {
            return await DTO.VideoUpoad(@"select * from dbo.vwVideoUpoad where PhoneCountryCodeFK = " + this.EntryID + ((sqlFilter.Trim() != "") && (!sqlFilter.Trim().ToLower().StartsWith("order by")) ? " and " : "") + sqlFilter);
        }
        
        public static string SysDataSP {
            private get {
                return _sysDataSP;
            }
            set {
                _sysDataSP = value;
            }
        }
        
        #if REPEAT // built in ChatLogin.cs
        public static string ALL(string search="", int pageNo=1, int pageSize=25) {
            return "exec " + ChatLogin.SysDataSP + " @ModelName=\'ChatLogin\',@FunctionName=\'ALL\',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=" + Utils.valNull(search) + "\',@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        
        #if REPEAT // built in ChatLogin.cs
        public static string RowFirst(int id, string search="") {
            return "exec " + ChatLogin.SysDataSP + " @ModelName=\'ChatLogin\',@FunctionName=\'FIRST\',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=" + Utils.valNull(search) + "\',@CurrentId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        
        #if REPEAT // built in ChatLogin.cs
        public static string RowLast(int id, string search="") {
            return "exec " + ChatLogin.SysDataSP + " @ModelName=\'ChatLogin\',@FunctionName=\'LAST\',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=" + Utils.valNull(search) + "\',@CurrentId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        
        #if REPEAT // built in ChatLogin.cs
        public static string RowPrevious(int id, string search="") {
            return "exec " + ChatLogin.SysDataSP + " @ModelName=\'ChatLogin\',@FunctionName=\'PREVIOUS\',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=" + Utils.valNull(search) + "\',@CurrentId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        
        #if REPEAT // built in ChatLogin.cs
        public static string RowNext(int id, string search="") {
            return "exec " + ChatLogin.SysDataSP + " @ModelName=\'ChatLogin\',@FunctionName=\'NEXT\',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=" + Utils.valNull(search) + "\',@CurrentId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }
}
