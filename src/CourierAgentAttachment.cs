using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  [Table("tbCourierAgentAttachment", Schema = "dbo")]
  public partial class CourierAgentAttachment
  {
		#region Base methods
	  	public CourierAgentAttachment() { }
	  	
	  	public override string ToString()
    	{
        	return this.ToStringUrlParameters().Replace("?", "").Replace("&", ", ").Replace("=", ": ").Replace("^", "");
    	}

		public string ToStringJson(Boolean withParents = true)
    	{
			return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "\", \"").Replace("=", "\": \"").Replace("^", "");
   		}

		#if REPEAT // built in Models_MyCode.cs
		public string ToStringUrlParameters(Boolean withParents = false)
    	{
			return "?" + 
		(this.EntryID < 1 ? "EntryID^" : "EntryID=" + this.EntryID.ToString() + "^") +
		(this.CourierAgentFK < 1 ? "" : (!withParents ? "&CourierAgentFK=" + this.CourierAgentFK.ToString() + "^" : "&CourierAgentCourierAgentFK=" + CourierAgentCourierAgentFK.ToStringUrlParameters(withParents) + "^")) +
		(string.IsNullOrEmpty(this.Filename) ? "&Filename^" : "&Filename=" + this.Filename + "^") +
		(this.FileSize == null ? "&FileSize^" : "&FileSize=" + this.FileSize.ToString() + "^") +
		(string.IsNullOrEmpty(this.MimeType) ? "&MimeType^" : "&MimeType=" + this.MimeType + "^") +
		(string.IsNullOrEmpty(this.Notes) ? "&Notes^" : "&Notes=" + this.Notes + "^") +
		(this.AttachmentType == null ? "" : (!withParents ? "&CourierAgentAttachmentType=" + this.AttachmentType.ToString() + "^" : "&CourierAgentAttachmentTypeAttachmentType=" + CourierAgentAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "^")) +
		(this.CreatedBy == null ? "&CreatedBy^" : "&CreatedBy=" + this.CreatedBy.ToString() + "^") +
		(this.CreatedOn == null ? "&CreatedOn^" : "&CreatedOn=" + this.CreatedOn.ToString() + "^") +
		(this.UpdatedBy == null ? "&UpdatedBy^" : "&UpdatedBy=" + this.UpdatedBy.ToString() + "^") +
		(this.UpdatedOn == null ? "&UpdatedOn^" : "&UpdatedOn=" + this.UpdatedOn.ToString() + "^") +
		"&IsDeleted=" + this.IsDeleted.ToString() + "^&SysRowVersion=" +
		this.SysRowVersion.ToString() + "^" +
		(string.IsNullOrEmpty(this.SysRef) ? "&SysRef^" : "&SysRef=" + this.SysRef + "^") +
		"&Base64Data^";
		}
		#endif

    	public string ToStringUrl()
    	{
        	return this.ToStringUrlParameters().Replace("?", "").Replace("&Base64Data^", "").Replace("^", "");
    	}
	    #endregion

    	#region Calculated columns on table

    #if REPEAT // built in Models_MyCode.cs
    [ForeignKey("CourierAgentFK")]	[InverseProperty("CourierAgentAttachmentCourierAgentFKs")]	public virtual CourierAgent CourierAgentCourierAgentFK	{	get {return this.CourierAgentFK > 0 ? this._CourierAgentCourierAgentFK ?? (this._CourierAgentCourierAgentFK = DTO.CourierAgent_X("SELECT * FROM tbCourierAgent WHERE EntryID = " + this.CourierAgentFK.ToString()).FirstOrDefault()) : null; }	}
    #endif
    	private CourierAgent _CourierAgentCourierAgentFK;
    #if REPEAT // built in Models_MyCode.cs
    [ForeignKey("AttachmentType")]	[InverseProperty("CourierAgentAttachmentAttachmentTypes")]	public virtual CourierAgentAttachmentType CourierAgentAttachmentTypeAttachmentType	{	get {return this.AttachmentType != null ? this._CourierAgentAttachmentTypeAttachmentType ?? (this._CourierAgentAttachmentTypeAttachmentType = DTO.CourierAgentAttachmentType_X("SELECT * FROM tbCourierAgentAttachmentType WHERE EntryID = " + this.AttachmentType.ToString()).FirstOrDefault()) : null; }	}
    #endif
    	private CourierAgentAttachmentType _CourierAgentAttachmentTypeAttachmentType;


	    #endregion

	    #region Entity Framework fields

    	[Display(Name = "Id")] [DatabaseGenerated(DatabaseGeneratedOption.Identity)] [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] [Key]	public int        EntryID {get; set;}
    	[Required] [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] [ForeignKey("CourierAgentCourierAgentFK")] [Display(Name = "Courier Agent")]	public int        CourierAgentFK {get; set;}
    	[Required] [MaxLength(250)] [DataType(DataType.MultilineText)] [Display(Name = "Filename")]	public string     Filename {get; set;}
    	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] [Display(Name = "File Size")]	public Int32?     FileSize {get; set;}
    	[MaxLength(150)] [Display(Name = "Mime Type")]	public string     MimeType {get; set;}
    	[MaxLength(150)] [Display(Name = "Notes")]	public string     Notes {get; set;}
    	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] [Display(Name = "Attachment Type")]	public Int32?     AttachmentType {get; set;}
    	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] [Display(Name = "Created By")]	public int?       CreatedBy {get; set;}
    	[DataType(DataType.Date)] [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] [Display(Name = "Created On")]	public DateTime?  CreatedOn {get; set;}
    	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] [Display(Name = "Updated By")]	public int?       UpdatedBy {get; set;}
    	[DataType(DataType.Date)] [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] [Display(Name = "Updated On")]	public DateTime?  UpdatedOn {get; set;}
    	[Required] [Display(Name = "Deleted?")]	public bool       IsDeleted {get; set;}
    	[HiddenInput] [Display(Name = "Sys Row Version")]	public long         SysRowVersion {get; set;}
    	[MaxLength(150)] [Display(Name = "Sys Ref")]	public string     SysRef {get; set;}
    	public string     Base64Data {get; set;}
    	#endregion
    
	    #region Model properties
	    public string _ModelName
	    {
	        get {return "CourierAgentAttachment";}
	    }
    
	    public string _TableName
	    {
	        get {return "tbCourierAgentAttachment";}
	    }

        #endregion

		private static string _sysDataSP = "spCourierAgentAttachment";
		public static string SysDataSP { private get { return _sysDataSP; } set {_sysDataSP = value; } }

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @PageNumber = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @ViewMode = 'RowFirst', @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @ViewMode = 'RowLast', @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @ViewMode = 'RowPrevious', @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @ViewMode = 'RowNext', @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
		}
		
   		public string _SelectSQL {get {return "SELECT A.EntryID, A.CourierAgentFK, A.Filename, A.FileSize, A.MimeType, A.Notes, A.AttachmentType, A.CreatedBy, A.CreatedOn, A.UpdatedBy, A.UpdatedOn, A.IsDeleted, A.SysRowVersion, A.SysRef, NULL Base64Data FROM dbo.tbCourierAgentAttachment A";}}
	}
}
