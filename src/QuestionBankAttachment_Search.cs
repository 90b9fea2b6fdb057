namespace ErpWeb.Services.Models
{
  using ErpWeb.Services.MyCode;
  using static ErpWeb.Services.MyCode.Utils;

  public partial class QuestionBankAttachment_Search
  {
    public QuestionBankAttachment_Search()
    {
    }
    #if REPEAT // built in QuestionBankAttachment_Search.Criteria.cs
    public string SysDataSP { private get; set; } = "dbo.sp_QuestionBankAttachment_Data";
    public string Search() => $"call {SysDataSP}('1=1','','{GetSessionValue(Sessions.UserEntryID, "-1")}','{GetSessionValue(Sessions.SessionID, "-1")}" +
      ((EntryID_1 != null) ? $",'[EntryID] >= " + valNull(EntryID_1.ToString(), true) : "") +
      ((EntryID_2 != null) ? $",'[EntryID] <= " + valNull(EntryID_2.ToString(), true) : "") +
      ((QuestionBankFK_1 != null) ? $",'[QuestionBankFK] >= " + valNull(QuestionBankFK_1.ToString(), true) : "") +
      ((QuestionBankFK_2 != null) ? $",'[QuestionBankFK] <= " + valNull(QuestionBankFK_2.ToString(), true) : "") +
      ((Filename_1 != null) ? $",'[Filename] like {valNull(Filename_1, false)}" : "") +
      ((FileSize_1 != null) ? $",'[FileSize] >= " + valNull(FileSize_1.ToString(), true) : "") +
      ((FileSize_2 != null) ? $",'[FileSize] <= " + valNull(FileSize_2.ToString(), true) : "") +
      ((MimeType_1 != null) ? $",'[MimeType] like {valNull(MimeType_1, false)}" : "") +
      ((Notes_1 != null) ? $",'[Notes] like {valNull(Notes_1, false)}" : "") +
      ((AttachmentType_1 != null) ? $",'[AttachmentType] >= " + valNull(AttachmentType_1.ToString(), true) : "") +
      ((AttachmentType_2 != null) ? $",'[AttachmentType] <= " + valNull(AttachmentType_2.ToString(), true) : "");
    #endif
  }
}
