namespace ErpWeb.Services.Models
{
    // PlotOwnerShipAttachmentType_Search
    /// <summary>
    /// This class is used to support searching on
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PlotOwnerShipAttachmentType_Search
    {
        private string _sysDataSPName = "";

        public PlotOwnerShipAttachmentType_Search()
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
            + (PlotOwnerShipAttachmentTypeName_1 == null ? "" : ",@PlotOwnerShipAttachmentTypeName_1 = " + MyCode.Utils.valNull(PlotOwnerShipAttachmentTypeName_1, false) + "")
            + (!IsRequired_1.HasValue ? "" : ",@IsRequired_1 = " + MyCode.Utils.valNull(IsRequired_1.ToString(), true ) + "")
            + "";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public string PlotOwnerShipAttachmentTypeName_1 { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get { return _sysDataSPName; } set { _sysDataSPName = value; } }
    }
}
