namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System.Dynamic;
    
    public partial class LegalProceedingAttachment_Search
    {
        public LegalProceedingAttachment_Search()
        {
        }
        
        #if REPEAT // built in LegalProceedingAttachment.Mapped.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @db = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionid = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ((EntryID_1.HasValue) ? (" AND EntryID >= " + Utils.valNull(EntryID_1.ToString(), true)) : "") + ((EntryID_2.HasValue) ? (" AND EntryID <= " + Utils.valNull(EntryID_2.ToString(), true)) : "") + ((LegalProceedingFK_1.HasValue) ? (" AND LegalProceedingFK >= " + Utils.valNull(LegalProceedingFK_1.ToString(), true)) : "") + ((LegalProceedingFK_2.HasValue) ? (" AND LegalProceedingFK <= " + Utils.valNull(LegalProceedingFK_2.ToString(), true)) : "") + ((Filename_1 != null) ? (" AND Filename LIKE " + Utils.valNull(Filename_1)) : "") + ((FileSize_1.HasValue) ? (" AND FileSize >= " + Utils.valNull(FileSize_1.ToString(), true)) : "") + ((FileSize_2.HasValue) ? (" AND FileSize <= " + Utils.valNull(FileSize_2.ToString(), true)) : "") + ((MimeType_1 != null) ? (" AND MimeType LIKE " + Utils.valNull(MimeType_1)) : "") + ((Notes_1 != null) ? (" AND Notes LIKE " + Utils.valNull(Notes_1)) : "") + ((AttachmentType_1.HasValue) ? (" AND AttachmentType >= " + Utils.valNull(AttachmentType_1.ToString(), true)) : "") + ((AttachmentType_2.HasValue) ? (" AND AttachmentType <= " + Utils.valNull(AttachmentType_2.ToString(), true)) : "");
        }
        #endif
    }
}
