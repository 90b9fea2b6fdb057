/*
 * Builds the text of an EXEC statement for a stored procedure from optional search filters, always
 * adding the current session's user and session IDs.
 */
using System;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC model binding skips SysDataSP, so request data cannot set the procedure name; only code
    /// can assign it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class Occupation_Search
    {
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string OccupationName_1 { get; set; }
        public string OccupationName_2 { get; set; }

        private string sysDataSP = "[dbo].[uspFetchOccupation]";

        public String SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

        public string Search() => $@"EXEC { SysDataSP } @SessionUserFK = { Utils.GetSessionValue<int>(Sessions.UserEntryID) }, @SessionID = { Utils.GetSessionValue<int>(Sessions.SessionID, 0) }" +
                                  (EntryID_1.HasValue ? $", @EntryID_1 = { Utils.valNull(EntryID_1.ToString(), true) }" : "") +
                                  (EntryID_2.HasValue ? $", @EntryID_2 = { Utils.valNull(EntryID_2.ToString(), true) }" : "") +
                                  (OccupationName_1 != null ? $", @OccupationName_1 = { Utils.valNull(OccupationName_1) }" : "") +
                                  (OccupationName_2 != null ? $", @OccupationName_2 = { Utils.valNull(OccupationName_2) }" : "");
    }
}
