using ErpWeb.Services.MyCode;using System;

namespace ErpWeb.Services.Models
{
    public partial class StaffActivityReportAttachment_Search
    {
        private string _SelectSQL = global::A.OTWB.B(594486);
        #if REPEAT // built in StaffActivityReportAttachment.Mapped.cs
        public string Search()
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + (!EntryID_1.HasValue ? "" : global::A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : global::A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) + (!StaffActivityReportFK_1.HasValue ? "" : global::A.OTWB.B(594557) + Utils.valNull(StaffActivityReportFK_1.ToString(), true)) + (!StaffActivityReportFK_2.HasValue ? "" : global::A.OTWB.B(594616) + Utils.valNull(StaffActivityReportFK_2.ToString(), true)) + (Filename_1 == null ? "" : global::A.OTWB.B(24225) + Utils.valNull(Filename_1, false)) + (!FileSize_1.HasValue ? "" : global::A.OTWB.B(24258) + Utils.valNull(FileSize_1.ToString(), true)) + (!FileSize_2.HasValue ? "" : global::A.OTWB.B(24291) + Utils.valNull(FileSize_2.ToString(), true)) + (MimeType_1 == null ? "" : global::A.OTWB.B(24324) + Utils.valNull(MimeType_1, false)) + (Notes_1 == null ? "" : global::A.OTWB.B(17503) + Utils.valNull(Notes_1, false)) + (!AttachmentType_1.HasValue ? "" : global::A.OTWB.B(24357) + Utils.valNull(AttachmentType_1.ToString(), true)) + (!AttachmentType_2.HasValue ? "" : global::A.OTWB.B(24402) + Utils.valNull(AttachmentType_2.ToString(), true));
        }
        #endif
    }
}
