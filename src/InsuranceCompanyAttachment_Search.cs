/*
 * Holds range criteria for searching attachments: each field has a _1 start and a _2 end value.
 * GenericCompare requires each numeric end value to be greater than or equal to its start. Search
 * turns the criteria that are set into an EXECUTE statement for the procedure in SysDataSP. The
 * Bind attribute stops model binding from filling SysDataSP from request data, so it keeps its
 * default unless code sets it.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public class InsuranceCompanyAttachment_Search
  {
    [Display(Name = "EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1 { get; set; }

    [Display(Name = "InsuranceCompanyFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? InsuranceCompanyFK_1 { get; set; }

    [Display(Name = "Filename")]
    [MaxLength(250)]
    public string Filename_1 { get; set; }

    [Display(Name = "FileSize")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? FileSize_1 { get; set; }

    [Display(Name = "MimeType")]
    [MaxLength(150)]
    public string MimeType_1 { get; set; }

    [Display(Name = "Notes")]
    [MaxLength(150)]
    public string Notes_1 { get; set; }

    [Display(Name = "AttachmentType")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? AttachmentType_1 { get; set; }

    /// <summary>
    /// Example: EntryID_1 of 10 with EntryID_2 of 5 fails validation with the end-value message.
    /// </summary>
    [Display(Name = "EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public int? EntryID_2 { get; set; }

    [Display(Name = "InsuranceCompanyFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "InsuranceCompanyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public int? InsuranceCompanyFK_2 { get; set; }

    [Display(Name = "Filename")]
    [MaxLength(250)]
    public string Filename_2 { get; set; }

    [Display(Name = "FileSize")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public int? FileSize_2 { get; set; }

    [Display(Name = "MimeType")]
    [MaxLength(150)]
    public string MimeType_2 { get; set; }

    [Display(Name = "Notes")]
    [MaxLength(150)]
    public string Notes_2 { get; set; }

    [Display(Name = "AttachmentType")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public int? AttachmentType_2 { get; set; }

    /// <summary>
    /// The getter is private, so only Search reads this value; the form never posts it.
    /// </summary>
    public string SysDataSP { private get; set; } = "z_System_Data";

    public string Search()
    {
      // Numeric criteria are appended only when HasValue, and text criteria whenever they are not
      // null, so an empty string is still sent. Numbers go through valNull with true, text without
      // it. With only EntryID_1 = 3 set, the result ends with ", @EntryID_1=" followed by
      // valNull("3", true), right after the quoted authentication token. With nothing set, only
      // @fn, @UserID and @AuthenticationToken are sent.
      return "EXECUTE [dbo]." + SysDataSP + " @fn='Search_InsuranceCompanyAttachment'" +
        ", @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
        ", @AuthenticationToken='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + "'" +
        (this.EntryID_1.HasValue ? ", @EntryID_1=" + MyCode.Utils.valNull(this.EntryID_1.ToString(), true) : "") +
        (this.EntryID_2.HasValue ? ", @EntryID_2=" + MyCode.Utils.valNull(this.EntryID_2.ToString(), true) : "") +
        (this.InsuranceCompanyFK_1.HasValue ? ", @InsuranceCompanyFK_1=" + MyCode.Utils.valNull(this.InsuranceCompanyFK_1.ToString(), true) : "") +
        (this.InsuranceCompanyFK_2.HasValue ? ", @InsuranceCompanyFK_2=" + MyCode.Utils.valNull(this.InsuranceCompanyFK_2.ToString(), true) : "") +
        (this.Filename_1 != null ? ", @Filename_1=" + MyCode.Utils.valNull(this.Filename_1) : "") +
        (this.FileSize_1.HasValue ? ", @FileSize_1=" + MyCode.Utils.valNull(this.FileSize_1.ToString(), true) : "") +
        (this.FileSize_2.HasValue ? ", @FileSize_2=" + MyCode.Utils.valNull(this.FileSize_2.ToString(), true) : "") +
        (this.MimeType_1 != null ? ", @MimeType_1=" + MyCode.Utils.valNull(this.MimeType_1) : "") +
        (this.Notes_1 != null ? ", @Notes_1=" + MyCode.Utils.valNull(this.Notes_1) : "") +
        (this.AttachmentType_1.HasValue ? ", @AttachmentType_1=" + MyCode.Utils.valNull(this.AttachmentType_1.ToString(), true) : "") +
        (this.AttachmentType_2.HasValue ? ", @AttachmentType_2=" + MyCode.Utils.valNull(this.AttachmentType_2.ToString(), true) : "");
    }

  }
}
