using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class StaffIssueProgressAttachment_Search
    {
        #if REPEAT // built in StaffIssueProgressAttachment.Mapped.cs
        public string SysDataSP { private get; set; } = "dbo.spStaffIssueProgressAttachment_X";
        #endif

        #if REPEAT // built in StaffIssueProgressAttachment.Mapped.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? StaffIssueProgressFK_1 { get; set; }
        public int? StaffIssueProgressFK_2 { get; set; }
        public string Filename_1 { get; set; }
        public int? FileSize_1 { get; set; }
        public int? FileSize_2 { get; set; }
        public string MimeType_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? AttachmentType_1 { get; set; }
        public int? AttachmentType_2 { get; set; }
        #endif

        public string Search()
        {
            string SQL="";

            var userID = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-99")?.Replace("'", "''");
            var sID = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-99")?.Replace("'", "''");
            SQL = $"SELECT * FROM {SysDataSP}" +
                                  $"('{userID}','{sID}'" +
                          (EntryID_1 == null ? "" : ", 1, " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true)) +
                          (EntryID_2 == null ? "" : ", 2, " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true)) +
                          (StaffIssueProgressFK_1 == null ? "" : ", 11, " + ErpWeb.Services.MyCode.Utils.valNull(StaffIssueProgressFK_1.ToString(),true)) +
                          (StaffIssueProgressFK_2 == null ? "" : ", 12, " + ErpWeb.Services.MyCode.Utils.valNull(StaffIssueProgressFK_2.ToString(),true)) +
                          (Filename_1 == null ? "" : ", 37, " + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false)) +
                          (FileSize_1 == null ? "" : ", 38, " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(),true)) +
                          (FileSize_2 == null ? "" : ", 39, " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(),true)) +
                          (MimeType_1 == null ? "" : ", 40, " + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false)) +
                          (Notes_1 == null ? "" : ", 5, " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) +
                          (AttachmentType_1 == null ? "" : ", 41, " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(),true)) +
                          (AttachmentType_2 == null ? "" : ", 42, " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(),true)) + ")";

            return SQL;
        }
    }
}
