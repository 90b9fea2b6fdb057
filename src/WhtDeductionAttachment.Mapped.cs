using System.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  /// <summary>
  /// Maps to dbo.tbWhtDeductionAttachment. The data annotations below drive both MVC validation and
  /// the labels shown in forms.
  /// </summary>
  #if REPEAT // built in WhtDeductionAttachment.cs
  [System.ComponentModel.DataAnnotations.Schema.Table("tbWhtDeductionAttachment", Schema = "dbo")]
  #endif
  public partial class WhtDeductionAttachment
  {
    /// <summary>
    /// Static, so changing it re-points the command strings built by every method below. Only this
    /// class can read it.
    /// </summary>
    #if REPEAT // built in WhtDeductionAttachment.cs
    public static string SysDataSP { private get; set; } = "WhtDeductionAttachment";
    #endif
    [System.ComponentModel.DataAnnotations.Key]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
    [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
    public int EntryID { get; set; }
    /// <summary>
    /// Required never fails on a non-nullable int, so 0 passes validation. The code below treats
    /// any value under 1 as "no deduction".
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.ForeignKey("WhtDeductionWhtDeductionFK")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [System.ComponentModel.DataAnnotations.Display(Name = "Wht Deduction")]
    [System.ComponentModel.DataAnnotations.Required]
    public int WhtDeductionFK { get; set; }
    /// <summary>
    /// Required also rejects empty and whitespace-only names. MaxLength should match the column
    /// width.
    /// </summary>
    [System.ComponentModel.DataAnnotations.MaxLength(250)]
    [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
    [System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
    [System.ComponentModel.DataAnnotations.Required]
    public string Filename { get; set; }
    /// <summary>
    /// The regex is checked against the value's string form, so a negative size such as "-5" fails
    /// it. A null value passes.
    /// </summary>
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [System.ComponentModel.DataAnnotations.Display(Name = "File Size")]
    public int? FileSize { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(150)]
    [System.ComponentModel.DataAnnotations.Display(Name = "Mime Type")]
    public string MimeType { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(150)]
    [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
    public string Notes { get; set; }
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [System.ComponentModel.DataAnnotations.Display(Name = "Attachment Type")]
    public int? AttachmentType { get; set; }
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
    public int? CreatedBy { get; set; }
    [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
    [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
    public System.DateTime? CreatedOn { get; set; }
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
    public int? UpdatedBy { get; set; }
    [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
    [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
    public System.DateTime? UpdatedOn { get; set; }
    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
    public bool IsDeleted { get; set; }
    /// <summary>
    /// HiddenInput renders this as a hidden field, so its value comes back with the posted form.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
    [System.Web.Mvc.HiddenInput]
    public System.Int64 SysRowVersion { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(150)]
    [System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
    public string SysRef { get; set; }
    /// <summary>
    /// Not included in any of the string renderings below.
    /// </summary>
    public string Base64Data { get; set; }
    public string _ModelName
    {
      get
      {
        return "WhtDeductionAttachment";
      }
    }
    public string _TableName
    {
      get
      {
        return "tbWhtDeductionAttachment";
      }
    }
    public string _SelectSQL
    {
      get
      {
        // @0 is a positional parameter; the caller must pass EntryID as the first argument.
        return "SELECT * FROM [dbo].[tbWhtDeductionAttachment] WHERE (EntryID = @0)";
      }
    }
    public override string ToString()
    {
      // NewLine ("\r\n" on Windows) is replaced before the lone "\r", so a CRLF pair becomes one
      // <br/>. Dropping "&" runs the fields together, e.g.
      // "EntryID=7WhtDeductionFK=3Filename=a.pdf".
      return this.ToStringUrlParameters().Replace(System.Environment.NewLine, "<br/>").Replace("\r", "<br/>").Replace("&", "");
    }
    public string ToStringJson(bool withParents = true)
    {
      // Parents are included by default, and "&" inside their nested text also becomes <br/>.
      return this.ToStringUrlParameters(withParents).Replace(System.Environment.NewLine, "<br/>").Replace("\r", "<br/>").Replace("&", "<br/>").Replace("%3A", "%3a").Replace("/", "%2F");
    }
    /// <summary>
    /// Values are not URL-encoded. Most keys appear even when empty, but WhtDeductionFK and
    /// AttachmentType are left out entirely when unset. With withParents, the key's value is the
    /// parent's own rendering between "~" marks, which loads the parent. For example, EntryID 7, FK
    /// 3, Filename "a.pdf", IsDeleted false and SysRowVersion 0 give
    /// "&amp;EntryID=7&amp;WhtDeductionFK=3&amp;Filename=a.pdf&amp;FileSize=MimeType=Notes=CreatedBy=CreatedOn=UpdatedBy=UpdatedOn=IsDeleted=False&amp;SysRowVersion=0&amp;SysRef=".
    /// Dates use the current culture.
    /// </summary>
    #if REPEAT // built in WhtDeductionAttachment.cs
    public string ToStringUrlParameters(bool withParents = false)
    {
      return string.Concat("&EntryID=", this.EntryID < 1 ? "" : this.EntryID.ToString() + "&", this.WhtDeductionFK < 1 ? "" : withParents ? "WhtDeductionFK=~" + this.WhtDeductionWhtDeductionFK.ToStringUrlParameters(withParents) + "~&" : "WhtDeductionFK=" + this.WhtDeductionFK.ToString() + "&", "Filename=", string.IsNullOrEmpty(this.Filename) ? "" : "" + this.Filename + "&", "FileSize=", !this.FileSize.HasValue ? "" : "" + this.FileSize.ToString() + "&", "MimeType=", string.IsNullOrEmpty(this.MimeType) ? "" : "" + this.MimeType + "&", "Notes=", string.IsNullOrEmpty(this.Notes) ? "" : "" + this.Notes + "&", !this.AttachmentType.HasValue ? "" : withParents ? "AttachmentType=~" + this.WhtDeductionAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "~&" : "AttachmentType=" + this.AttachmentType.ToString() + "&", "CreatedBy=", !this.CreatedBy.HasValue ? "" : "" + this.CreatedBy.ToString() + "&", "CreatedOn=", !this.CreatedOn.HasValue ? "" : "" + this.CreatedOn.ToString() + "&", "UpdatedBy=", !this.UpdatedBy.HasValue ? "" : "" + this.UpdatedBy.ToString() + "&", "UpdatedOn=", !this.UpdatedOn.HasValue ? "" : "" + this.UpdatedOn.ToString() + "&", "IsDeleted=", this.IsDeleted.ToString(), "&SysRowVersion=", this.SysRowVersion, "&", "SysRef=", string.IsNullOrEmpty(this.SysRef) ? "" : "" + this.SysRef + "&", "");
    }
    #endif
    public string ToStringUrl()
    {
      // The result has no "&" left between fields.
      return this.ToStringUrlParameters().Replace("&", "").Replace("&", "");
    }
    private WhtDeduction _whtDeduction;
    [System.ComponentModel.DataAnnotations.Schema.ForeignKey("WhtDeductionFK")]
    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WhtDeductionAttachmentWhtDeductionFKs")]
    public virtual WhtDeduction WhtDeductionWhtDeductionFK
    {
      get
      {
        // No lookup runs for an FK under 1. After the first load, the cached parent is kept even
        // if WhtDeductionFK changes.
        if (WhtDeductionFK >= 1)
          return _whtDeduction ?? (_whtDeduction = DTO.WhtDeduction_X("SELECT * FROM tbWhtDeduction WHERE EntryID = " + this.WhtDeductionFK.ToString()).FirstOrDefault());
        return null;
      }
    }
    private WhtDeductionAttachmentType _attachmentType;
    [System.ComponentModel.DataAnnotations.Schema.ForeignKey("AttachmentType")]
    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WhtDeductionAttachmentAttachmentTypes")]
    public virtual WhtDeductionAttachmentType WhtDeductionAttachmentTypeAttachmentType
    {
      get
      {
        // Only null skips the lookup; 0 or a negative id still queries.
        if (AttachmentType.HasValue)
          return _attachmentType ?? (_attachmentType = DTO.WhtDeductionAttachmentType_X("SELECT * FROM tbWhtDeductionAttachmentType WHERE EntryID = " + this.AttachmentType.ToString()).FirstOrDefault());
        return null;
      }
    }
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      // Fields are joined by "||", and "||||" leaves an empty field between search and paging. For
      // example: "WhtDeductionAttachmentWORKFLOW||12||abc||…||||1||25". InvariantCulture keeps the
      // numbers free of group separators.
      return WhtDeductionAttachment.SysDataSP + "WORKFLOW||" + Utils.GetSessionValue(Sessions.UserEntryID, "_UserEntryID") + "||" + Utils.GetSessionValue(Sessions.SessionID, "_SessionID") + "||" + Utils.valNull(search) + "||||" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "||" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowFirst(int id, string search = "")
    {
      // RF, RL, RP and RN share one layout and differ only in the suffix; id is the row to move
      // from.
      return WhtDeductionAttachment.SysDataSP + "RF||" + Utils.GetSessionValue(Sessions.UserEntryID, "_UserEntryID") + "||" + Utils.GetSessionValue(Sessions.SessionID, "_SessionID") + "||" + Utils.valNull(search) + "||||" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowLast(int id, string search = "")
    {
      return WhtDeductionAttachment.SysDataSP + "RL||" + Utils.GetSessionValue(Sessions.UserEntryID, "_UserEntryID") + "||" + Utils.GetSessionValue(Sessions.SessionID, "_SessionID") + "||" + Utils.valNull(search) + "||||" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowPrevious(int id, string search = "")
    {
      return WhtDeductionAttachment.SysDataSP + "RP||" + Utils.GetSessionValue(Sessions.UserEntryID, "_UserEntryID") + "||" + Utils.GetSessionValue(Sessions.SessionID, "_SessionID") + "||" + Utils.valNull(search) + "||||" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowNext(int id, string search = "")
    {
      return WhtDeductionAttachment.SysDataSP + "RN||" + Utils.GetSessionValue(Sessions.UserEntryID, "_UserEntryID") + "||" + Utils.GetSessionValue(Sessions.SessionID, "_SessionID") + "||" + Utils.valNull(search) + "||||" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
  }
}
