/*
 * Builds, without executing, the attachment search call. The procedure named in SysDataSP receives
 * the session's user and session ids, then a named parameter for each filter that is set. The
 * parameters follow a fixed order from EntryID through AttachmentType, and the statement is only
 * returned as text.
 */
namespace ErpWeb.Services.Models
{
    // PlotOwnerShipAttachment_Search
    /// <summary>
    /// This class is used to support searching on
    /// </summary>
    public partial class PlotOwnerShipAttachment_Search
    {
        private string _sysDataSPName = "";

        public PlotOwnerShipAttachment_Search()
        {

        }

        public string Search()
        {
            return ""
                + " exec " + SysDataSP
                + " @UserFK = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
            + (!EntryID_1.HasValue ? "" : ",@EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true ) + "")
            + (!EntryID_2.HasValue ? "" : ",@EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true ) + "")
            + (!PlotOwnerShipFK_1.HasValue ? "" : ",@PlotOwnerShipFK_1 = " + MyCode.Utils.valNull(PlotOwnerShipFK_1.ToString(), true ) + "")
            + (!PlotOwnerShipFK_2.HasValue ? "" : ",@PlotOwnerShipFK_2 = " + MyCode.Utils.valNull(PlotOwnerShipFK_2.ToString(), true ) + "")
            + (Filename_1 == null ? "" : ",@Filename_1 = " + MyCode.Utils.valNull(Filename_1, false) + "")
            + (!FileSize_1.HasValue ? "" : ",@FileSize_1 = " + MyCode.Utils.valNull(FileSize_1.ToString(), true ) + "")
            + (!FileSize_2.HasValue ? "" : ",@FileSize_2 = " + MyCode.Utils.valNull(FileSize_2.ToString(), true ) + "")
            + (MimeType_1 == null ? "" : ",@MimeType_1 = " + MyCode.Utils.valNull(MimeType_1, false) + "")
            + (Notes_1 == null ? "" : ",@Notes_1 = " + MyCode.Utils.valNull(Notes_1, false) + "")
            + (!AttachmentType_1.HasValue ? "" : ",@AttachmentType_1 = " + MyCode.Utils.valNull(AttachmentType_1.ToString(), true ) + "")
            + (!AttachmentType_2.HasValue ? "" : ",@AttachmentType_2 = " + MyCode.Utils.valNull(AttachmentType_2.ToString(), true ) + "")
            + "";
        }
    }
}
