using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;



namespace ErpWeb.Services.Models
{
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class MissingPersonReportAttachment_Search
{
	public MissingPersonReportAttachment_Search() 
	{
	}

	/// <summary>
	/// Sys Data Sp Name
	/// </summary>
	public string SysDataSP { private get; set;
	} = "tbMissingPersonReportAttachment_Sys_Data";

	/// <summary>
	/// EntryID
	/// </summary>
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "EntryID")]
	public int?	EntryID_1 { get; set; }

	/// <summary>
	/// EntryID
	/// </summary>
	[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "EntryID")]
	public int?	EntryID_2 { get; set; }

	/// <summary>
	/// MissingPersonReportFK
	/// </summary>
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "MissingPersonReportFK")]
	public int?	MissingPersonReportFK_1 { get; set; }

	/// <summary>
	/// MissingPersonReportFK
	/// </summary>
	[GenericCompare(CompareToPropertyName = "MissingPersonReportFK_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "MissingPersonReportFK")]
	public int?	MissingPersonReportFK_2 { get; set; }

	/// <summary>
	/// Filename
	/// </summary>
	[MaxLength(250)]
	[Display(Name = "Filename")]
	public string	Filename_1 { get; set; }

	/// <summary>
	/// Filename
	/// </summary>
	[MaxLength(250)]
	[Display(Name = "Filename")]
	public string	Filename_2 { get; set; }

	/// <summary>
	/// FileSize
	/// </summary>
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "FileSize")]
	public int?	FileSize_1 { get; set; }

	/// <summary>
	/// FileSize
	/// </summary>
	[GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "FileSize")]
	public int?	FileSize_2 { get; set; }

	/// <summary>
	/// MimeType
	/// </summary>
	[MaxLength(150)]
	[Display(Name = "MimeType")]
	public string	MimeType_1 { get; set; }

	/// <summary>
	/// MimeType
	/// </summary>
	[MaxLength(150)]
	[Display(Name = "MimeType")]
	public string	MimeType_2 { get; set; }

	/// <summary>
	/// Notes
	/// </summary>
	[MaxLength(50)]
	[Display(Name = "Notes")]
	public string	Notes_1 { get; set; }

	/// <summary>
	/// Notes
	/// </summary>
	[MaxLength(50)]
	[Display(Name = "Notes")]
	public string	Notes_2 { get; set; }

	/// <summary>
	/// AttachmentType
	/// </summary>
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "AttachmentType")]
	public int?	AttachmentType_1 { get; set; }

	/// <summary>
	/// AttachmentType
	/// </summary>
	[GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "AttachmentType")]
	public int?	AttachmentType_2 { get; set; }

	#if REPEAT // built in MissingPersonReportAttachment_Search.cs
	public string Search()
	{
		return "EXEC dbo." + SysDataSP + " @H2_UserEntryID="+ Utils.GetSessionValue(Sessions.UserEntryID) +",@H2_SessionID="+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ( EntryID_1 == null ? "":",@EntryID_1="+ Utils.valNull(EntryID_1.ToString(),true)) + (EntryID_2 == null ? "":",@EntryID_2="+ Utils.valNull(EntryID_2.ToString(),true)) + (MissingPersonReportFK_1 == null ? "":",@MissingPersonReportFK_1="+ Utils.valNull(MissingPersonReportFK_1.ToString(),true)) + (MissingPersonReportFK_2 == null ? "":",@MissingPersonReportFK_2="+ Utils.valNull(MissingPersonReportFK_2.ToString(),true)) + (Filename_1 == null ? "":",@Filename_1="+ Utils.valNull(Filename_1,false)) + (FileSize_1 == null ? "":",@FileSize_1="+ Utils.valNull(FileSize_1.ToString(),true)) + (FileSize_2 == null ? "":",@FileSize_2="+ Utils.valNull(FileSize_2.ToString(),true)) + (MimeType_1 == null ? "":",@MimeType_1="+ Utils.valNull(MimeType_1,false)) + (Notes_1 == null ? "":",@Notes_1="+ Utils.valNull(Notes_1,false)) + (AttachmentType_1 == null ? "":",@AttachmentType_1="+ Utils.valNull(AttachmentType_1.ToString(),true)) + (AttachmentType_2 == null ? "":",@AttachmentType_2="+ Utils.valNull(AttachmentType_2.ToString(),true));    }
	#endif


}

}
