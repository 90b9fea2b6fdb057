using System.Linq;
using System;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using System.Web;
using System.Web.Mvc;
using ErpWeb.Services;

using Newtonsoft.Json;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbCorrespondenceAttachment", Schema = "dbo")]
	public partial class CorrespondenceAttachment
	{
		public CorrespondenceAttachment() { }
		
		private static string _SysDataSP = "SysDataEF";
		private Correspondence _CorrespondenceCorrespondenceFK;
		private CorrespondenceAttachmentType _CorrespondenceAttachmentTypeAttachmentType;
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }

		[Display(Name = "Correspondence")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		[ForeignKey("CorrespondenceCorrespondenceFK")]
		public int CorrespondenceFK { get; set; }
		
		[MaxLength(250)]
		[Display(Name = "Filename")]
		[Required]
		[DataType(DataType.MultilineText)]
		public string Filename { get; set; }
		
		[Display(Name = "File Size")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize { get; set; }
		
		[MaxLength(150)]
		[Display(Name = "Mime Type")]
		public string MimeType { get; set; }
		
		[MaxLength(50)]
		[Display(Name = "Notes")]
		public string Notes { get; set; }

		[Display(Name = "Attachment Type")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType { get; set; }
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }
		
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }
		
		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }
		
		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; } = false;
		
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }
		
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }

		public string Base64Data { get; set; }

		//Join tables on parent
		[ForeignKey("CorrespondenceFK")]
		[InverseProperty("CorrespondenceAttachmentCorrespondenceFKs")]
		public virtual Correspondence CorrespondenceCorrespondenceFK 
		{
		  get
		  {
			if (CorrespondenceFK < 1) return null;
			if (_CorrespondenceCorrespondenceFK == null)
				_CorrespondenceCorrespondenceFK = DTO.Correspondence_X("SELECT * FROM tbCorrespondence WHERE " + "EntryID=" + CorrespondenceFK.ToString()).FirstOrDefault();
			return _CorrespondenceCorrespondenceFK;
		  }
		}

		[ForeignKey("AttachmentType")]
		[InverseProperty("CorrespondenceAttachmentAttachmentTypes")]
		public virtual CorrespondenceAttachmentType CorrespondenceAttachmentTypeAttachmentType 
		{
		  get
		  {
			if (AttachmentType == null) return null;
			if (_CorrespondenceAttachmentTypeAttachmentType == null)
				_CorrespondenceAttachmentTypeAttachmentType = DTO.CorrespondenceAttachmentType_X("SELECT * FROM tbCorrespondenceAttachmentType WHERE " + "EntryID=" + AttachmentType.ToString()).FirstOrDefault();
			return _CorrespondenceAttachmentTypeAttachmentType;
		  }
		}

		public static string SysDataSP { private get { return _SysDataSP == null ? null : _SysDataSP.Replace("]", "]]"); } set {_SysDataSP = value;} }
		public static string ALL(string search="", int pageNo=1, int pageSize=25)
		{
		  return "execute [" + SysDataSP + "].[Correspondence_Attachment_SA] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search="")
		{
		  return "execute [" + SysDataSP + "].[Correspondence_Attachment_SA] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", Confirm_Row_First, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search="")
		{
		  return "execute [" + SysDataSP + "].[Correspondence_Attachment_SA] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", Confirm_Row_Last, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search="")
		{
		  return "execute [" + SysDataSP + "].[Correspondence_Attachment_SA] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", Confirm_Row_Previous, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search="")
		{
		  return "execute [" + SysDataSP + "].[Correspondence_Attachment_SA] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", Confirm_Row_Next, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public string _ModelName { get { return "CorrespondenceAttachment"; } }
		public string _TableName { get { return "[dbo].[tbCorrespondenceAttachment]"; } }
		public string _SelectSQL
		{
			get 
			{ 
				return "select * From [dbo].[tbCorrespondenceAttachment]";
			}
		}
		public override string ToString()
		
		{
		  return ToStringUrlParameters().Replace("?", "").Replace("&", "/").Replace("=", "");
		}
		public string ToStringJson(bool withParents =true)
		
		{
		  return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "/").Replace("\r", "\\r").Replace("\n", "\\n").Replace("\"", "\\\"");
		}
		#if REPEAT // built in CorrespondenceAttachment.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
		  return "?" + (EntryID<1 ? "" : "EntryID=" + EntryID.ToString() + "&")
			+ (CorrespondenceFK<1 ? "" : (withParents ?  CorrespondenceCorrespondenceFK.ToStringUrlParameters(withParents) + "&" : "CorrespondenceFK=" + CorrespondenceFK.ToString() + "&"))
			+ (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&")
			+ ((FileSize == null) ? "" : "FileSize=" + FileSize.ToString() + "&")
			+ (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&")
			+ (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
			+ ((AttachmentType == null) ? "" : (withParents ?  CorrespondenceAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&"))
			+ ((CreatedBy == null) ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
			+ ((CreatedOn == null) ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
			+ ((UpdatedBy == null) ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
			+ ((UpdatedOn == null) ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
			+ "IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + SysRowVersion.ToString() + "&"
			+ (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + "ts=";
		}
		#endif
		public string ToStringUrl()
		{
		  return ToStringUrlParameters().Replace("?", "").Replace("ts=", "").Replace("&", "");
		}
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CorrespondenceAttachment_Search
	{
		public CorrespondenceAttachment_Search() { }

		private string _SysDataSP = "SysDataEF";
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }


		[Display(Name = "CorrespondenceFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CorrespondenceFK_1 { get; set; }

		[MaxLength(250)]
		[Display(Name = "Filename")]
		public string Filename_1 { get; set; }

		[Display(Name = "FileSize")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize_1 { get; set; }

		[MaxLength(150)]
		[Display(Name = "MimeType")]
		public string MimeType_1 { get; set; }

		[MaxLength(50)]
		[Display(Name = "Notes")]
		public string Notes_1 { get; set; }
		[Display(Name = "AttachmentType")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType_1 { get; set; }
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }

		[Display(Name = "CorrespondenceFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = ("CorrespondenceFK_1"), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CorrespondenceFK_2 { get; set; }

		[MaxLength(250)]
		[Display(Name = "Filename")]
		public string Filename_2 { get; set; }

		[Display(Name = "FileSize")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = ("FileSize_1"), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? FileSize_2 { get; set; }

		[MaxLength(150)]
		[Display(Name = "MimeType")]
		public string MimeType_2 { get; set; }

		[MaxLength(50)]
		[Display(Name = "Notes")]
		public string Notes_2 { get; set; }
		[Display(Name = "AttachmentType")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = ("AttachmentType_1"), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? AttachmentType_2 { get; set; }
		public string SysDataSP { private get { return _SysDataSP == null ? null : _SysDataSP.Replace("]", "]]"); } set {_SysDataSP = value;} }
		public string Search()
		{
		  return "execute [" + SysDataSP + "].[Correspondence_Attachment_SA] " 
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ (EntryID_1 == null ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
				+ (EntryID_2 == null ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
				+ (CorrespondenceFK_1 == null ? "" : ",@CorrespondenceFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CorrespondenceFK_1.ToString(), true))
				+ (CorrespondenceFK_2 == null ? "" : ",@CorrespondenceFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CorrespondenceFK_2.ToString(), true))
				+ (Filename_1 == null ? "" : ",@Filename_1=" + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false))
				+ (FileSize_1 == null ? "" : ",@FileSize_1=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true))
				+ (FileSize_2 == null ? "" : ",@FileSize_2=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true))
				+ (MimeType_1 == null ? "" : ",@MimeType_1=" + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false))
				+ (Notes_1 == null ? "" : ",@Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))
				+ (AttachmentType_1 == null ? "" : ",@AttachmentType_1=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true))
				+ (AttachmentType_2 == null ? "" : ",@AttachmentType_2=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true));
		}
	}

}
