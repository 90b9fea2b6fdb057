/*
 * Maps one dbo.tbFeedbackItem row as an MVC model, with validation and display attributes on each
 * column. ToStringUrlParameters flattens an item into text, and the other string forms are built
 * from it. The static SysDataSP prefix is shared by every instance and by all five command
 * builders, so assigning it changes every command built afterwards. ALL pages through matches for
 * a search term, while RowFirst, RowLast, RowPrevious and RowNext each pass the current id in one
 * named parameter.
 */
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
  [Table("tbFeedbackItem", Schema = "dbo")]
  public partial class FeedbackItem
  {
    private int _EntryID;
    private string _FeedbackItemName;
    private int? _CreatedBy;
    private DateTime? _CreatedOn;
    private int? _UpdatedBy;
    private DateTime? _UpdatedOn;
    private bool _IsDeleted;
    private long _SysRowVersion;
    private static string _SysDataSP = "tbFeedbackItem_Select @mode=1,";

    [Key]
    [Display(Name = "Id")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int EntryID { get => _EntryID; set => _EntryID = value; }
    [Display(Name = "Feedback Item Name")]
    [Required()]
    [MaxLength(250)]
    [DataType(DataType.MultilineText)]
    public string FeedbackItemName { get => _FeedbackItemName; set => _FeedbackItemName = value; }
    [Display(Name = "Created By")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CreatedBy { get => _CreatedBy; set => _CreatedBy = value; }
    [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
    [DataType(DataType.Date)]
    [Display(Name = "Created On")]
    public DateTime? CreatedOn { get => _CreatedOn; set => _CreatedOn = value; }
    [Display(Name = "Updated By")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? UpdatedBy { get => _UpdatedBy; set => _UpdatedBy = value; }
    [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
    [DataType(DataType.Date)]
    [Display(Name = "Updated On")]
    public DateTime? UpdatedOn { get => _UpdatedOn; set => _UpdatedOn = value; }
    [Display(Name = "Deleted?")]
    [Required()]
    public bool IsDeleted { get => _IsDeleted; set => _IsDeleted = value; }
    [HiddenInput()]
    [Display(Name = "Sys Row Version")]
    public long SysRowVersion { get => _SysRowVersion; set => _SysRowVersion = value; }

    public string _ModelName { get { return "FeedbackItem"; } }
    public string _TableName { get { return "tbFeedbackItem"; } }
    public string _SelectSQL { get { return "EXEC tbFeedbackItem_Select @mode=1"; } }


    /// <summary>
    /// Removes question marks and plus signs and turns each ampersand into &amp;amp;, so the
    /// leading "&amp;EntryID=" and trailing "&amp;Action=Reset" become "&amp;amp;EntryID=" and
    /// "&amp;amp;Action=Reset".
    /// </summary>
    public override string ToString() { return ToStringUrlParameters().Replace("?", "").Replace("&", "&amp;").Replace("+", ""); }
    public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "&amp;").Replace("&", ", ").Replace("=", ": ").Replace("'", "&#39;"); }
    /// <summary>
    /// withParents is never read here. An EntryID below 1 and null audit fields are left out, and
    /// an empty name prints as null; for EntryID 7, name Noise, no audit values, IsDeleted false
    /// and SysRowVersion 3 the result is "&amp;EntryID=7, FeedbackItemName=Noise, IsDeleted=False,
    /// SysRowVersion=3&amp;Action=Reset". Dates use the current culture's default format.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
      return "" + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + ", ") +
        "FeedbackItemName=" + (string.IsNullOrEmpty(FeedbackItemName) ? "null" : FeedbackItemName + "") +
        (CreatedBy == null ? "" : ", CreatedBy=" + CreatedBy.ToString() + "") +
        (CreatedOn == null ? "" : ", CreatedOn=" + CreatedOn.ToString() + "") +
        (UpdatedBy == null ? "" : ", UpdatedBy=" + UpdatedBy.ToString() + "") +
        (UpdatedOn == null ? "" : ", UpdatedOn=" + UpdatedOn.ToString() + "") +
        ", IsDeleted=" + IsDeleted.ToString() +
        ", SysRowVersion=" + SysRowVersion.ToString() +
        "&Action=Reset";
    }
    /// <summary>
    /// Drops the "&amp;Action=Reset" suffix along with question marks and plus signs, and keeps the
    /// leading "&amp;EntryID=" when EntryID is set.
    /// </summary>
    public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&Action=Reset", "").Replace("+", ""); }
    public virtual async Task<ICollection<VisitorFeedbackDetails>> VisitorFeedbackDetailsFeedbackItemFKs(string sqlFilter = "")
    {
      List<VisitorFeedbackDetails> retValue = new List<VisitorFeedbackDetails>();
      return retValue;
    }
    /// <summary>
    /// Callers may replace the static prefix through the public setter, but only this class can
    /// read it.
    /// </summary>
    public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      return SysDataSP +
        " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
        ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
        ", @Search=" + Utils.valNull(search) +
        ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
        ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowFirst(int id, string search = "") {
      return SysDataSP +
        " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
        ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
        ", @Search=" + Utils.valNull(search) +
        ", @First=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowLast(int id, string search = "") {
      return SysDataSP +
        " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
        ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
        ", @Search=" + Utils.valNull(search) +
        ", @Last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowPrevious(int id, string search = "") {
      return SysDataSP +
        " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
        ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
        ", @Search=" + Utils.valNull(search) +
        ", @Previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowNext(int id, string search = "") {
      return SysDataSP +
        " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
        ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
        ", @Search=" + Utils.valNull(search) +
        ", @Next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

  }
}
