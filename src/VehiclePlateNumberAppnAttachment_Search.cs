using ErpWeb.Services.MyCode;

#region Code Info
// Class: VehiclePlateNumberAppnAttachment_Search
#endregion

namespace ErpWeb.Services.Models {
    public partial class VehiclePlateNumberAppnAttachment_Search {
        #region DTO
        #if REPEAT // built in VehiclePlateNumberAppnAttachment-VehiclePlateNumberAppnAttachment_Search.cs
        public string SysDataSP { private get; set; } = "dbo.tbVehiclePlateNumberAppnAttachment";
        #endif
        // SELECT: Search parameters
        #if REPEAT // built in VehiclePlateNumberAppnAttachment-VehiclePlateNumberAppnAttachment_Search.cs
        public string Search() {
            return "select * from " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'"
                + (EntryID_1.HasValue ? "," + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? "," + Utils.valNull(EntryID_2.ToString(), true) : "")
				+ (VehiclePlateNumberAppnFK_1.HasValue ? "," + Utils.valNull(VehiclePlateNumberAppnFK_1.ToString(), true) : "")
				+ (VehiclePlateNumberAppnFK_2.HasValue ? "," + Utils.valNull(VehiclePlateNumberAppnFK_2.ToString(), true) : "")
				+ (Filename_1 != null ? "," + Utils.valNull(Filename_1) : "")
				+ (FileSize_1.HasValue ? "," + Utils.valNull(FileSize_1.ToString(), true) : "")
				+ (FileSize_2.HasValue ? "," + Utils.valNull(FileSize_2.ToString(), true) : "")
				+ (MimeType_1 != null ? "," + Utils.valNull(MimeType_1) : "")
				+ (Notes_1 != null ? "," + Utils.valNull(Notes_1) : "")
				+ (AttachmentType_1.HasValue ? "," + Utils.valNull(AttachmentType_1.ToString(), true) : "")
				+ (AttachmentType_2.HasValue ? "," + Utils.valNull(AttachmentType_2.ToString(), true) : "") + ")";
		}
        #endif
        #endregion
    }
}
