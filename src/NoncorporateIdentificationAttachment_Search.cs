using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class NoncorporateIdentificationAttachment_Search
	{
		[Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		[Display(Name = "NoncorporateIdentificationFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? NoncorporateIdentificationFK_1 { get; set; }
		[Display(Name = "Filename"), MaxLength(250)]
		public string Filename_1 { get; set; }
		[Display(Name = "FileSize"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize_1 { get; set; }
		[Display(Name = "MimeType"), MaxLength(150)]
		public string MimeType_1 { get; set; }
		[Display(Name = "Notes"), MaxLength(50)]
		public string Notes_1 { get; set; }
		[Display(Name = "AttachmentType"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType_1 { get; set; }
		[Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }
		[Display(Name = "NoncorporateIdentificationFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "NoncorporateIdentificationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? NoncorporateIdentificationFK_2 { get; set; }
		[Display(Name = "Filename"), MaxLength(250)]
		public string Filename_2 { get; set; }
		[Display(Name = "FileSize"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? FileSize_2 { get; set; }
		[Display(Name = "MimeType"), MaxLength(150)]
		public string MimeType_2 { get; set; }
		[Display(Name = "Notes"), MaxLength(50)]
		public string Notes_2 { get; set; }
		[Display(Name = "AttachmentType"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? AttachmentType_2 { get; set; }

		string _sysDataSP = @"";
		#if REPEAT // built in NoncorporateIdentificationAttachment.cs
		public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
		#endif

		public string Search()
		{
			return $"EXEC {SysDataSP}NoncorporateIdentificationAttachment_select @&EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&UserSessionID="+ Utils.GetSessionValue(Sessions.SessionID) + $"{(!EntryID_1.HasValue ? $"" : $"&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))}{(!EntryID_2.HasValue ? $"" : $"&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))}{(!NoncorporateIdentificationFK_1.HasValue ? $"" : $"&NoncorporateIdentificationFK_1=" + Utils.valNull(NoncorporateIdentificationFK_1.ToString(), true))}{(!NoncorporateIdentificationFK_2.HasValue ? $"" : $"&NoncorporateIdentificationFK_2=" + Utils.valNull(NoncorporateIdentificationFK_2.ToString(), true))}{(Filename_1 == null ? $"" : $"&Filename_1=" + Utils.valNull(Filename_1, false))}{(!FileSize_1.HasValue ? $"" : $"&FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true))}{(!FileSize_2.HasValue ? $"" : $"&FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true))}{(MimeType_1 == null ? $"" : $"&MimeType_1=" + Utils.valNull(MimeType_1, false))}{(Notes_1 == null ? $"" : $"&Notes_1=" + Utils.valNull(Notes_1, false))}{(!AttachmentType_1.HasValue ? $"" : $"&AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true))}{(!AttachmentType_2.HasValue ? $"" : $"&AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true))}";
		}
	}
}
