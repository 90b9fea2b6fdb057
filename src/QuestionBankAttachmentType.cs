namespace ErpWeb.Services.Models
{
  using ErpWeb.Services.MyCode;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations.Schema;
  using System.Threading.Tasks;
  using static ErpWeb.Services.MyCode.Utils;

  #if REPEAT // built in QuestionBankAttachmentType.Mapped.cs
  [Table("tbQuestionBankAttachmentType", Schema = "dbo")]
  #endif
  public partial class QuestionBankAttachmentType
  {
    public QuestionBankAttachmentType()
    {
    }
    public string _ModelName
    {
      get
      {
        return "QuestionBankAttachmentType";
      }
    }
    public string _TableName
    {
      get
      {
        return "tbQuestionBankAttachmentType";
      }
    }
    public string _SelectSQL
    {
      get
      {
        return "SELECT EntryID, QuestionBankAttachmentTypeName, IsRequired, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion FROM" +
        " tbQuestionBankAttachmentType";
      }
    }
    #if REPEAT // built in QuestionBankAttachmentType.Mapped.cs
    public override string ToString() =>
      ToStringUrlParameters().Replace(@"""", "'").Replace(@"};", "").Replace("{", "");
    public string ToStringJson(bool withParents = true) =>
    ToStringUrlParameters(withParents).Replace(@"""", "'").Replace(@"};", "").Replace("{", "").Replace(@"\", "/").Replace("/^/", " '^");
    public string ToStringUrlParameters(bool withParents = false) =>
      "{" + (EntryID < 1 ? "" : @"""EntryID"":" + EntryID.ToString() + ",") +
      (string.IsNullOrEmpty(QuestionBankAttachmentTypeName) ? "" : @"""QuestionBankAttachmentTypeName"":""" + QuestionBankAttachmentTypeName + @""",") +
      @"""IsRequired"":" + IsRequired.ToString().ToLower() + @"," +
      (!CreatedBy.HasValue ? "" : @"""CreatedBy"":" + CreatedBy.ToString() + ",") +
      (!CreatedOn.HasValue ? "" : @"""CreatedOn"":""" + CreatedOn.ToString() + @""",") +
      (!UpdatedBy.HasValue ? "" : @"""UpdatedBy"":" + UpdatedBy.ToString() + ",") +
      (!UpdatedOn.HasValue ? "" : @"""UpdatedOn"":""" + UpdatedOn.ToString() + @""",") +
      @"""IsDeleted"":" + IsDeleted.ToString().ToLower() + @"," +
      @"""SysRowVersion"":" + SysRowVersion.ToString() + @",""LastEntryId"":null";
    public string ToStringUrl() =>
            ToStringUrlParameters().Replace(@"{", "").Replace("LastEntryId\":null", "").Replace(@"""", "");
    public virtual async Task<ICollection<QuestionBankAttachment>> QuestionBankAttachmentAttachmentTypes(string sqlFilter = "")
    {
      return DTO.QuestionBankAttachment_X("SELECT * FROM tbQuestionBankAttachment WHERE [IsDeleted] = 0 AND [AttachmentType] = '" + EntryID.ToString()
        + "'" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")")?.Replace("'", "''"));
    }
    public static string SysDataSP { private get; set; } = "dbo.sp_QuestionBankAttachmentType_Data";
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => $"call {SysDataSP}('1=1','','{GetSessionValue(Sessions.UserEntryID, "-1")}','{ GetSessionValue(Sessions.SessionID, "-1")}',{valNull(search)},'lookup','{pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}','{pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    public static string RowFirst(int id, string search = "") => $"call {SysDataSP}('1=1','','{GetSessionValue(Sessions.UserEntryID, "-1")}','{GetSessionValue(Sessions.SessionID, "-1")}',{valNull(search)},'lkuprowfirst','{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    public static string RowLast(int id, string search = "") => $"call {SysDataSP}('1=1','','{GetSessionValue(Sessions.UserEntryID, "-1")}','{GetSessionValue(Sessions.SessionID, "-1")}',{valNull(search)},'lkuprowlast','{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    public static string RowPrevious(int id, string search = "") => $"call {SysDataSP}('1=1','','{GetSessionValue(Sessions.UserEntryID, "-1")}','{GetSessionValue(Sessions.SessionID, "-1")}',{valNull(search)},'lkuprowprevious','{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    public static string RowNext(int id, string search = "") => $"call {SysDataSP}('1=1','','{GetSessionValue(Sessions.UserEntryID, "-1")}','{GetSessionValue(Sessions.SessionID, "-1")}',{valNull(search)},'lkuprownext','{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    #endif
  }
}
