/*
 * Builds a text description of a call to a stored procedure, combining the user entry and session
 * IDs from session state with whichever search filters are set. Each filter adds its parameter
 * only when it has a value. The procedure name is write-only and defaults to "sp_CpRider".
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using System.Data.SqlClient;

using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CpRider_Search
    {
        public CpRider_Search() { }

        /// <summary>
        /// Bind excludes this from MVC model binding, so only code can change the procedure name.
        /// </summary>
        public string SysDataSP { private get; set; } = "sp_CpRider";

        public string Search()
        {
            // Example: with only EntryID_1 = 7 set, the text ends with ", @_EntryID_1= " followed
            // by valNull's result for "7". Numeric filters pass true to valNull and the rider name
            // passes false. The rider name is tested only for null, so an empty string still adds
            // its parameter.
            return "DataWS.svc/Call related to sp EXEC " + SysDataSP + " @_FilterType=5,@_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
            + ",@_SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "")
            + (!EntryID_1.HasValue ? "" : ", @_EntryID_1= " + Utils.valNull(EntryID_1.ToString(), true))
            + (!EntryID_2.HasValue ? "" : ",@_EntryID_2="   + Utils.valNull(EntryID_2.ToString(), true))
            + (!PatronFK_1.HasValue ? "" : ", @_PatronFK_1= " + Utils.valNull(PatronFK_1.ToString(), true))
            + (!PatronFK_2.HasValue ? "" : ",@_PatronFK_2="   + Utils.valNull(PatronFK_2.ToString(), true))
            + (RiderName_1 == null ? "" : ", @_RiderName_1= " + Utils.valNull(RiderName_1, false))
            + (!DestinationFK_1.HasValue ? "" : ", @_DestinationFK_1= " + Utils.valNull(DestinationFK_1.ToString(), true))
            + (!DestinationFK_2.HasValue ? "" : ",@_DestinationFK_2="   + Utils.valNull(DestinationFK_2.ToString(), true))
            ;
        }
        /// <summary>
        /// A null value leaves the matching parameter out of Search's text.
        /// </summary>
        public int? DestinationFK_1 { get; set; }
        public int? DestinationFK_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? PatronFK_1 { get; set; }
        public int? PatronFK_2 { get; set; }
        public string RiderName_1 { get; set; }
    }
}
