/*
 * Builds the command text that runs a search stored procedure, named by SysDataSP, in mode 0 with
 * the current user and session ids and whichever filter properties are set. The filter properties
 * are left out of Newtonsoft JSON output.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from MVC binding keeps request data from changing which procedure runs.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class GuestRatingItem_Search
    {
        public string SysDataSP { private get; set; } = "spXSqlGuestRatingItem";

        public string Search()
        {
            // A null filter leaves its parameter out of the EXEC entirely, rather than passing it
            // as null.
            return $"EXEC {SysDataSP} @Mode = 0, @ParamsOut = 0" 
                        + $", @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, CS.Params[HDR.USERENTRYID])}" 
                        + $", @UserSessionID = {Utils.GetSessionValue(Sessions.SessionID, CS.Params[HDR.USERSESSIONID])}" 
                        + (EntryID_1 == null ? "" : $", @EntryID1 = {Utils.valNull(EntryID_1.ToString(),true)}") 
                        + (EntryID_2 == null ? "" : $", @EntryID2 = {Utils.valNull(EntryID_2.ToString(),true)}") 
                        + (GuestRatingItemName_1 == null ? "" : $", @GuestRatingItemName1 = {Utils.valNull(GuestRatingItemName_1)}");
        }

        // PROPERTIES: GuestRatingItem_Search //

        [Newtonsoft.Json.JsonIgnore]
        public int? EntryID_1 { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public int? EntryID_2 { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public string GuestRatingItemName_1 { get; set; }

    }
}
