/*
 * Maps a tbNfcCollection row and turns it into text: key=value strings for URLs, logs and
 * JSON-like output, and exec statements that call the save procedure with the session's user and
 * session IDs. Parent rows are loaded on first read through DTO queries keyed on the foreign-key
 * columns and kept in private fields. Only rows that are found are kept, so a miss is queried
 * again on the next read. The static SysDataSP name is shared by every instance and every exec
 * builder, so setting it once changes all later calls.
 */
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbNfcCollection", Schema = "dbo")]
    public partial class NfcCollection
    {
        public NfcCollection()
        {
        }

        /// <summary>
        /// Procedure name used by every exec builder below. It is static, so one value is shared by
        /// all instances and threads.
        /// </summary>
        private static string sysDataSP = "sp_NfcCollection_Save";
        public string _ModelName { get { return "NfcCollection"; } }
        public string _TableName { get { return "tbNfcCollection"; } }

        public string _SelectSQL { get { return "select * from [tbNfcCollection] order by [EntryID] where IsDeleted=0 "; } }

        #region Constructors

        /// <summary>
        /// Drops the leading "?" and turns each "&amp;" into ";", e.g. "?EntryID=5&amp;Notes=&amp;"
        /// becomes "EntryID=5;Notes=;".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&",";").Replace("&", "");
        }

        /// <summary>
        /// Does the same separator swap, turns double quotes into single quotes and renames the two
        /// date keys to StartDate and EndDate. withParents defaults to true here, so parent rows
        /// are loaded and nested in the output.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ";").Replace("\"", "'").Replace("CollectionStartDate", "StartDate").Replace("CollectionEndDate", "EndDate");
        }

        /// <summary>
        /// Writes one key=value&amp; pair per column. An EntryID below 1 and null nullable columns
        /// give an empty value. An NfcCollectorFK below 1, a null UserDeviceFK and a zero
        /// FixedAmount leave their pair out entirely. With withParents, a set key is replaced by
        /// the parent's own parameter string, which triggers the lazy load. Values use the current
        /// culture's ToString and are not URL-encoded.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return $"?{(EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "EntryID=&")}{(NfcCollectorFK >= 1 ? withParents ? "NfcCollectorNfcCollectorFK=" + NfcCollectorNfcCollectorFK.ToStringUrlParameters(withParents) + "&" : "NfcCollectorFK=" + NfcCollectorFK.ToString() + "&" : "")}{(FixedAmount == decimal.Zero ? "" : "FixedAmount=" + FixedAmount.ToString() + "&")}{"CollectionStartDate="}{CollectionStartDate.ToString()}&{(!CollectionEndDate.HasValue ?  "CollectionEndDate=" : "CollectionEndDate=" + CollectionEndDate.ToString() + "&")}{(UserDeviceFK.HasValue ? withParents ? "UserDeviceUserDeviceFK=" + UserDeviceUserDeviceFK.ToStringUrlParameters(withParents) + "&" : "UserDeviceFK=" + UserDeviceFK.ToString() + "&" : "")}{(string.IsNullOrEmpty(Notes) ? "Notes=&" : "Notes=" + Notes + "&")}{(!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&")}{(!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&")}{(!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")}{(!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")}{"IsDeleted="}{IsDeleted.ToString()}&{"SysRowVersion="}{SysRowVersion.ToString()}&{(string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&")}{""}";
        }

        /// <summary>
        /// Removes both "?" and every "&amp;", so the pairs run together with no separator.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        #endregion

        #region Relationships
        /// <summary>
        /// Loads live payments whose NfcCollectionFK equals this EntryID on a thread-pool task. A
        /// null DTO result becomes an empty list, so callers never get null. The result is not
        /// cached, so each call queries again.
        /// </summary>
        public virtual async Task<ICollection<NfcPayment>> NfcPaymentNfcCollectionFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.NfcPayment_X("select * from [tbNfcPayment] where IsDeleted=0 and NfcCollectionFK=" + EntryID) ?? new List<NfcPayment>());
        }

        NfcCollector nfcCollector;
        [InverseProperty("NfcCollectionNfcCollectorFKs")]
        [ForeignKey("NfcCollectorFK")]
        public virtual NfcCollector NfcCollectorNfcCollectorFK
        {
            get
            {
                // Only keys of 1 or more are looked up. A found row is kept in nfcCollector, but a
                // miss leaves it null, so the next read queries again.
                return NfcCollectorFK >= 1 ? nfcCollector ?? (nfcCollector = DTO.NfcCollector_X("select top 1 * from [tbNfcCollector] where IsDeleted=0 and EntryID=" + NfcCollectorFK).FirstOrDefault()) : null;
            }
        }

        UserDevice userDevice;
        [InverseProperty("NfcCollectionUserDeviceFKs")]
        [ForeignKey("UserDeviceFK")]
        public virtual UserDevice UserDeviceUserDeviceFK
        {
            get
            {
                // Works the same way as the collector lookup, keyed on the nullable UserDeviceFK.
                // Any value, zero included, triggers the query.
                return UserDeviceFK.HasValue ? userDevice ?? (userDevice = DTO.UserDevice_X("select top 1 * from [tbUserDevice] where IsDeleted=0 and EntryID=" + UserDeviceFK).FirstOrDefault()) : null;
            }
        }
        #endregion
        #region Json

        /// <summary>
        /// The setter is public and the getter private, so callers can change the procedure but
        /// only the builders below read it.
        /// </summary>
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

        /// <summary>
        /// Builds the exec text from the session user and session IDs (or the "valnull" fallback),
        /// the search passed through Utils.valNull, then page number and size in the invariant
        /// culture. For example, pageNo 2 and pageSize 25 end the text with ", 2, 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "valnull")}, {Utils.GetSessionValue(Sessions.SessionID, "valnull")}, {Utils.valNull(search)}, {pageNo.ToString(CultureInfo.InvariantCulture)}, {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Uses the same prefix as ALL, with the row id in place of the paging pair. RowLast,
        /// RowPrevious and RowNext build the same text for the same arguments.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "valnull")}, {Utils.GetSessionValue(Sessions.SessionID, "valnull")}, {Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
            return $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "valnull")}, {Utils.GetSessionValue(Sessions.SessionID, "valnull")}, {Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "valnull")}, {Utils.GetSessionValue(Sessions.SessionID, "valnull")}, {Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "valnull")}, {Utils.GetSessionValue(Sessions.SessionID, "valnull")}, {Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public DateTime? CollectionEndDate { get; set; }
        public DateTime CollectionStartDate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public decimal FixedAmount { get; set; }
        public bool IsDeleted { get; set; }
        public int NfcCollectorFK { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int? UserDeviceFK { get; set; }
    }

}
