/*
 * Models a lookup of attachment types and a search form for them, where most operations build a
 * T-SQL command string rather than running it. Static ALL and Row* methods and the instance Search
 * begin each command with the procedure name held in SysDataSP, then an operation name and the
 * current user and session values read through MyCode.Utils.GetSessionValue. The attachment list
 * instead passes a SELECT over a view to DTO.DrivingLicenseAppnAttachment_X and keeps the result
 * in a private field, while ToStringUrlParameters flattens the record into a bracketed key=value
 * string.
 */
using System;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	[Table(name: "tbDrivingLicenseAppnAttachmentType", Schema="dbo")]
	public class DrivingLicenseAppnAttachmentType 
	{
		#region Properties

        private int _EntryID;public int EntryID{get{ return _EntryID; } set { _EntryID = value; } }
        private string _DrivingLicenseAppnAttachmentTypeName;public string DrivingLicenseAppnAttachmentTypeName{get{ return _DrivingLicenseAppnAttachmentTypeName; } set { _DrivingLicenseAppnAttachmentTypeName = value; } }
        private bool _IsRequired;public bool IsRequired{get{ return _IsRequired; } set { _IsRequired = value; } }
        private int? _CreatedBy;public int? CreatedBy{get{ return _CreatedBy; } set { _CreatedBy = value; } }
        private DateTime? _CreatedOn;public DateTime? CreatedOn{get{ return _CreatedOn; } set { _CreatedOn = value; } }
        private int? _UpdatedBy;public int? UpdatedBy{get{ return _UpdatedBy; } set { _UpdatedBy = value; } }
        private DateTime? _UpdatedOn;public DateTime? UpdatedOn{get{ return _UpdatedOn; } set { _UpdatedOn = value; } }
        private bool _IsDeleted;public bool IsDeleted{get{ return _IsDeleted; } set { _IsDeleted = value; } }
        private long _SysRowVersion;public long SysRowVersion{get{return _SysRowVersion;}set{_SysRowVersion=value;}}

		#endregion
		
		#region References
		
		/// <summary>
		/// Static, so assigning SysDataSP changes the procedure for every later command this class
		/// builds; the getter is private, so outside code can set it but not read it.
		/// </summary>
		private static string _SysDataSP=MyCode.Consts.SysDataSP;
		public static string SysDataSP { private get { return _SysDataSP;} set { _SysDataSP = value; } }
		/// <summary>
		/// The search text follows a literal N prefix through valNull, then paging comes as
		/// invariant-culture numbers, e.g. ALL("x", 2, 10) ends with valNull("x") then ", 2, 10".
		/// </summary>
		public static string ALL(string search="",int pageNo=1,int pageSize=25){ return "exec " + SysDataSP + " N'DrivingLicenseAppnAttachmentType_ALL',N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', N'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', N" + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		/// <summary>
		/// The four Row* methods differ only in the operation suffix (_GT, _LT, _Prev, _Next) and
		/// put id last, after the search text.
		/// </summary>
		public static string RowFirst(int id,string search=""){ return "exec " + SysDataSP + " N'DrivingLicenseAppnAttachmentType_GT',N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', N'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', N" + MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowLast(int id,string search=""){ return "exec " + SysDataSP + " N'DrivingLicenseAppnAttachmentType_LT',N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', N'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', N" + MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowPrevious(int id,string search=""){ return "exec " + SysDataSP + " N'DrivingLicenseAppnAttachmentType_Prev',N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', N'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', N" + MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowNext(int id,string search=""){ return "exec " + SysDataSP + " N'DrivingLicenseAppnAttachmentType_Next',N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', N'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', N" + MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		/// <summary>
		/// The list is cached on the first call, so the sqlFilter given then is the only one
		/// applied; later calls return the same list whatever filter they pass. A non-empty filter
		/// is appended after one space, so it must carry its own connector such as AND.
		/// </summary>
		public virtual async Task<ICollection<DrivingLicenseAppnAttachment>> DrivingLicenseAppnAttachmentAttachmentTypes(string sqlFilter="")
		{
			if(_DrivingLicenseAppnAttachmentDrivingLicenseAppnAttachmentTypeAttachmentTypes==null)
			{
				// Rows with EntryID 0 or below are excluded, and this type's EntryID is matched
				// against AttachmentType as a quoted N string literal; e.g. EntryID 4 yields
				// AttachmentType=N'4'.
				_DrivingLicenseAppnAttachmentDrivingLicenseAppnAttachmentTypeAttachmentTypes = DTO.DrivingLicenseAppnAttachment_X("SELECT * FROM dbo.v_DrivingLicenseAppnAttachment WHERE EntryID>0 AND AttachmentType=N'" + EntryID.ToString() + "'" + (sqlFilter != "" ? " " + sqlFilter : ""));
			}
			return _DrivingLicenseAppnAttachmentDrivingLicenseAppnAttachmentTypeAttachmentTypes;
		}
		private ICollection<DrivingLicenseAppnAttachment> _DrivingLicenseAppnAttachmentDrivingLicenseAppnAttachmentTypeAttachmentTypes=null;
		/// <summary>
		/// EntryID below 1 and null or empty values are left out, while IsRequired, IsDeleted and
		/// SysRowVersion always appear; e.g. EntryID 3, name Photo, IsRequired true, nothing else
		/// set, version 7 gives
		/// {DrivingLicenseAppnAttachmentType[EntryID]=3[DrivingLicenseAppnAttachmentTypeName]=Photo[IsRequired]=True[IsDeleted]=False[SysRowVersion]=7}.
		/// Dates use the current culture's format.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "{DrivingLicenseAppnAttachmentType" + (EntryID < 1 ? "" : "[EntryID]=" + EntryID.ToString() + "") + (string.IsNullOrEmpty(DrivingLicenseAppnAttachmentTypeName) ? "" : "[DrivingLicenseAppnAttachmentTypeName]=" + DrivingLicenseAppnAttachmentTypeName + "") + "[IsRequired]=" + IsRequired.ToString() + "" + (!CreatedBy.HasValue ? "" : "[CreatedBy]=" + CreatedBy.ToString() + "") + (!CreatedOn.HasValue ? "" : "[CreatedOn]=" + CreatedOn.ToString() + "") + (!UpdatedBy.HasValue ? "" : "[UpdatedBy]=" + UpdatedBy.ToString() + "") + (!UpdatedOn.HasValue ? "" : "[UpdatedOn]=" + UpdatedOn.ToString() + "") + "[IsDeleted]=" + IsDeleted.ToString() + "" + "[SysRowVersion]=" + SysRowVersion.ToString() + "" + "}";
		}
		
		#endregion
	}
	/// <summary>
	/// Excluding SysDataSP from MVC model binding keeps request data from choosing the procedure
	/// name.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class DrivingLicenseAppnAttachmentType_Search 
	{
		#region Properties

        /// <summary>
        /// Each _1/_2 pair is a lower and upper bound, and a null value adds nothing to the search
        /// command.
        /// </summary>
        private int? _EntryID_1;public int? EntryID_1{get{ return _EntryID_1; } set { _EntryID_1 = value; } }
        private int? _EntryID_2;public int? EntryID_2{get{ return _EntryID_2; } set { _EntryID_2 = value; } }
        private string _DrivingLicenseAppnAttachmentTypeName_1;public string DrivingLicenseAppnAttachmentTypeName_1{get{ return _DrivingLicenseAppnAttachmentTypeName_1; } set { _DrivingLicenseAppnAttachmentTypeName_1 = value; } }
        private bool? _IsRequired_1;public bool? IsRequired_1{get{ return _IsRequired_1; } set { _IsRequired_1 = value; } }

		#endregion
		
		#region Search
		
		private string _SysDataSP=MyCode.Consts.SysDataSP;
		public string SysDataSP { private get { return _SysDataSP;} set { _SysDataSP = value; } }
		/// <summary>
		/// Conditions follow the session arguments in fixed order, each as a comma-led fragment;
		/// e.g. with only EntryID_1 = 2 set, the command ends with ", EntryID &gt;= " plus
		/// valNull("2", true). The name filter uses LIKE, and IsRequired_1 passes its True or False
		/// text through valNull after the column name.
		/// </summary>
		public string Search()
		{
			return "EXEC " + SysDataSP + " N'DrivingLicenseAppnAttachmentType_GS',N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "',N'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + (EntryID_1.HasValue ? ", EntryID >= " + MyCode.Utils.valNull(EntryID_1.ToString(),true) : "") + (EntryID_2.HasValue ? ", EntryID <= " + MyCode.Utils.valNull(EntryID_2.ToString(),true) : "") + (DrivingLicenseAppnAttachmentTypeName_1 == null ? "" : ", DrivingLicenseAppnAttachmentTypeName LIKE N" + MyCode.Utils.valNull(DrivingLicenseAppnAttachmentTypeName_1,false)) + (IsRequired_1.HasValue ? ", IsRequired " + MyCode.Utils.valNull(IsRequired_1.ToString(),true) : "");
		}

		#endregion
	}
}
