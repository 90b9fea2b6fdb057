using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;





namespace ErpWeb.Services.Models
    {
        public partial class EmploymentApplicationAttachment_Search
        {
            #if REPEAT // built in EmploymentApplicationAttachment.cs
            public string SysDataSP { private get; set; } = "[dbo].[hrEmploymentApplicationAttachmentData]";
            #endif

            public string Search()
                    {
                       return  
                         "EXEC " + SysDataSP + @"
      @UserEntryID =" + Utils.GetSessionValue(Sessions.UserEntryID)
+@"
      ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                         (EntryID_1.HasValue ? " AND i.EntryID >= " + Utils.valNull(EntryID_1.ToString(), true) : "")  +
                         (EntryID_2.HasValue ? " AND i.EntryID <= " + Utils.valNull(EntryID_2.ToString(), true) : "")  +
                         (EmploymentApplicationFK_1.HasValue ? " AND i.EmploymentApplicationFK >= " + Utils.valNull(EmploymentApplicationFK_1.ToString(), true) : "")  +
                         (EmploymentApplicationFK_2.HasValue ? " AND i.EmploymentApplicationFK <= " + Utils.valNull(EmploymentApplicationFK_2.ToString(), true) : "")  +
                         (Filename_1 != null ? " AND i.Filename LIKE " + Utils.valNull( Filename_1, false) : "") +
                         (FileSize_1.HasValue ? " AND i.FileSize >= " + Utils.valNull(FileSize_1.ToString(), true) : "")  +
                         (FileSize_2.HasValue ? " AND i.FileSize <= " + Utils.valNull(FileSize_2.ToString(), true) : "")  +
                         (MimeType_1 != null ? " AND i.MimeType LIKE " + Utils.valNull( MimeType_1, false) : "") +
                         (Notes_1 != null ? " AND i.Notes LIKE " + Utils.valNull( Notes_1, false) : "") +
                         (AttachmentType_1.HasValue ? " AND i.AttachmentType >= " + Utils.valNull(AttachmentType_1.ToString(), true) : "")  +
                         (AttachmentType_2.HasValue ? " AND i.AttachmentType <= " + Utils.valNull(AttachmentType_2.ToString(), true) : "") ;
                    }
        }

}
