/*
 * Builds a SQL text that executes the stored procedure named in SysDataSP with 'ALL' and the
 * current session's user entry and session IDs, then appends an AND filter for each search
 * property that is set.
 */
namespace ErpWeb.Services.Models
{
    using System.Runtime.CompilerServices;
    using ErpWeb.Services.MyCode;
    using System.Net.Http;
    using System.Xml.Serialization;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DrivingLicenseAttachmentType_Search
    {
        public string Search()
        {
            // Null properties add nothing. For example, with only EntryID_1 = 5 set, the text ends
            // with " AND EntryID >= " followed by valNull("5", true).
            return " EXEC " + SysDataSP + " 'ALL', UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + (EntryID_1 != null? " AND EntryID >= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2 != null? " AND EntryID <= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") + (VehicleInspectionAttachmentTypeName_1 != null ? " AND VehicleInspectionAttachmentTypeName LIKE '%' + " + ErpWeb.Services.MyCode.Utils.valNull(VehicleInspectionAttachmentTypeName_1, false) + " + '%'" : "") + (IsRequired_1 != null? " AND IsRequired = " + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true) : "");

        }

    	public DrivingLicenseAttachmentType_Search()
    	{
    	}
        /// <summary>
        /// EntryID_1 is the inclusive lower bound and EntryID_2 is the inclusive upper bound.
        /// Either bound can be set alone.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        /// <summary>
        /// The Bind attribute excludes this from MVC model binding, so the caller must set it.
        /// </summary>
        public string SysDataSP { get; set; }
        /// <summary>
        /// Wrapped in '%' wildcards, so any row whose name contains this text matches.
        /// </summary>
        public string VehicleInspectionAttachmentTypeName_1 { get; set; }
    }
}
