#pragma warning disable CS0105
using System.Linq;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System;
using System.Globalization;
using System.Linq.Expressions;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
  #if REPEAT // built in VisitorAttachment.cs
  [Table("tbVisitorAttachment"  , Schema="dbo")]
  #endif
  public  partial class VisitorAttachment    
  {
    private Visitor _VisitorVisitorFK;
    private VisitorAttachmentType _VisitorAttachmentTypeAttachmentType;

    public VisitorAttachment(){ } 
 
    /// <summary>
    /// (Primary key)
    /// </summary>
    [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity), Display(Name = "Id")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] //Integers only
    public  int  EntryID 
    {
      get;
      set;
    }
    /// <summary>
    /// tbVisitor (required)
    /// </summary>
    [ForeignKey("VisitorVisitorFK")]
    [Display(Name = "Visitor")]
    [Required]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] //Integers only
    public int VisitorFK { get; set; }

    /// <summary>
    /// (required)
    /// </summary>
    [MaxLength(250)]
    [DataType(DataType.MultilineText)]
    [Display(Name = "Filename")]
    [Required]
    public string Filename { get; set; }
    [Display(Name = "File Size")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] //Integers only
    public int? FileSize { get; set; }
    [MaxLength(150)]
    [Display(Name = "Mime Type")]
    public string MimeType { get; set; }
    [MaxLength(150)]
    [Display(Name = "Notes")]
    public string Notes { get; set; }
    /// <summary>
    /// tbVisitorAttachmentType
    /// </summary>
    [Display(Name = "Attachment Type")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] //Integers only
    public int? AttachmentType { get; set; }
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] //Integers only
    [Display(Name="Created By")]
    public  int?  CreatedBy 
    {
      get;
      set;
    }
    [Display(Name="Created On")]
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}" , ApplyFormatInEditMode=true)]
    [DataType(DataType.Date)]
    public  DateTime?  CreatedOn 
    {
      get;
      set;
    }
    [Display(Name="Updated By")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] //Integers only
    public  int?  UpdatedBy 
    {
      get;
      set;
    }
    [DataType(DataType.Date)]
    [Display(Name="Updated On")]
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}" , ApplyFormatInEditMode=true)]
    public  DateTime?  UpdatedOn 
    {
      get;
      set;
    }
    [Required]
    [Display(Name="Deleted?")]
    public  bool  IsDeleted 
    {
      get;
      set;
    }
    
    [HiddenInput]
    [Display(Name="Sys Row Version")]
    public long SysRowVersion { get; set; }
    [MaxLength(150)]
    [Display(Name="Sys Ref")]
    public  string  SysRef 
    {
      get;
      set;
    }

    public string Base64Data 
    {
      get;
      set;
    }
    
    public string _ModelName
    {
      get
      {
        return "ErpWeb.Services.Models.VisitorAttachment";
      }
    }
    public string _TableName
    {
      get
      {
        return "tbVisitorAttachment";
      }
    }
    public string _SelectSQL
    {
      get
      {
        return "select * from [dbo].[tbVisitorAttachment]";
      }
    }
    
    /// <summary>
    /// Static SP 
    /// </summary>
    private static string _sysDataSP = "asUI_tbVisitorAttachment";
    public static string SysDataSP
    {
      get { return _sysDataSP;}
      set { _sysDataSP = value;}
    }
    public override string ToString()
    {
      return ToStringUrlParameters(false)
        .Replace("&EntryID", "EntryID")
        .Replace("?EntryID", "EntryID")
        .Replace("&", "");
    }
    public string ToStringJson(bool withParents = true)
    {
      return ToStringUrlParameters(withParents)
        .Replace("&EntryID", "EntryID")
        .Replace("?EntryID", "EntryID")
        .Replace("&amp;","  [,]")
        .Replace("&pval;", "\"")
        .Replace("&apos;", "'");
    }
    #if REPEAT // built in VisitorAttachment.cs
    public string ToStringUrlParameters(bool withParents = false)
    {
      return ""
        + ((EntryID >= 1) ? "&EntryID=" + EntryID + "&" : "")
        + ((VisitorFK >= 1) ? withParents ?  "&_p.VisitorFK=pfx" + VisitorVisitorFK.ToStringUrlParameters(withParents)+"&pfx._X=x" : "&VisitorFK="+VisitorFK + "&": "")
        + (string.IsNullOrEmpty(Filename) ? "&Filename=@NULL" : "&Filename=" + Filename + "&")
        + (!FileSize.HasValue ? "&FileSize=@NULL" : "&FileSize=" + FileSize.ToString()+"&")
        + (string.IsNullOrEmpty(MimeType) ? "&MimeType=@NULL" : "&MimeType=" + MimeType + "&")
        + (string.IsNullOrEmpty(Notes) ? "&Notes=@NULL" : "&Notes=" + Notes + "&")
        + (!AttachmentType.HasValue ? "" : withParents ?  "&_p.AttachmentType=pfx" + VisitorAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)+"&pfx._X=x" : "&AttachmentType="+AttachmentType+"&")
        + (!CreatedBy.HasValue ? "&CreatedBy=@NULL" : "&CreatedBy=" + CreatedBy.ToString()+"&")
        + (!CreatedOn.HasValue ? "&CreatedOn=@NULL" : "&CreatedOn=" + CreatedOn.ToString()+"&")
        + (!UpdatedBy.HasValue ? "&UpdatedBy=@NULL" : "&UpdatedBy=" + UpdatedBy.ToString()+"&")
        + (!UpdatedOn.HasValue ? "&UpdatedOn=@NULL" : "&UpdatedOn=" + UpdatedOn.ToString()+"&")
        + "&IsDeleted=" + IsDeleted.ToString()
        + "&SysRowVersion=" + SysRowVersion.ToString() + "&"
        + (string.IsNullOrEmpty(SysRef) ? "&SysRef=@NULL" : "&SysRef=" + SysRef + "&")
        + "";
    }
    #endif
    public string ToStringUrl()
    {
      return ToStringUrlParameters(false).Replace("&", "").Replace("?", "").Replace("\"", "");
    }
    /// <summary>
    /// (Foreign key non persisted)
    /// </summary>
    #if REPEAT // built in VisitorAttachment.cs
    [ForeignKey("VisitorFK")]
    [InverseProperty("VisitorAttachmentVisitorFKs")]
    public virtual Visitor VisitorVisitorFK
    {                
      get {return VisitorFK >= 1 ? _VisitorVisitorFK = _VisitorVisitorFK ?? DTO.Visitor_X("SELECT * FROM tbVisitor WHERE EntryID="+VisitorFK).FirstOrDefault() : null; }        
    }
    #endif
    /// <summary>
    /// (Foreign key non persisted)
    /// </summary>
    #if REPEAT // built in VisitorAttachment.cs
    [ForeignKey("AttachmentType")]
    [InverseProperty("VisitorAttachmentAttachmentTypes")]
    public virtual VisitorAttachmentType VisitorAttachmentTypeAttachmentType
    {                
      get {return AttachmentType != null ? _VisitorAttachmentTypeAttachmentType = _VisitorAttachmentTypeAttachmentType ?? DTO.VisitorAttachmentType_X("SELECT * FROM tbVisitorAttachmentType WHERE EntryID="+AttachmentType).FirstOrDefault() : null; }        
    }
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      return "exec " + SysDataSP + " @userId=\"" + Utils.GetSessionValue(Sessions.UserEntryID) + "\", @sessionId=\"" + Utils.GetSessionValue(Sessions.SessionID) + "\", @searchText=\"" + Utils.valNull(search) + "\", @mode=\"all\", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
    }
    public static String RowFirst(int id, string search="")
    {
        return "exec " + SysDataSP + " @userId=\"" + Utils.GetSessionValue(Sessions.UserEntryID) + "\", @sessionId=\"" + Utils.GetSessionValue(Sessions.SessionID) + "\", @searchText=\"" + Utils.valNull(search) + "\", @mode=\"first\", @id=" + id.ToString(CultureInfo.InvariantCulture);
    }
    public static String RowLast(int id, string search="")
    {
        return "exec " + SysDataSP + " @userId=\"" + Utils.GetSessionValue(Sessions.UserEntryID) + "\", @sessionId=\"" + Utils.GetSessionValue(Sessions.SessionID) + "\", @searchText=\"" + Utils.valNull(search) + "\", @mode=\"last\", @id=" + id.ToString(CultureInfo.InvariantCulture);
    }    
    public static String RowPrevious(int id, string search="")
    {
        return "exec " + SysDataSP + " @userId=\"" + Utils.GetSessionValue(Sessions.UserEntryID) + "\", @sessionId=\"" + Utils.GetSessionValue(Sessions.SessionID) + "\", @searchText=\"" + Utils.valNull(search) + "\", @mode=\"previous\", @id=" + id.ToString(CultureInfo.InvariantCulture);
    }
    public static String RowNext(int id, string search="")
    {
        return "exec " + SysDataSP + " @userId=\"" + Utils.GetSessionValue(Sessions.UserEntryID) + "\", @sessionId=\"" + Utils.GetSessionValue(Sessions.SessionID) + "\", @searchText=\"" + Utils.valNull(search) + "\", @mode=\"next\", @id=" + id.ToString(CultureInfo.InvariantCulture);
    }
    #endif
  }
}
#pragma warning restore CS0105
