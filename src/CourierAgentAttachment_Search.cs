using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
  public partial class CourierAgentAttachment_Search
	{
	#region Base methods
    public CourierAgentAttachment_Search() { }
	#endregion

		private string _sysDataSP = "spCourierAgentAttachment";
		#if REPEAT // built in Models_MyCode.cs
		public string SysDataSP { private get { return _sysDataSP; } set {_sysDataSP = value; } }
		public string Search()
		{
			return "EXEC " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (CourierAgentFK_1 == null ? "" : ", @CourierAgentFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CourierAgentFK_1.ToString(), true)) + (CourierAgentFK_2 == null ? "" : ", @CourierAgentFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CourierAgentFK_2.ToString(), true)) + (Filename_1 == null ? "" : ", @Filename_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false)) + (FileSize_1 == null ? "" : ", @FileSize_1 = " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true)) + (FileSize_2 == null ? "" : ", @FileSize_2 = " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true)) + (MimeType_1 == null ? "" : ", @MimeType_1 = " + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false)) + (Notes_1 == null ? "" : ", @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) + (AttachmentType_1 == null ? "" : ", @AttachmentType_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) + (AttachmentType_2 == null ? "" : ", @AttachmentType_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true));
		}
		#endif
		
  	[Display(Name = "EntryID")] [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	public int?    		EntryID_1 { get; set; }
		[Display(Name = "CourierAgentFK")] [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	public int?    		CourierAgentFK_1 { get; set; }
		[MaxLength(250)] [Display(Name = "Filename")]	public string     		Filename_1 { get; set; }
		[Display(Name = "FileSize")] [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	public Int32?    FileSize_1 { get; set; }
		[MaxLength(150)] [Display(Name = "MimeType")]	public string     		MimeType_1 { get; set; }
		[MaxLength(150)] [Display(Name = "Notes")]	public string     		Notes_1 { get; set; }
		[Display(Name = "AttachmentType")] [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	public Int32?    AttachmentType_1 { get; set; }
  	[Display(Name = "EntryID")] [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]	public int?    		EntryID_2 { get; set; }
		[Display(Name = "CourierAgentFK")] [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] [GenericCompare(CompareToPropertyName = "CourierAgentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]	public int?    		CourierAgentFK_2 { get; set; }
		[MaxLength(250)] [Display(Name = "Filename")]	public string     		Filename_2 { get; set; }
		[Display(Name = "FileSize")] [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]	public Int32?    FileSize_2 { get; set; }
		[MaxLength(150)] [Display(Name = "MimeType")]	public string     		MimeType_2 { get; set; }
		[MaxLength(150)] [Display(Name = "Notes")]	public string     		Notes_2 { get; set; }
		[Display(Name = "AttachmentType")] [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]	public Int32?    AttachmentType_2 { get; set; }
	}
}
