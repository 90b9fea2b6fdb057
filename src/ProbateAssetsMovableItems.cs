/*
 * Maps one row of tbProbateAssetsMovableItems: an item description, a valuation, notes and an
 * optional attachment key, tied to a probate record. The static methods build command text from
 * the shared SysDataSP name, the session ids and paging or row-navigation arguments, in the same
 * form as the other models. The instance methods render the row as text and lazily load and cache
 * the probate and attachment parents through DTO. They also list distribution children by querying
 * on this row's EntryID.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using A;

namespace ErpWeb.Services.Models
{
    //============================================================
    [Table("tbProbateAssetsMovableItems", Schema = "dbo")]
    public class ProbateAssetsMovableItems
    {
        #region Properties

        public int EntryID { get; set; }
        public int ProbateFK { get; set; }
        public string ItemDescription { get; set; }
        public decimal CurrentValuation { get; set; }
        public string Notes { get; set; }
        public int? ProbateAttachmentFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        #endregion Properties

        /// <summary>
        /// This field is static and shared by every caller. Set SysDataSP before calling ALL or the
        /// Row methods, since they read it at call time.
        /// </summary>
        static string SP = OTWB.B(1396824);
        public static string SysDataSP { private get { return SP; } set { SP = value; } }

        /// <summary>
        /// Uses the same composition as the other models' ALL. The search text passes through
        /// Utils.valNull, and the paging numbers use invariant culture, so 3 and 50 stay 3 and 50
        /// under any culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share this prefix and differ only in the
        /// piece placed before id.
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

        public string _ModelName { get { return OTWB.B(1396625); } }
        public string _TableName { get { return OTWB.B(1396676); } }
        public string _SelectSQL { get { return OTWB.B(1396731); } }
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Renders the row field by field. Null or empty text fields, and a CurrentValuation
            // below 1, take their unset piece, so a valuation of 0.5 renders like 0. A ProbateFK
            // below 1 and a null ProbateAttachmentFK add nothing. ItemDescription and Notes are
            // inserted as they are, so any of their text that matches a piece later replaced by
            // ToString, ToStringJson or ToStringUrl is changed as well.
            return OTWB.B(8419) + ((EntryID < 1) ? OTWB.B(15109) : OTWB.B(15084) + EntryID + OTWB.B(6461)) + ((ProbateFK < 1) ? "" : (withParents) ? OTWB.B(557501) + ProbateProbateFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(557472) + ProbateFK + OTWB.B(6461)) + ((string.IsNullOrEmpty(ItemDescription)) ? OTWB.B(464824) : OTWB.B(464783) + ItemDescription + OTWB.B(6461)) + ((CurrentValuation < 1) ? OTWB.B(1391675) : OTWB.B(1391632) + CurrentValuation + OTWB.B(6461)) + ((string.IsNullOrEmpty(Notes)) ? OTWB.B(15845) : OTWB.B(15824) + Notes + OTWB.B(6461)) + ((!ProbateAttachmentFK.HasValue) ? "" : (withParents) ? OTWB.B(1389973) + ProbateAttachmentProbateAttachmentFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(1389924) + ProbateAttachmentFK + OTWB.B(6461)) + ((!CreatedBy.HasValue) ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy + OTWB.B(6461)) + ((!CreatedOn.HasValue) ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn + OTWB.B(6461)) + ((!UpdatedBy.HasValue) ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy + OTWB.B(6461)) + ((!UpdatedOn.HasValue) ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn + OTWB.B(6461)) + OTWB.B(16108) + IsDeleted + OTWB.B(16137) + SysRowVersion + OTWB.B(6461) + ((string.IsNullOrEmpty(SysRef)) ? OTWB.B(16199) : OTWB.B(16176) + SysRef + OTWB.B(6461)) + OTWB.B(16224);
        }
        public string ToStringUrl()
        {
            // Strips the pieces that wrap the output and that follow each value.
            return ToStringUrlParameters().Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
        }

        #region Children

        //------------------------------------------------------------
        // 
        // ProbateAssetsMovableItemsDistribution	(tbProbateAssetsMovableItemsDistribution)
        // [ProbateAssetsMovableItemsFK]  -->  [ProbateAssetsMovableItemsDistributionProbateAssetsMovableItemsFKs]
        // 
        //------------------------------------------------------------

        public virtual async Task<ICollection<ProbateAssetsMovableItemsDistribution>> ProbateAssetsMovableItemsDistributionProbateAssetsMovableItemsFKs(string sqlFilter = "")
        {
            // Filters on this row's EntryID, then appends sqlFilter as given, so an empty
            // sqlFilter adds nothing beyond the EntryID filter. The method is marked async but
            // awaits nothing and returns the DTO result directly, so it completes synchronously.
            // An EntryID of 0 still runs the query.
            return DTO.ProbateAssetsMovableItemsDistribution_X(OTWB.B(4820) + EntryID + OTWB.B(4451) + OTWB.B(932716) + sqlFilter);
        }

        #endregion Children
        #region Parents

        //------------------------------------------------------------
        // 
        // ProbateAssetsMovableItems	(tbProbateAssetsMovableItems)
        // [ProbateFK]  -->  [ProbateAssetsMovableItemsProbateFKs]
        // 
        //------------------------------------------------------------

        Probate ProbateRecord = null;
        /// <summary>
        /// A key below 1 returns null without a lookup. Otherwise the first read queries
        /// DTO.Probate_X with OTWB.B(557677) and the key, then caches the first row. A missing row
        /// leaves the cache null, so later reads query again.
        /// </summary>
        [ForeignKey("ProbateFK"), InverseProperty("ProbateAssetsMovableItemsProbateFKs")]
        public virtual Probate ProbateProbateFK { get { return (ProbateFK < 1) ? null : (ProbateRecord == null) ? ProbateRecord = DTO.Probate_X(OTWB.B(557677) + ProbateFK).FirstOrDefault() : ProbateRecord; } }

        //------------------------------------------------------------
        // 
        // ProbateAssetsMovableItems	(tbProbateAssetsMovableItems)
        // [ProbateAttachmentFK]  -->  [ProbateAssetsMovableItemsProbateAttachmentFKs]
        // 
        //------------------------------------------------------------

        ProbateAttachment ProbateAttachmentRecord = null;
        /// <summary>
        /// Because this key is nullable, only a null value skips the lookup, and a value of 0 still
        /// queries DTO.ProbateAttachment_X. The cached record is kept even if ProbateAttachmentFK
        /// changes afterwards.
        /// </summary>
        [ForeignKey("ProbateAttachmentFK"), InverseProperty("ProbateAssetsMovableItemsProbateAttachmentFKs")]
        public virtual ProbateAttachment ProbateAttachmentProbateAttachmentFK { get { return (ProbateAttachmentFK == null) ? null : (ProbateAttachmentRecord == null) ? ProbateAttachmentRecord = DTO.ProbateAttachment_X(OTWB.B(1390022) + ProbateAttachmentFK).FirstOrDefault() : ProbateAttachmentRecord; } }

        #endregion Parents

    }
    //============================================================
}
