/*
 * Maps a row of dbo.tbPlotEncumberanceDetails and lazily loads its plot encumberance and charging
 * customer by foreign key. It also builds call text for a shared fetch procedure and flat string
 * dumps of the record. The static query builders all read one class-wide procedure name, so
 * setting SysDataSP changes every later call, whichever instance sets it. All string forms derive
 * from ToStringUrlParameters, which queries the database for parent rows when withParents is set.
 */
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.Models;


namespace ErpWeb.Services.Models
{
    //Ref: PlotEncumberanceDetails /////////////////////////////////
    [Table("tbPlotEncumberanceDetails", Schema = "dbo")]
    public class PlotEncumberanceDetails
    {
        #region Properties
        public int EntryID { get; set; }
        public int PlotEncumberanceFK { get; set; }
        public int ChargedByFK { get; set; }
        public decimal? OwnershipInterestPercent { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endregion

        #region ForeignKeys

        /// <summary>
        /// These cache the two parents for this instance. Each is filled on the first read of its
        /// navigation property and reused after that.
        /// </summary>
        private PlotEncumberance plotEncumberanceField;
        private Customer chargedByField;

        [InverseProperty("PlotEncumberanceDetailsPlotEncumberanceFKs")]
        [ForeignKey("PlotEncumberanceFK")]
        public virtual PlotEncumberance PlotEncumberancePlotEncumberanceFK => PlotEncumberanceFK < 1 ? null : this.plotEncumberanceField ?? (this.plotEncumberanceField = DTO.PlotEncumberance_X($@"SELECT * FROM tbPlotEncumberance WHERE [EntryID] = {PlotEncumberanceFK}").FirstOrDefault());
        [ForeignKey("ChargedByFK")]
        [InverseProperty("PlotEncumberanceDetailsChargedByFKs")]
        public virtual Customer CustomerChargedByFK => ChargedByFK < 1 ? null : this.chargedByField ?? (this.chargedByField = DTO.Customer_X($@"SELECT * FROM tbCustomer WHERE [EntryID] = {ChargedByFK}").FirstOrDefault());
        #endregion

        #region Persistance

        private static string sysDataSP = "[dbo].[uspFetchPlotEncumberanceDetails]";
        public String _ModelName { get { return "PlotEncumberanceDetails"; } }
        public String _TableName => $@"[dbo].[tbPlotEncumberanceDetails]";
        public String _SelectSQL => $@"Select * from " + _TableName;

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => $@"exec " + SysDataSP + $@" @SessionUserFK = "
                    + Utils.GetSessionValue<int>(Sessions.UserEntryID) + $@", @SessionID = " + Utils.GetSessionValue<int>(Sessions.SessionID) + $@","
                    + $@"@Search = " + (Utils.valNull(search)) + $@","
                    + $@"@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + $@","
                    + $@"@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share ALL's prefix and differ only in the
        /// final parameter, which carries id.
        /// </summary>
        public static string RowFirst(int id, string search = "") => $@"exec " + SysDataSP + $@" @SessionUserFK = "
                    + Utils.GetSessionValue<int>(Sessions.UserEntryID) + $@", @SessionID = " + Utils.GetSessionValue<int>(Sessions.SessionID) + $@","
                    + $@"@Search = " + (Utils.valNull(search)) + $@","
                    + $@"@PageFirstEntryID = " + id.ToString(CultureInfo.InvariantCulture);

        public static string RowLast(int id, string search = "") => $@"exec " + SysDataSP + $@" @SessionUserFK = "
                    + Utils.GetSessionValue<int>(Sessions.UserEntryID) + $@", @SessionID = " + Utils.GetSessionValue<int>(Sessions.SessionID) + $@","
                    + $@"@Search = " + (Utils.valNull(search)) + $@","
                    + $@"@PageLastEntryID = " + id.ToString(CultureInfo.InvariantCulture);

        public static string RowPrevious(int id, string search = "") => $@"exec " + SysDataSP + $@" @SessionUserFK = "
                    + Utils.GetSessionValue<int>(Sessions.UserEntryID) + $@", @SessionID = " + Utils.GetSessionValue<int>(Sessions.SessionID) + $@","
                    + $@"@Search = " + (Utils.valNull(search)) + $@","
                    + $@"@PagePreviousEntryID = " + id.ToString(CultureInfo.InvariantCulture);

        public static string RowNext(int id, string search = "") => $@"exec " + SysDataSP + $@" @SessionUserFK = "
                    + Utils.GetSessionValue<int>(Sessions.UserEntryID) + $@", @SessionID = " + Utils.GetSessionValue<int>(Sessions.SessionID) + $@","
                    + $@"@Search = " + (Utils.valNull(search)) + $@","
                    + $@"@PageNextEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        /// <summary>
        /// Callers may point every builder at another procedure, but only this class can read the
        /// name back.
        /// </summary>
        public static String SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

        #endregion

        #region ToString

        /// <summary>
        /// Turns the leading ? into &amp; and strips double and single quotes, so a record reads as
        /// &amp;EntryID=5&amp;... and parents appear only as their keys.
        /// </summary>
        public override string ToString() => ToStringUrlParameters().Replace("\"", @"").Replace("?", @"&").Replace("'", @"");

        /// <summary>
        /// Includes parents by default and swaps the {iReF} placeholders for child. Nested parent
        /// strings also have their ? turned into &amp;.
        /// </summary>
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("\"", @"").Replace("?", @"&").Replace("{iReF}", "child").Replace("child0&", "").Replace(@": &", @": null");

        /// <summary>
        /// Each field becomes name=value&amp;, with null for a missing value; for example, EntryID
        /// 0 gives EntryID=null&amp;. A foreign key below 1 is left out entirely. With withParents,
        /// a key is replaced by the parent's own parameter string in braces, which triggers the
        /// lazy load.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
                => "?"
                + (EntryID >= 1 ? $"EntryID={EntryID}&" : $"EntryID=null&")
                + (PlotEncumberanceFK < 1 ? "" : (withParents ? "PlotEncumberanceFK={" + PlotEncumberancePlotEncumberanceFK.ToStringUrlParameters(withParents) + "}&" : $"PlotEncumberanceFK={PlotEncumberanceFK}&"))
                + (ChargedByFK < 1 ? "" : (withParents ? "ChargedByFK={" + CustomerChargedByFK.ToStringUrlParameters(withParents) + "}&" : $"ChargedByFK={ChargedByFK}&"))
                + (!OwnershipInterestPercent.HasValue ? $"OwnershipInterestPercent=null&" : $"OwnershipInterestPercent={OwnershipInterestPercent}&")
                + (!CreatedBy.HasValue ? $"CreatedBy=null&" : $"CreatedBy={CreatedBy}&")
                + (!CreatedOn.HasValue ? $"CreatedOn=null&" : $"CreatedOn={CreatedOn}&")
                + (!UpdatedBy.HasValue ? $"UpdatedBy=null&" : $"UpdatedBy={UpdatedBy}&")
                + (!UpdatedOn.HasValue ? $"UpdatedOn=null&" : $"UpdatedOn={UpdatedOn}&")
                + $"IsDeleted={IsDeleted}&"
                + $"SysRowVersion={SysRowVersion}"
                + "&"
                + (String.IsNullOrEmpty(SysRef) ? $"SysRef=null&" : $"SysRef={SysRef}&")
                + $"{{iReF}}iReF={{iReF}}";

        /// <summary>
        /// Drops the ?, the placeholders and every &amp;, so the pairs run together, ending in
        /// SysRef=nulliReF= when SysRef is empty.
        /// </summary>
        public string ToStringUrl() => ToStringUrlParameters().Replace("?", "").Replace("{iReF}", "").Replace("&", "");
        #endregion ToString
    }
}
