using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class InvoiceAttachment_Search
    {
        public InvoiceAttachment_Search() { }

        #if REPEAT // built in InvoiceAttachment.Mapped.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? InvoiceFK_1 { get; set; }
        public int? InvoiceFK_2 { get; set; }
        public string Filename_1 { get; set; }
        public string Filename_2 { get; set; }
        public int? FileSize_1 { get; set; }
        public int? FileSize_2 { get; set; }
        public string MimeType_1 { get; set; }
        public string MimeType_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        public int? AttachmentType_1 { get; set; }
        public int? AttachmentType_2 { get; set; }
        #endif

        string _sysDataSP = "SysDataSP";
        #if REPEAT // built in InvoiceAttachment.Mapped.cs
        public string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }
        #endif

        #if REPEAT // built in InvoiceAttachment.Mapped.cs
        public string Search()
        {
            return "[" + SysDataSP + "]UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)  + "&" +
                "SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                (EntryID_1 == null ? "" : "&EntryID_1="+MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : "&EntryID_2="+MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (InvoiceFK_1 == null ? "" : "&InvoiceFK_1=" + MyCode.Utils.valNull(InvoiceFK_1.ToString(), true)) +
                (InvoiceFK_2 == null ? "" : "&InvoiceFK_2=" + MyCode.Utils.valNull(InvoiceFK_2.ToString(), true)) +
                (Filename_1 == null ? "" : "&Filename_1=" + MyCode.Utils.valNull(Filename_1, false)) +
                (FileSize_1 == null ? "" : "&FileSize_1=" + MyCode.Utils.valNull(FileSize_1.ToString(), true)) +
                (FileSize_2 == null ? "" : "&FileSize_2=" + MyCode.Utils.valNull(FileSize_2.ToString(), true)) +
                (MimeType_1 == null ? "" : "&MimeType_1=" + MyCode.Utils.valNull(MimeType_1, false)) +
                (Notes_1 == null ? "" : "&Notes_1=" + MyCode.Utils.valNull(Notes_1, false)) +
                (AttachmentType_1 == null ? "" : "&AttachmentType_1=" + MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) +
                (AttachmentType_2 == null ? "" : "&AttachmentType_2=" + MyCode.Utils.valNull(AttachmentType_2.ToString(), true));
        }
        #endif
    }

}
