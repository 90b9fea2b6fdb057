/*
 * Collects search filters for device records and turns them into one SQL EXEC command string for a
 * stored procedure. Callers set the filter properties, and optionally the procedure name, then
 * call Search. Search reads the current user entry ID and session ID through MyCode.Utils and
 * appends each filter in a fixed position. This class only builds the text; it does not run it.
 */
using System.Globalization;
// ------------------------------------
// 2025.08.02 สร้างโดย เจนเนอเรเตอร์ วันที่ 2025/9/5 เวลา 14:44:44
// (Tables.tbGarvaliaDevice) DevicesGarvaliaApi
// ------------------------------------

namespace ErpWeb.Services.Models
{
	using System.Data.Entity;
	using ErpWeb.Services.MyCode;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;

	
	
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class GarvaliaDevice_Search
	{
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	int? _EntryID_1;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	string _DeviceID_1;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	string _EmailAddress_1;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	string _IpAddress_1;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	string _DeviceFcmToken_1;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	decimal? _Phone_1;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	int? _EntryID_2;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	string _DeviceID_2;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	string _EmailAddress_2;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	string _IpAddress_2;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	string _DeviceFcmToken_2;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	decimal? _Phone_2;
	
	/// <summary>
	/// Default procedure name used by Search until the SysDataSP setter replaces it.
	/// </summary>
	string _SysDataSP = "sp_SysData";
	
	
	public GarvaliaDevice_Search()
	{
	}



	/// <summary>
	/// Outside code can set this but not read it, because the getter is private. The class-level
	/// Bind exclusion also stops MVC model binding from filling it from request data.
	/// </summary>
	public string SysDataSP
	{
		private get { return _SysDataSP; }
		set { _SysDataSP = value; }
	}



	/// <summary>
	/// Arguments are positional, in this order: user ID, quoted session ID, EntryID_1, EntryID_2,
	/// the four text filters, Phone_1, Phone_2. That order must match the procedure's parameter
	/// list, so adding a filter means changing both together.
	/// </summary>
	public string Search()
	{
			// Number values pass true to valNull and text values pass false. Phones use the
			// invariant culture, so 1.5 stays "1.5" instead of "1,5", which would add a stray
			// comma to the argument list. A null phone becomes an empty string first.
			return 
			"EXEC " + SysDataSP + " " + 
			MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + 
			MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
			", " + MyCode.Utils.valNull(EntryID_1?.ToString(), true)  + ", " + MyCode.Utils.valNull(EntryID_2?.ToString(), true) + 
			", " + MyCode.Utils.valNull(DeviceID_1, false) + 
			", " + MyCode.Utils.valNull(EmailAddress_1, false) + 
			", " + MyCode.Utils.valNull(IpAddress_1, false) + 
			", " + MyCode.Utils.valNull(DeviceFcmToken_1, false) + 
			", " + MyCode.Utils.valNull(Phone_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)  + ", " + MyCode.Utils.valNull(Phone_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
	}
			public string DeviceFcmToken_1 { get { return _DeviceFcmToken_1; } set { _DeviceFcmToken_1 = value; } }
			public string DeviceID_1 { get { return _DeviceID_1; } set { _DeviceID_1 = value; } }
			public string EmailAddress_1 { get { return _EmailAddress_1; } set { _EmailAddress_1 = value; } }
			public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
			public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
			public string IpAddress_1 { get { return _IpAddress_1; } set { _IpAddress_1 = value; } }
			/// <summary>
			/// Stored as a decimal, so leading zeros in an entered phone number are not kept.
			/// </summary>
			public decimal? Phone_1 { get { return _Phone_1; } set { _Phone_1 = value; } }
			public decimal? Phone_2 { get { return _Phone_2; } set { _Phone_2 = value; } }
}
}
