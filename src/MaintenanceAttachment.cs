using System;
using System.ComponentModel.DataAnnotations.Schema;


namespace ErpWeb.Services.Models
{
	[Table("tbMaintenanceAttachment", Schema = "dbo")]
	public class MaintenanceAttachment
	{

		#region PK
		public int EntryID { get; set; }
		#endregion

		#region Fields
		public int MaintenanceFK { get; set; }
		public string Filename { get; set; }
		public int? FileSize { get; set; }
		public string MimeType { get; set; }
		public string Notes { get; set; }
		public int? AttachmentType { get; set; }
		public string SysRef { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		// Columns that CRUD.MaintenanceAction-MaintenanceAttachment.cs writes in its insert and no file declared.
		public bool IsActive { get; set; }
		public int MaintenanceID { get; set; }
		#endregion

		public string _ModelName { get => "MaintenanceAttachment"; }
		public string _TableName { get => "tbMaintenanceAttachment"; }
		public string _SelectSQL { get => "SELECT * FROM [dbo].[view_MaintenanceAttachmentSelect] "; }

		#region Foreign Keys
		private Models.Maintenance _MaintenanceMaintenanceFK;
		private Models.MaintenanceAttachmentType _MaintenanceAttachmentTypeAttachmentType;

		#endregion

		#region Virtual Properties

		#region MaintenanceMaintenanceFK : 1:Mandatory
		[InverseProperty("MaintenanceAttachmentMaintenanceFKs")]
		[ForeignKey("MaintenanceFK")]
		public virtual Models.Maintenance MaintenanceMaintenanceFK
		{
			get
			{
				if (MaintenanceFK >= 1)
				{
					if (_MaintenanceMaintenanceFK == null)
					{
						var maintenanceList = DTO.Maintenance_X("SELECT * FROM tbMaintenance WHERE EntryID=" + MaintenanceFK.ToString());
						_MaintenanceMaintenanceFK = maintenanceList[0];
					}
					return _MaintenanceMaintenanceFK;
				}
				else return null;
			}
		}
		#endregion

		#region MaintenanceAttachmentTypeAttachmentType : 1:0/1
		[InverseProperty("MaintenanceAttachmentAttachmentTypes")]
		[ForeignKey("AttachmentType")]
		public virtual Models.MaintenanceAttachmentType MaintenanceAttachmentTypeAttachmentType
		{
			get
			{
				if (AttachmentType.HasValue)
				{
					if (_MaintenanceAttachmentTypeAttachmentType == null)
					{
						var attachmentTypeList = DTO.MaintenanceAttachmentType_X("SELECT * FROM tbMaintenanceAttachmentType WHERE EntryID=" + AttachmentType.ToString());
						_MaintenanceAttachmentTypeAttachmentType = attachmentTypeList[0];
					}
					return _MaintenanceAttachmentTypeAttachmentType;
				}
				else return null;
			}
		}
		#endregion

		#endregion

		public override string ToString() { return ToStringUrlParameters(false).Replace("&", "&amp;").Replace("|||", "—").Replace("|--|", "</br>"); }
		public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("&", "&amp;").Replace("|||", "—").Replace("&amp;amp;", "&amp;").Replace("&amp;gt;", "&gt;").Replace("&gt;", ">"); }
		public string ToStringUrlParameters(bool withParents = false)
		{
			return
				"" +
				""
				+ "|||"
				+ (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "|--|")
				+ "|||"
				+ (MaintenanceFK < 1 ? "" : withParents ? MaintenanceMaintenanceFK.ToStringUrlParameters(withParents) + "&" : "MaintenanceFK=" + MaintenanceFK.ToString() + "|--|")
				+ "|||"
				+ (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "|--|")
				+ "|||"
				+ (!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + "|--|")
				+ "|||"
				+ (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "|--|")
				+ "|||"
				+ (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "|--|")
				+ "|||"
				+ (!AttachmentType.HasValue ? "" : withParents ? "" + MaintenanceAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "|--|")
				+ "|||"
				+ (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "|--|")
				+ "|||"
				+ (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "|--|")
				+ "|||"
				+ (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "|--|")
				+ "|||"
				+ (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "|--|")
				+ "|||"
				+ "IsDeleted=" + IsDeleted.ToString() + "|--|"
				+ "|||"
				+ "SysRowVersion=" + SysRowVersion.ToString() + "|--|"
				+ "|||"
				+ (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "|--|")
				+ "|||"
				;
		}

		public string ToStringUrl() { return ToStringUrlParameters(false).Replace("|||", "").Replace("|--|", "").Replace("&", ""); }

		#region DataTable sp name
		private static string _SysDataSP = "SysData";
		public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
		#endregion

		#region AjaxGrid
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC dbo." + SysDataSP + " 'MaintenanceAttachment', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "") { return "EXEC dbo." + SysDataSP + " 'MaintenanceAttachment', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " + MyCode.Utils.valNull(search) + ", @current_id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowLast(int id, string search = "") { return "EXEC dbo." + SysDataSP + " 'MaintenanceAttachment', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " + MyCode.Utils.valNull(search) + ", @go_last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowPrevious(int id, string search = "") { return "EXEC dbo." + SysDataSP + " 'MaintenanceAttachment', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " + MyCode.Utils.valNull(search) + ", @go_previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowNext(int id, string search = "") { return "EXEC dbo." + SysDataSP + " 'MaintenanceAttachment', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " + MyCode.Utils.valNull(search) + ", @go_next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		#endregion
	}

	#region Search
	public partial class MaintenanceAttachment_Search
	{
		#if REPEAT // built in MaintenanceAttachment_Search-MaintenanceAttachmentType.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? MaintenanceFK_1 { get; set; }
		public int? MaintenanceFK_2 { get; set; }
		public string Filename_1 { get; set; }
		public int? FileSize_1 { get; set; }
		public int? FileSize_2 { get; set; }
		public string MimeType_1 { get; set; }
		public string Notes_1 { get; set; }
		public int? AttachmentType_1 { get; set; }
		public int? AttachmentType_2 { get; set; }
		#endif

		private string _SysDataSP = "SysData";
		#if REPEAT // built in MaintenanceAttachment_Search-MaintenanceAttachmentType.cs
		public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
		#endif

		#if REPEAT // built in MaintenanceAttachment_Search-MaintenanceAttachmentType.cs
		public string Search()
		{
			return
				"EXEC dbo." + SysDataSP + " 'MaintenanceAttachment', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))
				+ (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
				+ (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
				+ (!MaintenanceFK_1.HasValue ? "" : ", @MaintenanceFK_1=" + MyCode.Utils.valNull(MaintenanceFK_1.ToString(), true))
				+ (!MaintenanceFK_2.HasValue ? "" : ", @MaintenanceFK_2=" + MyCode.Utils.valNull(MaintenanceFK_2.ToString(), true))
				+ (Filename_1 == null ? "" : ", @Filename_1=" + MyCode.Utils.valNull(Filename_1, false))
				+ (!FileSize_1.HasValue ? "" : ", @FileSize_1=" + MyCode.Utils.valNull(FileSize_1.ToString(), true))
				+ (!FileSize_2.HasValue ? "" : ", @FileSize_2=" + MyCode.Utils.valNull(FileSize_2.ToString(), true))
				+ (MimeType_1 == null ? "" : ", @MimeType_1=" + MyCode.Utils.valNull(MimeType_1, false))
				+ (Notes_1 == null ? "" : ", @Notes_1=" + MyCode.Utils.valNull(Notes_1, false))
				+ (!AttachmentType_1.HasValue ? "" : ", @AttachmentType_1=" + MyCode.Utils.valNull(AttachmentType_1.ToString(), true))
				+ (!AttachmentType_2.HasValue ? "" : ", @AttachmentType_2=" + MyCode.Utils.valNull(AttachmentType_2.ToString(), true))
				;
		}
		#endif
	}
	#endregion
};
