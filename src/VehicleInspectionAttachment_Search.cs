using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class VehicleInspectionAttachment_Search
    {
        private string _searchTag = "SEARCH";
        public VehicleInspectionAttachment_Search()
        {
        }
        #if REPEAT // built in VehicleInspectionAttachment.Mapped.cs
        public string Search() => "EXEC [dbo].[VehicleInspectionAttachment_SELECT] " + SysDataSP + "," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + (Utils.GetSessionValue(Sessions.SessionID, "0")) + "'"
                        + (!EntryID_1.HasValue ? "" : "," + Utils.valNull(EntryID_1.ToString(), true))
                        + (!EntryID_2.HasValue ? "" : "," + Utils.valNull(EntryID_2.ToString(), true))
                        + (!VehicleInspectionFK_1.HasValue ? "" : "," + Utils.valNull(VehicleInspectionFK_1.ToString(), true))
                        + (!VehicleInspectionFK_2.HasValue ? "" : "," + Utils.valNull(VehicleInspectionFK_2.ToString(), true))
                        + (Filename_1 == null ? "" : "," + Utils.valNull(Filename_1))
                        + (!FileSize_1.HasValue ? "" : "," + Utils.valNull(FileSize_1.ToString(), true))
                        + (!FileSize_2.HasValue ? "" : "," + Utils.valNull(FileSize_2.ToString(), true))
                        + (MimeType_1 == null ? "" : "," + Utils.valNull(MimeType_1))
                        + (Notes_1 == null ? "" : "," + Utils.valNull(Notes_1))
                        + (!AttachmentType_1.HasValue ? "" : "," + Utils.valNull(AttachmentType_1.ToString(), true))
                        + (!AttachmentType_2.HasValue ? "" : "," + Utils.valNull(AttachmentType_2.ToString(), true));
        #endif
    }
}
