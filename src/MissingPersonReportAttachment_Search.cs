using System;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class MissingPersonReportAttachment_Search
    {
        private string sysDataSP = "spGridSearch_MissingPersonReportAttachment";

        #if REPEAT // built in MissingPersonReportAttachment_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? MissingPersonReportFK_1 { get; set; }
        public int? MissingPersonReportFK_2 { get; set; }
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
        public string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }
        public MissingPersonReportAttachment_Search()
        {
        }
        #endif

        public string Search()
        {
            String sql =
                "[dbo]." + QuoteName(SysDataSP) + " " +
                "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
                + (EntryID_1 != null ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2 != null ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (MissingPersonReportFK_1 != null ? ", @MissingPersonReportFK_1 = " + Utils.valNull(MissingPersonReportFK_1.ToString(), true) : "")
                + (MissingPersonReportFK_2 != null ? ", @MissingPersonReportFK_2 = " + Utils.valNull(MissingPersonReportFK_2.ToString(), true) : "")
                + (Filename_1 != null ? ", @Filename = " + Utils.valNull(Filename_1, false) : "")
                + (FileSize_1 != null ? ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true) : "")
                + (FileSize_2 != null ? ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true) : "")
                + (MimeType_1 != null ? ", @MimeType = " + Utils.valNull(MimeType_1, false) : "")
                + (Notes_1 != null ? ", @Notes = " + Utils.valNull(Notes_1, false) : "")
                + (AttachmentType_1 != null ? ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true) : "")
                + (AttachmentType_2 != null ? ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true) : "")
                ;

            return sql;
        }

        private static string QuoteName(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }
    }
}
