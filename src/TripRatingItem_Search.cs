/*
 * Holds search criteria for trip rating items and turns them into one text command that runs a
 * stored procedure with the 'Search' action. The command carries two session values, then the two
 * optional IDs and the name.
 */
using System.Diagnostics;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so posted form values do not set the procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TripRatingItem_Search
    {
        /// <summary>
        /// Instantiates a new instance of this class.
        /// </summary>
        public TripRatingItem_Search() { }

        string _SysDataSP = "sp_TripRatingItem";
        /// <summary>
        /// The getter is private, so only Search reads the name, while outside code may still
        /// replace it.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string Search()
        {

            // EXEC arguments are positional, so this order decides which procedure parameter each
            // value fills; only the session ID is wrapped in quotes here.
            return "EXEC " + SysDataSP + " 'Search', " 
                + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" 
                + Utils.GetSessionValue(Sessions.SessionID) + "'" 
                + ", "  + Utils.valNull(EntryID_1?.ToString(), true) + ""
                + ", "  + Utils.valNull(EntryID_2?.ToString(), true) + ""
                + ", " + Utils.valNull(TripRatingItemName_1)
                ;
        }

        /// <summary>
        /// A null ID reaches valNull as a null string through the ?. operator.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _EntryID_1; public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _EntryID_2; public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] string _TripRatingItemName_1; public string TripRatingItemName_1 { get { return _TripRatingItemName_1; } set { _TripRatingItemName_1 = value; } }
    }
}
