// ------------------------------------
// 2025.08.02 สร้างโดย เจนเนอเรเตอร์ วันที่ 2025/9/5 เวลา 14:44:44
// (Tables.tbGarvaliaDevice) DevicesGarvaliaApi
// ------------------------------------

namespace ErpWeb.Services.Models
{
	using System;
	using System.Data.Entity;
	using System.Data;
	using ErpWeb.Services.MyCode;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Globalization;

	
	
	
	[Table("tbGarvaliaDevice", Schema = "dbo")]
	public partial class GarvaliaDevice
	{
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	int _EntryID;     // (int(10), not null) EntryID, PK
	
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	string _DeviceID;     // (nvarchar(100), not null)
	
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	string _EmailAddress;     // (nvarchar(100), null)
	
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	string _IpAddress;     // (nvarchar(100), null)
	
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	string _DeviceFcmToken;     // (nvarchar(250), null)
	
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	decimal _Phone;     // (decimal(12,0), not null)
	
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
	
	
	
	public GarvaliaDevice()
	{
	}




	
	public string _ModelName
	{
		get { return "GarvaliaDevice"; }
	}
	public string _TableName
	{
		get { return "tbGarvaliaDevice"; }
	}
	public string _SelectSQL
	{
		get { return "SELECT * FROM dbo.tbGarvaliaDevice"; }
	}







	public override string ToString()
	{
		return ToStringUrlParameters(withParents : false)
				.Replace(U1.CrLf4, U1.oro())
				.Replace("[\t\r\n ]{3,}", "&")
				.Replace("&", "")
				;
	}




	public string ToStringJson(bool withParents = true)
	{
		return ToStringUrlParameters(withParents : withParents)
			.Replace(U1.CrLf4, U1.oro())
			.Replace("[\t\r\n ]{3,}", "&")
			.Replace("&", "")
			.Replace("{", "[")
			.Replace("}", "]");
	}




	public string ToStringUrlParameters(bool withParents = false)
	{
		return 
			"&" + (
			EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&"
			) + (
			string.IsNullOrEmpty(DeviceID) ? "DeviceID=&" : "DeviceID=" + DeviceID + "&"
			) + (
			string.IsNullOrEmpty(EmailAddress) ? "EmailAddress=&" : "EmailAddress=" + EmailAddress + "&"
			) + (
			string.IsNullOrEmpty(IpAddress) ? "IpAddress=&" : "IpAddress=" + IpAddress + "&"
			) + (
			string.IsNullOrEmpty(DeviceFcmToken) ? "DeviceFcmToken=&" : "DeviceFcmToken=" + DeviceFcmToken + "&"
			) + (
			Phone < 1 ? "" : "Phone=" + Phone.ToString() + "&"
			) + (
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
			"&";
	}




	public string ToStringUrl()
	{
		return ToStringUrlParameters(withParents : false)
			.Replace("&", "")
			.Replace("&&", "");
	}











	#region Relationship Properties 
	#if REPEAT // built in GarvaliaDevice.cs
	public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.GarvaliaAppLock>> GarvaliaAppLockGarvaliaDeviceFKs(string sqlFilter = "")
	{
			return await DataLib.DataService._LoadByOperator<ErpWeb.Services.Models.GarvaliaAppLock>(
				$"SELECT * FROM tbGarvaliaAppLock WHERE GarvaliaDeviceFK = {EntryID} {sqlFilter};",
				System.Data.CommandType.Text);
	}
	#endif
	

	#if REPEAT // built in GarvaliaDevice.cs
	public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.GarvaliaContact>> GarvaliaContactGarvaliaDeviceFKs(string sqlFilter = "")
	{
			return await DataLib.DataService._LoadByOperator<ErpWeb.Services.Models.GarvaliaContact>(
				$"SELECT * FROM tbGarvaliaContact WHERE GarvaliaDeviceFK = {EntryID} {sqlFilter};",
				System.Data.CommandType.Text);
	}
	#endif
	

	public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.GarvaliaPhone>> GarvaliaPhoneGarvaliaDeviceFKs(string sqlFilter = "")
	{
			return await DAL.SQLGetTyped<ErpWeb.Services.Models.GarvaliaPhone>(
				$"SELECT * FROM tbGarvaliaPhone WHERE GarvaliaDeviceFK = {EntryID} {sqlFilter};",
				System.Data.CommandType.Text);
	}

	

	#if REPEAT // built in GarvaliaDevice.cs
	public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.GarvaliaQuery>> GarvaliaQueryQueriedBys(string sqlFilter = "")
	{
			return await DataLib.DataService._LoadByOperator<ErpWeb.Services.Models.GarvaliaQuery>(
				$"SELECT * FROM tbGarvaliaQuery WHERE QueriedByFK = {EntryID} {sqlFilter};",
				System.Data.CommandType.Text);
	}
	#endif

	#if REPEAT // built in GarvaliaDevice.cs
	public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.GarvaliaTracking>> GarvaliaTrackingGarvaliaDeviceFKs(string sqlFilter = "")
	{
			return await DataLib.DataService._LoadByOperator<ErpWeb.Services.Models.GarvaliaTracking>(
				$"SELECT * FROM tbGarvaliaTracking WHERE GarvaliaDeviceFK = {EntryID} {sqlFilter};",
				System.Data.CommandType.Text);
	}
	#endif

	public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.GarvaliaVehicle>> GarvaliaVehicleGarvaliaDeviceFKs(string sqlFilter = "")
	{
			return await DAL.SQLGetTyped<ErpWeb.Services.Models.GarvaliaVehicle>(
				$"SELECT * FROM tbGarvaliaVehicle WHERE GarvaliaDeviceFK = {EntryID} {sqlFilter};",
				System.Data.CommandType.Text);
	}

	
	#endregion
	#region static Methods

	static string _SysDataSP = "sp_SysData";
	public static string SysDataSP
	{
		private get { return _SysDataSP; }
		set { _SysDataSP = value; }
	}
	public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
	{
		return 
			"EXEC " + SysDataSP + " " + 
			MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + 
			MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + 
			"'sp_GarvaliaDevice', " + 
			MyCode.Utils.valNull(search) + ", " +  
			pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
			pageSize.ToString(CultureInfo.InvariantCulture);
	}
	public static string RowFirst(int id, string search = "")
	{
		return 
			"EXEC " + SysDataSP + " " + 
			MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + 
			MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + 
			"'sp_GarvaliaDevice_First', " + 
			MyCode.Utils.valNull(search) + ", " + 
			id.ToString(CultureInfo.InvariantCulture);
	}
	public static string RowLast(int id, string search = "")
	{
		return 
			"EXEC " + SysDataSP + " " + 
			MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + 
			MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + 
			"'sp_GarvaliaDevice_Last', " + 
			MyCode.Utils.valNull(search) + ", " + 
			id.ToString(CultureInfo.InvariantCulture);
	}
	public static string RowPrevious(int id, string search = "")
	{
		return 
			"EXEC " + SysDataSP + " " + 
			MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + 
			MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + 
			"'sp_GarvaliaDevice_Previous', " + 
			MyCode.Utils.valNull(search) + ", " + 
			id.ToString(CultureInfo.InvariantCulture);
	}
	public static string RowNext(int id, string search = "")
	{
		return 
			"EXEC " + SysDataSP + " " + 
			MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + 
			MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + 
			"'sp_GarvaliaDevice_Next', " + 
			MyCode.Utils.valNull(search) + ", " + 
			id.ToString(CultureInfo.InvariantCulture);
	}
	#endregion
}
}
