/*
 * Builds a text command that runs the procedure named in SysDataSP to search shop attendants,
 * turning each set bound into a comma-led range condition. Search reads the current user entry ID
 * and session ID from the session, so it needs a live session when called.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// For searching tbShopAttendant Model.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ShopAttendant_Search
    {
        public ShopAttendant_Search()
        {
        }
        /// <summary>
        /// Only Search reads this name, and the Bind attribute keeps request data from setting it.
        /// </summary>
        public string SysDataSP { private get; set; } = "spSET_tbShopAttendantEXT ";

        /// <summary>
        /// Builds the procedure call with its SQL-like filter conditions.
        /// </summary>
        public string Search()
        {
            string search = "EXEC [" + SysDataSP + " @id=0, @user=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @session=" + Utils.GetSessionValue(Sessions.SessionID);
            // A _1 value adds a >= condition and a _2 value adds a <= condition on its column,
            // while a null bound adds nothing; so EntryID_1 = 5 alone adds ",[EntryID]>=" followed
            // by valNull's text for "5".
            search +=
            (EntryID_1 == null ? "" : @",[EntryID]>=" + Utils.valNull(EntryID_1.ToString(), true))
                       + (EntryID_2 == null ? "" : @",[EntryID]<=" + Utils.valNull(EntryID_2.ToString(), true))
                       + (Attendant_1 == null ? "" : @",[Attendant]>=" + Utils.valNull(Attendant_1.ToString(), true))
                       + (Attendant_2 == null ? "" : @",[Attendant]<=" + Utils.valNull(Attendant_2.ToString(), true))
                       + (ShopLocationFK_1 == null ? "" : @",[ShopLocationFK]>=" + Utils.valNull(ShopLocationFK_1.ToString(), true))
                       + (ShopLocationFK_2 == null ? "" : @",[ShopLocationFK]<=" + Utils.valNull(ShopLocationFK_2.ToString(), true))
                       + (RankFK_1 == null ? "" : @",[RankFK]>=" + Utils.valNull(RankFK_1.ToString(), true))
                       + (RankFK_2 == null ? "" : @",[RankFK]<=" + Utils.valNull(RankFK_2.ToString(), true));
            return search;
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? Attendant_1 { get; set; }
        public int? Attendant_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? RankFK_1 { get; set; }
        public int? RankFK_2 { get; set; }
        public int? ShopLocationFK_1 { get; set; }
        public int? ShopLocationFK_2 { get; set; }
    }
}
