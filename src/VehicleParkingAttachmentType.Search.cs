using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleParkingAttachmentType_Search
    {
        #region Serch Properties

        public string Search()
        {
            return "exec " + SysDataSP + " @ModelName='vehicleParkingAttachmentType', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (VehicleParkingAttachmentTypeName_1 == null ? "" : ", @VehicleParkingAttachmentTypeName_1=" + Utils.valNull(VehicleParkingAttachmentTypeName_1, false))
                + (IsRequired_1 == null ? "" : ", @IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true))
                ;
        }
        #endregion Serch Properties
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public string VehicleParkingAttachmentTypeName_1 { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
