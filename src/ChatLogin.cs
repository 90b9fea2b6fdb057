using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using ErpWeb.Services.Controllers;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
	#if REPEAT // built in ChatLogin.Mapped.cs
	[Table(name: "tbChatLogin", Schema = "dbo")]
	#endif
	public partial class ChatLogin  {
		#if REPEAT // built in ChatLogin.Mapped.cs
		public ChatLogin() {; }
		#endif
		// Properties


		#if REPEAT // built in ChatLogin.Mapped.cs
		public int EntryID { get; set; }
		#endif

		#if REPEAT // built in ChatLogin.Mapped.cs
		public int PhoneCountryCodeFK { get; set; }
		#endif

		#if REPEAT // built in ChatLogin.Mapped.cs
		public decimal PhoneNumber { get; set; }
		#endif

		#if REPEAT // built in ChatLogin.Mapped.cs
		public int ChatUserFK { get; set; }
		#endif

		#if REPEAT // built in ChatLogin.Mapped.cs
		public int? UserDeviceFK { get; set; }
		#endif

		#if REPEAT // built in ChatLogin.Mapped.cs
		public string DeviceID { get; set; }
		#endif

		#if REPEAT // built in ChatLogin.Mapped.cs
		public string WebToken { get; set; }
		#endif

		#if REPEAT // built in ChatLogin.Mapped.cs
		public int? CreatedBy { get; set; }
		#endif

		#if REPEAT // built in ChatLogin.Mapped.cs
		public DateTime? CreatedOn { get; set; }
		#endif

		#if REPEAT // built in ChatLogin.Mapped.cs
		public int? UpdatedBy { get; set; }
		#endif

		#if REPEAT // built in ChatLogin.Mapped.cs
		public DateTime? UpdatedOn { get; set; }
		#endif

		#if REPEAT // built in ChatLogin.Mapped.cs
		public bool IsDeleted { get; set; }
		#endif

		#if REPEAT // built in ChatLogin.Mapped.cs
		public long SysRowVersion { get; set; }
		#endif

		#if REPEAT // built in ChatLogin.Mapped.cs
		public string SysRef { get; set; }
		#endif

		#if REPEAT // built in ChatLogin.Mapped.cs
		public byte? DeviceCount { get; set; }
		#endif



		// Navigation property members
		private AddressCountry addressCountryPhoneCountryCodeFK;


		private ChatUser chatUserChatUserFK;


		private UserDevice userDeviceUserDeviceFK;



		// Methods
		#if REPEAT // built in ChatLogin.Mapped.cs
		public string _ModelName => Sessions.ModelChatLogin;
		public string _TableName => "tbChatLogin";
		public string _SelectSQL => ErpWeb.Services.Models.ChatLogin.SelectSQL;
		public override string ToString() {
			return ToStringUrlParameters().Replace("=", ":").Replace("&", ",").Replace("'", "");
		}
		public string ToStringJson(bool withParents = true) {
			return ToStringUrlParameters(withParents).Replace("=", ":").Replace("&", ",").Replace("}", "},").Replace("\"-", "\"").Replace("-\"", "\"");
		}
		#endif
		public string ToStringUrlParameters(bool withParents = false) {
			return "" +
				"&EntryID=" + ((EntryID < 1) ? "null" : EntryID + "")  +
				((PhoneCountryCodeFK < 1) ? "" : (withParents) ? "&PhoneCountryCodeFK={" + AddressCountryPhoneCountryCodeFK.ToStringUrlParameters(withParents) + "}" : "&PhoneCountryCodeFK=" + PhoneCountryCodeFK + "")  +
				"&PhoneNumber=" + ((PhoneNumber < 1) ? "null" : PhoneNumber + "")  +
				((ChatUserFK < 1) ? "" : (withParents) ? "&ChatUserFK={" + ChatUserChatUserFK.ToStringUrlParameters(withParents) + "}" : "&ChatUserFK=" + ChatUserFK + "")  +
				((UserDeviceFK == null) ? "" : (withParents) ? "&UserDeviceFK={" + UserDeviceUserDeviceFK.ToStringUrlParameters(withParents) + "}" : "&UserDeviceFK=" + UserDeviceFK + "")  +
				"&DeviceID=" + ((string.IsNullOrEmpty(DeviceID)) ? "''" : "'" + DeviceID + "'")  +
				"&WebToken=" + ((string.IsNullOrEmpty(WebToken)) ? "''" : "'" + WebToken + "'")  +
				"&CreatedBy=" + ((CreatedBy == null) ? "null" : CreatedBy + "")  +
				"&CreatedOn=" + ((CreatedOn == null) ? "null" : "'" + CreatedOn + "'")  +
				"&UpdatedBy=" + ((UpdatedBy == null) ? "null" : UpdatedBy + "")  +
				"&UpdatedOn=" + ((UpdatedOn == null) ? "null" : "'" + UpdatedOn + "'")  +
				"&IsDeleted=" + IsDeleted + ""  +
				"&SysRowVersion=" + SysRowVersion + ""  +
				"&SysRef=" + ((string.IsNullOrEmpty(SysRef)) ? "''" : "'" + SysRef + "'")  +
				"&DeviceCount=" + ((DeviceCount == null) ? "" : DeviceCount + "")  +
				"&";
		}
		#if REPEAT // built in ChatLogin.Mapped.cs
		public string ToStringUrl() {
			return ToStringUrlParameters().Replace("&EntryID=", "").Replace("&", "").Replace("'", "");
		}
		#endif

		// Navigation properties
		#if REPEAT // built in ChatLogin.Mapped.cs
		[ForeignKey("PhoneCountryCodeFK")]
		[InverseProperty("ChatLoginPhoneCountryCodeFKs")]
		public virtual AddressCountry AddressCountryPhoneCountryCodeFK { 
			get {return (PhoneCountryCodeFK < 1) ? null : addressCountryPhoneCountryCodeFK == null ? addressCountryPhoneCountryCodeFK = DTO.AddressCountry_X("SELECT * FROM tbAddressCountry WHERE EntryID = " + PhoneCountryCodeFK).FirstOrDefault() : addressCountryPhoneCountryCodeFK; }
		}
		#endif

		// Collections ChildsFKs
		#if REPEAT // built in ChatLogin.Mapped.cs
		public virtual async Task<ICollection<GarvaliaAppLock>> GarvaliaAppLockChatLoginFKs(string sqlFilter = "") {
			return await DTO.GarvaliaAppLock_X(" ChatLoginFK = " + EntryID + " " + sqlFilter);
		}
		#endif

		#if REPEAT // built in ChatLogin.Mapped.cs
		public virtual async Task<ICollection<GarvaliaContact>> GarvaliaContactBelongsTos(string sqlFilter = "") {
			return await DTO.GarvaliaContact_X(" ChatLoginBelongsTo = " + EntryID + " " + sqlFilter);
		}
		#endif

		#if REPEAT // built in ChatLogin.Mapped.cs
		public virtual async Task<ICollection<GarvaliaQuery>> GarvaliaQueryQueriedBys(string sqlFilter = "") {
			return await DTO.GarvaliaQuery_X("SELECT * FROM tbGarvaliaQuery WHERE QueriedBy = " + EntryID + " " + sqlFilter);
		}
		#endif

		#if REPEAT // built in ChatLogin.Mapped.cs
		public virtual async Task<ICollection<GarvaliaTracking>> GarvaliaTrackingChatLoginFKs(string sqlFilter = "") {
			return await DTO.GarvaliaTracking_X(" ChatLoginFK = " + EntryID + " " + sqlFilter);
		}
		#endif

		#if REPEAT // built in ChatLogin.Mapped.cs
		public virtual async Task<ICollection<GarvaliaVehicle>> GarvaliaVehicleChatLoginFKs(string sqlFilter = "") {
			return await DTO.GarvaliaVehicle_X(" ChatLoginFK = " + EntryID + " " + sqlFilter);
		}
		#endif

		#if REPEAT // built in ChatLogin.Mapped.cs
		public virtual async Task<ICollection<BackupCall>> BackupCallChatLoginFKs(string sqlFilter = "") {
			return await DTO.BackupCall_X(" ChatLoginFK = " + EntryID + " " + sqlFilter);
		}
		#endif

		#if REPEAT // built in ChatLogin.Mapped.cs
		public virtual async Task<ICollection<BackupContact>> BackupContactChatLoginFKs(string sqlFilter = "") {
			return await DTO.BackupContact_X(" ChatLoginFK = " + EntryID + " " + sqlFilter);
		}
		#endif

		#if REPEAT // built in ChatLogin.Mapped.cs
		public virtual async Task<ICollection<CourierCustomer>> CourierCustomerChatLoginFKs(string sqlFilter = "") {
			return await DTO.CourierCustomer_X("SELECT * FROM tbCourierCustomer WHERE ChatLoginFK = " + EntryID + " " + sqlFilter);
		}
		#endif

		#if REPEAT // built in ChatLogin.Mapped.cs
		public virtual async Task<ICollection<PlayList>> PlayListChatLoginFKs(string sqlFilter = "") {
			return await DTO.PlayList_X(" ChatLoginFK = " + EntryID + " " + sqlFilter);
		}
		#endif

		#if REPEAT // built in ChatLogin.Mapped.cs
		public virtual async Task<ICollection<TripPassengers>> TripPassengersChatLoginFKs(string sqlFilter = "") {
			return await DTO.TripPassengers_X("SELECT * FROM tbTripPassengers WHERE ChatLoginFK = " + EntryID + " " + sqlFilter);
		}
		#endif

		#if REPEAT // built in ChatLogin.Mapped.cs
		public virtual async Task<ICollection<TripTicket>> TripTicketChatLoginFKs(string sqlFilter = "") {
			return await DTO.TripTicket_X("SELECT * FROM tbTripTicket WHERE ChatLoginFK = " + EntryID + " " + sqlFilter);
		}
		#endif

		#if REPEAT // built in ChatLogin.Mapped.cs
		public virtual async Task<ICollection<VideoUpoad>> VideoUpoadChatLoginFKs(string sqlFilter = "") {
			return await DTO.VideoUpoad_X(" ChatLoginFK = " + EntryID + " " + sqlFilter);
		}
		#endif



		// Navigation Lists
		#if REPEAT // built in ChatLogin.Mapped.cs
		[ForeignKey("ChatUserFK")]
		[InverseProperty("ChatLoginChatUserFKs")]
		public virtual ChatUser ChatUserChatUserFK { 
			get {return (ChatUserFK < 1) ? null : chatUserChatUserFK == null ? chatUserChatUserFK = DTO.ChatUser_X("SELECT * FROM tbChatUser WHERE EntryID = " + ChatUserFK).FirstOrDefault() : chatUserChatUserFK; }
		}
		[ForeignKey("UserDeviceFK")]
		[InverseProperty("ChatLoginUserDeviceFKs")]
		public virtual UserDevice UserDeviceUserDeviceFK { 
			get {return (UserDeviceFK == null) ? null : userDeviceUserDeviceFK == null ? userDeviceUserDeviceFK = DTO.UserDevice_X("SELECT * FROM tbUserDevice WHERE EntryID = " + UserDeviceFK).FirstOrDefault() : userDeviceUserDeviceFK; }
		}
		#endif

		// Stored procedure calls
		#if REPEAT // built in ChatLogin.Mapped.cs
		public static string SysDataSP { private get; set; } = Sessions.ModelChatLogin;
		#endif

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "" +
				SysDataSP + "'" +
				Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" +
				",'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
				",@Search=" + Utils.valNull(search) +
				",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
				",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "") {
			return "" +
				SysDataSP + "'" +
				Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" +
				",'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
				",@Search=" + Utils.valNull(search) +
				",@RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "") {
			return "" +
				SysDataSP + "'" +
				Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" +
				",'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
				",@Search=" + Utils.valNull(search) +
				",@RowLast=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "") {
			return "" +
				SysDataSP + "'" +
				Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" +
				",'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
				",@Search=" + Utils.valNull(search) +
				",@RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "") {
			return "" +
				SysDataSP + "'" +
				Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" +
				",'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
				",@Search=" + Utils.valNull(search) +
				",@RowNext=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public bool IsActive { get; set; }
	}
	public partial class ChatLogin_Search {
		// Properties

		#if REPEAT // built in ChatLogin_Search.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		#endif

		#if REPEAT // built in ChatLogin_Search.cs
		public int? PhoneCountryCodeFK_1 { get; set; }
		public int? PhoneCountryCodeFK_2 { get; set; }
		#endif

		#if REPEAT // built in ChatLogin_Search.cs
		public decimal? PhoneNumber_1 { get; set; }
		public decimal? PhoneNumber_2 { get; set; }
		#endif

		#if REPEAT // built in ChatLogin_Search.cs
		public int? ChatUserFK_1 { get; set; }
		public int? ChatUserFK_2 { get; set; }
		#endif

		#if REPEAT // built in ChatLogin_Search.cs
		public int? UserDeviceFK_1 { get; set; }
		public int? UserDeviceFK_2 { get; set; }
		#endif

		#if REPEAT // built in ChatLogin_Search.cs
		public string DeviceID_1 { get; set; }
		public string DeviceID_2 { get; set; }
		#endif

		#if REPEAT // built in ChatLogin_Search.cs
		public string WebToken_1 { get; set; }
		public string WebToken_2 { get; set; }
		#endif

		#if REPEAT // built in ChatLogin_Search.cs
		public byte? DeviceCount_1 { get; set; }
		public byte? DeviceCount_2 { get; set; }
		#endif


		#if REPEAT // built in ChatLogin_Search.cs
		public string SysDataSP { private get; set; } = Sessions.ModelChatLogin;
		#endif

		public string Search() {
			return "" +
				SysDataSP + "'" +
				Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" +
				",'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
				(EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
				(EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
				(PhoneCountryCodeFK_1 == null ? "" : ",@PhoneCountryCodeFK_1=" + Utils.valNull(PhoneCountryCodeFK_1.ToString(), true)) +
				(PhoneCountryCodeFK_2 == null ? "" : ",@PhoneCountryCodeFK_2=" + Utils.valNull(PhoneCountryCodeFK_2.ToString(), true)) +
				(PhoneNumber_1 == null ? "" : ",@PhoneNumber_1=" + Utils.valNull(PhoneNumber_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(PhoneNumber_2 == null ? "" : ",@PhoneNumber_2=" + Utils.valNull(PhoneNumber_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(ChatUserFK_1 == null ? "" : ",@ChatUserFK_1=" + Utils.valNull(ChatUserFK_1.ToString(), true)) +
				(ChatUserFK_2 == null ? "" : ",@ChatUserFK_2=" + Utils.valNull(ChatUserFK_2.ToString(), true)) +
				(UserDeviceFK_1 == null ? "" : ",@UserDeviceFK_1=" + Utils.valNull(UserDeviceFK_1.ToString(), true)) +
				(UserDeviceFK_2 == null ? "" : ",@UserDeviceFK_2=" + Utils.valNull(UserDeviceFK_2.ToString(), true)) +
				(DeviceID_1 == null ? "" : ",@DeviceID_1=" + Utils.valNull(DeviceID_1, false)) +
				(WebToken_1 == null ? "" : ",@WebToken_1=" + Utils.valNull(WebToken_1, false)) +
				(DeviceCount_1 == null ? "" : ",@DeviceCount_1=" + Utils.valNull(DeviceCount_1.ToString(), true)) +
				(DeviceCount_2 == null ? "" : ",@DeviceCount_2=" + Utils.valNull(DeviceCount_2.ToString(), true)) +
				"";
		}
	}
}
