using A;

namespace ErpWeb.Services.Models
{
    public partial class VesselOwnershipAttachment_Search
    {
        public VesselOwnershipAttachment_Search()
        {
        }

#region Fields

        #if REPEAT // built in VesselOwnershipAttachment.Mapped.cs
        public string SysDataSP { private get; set; } = OTWB.B(972779);
        #endif
#endregion

        #if REPEAT // built in VesselOwnershipAttachment.Mapped.cs
        public string Search()
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + (EntryID_1 != null ? OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2 == null ? "" : OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (VesselOwnershipFK_1 == null ? "" : OTWB.B(972842) + ErpWeb.Services.MyCode.Utils.valNull(VesselOwnershipFK_1.ToString(), true)) + (VesselOwnershipFK_2 == null ? "" : OTWB.B(972893) + ErpWeb.Services.MyCode.Utils.valNull(VesselOwnershipFK_2.ToString(), true)) + (Filename_1 == null ? "" : OTWB.B(24225) + ErpWeb.Services.MyCode.Utils.valNull(Filename_1)) + (FileSize_1 == null ? "" : OTWB.B(24258) + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true)) + (FileSize_2 == null ? "" : OTWB.B(24291) + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true)) + (MimeType_1 == null ? "" : OTWB.B(24324) + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1)) + (Notes_1 == null ? "" : OTWB.B(17503) + ErpWeb.Services.MyCode.Utils.valNull(Notes_1)) + (AttachmentType_1 == null ? "" : OTWB.B(24357) + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) + (AttachmentType_2 == null ? "" : OTWB.B(24402) + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true));
        }
        #endif
    }
}
