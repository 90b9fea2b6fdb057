#region Using Directives

using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#endregion

namespace ErpWeb.Services.Models
{
	[Table("tbDrivingLicenseAttachment", Schema = "dbo")]
	public partial class DrivingLicenseAttachment
	{

		private static string _sysDataSp = "sysDataSP_57_72";

		[Display(Name = "Id")]
		[Key]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }

		[Display(Name = "Driving License")]
		[ForeignKey("DrivingLicenseDrivingLicenseFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		public int DrivingLicenseFK { get; set; }

		[Display(Name = "Filename")]
		[MaxLength(250)]
		[Required]
		[DataType(DataType.MultilineText)]
		public string Filename { get; set; }

		[Display(Name = "File Size")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize { get; set; }

		[Display(Name = "Mime Type")]
		[MaxLength(150)]
		public string MimeType { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(50)]
		public string Notes { get; set; }

		[Display(Name = "Attachment Type")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType { get; set; }

		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }

		[Display(Name = "Sys Row Version")]
		[System.Web.Mvc.HiddenInput]
		public long SysRowVersion { get; set; }

		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }

		public string Base64Data { get; set; }

		#if REPEAT // built in DrivingLicenseAttachment.cs
		public string _ModelName => "ErpEventsController";
		#endif

		#if REPEAT // built in DrivingLicenseAttachment.cs
		public string _TableName => "ErpEventsRegisterUser";
		#endif

		#if REPEAT // built in DrivingLicenseAttachment.cs
		public string _SelectSQL
			=> @"select u.*, [a].* from [sample_codes].[dbo].[ErpEventsRegisterUser] u left join ErpEventsRegisterUser [a] on [a].[Id]=d.Id where d.deleted='N' and  u.[Id]=";
		#endif

		#if REPEAT // built in DrivingLicenseAttachment.cs
		public override string ToString() => ToStringUrlParameters(false).Replace("?", "").Replace("&", "/").Replace("=", "");
		#endif

		public string ToStringJson(bool withParents = true)
			=> ToStringUrlParameters(withParents)
				.Replace("?", "")
				.Replace("&", "/")
				.Replace("asndtin", @"\x0022asndtin\x0022")
				.Replace(":null", ":\x0022\x0022")
				.Replace(":}", ":\x0022\x0022}");


		/// <summary>
		///     .ToStringUrlParameters()
		///     Represent values of this class instance in URL format
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
			=> "?"
				+ "ConditionEntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&"
				+ (DrivingLicenseFK < 1 ? "" : withParents ? "ConditionDrivingLicenseFK=" + DrivingLicenseDrivingLicenseFK.ToStringUrlParameters(withParents) + "&" : "ConditionDrivingLicenseFK=" + DrivingLicenseFK.ToString() + "&")
				+ "Filename=" + (string.IsNullOrEmpty(Filename) ? "" : Filename) + "&"
				+ "FileSize=" + (FileSize == null ? "" : FileSize.ToString()) + "&"
				+ "MimeType=" + (string.IsNullOrEmpty(MimeType) ? "" : MimeType) + "&"
				+ "Notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes) + "&"
				+ (AttachmentType == null ? "" : withParents ? "AttachmentType=" + DrivingLicenseAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&")
				+ "CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&"
				+ "CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&"
				+ "UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&"
				+ "UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&"
				+ "IsDeleted=" + IsDeleted.ToString() + "&"
				+ "SysRowVersion=" + SysRowVersion.ToString() + "&"
				+ "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "&")
				+ "SysCodeNo=";

		/// <summary>
		///     .ToStringUrl()
		///     Represent values of this class instance in URL format
		/// </summary>
		#if REPEAT // built in DrivingLicenseAttachment.cs
		public string ToStringUrl()
			=> ToStringUrlParameters(false).Replace("?", "").Replace("SysCodeNo=", "").Replace("&", "");
		#endif

		#if REPEAT // built in DrivingLicenseAttachment.cs
		[InverseProperty("DrivingLicenseAttachmentDrivingLicenseFKs")]
		[ForeignKey("DrivingLicenseFK")]
		public virtual DrivingLicense DrivingLicenseDrivingLicenseFK
			=> DrivingLicenseFK < 1 ? null : DrivingLicenseDrivingLicenseFKCache ?? (DrivingLicenseDrivingLicenseFKCache = DTO.DrivingLicense_X("SELECT * FROM tbDrivingLicense WHERE EntryID = " + DrivingLicenseFK).FirstOrDefault());
		#endif
		private DrivingLicense DrivingLicenseDrivingLicenseFKCache;


		#if REPEAT // built in DrivingLicenseAttachment.cs
		[ForeignKey("AttachmentType")]
		[InverseProperty("DrivingLicenseAttachmentAttachmentTypes")]
		public virtual DrivingLicenseAttachmentType DrivingLicenseAttachmentTypeAttachmentType
			=> AttachmentType == null ? null : DrivingLicenseAttachmentTypeAttachmentTypeCache ?? (DrivingLicenseAttachmentTypeAttachmentTypeCache = DTO.DrivingLicenseAttachmentType_X("SELECT * FROM tbDrivingLicenseAttachmentType WHERE EntryID = " + AttachmentType).FirstOrDefault());
		#endif
		private DrivingLicenseAttachmentType DrivingLicenseAttachmentTypeAttachmentTypeCache;

		public static string SysDataSP { private get => _sysDataSp; set => _sysDataSp = value; }
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
			=> "exec " + SysDataSP
				+ " @SysUserEntryID="+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+"," 
				+ "@SysSessionID="+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))+","
				+ "@SysIgnoreSecurityRoles='1'," 
				+ "@SysSearchTerm=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "," 
				+ "@action='ALL',"
				+ "@SysPageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," 
				+ "@SysPageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);

		public static string RowFirst(int id, string search = "")
			=> "exec " + SysDataSP
				+ " @SysUserEntryID="+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+"," 
				+ "@SysSessionID="+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))+","
				+ "@SysIgnoreSecurityRoles='1'," 
				+ "@SysSearchTerm=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "," 
				+ "@action='ROW_FIRST',"
				+ "@SysPageNo=1," 
				+ "@SysPageSize=2," 
				+ "@SysEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

		public static string RowLast(int id, string search = "")
			=> "exec " + SysDataSP 
				+ " @SysUserEntryID="+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+"," 
				+ "@SysSessionID="+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))+","
				+ "@SysIgnoreSecurityRoles='1'," 
				+ "@SysSearchTerm=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "," 
				+ "@action='ROW_LAST'," 
				+ "@SysPageNo=1," 
				+ "@SysPageSize=2," 
				+ "@SysEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

		public static string RowPrevious(int id, string search = "")
			=> "exec " + SysDataSP 
				+ " @SysUserEntryID="+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+"," 
				+ "@SysSessionID="+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))+","
				+ "@SysIgnoreSecurityRoles='1'," 
				+ "@SysSearchTerm=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "," 
				+ "@action='ROW_PREVIOUS'," 
				+ "@SysPageNo=1," 
				+ "@SysPageSize=2," 
				+ "@SysEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

		public static string RowNext(int id, string search = "")
			=> "exec " + SysDataSP 
				+ " @SysUserEntryID="+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+"," 
				+ "@SysSessionID="+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))+","
				+ "@SysIgnoreSecurityRoles='1'," 
				+ "@SysSearchTerm=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "," 
				+ "@action='ROW_NEXT'," 
				+ "@SysPageNo=1," 
				+ "@SysPageSize=2," 
				+ "@SysEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}
}
