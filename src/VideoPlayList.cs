/*
 * Maps one row of the dbo.tbVideoPlayList table and builds text for it: key=value strings
 * describing the row, and EXEC commands that page, move between rows or filter through a stored
 * procedure named VideoPlayList. Every command begins with the SysDataSP prefix and two session
 * values from Utils.GetSessionValue. The static prefix in VideoPlayList is shared by every caller
 * in the process, while VideoPlayList_Search holds its own copy per instance. The parent PlayList
 * row is loaded on first access and then cached.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;
using System.Diagnostics.CodeAnalysis;

namespace ErpWeb.Services.Models
{
    [Table("tbVideoPlayList", Schema = "dbo")]
    public class VideoPlayList
    {
        public VideoPlayList() { }
        /// <summary>
        /// Backs the static SysDataSP property and is placed in front of ".VideoPlayList" in every
        /// EXEC string built by the static methods. Changing it affects all later calls in the
        /// process.
        /// </summary>
        private static string sysDataSP = "XLANG_DATA";
        public string _ModelName { get { return "VideoPlayList"; } }
        public string _TableName { get { return "tbVideoPlayList"; } }
        public string _SelectSQL { get { return "SELECT [dbo].[tbVideoPlayList].* FROM [dbo].[tbVideoPlayList]"; } }

        public int EntryID { get; set; }
        public int PlayListFK { get; set; }
        public int VideoId { get; set; }
        public int? PlayCount { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Strips every apostrophe that ToStringUrlParameters adds, so "EntryID=5'" becomes
        /// "EntryID=5". The leading "Table=VideoPlayList" is also renamed to
        /// "Control=VideoPlayList". Parents are never included.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("Table=VideoPlayList", "Control=VideoPlayList").Replace("&Parent=&Action=Row", "").Replace("'", "");
        }
        /// <summary>
        /// Rewrites the parameter string with JSON-style quoting. "False" first becomes two
        /// apostrophes, and then every apostrophe becomes a double quote, so a false IsDeleted ends
        /// up as "IsDeleted=\"\"" and "EntryID=5'" ends up as EntryID=5".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("Table=VideoPlayList", "Control=VideoPlayList").Replace("&Parent=&Action=Row", "").Replace("False", "''").Replace("oNull", "null").Replace("'", "\"");
        }
        /// <summary>
        /// With EntryID=5, PlayListFK=3, VideoId=9, the nullable fields null, IsDeleted false,
        /// SysRowVersion 7 and an empty SysRef, the result is
        /// "Table=VideoPlayList&amp;EntryID=5'&amp;PlayListFK=3'&amp;VideoId=9'&amp;PlayCount=NULL&amp;...&amp;IsDeleted=False&amp;SysRowVersion=7'&amp;SysRef=NULL".
        /// A PlayListFK below 1 yields an empty segment, which leaves "&amp;&amp;". Passing
        /// withParents nests the parent's own string, which triggers the lazy database load.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "Table=VideoPlayList"
                        + "&" + (this.EntryID < 1 ? "EntryID=NULL" : "EntryID=" + this.EntryID.ToString() + "'")
                        + "&" + (this.PlayListFK < 1 ? "" : withParents ? "&" + "PlayListPlayListFK=" + this.PlayListPlayListFK.ToStringUrlParameters(withParents) + "&" : "PlayListFK=" + this.PlayListFK.ToString() + "'")
                        + "&" + (this.VideoId < 1 ? "VideoId=NULL" : "VideoId=" + this.VideoId.ToString() + "'")
                        + "&" + (this.PlayCount == null ? "PlayCount=NULL" : "PlayCount=" + this.PlayCount.ToString() + "'")
                        + "&" + (this.CreatedBy == null ? "CreatedBy=NULL" : "CreatedBy=" + this.CreatedBy.ToString() + "'")
                        + "&" + (this.CreatedOn == null ? "CreatedOn=NULL" : "CreatedOn=" + this.CreatedOn.ToString() + "'")
                        + "&" + (this.UpdatedBy == null ? "UpdatedBy=NULL" : "UpdatedBy=" + this.UpdatedBy.ToString() + "'")
                        + "&" + (this.UpdatedOn == null ? "UpdatedOn=NULL" : "UpdatedOn=" + this.UpdatedOn.ToString() + "'")
                        + "&" + "IsDeleted=" + this.IsDeleted.ToString()
                        + "" + "&" + "SysRowVersion=" + this.SysRowVersion.ToString()
                        + "'" + "&" + (string.IsNullOrEmpty(this.SysRef) ? "SysRef=NULL" : "SysRef=" + this.SysRef + "'")
                        + "";
        }
        /// <summary>
        /// Removes the table tag but not the '&amp;' after it, so the result starts with
        /// "&amp;EntryID=". Apostrophes are stripped as in ToString.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("Table=VideoPlayList", "").Replace("'", "");
        }

        /// <summary> Virtual DTO objects Records: VideoPlayLists =  &lt;-- PlayLists  </summary>
        [InverseProperty("VideoPlayListPlayListFKs")]
        [ForeignKey("PlayListFK")]
        public virtual PlayList PlayListPlayListFK
        {
            // A key below 1 returns null without querying. Otherwise the first row that
            // DTO.PlayList_X returns is stored in the backing field. If that query finds no row,
            // the field stays null and the query runs again on the next read.
            get
            {
                return this.PlayListFK < 1 ? null : playListPlayListFK = playListPlayListFK ?? DTO.PlayList_X("SELECT * FROM tbPlayList WHERE EntryID = " + this.PlayListFK.ToString()).FirstOrDefault();
            }
        }
        /// <summary>
        /// Cache for PlayListPlayListFK. It is never reset, so changing PlayListFK afterwards still
        /// returns the previously loaded parent.
        /// </summary>
        private PlayList playListPlayListFK;

        /// <summary>
        /// Write-only from outside; the getter is private and is used only in building the EXEC
        /// strings.
        /// </summary>
        public static string SysDataSP { set { sysDataSP = value; } private get { return sysDataSP; } }

        /// <summary>
        /// Produces text such as "EXEC XLANG_DATA.VideoPlayList
        /// &lt;user&gt;,&lt;session&gt;,&lt;search&gt;,0,1,25". The fourth argument is 0 here. The
        /// page values are formatted with the invariant culture so the text does not depend on the
        /// thread's culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + ".VideoPlayList " + Utils.GetSessionValue(Sessions.UserEntryID, "577658185") + "," + Utils.GetSessionValue(Sessions.SessionID, "577658185") + "," + Utils.valNull(search) + ",0," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share the same prefix and differ only in the
        /// fixed number in the fourth position. The fifth argument is the id the procedure works
        /// from.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".VideoPlayList " + Utils.GetSessionValue(Sessions.UserEntryID, "577658185") + "," + Utils.GetSessionValue(Sessions.SessionID, "577658185") + "," + Utils.valNull(search) + ",16779," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".VideoPlayList " + Utils.GetSessionValue(Sessions.UserEntryID, "577658185") + "," + Utils.GetSessionValue(Sessions.SessionID, "577658185") + "," + Utils.valNull(search) + ",99999999," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".VideoPlayList " + Utils.GetSessionValue(Sessions.UserEntryID, "577658185") + "," + Utils.GetSessionValue(Sessions.SessionID, "577658185") + "," + Utils.valNull(search) + ",16780," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".VideoPlayList " + Utils.GetSessionValue(Sessions.UserEntryID, "577658185") + "," + Utils.GetSessionValue(Sessions.SessionID, "577658185") + "," + Utils.valNull(search) + ",16781," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// MVC model binding is told to skip SysDataSP, so request data cannot set the procedure prefix
    /// on a bound instance.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VideoPlayList_Search
    {
        public VideoPlayList_Search() { }
        /// <summary>
        /// Unlike the entity class, this prefix is per instance, so setting it changes only this
        /// search object.
        /// </summary>
        private string sysDataSP = "XLANG_DATA";
        public string SysDataSP { set { sysDataSP = value; } private get { return sysDataSP; } }
        /// <summary>
        /// Passes a literal null for the search text and a fixed number in the fourth position.
        /// Each filtered field then adds two arguments, its _1 value and then its _2 value, in the
        /// order EntryID, PlayListFK, VideoId, PlayCount. A null property reaches Utils.valNull as
        /// null through the ?. operator.
        /// </summary>
        public string Search()
        {
            return "EXEC " + SysDataSP + ".VideoPlayList " + Utils.GetSessionValue(Sessions.UserEntryID, "577658185") + "," + Utils.GetSessionValue(Sessions.SessionID, "577658185")
                + ",null,16798," + Utils.valNull(EntryID_1?.ToString(), true)
                + "," + Utils.valNull(EntryID_2?.ToString(), true)
                + "," + Utils.valNull(PlayListFK_1?.ToString(), true)
                + "," + Utils.valNull(PlayListFK_2?.ToString(), true)
                + "," + Utils.valNull(VideoId_1?.ToString(), true)
                + "," + Utils.valNull(VideoId_2?.ToString(), true)
                + "," + Utils.valNull(PlayCount_1?.ToString(), true)
                + "," + Utils.valNull(PlayCount_2?.ToString(), true);
        }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? PlayListFK_1 { get; set; }
        public int? PlayListFK_2 { get; set; }
        public int? VideoId_1 { get; set; }
        public int? VideoId_2 { get; set; }
        public int? PlayCount_1 { get; set; }
        public int? PlayCount_2 { get; set; }
    }
}
