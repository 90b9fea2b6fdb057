namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
	using System.Diagnostics;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

	/// <summary>
	///	<para>Table Name: tbWsUniversalRequestTrans</para>
	///	<para>Model Name: WsUniversalRequestTrans</para>
	/// </summary>
	[Table("tbWsUniversalRequestTrans", Schema = "dbo")]
	public partial class WsUniversalRequestTrans
	{
#region start::constants
		#if REPEAT // built in WsUniversalRequestTrans.Mapped.cs
		public string _ModelName { get { return "WsUniversalRequestTrans"; } }
		public string _TableName { get { return "tbWsUniversalRequestTrans"; } }
		#endif
		/// <summary>
		/// Selects every column with no filter, including rows with IsDeleted set.
		/// </summary>
		#if REPEAT // built in WsUniversalRequestTrans.Mapped.cs
		public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbWsUniversalRequestTrans]"; } }
		#endif

#endregion end::constants
		
#region public::variables

		/// <summary>
		/// The backing fields are hidden in the debugger so that only the public properties show.
		/// The navigation caches below stay visible.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _WsUniversalRequestPinFK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _CustomerFK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _VehicleFK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Status;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _StatusCode;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Ref1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Ref2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Message;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _LastName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _FirstName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _OtherNames;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _VehicleEngineNumber;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _OwnerAddress;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _RegistrationState;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _OwnerPhone;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _VehicleMake;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _EngineCapacity;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _EmailAddress;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _OwnerOccupation;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _VehicleRegistrationNumber;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _VehicleColor;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _InsuranceStartDate;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _InsuranceEndDate;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _CreatedBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<DateTime> _CreatedOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _UpdatedBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<DateTime> _UpdatedOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;

		/// <summary>
		/// These caches are filled by the navigation getters. They are never cleared here.
		/// </summary>
		private WsUniversalRequestPin _WsUniversalRequestPin;
		private Customer _Customer;
		private Vehicle _Vehicle;
#endregion end::public::variables

		public WsUniversalRequestTrans()
		{
		}

#region Setters and getters

	/// <summary>
	/// Static, so a value assigned through SysDataSP applies to every call built by this class
	/// across the application. The getter is private: other code can redirect the procedure but not
	/// read it through this class.
	/// </summary>
	private static string _sysDataSP = "[dbo].[spSysData]";
	public static string SysDataSP
	{
		private get { return _sysDataSP; }
		set { _sysDataSP = value; }
	}

		[InverseProperty("WsUniversalRequestTransWsUniversalRequestPinFKs")]
		[ForeignKey("WsUniversalRequestPinFK")]
		public virtual WsUniversalRequestPin WsUniversalRequestPinWsUniversalRequestPinFK
		{
			// Loads the linked pin on first read and caches it. A key below 1 means no link, so
			// null is returned and no query runs. The cached object stays in place even if
			// WsUniversalRequestPinFK changes later, and only the first returned row is used.
			get {	return this.WsUniversalRequestPinFK < 1 ? null : _WsUniversalRequestPin ?? (_WsUniversalRequestPin = DTO.WsUniversalRequestPin_X("SELECT * FROM tbWsUniversalRequestPin WHERE EntryID = " + WsUniversalRequestPinFK.ToString()).FirstOrDefault()); }
		}

		[ForeignKey("CustomerFK")]
		[InverseProperty("WsUniversalRequestTransCustomerFKs")]
		public virtual Customer CustomerCustomerFK
		{
			// Same lazy load as the pin: no query when CustomerFK is below 1, then the first row
			// is cached and reused for later reads.
			get {	return this.CustomerFK < 1 ? null : _Customer ?? (_Customer = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + CustomerFK.ToString()).FirstOrDefault()); }
		}

		[InverseProperty("WsUniversalRequestTransVehicleFKs")]
		[ForeignKey("VehicleFK")]
		public virtual Vehicle VehicleVehicleFK
		{
			// Same lazy load for the vehicle. VehicleFK below 1 gives null without a database
			// call.
			get {	return this.VehicleFK < 1 ? null : _Vehicle ?? (_Vehicle = DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE EntryID = " + VehicleFK.ToString()).FirstOrDefault()); }
		}

#endregion setters and getters

#region string info
		public override string ToString()
		{
			// Removes the brace padding and every double quote. Quotes inside field values are
			// removed too, so this text can't be parsed back reliably.
			string str = (ToStringUrlParameters(false)
			.Replace("{ ", "")
			.Replace(" }", "")
			.Replace(@"""", ""));
			return str;
		}

		public string ToStringJson(bool withParents = true)
		{
			// Also squeezes ": " and ", " to ":" and ",". This runs over the whole text, so values
			// such as an address containing ", " lose the space as well.
			string str = (ToStringUrlParameters(withParents)
			.Replace("{ ", "")
			.Replace(" }", "")
			.Replace(@"""", "")
			.Replace(": ", ":")
			.Replace(", ", ","));
			return str;
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// With withParents set, each linked record is rendered in place of its key by calling
			// the navigation properties. This may run one query per unloaded parent and recurses
			// into their own parents. Dates and audit values use the current culture's ToString,
			// so the text changes with the server culture. For example, the same date can print as
			// 01/02/2024 or 02.01.2024.
			string str = "{ "
			+ (EntryID < 1 ? "EntryID:0" : @"""EntryID"":" + EntryID.ToString() + @",")
			+ (WsUniversalRequestPinFK < 1 ? "" :  withParents ? @"""WsUniversalRequestPinWsUniversalRequestPinFK"":" + WsUniversalRequestPinWsUniversalRequestPinFK.ToStringUrlParameters(withParents) + @"," : @"""WsUniversalRequestPinFK"":" + WsUniversalRequestPinFK.ToString() + @",")
			+ (CustomerFK < 1 ? "" :  withParents ? @"""CustomerCustomerFK"":" + CustomerCustomerFK.ToStringUrlParameters(withParents) + @"," : @"""CustomerFK"":" + CustomerFK.ToString() + @",")
			+ (VehicleFK < 1 ? "" :  withParents ? @"""VehicleVehicleFK"":" + VehicleVehicleFK.ToStringUrlParameters(withParents) + @"," : @"""VehicleFK"":" + VehicleFK.ToString() + @",")
			+ (string.IsNullOrEmpty(Status) ? @"""Status"":""""" : @"""Status"":""" + Status + @""",")
			+ (string.IsNullOrEmpty(StatusCode) ? @"""StatusCode"":""""" : @"""StatusCode"":""" + StatusCode + @""",")
			+ (string.IsNullOrEmpty(Ref1) ? @"""Ref1"":""""" : @"""Ref1"":""" + Ref1 + @""",")
			+ (string.IsNullOrEmpty(Ref2) ? @"""Ref2"":""""" : @"""Ref2"":""" + Ref2 + @""",")
			+ (string.IsNullOrEmpty(Message) ? @"""Message"":""""" : @"""Message"":""" + Message + @""",")
			+ (string.IsNullOrEmpty(LastName) ? @"""LastName"":""""" : @"""LastName"":""" + LastName + @""",")
			+ (string.IsNullOrEmpty(FirstName) ? @"""FirstName"":""""" : @"""FirstName"":""" + FirstName + @""",")
			+ (string.IsNullOrEmpty(OtherNames) ? @"""OtherNames"":""""" : @"""OtherNames"":""" + OtherNames + @""",")
			+ (string.IsNullOrEmpty(VehicleEngineNumber) ? @"""VehicleEngineNumber"":""""" : @"""VehicleEngineNumber"":""" + VehicleEngineNumber + @""",")
			+ (string.IsNullOrEmpty(OwnerAddress) ? @"""OwnerAddress"":""""" : @"""OwnerAddress"":""" + OwnerAddress + @""",")
			+ (string.IsNullOrEmpty(RegistrationState) ? @"""RegistrationState"":""""" : @"""RegistrationState"":""" + RegistrationState + @""",")
			+ (string.IsNullOrEmpty(OwnerPhone) ? @"""OwnerPhone"":""""" : @"""OwnerPhone"":""" + OwnerPhone + @""",")
			+ (string.IsNullOrEmpty(VehicleMake) ? @"""VehicleMake"":""""" : @"""VehicleMake"":""" + VehicleMake + @""",")
			+ (string.IsNullOrEmpty(EngineCapacity) ? @"""EngineCapacity"":""""" : @"""EngineCapacity"":""" + EngineCapacity + @""",")
			+ (string.IsNullOrEmpty(EmailAddress) ? @"""EmailAddress"":""""" : @"""EmailAddress"":""" + EmailAddress + @""",")
			+ (string.IsNullOrEmpty(OwnerOccupation) ? @"""OwnerOccupation"":""""" : @"""OwnerOccupation"":""" + OwnerOccupation + @""",")
			+ (string.IsNullOrEmpty(VehicleRegistrationNumber) ? @"""VehicleRegistrationNumber"":""""" : @"""VehicleRegistrationNumber"":""" + VehicleRegistrationNumber + @""",")
			+ (string.IsNullOrEmpty(VehicleColor) ? @"""VehicleColor"":""""" : @"""VehicleColor"":""" + VehicleColor + @""",")
			+ @"""InsuranceStartDate"":"""
			+ InsuranceStartDate.ToString()
			+ @""","
			+ @"""InsuranceEndDate"":"""
			+ InsuranceEndDate.ToString()
			+ @""","
			+ (!CreatedBy.HasValue ? @"""CreatedBy"":null," : @"""CreatedBy"":""" + CreatedBy.ToString() + @""",")
			+ (!CreatedOn.HasValue ? @"""CreatedOn"":null," : @"""CreatedOn"":""" + CreatedOn.ToString() + @""",")
			+ (!UpdatedBy.HasValue ? @"""UpdatedBy"":null," : @"""UpdatedBy"":""" + UpdatedBy.ToString() + @""",")
			+ (!UpdatedOn.HasValue ? @"""UpdatedOn"":null," : @"""UpdatedOn"":""" + UpdatedOn.ToString() + @""",")
			+ @"""IsDeleted"":"""
			+ IsDeleted.ToString()
			+ @""","
			+ @"""SysRowVersion"":"""
			+ SysRowVersion.ToString()
			+ @""","
			+ (string.IsNullOrEmpty(SysRef) ? @"""SysRef"":""""" : @"""SysRef"":""" + SysRef + @"""")
			+ "}"
			;
			return str;
		}

		public string ToStringUrl()
		{
			// Produces the same text as ToString(). It never includes parent records.
			string str = (ToStringUrlParameters(false)
			.Replace("{ ", "")
			.Replace(" }", "")
			.Replace(@"""", ""));
			return str;
		}
#endregion end::string info

#region static methods

		/// <summary>
		/// Doubles single quotes so the value can sit inside an N'...' literal in the generated
		/// EXEC text. For example, O'Neil becomes O''Neil. A null result from valNull becomes an
		/// empty string.
		/// </summary>
		private static string SqlText(string value)
		{
			return (value ?? "").Replace("'", "''");
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " @p='SELECT * FROM tbWsUniversalRequestTrans'"
				+ ",@p2=N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + '\''
				+ ", @p3=N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + '\''
				+ ", @p4=N'" + SqlText(search) + '\''
				+ ", @p5=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ ", @p6=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @p='SELECT * FROM tbWsUniversalRequestTrans'"
				+ ",@p2=N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + '\''
				+ ", @p3=N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + '\''
				+ ", @p4=N'" + SqlText(search) + '\''
				+ ", @p7=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @p='SELECT * FROM tbWsUniversalRequestTrans'"
				+ ",@p2=N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + '\''
				+ ", @p3=N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + '\''
				+ ", @p4=N'" + SqlText(search) + '\''
				+ ", @p8=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @p='SELECT * FROM tbWsUniversalRequestTrans'"
				+ ",@p2=N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + '\''
				+ ", @p3=N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + '\''
				+ ", @p4=N'" + SqlText(search) + '\''
				+ ", @p9=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @p='SELECT * FROM tbWsUniversalRequestTrans'"
				+ ",@p2=N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + '\''
				+ ", @p3=N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + '\''
				+ ", @p4=N'" + SqlText(search) + '\''
				+ ", @p10=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
#endregion end::static methods
	}
}
