using System.Linq;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[Table("tbCorporateIdentificationAttachment", Schema = "dbo")]
	public partial class CorporateIdentificationAttachment
	{ 
		private CorporateIdentification _CorporateIdentificationCorporateIdentificationFK;
		private CorporateIdentificationAttachmentType _CorporateIdentificationAttachmentTypeAttachmentType;

		[Display(Name = "Id")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]
		public int EntryID { get; set; }

		[Display(Name = "Corporate Identification")]
		[Required]
		[ForeignKey("CorporateIdentificationCorporateIdentificationFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int CorporateIdentificationFK { get; set; }

		[Display(Name = "Filename")]
		[MaxLength(250)]
		[Required]
		[DataType(DataType.MultilineText)]
		public string Filename { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "File Size")]
		public int? FileSize { get; set; }

		[Display(Name = "Mime Type")]
		[MaxLength(150)]
		public string MimeType { get; set; }

		[MaxLength(50)]
		[Display(Name = "Notes")]
		public string Notes { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Attachment Type")]
		public int? AttachmentType { get; set; }

		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? UpdatedOn { get; set; }

		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }

		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }

		public string Base64Data { get; set; }

		public string _ModelName
		{
			get { return "CorporateIdentificationAttachment"; }
		}

		public string _TableName
		{
			get { return "tbCorporateIdentificationAttachment"; }
		}

		public string _SelectSQL
		{
			get { return "SELECT * FROM dbo.tbCorporateIdentificationAttachment"; }
		}

		#if REPEAT // built in CorporateIdentificationAttachment.cs
		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace("\":\"", ": ").Replace("{,", "{").Replace("\"", "");
		}
		#endif

		#if REPEAT // built in CorporateIdentificationAttachment.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("{,", "{");
		}
		#endif

		public string ToStringUrlParameters(bool withParents = false)
		{
			return "{" +
				(EntryID >= 1 ? $"\"EntryID\":\"{EntryID}\"" : "") +
				(CorporateIdentificationFK < 1 ? "" : withParents
					? $",\"CorporateIdentificationCorporateIdentificationFK\":{CorporateIdentificationCorporateIdentificationFK.ToStringUrlParameters(withParents)}"
					: $",\"CorporateIdentificationFK\":\"{CorporateIdentificationFK}\"") +
				(string.IsNullOrEmpty(Filename) ? ",\"Filename\":null" : $",\"Filename\":\"{Filename}\"") +
				(!FileSize.HasValue ? ",\"FileSize\":null" : $",\"FileSize\":\"{FileSize}\"") +
				(string.IsNullOrEmpty(MimeType) ? ",\"MimeType\":null" : $",\"MimeType\":\"{MimeType}\"") +
				(string.IsNullOrEmpty(Notes) ? ",\"Notes\":null" : $",\"Notes\":\"{Notes}\"") +
				(!AttachmentType.HasValue ? "" : withParents
					? $",\"CorporateIdentificationAttachmentTypeAttachmentType\":{CorporateIdentificationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)}"
					: $",\"AttachmentType\":\"{AttachmentType}\"") +
				(!CreatedBy.HasValue ? ",\"CreatedBy\":null" : $",\"CreatedBy\":\"{CreatedBy}\"") +
				(!CreatedOn.HasValue ? ",\"CreatedOn\":null" : $",\"CreatedOn\":\"{CreatedOn}\"") +
				(!UpdatedBy.HasValue ? ",\"UpdatedBy\":null" : $",\"UpdatedBy\":\"{UpdatedBy}\"") +
				(!UpdatedOn.HasValue ? ",\"UpdatedOn\":null" : $",\"UpdatedOn\":\"{UpdatedOn}\"") +
				$",\"IsDeleted\":\"{IsDeleted}\",\"SysRowVersion\":\"{SysRowVersion}\"" +
				(string.IsNullOrEmpty(SysRef) ? ",\"SysRef\":null" : $",\"SysRef\":\"{SysRef}\"") +
				"}";
		}

		#if REPEAT // built in CorporateIdentificationAttachment.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("\"", "");
		}
		#endif
		
		#if REPEAT // built in CorporateIdentificationAttachment.cs
		[ForeignKey("CorporateIdentificationFK")]
		[InverseProperty("CorporateIdentificationAttachmentCorporateIdentificationFKs")]
		public virtual CorporateIdentification CorporateIdentificationCorporateIdentificationFK
		{
			get
			{
				if (CorporateIdentificationFK < 1) return null;
				if (_CorporateIdentificationCorporateIdentificationFK == null) _CorporateIdentificationCorporateIdentificationFK = DTO.CorporateIdentification_X("SELECT * FROM tbCorporateIdentification WHERE EntryID=" + CorporateIdentificationFK).FirstOrDefault();
				return _CorporateIdentificationCorporateIdentificationFK;
			}			
		}
		#endif

		#if REPEAT // built in CorporateIdentificationAttachment.cs
		[ForeignKey("AttachmentType")]
		[InverseProperty("CorporateIdentificationAttachmentAttachmentTypes")]
		public virtual CorporateIdentificationAttachmentType CorporateIdentificationAttachmentTypeAttachmentType
		{
			get
			{
				if (!AttachmentType.HasValue) return null;
				if (_CorporateIdentificationAttachmentTypeAttachmentType == null) _CorporateIdentificationAttachmentTypeAttachmentType = DTO.CorporateIdentificationAttachmentType_X("SELECT * FROM tbCorporateIdentificationAttachmentType WHERE EntryID = " + AttachmentType).FirstOrDefault();
				return _CorporateIdentificationAttachmentTypeAttachmentType;
			}			
		}
		#endif
			

		private static string _SysDataSP = "spCorporateIdentificationAttachmentData_X";

		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#if REPEAT // built in CorporateIdentificationAttachment.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $"EXEC {SysDataSP} " +
				$"{Utils.GetSessionValue(Sessions.UserEntryID, "null")}, " +
				$"{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))}, " +
				$"{Utils.valNull(search)}, " +
				$"{pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, " +
				$"{pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowFirst(int id, string search = "")
		{
			return $"EXEC {SysDataSP} " +
				$"{Utils.GetSessionValue(Sessions.UserEntryID, "null")}, " +
				$"{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))}, " +
				$"{Utils.valNull(search)}, -101, " +
				$"{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowLast(int id, string search = "")
		{
			return $"EXEC {SysDataSP} " +
				$"{Utils.GetSessionValue(Sessions.UserEntryID, "null")}, " +
				$"{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))}, " +
				$"{Utils.valNull(search)}, -102, " +
				$"{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowPrevious(int id, string search = "")
		{
			return $"EXEC {SysDataSP} " +
				$"{Utils.GetSessionValue(Sessions.UserEntryID, "null")}, " +
				$"{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))}, " +
				$"{Utils.valNull(search)}, -103, " +
				$"{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowNext(int id, string search = "")
		{
			return $"EXEC {SysDataSP} " +
				$"{Utils.GetSessionValue(Sessions.UserEntryID, "null")}, " +
				$"{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))}, " +
				$"{Utils.valNull(search)}, -104, " +
				$"{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		#endif
	}
}
