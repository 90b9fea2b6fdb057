using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in CourierCustomer.Mapped.cs
	[Table("tbCourierCustomer", Schema="dbo")]
	#endif
	public partial class CourierCustomer
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _FullName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Gender;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _Birthdate;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _Phone;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _EmailAddress;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CustomerFK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _DeviceID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _IpAddress;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _DeviceFcmToken;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _LoginQrCode;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _QrCodeDate;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ChatLoginFK;

		private Customer obj_CustomerCustomerFK;
		private ChatLogin obj_ChatLoginChatLoginFK;

		public string _ModelName
		{
			get { return "CourierCustomer"; }
		}

		public string _TableName
		{
			get { return "tbCourierCustomer"; }
		}

		#if REPEAT // built in CourierCustomer.Mapped.cs
		public string _SelectSQL
		{
			get { return "SELECT * FROM tbCourierCustomer WHERE"; }
		}
		#endif

		public override string ToString()
		{
			return ToStringUrlParameters(false)
				.Replace("?", "{")
				.Replace("&", ", ")
				.Replace("=", "");
		}

		public string ToStringJson(bool withParents=true)
		{
			return ToStringUrlParameters(withParents)
				.Replace("?", "{")
				.Replace("&", ", ")
				.Replace("=", @""" : """)
				.Replace(", ", @""", """)
				.Replace("&", @"""}");
		}

		#if REPEAT // built in CourierCustomer.Mapped.cs
		public string ToStringUrlParameters(bool withParents=false)
		{
			return $"?"
				+ $"&EntryID={(EntryID < 1 ? "null" : EntryID.ToString() + "")}"
				+ $"&FullName={(string.IsNullOrEmpty(FullName) ? "" : FullName + "")}"
				+ $"&Gender={(string.IsNullOrEmpty(Gender) ? "null" : @"""" + Gender + @"""")}"
				+ $"&Birthdate={(!Birthdate.HasValue ? "null" : Birthdate.ToString() + "")}"
				+ $"&Phone={(!Phone.HasValue ? "null" : @"""" + Phone.ToString() + @"""")}"
				+ $"&EmailAddress={(string.IsNullOrEmpty(EmailAddress) ? "" : EmailAddress + "")}"
				+ (!CustomerFK.HasValue ? "" : (withParents ? "&CustomerFK={" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "}" : "&CustomerFK=" + CustomerFK.ToString() + ""))
				+ $"&DeviceID={(string.IsNullOrEmpty(DeviceID) ? "null" : @"""" + DeviceID + @"""")}"
				+ $"&IpAddress={(string.IsNullOrEmpty(IpAddress) ? "null" : @"""" + IpAddress + @"""")}"
				+ $"&CreatedBy={(!CreatedBy.HasValue ? "null" : CreatedBy.ToString() + "")}"
				+ $"&CreatedOn={(!CreatedOn.HasValue ? "getdate()" : CreatedOn.ToString() + "")}"
				+ $"&UpdatedBy={(!UpdatedBy.HasValue ? "null" : UpdatedBy.ToString() + "")}"
				+ $"&UpdatedOn={(!UpdatedOn.HasValue ? "null" : UpdatedOn.ToString() + "")}"
				+ $"&IsDeleted={IsDeleted.ToString()}"
				+ $"&SysRowVersion={SysRowVersion.ToString()}"
				+ $"&SysRef={(string.IsNullOrEmpty(SysRef) ? "null" : @"""" + SysRef + @"""")}"
				+ $"&DeviceFcmToken={(string.IsNullOrEmpty(DeviceFcmToken) ? "null" : @"""" + DeviceFcmToken + @"""")}"
				+ $"&LoginQrCode={(string.IsNullOrEmpty(LoginQrCode) ? "null" : @"""" + LoginQrCode + @"""")}"
				+ $"&QrCodeDate={(!QrCodeDate.HasValue ? "null" : @"""" + QrCodeDate.ToString() + @"""")}"
				+ (!ChatLoginFK.HasValue ? "" : (withParents ? "&ChatLoginFK={" + ChatLoginChatLoginFK.ToStringUrlParameters(withParents) + "}" : "&ChatLoginFK=" + ChatLoginFK.ToString() + ""))
				+ "";
		}
		#endif

		public string ToStringUrl()
		{
			return
				this.ToStringUrlParameters(false)
				.Replace("?", "");
		}

		#if REPEAT // built in CourierCustomer.Mapped.cs
		[ForeignKey("CustomerFK")]
		[InverseProperty("CourierCustomerCustomerFKs")]
		public virtual Customer	 CustomerCustomerFK
		{
			get
			{
				if (CustomerFK.HasValue)
					return obj_CustomerCustomerFK = obj_CustomerCustomerFK ?? DTO.Customer_X($"SELECT * FROM tbCustomer WHERE tbCustomer.EntryID={this.CustomerFK}").FirstOrDefault();
				return null;
			}
		}
		#endif

		#if REPEAT // built in CourierCustomer.Mapped.cs
		[ForeignKey("ChatLoginFK")]
		[InverseProperty("CourierCustomerChatLoginFKs")]
		public virtual ChatLogin	 ChatLoginChatLoginFK
		{
			get
			{
				if (ChatLoginFK.HasValue)
					return obj_ChatLoginChatLoginFK = obj_ChatLoginChatLoginFK ?? DTO.ChatLogin_X($"SELECT * FROM tbChatLogin WHERE tbChatLogin.EntryID={this.ChatLoginFK}").FirstOrDefault();
				return null;
			}
		}
		#endif

		public async virtual Task<ICollection<GarvaliaTracking>> GarvaliaTrackingCourierCustomerFKs(string sqlFilter = "")
		{
			return DTO.GarvaliaTracking(await MyCode.Utils.V(" SELECT * FROM tbGarvaliaTracking " + (sqlFilter == "" ? "WHERE" : sqlFilter + " AND ") + " CourierCustomerFK=@EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}

		public async virtual Task<ICollection<CourierAgent>> CourierAgentCourierCustomerFKs(string sqlFilter = "")
		{
			return DTO.CourierAgent(await MyCode.Utils.V(" SELECT * FROM tbCourierAgent " + (sqlFilter == "" ? "WHERE" : sqlFilter + " AND ") + " CourierCustomerFK=@EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}

		public async virtual Task<ICollection<CourierCustomerAddress>> CourierCustomerAddressCourierCustomerFKs(string sqlFilter = "")
		{
			return DTO.CourierCustomerAddress(await MyCode.Utils.V(" SELECT * FROM tbCourierCustomerAddress " + (sqlFilter == "" ? "WHERE" : sqlFilter + " AND ") + " CourierCustomerFK=@EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}

		public async virtual Task<ICollection<CourierCustomerAddress>> CourierCustomerAddressBelongsTos(string sqlFilter = "")
		{
			return DTO.CourierCustomerAddress(await MyCode.Utils.V(" SELECT * FROM tbCourierCustomerAddress " + (sqlFilter == "" ? "WHERE" : sqlFilter + " AND ") + " BelongsTo=@EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}

		public async virtual Task<ICollection<CourierCustomerAttachment>> CourierCustomerAttachmentCourierCustomerFKs(string sqlFilter = "")
		{
			return DTO.CourierCustomerAttachment(await MyCode.Utils.V(" SELECT * FROM tbCourierCustomerAttachment " + (sqlFilter == "" ? "WHERE" : sqlFilter + " AND ") + " CourierCustomerFK=@EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}

		public async virtual Task<ICollection<CourierCustomerFeedback>> CourierCustomerFeedbackCourierCustomerFKs(string sqlFilter = "")
		{
			return DTO.CourierCustomerFeedback(await MyCode.Utils.V(" SELECT * FROM tbCourierCustomerFeedback " + (sqlFilter == "" ? "WHERE" : sqlFilter + " AND ") + " CourierCustomerFK=@EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}

		public async virtual Task<ICollection<CourierCustomerLogin>> CourierCustomerLoginCourierCustomerFKs(string sqlFilter = "")
		{
			return DTO.CourierCustomerLogin(await MyCode.Utils.V(" SELECT * FROM tbCourierCustomerLogin " + (sqlFilter == "" ? "WHERE" : sqlFilter + " AND ") + " CourierCustomerFK=@EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}

		public async virtual Task<ICollection<CourierEmail>> CourierEmailCourierCustomerFKs(string sqlFilter = "")
		{
			return DTO.CourierEmail(await MyCode.Utils.V(" SELECT * FROM tbCourierEmail " + (sqlFilter == "" ? "WHERE" : sqlFilter + " AND ") + " CourierCustomerFK=@EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}

		public async virtual Task<ICollection<CourierPhone>> CourierPhoneCourierCustomerFKs(string sqlFilter = "")
		{
			return DTO.CourierPhone(await MyCode.Utils.V(" SELECT * FROM tbCourierPhone " + (sqlFilter == "" ? "WHERE" : sqlFilter + " AND ") + " CourierCustomerFK=@EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}

		public async virtual Task<ICollection<CourierServiceProvider>> CourierServiceProviderCourierCustomerFKs(string sqlFilter = "")
		{
			return DTO.CourierServiceProvider(await MyCode.Utils.V(" SELECT * FROM tbCourierServiceProvider " + (sqlFilter == "" ? "WHERE" : sqlFilter + " AND ") + " CourierCustomerFK=@EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}

		public async virtual Task<ICollection<Customerq>> CustomerqCourierCustomerFKs(string sqlFilter = "")
		{
			return DTO.Customerq(await MyCode.Utils.V(" SELECT * FROM tbCustomerq " + (sqlFilter == "" ? "WHERE" : sqlFilter + " AND ") + " CourierCustomerFK=@EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}

		public async virtual Task<ICollection<PickupRequest>> PickupRequestCourierCustomerFKs(string sqlFilter = "")
		{
			return DTO.PickupRequest(await MyCode.Utils.V(" SELECT * FROM tbPickupRequest " + (sqlFilter == "" ? "WHERE" : sqlFilter + " AND ") + " CourierCustomerFK=@EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}

		//
		// SP
		//

		private static string _secret = "<secret>";
		#if REPEAT // built in CourierCustomer.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC	" + SysDataSP + " @UserEntryID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Search = " + MyCode.Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in CourierCustomer.Mapped.cs
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC	" + SysDataSP + " @UserEntryID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Search = " + MyCode.Utils.valNull(search) + " , @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in CourierCustomer.Mapped.cs
		public static string RowLast(int id, string search = "")
		{
			return "EXEC	" + SysDataSP + " @UserEntryID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Search = " + MyCode.Utils.valNull(search) + " , @RowLast = " + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in CourierCustomer.Mapped.cs
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC	" + SysDataSP + " @UserEntryID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Search = " + MyCode.Utils.valNull(search) + " , @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in CourierCustomer.Mapped.cs
		public static string RowNext(int id, string search = "")
		{
			return "EXEC	" + SysDataSP + " @UserEntryID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Search = " + MyCode.Utils.valNull(search) + " , @RowNext = " + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif
		public DateTime? BRExpiryDate { get; set; }
		public int? ClientPersonFK { get; set; }
		public int? ContractFK { get; set; }
		public decimal? Lat { get; set; }
		public int? LeadFK { get; set; }
		public decimal? Lng { get; set; }
		public string _Description { get; set; }
		public int? BRNo { get; set; }
		public int? CustomerNo { get; set; }
	}
}
