using System.Linq;
using System;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.Models;
using ErpWeb.Services;
namespace ErpWeb.Services.Models{
[Table("tbNoncorporateAttachment", Schema = "dbo")]
public partial class NoncorporateAttachment 
{

public NoncorporateAttachment()  {}

/// <summary>
/// Entry
/// </summary>
[Key]
[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
[Display(Name = "Id")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int EntryID {get; set; }

/// <summary>
/// Noncorporate
/// </summary>
[ForeignKey("NoncorporateNoncorporateFK")]
[Display(Name = "Noncorporate")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[Required]
public int NoncorporateFK {get; set; }

/// <summary>
/// Filename
/// </summary>
[Display(Name = "Filename")]
[Required]
[DataType(DataType.MultilineText)]
[MaxLength(250)]
public string Filename {get; set; }

/// <summary>
/// File Size
/// </summary>
[Display(Name = "File Size")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? FileSize {get; set; }

/// <summary>
/// Mime Type
/// </summary>
[Display(Name = "Mime Type")]
[MaxLength(150)]
public string MimeType {get; set; }

/// <summary>
/// Notes
/// </summary>
[Display(Name = "Notes")]
[MaxLength(50)]
public string Notes {get; set; }

/// <summary>
/// Attachment Type
/// </summary>
[Display(Name = "Attachment Type")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? AttachmentType {get; set; }

/// <summary>
/// Created By
/// </summary>
[Display(Name = "Created By")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? CreatedBy {get; set; }

/// <summary>
/// Created On
/// </summary>
[Display(Name = "Created On")]
[DataType(DataType.Date)]
[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
public DateTime? CreatedOn {get; set; }

/// <summary>
/// Updated By
/// </summary>
[Display(Name = "Updated By")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? UpdatedBy {get; set; }

/// <summary>
/// Updated On
/// </summary>
[Display(Name = "Updated On")]
[DataType(DataType.Date)]
[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
public DateTime? UpdatedOn {get; set; }

/// <summary>
/// Deleted?
/// </summary>
[Display(Name = "Deleted?")]
[Required]
public bool IsDeleted {get; set; }

/// <summary>
/// Sys Row Version
/// </summary>
[Display(Name = "Sys Row Version")]
[HiddenInput]
public long SysRowVersion {get; set; }

/// <summary>
/// Sys Ref
/// </summary>
[Display(Name = "Sys Ref")]
[MaxLength(150)]
public string SysRef {get; set; }

public string Base64Data {get; set;}

public string _ModelName
{
    get
    {
        return "NoncorporateAttachment";
    }
}
public string _TableName
{
    get
    {
        return "tbNoncorporateAttachment";
    }
}
public string _SelectSQL 
{
    get
    {
        return "SELECT [tbNoncorporateAttachment].[EntryID], [tbNoncorporateAttachment].[NoncorporateFK], [tbNoncorporateAttachment].[Filename], [tbNoncorporateAttachment].[FileSize], [tbNoncorporateAttachment].[MimeType], [tbNoncorporateAttachment].[Notes], [tbNoncorporateAttachment].[AttachmentType], [tbNoncorporateAttachment].[CreatedBy], [tbNoncorporateAttachment].[CreatedOn], [tbNoncorporateAttachment].[UpdatedBy], [tbNoncorporateAttachment].[UpdatedOn], [tbNoncorporateAttachment].[IsDeleted], [tbNoncorporateAttachment].[SysRowVersion], [tbNoncorporateAttachment].[SysRef] FROM [dbo].[tbNoncorporateAttachment] ";
    }
}
#if REPEAT // built in NoncorporateAttachment.cs
public override string ToString(){return this.ToStringUrlParameters().Replace("NoncorporateNoncorporateFK.", "").Replace("NoncorporateAttachmentTypeAttachmentType.", "").Replace("&", "");}
#endif

#if REPEAT // built in NoncorporateAttachment.cs
public string ToStringJson(bool withParents = true){return this.ToStringUrlParameters(withParents).Replace("NoncorporateNoncorporateFK.", "").Replace("NoncorporateAttachmentTypeAttachmentType.", "").Replace("\"", "\\\"").Replace("'", "\"").Replace("&&", "'");}
#endif

public string ToStringUrlParameters(bool withParents = false)
{
return
"&" 
+ (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
+ (NoncorporateFK < 1 ? "" : withParents ? "NoncorporateNoncorporateFK." + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "&" : "NoncorporateFK=" + NoncorporateFK.ToString() + "&")
+ (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&")
+ (!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + "&")
+ (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&")
+ (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
+ (!AttachmentType.HasValue ? "" : withParents ? "NoncorporateAttachmentTypeAttachmentType." + NoncorporateAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&")
+ (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
+ (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
+ (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
+ (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
+ "IsDeleted="
+ IsDeleted.ToString() 
+ "&SysRowVersion="
+ SysRowVersion.ToString() 
+ "&" + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
+ "&"
;
}

#if REPEAT // built in NoncorporateAttachment.cs
public string ToStringUrl()
{
    return this.ToStringUrlParameters().Replace("&", "").Replace("&", "").Replace("&", "");
}
#endif


/// <summary>
/// Noncorporate
/// </summary>
#if REPEAT // built in NoncorporateAttachment.cs
[InverseProperty("NoncorporateAttachmentNoncorporateFKs")]
[ForeignKey("NoncorporateFK")]
public virtual Noncorporate NoncorporateNoncorporateFK
{
    get {
        if (NoncorporateFK >= 1 && _NoncorporateNoncorporateFK == null) { _NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT " + "[tbNoncorporate].[EntryID], [tbNoncorporate].[No], [tbNoncorporate].[CompanyName], [tbNoncorporate].[CompanyTaxNo], [tbNoncorporate].[TaxOffice], [tbNoncorporate].[Country], [tbNoncorporate].[City], [tbNoncorporate].[District], [tbNoncorporate].[Adress], [tbNoncorporate].[CompanySectorFK], [tbNoncorporate].[CompanyWebSite], [tbNoncorporate].[StatusCodeFK], [tbNoncorporate].[IsDefinitelyNotForProject], [tbNoncorporate].[SocialMediaType], [tbNoncorporate].[Linkedin_Adress], [tbNoncorporate].[Twitter_Adress], [tbNoncorporate].[Instagram_Adress], [tbNoncorporate].[Facebook_Adress], [tbNoncorporate].[Youtube_Adress], [tbNoncorporate].[Reference_1], [tbNoncorporate].[Reference_2], [tbNoncorporate].[Reference_3], [tbNoncorporate].[OfferDate], [tbNoncorporate].[DeletedOn], [tbNoncorporate].[DeletedByFK], [tbNoncorporate].[CreatedBy], [tbNoncorporate].[CreatedOn], [tbNoncorporate].[UpdatedBy], [tbNoncorporate].[UpdatedOn], [tbNoncorporate].[SysRowVersion], [tbNoncorporate].[SysRef] FROM [dbo].[tbNoncorporate] " + "WHERE [tbNoncorporate].[EntryID] = " + NoncorporateFK.ToString()).FirstOrDefault(); } return NoncorporateFK >= 1 ? _NoncorporateNoncorporateFK : null;
    }
}
#endif

#if REPEAT // built in NoncorporateAttachment.cs
private Noncorporate _NoncorporateNoncorporateFK;
#endif
/// <summary>
/// Attachment Type
/// </summary>
#if REPEAT // built in NoncorporateAttachment.cs
[ForeignKey("AttachmentType")]
[InverseProperty("NoncorporateAttachmentAttachmentTypes")]
public virtual NoncorporateAttachmentType NoncorporateAttachmentTypeAttachmentType
{
    get {
        if (AttachmentType.HasValue && _NoncorporateAttachmentTypeAttachmentType == null) { _NoncorporateAttachmentTypeAttachmentType = DTO.NoncorporateAttachmentType_X("SELECT " + "[tbNoncorporateAttachmentType].[EntryID], [tbNoncorporateAttachmentType].[AttachmentCode], [tbNoncorporateAttachmentType].[NonCorporateAttachmentTypeValue], [tbNoncorporateAttachmentType].[CreatedOn], [tbNoncorporateAttachmentType].[CreatedBy], [tbNoncorporateAttachmentType].[UpdatedOn], [tbNoncorporateAttachmentType].[UpdatedBy], [tbNoncorporateAttachmentType].[SysRowVersion], [tbNoncorporateAttachmentType].[SysRef] FROM [dbo].[tbNoncorporateAttachmentType] " + "WHERE [tbNoncorporateAttachmentType].[EntryID] = " + AttachmentType.ToString()).FirstOrDefault(); } return AttachmentType.HasValue ? _NoncorporateAttachmentTypeAttachmentType : null;
    }
}
#endif

#if REPEAT // built in NoncorporateAttachment.cs
private NoncorporateAttachmentType _NoncorporateAttachmentTypeAttachmentType;
#endif
}
}
