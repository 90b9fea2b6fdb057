/*
 * Maps a card row in the dbo.tbFsCard table and builds the strings the data layer is sent. The
 * parent ChatLogin and FsOwner records are loaded lazily through DTO calls keyed by the foreign
 * key values, and are cached in private fields. Static builders join the static SysDataSP, the
 * session's user and session IDs, the search text and a paging or navigation value.
 * ToStringUrlParameters writes the card's fields into one string; ToString, ToStringJson and
 * ToStringUrl each rewrite that string with chained Replace calls. SysDataSP must be assigned
 * before any builder runs.
 */
using System.Linq;
using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbFsCard", Schema = "dbo")]
    public partial class FsCard
    {
        /// <summary>
        /// Holds the owner once it has been loaded. Nothing shown resets it, so after a successful
        /// load, changing FsOwnerFK still returns the earlier owner.
        /// </summary>
        private FsOwner DBfsOwnerFK;
        /// <summary>
        /// Holds the chat login once it has been loaded, with the same lifetime as the owner cache.
        /// </summary>
        private ChatLogin DBchatLoginFK;
        private static string sysDataSP = OTWB.B(181703);

        #region Public Properties

        /// <summary>
        /// Each read builds a fresh string from a fixed table key; nothing is stored.
        /// </summary>
        public string _ModelName { get { return OTWB.B(181292); } }
        public string _SelectSQL { get { return OTWB.B(181322); } }
        public string _TableName { get { return OTWB.B(181305); } }

        [ForeignKey("ChatLoginFK")]
        [InverseProperty("FsCardChatLoginFKs")]
        public virtual ChatLogin ChatLoginChatLoginFK
        {
            get
            {
                // A null key returns null straight away and leaves the cache untouched.
                if (ChatLoginFK.HasValue) // since the foreign key is NULLABLE
                {
                    if (DBchatLoginFK == null)
                    {
                        // FirstOrDefault yields null when there is no match, so the cache stays
                        // empty and the next read queries again.
                        DBchatLoginFK = DTO.ChatLogin_X(OTWB.B(181658) + ChatLoginFK.ToString()).FirstOrDefault();
                    }
                }
                else
                {
                    return null;
                }
                return DBchatLoginFK;
            }
        }

        [ForeignKey("FsOwnerFK")]
        [InverseProperty("FsCardFsOwnerFKs")]
        public virtual FsOwner FsOwnerFsOwnerFK
        {
            get
            {
                // Any key below 1 counts as no owner and skips the query; for example, 0 on an
                // unsaved card returns null.
                if (FsOwnerFK < 1) return null;  // since the foreign key is Non-Nullable
                if (DBfsOwnerFK == null)
                {
                    DBfsOwnerFK = DTO.FsOwner_X(OTWB.B(181565) + FsOwnerFK.ToString()).FirstOrDefault();
                }
                return DBfsOwnerFK;
            }
        }

        /// <summary>
        /// The page values are formatted with the invariant culture. With pageNo 2 and pageSize 25,
        /// the text "2" and "25" is appended, whatever the server locale. The search text goes
        /// through Utils.valNull before it is joined.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share the same prefix and search part. They
        /// differ only in the marker string placed before the id.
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

        /// <summary>
        /// The caller's filter is used only when it differs from the string OTWB.B(181388) returns,
        /// and it then gets a prefix. The card's own serialization, without parents, selects the
        /// related rows.
        /// </summary>
        public virtual async Task<ICollection<FsTrans>> FsTransFsCardFKs(string sqlFilter = "")
        {
            string SQLfilter = OTWB.B(181379);
            if (sqlFilter != OTWB.B(181388)) SQLfilter = OTWB.B(181370) + sqlFilter;
            return await DTO.FsTrans(OTWB.B(181424) + this.ToStringUrlParameters() + SQLfilter);
        }

        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), OTWB.B(181388));
        }

        /// <summary>
        /// withParents defaults to true, so the parent records are nested in the output. Building
        /// them reads both lazy properties and may query the data layer.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace(OTWB.B(8419), OTWB.B(181388)).Replace(OTWB.B(16224), OTWB.B(181388)).Replace(OTWB.B(6461), OTWB.B(181388));
        }

        /// <summary>
        /// Each field adds either a value fragment or a fixed fragment for a missing value, always
        /// in the same order. Ids count only when they are 1 or more. The dates use
        /// DateTime.ToString, so their text follows the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return OTWB.B(8419) + (EntryID >= 1 ? OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461) : OTWB.B(15109)) + (FsOwnerFK >= 1 ? (withParents ? OTWB.B(181406) + FsOwnerFsOwnerFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(181377) + FsOwnerFK.ToString() + OTWB.B(6461)) : OTWB.B(181388)) + (string.IsNullOrEmpty(CardNumber) ? OTWB.B(181466) : OTWB.B(181435) + CardNumber + OTWB.B(6461)) + (!ChatLoginFK.HasValue ? OTWB.B(181388) : (withParents ? OTWB.B(181532) + ChatLoginChatLoginFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(181499) + ChatLoginFK.ToString() + OTWB.B(6461))) + (!CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461)) + (!CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461)) + (!UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461)) + (!UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461)) + OTWB.B(16108) + IsDeleted.ToString() + OTWB.B(16137) + SysRowVersion.ToString() + OTWB.B(6461) + (string.IsNullOrEmpty(SysRef) ? OTWB.B(16199) : OTWB.B(16176) + SysRef + OTWB.B(6461)) + OTWB.B(16224);
        }

        #endregion
        public string CardNumber { get; set; }
        public int? ChatLoginFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public int FsOwnerFK { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// One value is shared by every instance and every static builder. If it is null,
        /// concatenation inserts nothing in its place.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

}
