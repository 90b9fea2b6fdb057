using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;



namespace ErpWeb.Services.Models
{
[Table("tbMissingPersonReportAttachment", Schema = "dbo")]
public partial class MissingPersonReportAttachment
{
	public MissingPersonReportAttachment() 
	{
	}

	///<summary>
	/// Sys Data Sp Name
	/// </summary>
	public static string SysDataSP { private get; set; } = "tbMissingPersonReportAttachment_Sys_Data";

	///<summary>
	/// Entry ID
	/// </summary>
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "Id")]
	[Key]
	[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
	public int	EntryID { get; set; }

	///<summary>
	/// Missing Person Report FK
	/// </summary>
	[Required]
	[ForeignKey("MissingPersonReportMissingPersonReportFK")]
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "Missing Person Report")]
	public int	MissingPersonReportFK { get; set; }

	///<summary>
	/// Filename
	/// </summary>
	[MaxLength(250)]
	[Required]
	[Display(Name = "Filename")]
	[DataType(DataType.MultilineText)]
	public string	Filename { get; set; }

	///<summary>
	/// File Size
	/// </summary>
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "File Size")]
	public int?	FileSize { get; set; }

	///<summary>
	/// Mime Type
	/// </summary>
	[MaxLength(150)]
	[Display(Name = "Mime Type")]
	public string	MimeType { get; set; }

	///<summary>
	/// Notes
	/// </summary>
	[MaxLength(50)]
	[Display(Name = "Notes")]
	public string	Notes { get; set; }

	///<summary>
	/// Attachment Type
	/// </summary>
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "Attachment Type")]
	public int?	AttachmentType { get; set; }

	///<summary>
	/// Created By
	/// </summary>
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "Created By")]
	public int?	CreatedBy { get; set; }

	///<summary>
	/// Created On
	/// </summary>
	[DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
	[Display(Name = "Created On")]
	[DataType(DataType.Date)]
	public DateTime?	CreatedOn { get; set; }

	///<summary>
	/// Updated By
	/// </summary>
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "Updated By")]
	public int?	UpdatedBy { get; set; }

	///<summary>
	/// Updated On
	/// </summary>
	[DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
	[Display(Name = "Updated On")]
	[DataType(DataType.Date)]
	public DateTime?	UpdatedOn { get; set; }

	///<summary>
	/// Is Deleted
	/// </summary>
	[Required]
	[Display(Name = "Deleted?")]
	public bool	IsDeleted { get; set; }

	///<summary>
	/// Sys Row Version
	/// </summary>
	[Display(Name = "Sys Row Version")]
	[System.Web.Mvc.HiddenInput]
	public long	SysRowVersion { get; set; }

	///<summary>
	/// Sys Ref
	/// </summary>
	[MaxLength(150)]
	[Display(Name = "Sys Ref")]
	public string	SysRef { get; set; }
	public string Base64Data { get; set; }

	public string _ModelName
	{
		get { return "MissingPersonReportAttachment"; }
	}

	public string _TableName
	{
		get { return "tbMissingPersonReportAttachment"; }
	}

	public string _SelectSQL
	{
		get { return "SELECT * FROM tbMissingPersonReportAttachment WITH (NOLOCK) "; }
	}

	public override string ToString()
	{
		return ToStringUrlParameters().Replace("true","1").Replace("false","0").Replace("&", "");
	}

	public string ToStringJson(bool withParents = true)
	{
		return ToStringUrlParameters(withParents).Replace("true","1").Replace("false","0").Replace("\"\"", "\" \"").Replace("'", "\"").Replace("}{", "},{");
	}

	/// <returns>a parameter list in current object state</returns>
	public string ToStringUrlParameters(bool withParents = false)
	{
		string s = "&";
		s += EntryID < 1 ? "" : "EntryID=" + EntryID + "&";
		s += MissingPersonReportFK < 1 ? "" : withParents ? "MissingPersonReport=" + MissingPersonReportMissingPersonReportFK.ToStringUrlParameters(withParents) + "&" : "MissingPersonReportFK=" + MissingPersonReportFK + "&";
		s += string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&";
		s += !FileSize.HasValue ? "" : "FileSize=" + FileSize + "&";
		s += string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&";
		s += string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&";
		s += !AttachmentType.HasValue ? "" : withParents ? "MissingPersonReportAttachmentType=" + MissingPersonReportAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType + "&";
		s += !CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&";
		s += !CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&";
		s += !UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&";
		s += !UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&";
		s += "IsDeleted=" + IsDeleted;
		s += "&SysRowVersion=" + SysRowVersion + "&";
		s += string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&";
		s += "";
		return s;
	}

	public string ToStringUrl()
	{
		return ToStringUrlParameters().Replace("&","").Replace("&","");
	}

	/// <summary>
	/// Navigational Property
	/// </summary>
	#if REPEAT // built in MissingPersonReportAttachmentExtCS.cs
	[ForeignKey("MissingPersonReportFK")]
	[InverseProperty("MissingPersonReportAttachmentMissingPersonReportFKs")]
	public virtual MissingPersonReport MissingPersonReportMissingPersonReportFK
	{
		get
		{
			return MissingPersonReportFK < 1 ? null : _MissingPersonReportMissingPersonReportFK ?? (_MissingPersonReportMissingPersonReportFK = DTO.MissingPersonReport_X("SELECT * FROM tbMissingPersonReport WITH (nolock) WHERE EntryID=" + MissingPersonReportFK).FirstOrDefault());
		}
	}
	#endif
	private MissingPersonReport _MissingPersonReportMissingPersonReportFK;

	/// <summary>
	/// Navigational Property
	/// </summary>
	#if REPEAT // built in MissingPersonReportAttachmentExtCS.cs
	[ForeignKey("AttachmentType")]
	[InverseProperty("MissingPersonReportAttachmentAttachmentTypes")]
	public virtual MissingPersonReportAttachmentType MissingPersonReportAttachmentTypeAttachmentType
	{
		get
		{
			return !AttachmentType.HasValue ? null : _MissingPersonReportAttachmentTypeAttachmentType ?? (_MissingPersonReportAttachmentTypeAttachmentType = DTO.MissingPersonReportAttachmentType_X("SELECT * FROM tbMissingPersonReportAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault());
		}
	}
	#endif
	private MissingPersonReportAttachmentType _MissingPersonReportAttachmentTypeAttachmentType;

	/// <summary>
	/// Gets Full Query String for *_ALL
	/// </summary>
	#if REPEAT // built in MissingPersonReportAttachment.cs
	public static string ALL(string search = "",int pageNo = 1, int pageSize = 25)
	{
		return "EXEC dbo." + SysDataSP + " @H2_UserEntryID="+ Utils.GetSessionValue(Sessions.UserEntryID) +",@H2_SessionID="+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +",@Search=" + Utils.valNull(search) + ",@pageNo="+ pageNo.ToString(CultureInfo.InvariantCulture) +",@pageSize="+ pageSize.ToString(CultureInfo.InvariantCulture);
	}
	#endif

	/// <summary>
	/// Gets Full Query String for *_RowFirst
	/// </summary>
	#if REPEAT // built in MissingPersonReportAttachment.cs
	public static string RowFirst(int id, string search = "")
	{
		return "EXEC dbo." + SysDataSP + " @H2_UserEntryID="+ Utils.GetSessionValue(Sessions.UserEntryID) +",@H2_SessionID="+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +",@Search=" + Utils.valNull(search) + ",@find="+ id.ToString(CultureInfo.InvariantCulture);
	}
	#endif

	/// <summary>
	/// Gets Full Query String for *_RowLast
	/// </summary>
	#if REPEAT // built in MissingPersonReportAttachment.cs
	public static string RowLast(int id, string search = "")
	{
		return "EXEC dbo." + SysDataSP + " @H2_UserEntryID="+ Utils.GetSessionValue(Sessions.UserEntryID) +",@H2_SessionID="+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +",@Search=" + Utils.valNull(search) + ",@last="+ id.ToString(CultureInfo.InvariantCulture);
	}
	#endif

	/// <summary>
	/// Gets Full Query String for *_RowPrevious
	/// </summary>
	#if REPEAT // built in MissingPersonReportAttachment.cs
	public static string RowPrevious(int id, string search = "")
	{
		return "EXEC dbo." + SysDataSP + " @H2_UserEntryID="+ Utils.GetSessionValue(Sessions.UserEntryID) +",@H2_SessionID="+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +",@Search=" + Utils.valNull(search) + ",@previous="+ id.ToString(CultureInfo.InvariantCulture);
	}
	#endif

	/// <summary>
	/// Gets Full Query String for *_RowNext
	/// </summary>
	#if REPEAT // built in MissingPersonReportAttachment.cs
	public static string RowNext(int id, string search = "")
	{
		return "EXEC dbo." + SysDataSP + " @H2_UserEntryID="+ Utils.GetSessionValue(Sessions.UserEntryID) +",@H2_SessionID="+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +",@Search=" + Utils.valNull(search) + ",@next="+ id.ToString(CultureInfo.InvariantCulture);
	}
	#endif
}

}
