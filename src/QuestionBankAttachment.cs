/*
 * Represents one row of tbQuestionBankAttachment. It renders the row's fields as brace-and-quote
 * text, and it lazily loads the parent QuestionBank and attachment type rows through DTO queries
 * keyed on the foreign key columns. It also builds call strings for the row's data procedure.
 * ToStringUrlParameters is the base that ToString, ToStringJson and ToStringUrl post-process by
 * plain character replacement. Loaded parents are cached in private fields, so a later change to a
 * foreign key does not reload them.
 */
namespace ErpWeb.Services.Models
{
  using System.Linq;
  using ErpWeb.Services.MyCode;
  using System;
  using System.ComponentModel.DataAnnotations.Schema;
  using static ErpWeb.Services.MyCode.Utils;

  [Table("tbQuestionBankAttachment", Schema = "dbo")]
  public partial class QuestionBankAttachment
  {
    /// <summary>
    /// Filled on the first successful read of QuestionBankQuestionBankFK, and nothing shown ever
    /// clears it.
    /// </summary>
    private QuestionBank _QuestionBankQuestionBankFK;
    private QuestionBankAttachmentType _QuestionBankAttachmentTypeAttachmentType;
    public QuestionBankAttachment()
    {
    }
    public string _ModelName
    {
      get
      {
        return "QuestionBankAttachment";
      }
    }
    public string _TableName
    {
      get
      {
        return "tbQuestionBankAttachment";
      }
    }
    public string _SelectSQL
    {
      get
      {
        return "SELECT EntryID, QuestionBankFK, Filename, FileSize, MimeType, Notes, AttachmentType, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM tbQuestionBankAttachment";
      }
    }
    /// <summary>
    /// Turns double quotes into single quotes and drops braces, so {"EntryID":5, becomes
    /// 'EntryID':5,.
    /// </summary>
    public override string ToString() =>
      ToStringUrlParameters().Replace(@"""", "'").Replace(@"};", "").Replace("{", "");
    public string ToStringJson(bool withParents = true) =>
    ToStringUrlParameters(withParents).Replace(@"""", "'").Replace(@"};", "").Replace("{", "").Replace(@"\", "/").Replace("/^/", " '^");
    /// <summary>
    /// Opens with "{" but adds no closing brace, and ends with "LastEntryId":null. A field is
    /// skipped when it is null or empty, and EntryID and QuestionBankFK are skipped when below 1,
    /// while IsDeleted and SysRowVersion are always written. With withParents, each foreign key is
    /// replaced by the parent's nested text, which triggers the lazy loads. Example: EntryID 5,
    /// QuestionBankFK 0, Filename a.pdf, IsDeleted false and SysRowVersion 3 give
    /// {"EntryID":5,"Filename":"a.pdf","IsDeleted":false,"SysRowVersion":3,"LastEntryId":null.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false) =>
      "{" + (EntryID < 1 ? "" : @"""EntryID"":" + EntryID.ToString() + ",") +
      ((QuestionBankFK >= 1) ? ((withParents) ? @"""QuestionBankFK"":{""QuestionBank"":" + QuestionBankQuestionBankFK.ToStringUrlParameters(withParents) + "}," : @"""QuestionBankFK"":" + QuestionBankFK.ToString() + ",") : "") +
      (string.IsNullOrEmpty(Filename) ? "" : @"""Filename"":""" + Filename + @""",") +
      (!FileSize.HasValue ? "" : @"""FileSize"":" + FileSize.ToString() + ",") +
      (string.IsNullOrEmpty(MimeType) ? "" : @"""MimeType"":""" + MimeType + @""",") +
      (string.IsNullOrEmpty(Notes) ? "" : @"""Notes"":""" + Notes + @""",") +
      (!AttachmentType.HasValue ? "" : ((withParents) ? @"""AttachmentType"":{""QuestionBankAttachmentType"":" + QuestionBankAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}," : @"""AttachmentType"":" + AttachmentType.ToString() + ",")) +
      (!CreatedBy.HasValue ? "" : @"""CreatedBy"":" + CreatedBy.ToString() + ",") +
      (!CreatedOn.HasValue ? "" : @"""CreatedOn"":""" + CreatedOn.ToString() + @""",") +
      (!UpdatedBy.HasValue ? "" : @"""UpdatedBy"":" + UpdatedBy.ToString() + ",") +
      (!UpdatedOn.HasValue ? "" : @"""UpdatedOn"":""" + UpdatedOn.ToString() + @""",") +
      @"""IsDeleted"":" + IsDeleted.ToString().ToLower() + @"," +
      @"""SysRowVersion"":" + SysRowVersion.ToString() + @"," +
      (string.IsNullOrEmpty(SysRef) ? "" : @"""SysRef"":""" + SysRef + @""",") + @"""LastEntryId"":null";
    /// <summary>
    /// Removing the brace, the LastEntryId tail and then every quote turns the example into
    /// EntryID:5,Filename:a.pdf,IsDeleted:false,SysRowVersion:3, with a trailing comma.
    /// </summary>
    public string ToStringUrl() =>
      ToStringUrlParameters().Replace(@"{", "").Replace("LastEntryId\":null", "").Replace(@"""", "");
    [InverseProperty("QuestionBankAttachmentQuestionBankFKs")]
    [ForeignKey("QuestionBankFK")]
    public virtual QuestionBank QuestionBankQuestionBankFK
    {
      get
      {
        // A key below 1 means no parent, so null comes back without a query.
        if (QuestionBankFK >= 1)
        {
          // The cached row is returned when present. Otherwise the first matching row is stored,
          // and a null result is not cached, so the next read queries again.
          return _QuestionBankQuestionBankFK ?? (_QuestionBankQuestionBankFK = DTO.QuestionBank_X("SELECT * FROM tbQuestionBank WHERE [EntryID]=" + QuestionBankFK.ToString()).FirstOrDefault());
        }
        return null;
      }
    }
    [ForeignKey("AttachmentType")]
    [InverseProperty("QuestionBankAttachmentAttachmentTypes")]
    public virtual QuestionBankAttachmentType QuestionBankAttachmentTypeAttachmentType
    {
      get
      {
        // A null AttachmentType means no type row, so no query runs.
        if (AttachmentType.HasValue)
        {
          return _QuestionBankAttachmentTypeAttachmentType ?? (_QuestionBankAttachmentTypeAttachmentType = DTO.QuestionBankAttachmentType_X("SELECT * FROM tbQuestionBankAttachmentType WHERE [EntryID]=" + AttachmentType.ToString()).FirstOrDefault());
        }
        return null;
      }
    }
    /// <summary>
    /// The setter is public and the getter private, and the property is static, so setting it
    /// redirects every call builder below for all instances.
    /// </summary>
    public static string SysDataSP { private get; set; } = "dbo.sp_QuestionBankAttachment_Data";
    /// <summary>
    /// The call string holds a '1=1' filter, the session user and session ids, the search, the
    /// 'lookup' mode, and then the page number and size. These are formatted with the invariant
    /// culture so digits never follow the local format.
    /// </summary>
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => $"call {SysDataSP}('1=1','','{GetSessionValue(Sessions.UserEntryID, "-1")}','{ GetSessionValue(Sessions.SessionID, "-1")}',{valNull(search)},'lookup','{pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}','{pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    /// <summary>
    /// RowFirst, RowLast, RowPrevious and RowNext differ only in the mode text, and each passes the
    /// id where ALL passes the page number.
    /// </summary>
    public static string RowFirst(int id, string search = "") => $"call {SysDataSP}('1=1','','{GetSessionValue(Sessions.UserEntryID, "-1")}','{GetSessionValue(Sessions.SessionID, "-1")}',{valNull(search)},'lkuprowfirst','{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    public static string RowLast(int id, string search = "") => $"call {SysDataSP}('1=1','','{GetSessionValue(Sessions.UserEntryID, "-1")}','{GetSessionValue(Sessions.SessionID, "-1")}',{valNull(search)},'lkuprowlast','{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    public static string RowPrevious(int id, string search = "") => $"call {SysDataSP}('1=1','','{GetSessionValue(Sessions.UserEntryID, "-1")}','{GetSessionValue(Sessions.SessionID, "-1")}',{valNull(search)},'lkuprowprevious','{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    public static string RowNext(int id, string search = "") => $"call {SysDataSP}('1=1','','{GetSessionValue(Sessions.UserEntryID, "-1")}','{GetSessionValue(Sessions.SessionID, "-1")}',{valNull(search)},'lkuprownext','{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public int? AttachmentType { get; set; }
      public int? CreatedBy { get; set; }
      public DateTime? CreatedOn { get; set; }
      public int EntryID { get; set; }
      public int? FileSize { get; set; }
      public string Filename { get; set; }
      public bool IsDeleted { get; set; }
      public string MimeType { get; set; }
      public string Notes { get; set; }
      /// <summary>
      /// This key is not nullable, so 0 stands for no parent in the checks above.
      /// </summary>
      public int QuestionBankFK { get; set; }
      public string SysRef { get; set; }
      /// <summary>
      /// Always written by ToStringUrlParameters, even when it is 0.
      /// </summary>
      public long SysRowVersion { get; set; }
      public int? UpdatedBy { get; set; }
      public DateTime? UpdatedOn { get; set; }
  }
}
