using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in CacShareholdersMeetingAttachment.Mapped.cs
	[Table("tbCacShareholdersMeetingAttachment", Schema = "dbo")]
	#endif
	public partial class CacShareholdersMeetingAttachment
	{
		private CacShareholdersMeeting _cacShareholdersMeeting;

		private CacShareholdersMeetingAttachmentType _attachmentType;

		private static string _sysDataSP = "SP_Sys_GenericTable_Select";

		#if REPEAT // built in CacShareholdersMeetingAttachment.Mapped.cs
		public string _ModelName => "CacShareholdersMeetingAttachment";
		#endif

		#if REPEAT // built in CacShareholdersMeetingAttachment.Mapped.cs
		public string _TableName => "tbCacShareholdersMeetingAttachment";
		#endif

		#if REPEAT // built in CacShareholdersMeetingAttachment.Mapped.cs
		public string _SelectSQL => "[SP_Sys_GenericTable_Select] 'tbCacShareholdersMeetingAttachment', '*', ''";
		#endif

		public static string SysDataSP
		{
			private get
			{
				return _sysDataSP;
			}
			set
			{
				_sysDataSP = value;
			}
		}

		#if REPEAT // built in CacShareholdersMeetingAttachment.Mapped.cs
		[ForeignKey("CacShareholdersMeetingFK")]
		[InverseProperty("CacShareholdersMeetingAttachmentCacShareholdersMeetingFKs")]
		public virtual CacShareholdersMeeting CacShareholdersMeetingCacShareholdersMeetingFK
		{
			get
			{
				if (CacShareholdersMeetingFK >= 1)
				{
					return _cacShareholdersMeeting ?? (_cacShareholdersMeeting = DTO.CacShareholdersMeeting_X("SELECT * FROM tbCacShareholdersMeeting WHERE EntryID=" + CacShareholdersMeetingFK).FirstOrDefault());
				}
				return null;
			}
		}
		#endif

		#if REPEAT // built in CacShareholdersMeetingAttachment.Mapped.cs
		[ForeignKey("AttachmentType")]
		[InverseProperty("CacShareholdersMeetingAttachmentAttachmentTypes")]
		public virtual CacShareholdersMeetingAttachmentType CacShareholdersMeetingAttachmentTypeAttachmentType
		{
			get
			{
				if (AttachmentType.HasValue)
				{
					return _attachmentType ?? (_attachmentType = DTO.CacShareholdersMeetingAttachmentType_X("SELECT * FROM tbCacShareholdersMeetingAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault());
				}
				return null;
			}
		}
		#endif

		public CacShareholdersMeetingAttachment()
		{
		}

		#if REPEAT // built in CacShareholdersMeetingAttachment.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "[" + SysDataSP + "]" + ",ErrorCode='990000'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "SysSeesionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + ",Search=" + Utils.valNull(search) + ",[PageNo]=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",[PageSize]=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in CacShareholdersMeetingAttachment.Mapped.cs
		public static string RowFirst(int id, string search = "")
		{
			return "[" + SysDataSP + "]" + ",ErrorCode='990000'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "SysSeesionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + ",Search=" + Utils.valNull(search) + ",[EntryID]=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in CacShareholdersMeetingAttachment.Mapped.cs
		public static string RowLast(int id, string search = "")
		{
			return "[" + SysDataSP + "]" + ",ErrorCode='990000'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "SysSeesionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + ",Search=" + Utils.valNull(search) + ",[EntryID]=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in CacShareholdersMeetingAttachment.Mapped.cs
		public static string RowPrevious(int id, string search = "")
		{
			return "[" + SysDataSP + "]" + ",ErrorCode='990000'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "SysSeesionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + ",Search=" + Utils.valNull(search) + ",[EntryID]=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in CacShareholdersMeetingAttachment.Mapped.cs
		public static string RowNext(int id, string search = "")
		{
			return "[" + SysDataSP + "]" + ",ErrorCode='990000'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "SysSeesionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + ",Search=" + Utils.valNull(search) + ",[EntryID]=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in CacShareholdersMeetingAttachment.Mapped.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("&", ", ").Replace("?", "DECLARE @EntryID int, ")
				.Replace("'", "");
		}
		#endif

		#if REPEAT // built in CacShareholdersMeetingAttachment.Mapped.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("&", ", ").Replace("?", "DECLARE @EntryID int, ").Replace("=", ":").Replace("null", "\"\"").Replace("=", ":");
		}
		#endif

		#if REPEAT // built in CacShareholdersMeetingAttachment.Mapped.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?EntryID=" + ((EntryID >= 1) ? ("'" + EntryID + "'") : "''") + ((CacShareholdersMeetingFK < 1) ? "" : (withParents ? ("&CacShareholdersMeetingFK='" + CacShareholdersMeetingCacShareholdersMeetingFK.ToStringUrlParameters(withParents) + "'") : ("&CacShareholdersMeetingFK='" + CacShareholdersMeetingFK + "'"))) + "&Filename=" + (string.IsNullOrEmpty(Filename) ? "''" : ("'" + Filename + "'")) + "&FileSize=" + (FileSize.HasValue ? ("'" + FileSize + "'") : "''") + "&MimeType=" + (string.IsNullOrEmpty(MimeType) ? "''" : ("'" + MimeType + "'")) + "&Notes=" + (string.IsNullOrEmpty(Notes) ? "''" : ("'" + Notes + "'")) + ((!AttachmentType.HasValue) ? "" : (withParents ? ("&AttachmentType='" + CacShareholdersMeetingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "'") : ("&AttachmentType='" + AttachmentType + "'"))) + "&CreatedBy=" + (CreatedBy.HasValue ? ("'" + CreatedBy + "'") : "''") + "&CreatedOn=" + (CreatedOn.HasValue ? ("'" + CreatedOn + "'") : "''") + "&UpdatedBy=" + (UpdatedBy.HasValue ? ("'" + UpdatedBy + "'") : "''") + "&UpdatedOn=" + (UpdatedOn.HasValue ? ("'" + UpdatedOn + "'") : "''") + "&IsDeleted=" + IsDeleted + "&SysRowVersion=" + SysRowVersion + "'" + "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "''" : ("'" + SysRef + "'")) + "&ErrorCode='990000'";
		}
		#endif

		#if REPEAT // built in CacShareholdersMeetingAttachment.Mapped.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&ErrorCode='990000'", "").Replace("'", "");
		}
		#endif
	}
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CacShareholdersMeetingAttachment_Search
	{
		private string _sysDataSP = "SP_Sys_GenericTable_Select";

		public string SysDataSP
		{
			private get
			{
				return _sysDataSP;
			}
			set
			{
				_sysDataSP = value;
			}
		}

		public CacShareholdersMeetingAttachment_Search()
		{
		}

		#if REPEAT // built in CacShareholdersMeetingAttachment_Search.cs
		public string Search()
		{
            return "[" + SysDataSP + "]" + ",ErrorCode='990000'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "SysSeesionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + ((!EntryID_1.HasValue) ? "" : (",EntryID>=" + Utils.valNull(EntryID_1.ToString(), true))) + ((!EntryID_2.HasValue) ? "" : (",EntryID<=" + Utils.valNull(EntryID_2.ToString(), true))) + ((!CacShareholdersMeetingFK_1.HasValue) ? "" : (",CacShareholdersMeetingFK>=" + Utils.valNull(CacShareholdersMeetingFK_1.ToString(), true))) + ((!CacShareholdersMeetingFK_2.HasValue) ? "" : (",CacShareholdersMeetingFK<=" + Utils.valNull(CacShareholdersMeetingFK_2.ToString(), true))) + ((Filename_1 == null) ? "" : (",Filename LIKE N'%'+" + Utils.valNull(Filename_1, false))) + ((!FileSize_1.HasValue) ? "" : (",FileSize>=" + Utils.valNull(FileSize_1.ToString(), true))) + ((!FileSize_2.HasValue) ? "" : (",FileSize<=" + Utils.valNull(FileSize_2.ToString(), true))) + ((MimeType_1 == null) ? "" : (",MimeType LIKE N'%'+" + Utils.valNull(MimeType_1, false))) + ((Notes_1 == null) ? "" : (",Notes LIKE N'%'+" + Utils.valNull(Notes_1, false))) + ((!AttachmentType_1.HasValue) ? "" : (",AttachmentType>=" + Utils.valNull(AttachmentType_1.ToString(), true))) + ((!AttachmentType_2.HasValue) ? "" : (",AttachmentType<=" + Utils.valNull(AttachmentType_2.ToString(), true)));
		}
		#endif
	}
}
