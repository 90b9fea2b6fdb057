/*
 * Builds the EXEC command text for the stored procedure named in SysDataSP, filtering address
 * wards by entry ID, LGA key and ward name or notes. Search always starts with the session user ID
 * and session ID, each read with "1" as the fallback, then appends a named parameter only for each
 * filter that is non-null.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from MVC model binding keeps request data from choosing which procedure
    /// Search executes.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class AddressWard_Search
    {
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string AddressStateName_1 { get; set; }
        public string AddressStateName_2 { get; set; }
        public int? AddressLgaFK_1 { get; set; }
        public int? AddressLgaFK_2 { get; set; }
        public string WardName_1 { get; set; }
        public string Notes_1 { get; set; }

        /// <summary>
        /// The private getter means only Search reads the procedure name.
        /// </summary>
        public string SysDataSP { private get; set; } = "sp_AddressWard";
        public AddressWard_Search()
        {

        }
        public string Search()
        {
            return @"
                    EXEC " + SysDataSP + @"
                        @SysUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                        + ", @SysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                        + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                        + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                        + (AddressLgaFK_1 == null ? "" : ", @AddressLgaFK_1 = " + Utils.valNull(AddressLgaFK_1.ToString(), true))
                        + (AddressLgaFK_2 == null ? "" : ", @AddressLgaFK_2 = " + Utils.valNull(AddressLgaFK_2.ToString(), true))
                        + (WardName_1 == null ? "" : ", @WardName_1 = " + Utils.valNull(WardName_1))
                        + (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1));

        }
    }
}
