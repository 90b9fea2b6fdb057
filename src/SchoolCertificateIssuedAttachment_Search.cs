using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class SchoolCertificateIssuedAttachment_Search
    {
        #if REPEAT // built in SchoolCertificateIssuedAttachment.Mapped.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? SchoolCertificateIssuedFK_1 { get; set; }
        public int? SchoolCertificateIssuedFK_2 { get; set; }
        public String Filename_1 { get; set; }
        public String Filename_2 { get; set; }
        public int? FileSize_1 { get; set; }
        public int? FileSize_2 { get; set; }
        public String MimeType_1 { get; set; }
        public String MimeType_2 { get; set; }
        public String Notes_1 { get; set; }
        public String Notes_2 { get; set; }
        public int? AttachmentType_1 { get; set; }
        public int? AttachmentType_2 { get; set; }
        #endif
        private String _OrderBy = "SchoolCertificateIssuedAttachmentByDEC";
        public SchoolCertificateIssuedAttachment_Search() { }
        public String Search()
        {
            String search = "exec " + SysDataSP
                + " @EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + (EntryID_1 == null ? "" : ", @EntryID_1 = " +  ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2 = " +  ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (SchoolCertificateIssuedFK_1 == null ? "" : ", @SchoolCertificateIssuedFK_1 = " +  ErpWeb.Services.MyCode.Utils.valNull(SchoolCertificateIssuedFK_1.ToString(), true))
                + (SchoolCertificateIssuedFK_2 == null ? "" : ", @SchoolCertificateIssuedFK_2 = " +  ErpWeb.Services.MyCode.Utils.valNull(SchoolCertificateIssuedFK_2.ToString(), true))
                + (Filename_1 == null ? "" : ", @Filename_1 = " +  ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false))
                + (FileSize_1 == null ? "" : ", @FileSize_1 = " +  ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true))
                + (FileSize_2 == null ? "" : ", @FileSize_2 = " +  ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true))
                + (MimeType_1 == null ? "" : ", @MimeType_1 = " +  ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false))
                + (Notes_1 == null ? "" : ", @Notes_1 = " +  ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))
                + (AttachmentType_1 == null ? "" : ", @AttachmentType_1 = " +  ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true))
                + (AttachmentType_2 == null ? "" : ", @AttachmentType_2 = " +  ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true))
            ;
            return search;
        }
    }
}
