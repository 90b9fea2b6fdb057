using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models {

    /// <summary>MeetingAttachment_Search stores info about searching through MeetingAttachment</summary>
    public partial class MeetingAttachment_Search {
        #if REPEAT // built in MeetingAttachment_Search.Criteria.cs
        public MeetingAttachment_Search() { }
        #endif

        /// <summary>
        /// The private getter keeps the procedure name write-only from outside; it is only read
        /// while building the search string.
        /// </summary>
        #if REPEAT // built in MeetingAttachment_Search.Criteria.cs
        public   string SysDataSP { private get; set; } = "[dbo].[sysdata_dev]";
        #endif
        /// <summary>
        /// Each filter is appended only when it has a value, so an unset filter sends no parameter
        /// at all. The _1 and _2 suffixes are passed through as separate parameters, so their
        /// meaning is up to the stored procedure.
        /// </summary>
        #if REPEAT // built in MeetingAttachment_Search.Criteria.cs
        public   string Search()
                 {
                     // The string always opens with the procedure name, then the session user and
                     // session IDs from Utils, followed by the filters.
                     return "@SysDataSP=" + SysDataSP +

                                "&@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                                + "&@SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                                + (EntryID_1.HasValue ? "&@EntryID_1=" + EntryID_1.ToString().valNull(true) : "") + (EntryID_2.HasValue ? "&@EntryID_2=" + EntryID_2.ToString().valNull(true) : "") + (MeetingFK_1.HasValue ? "&@MeetingFK_1=" + MeetingFK_1.ToString().valNull(true) : "") + (MeetingFK_2.HasValue ? "&@MeetingFK_2=" + MeetingFK_2.ToString().valNull(true) : "") + (Filename_1 != null ? "&@Filename_1=" + Filename_1.valNull() : "")
 + (FileSize_1.HasValue ? "&@FileSize_1=" + FileSize_1.ToString().valNull(true) : "") + (FileSize_2.HasValue ? "&@FileSize_2=" + FileSize_2.ToString().valNull(true) : "") + (MimeType_1 != null ? "&@MimeType_1=" + MimeType_1.valNull() : "") + (Notes_1 != null ? "&@Notes_1=" + Notes_1.valNull() : "") + (AttachmentType_1.HasValue ? "&@AttachmentType_1=" + AttachmentType_1.ToString().valNull(true) : "") + (AttachmentType_2.HasValue ? "&@AttachmentType_2=" + AttachmentType_2.ToString().valNull(true) : "");
                }
        #endif

        #if REPEAT // built in MeetingAttachment_Search.Criteria.cs
        public   int? EntryID_1   { get; set; }
        public   int? EntryID_2   { get; set; }
        public   int? MeetingFK_1   { get; set; }
        public   int? MeetingFK_2   { get; set; }
        public   string Filename_1   { get; set; }
        public   int? FileSize_1   { get; set; }
        public   int? FileSize_2   { get; set; }
        public   string MimeType_1   { get; set; }
        public   string Notes_1   { get; set; }
        public   int? AttachmentType_1   { get; set; }
        public   int? AttachmentType_2   { get; set; }
        #endif

    }
}
