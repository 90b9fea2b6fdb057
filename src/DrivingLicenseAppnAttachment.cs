using System.Linq;
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in DrivingLicenseAppnAttachment.Mapped.cs
	[Table(name: "tbDrivingLicenseAppnAttachment", Schema="dbo")]
	#endif
	public partial class DrivingLicenseAppnAttachment 
	{
		#region Properties

        #if REPEAT // built in DrivingLicenseAppnAttachment.Mapped.cs
        private int _EntryID;public int EntryID{get{ return _EntryID; } set { _EntryID = value; } }
        private int _DrivingLicenseAppnFK;public int DrivingLicenseAppnFK{get{ return _DrivingLicenseAppnFK; } set { _DrivingLicenseAppnFK = value; } }
        private string _Filename;public string Filename{get{ return _Filename; } set { _Filename = value; } }
        private int? _FileSize;public int? FileSize{get{ return _FileSize; } set { _FileSize = value; } }
        private string _MimeType;public string MimeType{get{ return _MimeType; } set { _MimeType = value; } }
        private string _Notes;public string Notes{get{ return _Notes; } set { _Notes = value; } }
        private int? _AttachmentType;public int? AttachmentType{get{ return _AttachmentType; } set { _AttachmentType = value; } }
        private int? _CreatedBy;public int? CreatedBy{get{ return _CreatedBy; } set { _CreatedBy = value; } }
        private DateTime? _CreatedOn;public DateTime? CreatedOn{get{ return _CreatedOn; } set { _CreatedOn = value; } }
        private int? _UpdatedBy;public int? UpdatedBy{get{ return _UpdatedBy; } set { _UpdatedBy = value; } }
        private DateTime? _UpdatedOn;public DateTime? UpdatedOn{get{ return _UpdatedOn; } set { _UpdatedOn = value; } }
        private bool _IsDeleted;public bool IsDeleted{get{ return _IsDeleted; } set { _IsDeleted = value; } }
        private long _SysRowVersion;public long SysRowVersion{get{return _SysRowVersion;}set{_SysRowVersion=value;}}
        private string _SysRef;public string SysRef{get{return _SysRef;}set{_SysRef=value;}}
        #endif

		#endregion
		
		#region References
		
		#if REPEAT // built in DrivingLicenseAppnAttachment.Mapped.cs
		private static string _SysDataSP=MyCode.Consts.SysDataSP;
		public static string SysDataSP { private get { return _SysDataSP;} set { _SysDataSP = value; } }
		public static string ALL(string search="",int pageNo=1,int pageSize=25){ return "exec " + SysDataSP + " N'DrivingLicenseAppnAttachment_ALL',N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', N'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', N" + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowFirst(int id,string search=""){ return "exec " + SysDataSP + " N'DrivingLicenseAppnAttachment_GT',N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', N'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', N" + MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowLast(int id,string search=""){ return "exec " + SysDataSP + " N'DrivingLicenseAppnAttachment_LT',N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', N'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', N" + MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowPrevious(int id,string search=""){ return "exec " + SysDataSP + " N'DrivingLicenseAppnAttachment_Prev',N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', N'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', N" + MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowNext(int id,string search=""){ return "exec " + SysDataSP + " N'DrivingLicenseAppnAttachment_Next',N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', N'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', N" + MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		#endif
		[InverseProperty("DrivingLicenseAppnAttachmentDrivingLicenseAppnFKs"),ForeignKey("DrivingLicenseAppnFK")]
		public virtual DrivingLicenseAppn DrivingLicenseAppnDrivingLicenseAppnFK
		{
			get
			{
				if(DrivingLicenseAppnFK < 1)
				{
					return null;
				}
				else
				{
					if(_DrivingLicenseAppnDrivingLicenseAppnFK == null)_DrivingLicenseAppnDrivingLicenseAppnFK = DTO.DrivingLicenseAppn_X("SELECT * FROM dbo.v_DrivingLicenseAppn WHERE EntryID=" + DrivingLicenseAppnFK.ToString()).FirstOrDefault();
					return _DrivingLicenseAppnDrivingLicenseAppnFK;
				}
			}
		}
		#if REPEAT // built in DrivingLicenseAppnAttachment.Mapped.cs
		private DrivingLicenseAppn _DrivingLicenseAppnDrivingLicenseAppnFK=null;
		#endif
		
		[InverseProperty("DrivingLicenseAppnAttachmentAttachmentTypes"),ForeignKey("AttachmentType")]
		public virtual DrivingLicenseAppnAttachmentType DrivingLicenseAppnAttachmentTypeAttachmentType
		{
			get
			{
				if(!AttachmentType.HasValue)
				{
					return null;
				}
				else
				{
					if(_DrivingLicenseAppnAttachmentTypeAttachmentType == null)_DrivingLicenseAppnAttachmentTypeAttachmentType = DTO.DrivingLicenseAppnAttachmentType_X("SELECT * FROM dbo.v_DrivingLicenseAppnAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault();
					return _DrivingLicenseAppnAttachmentTypeAttachmentType;
				}
			}
		}
		#if REPEAT // built in DrivingLicenseAppnAttachment.Mapped.cs
		private DrivingLicenseAppnAttachmentType _DrivingLicenseAppnAttachmentTypeAttachmentType=null;
		#endif
		
		#endregion
	}
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class DrivingLicenseAppnAttachment_Search 
	{
		#region Properties

        #if REPEAT // built in DrivingLicenseAppnAttachment_Search.cs
        private int? _EntryID_1;public int? EntryID_1{get{ return _EntryID_1; } set { _EntryID_1 = value; } }
        private int? _EntryID_2;public int? EntryID_2{get{ return _EntryID_2; } set { _EntryID_2 = value; } }
        private int? _DrivingLicenseAppnFK_1;public int? DrivingLicenseAppnFK_1{get{ return _DrivingLicenseAppnFK_1; } set { _DrivingLicenseAppnFK_1 = value; } }
        private int? _DrivingLicenseAppnFK_2;public int? DrivingLicenseAppnFK_2{get{ return _DrivingLicenseAppnFK_2; } set { _DrivingLicenseAppnFK_2 = value; } }
        private string _Filename_1;public string Filename_1{get{ return _Filename_1; } set { _Filename_1 = value; } }
        private int? _FileSize_1;public int? FileSize_1{get{ return _FileSize_1; } set { _FileSize_1 = value; } }
        private int? _FileSize_2;public int? FileSize_2{get{ return _FileSize_2; } set { _FileSize_2 = value; } }
        private string _MimeType_1;public string MimeType_1{get{ return _MimeType_1; } set { _MimeType_1 = value; } }
        private string _Notes_1;public string Notes_1{get{ return _Notes_1; } set { _Notes_1 = value; } }
        private int? _AttachmentType_1;public int? AttachmentType_1{get{ return _AttachmentType_1; } set { _AttachmentType_1 = value; } }
        private int? _AttachmentType_2;public int? AttachmentType_2{get{ return _AttachmentType_2; } set { _AttachmentType_2 = value; } }
        #endif

		#endregion
		
		#region Search
		
		private string _SysDataSP=MyCode.Consts.SysDataSP;
		public string SysDataSP { private get { return _SysDataSP;} set { _SysDataSP = value; } }
		public string Search()
		{
			return "EXEC " + SysDataSP + " N'DrivingLicenseAppnAttachment_GS',N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "',N'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + (EntryID_1.HasValue ? ", EntryID >= " + MyCode.Utils.valNull(EntryID_1.ToString(),true) : "") + (EntryID_2.HasValue ? ", EntryID <= " + MyCode.Utils.valNull(EntryID_2.ToString(),true) : "") + (DrivingLicenseAppnFK_1.HasValue ? ", DrivingLicenseAppnFK >= " + MyCode.Utils.valNull(DrivingLicenseAppnFK_1.ToString(),true) : "") + (DrivingLicenseAppnFK_2.HasValue ? ", DrivingLicenseAppnFK <= " + MyCode.Utils.valNull(DrivingLicenseAppnFK_2.ToString(),true) : "") + (Filename_1 == null ? "" : ", Filename LIKE N" + MyCode.Utils.valNull(Filename_1,false)) + (FileSize_1.HasValue ? ", FileSize >= " + MyCode.Utils.valNull(FileSize_1.ToString(),true) : "") + (FileSize_2.HasValue ? ", FileSize <= " + MyCode.Utils.valNull(FileSize_2.ToString(),true) : "") + (MimeType_1 == null ? "" : ", MimeType LIKE N" + MyCode.Utils.valNull(MimeType_1,false)) + (Notes_1 == null ? "" : ", Notes LIKE N" + MyCode.Utils.valNull(Notes_1,false)) + (AttachmentType_1.HasValue ? ", AttachmentType >= " + MyCode.Utils.valNull(AttachmentType_1.ToString(),true) : "") + (AttachmentType_2.HasValue ? ", AttachmentType <= " + MyCode.Utils.valNull(AttachmentType_2.ToString(),true) : "");
		}

		#endregion
	}
}
