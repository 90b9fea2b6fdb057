/*
 * Entity mapped to dbo.tbItemSize that renders its fields as text and builds query strings for
 * data requests. ToStringUrlParameters builds the base text, and ToString, ToStringJson and
 * ToStringUrl reshape it with string replacements. The static request builders share the static
 * SysDataSP and read user and session ids from the session. SparepartItemSizeFKs fetches spare
 * parts through DTO.Sparepart_X on a worker thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbItemSize", Schema = "dbo")]
    public class ItemSize
    {
        public ItemSize() { }

        /// <summary>
        /// Key; values below 1 count as unset and are left out of the text forms.
        /// </summary>
        public int EntryID { get; set; }
        public string ItemSizeName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }

        public string _ModelName { get { return "itemSize"; } }

        public string _TableName { get { return "tbItemSize"; } }

        public string _SelectSQL { get { return "SELECT * FROM tbItemSize"; } }

        public override string ToString()
        {
            // Removes every "&", including any inside ItemSizeName, so the pairs run together:
            // "EntryID=5ItemSizeName=XLIsDeleted=FalseSysRowVersion=3".
            return ToStringUrlParameters().Replace($"{{\"", "{ ").Replace($"\"}}", " }")
                .Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // The quote and colon patterns can appear only if ItemSizeName contains them, since
            // the flat text has no quotes of its own.
            return ToStringUrlParameters(withParents)
                                        .Replace("{\"", "{ ")
                                        .Replace("\"}", " }")
                                        .Replace("\":\"", "\" : \"")
                                        .Replace("\",\"", "\", \"")
                                        .Replace("\":", "\" : ")
                                        .Replace(",\"", ", \"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Starts with "&" and ends each present pair with "&". EntryID 5, ItemSizeName "XL",
            // no audit fields, IsDeleted false and SysRowVersion 3 give
            // "&EntryID=5&ItemSizeName=XL&IsDeleted=False&SysRowVersion=3&". Dates use their
            // default culture-dependent format.
            return $"&{(EntryID < 1 ? "" : $"EntryID={EntryID}&")}"
                                    + $"{(string.IsNullOrEmpty(ItemSizeName) ? "" : $"ItemSizeName={ItemSizeName}&")}"
                                    + $"{(CreatedBy == null ? "" : $"CreatedBy={CreatedBy}&")}"
                                    + $"{(CreatedOn == null ? "" : $"CreatedOn={CreatedOn}&")}"
                                    + $"{(UpdatedBy == null ? "" : $"UpdatedBy={UpdatedBy}&")}"
                                    + $"{(UpdatedOn == null ? "" : $"UpdatedOn={UpdatedOn}&")}"
                                    + $"IsDeleted={IsDeleted}&"
                                    + $"SysRowVersion={SysRowVersion}&"
                                    ;
        }

        /// <summary>
        /// Strips "#", "&amp;" and "?", so the pairs run together with no separator.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("#", "").Replace("&", "").Replace("?", ""); }

        public virtual async Task<ICollection<Sparepart>> SparepartItemSizeFKs(string sqlFilter = "")
        {
            // Task.Run moves the synchronous DTO call onto a pool thread; sqlFilter is passed
            // through unchanged.
            return await Task.Run(() => DTO.Sparepart_X(sqlFilter));
        }

        /// <summary>
        /// Static, so a change through the setter applies to every later request built by this
        /// type.
        /// </summary>
        private static string _SysDataSP = "asi.pErpWeb_Data";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // User and session ids default to "0" when absent from the session, and the search
            // text is URL-escaped. Page numbers use invariant culture: pageNo 2 and pageSize 25
            // give "pageNo=2&pageSize=25".
            return $"?DoTop=500&SysDataSP={SysDataSP}&userEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}&SessionID={Utils.GetSessionValue(Sessions.SessionID, "0")}&search={System.Uri.EscapeDataString(Utils.valNull(search))}&Action=ALL&searchOr=&pageNo={pageNo.ToString(CultureInfo.InvariantCulture)}&pageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// The four Row methods differ only in Action and navigate relative to row id under the
        /// same escaped search filter.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $"?DoTop=500&SysDataSP={SysDataSP}&userEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}&SessionID={Utils.GetSessionValue(Sessions.SessionID, "0")}&search={System.Uri.EscapeDataString(Utils.valNull(search))}&Action=ROW_FIRST&id={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"?DoTop=500&SysDataSP={SysDataSP}&userEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}&SessionID={Utils.GetSessionValue(Sessions.SessionID, "0")}&search={System.Uri.EscapeDataString(Utils.valNull(search))}&Action=ROW_LAST&id={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"?DoTop=500&SysDataSP={SysDataSP}&userEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}&SessionID={Utils.GetSessionValue(Sessions.SessionID, "0")}&search={System.Uri.EscapeDataString(Utils.valNull(search))}&Action=ROW_PREVIOUS&id={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"?DoTop=500&SysDataSP={SysDataSP}&userEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}&SessionID={Utils.GetSessionValue(Sessions.SessionID, "0")}&search={System.Uri.EscapeDataString(Utils.valNull(search))}&Action=ROW_NEXT&id={id.ToString(CultureInfo.InvariantCulture)}";
        }

    }
}
