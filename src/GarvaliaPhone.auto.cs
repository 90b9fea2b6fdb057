// ------------------------------------
// 2025.08.02 สร้างโดย เจนเนอเรเตอร์ วันที่ 2025/9/5 เวลา 14:44:44
// (Tables.tbGarvaliaPhone) DevicesGarvaliaApi
// ------------------------------------

namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
	using System.Data.Entity;
	using ErpWeb.Services.MyCode;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;
    using System.Globalization;

	
	
	
	
	[Table("tbGarvaliaPhone", Schema = "dbo")]
	public partial class GarvaliaPhone
	{
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	int _EntryID;     // (int(10), not null) EntryID, PK
	
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	int _GarvaliaDeviceFK;     // (int(10), not null) FK -> GarvaliaDevice.EntryID
	
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	decimal _Phone;     // (decimal(12,0), not null)
	
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	int? _CustomerFK;     // (int(10), null) FK -> Customer.EntryID
	
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	int? _CreatedBy;     // (int(10), null)
	
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	DateTime? _CreatedOn;     // (datetime, null)
	
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	int? _UpdatedBy;     // (int(10), null)
	
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	DateTime? _UpdatedOn;     // (datetime, null)
	
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	bool _IsDeleted;     // (bit, not null)
	
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	long _SysRowVersion;     // (bigint(19), not null)
	
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	string _SysRef;     // (varchar(30), null)
	/// <summary>
	/// Caches the parent loaded on first access of GarvaliaDeviceGarvaliaDeviceFK; nothing in this
	/// class resets it.
	/// </summary>
	private GarvaliaDevice _GarvaliaDeviceGarvaliaDeviceFK;
	private Customer _CustomerCustomerFK;
	
	
	public GarvaliaPhone()
	{
	}




	
	public string _ModelName
	{
		get { return "GarvaliaPhone"; }
	}
	public string _TableName
	{
		get { return "tbGarvaliaPhone"; }
	}
	public string _SelectSQL
	{
		get { return "SELECT * FROM dbo.tbGarvaliaPhone"; }
	}






	/// <summary>
	/// Starts from the flat form with parents off, then applies the same replacement chain as
	/// ToStringJson.
	/// </summary>
	public override string ToString()
	{
		return ToStringUrlParameters(withParents : false)
				.Replace(U1.CrLf4, U1.oro())
				.Replace("[\t\r\n ]{3,}", "&")
				.Replace("&", "")
				;
	}




	/// <summary>
	/// Unlike ToString, this includes parents by default. The last two replacements turn the braces
	/// around nested parent blocks into square brackets.
	/// </summary>
	public string ToStringJson(bool withParents = true)
	{
		return ToStringUrlParameters(withParents : withParents)
			.Replace(U1.CrLf4, U1.oro())
			.Replace("[\t\r\n ]{3,}", "&")
			.Replace("&", "")
			.Replace("{", "[")
			.Replace("}", "]");
	}




	/// <summary>
	/// Builds "&amp;name=value&amp;" pairs, leaving out EntryID, GarvaliaDeviceFK and Phone when
	/// below 1 and nullable fields when empty. With EntryID 5, FK 3, Phone 0, IsDeleted false,
	/// SysRowVersion 7 and no SysRef, the result is
	/// "&amp;EntryID=5&amp;GarvaliaDeviceFK=3&amp;IsDeleted=False&amp;SysRowVersion=7&amp;SysRef=&amp;".
	/// When withParents is true, each set FK is replaced by the parent's own output wrapped in
	/// braces, which loads the parent from the database.
	/// </summary>
	public string ToStringUrlParameters(bool withParents = false)
	{
		return 
			"&" + (
			EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&"
			) + 
			(GarvaliaDeviceFK < 1 ? "" : withParents
				? "GarvaliaDeviceFK={" + GarvaliaDeviceGarvaliaDeviceFK.ToStringUrlParameters(withParents: withParents) + "}&"
				: "GarvaliaDeviceFK=" + GarvaliaDeviceFK.ToString() + "&") +
			(
			Phone < 1 ? "" : "Phone=" + Phone.ToString() + "&"
			) + 
			(!CustomerFK.HasValue ? "" : withParents
				? "CustomerFK={" + CustomerCustomerFK.ToStringUrlParameters(withParents: withParents) + "}&"
				: "CustomerFK=" + CustomerFK.ToString() + "&") +
			(
			!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&"
			) + (
			!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&"
			) + (
			!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&"
			) + (
			!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&"
			) + 
			"IsDeleted=" + IsDeleted.ToString() + "&" + 
			"SysRowVersion=" + SysRowVersion.ToString() + "&" + 
			"SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "&") +
			"&";
	}




	/// <summary>
	/// Every '&amp;' separator is removed, so the fields run together, as in
	/// "EntryID=5GarvaliaDeviceFK=3...".
	/// </summary>
	public string ToStringUrl()
	{
		return ToStringUrlParameters(withParents : false)
			.Replace("&", "")
			.Replace("&&", "");
	}








	#region Relationship Properties 
	/// <summary>
	/// Lazy parent lookup. It returns null when GarvaliaDeviceFK is below 1; otherwise it queries
	/// tbGarvaliaDevice once and caches the first row. If no row matches, the cache stays null and
	/// each access queries again. A cached parent is kept even if GarvaliaDeviceFK is changed
	/// later.
	/// </summary>
	[ForeignKey(nameof(GarvaliaDeviceFK))]
	[InverseProperty("GarvaliaPhoneGarvaliaDeviceFKs")]
	public virtual GarvaliaDevice GarvaliaDeviceGarvaliaDeviceFK => GarvaliaDeviceFK < 1 ? null :
		_GarvaliaDeviceGarvaliaDeviceFK == null ?
			_GarvaliaDeviceGarvaliaDeviceFK = DTO.GarvaliaDevice_X("SELECT * FROM tbGarvaliaDevice WHERE EntryID=" + GarvaliaDeviceFK.ToString()).FirstOrDefault() : _GarvaliaDeviceGarvaliaDeviceFK;

	/// <summary>
	/// Same lazy, cached pattern against tbCustomer, but it is skipped only when CustomerFK has no
	/// value.
	/// </summary>
	[ForeignKey(nameof(CustomerFK))]
	[InverseProperty("GarvaliaPhoneCustomerFKs")]
	public virtual Customer CustomerCustomerFK => !CustomerFK.HasValue ? null :
		_CustomerCustomerFK == null ?
			_CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + CustomerFK.ToString()).FirstOrDefault() : _CustomerCustomerFK;

	#endregion
	#region static Methods

	/// <summary>
	/// Static, so assigning SysDataSP redirects every later ALL and Row* call for all GarvaliaPhone
	/// users in the process.
	/// </summary>
	static string _SysDataSP = "sp_SysData";
	public static string SysDataSP
	{
		private get { return _SysDataSP; }
		set { _SysDataSP = value; }
	}
	/// <summary>
	/// Produces, without executing, an EXEC of the shared procedure. Its arguments are the session
	/// user id, the quoted session id, the target 'sp_GarvaliaPhone', the search, and the page
	/// number and size. Paging numbers are written with the invariant culture; the defaults give
	/// page 1 of 25 rows.
	/// </summary>
	public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
	{
		return 
			"EXEC " + SysDataSP + " " + 
			MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + 
			MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + 
			"'sp_GarvaliaPhone', " + 
			MyCode.Utils.valNull(search) + ", " +  
			pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
			pageSize.ToString(CultureInfo.InvariantCulture);
	}
	/// <summary>
	/// Same argument layout as ALL without paging, ending with the id the navigation is relative
	/// to.
	/// </summary>
	public static string RowFirst(int id, string search = "")
	{
		return 
			"EXEC " + SysDataSP + " " + 
			MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + 
			MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + 
			"'sp_GarvaliaPhone_First', " + 
			MyCode.Utils.valNull(search) + ", " + 
			id.ToString(CultureInfo.InvariantCulture);
	}
	/// <summary>
	/// Differs from RowFirst only in the '_Last' target name.
	/// </summary>
	public static string RowLast(int id, string search = "")
	{
		return 
			"EXEC " + SysDataSP + " " + 
			MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + 
			MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + 
			"'sp_GarvaliaPhone_Last', " + 
			MyCode.Utils.valNull(search) + ", " + 
			id.ToString(CultureInfo.InvariantCulture);
	}
	/// <summary>
	/// Differs from RowFirst only in the '_Previous' target name.
	/// </summary>
	public static string RowPrevious(int id, string search = "")
	{
		return 
			"EXEC " + SysDataSP + " " + 
			MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + 
			MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + 
			"'sp_GarvaliaPhone_Previous', " + 
			MyCode.Utils.valNull(search) + ", " + 
			id.ToString(CultureInfo.InvariantCulture);
	}
	/// <summary>
	/// Differs from RowFirst only in the '_Next' target name.
	/// </summary>
	public static string RowNext(int id, string search = "")
	{
		return 
			"EXEC " + SysDataSP + " " + 
			MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + 
			MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + 
			"'sp_GarvaliaPhone_Next', " + 
			MyCode.Utils.valNull(search) + ", " + 
			id.ToString(CultureInfo.InvariantCulture);
	}
	#endregion
			public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
			public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
			public int? CustomerFK { get { return _CustomerFK; } set { _CustomerFK = value; } }
			public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
			/// <summary>
			/// Changing this does not refresh an already cached GarvaliaDeviceGarvaliaDeviceFK.
			/// </summary>
			public int GarvaliaDeviceFK { get { return _GarvaliaDeviceFK; } set { _GarvaliaDeviceFK = value; } }
			public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
			public decimal Phone { get { return _Phone; } set { _Phone = value; } }
			public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
			public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
			public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
			public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
}
}
