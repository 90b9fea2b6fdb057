using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.SqlClient;



using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{ 
	//SQL TABLE ADI : tbBuildingAttachment
	[Table("tbBuildingAttachment",Schema = "dbo")]
	public partial class BuildingAttachment
	{
//TANIMLAMALAR BURADAN
		//TABLO ADI
		#if REPEAT // built in BuildingAttachment.Mapped.cs
		public string _ModelName { get { return "BuildingAttachment"; } }
		public string _TableName { get { return "tbBuildingAttachment"; } }
		public string _SelectSQL { get { return "SELECT * FROM dbo.tbBuildingAttachment"; } }
		#endif
		//TABLO ADI

		#if REPEAT // built in BuildingAttachment.Mapped.cs
		public static string SysDataSP { get; set; } = "BuildingAttachments_X";
		#endif
		
		/// <summary>
		/// Entry ID
		/// EntryID
		/// int, not null
		/// </summary>
		#if REPEAT // built in BuildingAttachment.Mapped.cs
		public int EntryID { get; set; }
		#endif

		/// <summary>
		/// Building PK
		/// BuildingFK
		/// int, not null
		/// </summary>
		#if REPEAT // built in BuildingAttachment.Mapped.cs
		public int BuildingFK { get; set; }
		#endif

		/// <summary>
		/// Filename
		/// Filename
		/// nvarchar(4000), null
		/// </summary>
		#if REPEAT // built in BuildingAttachment.Mapped.cs
		public string Filename { get; set; }
		#endif

		/// <summary>
		/// Files Size
		/// FileSize
		/// int, null
		/// </summary>
		#if REPEAT // built in BuildingAttachment.Mapped.cs
		public int? FileSize { get; set; }
		#endif

		/// <summary>
		/// 
		/// MimeType
		/// varchar(50), null
		/// </summary>
		#if REPEAT // built in BuildingAttachment.Mapped.cs
		public string MimeType { get; set; }
		#endif

		/// <summary>
		/// 
		/// Notes
		/// txt, null
		/// </summary>
		#if REPEAT // built in BuildingAttachment.Mapped.cs
		public string Notes { get; set; }
		#endif

		/// <summary>
		/// Attachment Type
		/// AttachmentType
		/// int, null
		/// </summary>
		#if REPEAT // built in BuildingAttachment.Mapped.cs
		public int? AttachmentType { get; set; }
		#endif

		/// <summary>
		/// created by
		/// CreatedBy
		/// int, null
		/// </summary>
		#if REPEAT // built in BuildingAttachment.Mapped.cs
		public int? CreatedBy { get; set; }
		#endif

		/// <summary>
		/// created on
		/// CreatedOn
		/// datetime, null
		/// </summary>
		#if REPEAT // built in BuildingAttachment.Mapped.cs
		public DateTime? CreatedOn { get; set; }
		#endif

		/// <summary>
		/// last updated by
		/// UpdatedBy
		/// int, null
		/// </summary>
		#if REPEAT // built in BuildingAttachment.Mapped.cs
		public int? UpdatedBy { get; set; }
		#endif

		/// <summary>
		/// last updated on
		/// UpdatedOn
		/// datetime, null
		/// </summary>
		#if REPEAT // built in BuildingAttachment.Mapped.cs
		public DateTime? UpdatedOn { get; set; }
		#endif

		/// <summary>
		/// deleted
		/// IsDeleted
		/// bit, not null
		/// </summary>
		#if REPEAT // built in BuildingAttachment.Mapped.cs
		public bool IsDeleted { get; set; }
		#endif

		/// <summary>
		/// row version
		/// SysRowVersion
		/// bigint, not null
		/// </summary>
		#if REPEAT // built in BuildingAttachment.Mapped.cs
		public long SysRowVersion { get; set; }
		#endif

		/// <summary>
		/// re 
		/// SysRef
		/// nvarchar(50), null
		/// </summary>
		#if REPEAT // built in BuildingAttachment.Mapped.cs
		public string SysRef { get; set; }
		#endif

//FK ile tablodan gelenler
		/// <summary>
		/// Building text
		/// </summary>
		#if REPEAT // built in BuildingAttachment.Mapped.cs
		[ForeignKey("BuildingFK"),InverseProperty("BuildingAttachmentBuildingFKs")]
		public virtual Building BuildingBuildingFK
		{ get { return (this.BuildingFK >= 1 ? _BuildingBuildingFK ?? (_BuildingBuildingFK = DTO.Building_X("SELECT * FROM tbBuilding WHERE EntryID=" + this.BuildingFK.ToString()).FirstOrDefault()) : null); } }
		private Building _BuildingBuildingFK;
		#endif
		/// <summary>
		/// BuildingAttachmentType text
		/// </summary>
		#if REPEAT // built in BuildingAttachment.Mapped.cs
		[ForeignKey("AttachmentType"),InverseProperty("BuildingAttachmentAttachmentTypes")]
		public virtual BuildingAttachmentType BuildingAttachmentTypeAttachmentType
		{ get { return (this.AttachmentType.HasValue ? _BuildingAttachmentTypeAttachmentType ?? (_BuildingAttachmentTypeAttachmentType = DTO.BuildingAttachmentType_X("SELECT * FROM tbBuildingAttachmentType WHERE EntryID=" + this.AttachmentType.ToString()).FirstOrDefault()) : null); } }
		private BuildingAttachmentType _BuildingAttachmentTypeAttachmentType;
		#endif

//TABLODA OLAN
		//ToString string
		#if REPEAT // built in BuildingAttachment.Mapped.cs
		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace("model","").Replace("?","").Replace("&","");
		}
		#endif
		//ToString string başlangıcı
		#if REPEAT // built in BuildingAttachment.Mapped.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("model","").Replace("?","").Replace("EntryID=","id: ").Replace("&","");
		}
		#endif

		#if REPEAT // built in BuildingAttachment.Mapped.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return  "?" +
				$"{( EntryID >= 1 ? "model.EntryID="+EntryID.ToString()+"&" : "model.EntryID=0&")}" +
				$"{(BuildingFK < 1 ? "" : !withParents ? "model.BuildingFK="+BuildingFK.ToString()+"&" : "model.BuildingFK=" + BuildingBuildingFK.ToStringUrlParameters(withParents) +"&")}" +
				$"{(string.IsNullOrEmpty(Filename) ? "model.Filename=&" : "model.Filename=" + Filename +"&")}" +
				$"{(FileSize == null ? "model.FileSize=&" : "model.FileSize="+FileSize.ToString()+"&")}" +
				$"{(string.IsNullOrEmpty(MimeType) ? "model.MimeType=&" : "model.MimeType=" + MimeType +"&")}" +
				$"{(string.IsNullOrEmpty(Notes) ? "model.Notes=&" : "model.Notes=" + Notes +"&")}" +
				$"{(AttachmentType == null ? "" : !withParents ? "model.AttachmentType="+AttachmentType.ToString()+"&" : "model.AttachmentType=" + BuildingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) +"&")}" +
				$"{(CreatedBy == null ? "model.CreatedBy=&" : "model.CreatedBy="+CreatedBy.ToString()+"&")}" +
				$"{(CreatedOn == null ? "model.CreatedOn=&" : "model.CreatedOn="+CreatedOn.ToString()+"&")}" +
				$"{(UpdatedBy == null ? "model.UpdatedBy=&" : "model.UpdatedBy="+UpdatedBy.ToString()+"&")}" +
				$"{(UpdatedOn == null ? "model.UpdatedOn=&" : "model.UpdatedOn="+UpdatedOn.ToString()+"&")}" +
				$"model.IsDeleted={IsDeleted.ToString()}&" +
				$"model.SysRowVersion={SysRowVersion.ToString()}&" +
				$"{(string.IsNullOrEmpty(SysRef) ? "model.SysRef=&" : "model.SysRef=" + SysRef +"&")}" +
				$"";
		}
		#endif

		public string ToStringUrl()
		{
			return ToStringUrlParameters(false)
				.Replace("model","").Replace("&","").Replace("?","");
		}


//FONKSIYONLAR
		#if REPEAT // built in BuildingAttachment.Mapped.cs
		public static string ALL(string search = "", int pageNo=1, int pageSize=25)
		{
			return $@"{"exec dbo.sys_data "}@sys_sp= '{SysDataSP}', @sys_json = NULL, "+
				$"@UserEntryID='{ Utils.GetSessionValue(Sessions.UserEntryID) }'," +
				$"@SessionID='{ Utils.GetSessionValue(Sessions.SessionID) }' "+
				$", @SearchString=" + Utils.valNull(search) + 
				$", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				$", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return $@"{"exec dbo.sys_data "}@sys_sp= '{SysDataSP}', @sys_json = NULL, "+
				$"@UserEntryID='{ Utils.GetSessionValue(Sessions.UserEntryID) }'," +
				$"@SessionID='{ Utils.GetSessionValue(Sessions.SessionID) }' "+
				$", @SearchString=" + Utils.valNull(search) + 
				$", @First="+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return $@"{"exec dbo.sys_data "}@sys_sp= '{SysDataSP}', @sys_json = NULL, "+
				$"@UserEntryID='{ Utils.GetSessionValue(Sessions.UserEntryID) }'," +
				$"@SessionID='{ Utils.GetSessionValue(Sessions.SessionID) }' "+
				$", @SearchString=" + Utils.valNull(search) + 
				", @Last="+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return $@"{"exec dbo.sys_data "}@sys_sp= '{SysDataSP}', @sys_json = NULL, "+
				$"@UserEntryID='{ Utils.GetSessionValue(Sessions.UserEntryID) }'," +
				$"@SessionID='{ Utils.GetSessionValue(Sessions.SessionID) }' "+
				$", @SearchString=" + Utils.valNull(search) + 
				", @Previous="+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return $@"{"exec dbo.sys_data "}@sys_sp= '{SysDataSP}', @sys_json = NULL, "+
				$"@UserEntryID='{ Utils.GetSessionValue(Sessions.UserEntryID) }'," +
				$"@SessionID='{ Utils.GetSessionValue(Sessions.SessionID) }' "+
				$", @SearchString=" + Utils.valNull(search) + 
				", @Next="+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
	}
}
