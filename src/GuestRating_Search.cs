/*
 * Builds the command text that runs a guest rating search stored procedure, named by SysDataSP,
 * with mode 0, the current user and session ids, and a named parameter for each filter property
 * that is set. Integer filters go through Utils.valNull with a true flag, and the text filter goes
 * through it without one.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC model binding skips SysDataSP, so a posted form or query string cannot set the procedure
    /// name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class GuestRating_Search
    {
        /// <summary>
        /// The setter is public but the getter is private, so only Search reads the name, while
        /// callers may still swap in another procedure.
        /// </summary>
        public string SysDataSP { private get; set; } = "spXSqlGuestRating";

        public string Search()
        {
            // Each filter adds its clause only when it is non-null: with EntryID_1 = 5 and all
            // others null, the text ends with ", @EntryID1 = " followed by the valNull result for
            // "5".
            return $"EXEC {SysDataSP} @Mode = 0, @ParamsOut = 0" 
                        + $", @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, CS.Params[HDR.USERENTRYID])}" 
                        + $", @UserSessionID = {Utils.GetSessionValue(Sessions.SessionID, CS.Params[HDR.USERSESSIONID])}" 
                        + (EntryID_1 == null ? "" : $", @EntryID1 = {Utils.valNull(EntryID_1.ToString(),true)}") 
                        + (EntryID_2 == null ? "" : $", @EntryID2 = {Utils.valNull(EntryID_2.ToString(),true)}") 
                        + (GuestStayFK_1 == null ? "" : $", @GuestStayFK1 = {Utils.valNull(GuestStayFK_1.ToString(),true)}") 
                        + (GuestStayFK_2 == null ? "" : $", @GuestStayFK2 = {Utils.valNull(GuestStayFK_2.ToString(),true)}") 
                        + (GuestRatingItemFK_1 == null ? "" : $", @GuestRatingItemFK1 = {Utils.valNull(GuestRatingItemFK_1.ToString(),true)}") 
                        + (GuestRatingItemFK_2 == null ? "" : $", @GuestRatingItemFK2 = {Utils.valNull(GuestRatingItemFK_2.ToString(),true)}") 
                        + (Rating_1 == null ? "" : $", @Rating1 = {Utils.valNull(Rating_1.ToString(),true)}") 
                        + (Rating_2 == null ? "" : $", @Rating2 = {Utils.valNull(Rating_2.ToString(),true)}") 
                        + (Notes_1 == null ? "" : $", @Notes1 = {Utils.valNull(Notes_1)}");
        }

        // PROPERTIES: GuestRating_Search //

        [Newtonsoft.Json.JsonIgnore]
        public int? EntryID_1 { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public int? EntryID_2 { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public int? GuestStayFK_1 { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public int? GuestStayFK_2 { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public int? GuestRatingItemFK_1 { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public int? GuestRatingItemFK_2 { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public int? Rating_1 { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public int? Rating_2 { get; set; }
        /// <summary>
        /// Notes has no _2 counterpart, unlike the integer filters.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string Notes_1 { get; set; }

    }
}
