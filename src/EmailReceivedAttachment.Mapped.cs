using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Web.Mvc;

using Newtonsoft.Json;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  [Table("tbEmailReceivedAttachment", Schema="dbo")]
  public partial class EmailReceivedAttachment
  {
    public static string SysDataSP { private get; set; } = "sp_DataList76";

    public static string ALL(
        string search = "", int pageNo = 1, int pageSize = 25) 
    {
      return "exec " + SysDataSP 
           + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
           + ", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
           + ", @DataName='EmailReceivedAttachment'"
           + ", @Search=" + Utils.valNull(search)
           + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
           + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowFirst(int id, string search = "") 
    {
      return "exec " + SysDataSP 
           + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
           + ", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
           + ", @DataName='EmailReceivedAttachment'"
           + ", @Search=" + Utils.valNull(search)
           + ", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowLast(int id, string search = "") 
    {
      return "exec " + SysDataSP
           + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
           + ", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
           + ", @DataName='EmailReceivedAttachment'"
           + ", @Search=" + Utils.valNull(search)
           + ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowPrevious(int id, string search = "") 
    {
      return "exec " + SysDataSP
           + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
           + ", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
           + ", @DataName='EmailReceivedAttachment'"
           + ", @Search=" + Utils.valNull(search)
           + ", @RowNo_Previous=" + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowNext(int id, string search = "") 
    {
      return "exec " + SysDataSP
           + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
           + ", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
           + ", @DataName='EmailReceivedAttachment'"
           + ", @Search=" + Utils.valNull(search)
           + ", @RowNo_Next=" + id.ToString(CultureInfo.InvariantCulture);
    }

    [Display(Name = "Id")]
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [
        RegularExpression(
            "^\\d+$", ErrorMessage = "Please enter only numbers"),
    ]
    public int EntryID { get; set; }

    [Display(Name = "Email Received")]
    [ForeignKey("EmailReceivedEmailReceivedFK")]
    [
        Required, 
        RegularExpression(
            "^\\d+$", ErrorMessage = "Please enter only numbers"),
    ]
    public int EmailReceivedFK { get; set; }

    [Display(Name = "Filename")]
    [
        Required, 
        DataType(DataType.MultilineText),
        MaxLength(250),
    ]
    public string Filename { get; set; }

    [Display(Name = "File Size")]
    [
        RegularExpression(
            "^\\d+$", ErrorMessage = "Please enter only numbers"),
    ]
    public int? FileSize { get; set; }

    [Display(Name = "Mime Type")]
    [
        MaxLength(150),
    ]
    public string MimeType { get; set; }

    [Display(Name = "Notes")]
    [
        MaxLength(50),
    ]
    public string Notes { get; set; }

    [Display(Name = "Attachment Type")]
    [
        RegularExpression(
            "^\\d+$", ErrorMessage = "Please enter only numbers"),
    ]
    public int? AttachmentType { get; set; }

    [Display(Name = "Created By")]
    [
        RegularExpression(
            "^\\d+$", ErrorMessage = "Please enter only numbers"),
    ]
    public int? CreatedBy { get; set; }

    [Display(Name = "Created On")]
    [
        DataType(DataType.Date), 
        DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true ),
    ]
    public DateTime? CreatedOn { get; set; }

    [Display(Name = "Updated By")]
    [
        RegularExpression(
            "^\\d+$", ErrorMessage = "Please enter only numbers"),
    ]
    public int? UpdatedBy { get; set; }

    [Display(Name = "Updated On")]
    [
        DataType(DataType.Date), 
        DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true ),
    ]
    public DateTime? UpdatedOn { get; set; }

    [Display(Name = "Deleted?")]
    [Required]
    public bool IsDeleted { get; set; }

    [Display(Name = "Sys Row Version")]
    [HiddenInput]
    public long SysRowVersion { get; set; }

    [Display(Name = "Sys Ref")]
    [
        MaxLength(150),
    ]
    public string SysRef { get; set; }

    public string Base64Data { get; set; }

    #if REPEAT // built in EmailReceivedAttachment.cs
    public string _ModelName { get { return A.OTWB.B(386935); } }
    public string _TableName { get { return A.OTWB.B(386982); } }
    public string _SelectSQL { get { return A.OTWB.B(387033); } }
    #endif

    [InverseProperty("EmailReceivedAttachmentEmailReceivedFKs")]
    [ForeignKey("EmailReceivedFK")]
    public virtual EmailReceived EmailReceivedEmailReceivedFK
    {
        get {
          return EmailReceivedFK >= 1 ? _EmailReceivedEmailReceivedFK ?? (_EmailReceivedEmailReceivedFK = 
              DTO.EmailReceived_X(A.OTWB.B(387204) + (EmailReceivedFK).ToString()).FirstOrDefault()) : null; 
        }
    }
    EmailReceived _EmailReceivedEmailReceivedFK;
    [InverseProperty("EmailReceivedAttachmentAttachmentTypes")]
    [ForeignKey("AttachmentType")]
    public virtual EmailReceivedAttachmentType EmailReceivedAttachmentTypeAttachmentType
    {
        get {
          return AttachmentType.HasValue ? _EmailReceivedAttachmentTypeAttachmentType ?? (_EmailReceivedAttachmentTypeAttachmentType = 
              DTO.EmailReceivedAttachmentType_X(A.OTWB.B(387309) + (AttachmentType).ToString()).FirstOrDefault()) : null; 
        }
    }
    EmailReceivedAttachmentType _EmailReceivedAttachmentTypeAttachmentType;

    public override string ToString()
    {
        return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419))
            .Replace(A.OTWB.B(6461), "");
    }
    
    public string ToStringJson(bool withParents = true)
    {
        return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419))
                .Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604))
                .Replace(A.OTWB.B(15074), A.OTWB.B(15079));
    }
    
    public string ToStringUrlParameters(bool withParents = false)
    {
        return A.OTWB.B(8419)
        + (EntryID < 1 ? A.OTWB.B(15109) 
            : A.OTWB.B(15084) 
            + EntryID.ToString() + A.OTWB.B(6461)) +
        (EmailReceivedFK < 1 ? "" : withParents 
            ? A.OTWB.B(387163) + EmailReceivedEmailReceivedFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)
            : A.OTWB.B(387122) 
            + EmailReceivedFK.ToString() + A.OTWB.B(6461)) +
        (string.IsNullOrEmpty(Filename) ? A.OTWB.B(23574) 
            : A.OTWB.B(23547) 
            + Filename + A.OTWB.B(6461)) +
        (!FileSize.HasValue ? A.OTWB.B(23630) 
            : A.OTWB.B(23603) 
            + FileSize.ToString() + A.OTWB.B(6461)) +
        (string.IsNullOrEmpty(MimeType) ? A.OTWB.B(23686) 
            : A.OTWB.B(23659) 
            + MimeType + A.OTWB.B(6461)) +
        (string.IsNullOrEmpty(Notes) ? A.OTWB.B(15845) 
            : A.OTWB.B(15824) 
            + Notes + A.OTWB.B(6461)) +
        (!AttachmentType.HasValue ? "" : withParents 
            ? A.OTWB.B(23754) + EmailReceivedAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + A.OTWB.B(3607)
            : A.OTWB.B(23715) 
            + AttachmentType.ToString() + A.OTWB.B(6461)) +
        (!CreatedBy.HasValue ? A.OTWB.B(15897) 
            : A.OTWB.B(15868) 
            + CreatedBy.ToString() + A.OTWB.B(6461)) +
        (!CreatedOn.HasValue ? A.OTWB.B(15957) 
            : A.OTWB.B(15928) 
            + CreatedOn.ToString() + A.OTWB.B(6461)) +
        (!UpdatedBy.HasValue ? A.OTWB.B(16017) 
            : A.OTWB.B(15988) 
            + UpdatedBy.ToString() + A.OTWB.B(6461)) +
        (!UpdatedOn.HasValue ? A.OTWB.B(16077) 
            : A.OTWB.B(16048) 
            + UpdatedOn.ToString() + A.OTWB.B(6461)) +
        A.OTWB.B(16108) 
            + IsDeleted.ToString() + 
        A.OTWB.B(16137) 
            + SysRowVersion.ToString() + 
        A.OTWB.B(6461) +
        (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) 
            : A.OTWB.B(16176) 
            + SysRef + A.OTWB.B(6461)) +
        A.OTWB.B(16224)
        ;
    }
    public string ToStringUrl()
    {
        return ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
    }


  }

  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class EmailReceivedAttachment_Search
  {
    public string SysDataSP { private get; set; } = "sp_DataList76";

    [RegularExpression(
        "^\\d+$", ErrorMessage = "Please enter only numbers"),
    Display(Name = "EntryID")]
    public int? EntryID_1 { get; set; }
    [RegularExpression(
        "^\\d+$", ErrorMessage = "Please enter only numbers"),
    Display(Name = "EmailReceivedFK")]
    public int? EmailReceivedFK_1 { get; set; }
    [Display(Name = "Filename")]
    [
        MaxLength(250),
    ]
    public string Filename_1 { get; set; }
    [RegularExpression(
        "^\\d+$", ErrorMessage = "Please enter only numbers"),
    Display(Name = "FileSize")]
    public int? FileSize_1 { get; set; }
    [Display(Name = "MimeType")]
    [
        MaxLength(150),
    ]
    public string MimeType_1 { get; set; }
    [Display(Name = "Notes")]
    [
        MaxLength(50),
    ]
    public string Notes_1 { get; set; }
    [RegularExpression(
        "^\\d+$", ErrorMessage = "Please enter only numbers"),
    Display(Name = "AttachmentType")]
    public int? AttachmentType_1 { get; set; }

    [RegularExpression(
        "^\\d+$", ErrorMessage = "Please enter only numbers"),
    Display(Name = "EntryID"),
    GenericCompare(
        OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage="End value must be greater than or equal to start "
                   + "value", CompareToPropertyName="EntryID_1"),
    ]
    public int? EntryID_2 { get; set; }
    [RegularExpression(
        "^\\d+$", ErrorMessage = "Please enter only numbers"),
    Display(Name = "EmailReceivedFK"),
    GenericCompare(
        OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage="End value must be greater than or equal to start "
                   + "value", CompareToPropertyName="EmailReceivedFK_1"),
    ]
    public int? EmailReceivedFK_2 { get; set; }
    [Display(Name = "Filename")]
    [
        MaxLength(250),
    ]
    public string Filename_2 { get; set; }
    [RegularExpression(
        "^\\d+$", ErrorMessage = "Please enter only numbers"),
    Display(Name = "FileSize"),
    GenericCompare(
        OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage="End value must be greater than or equal to start "
                   + "value", CompareToPropertyName="FileSize_1"),
    ]
    public int? FileSize_2 { get; set; }
    [Display(Name = "MimeType")]
    [
        MaxLength(150),
    ]
    public string MimeType_2 { get; set; }
    [Display(Name = "Notes")]
    [
        MaxLength(50),
    ]
    public string Notes_2 { get; set; }
    [RegularExpression(
        "^\\d+$", ErrorMessage = "Please enter only numbers"),
    Display(Name = "AttachmentType"),
    GenericCompare(
        OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage="End value must be greater than or equal to start "
                   + "value", CompareToPropertyName="AttachmentType_1"),
    ]
    public int? AttachmentType_2 { get; set; }

    public string Search()
    {
        return A.OTWB.B(5722) + SysDataSP
            + A.OTWB.B(16373)
            + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
            + (EntryID_1.HasValue ? A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true) : "") + (EmailReceivedFK_1.HasValue ? A.OTWB.B(387502) + Utils.valNull(EmailReceivedFK_1.ToString(), true) : "") + (EmailReceivedFK_2.HasValue ? A.OTWB.B(387549) + Utils.valNull(EmailReceivedFK_2.ToString(), true) : "") + (Filename_1 != null ? A.OTWB.B(24225) + Utils.valNull(Filename_1, false) : "") + (FileSize_1.HasValue ? A.OTWB.B(24258) + Utils.valNull(FileSize_1.ToString(), true) : "") + (FileSize_2.HasValue ? A.OTWB.B(24291) + Utils.valNull(FileSize_2.ToString(), true) : "") + (MimeType_1 != null ? A.OTWB.B(24324) + Utils.valNull(MimeType_1, false) : "") + (Notes_1 != null ? A.OTWB.B(17503) + Utils.valNull(Notes_1, false) : "") + (AttachmentType_1.HasValue ? A.OTWB.B(24357) + Utils.valNull(AttachmentType_1.ToString(), true) : "") + (AttachmentType_2.HasValue ? A.OTWB.B(24402) + Utils.valNull(AttachmentType_2.ToString(), true) : "")
             ;
    }
  }
}
