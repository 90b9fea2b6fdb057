using ErpWeb.Services.MyCode;using System;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class StaffActivityReportAttachmentType_Search
    {
        private string _SelectSQL = global::A.OTWB.B(595094);

        public StaffActivityReportAttachmentType_Search()
        {
        }
        public string Search()
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + (!EntryID_1.HasValue ? "" : global::A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : global::A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) + (StaffActivityReportAttachmentTypeName_1 == null ? "" : global::A.OTWB.B(595173) + Utils.valNull(StaffActivityReportAttachmentTypeName_1, false)) + (!IsRequired_1.HasValue ? "" : global::A.OTWB.B(25044) + Utils.valNull(IsRequired_1.ToString(), true));
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public string StaffActivityReportAttachmentTypeName_1 { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
