using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models {

    /// <summary>MeetingAttachmentType_Search stores info about searching through MeetingAttachmentType</summary>
    public partial class MeetingAttachmentType_Search {
        public MeetingAttachmentType_Search() { }

        /// <summary>
        /// The procedure name is an instance property here. The static one on MeetingAttachmentType
        /// is a separate value.
        /// </summary>
        #if REPEAT // built in MeetingAttachmentType_Search.Criteria.cs
        public   string SysDataSP { private get; set; } = "[dbo].[sysdata_dev]";
        #endif
        public   string Search()
                 {
                     // Each filter is appended only when it is set. IsRequired_1 goes through
                     // bool.ToString, so it is sent as "True" or "False".
                     return "@SysDataSP=" + SysDataSP +

                                "&@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                                + "&@SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                                + (EntryID_1.HasValue ? "&@EntryID_1=" + EntryID_1.ToString().valNull(true) : "") + (EntryID_2.HasValue ? "&@EntryID_2=" + EntryID_2.ToString().valNull(true) : "") + (MeetingAttachmentTypeName_1 != null ? "&@MeetingAttachmentTypeName_1=" + MeetingAttachmentTypeName_1.valNull() : "") + (IsRequired_1.HasValue ? "&@IsRequired_1=" + IsRequired_1.ToString().valNull(true) : "");
                }

        #if REPEAT // built in MeetingAttachmentType_Search.Criteria.cs
        public   int? EntryID_1   { get; set; }
        public   int? EntryID_2   { get; set; }
        public   string MeetingAttachmentTypeName_1   { get; set; }
        public   bool? IsRequired_1   { get; set; }
        #endif

    }
}
