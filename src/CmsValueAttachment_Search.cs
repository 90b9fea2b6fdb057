namespace ErpWeb.Services.Models
{
    public partial class CmsValueAttachment_Search
    {
        /// <summary>
        /// Value of SQL Function/Stored Procedure Name that Returns Result-Set.
        /// </summary>
        #if REPEAT // built in CmsValueAttachment.Mapped.cs
        public string SysDataSP { set; private get; } = "dbo.sp4_CmsValueAttachment_X";
        #endif

        /// <summary>
        /// Builds the exec statement for SysDataSP with the session values and every filter that is set.
        /// </summary>
        #if REPEAT // built in CmsValueAttachment.Mapped.cs
        public string Search()
        {
            return "exec " + SysDataSP
                + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 == null ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (CmsValueFK_1 == null ? "" : ", @CmsValueFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CmsValueFK_1.ToString(), true))
                + (CmsValueFK_2 == null ? "" : ", @CmsValueFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CmsValueFK_2.ToString(), true))
                + (Filename_1 == null ? "" : ", @Filename_1=" + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false))
                + (FileSize_1 == null ? "" : ", @FileSize_1=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true))
                + (FileSize_2 == null ? "" : ", @FileSize_2=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true))
                + (MimeType_1 == null ? "" : ", @MimeType_1=" + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false))
                + (Notes_1 == null ? "" : ", @Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))
                + (AttachmentType_1 == null ? "" : ", @AttachmentType_1=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true))
                + (AttachmentType_2 == null ? "" : ", @AttachmentType_2=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true))
            ;
        }
        #endif
    }
}
