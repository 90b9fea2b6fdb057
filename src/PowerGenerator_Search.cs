/*
 * Builds the text of a stored-procedure call for a search. The call is assembled from the
 * SysDataSP procedure name, two session values, and only those filter properties that are set.
 * Unset filters are left out entirely. Despite the variable name, the result is a command string,
 * not JSON.
 */
using System;
using System.Web;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PowerGenerator_Search
    {

        #region SearchSP

        private string _SysDataSP = "Sys_Data";

        public string SysDataSP
        {
            // The getter is private, so callers can assign the procedure name but cannot read it
            // back.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #endregion

        #region Search
        public string Search()
        {
            // @FormId comes from the session's UserEntryID value, not from a property of this
            // class.
            String JSon = "EXEC " + SysDataSP + " @FormId=" + Utils.GetSessionValue(Sessions.UserEntryID, "1");
            JSon += ",@SID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"));
            // Only set filters are appended. For example, with just KvaRating_1 = 50, the output
            // ends after @SID with ",@KvaRating_1=" plus valNull's rendering of "50".
            JSon += (EntryID_1.HasValue) ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "";
            JSon += (EntryID_2.HasValue) ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "";
            // Checked against null, so an empty name still adds the parameter; text passes false
            // to valNull where numbers pass true.
            JSon += (GeneratorName_1 != null) ? ",@GeneratorName_1=" + Utils.valNull(GeneratorName_1, false) : "";
            JSon += (KvaRating_1.HasValue) ? ",@KvaRating_1=" + Utils.valNull(KvaRating_1.ToString(), true) : "";
            JSon += (KvaRating_2.HasValue) ? ",@KvaRating_2=" + Utils.valNull(KvaRating_2.ToString(), true) : "";
            JSon += (FuelTypeFK_1.HasValue) ? ",@FuelTypeFK_1=" + Utils.valNull(FuelTypeFK_1.ToString(), true) : "";
            JSon += (FuelTypeFK_2.HasValue) ? ",@FuelTypeFK_2=" + Utils.valNull(FuelTypeFK_2.ToString(), true) : "";
            JSon += (GoodsReceivedNotesFK_1.HasValue) ? ",@GoodsReceivedNotesFK_1=" + Utils.valNull(GoodsReceivedNotesFK_1.ToString(), true) : "";
            JSon += (GoodsReceivedNotesFK_2.HasValue) ? ",@GoodsReceivedNotesFK_2=" + Utils.valNull(GoodsReceivedNotesFK_2.ToString(), true) : "";
            return JSon;
        }
        #endregion

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// Each _1/_2 pair maps to two independent parameters, and Search never compares them.
        /// </summary>
        public int? EntryID_2 { get; set; }
        public int? FuelTypeFK_1 { get; set; }
        public int? FuelTypeFK_2 { get; set; }
        public string GeneratorName_1 { get; set; }
        public int? GoodsReceivedNotesFK_1 { get; set; }
        public int? GoodsReceivedNotesFK_2 { get; set; }
        public int? KvaRating_1 { get; set; }
        public int? KvaRating_2 { get; set; }
    }

}
