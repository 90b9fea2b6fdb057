/*
 * Maps a dbo table row, renders its column values as text, lazily loads its parent header row and
 * builds call-escape strings for a stored procedure that pages and steps through rows. ToString,
 * ToStringJson and ToStringUrl all derive from ToStringUrlParameters by plain text replacement, so
 * a change to that method changes every rendering. The row-navigation builders read the user entry
 * ID and session ID from session values on each call and share the static SysDataSP name, so
 * setting it redirects every instance at once.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbWsRmtReqLinkAccountOut", Schema = "dbo")]
    public partial class WsRmtReqLinkAccountOut
    {
        public WsRmtReqLinkAccountOut() { }

        // ------------------------------------------------------------------------------------------------------------
        public static string SysDataSP { private get; set; } = "sp_WsRmtReqLinkAccountOut";

        // ------------------------------------------------------------------------------------------------------------
        public string _ModelName { get { return "WsRmtReqLinkAccountOut"; } }
        public string _TableName { get { return "tbWsRmtReqLinkAccountOut"; } }
        public string _SelectSQL { get { return "dbo.vwWsRmtReqLinkAccountOut"; } }

        // ------------------------------------------------------------------------------------------------------------
        public override string ToString()
        {
            // Removing "&", the "%7B0%7D/" sequence and "=" joins names and values, e.g. EntryID
            // 5, IsDeleted false, SysRowVersion 3 yields "EntryID5IsDeletedFalseSysRowVersion3".
            return ToStringUrlParameters().Replace("&", "").Replace("%7B0%7D/", "").Replace("=", "");
        }

        /// <summary>
        /// Unlike the other renderings, this one defaults to including the parent header's fields.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // The parent segment ends with "]", which becomes "}"; each "=" becomes ":", so
            // "&EntryID=5" turns into "EntryID:5". Brackets or "=" inside column values are
            // rewritten too.
            return ToStringUrlParameters(withParents).Replace("&", "")
                .Replace("%7B0%7D/", "").Replace("=", ":")
                .Replace("[", "{").Replace("]", "}");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Segment order is fixed. Null or empty strings, null nullables and an EntryID or
            // foreign key below 1 are left out, while IsDeleted and SysRowVersion are always
            // written. Values go in unencoded.
            return "" 
                 + (EntryID < 1 ? "" : $"&EntryID={EntryID.ToString()}")
                 + (WsRmtReqLinkAccountHdrFK < 1 ? "" : withParents ? $"&WsRmtReqLinkAccountHdrWsRmtReqLinkAccountHdrFK={WsRmtReqLinkAccountHdrWsRmtReqLinkAccountHdrFK.ToStringUrlParameters(withParents)}]" : $"&WsRmtReqLinkAccountHdrFK={WsRmtReqLinkAccountHdrFK.ToString()}")
                 + (string.IsNullOrEmpty(RmtTransRef) ? "" : $"&RmtTransRef={RmtTransRef}")
                 + (string.IsNullOrEmpty(param1) ? "" : $"&param1={param1}")
                 + (string.IsNullOrEmpty(param1_description) ? "" : $"&param1_description={param1_description}")
                 + (string.IsNullOrEmpty(param2) ? "" : $"&param2={param2}")
                 + (string.IsNullOrEmpty(param2_Description) ? "" : $"&param2_Description={param2_Description}")
                 + (string.IsNullOrEmpty(responseId) ? "" : $"&responseId={responseId}")
                 + (string.IsNullOrEmpty(responseCode) ? "" : $"&responseCode={responseCode}")
                 + (string.IsNullOrEmpty(status) ? "" : $"&status={status}")
                 + (string.IsNullOrEmpty(responseDescription) ? "" : $"&responseDescription={responseDescription}")
                 + (!CreatedBy.HasValue ? "" : $"&CreatedBy={CreatedBy.ToString()}")
                 + (!CreatedOn.HasValue ? "" : $"&CreatedOn={CreatedOn.ToString()}")
                 + (!UpdatedBy.HasValue ? "" : $"&UpdatedBy={UpdatedBy.ToString()}")
                 + (!UpdatedOn.HasValue ? "" : $"&UpdatedOn={UpdatedOn.ToString()}")
                 + $"&IsDeleted={IsDeleted.ToString()}&SysRowVersion={SysRowVersion.ToString()}"
                 + (string.IsNullOrEmpty(SysRef) ? "" : $"&SysRef={SysRef}")
                 + "";
        }

        public string ToStringUrl()
        {
            // Only "&" and "%7D" are removed here, so "=" stays between each name and value.
            return ToStringUrlParameters().Replace("&", "").Replace("%7D", "");
        }

        // ------------------------------------------------------------------------------------------------------------
        private WsRmtReqLinkAccountHdr _wsRmtReqLinkAccountHdr;

        /// <summary>
        /// A foreign key below 1 returns null with no query. Otherwise the first matching header is
        /// cached in the private field. A null result is not cached, so the next read queries
        /// again, and a later change to the key does not refresh a cached header.
        /// </summary>
        [ForeignKey("WsRmtReqLinkAccountHdrFK"), InverseProperty("WsRmtReqLinkAccountOutWsRmtReqLinkAccountHdrFKs")]
        public virtual WsRmtReqLinkAccountHdr WsRmtReqLinkAccountHdrWsRmtReqLinkAccountHdrFK { get { if (WsRmtReqLinkAccountHdrFK >= 1) { return (_wsRmtReqLinkAccountHdr ?? (_wsRmtReqLinkAccountHdr = DTO.WsRmtReqLinkAccountHdr_X($"SELECT * FROM tbWsRmtReqLinkAccountHdr WHERE EntryID = {WsRmtReqLinkAccountHdrFK.ToString()}").FirstOrDefault())); } else { return (null); } } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Doubled braces in the interpolation produce a literal "{call name(1,...)}" escape.
            // Page values are formatted culture-invariant, so pageNo 2 and pageSize 25 give
            // "@PageNo=2,@PageSize=25".
            return $"{{call {SysDataSP}(1"
                + $",@UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "")},@SessionID={Utils.GetSessionValue(Sessions.SessionID, "")},@WCF={Utils.valNull(search)},@PageNo={pageNo.ToString(CultureInfo.InvariantCulture)},@PageSize={pageSize.ToString(CultureInfo.InvariantCulture)})}}";
        }

        public static string RowFirst(int id, string search = "")
        {
            // Same prefix as ALL, but the row ID goes in @RowFirst instead of the paging pair.
            return $"{{call {SysDataSP}(1"
                + $",@UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "")},@SessionID={Utils.GetSessionValue(Sessions.SessionID, "")},@WCF={Utils.valNull(search)},@RowFirst={id.ToString(CultureInfo.InvariantCulture)})}}";
        }

        public static string RowLast(int id, string search = "")
        {
            // Differs from RowFirst only in passing the ID as @RowLast.
            return $"{{call {SysDataSP}(1"
                + $",@UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "")},@SessionID={Utils.GetSessionValue(Sessions.SessionID, "")},@WCF={Utils.valNull(search)},@RowLast={id.ToString(CultureInfo.InvariantCulture)})}}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Passes the ID as @RowPrevious, with the same search text filter as the other
            // builders.
            return $"{{call {SysDataSP}(1"
                + $",@UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "")},@SessionID={Utils.GetSessionValue(Sessions.SessionID, "")},@WCF={Utils.valNull(search)},@RowPrevious={id.ToString(CultureInfo.InvariantCulture)})}}";
        }

        public static string RowNext(int id, string search = "")
        {
            // Passes the ID as @RowNext; the ID is formatted culture-invariant like the others.
            return $"{{call {SysDataSP}(1"
                + $",@UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "")},@SessionID={Utils.GetSessionValue(Sessions.SessionID, "")},@WCF={Utils.valNull(search)},@RowNext={id.ToString(CultureInfo.InvariantCulture)})}}";
        }
        // ------------------------------------------------------------------------------------------------------------
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// A value below 1 is treated as no key and is left out of every rendering.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string RmtTransRef { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written into the renderings, even when zero.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// A value of 1 or more makes the header property run its lookup.
        /// </summary>
        public int WsRmtReqLinkAccountHdrFK { get; set; }
        public string param1 { get; set; }
        public string param1_description { get; set; }
        public string param2 { get; set; }
        public string param2_Description { get; set; }
        public string responseCode { get; set; }
        public string responseDescription { get; set; }
        public string responseId { get; set; }
        public string status { get; set; }
    } // public class WsRmtReqLinkAccountOut
}
