using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace ErpWeb.Services.Models
{
	[Table("tbAllegedCriminalsAttachment", Schema = "dbo")]
	public partial class AllegedCriminalsAttachment
	{
		#if REPEAT // built in Others.cs
		public int EntryID { get; set; }
		public int AllegedCriminalsFK { get; set; }
		public string Filename { get; set; }
		public int? FileSize { get; set; }
		public string MimeType { get; set; }
		public string Notes { get; set; }
		public int? AttachmentType { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		#endif
		public string FilePath { get; set; }

		private AllegedCriminals _AllegedCriminalsAllegedCriminalsFK;
		private AllegedCriminalsAttachmentType _AllegedCriminalsAttachmentTypeAttachmentType;

		private static string _SysDataSP = "Sys";
		public static string SysDataSP { get => _SysDataSP; set => _SysDataSP = value; }

		public string _ModelName => "AllegedCriminalsAttachment";
		public string _TableName => "dbo.tbAllegedCriminalsAttachment";
		public string _SelectSQL => "SELECT * FROM dbo.View_AllegedCriminalsAttachment";


		public override string ToString()
		{
			return ToStringUrlParameters().Replace("{", "@#$").Replace("[", "{").Replace("]", "");
		}
		
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("{", "@#$").Replace("[", "{").Replace(":null", ":\"\"").Replace(":/Date(0)/", ":\"\"").Replace("]]]", "]]");
		}

        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "[" +
        (EntryID >= 1 ? "EntryID::" + EntryID.ToString() + "]" : "" ) +
                (AllegedCriminalsFK < 1 ? "" : (withParents ? "AllegedCriminalsAllegedCriminalsFK::" + AllegedCriminalsAllegedCriminalsFK.ToStringUrlParameters(withParents) + "]" : "AllegedCriminalsFK::" + AllegedCriminalsFK.ToString() + "]")) +
                (String.IsNullOrEmpty(Filename) ? "" : "Filename::" + Filename + "]") +
                (!FileSize.HasValue ? "" : "FileSize::" + FileSize.ToString() + "]") +
                (String.IsNullOrEmpty(MimeType) ? "" : "MimeType::" + MimeType + "]") +
                (String.IsNullOrEmpty(Notes) ? "" : "Notes::" + Notes + "]") +
                (!AttachmentType.HasValue ? "" : (withParents ? "AllegedCriminalsAttachmentTypeAttachmentType::" + AllegedCriminalsAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "]" : "AttachmentType::" + AttachmentType.ToString() + "]")) +
                (!CreatedBy.HasValue ? "" : "CreatedBy::" + CreatedBy.ToString() + "]") +
                (!CreatedOn.HasValue ? "" : "CreatedOn::" + CreatedOn.ToString() + "]") +
                (!UpdatedBy.HasValue ? "" : "UpdatedBy::" + UpdatedBy.ToString() + "]") +
                (!UpdatedOn.HasValue ? "" : "UpdatedOn::" + UpdatedOn.ToString() + "]") +
                "IsDeleted::" + IsDeleted.ToString() + "]" +
                "SysRowVersion::" + SysRowVersion.ToString() + "]" +
                (String.IsNullOrEmpty(SysRef) ? "" : "SysRef::" + SysRef + "]") +
                "]";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("[", "").Replace("]", "").Replace("{", "");
        }
		[ForeignKey("AllegedCriminalsFK")]
		[InverseProperty("AllegedCriminalsAttachmentAllegedCriminalsFKs")]
		public virtual AllegedCriminals AllegedCriminalsAllegedCriminalsFK
		{
			get
			{
				return AllegedCriminalsFK >= 1 ? _AllegedCriminalsAllegedCriminalsFK ?? (_AllegedCriminalsAllegedCriminalsFK = DTO.AllegedCriminals_X("EntryID::" + AllegedCriminalsFK.ToString()).FirstOrDefault()) : null;
			}
		}


		[InverseProperty("AllegedCriminalsAttachmentAttachmentTypes")]
		[ForeignKey("AttachmentType")]
		public virtual AllegedCriminalsAttachmentType AllegedCriminalsAttachmentTypeAttachmentType
		{
			get
			{
				return AttachmentType.HasValue ? _AllegedCriminalsAttachmentTypeAttachmentType ?? (_AllegedCriminalsAttachmentTypeAttachmentType = DTO.AllegedCriminalsAttachmentType_X("EntryID::" + AttachmentType.ToString()).FirstOrDefault()) : null;
			}
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + "WebMobileSP '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', '" + "#SERVICE_INFO_START#" + "" + "#SERVICE_INFO_END#" + "[SearchText::" + MyCode.Utils.valNull(search) + "][PageNo::" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "][PageSize::" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "WebMobileSP '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', '" + "#SERVICE_INFO_START#" + "" + "#SERVICE_INFO_END#" + "[SearchText::" + MyCode.Utils.valNull(search) + "][EntryID::" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "WebMobileSP '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', '" + "#SERVICE_INFO_START#" + "" + "#SERVICE_INFO_END#" + "[SearchText::" + MyCode.Utils.valNull(search) + "][EntryID::" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "WebMobileSP '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', '" + "#SERVICE_INFO_START#" + "" + "#SERVICE_INFO_END#" + "[SearchText::" + MyCode.Utils.valNull(search) + "][EntryID::" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "WebMobileSP '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', '" + "#SERVICE_INFO_START#" + "" + "#SERVICE_INFO_END#" + "[SearchText::" + MyCode.Utils.valNull(search) + "][EntryID::" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
	}
