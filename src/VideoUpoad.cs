/*
 * Maps one row of the dbo.tbVideoUpoad table and turns it into text: key=value strings for the
 * row, and EXEC commands for a stored procedure named VideoUpoad that list, navigate or filter
 * rows. Each command starts with the SysDataSP prefix followed by two session values. The entity
 * keeps that prefix in a static field that all callers share, and the search class keeps its own
 * per-instance copy. The parent GarvaliaDevice row is fetched lazily and cached on the instance.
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
    [Table("tbVideoUpoad", Schema = "dbo")]
    public class VideoUpoad
    {
        public VideoUpoad() { }
        /// <summary>
        /// Static, so a value assigned through SysDataSP holds for every later VideoUpoad command
        /// in the process until it is set again.
        /// </summary>
        private static string sysDataSP = "XLANG_DATA";
        public string _ModelName { get { return "VideoUpoad"; } }
        public string _TableName { get { return "tbVideoUpoad"; } }
        public string _SelectSQL { get { return "SELECT [dbo].[tbVideoUpoad].* FROM [dbo].[tbVideoUpoad]"; } }

        public int EntryID { get; set; }
        public int GarvaliaDeviceFK { get; set; }
        public int VideoId { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Renames the "Table=VideoUpoad" tag to "Control=VideoUpoad" and removes all apostrophes.
        /// The parent row is never expanded, so no query runs here.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("Table=VideoUpoad", "Control=VideoUpoad").Replace("&Parent=&Action=Row", "").Replace("'", "");
        }
        /// <summary>
        /// The replacements run in order. "False" becomes two apostrophes, and only afterwards do
        /// apostrophes become double quotes, so a false IsDeleted turns into an empty quoted value.
        /// Parents are expanded by default.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("Table=VideoUpoad", "Control=VideoUpoad").Replace("&Parent=&Action=Row", "").Replace("False", "''").Replace("oNull", "null").Replace("'", "\"");
        }
        /// <summary>
        /// For EntryID=4, GarvaliaDeviceFK=0 and VideoId=2, the start is
        /// "Table=VideoUpoad&amp;EntryID=4'&amp;&amp;VideoId=2'". The zero key leaves an empty
        /// segment between two '&amp;'. SysRowVersion always gets a trailing apostrophe, while
        /// IsDeleted never does.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "Table=VideoUpoad"
                        + "&" + (this.EntryID < 1 ? "EntryID=NULL" : "EntryID=" + this.EntryID.ToString() + "'")
                        + "&" + (this.GarvaliaDeviceFK < 1 ? "" : withParents ? "&" + "GarvaliaDeviceGarvaliaDeviceFK=" + this.GarvaliaDeviceGarvaliaDeviceFK.ToStringUrlParameters(withParents) + "&" : "GarvaliaDeviceFK=" + this.GarvaliaDeviceFK.ToString() + "'")
                        + "&" + (this.VideoId < 1 ? "VideoId=NULL" : "VideoId=" + this.VideoId.ToString() + "'")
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
        /// Drops only the table tag, keeping the '&amp;' that followed it, so callers get text
        /// beginning with "&amp;EntryID=". All apostrophes are removed.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("Table=VideoUpoad", "").Replace("'", "");
        }

        /// <summary> Virtual DTO objects Records: VideoUpoads =  &lt;-- GarvaliaDevices  </summary>
        [InverseProperty("VideoUpoadGarvaliaDeviceFKs")]
        [ForeignKey("GarvaliaDeviceFK")]
        public virtual GarvaliaDevice GarvaliaDeviceGarvaliaDeviceFK
        {
            // No query runs for a key below 1. Otherwise the first result of DTO.GarvaliaDevice_X
            // is cached in the field below. An empty result is not cached, so each later read
            // repeats the query.
            get
            {
                return this.GarvaliaDeviceFK < 1 ? null : garvaliaDeviceGarvaliaDeviceFK = garvaliaDeviceGarvaliaDeviceFK ?? DTO.GarvaliaDevice_X("SELECT * FROM tbGarvaliaDevice WHERE EntryID = " + this.GarvaliaDeviceFK.ToString()).FirstOrDefault();
            }
        }
        /// <summary>
        /// Once loaded, this field is not cleared when GarvaliaDeviceFK changes.
        /// </summary>
        private GarvaliaDevice garvaliaDeviceGarvaliaDeviceFK;

        public static string SysDataSP { set { sysDataSP = value; } private get { return sysDataSP; } }

        /// <summary>
        /// Builds the listing command with 0 in the fourth position, followed by the page number
        /// and page size. Both are formatted with the invariant culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + ".VideoUpoad " + Utils.GetSessionValue(Sessions.UserEntryID, "577658185") + "," + Utils.GetSessionValue(Sessions.SessionID, "577658185") + "," + Utils.valNull(search) + ",0," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The four row-navigation builders are identical apart from the constant in the fourth
        /// position. The id is appended last.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".VideoUpoad " + Utils.GetSessionValue(Sessions.UserEntryID, "577658185") + "," + Utils.GetSessionValue(Sessions.SessionID, "577658185") + "," + Utils.valNull(search) + ",16814," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".VideoUpoad " + Utils.GetSessionValue(Sessions.UserEntryID, "577658185") + "," + Utils.GetSessionValue(Sessions.SessionID, "577658185") + "," + Utils.valNull(search) + ",99999999," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".VideoUpoad " + Utils.GetSessionValue(Sessions.UserEntryID, "577658185") + "," + Utils.GetSessionValue(Sessions.SessionID, "577658185") + "," + Utils.valNull(search) + ",16815," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".VideoUpoad " + Utils.GetSessionValue(Sessions.UserEntryID, "577658185") + "," + Utils.GetSessionValue(Sessions.SessionID, "577658185") + "," + Utils.valNull(search) + ",16816," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Bind(Exclude) stops MVC from filling SysDataSP from posted form or query values.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VideoUpoad_Search
    {
        public VideoUpoad_Search() { }
        private string sysDataSP = "XLANG_DATA";
        public string SysDataSP { set { sysDataSP = value; } private get { return sysDataSP; } }
        /// <summary>
        /// The search text argument is a literal null, and a fixed number follows it. Then come two
        /// arguments each for EntryID, GarvaliaDeviceFK and VideoId, _1 before _2. The procedure
        /// must expect this exact order.
        /// </summary>
        public string Search()
        {
            return "EXEC " + SysDataSP + ".VideoUpoad " + Utils.GetSessionValue(Sessions.UserEntryID, "577658185") + "," + Utils.GetSessionValue(Sessions.SessionID, "577658185")
                + ",null,16833," + Utils.valNull(EntryID_1?.ToString(), true)
                + "," + Utils.valNull(EntryID_2?.ToString(), true)
                + "," + Utils.valNull(GarvaliaDeviceFK_1?.ToString(), true)
                + "," + Utils.valNull(GarvaliaDeviceFK_2?.ToString(), true)
                + "," + Utils.valNull(VideoId_1?.ToString(), true)
                + "," + Utils.valNull(VideoId_2?.ToString(), true);
        }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? GarvaliaDeviceFK_1 { get; set; }
        public int? GarvaliaDeviceFK_2 { get; set; }
        public int? VideoId_1 { get; set; }
        public int? VideoId_2 { get; set; }
    }
}
