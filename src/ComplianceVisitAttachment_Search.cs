/*
 * Collects search filters for compliance visit attachments, including visit key, file name, size,
 * MIME type, notes and attachment type, from a bound request and checks them with data
 * annotations. Search turns the filters into one SQL exec command string for the procedure held in
 * SysDataSP. It always adds the session user and session ID, then appends a named parameter only
 * for each filter that has a value. Nullable ints and strings both stay null when left empty, so
 * unset filters add nothing to the call.
 */
using ErpWeb.Services.Models;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{  
  /// <summary>
  /// SysDataSP is left out of MVC binding, so a posted value cannot replace the procedure name.
  /// </summary>
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public class ComplianceVisitAttachment_Search
  {
    /// <summary>
    /// The pattern allows digits only, so a negative number fails validation even though the
    /// property type would accept it.
    /// </summary>
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "EntryID")]
    public int? EntryID_1 { get; set; }

    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "ComplianceVisitFK")]
    public int? ComplianceVisitFK_1 { get; set; }

    [MaxLength(250)]
    [Display(Name = "Filename")]
    public string Filename_1 { get; set; }

    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "FileSize")]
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
    /// Upper bound of the EntryID range; the attribute compares it with EntryID_1 and rejects a
    /// smaller value, with the message shown.
    /// </summary>
    [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [Display(Name = "EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_2 { get; set; }

    /// <summary>
    /// Upper bound for the visit key range, validated against ComplianceVisitFK_1 in the same way.
    /// </summary>
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "ComplianceVisitFK")]
    [GenericCompare(CompareToPropertyName = "ComplianceVisitFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? ComplianceVisitFK_2 { get; set; }

    [Display(Name = "Filename")]
    [MaxLength(250)]
    public string Filename_2 { get; set; }

    /// <summary>
    /// Upper bound for file size, which must not be below FileSize_1 when both are given.
    /// </summary>
    [Display(Name = "FileSize")]
    [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? FileSize_2 { get; set; }

    [Display(Name = "MimeType")]
    [MaxLength(150)]
    public string MimeType_2 { get; set; }

    [MaxLength(150)]
    [Display(Name = "Notes")]
    public string Notes_2 { get; set; }

    /// <summary>
    /// Upper bound for attachment type, compared with AttachmentType_1 by the same rule.
    /// </summary>
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "AttachmentType")]
    [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? AttachmentType_2 { get; set; }

    
    // F: Search
    private string _SysDataSP = "sysComplianceVisitAttachment";
    /// <summary>
    /// The getter is private, so only Search reads the procedure name, while callers may still
    /// assign a different one.
    /// </summary>
    public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
    public string Search()
    {
      // The positional '1' comes before the named parameters because T-SQL does not allow an
      // unnamed argument after a named one. Numeric filters are sent with isNumeric:true, and
      // string filters without it. Example: with FileSize_1 = 100 and MimeType_1 = "text/plain",
      // the string ends with ",@incFileSize=" plus valNull("100", isNumeric:true), then
      // ",@incMimeType=" plus valNull("text/plain").
      return "exec " + SysDataSP + " '1'"
              + ",@MyUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
              + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
              +( EntryID_1.HasValue ?
                ",@incEntryID="                                   + MyCode.Utils.valNull(EntryID_1.ToString(), isNumeric:true):"")
              +( EntryID_2.HasValue ?
                ",@incEntryID_2="                                   + MyCode.Utils.valNull(EntryID_2.ToString(), isNumeric:true):"")
              +( ComplianceVisitFK_1.HasValue ?
                ",@incComplianceVisitFK="                                   + MyCode.Utils.valNull(ComplianceVisitFK_1.ToString(), isNumeric:true):"")
              +( ComplianceVisitFK_2.HasValue ?
                ",@incComplianceVisitFK_2="                                   + MyCode.Utils.valNull(ComplianceVisitFK_2.ToString(), isNumeric:true):"")
              +( Filename_1 != null ?
                ",@incFilename="                                   + MyCode.Utils.valNull(Filename_1):"")
              +( FileSize_1.HasValue ?
                ",@incFileSize="                                   + MyCode.Utils.valNull(FileSize_1.ToString(), isNumeric:true):"")
              +( FileSize_2.HasValue ?
                ",@incFileSize_2="                                   + MyCode.Utils.valNull(FileSize_2.ToString(), isNumeric:true):"")
              +( MimeType_1 != null ?
                ",@incMimeType="                                   + MyCode.Utils.valNull(MimeType_1):"")
              +( Notes_1 != null ?
                ",@incNotes="                                   + MyCode.Utils.valNull(Notes_1):"")
              +( AttachmentType_1.HasValue ?
                ",@incAttachmentType="                                   + MyCode.Utils.valNull(AttachmentType_1.ToString(), isNumeric:true):"")
              + (AttachmentType_2.HasValue ?
                ",@incAttachmentType_2="                                   + MyCode.Utils.valNull(AttachmentType_2.ToString(), isNumeric:true):"");
    }
  }
}
