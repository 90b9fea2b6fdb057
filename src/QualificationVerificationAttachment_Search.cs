using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System.Net.Http;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class QualificationVerificationAttachment_Search
    {
		[Display(Name="EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		[Display(Name="QualificationVerificationFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? QualificationVerificationFK_1 { get; set; }
		[Display(Name="Filename")]
	    [MaxLength(250)]
		public string Filename_1 { get; set; }
		[Display(Name="FileSize")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize_1 { get; set; }
		[Display(Name="MimeType")]
	    [MaxLength(150)]
		public string MimeType_1 { get; set; }
		[Display(Name="Notes")]
	    [MaxLength(50)]
		public string Notes_1 { get; set; }
		[Display(Name="AttachmentType")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType_1 { get; set; }
		[Display(Name="EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set; }
		[Display(Name="QualificationVerificationFK")]
		[GenericCompare(CompareToPropertyName = "QualificationVerificationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? QualificationVerificationFK_2 { get; set; }
		[Display(Name="Filename")]
		[MaxLength(250)]
		public string Filename_2 { get; set; }
	    [Display(Name="FileSize")]
		[GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize_2 { get; set; }
		[Display(Name="MimeType")]
		[MaxLength(150)]
		public string MimeType_2 { get; set; }
		[Display(Name="Notes")]
		[MaxLength(50)]
		public string Notes_2 { get; set; }
		[Display(Name="AttachmentType")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType_2 { get; set; }
        private string sysDataSP = "pErp0001k2340000_Search"; 
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }	
        #if REPEAT // built in QualificationVerification_Search-QualificationVerificationAttachment.cs
        public string Search()
        {
            return ("EXEC " + SysDataSP + " @UsersSess = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
				(this.EntryID_1 == null ? "" : ", @EntryID = " + Utils.valNull(this.EntryID_1.ToString(),true)) +
				(this.EntryID_2 == null ? "" : ", @EntryID2 = " + Utils.valNull(this.EntryID_2.ToString(),true)) +
				(this.QualificationVerificationFK_1 == null ? "" : ", @QualificationVerificationFK = " + Utils.valNull(this.QualificationVerificationFK_1.ToString(),true)) +
				(this.QualificationVerificationFK_2 == null ? "" : ", @QualificationVerificationFK2 = " + Utils.valNull(this.QualificationVerificationFK_2.ToString(),true)) +
				(this.Filename_1 == null ? "" : ", @Filename = " + Utils.valNull(this.Filename_1, false)) +
				(this.FileSize_1 == null ? "" : ", @FileSize = " + Utils.valNull(this.FileSize_1.ToString(),true)) +
				(this.FileSize_2 == null ? "" : ", @FileSize2 = " + Utils.valNull(this.FileSize_2.ToString(),true)) +
				(this.MimeType_1 == null ? "" : ", @MimeType = " + Utils.valNull(this.MimeType_1, false)) +
				(this.Notes_1 == null ? "" : ", @Notes = " + Utils.valNull(this.Notes_1, false)) +
				(this.AttachmentType_1 == null ? "" : ", @AttachmentType = " + Utils.valNull(this.AttachmentType_1.ToString(),true)) +
				(this.AttachmentType_2 == null ? "" : ", @AttachmentType2 = " + Utils.valNull(this.AttachmentType_2.ToString(),true)));
        }
        #endif
    }
}
