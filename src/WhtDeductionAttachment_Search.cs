using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  /// <summary>
  /// Search form model: each _1/_2 pair is the start and end of a range for the same column.
  /// </summary>
  public partial class WhtDeductionAttachment_Search
  {
    /// <summary>
    /// Per instance here, unlike the static prefix on WhtDeductionAttachment, so changing it
    /// affects only this search.
    /// </summary>
    #if REPEAT // built in WhtDeductionAttachment.cs
    public string SysDataSP { private get; set; } = "WhtDeductionAttachment";
    #endif
    /// <summary>
    /// A negative number fails the digits-only regex once converted to text. Leaving the field
    /// empty passes.
    /// </summary>
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
    public int? EntryID_1 { get; set; }
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [System.ComponentModel.DataAnnotations.Display(Name = "WhtDeductionFK")]
    public int? WhtDeductionFK_1 { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(250)]
    [System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
    public string Filename_1 { get; set; }
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [System.ComponentModel.DataAnnotations.Display(Name = "FileSize")]
    public int? FileSize_1 { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(150)]
    [System.ComponentModel.DataAnnotations.Display(Name = "MimeType")]
    public string MimeType_1 { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(150)]
    [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
    public string Notes_1 { get; set; }
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [System.ComponentModel.DataAnnotations.Display(Name = "AttachmentType")]
    public int? AttachmentType_1 { get; set; }
    /// <summary>
    /// Checked only when both ends are entered; the end must be at least the start.
    /// AttachmentType_2 and the other _2 fields follow the same rule.
    /// </summary>
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
    [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? EntryID_2 { get; set; }
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [System.ComponentModel.DataAnnotations.Display(Name = "WhtDeductionFK")]
    [GenericCompare(CompareToPropertyName = "WhtDeductionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? WhtDeductionFK_2 { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(250)]
    [System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
    public string Filename_2 { get; set; }
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [System.ComponentModel.DataAnnotations.Display(Name = "FileSize")]
    public int? FileSize_2 { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(150)]
    [System.ComponentModel.DataAnnotations.Display(Name = "MimeType")]
    public string MimeType_2 { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(150)]
    [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
    public string Notes_2 { get; set; }
    [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [System.ComponentModel.DataAnnotations.Display(Name = "AttachmentType")]
    public int? AttachmentType_2 { get; set; }
    #if REPEAT // built in WhtDeductionAttachment.cs
    public string Search()
    {
      // Criteria are appended straight after the session ID in a fixed order: EntryID,
      // WhtDeductionFK, Filename, FileSize, MimeType, Notes, AttachmentType. This method adds no
      // "||" between them. Unset numbers add nothing. Strings are skipped only when null, so an
      // empty string still goes through Utils.valNull.
      return this.SysDataSP + "WORKFLOW||" + Utils.GetSessionValue(Sessions.UserEntryID, "_UserEntryID") + "||" + Utils.GetSessionValue(Sessions.SessionID, "_SessionID") + (!this.EntryID_1.HasValue ? "" : Utils.valNull(this.EntryID_1.ToString(), true)) + (!this.EntryID_2.HasValue ? "" : Utils.valNull(this.EntryID_2.ToString(), true)) + (!this.WhtDeductionFK_1.HasValue ? "" : Utils.valNull(this.WhtDeductionFK_1.ToString(), true)) + (!this.WhtDeductionFK_2.HasValue ? "" : Utils.valNull(this.WhtDeductionFK_2.ToString(), true)) + (this.Filename_1 == null ? "" : Utils.valNull(this.Filename_1)) + (!this.FileSize_1.HasValue ? "" : Utils.valNull(this.FileSize_1.ToString(), true)) + (!this.FileSize_2.HasValue ? "" : Utils.valNull(this.FileSize_2.ToString(), true)) + (this.MimeType_1 == null ? "" : Utils.valNull(this.MimeType_1)) + (this.Notes_1 == null ? "" : Utils.valNull(this.Notes_1)) + (!this.AttachmentType_1.HasValue ? "" : Utils.valNull(this.AttachmentType_1.ToString(), true)) + (!this.AttachmentType_2.HasValue ? "" : Utils.valNull(this.AttachmentType_2.ToString(), true));
    }
    #endif
  }
}
