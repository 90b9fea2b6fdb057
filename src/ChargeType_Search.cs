/*
 * Turns the optional ChargeType criteria into a query URL for the SysDataSet data service. Search
 * reads the four criteria properties along with the session's user and session ID, so set the
 * criteria before calling it. A missing user or session ID is sent as "0".
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// ChargeType_Search Structure
    /// </summary>
    public class ChargeType_Search
    {
        /// <summary>
        /// EntryID_1
        /// </summary>
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// ChargeTypeName_1
        /// </summary>
        public string ChargeTypeName_1 { get; set; }

        /// <summary>
        /// EntryID_2
        /// </summary>
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// ChargeTypeName_2
        /// </summary>
        public string ChargeTypeName_2 { get; set; }

        /// <summary>
        /// Name of the data service
        /// </summary>
        private string SysDataSP = "SysDataSet";

        /// <summary>
        /// Search
        /// </summary>
        public string Search()
        {
            // Numbers are appended without URL escaping, while names go through EscapeDataString.
            // An ampersand that valNull leaves in a name is therefore sent as %26 and cannot split
            // the query.
            return "/svc/" + SysDataSP + ".json?"
                + "User=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0")
        + (EntryID_1 == null ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
        + (EntryID_2 == null ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
        + (ChargeTypeName_1 == null ? "" : "&ChargeTypeName_1=" + System.Uri.EscapeDataString(Utils.valNull(ChargeTypeName_1, false)))
        + (ChargeTypeName_2 == null ? "" : "&ChargeTypeName_2=" + System.Uri.EscapeDataString(Utils.valNull(ChargeTypeName_2, false)))
                ;
        }

    }
}
