/*
 * Represents one row of the dbo.tbBirthsAttachmentType table and renders it as strings.
 * ToStringUrlParameters is the single builder: it joins fixed OTWB.B fragments with each property
 * value, and ToString, ToStringJson and ToStringUrl each pass its output through a chain of
 * Replace calls. The static ALL and Row* methods build a separate request string from the shared
 * static SysDataSP, the session's user and session IDs, the search text and a page or row ID, so
 * SysDataSP must be set before they are called.
 */
namespace ErpWeb.Services.Models
{
    using A;
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json;
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using System.Runtime.CompilerServices;

    [Table("tbBirthsAttachmentType", Schema="dbo")]
    public partial class BirthsAttachmentType
    {
        /// <summary>
        /// Static, so all instances share one value read from OTWB.B.
        /// </summary>
        private static string _entityName = OTWB.B(320539);

        public string _ModelName
        {
            get
            {
                return OTWB.B(320250);
            }
        }

        public string _TableName
        {
            get
            {
                return OTWB.B(320291);
            }
        }

        public string _SelectSQL
        {
            get
            {
                return OTWB.B(320336);
            }
        }

        /// <summary>
        /// The Replace calls run in order, so a later one can act on text produced by an earlier
        /// one.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
        }

        /// <summary>
        /// withParents is passed on, but ToStringUrlParameters in this class never reads it, so
        /// true and false give the same result.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // EntryID counts as set only from 1 upward, so 0 or a negative ID takes the
            // OTWB.B(15109) fragment; empty nullable fields take their own fragment, while
            // IsRequired, IsDeleted and SysRowVersion are always written.
            string[] textArray2 = new string[] { OTWB.B(8419), (this.EntryID >= 1L) ? (OTWB.B(15084) + this.EntryID.ToString() + OTWB.B(6461)) : OTWB.B(15109), string.IsNullOrEmpty(this.BirthsAttachmentTypeName) ? OTWB.B(320478) : (OTWB.B(320419) + this.BirthsAttachmentTypeName + OTWB.B(6461)), OTWB.B(24846), this.IsRequired.ToString(), OTWB.B(6461), !this.CreatedBy.HasValue ? OTWB.B(15897) : (OTWB.B(15868) + this.CreatedBy.ToString() + OTWB.B(6461)), !this.CreatedOn.HasValue ? OTWB.B(15957) : (OTWB.B(15928) + this.CreatedOn.ToString() + OTWB.B(6461)), !this.UpdatedBy.HasValue ? OTWB.B(16017) : (OTWB.B(15988) + this.UpdatedBy.ToString() + OTWB.B(6461)), !this.UpdatedOn.HasValue ? OTWB.B(16077) : (OTWB.B(16048) + this.UpdatedOn.ToString() + OTWB.B(6461)), OTWB.B(16108), this.IsDeleted.ToString(), OTWB.B(16137), this.SysRowVersion.ToString(), OTWB.B(24877) };
            return string.Concat(textArray2);
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The integers use the invariant culture, so the text is the same under any thread
            // culture; for pageNo 2 and pageSize 25 it ends in "2", OTWB.B(16477), "25". A null
            // SysDataSP adds nothing to the concatenation.
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The Row* methods differ only in the fragment placed before id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        public string BirthsAttachmentTypeName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        /// <summary>
        /// Settable by any caller; every ALL and Row* call reads its current value.
        /// </summary>
        public static string SysDataSP { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
