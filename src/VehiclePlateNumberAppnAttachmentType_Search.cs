/*
 * Builds a SQL query that selects from the function named by SysDataSP, passing the session user
 * entry ID and session ID, then the four filter properties in a fixed order.
 */
using ErpWeb.Services.MyCode;

#region Code Info
// Class: VehiclePlateNumberAppnAttachmentType_Search
#endregion

namespace ErpWeb.Services.Models {
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehiclePlateNumberAppnAttachmentType_Search {
        #region DTO
        /// <summary>
        /// The class attribute excludes this from MVC model binding, so request values leave the
        /// default function name in place.
        /// </summary>
        public string SysDataSP { private get; set; } = "dbo.tbVehiclePlateNumberAppnAttachmentType";
        // SELECT: Search parameters
        public string Search() {
            // Missing session values fall back to "-1"; with user 7 and session "ab" the text
            // starts "select * from dbo.tbVehiclePlateNumberAppnAttachmentType(7,'ab'".
            return "select * from " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'"
                + "," + Utils.valNull(EntryID_1?.ToString(), true)
                + "," + Utils.valNull(EntryID_2?.ToString(), true)
				+ "," + Utils.valNull(VehiclePlateNumberAppnAttachmentTypeName_1)
				+ "," + Utils.valNull(IsRequired_1?.ToString(), true) + ")";
		}
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// A null value reaches Utils.valNull as null through the "?." call; otherwise ToString
        /// gives "True" or "False".
        /// </summary>
        public bool? IsRequired_1 { get; set; }
        public string VehiclePlateNumberAppnAttachmentTypeName_1 { get; set; }
    }
}
