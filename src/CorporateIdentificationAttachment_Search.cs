using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CorporateIdentificationAttachment_Search
	{ 
		private string _SysDataSP = "spCorporateIdentificationAttachmentData_X";

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CorporateIdentificationFK")]
		public int? CorporateIdentificationFK_1 { get; set; }

		[MaxLength(250)]
		[Display(Name = "Filename")]
		public string Filename_1 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "FileSize")]
		public int? FileSize_1 { get; set; }

		[Display(Name = "MimeType")]
		[MaxLength(150)]
		public string MimeType_1 { get; set; }

		[MaxLength(50)]
		[Display(Name = "Notes")]
		public string Notes_1 { get; set; }

		[Display(Name = "AttachmentType")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType_1 { get; set; }

		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "CorporateIdentificationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CorporateIdentificationFK")]
		public int? CorporateIdentificationFK_2 { get; set; }

		[Display(Name = "Filename")]
		[MaxLength(250)]
		public string Filename_2 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "FileSize")]
		public int? FileSize_2 { get; set; }

		[MaxLength(150)]
		[Display(Name = "MimeType")]
		public string MimeType_2 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(50)]
		public string Notes_2 { get; set; }

		[Display(Name = "AttachmentType")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType_2 { get; set; }

		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		#if REPEAT // built in CorporateIdentificationAttachment.cs
		public string Search()
		{
			return 
				$"EXEC {SysDataSP} " +
				$"{Utils.GetSessionValue(Sessions.UserEntryID, "null")}, " +
				$"{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))}" + $"{(EntryID_1.HasValue ? ", @EntryID=" + Utils.valNull(EntryID_1.ToString(), true) : "")}" +$"{(EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")}" +$"{(CorporateIdentificationFK_1.HasValue ? ", @CorporateIdentificationFK=" + Utils.valNull(CorporateIdentificationFK_1.ToString(), true) : "")}" +$"{(CorporateIdentificationFK_2.HasValue ? ", @CorporateIdentificationFK_2=" + Utils.valNull(CorporateIdentificationFK_2.ToString(), true) : "")}" +$"{(Filename_1 != null ? ", @Filename=" + Utils.valNull(Filename_1, false) : "")}" +$"{(FileSize_1.HasValue ? ", @FileSize=" + Utils.valNull(FileSize_1.ToString(), true) : "")}" +$"{(FileSize_2.HasValue ? ", @FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true) : "")}" +$"{(MimeType_1 != null ? ", @MimeType=" + Utils.valNull(MimeType_1, false) : "")}" +$"{(Notes_1 != null ? ", @Notes=" + Utils.valNull(Notes_1, false) : "")}" +$"{(AttachmentType_1.HasValue ? ", @AttachmentType=" + Utils.valNull(AttachmentType_1.ToString(), true) : "")}" +$"{(AttachmentType_2.HasValue ? ", @AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true) : "")}";
		}
		#endif
	}
}
