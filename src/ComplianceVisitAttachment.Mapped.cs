using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
  // A: Table/Class Name
  [Table("tbComplianceVisitAttachment", Schema="dbo")]
  public   partial class ComplianceVisitAttachment
  {
    [Display(Name = "Id")]
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [RegularExpression(@"^\d+$",ErrorMessage ="Please enter only numbers")]
    public int EntryID { get; set; }

    #if REPEAT // built in ComplianceVisitAttachment.cs
    [Display(Name = "Compliance Visit FK")]
    [Required]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter a number ")]
    public int ComplianceVisitFK { get; set; }
    #endif

    [Display(Name = "Compliance Visit Attachment Type FK")]
    [Required]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter a number ")]
    public int ComplianceVisitAttachmentTypeFK { get; set; }

    #if REPEAT // built in ComplianceVisitAttachment.cs
    [Display(Name = "Filename")]
    [Required]
    [MaxLength(250)]
    public string Filename { get; set; }
    #endif

    [Display(Name = "File Size")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public Nullable<int> FileSize { get; set; }

    [Display(Name = "Mime type")]
    [Required]
    [MaxLength(150)]
    public string MimeType { get; set; }

    [Display(Name = "Notes")]
    [Required]
    [MaxLength(150)]
    public string Notes { get; set; }

    [Display(Name = "Attachment")]
    [Required]
    [ForeignKey("ComplianceVisitFK")]
    public ComplianceVisit ComplianceVisits_ComplianceVisitAttachments { get; set; }

    [Display(Name = "Attachment")]
    [Required]
    [ForeignKey("ComplianceVisitAttachmentTypeFK")]
    public virtual ComplianceVisitAttachmentType ComplianceVisitAttachmentTypes_ComplianceVisitAttachments { get; set; }

    #region Child Navigation e.g. public virtual List<ChildClass> ChildModels { get; set; }

    #endregion Child Navigation

  }
}
