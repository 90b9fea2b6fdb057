namespace ErpWeb.Services.Models {
	using System.Linq;
	using System;
	using System.Globalization;
	using System.Linq.Expressions;
	using System.Threading.Tasks;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using ErpWeb.Services.Models;
	using ErpWeb.Services.MyCode;
	using Newtonsoft.Json;

	#if REPEAT // built in UserDevice.Mapped.cs
	[Table("tbUserDevice", Schema="dbo")]
	#endif
	public partial class UserDevice
	{
		private static string _sysDataSP = "SYS_DATA_SP";

		public string _ModelName {
			get {
				return "UserDevice";
			}
		}

		public string _TableName {
			get {
				return "tbUserDevice";
			}
		}

		public string _SelectSQL {
			get {
				return "SELECT * FROM dbo.UserDeviceView ";
			}
		}

		public override string ToString()
		{
			string jstr = this.ToStringUrlParameters(false).Replace("?", "{").Replace("&", ", ").Replace("=", "");
			
			return jstr;
		}

		public string ToStringJson(bool withParents = true)
		{
			string jstr = this.ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", ", ").Replace("=", ": ").Replace("Date\": \"", "Date\": \\\"").Replace("\"null\"", "null");

			return jstr;
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			string urlstr = "?"
				 + "EntryID=" + (EntryID < 1 ? "0&" : EntryID.ToString() + "&")
				 + (CustomerFK < 1 ? "" : withParents ? "CustomerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" : "CustomerFK=" + CustomerFK.ToString() + "&")
				 + "DeviceID=" + (!string.IsNullOrEmpty(DeviceID) ? DeviceID : "") + "&"
				 + "StartDate" + "=" + StartDate
				 + "&" + "EndDate" + "=" + (!EndDate.HasValue ? "" : EndDate.ToString()) + "&"
				 + "MobileNo=" + (!string.IsNullOrEmpty(MobileNo) ? MobileNo : "") + "&"
				 + "GoogleStreetName=" + (!string.IsNullOrEmpty(GoogleStreetName) ? GoogleStreetName : "") + "&"
				 + "Lat" + "=" + (!Lat.HasValue ? "" : Lat.ToString()) + "&"
				 + "Lng" + "=" + (!Lng.HasValue ? "" : Lng.ToString()) + "&"
				 + "Balance" + "=" + (!Balance.HasValue ? "" : Balance.ToString()) + "&"
				 + (!DefaultNfcCardFK.HasValue ? "" : withParents ? "DefaultNfcCardFK=" + NfcCardDefaultNfcCardFK.ToStringUrlParameters(withParents) + "&" : "DefaultNfcCardFK=" + DefaultNfcCardFK.ToString() + "&")
				 + "IsApproved" + "=" + IsApproved
				 + "&" + "IsSuspended" + "=" + IsSuspended
				 + "&" + "IsGovt" + "=" + IsGovt + "&"
				 + "CreatedBy" + "=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) + "&"
				 + "CreatedOn" + "=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) + "&"
				 + "UpdatedBy" + "=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + "&"
				 + "UpdatedOn" + "=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + "&"
				 + "IsDeleted" + "=" + IsDeleted + "&"
				 + "SysRowVersion" + "=" + SysRowVersion + "&"
				 + "SysRef" + "=" + (!string.IsNullOrEmpty(SysRef) ? SysRef : "") + "&"
				 + "OsVersion" + "=" + (!string.IsNullOrEmpty(OsVersion) ? OsVersion : "") + "&"
				 + (!CustomerPhoneFK.HasValue ? "" : withParents ? "CustomerPhoneFK=" + CustomerPhoneCustomerPhoneFK.ToStringUrlParameters(withParents) + "&" : "CustomerPhoneFK=" + CustomerPhoneFK.ToString() + "&")
				 + "" + "";

			return urlstr;
		}

		public string ToStringUrl()
		{
			string urlstr = this.ToStringUrlParameters(false).Replace("?", "").Replace("&", "");

			return urlstr;
		}

		#if REPEAT // built in UserDevice.Mapped.cs
		public int EntryID { get; set; }
		public int CustomerFK { get; set; }
		public string DeviceID { get; set; }
		public DateTime StartDate { get; set; }
		public DateTime? EndDate { get; set; }
		public string MobileNo { get; set; }
		public string GoogleStreetName { get; set; }
		public decimal? Lat { get; set; }
		public decimal? Lng { get; set; }
		public decimal? Balance { get; set; }
		public int? DefaultNfcCardFK { get; set; }
		public bool IsApproved { get; set; }
		public bool IsSuspended { get; set; }
		public bool IsGovt { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		public string OsVersion { get; set; }
		public int? CustomerPhoneFK { get; set; }
		#endif

		private Customer _customerCustomerFK;
		[InverseProperty("UserDeviceCustomerFKs"), ForeignKey("CustomerFK")]
		public virtual Customer CustomerCustomerFK
		 {
			get
			{
				if (CustomerFK >= 1) {
					return _customerCustomerFK = _customerCustomerFK ?? DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + CustomerFK).FirstOrDefault();
				} else {
					return null;
				}
			}
		}

		private NfcCard _nfcCardDefaultNfcCardFK;
		[InverseProperty("UserDeviceDefaultNfcCardFKs"), ForeignKey("DefaultNfcCardFK")]
		public virtual NfcCard NfcCardDefaultNfcCardFK
		 {
			get
			{
				if (DefaultNfcCardFK.HasValue) {
					return _nfcCardDefaultNfcCardFK = _nfcCardDefaultNfcCardFK ?? DTO.NfcCard_X("SELECT * FROM tbNfcCard WHERE EntryID=" + DefaultNfcCardFK).FirstOrDefault();
				} else {
					return null;
				}
			}
		}

		private CustomerPhone _customerPhoneCustomerPhoneFK;
		[InverseProperty("UserDeviceCustomerPhoneFKs"), ForeignKey("CustomerPhoneFK")]
		public virtual CustomerPhone CustomerPhoneCustomerPhoneFK
		 {
			get
			{
				if (CustomerPhoneFK.HasValue) {
					return _customerPhoneCustomerPhoneFK = _customerPhoneCustomerPhoneFK ?? DTO.CustomerPhone_X("SELECT * FROM tbCustomerPhone WHERE EntryID=" + CustomerPhoneFK).FirstOrDefault();
				} else {
					return null;
				}
			}
		}

		#if REPEAT // built in UserDevice.Mapped.cs
		public virtual async Task<ICollection<BalanceCheck>> BalanceCheckUserDeviceFKs(string sqlFilter = "")
		{
			return await BalanceCheck.UserDeviceFK_BalanceCheck(this.EntryID, sqlFilter);
		}
		#endif

		#if REPEAT // built in UserDevice.Mapped.cs
		public virtual async Task<ICollection<ChatLogin>> ChatLoginUserDeviceFKs(string sqlFilter = "")
		{
			return await ChatLogin.UserDeviceFK_ChatLogin(this.EntryID, sqlFilter);
		}
		#endif

		#if REPEAT // built in UserDevice.Mapped.cs
		public virtual async Task<ICollection<NfcCard>> NfcCardUserDeviceFKs(string sqlFilter = "")
		{
			return await NfcCard.UserDeviceFK_NfcCard(this.EntryID, sqlFilter);
		}
		#endif

		#if REPEAT // built in UserDevice.Mapped.cs
		public virtual async Task<ICollection<NfcCollection>> NfcCollectionUserDeviceFKs(string sqlFilter = "")
		{
			return await NfcCollection.UserDeviceFK_NfcCollection(this.EntryID, sqlFilter);
		}
		#endif

		#if REPEAT // built in UserDevice.Mapped.cs
		public virtual async Task<ICollection<NfcPayment>> NfcPaymentUserDeviceFKs(string sqlFilter = "")
		{
			return await NfcPayment.UserDeviceFK_NfcPayment(this.EntryID, sqlFilter);
		}
		#endif

		#if REPEAT // built in UserDevice.Mapped.cs
		public virtual async Task<ICollection<StaffAttendance>> StaffAttendanceUserDeviceFKs(string sqlFilter = "")
		{
			return await StaffAttendance.UserDeviceFK_StaffAttendance(this.EntryID, sqlFilter);
		}
		#endif

		#if REPEAT // built in UserDevice.Mapped.cs
		public virtual async Task<ICollection<UserDeviceApp>> UserDeviceAppUserDeviceFKs(string sqlFilter = "")
		{
			return await UserDeviceApp.UserDeviceFK_UserDeviceApp(this.EntryID, sqlFilter);
		}
		#endif

		#if REPEAT // built in UserDevice.Mapped.cs
		public virtual async Task<ICollection<UserDeviceMotion>> UserDeviceMotionUserDeviceFKs(string sqlFilter = "")
		{
			return await UserDeviceMotion.UserDeviceFK_UserDeviceMotion(this.EntryID, sqlFilter);
		}
		#endif

		#if REPEAT // built in UserDevice.Mapped.cs
		public virtual async Task<ICollection<UserDeviceNotice>> UserDeviceNoticeSenderDeviceFKs(string sqlFilter = "")
		{
			return await UserDeviceNotice.SenderDeviceFK_UserDeviceNotice(this.EntryID, sqlFilter);
		}
		#endif

		#if REPEAT // built in UserDevice.Mapped.cs
		public virtual async Task<ICollection<UserDeviceToken>> UserDeviceTokenUserDeviceFKs(string sqlFilter = "")
		{
			return await UserDeviceToken.UserDeviceFK_UserDeviceToken(this.EntryID, sqlFilter);
		}
		#endif

		#if REPEAT // built in UserDevice.Mapped.cs
		public virtual async Task<ICollection<Visitor>> VisitorUserDeviceFKs(string sqlFilter = "")
		{
			return await Visitor.UserDeviceFK_Visitor(this.EntryID, sqlFilter);
		}
		#endif


		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "SELECT * FROM " + SysDataSP
				 + "ALL(" +
				 "@UserEntryID =" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
				 + ", @SessionID =" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")
				 + ", @Search =" + ErpWeb.Services.MyCode.Utils.valNull(search)
				 + ", @PageNo =" + pageNo.ToString(CultureInfo.InvariantCulture)
				 + ", @PageSize =" + pageSize.ToString(CultureInfo.InvariantCulture) + ")";
		}

		public static string RowFirst(int id, string search = "")
		{
			return "SELECT * FROM " + SysDataSP
				 + "RowFirst(" +
				 "@UserEntryID =" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
				 + ", @SessionID =" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")
				 + ", @Search =" + ErpWeb.Services.MyCode.Utils.valNull(search)
				 + ", @RowId =" + id.ToString(CultureInfo.InvariantCulture) + ")";
		}

		public static string RowLast(int id, string search = "")
		{
			return "SELECT * FROM " + SysDataSP
				 + "RowLast(" +
				 "@UserEntryID =" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
				 + ", @SessionID =" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")
				 + ", @Search =" + ErpWeb.Services.MyCode.Utils.valNull(search)
				 + ", @RowId =" + id.ToString(CultureInfo.InvariantCulture) + ")";
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "SELECT * FROM " + SysDataSP
				 + "RowPrevious(" +
				 "@UserEntryID =" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
				 + ", @SessionID =" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")
				 + ", @Search =" + ErpWeb.Services.MyCode.Utils.valNull(search)
				 + ", @RowId =" + id.ToString(CultureInfo.InvariantCulture) + ")";
		}

		public static string RowNext(int id, string search = "")
		{
			return "SELECT * FROM " + SysDataSP
				 + "RowNext(" +
				 "@UserEntryID =" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
				 + ", @SessionID =" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")
				 + ", @Search =" + ErpWeb.Services.MyCode.Utils.valNull(search)
				 + ", @RowId =" + id.ToString(CultureInfo.InvariantCulture) + ")";
		}
	}
}
