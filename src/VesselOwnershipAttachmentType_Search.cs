/*
 * Builds a search string from the SysDataSP text, the current session's user entry ID and session
 * ID, and whichever of the four optional filter properties are set.
 */
using A;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VesselOwnershipAttachmentType_Search
    {
        public VesselOwnershipAttachmentType_Search()
        {
        }

#region Fields

        /// <summary>
        /// The class attribute excludes this from MVC model binding, so request data never sets it,
        /// and its private getter leaves Search as the only reader.
        /// </summary>
        public string SysDataSP { private get; set; } = OTWB.B(973323);
#endregion

        public string Search()
        {
            // Each non-null filter appends its own fixed fragment and value, while null filters
            // add nothing, so with all four null the string ends right after the session ID.
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + (EntryID_1 != null ? OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2 == null ? "" : OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (VesselOwnershipAttachmentTypeName_1 == null ? "" : OTWB.B(973394) + ErpWeb.Services.MyCode.Utils.valNull(VesselOwnershipAttachmentTypeName_1)) + (IsRequired_1 == null ? "" : OTWB.B(25044) + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true));
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public string VesselOwnershipAttachmentTypeName_1 { get; set; }
    }
}
