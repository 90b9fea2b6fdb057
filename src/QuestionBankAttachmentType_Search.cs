/*
 * Builds a stored-procedure call text from two session values plus one column condition for each
 * non-null filter property.
 */
namespace ErpWeb.Services.Models
{
  using static ErpWeb.Services.MyCode.Utils;
  using ErpWeb.Services.MyCode;

  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class QuestionBankAttachmentType_Search
  {
    public QuestionBankAttachmentType_Search()
    {
    }
    /// <summary>
    /// Bind excludes this from MVC model binding and the getter is private, so only code can set
    /// the procedure name.
    /// </summary>
    public string SysDataSP { private get; set; } = "dbo.sp_QuestionBankAttachmentType_Data";
    /// <summary>
    /// For example, with only EntryID_1 set, just the [EntryID] &gt;= condition is appended; null
    /// filters add nothing.
    /// </summary>
    public string Search() => $"call {SysDataSP}('1=1','','{GetSessionValue(Sessions.UserEntryID, "-1")}','{GetSessionValue(Sessions.SessionID, "-1")}" +
      ((EntryID_1 != null) ? $",'[EntryID] >= " + valNull(EntryID_1.ToString(), true) : "") +
      ((EntryID_2 != null) ? $",'[EntryID] <= " + valNull(EntryID_2.ToString(), true) : "") +
      ((QuestionBankAttachmentTypeName_1 != null) ? $",'[QuestionBankAttachmentTypeName] like {valNull(QuestionBankAttachmentTypeName_1, false)}" : "") +
      ((IsRequired_1 != null) ? $",'[IsRequired] = " + valNull(IsRequired_1.ToString(), true) : "");
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public int? EntryID_1 { get; set; }
      /// <summary>
      /// Upper bound for [EntryID], paired with EntryID_1 as the lower bound.
      /// </summary>
      public int? EntryID_2 { get; set; }
      public bool? IsRequired_1 { get; set; }
      public string QuestionBankAttachmentTypeName_1 { get; set; }
  }
}
