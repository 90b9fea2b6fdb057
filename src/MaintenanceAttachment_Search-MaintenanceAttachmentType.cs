using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class MaintenanceAttachment_Search
	{
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]


		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]


		public int? EntryID_1 { get; set; }


		[System.ComponentModel.DataAnnotations.Display(Name = "MaintenanceFK")]


		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]


		public int? MaintenanceFK_1 { get; set; }


		[System.ComponentModel.DataAnnotations.Display(Name = "Filename")]


		[System.ComponentModel.DataAnnotations.MaxLength(250)]


		public string Filename_1 { get; set; }


		[System.ComponentModel.DataAnnotations.Display(Name = "FileSize")]


		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]


		public int? FileSize_1 { get; set; }


		[System.ComponentModel.DataAnnotations.Display(Name = "MimeType")]


		[System.ComponentModel.DataAnnotations.MaxLength(150)]


		public string MimeType_1 { get; set; }


		[System.ComponentModel.DataAnnotations.Display(Name = "Notes")]


		[System.ComponentModel.DataAnnotations.MaxLength(150)]


		public string Notes_1 { get; set; }


		[System.ComponentModel.DataAnnotations.Display(Name = "AttachmentType")]


		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]


		public int? AttachmentType_1 { get; set; }



		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]


		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]


		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]


		public int? EntryID_2 { get; set; }


		[System.ComponentModel.DataAnnotations.Display(Name = "MaintenanceFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

		[GenericCompare(CompareToPropertyName = "MaintenanceFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]

		public int? MaintenanceFK_2 { get; set; }


		[System.ComponentModel.DataAnnotations.Display(Name = "Filename")]


		[System.ComponentModel.DataAnnotations.MaxLength(250)]


		public string Filename_2 { get; set; }


		[System.ComponentModel.DataAnnotations.Display(Name = "FileSize")]


		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]


		[GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]


		public int? FileSize_2 { get; set; }


		[System.ComponentModel.DataAnnotations.Display(Name = "MimeType")]


		[System.ComponentModel.DataAnnotations.MaxLength(150)]


		public string MimeType_2 { get; set; }


		[System.ComponentModel.DataAnnotations.Display(Name = "Notes")]

		[System.ComponentModel.DataAnnotations.MaxLength(150)]


		public string Notes_2 { get; set; }


		[System.ComponentModel.DataAnnotations.Display(Name = "AttachmentType")]

		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]


		[GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]


		public int? AttachmentType_2 { get; set; }

		private string _sysDataSP = "spMaintenanceAttachmentSearch";
		public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

		public string Search()
		{

			string _search_ = "EXEC " + SysDataSP +
				" @sysUserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "string") +
				", @sysUserSessionID = " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "string") +
				(EntryID_1.HasValue ? ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
				(EntryID_2.HasValue ? ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +

				(MaintenanceFK_1.HasValue ? ", @MaintenanceFK_1 = " + MyCode.Utils.valNull(MaintenanceFK_1.ToString(), true) : "") +
				(MaintenanceFK_2.HasValue ? ", @MaintenanceFK_2 = " + MyCode.Utils.valNull(MaintenanceFK_2.ToString(), true) : "") +

				(Filename_1 != null ? ", @Filename_1 = " + MyCode.Utils.valNull(Filename_1) : "") +

				(FileSize_1.HasValue ? ", @FileSize_1 = " + MyCode.Utils.valNull(FileSize_1.ToString(), true) : "") +
				(FileSize_2.HasValue ? ", @FileSize_2 = " + MyCode.Utils.valNull(FileSize_2.ToString(), true) : "") +

				(MimeType_1 != null ? ", @MimeType_1 = " + MyCode.Utils.valNull(MimeType_1) : "") +

				(Notes_1 != null ? ", @Notes_1 = " + MyCode.Utils.valNull(Notes_1) : "") +

				(AttachmentType_1.HasValue ? ", @AttachmentType_1 = " + MyCode.Utils.valNull(AttachmentType_1.ToString(), true) : "") +
				(AttachmentType_2.HasValue ? ", @AttachmentType_2 = " + MyCode.Utils.valNull(AttachmentType_2.ToString(), true) : "") +

				"";

			return _search_;

		}
	}


	[Table("tbMaintenanceAttachmentType", Schema = "dbo")]
	public partial class MaintenanceAttachmentType
	{

		[Key]

		[Display(Name = "Id")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }

		[MaxLength(150)]
		[Required]
		[Display(Name = "Maintenance Attachment Type Name")]
		public string MaintenanceAttachmentTypeName { get; set; }

		[Required]
		[Display(Name = "Required?")]
		public bool IsRequired { get; set; }

		[Display(Name = "Created By")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

		public int? CreatedBy { get; set; }


		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

		public int? UpdatedBy { get; set; }


		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? UpdatedOn { get; set; }


		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }

		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }


		public string _ModelName
		{
			get { return "MaintenanceAttachmentType"; }
		}

		public string _TableName
		{
			get { return "dbo.tbMaintenanceAttachmentType"; }
		}

		public string _SelectSQL
		{
			get { return "SELECT * FROM dbo.tbMaintenanceAttachmentType"; }
		}
		#if REPEAT // built in MaintenanceAttachmentType.cs
		public override string ToString() { return ToStringUrlParameters(false).Replace("?", "").Replace("&", ", ").Replace(", ", ""); }
		#endif

		#if REPEAT // built in MaintenanceAttachmentType.cs
		public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ").Replace("\"", @"\""").Replace("; ", @""", """).Replace("{1", @"{""1"); }
		#endif

		public string ToStringUrlParameters(bool withParents = false)
		{
			return
				"?" +
				"EntryID=" + (EntryID >= 1 ? EntryID.ToString() : "") + "&" +
				(string.IsNullOrEmpty(MaintenanceAttachmentTypeName) ? "" : "MaintenanceAttachmentTypeName=" + MaintenanceAttachmentTypeName + "&") +
				"IsRequired=" + IsRequired.ToString() + "&" +
				(!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
				(!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
				(!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
				(!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
				"IsDeleted=" + IsDeleted.ToString() +
				"&" + "SysRowVersion=" + SysRowVersion.ToString() + "" +
				"";
		}

		#if REPEAT // built in MaintenanceAttachmentType.cs
		public string ToStringUrl() { return ToStringUrlParameters(false).Replace("?", "").Replace("&EntryID", "").Replace("&", ""); }
		#endif

		public virtual async Task<ICollection<MaintenanceAttachment>> MaintenanceAttachmentAttachmentTypes(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (!string.IsNullOrEmpty(sqlFilter))
			{
				string SQL = "SELECT * FROM dbo.MaintenanceAttachment WHERE dbo.MaintenanceAttachment.AttachmentType = @0 AND " + sqlFilter;
				string fk = EntryID.ToString();
				return DTO.MaintenanceAttachment(await Utils.V(SQL, new System.Data.SqlClient.SqlParameter("@0", fk)));
			}
			else
			{
				return await Task.Run(() =>
				{
					var list = new List<MaintenanceAttachment>();
					return list;
				});
			}
		}

		public static string SysDataSP { private get; set; } = "spMaintenanceAttachmentTypeRequest";
		#if REPEAT // built in MaintenanceAttachmentType.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " @sysUserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "string") + ", @sysUserSessionID = " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "string") + ", @search = " + MyCode.Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		#endif

		#if REPEAT // built in MaintenanceAttachmentType.cs
		public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " @sysUserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "string") + ", @sysUserSessionID = " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "string") + ", @search = " + MyCode.Utils.valNull(search) + ", @browse = -1" + ", @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		#endif

		#if REPEAT // built in MaintenanceAttachmentType.cs
		public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " @sysUserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "string") + ", @sysUserSessionID = " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "string") + ", @search = " + MyCode.Utils.valNull(search) + ", @browse = -2" + ", @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		#endif

		#if REPEAT // built in MaintenanceAttachmentType.cs
		public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " @sysUserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "string") + ", @sysUserSessionID = " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "string") + ", @search = " + MyCode.Utils.valNull(search) + ", @browse = 0" + ", @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		#endif

		#if REPEAT // built in MaintenanceAttachmentType.cs
		public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " @sysUserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "string") + ", @sysUserSessionID = " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "string") + ", @search = " + MyCode.Utils.valNull(search) + ", @browse = 1" + ", @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		#endif
	}
}
