/*
 * Holds one row of the dbo.tbTaxableTransaction table and builds text from it.
 * ToStringUrlParameters joins every column into one string, giving each column its own fragment.
 * ToString, ToStringJson and ToStringUrl each run a chain of Replace calls over that single
 * string, so a change to a fragment in ToStringUrlParameters reaches all three. The static
 * builders start from the shared SysDataSP value and the user and session IDs read from the
 * session. They then add a search value and either paging numbers or a row id.
 */
using Newtonsoft.Json;
using A;
using System;
using System.Diagnostics;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbTaxableTransaction", Schema = "dbo")]
    public partial class TaxableTransaction
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int entryId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string taxableTransactionName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long sysRowVersion;
        private static string sqlSource = OTWB.B(615450);

        public string _ModelName { get { return OTWB.B(615181); } }
        public string _TableName { get { return OTWB.B(615218); } }
        public string _SelectSQL { get { return OTWB.B(615259); } }

        public override string ToString()
        {
            // ToString uses the default withParents of false. The Replace calls run left to right,
            // so each one works on the output of the one before it.
            return ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // The first two replacements are the same as in ToString, and three more follow.
            // Unlike ToString, this chain leaves in place the fragment that ends each value.
            return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID below 1 (such as 0), an empty or null name, or a nullable audit column
            // with no value writes an alternate fragment instead of a value. IsDeleted and
            // SysRowVersion are always written. Dates are formatted with the current culture.
            return OTWB.B(8419)
                + (EntryID < 1 ? OTWB.B(15109) : OTWB.B(15084) + this.EntryID.ToString() + OTWB.B(6461))
                + (string.IsNullOrEmpty(TaxableTransactionName) ? OTWB.B(615393) : OTWB.B(615338) + this.TaxableTransactionName + OTWB.B(6461))
                + (!CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + this.CreatedBy.ToString() + OTWB.B(6461))
                + (!CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + this.CreatedOn.ToString() + OTWB.B(6461))
                + (!UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + this.UpdatedBy.ToString() + OTWB.B(6461))
                + (!UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + this.UpdatedOn.ToString() + OTWB.B(6461))
                + OTWB.B(16108) + this.IsDeleted
                + OTWB.B(16137) + this.SysRowVersion + OTWB.B(24877);
        }

        public string ToStringUrl()
        {
            // Removes the leading fragment, one other fragment and every fragment that ends a
            // value, leaving the values joined together.
            return ToStringUrlParameters(false).Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The page numbers use InvariantCulture, so a value such as 1000 stays "1000" under
            // any regional settings. With no arguments the result asks for page 1 with 25 rows.
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                + OTWB.B(16427) + valNull(search) + OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share this prefix and differ only in the
        /// fragment placed before the invariant-formatted id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                + OTWB.B(16427) + valNull(search) + OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                + OTWB.B(16427) + valNull(search) + OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                + OTWB.B(16427) + valNull(search) + OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                + OTWB.B(16427) + valNull(search) + OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
        public string TaxableTransactionName { get; set; }
    }
}
