using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleInspectionAttachmentType_Search
    {
        private string _searchTag = "SEARCH";
        public VehicleInspectionAttachmentType_Search()
        {
        }
        public string Search() => "EXEC [dbo].[VehicleInspectionAttachmentType_SELECT] " + SysDataSP + "," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + (Utils.GetSessionValue(Sessions.SessionID, "0")) + "'"
                        + "," + Utils.valNull(EntryID_1?.ToString(), true)
                        + "," + Utils.valNull(EntryID_2?.ToString(), true)
                        + "," + Utils.valNull(VehicleInspectionAttachmentTypeName_1)
                        + "," + Utils.valNull(IsRequired_1?.ToString(), true);
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public string VehicleInspectionAttachmentTypeName_1 { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
