namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
    using System.Data.Entity.Validation;
    using System.Data.SqlClient;

    public partial class CourtFilingAttachment_Search
    {
        public CourtFilingAttachment_Search() {}
        #if REPEAT // built in CourtFilingAttachment_Search.Criteria.cs
        public string Search()
        {
            return "exec " + SysDataSP + " SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,"0")+ ",SessionID=" + Utils.GetSessionValue(Sessions.SessionID,"0") + (EntryID_1 != null ? ",EntryID=" + Utils.valNull(EntryID_1.ToString(),true) : "" ) + "" + (EntryID_2 != null ? "..." + Utils.valNull(EntryID_2.ToString(),true) : "" ) + "" + (CourtFilingFK_1 != null ? ",CourtFilingFK=" + Utils.valNull(CourtFilingFK_1.ToString(),true) : "" ) + "" + (CourtFilingFK_2 != null ? "..." + Utils.valNull(CourtFilingFK_2.ToString(),true) : "" ) + "" + (Filename_1 != null ? ",Filename=" + Utils.valNull(Filename_1) : "" ) + "" + (FileSize_1 != null ? ",FileSize=" + Utils.valNull(FileSize_1.ToString(),true) : "" ) + "" + (FileSize_2 != null ? "..." + Utils.valNull(FileSize_2.ToString(),true) : "" ) + "" + (MimeType_1 != null ? ",MimeType=" + Utils.valNull(MimeType_1) : "" ) + "" + (Notes_1 != null ? ",Notes=" + Utils.valNull(Notes_1) : "" ) + "" + (AttachmentType_1 != null ? ",AttachmentType=" + Utils.valNull(AttachmentType_1.ToString(),true) : "" ) + "" + (AttachmentType_2 != null ? "..." + Utils.valNull(AttachmentType_2.ToString(),true) : "" ) + "";
        }
        #endif
    }
}
