using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class NqrIssuedAttachment_Search
    {
        #if REPEAT // built in NqrIssuedAttachment_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? NqrIssuedFK_1 { get; set; }
        public int? NqrIssuedFK_2 { get; set; }
        public string Filename_1 { get; set; }
        public int? FileSize_1 { get; set; }
        public int? FileSize_2 { get; set; }
        public string MimeType_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? AttachmentType_1 { get; set; }
        public int? AttachmentType_2 { get; set; }
        #endif

        #if REPEAT // built in NqrIssuedAttachment_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "dbo.pErpDataService";
        #endif


        public string Search()
        {
            return "exec " + SysDataSP
                + " @SysUser = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "',"
                + " @SysSession = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                + (NqrIssuedFK_1 == null ? "" : ", @NqrIssuedFK_1 = " + Utils.valNull(NqrIssuedFK_1.ToString(), true))
                + (NqrIssuedFK_2 == null ? "" : ", @NqrIssuedFK_2 = " + Utils.valNull(NqrIssuedFK_2.ToString(), true))
                + (Filename_1 == null ? "" : ", @Filename_1 = " + Utils.valNull(Filename_1, false))
                + (FileSize_1 == null ? "" : ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true))
                + (FileSize_2 == null ? "" : ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true))
                + (MimeType_1 == null ? "" : ", @MimeType_1 = " + Utils.valNull(MimeType_1, false))
                + (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1, false))
                + (AttachmentType_1 == null ? "" : ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true))
                + (AttachmentType_2 == null ? "" : ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true));
        }
    }
}
