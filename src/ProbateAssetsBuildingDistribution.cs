using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    #region "Table ProbateAssetsBuildingDistribution"
    #if REPEAT // built in ProbateAssetsBuildingDistribution.Mapped.cs
    [Table("tbProbateAssetsBuildingDistribution", Schema = "dbo")]
    #endif
    public partial class ProbateAssetsBuildingDistribution
    {
        ProbateAssetsBuilding _ProbateAssetsBuildingProbateAssetsBuildingFK;
        ProbateRelatives _ProbateRelativesProbateRelativesFK;
        public ProbateAssetsBuildingDistribution()
        {
        }

        /// <summary>
        /// Static, so a value set through SysDataSP applies to every caller of ALL and the Row
        /// navigation methods, not just one instance.
        /// </summary>
        static string _SysDataSP = A.OTWB.B(1392355);

        public string _ModelName
        {
            get { return A.OTWB.B(1391873); }
        }

        public string _TableName
        {
            get { return A.OTWB.B(1391940); }
        }

        public string _SelectSQL
        {
            get { return A.OTWB.B(1392011); }
        }

        public override string ToString()
        {
            // Display text is the URL-parameter form with some separators swapped and one removed;
            // it depends on ToStringUrlParameters emitting those separators.
            return this.ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
        }

        /// <summary>
        /// Parents are included by default here, unlike ToStringUrlParameters; each parent is
        /// loaded on demand, so this can query the database once per parent not yet cached.
        /// </summary>
        #if REPEAT // built in ProbateAssetsBuildingDistribution.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents:withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }
        #endif

        /// <summary>
        /// A foreign key below 1 means no parent, and that parent entry is dropped entirely.
        /// EntryID, AmountDue and the nullable audit fields still emit an entry when unset, so the
        /// field set stays fixed.
        /// </summary>
        #if REPEAT // built in ProbateAssetsBuildingDistribution.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return A.OTWB.B(8419) + (EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461)) +
            (ProbateAssetsBuildingFK < 1 ? "" : withParents ? A.OTWB.B(1392177) + ProbateAssetsBuildingProbateAssetsBuildingFK.ToStringUrlParameters(withParents: withParents) + A.OTWB.B(3607) : A.OTWB.B(1392120) + ProbateAssetsBuildingFK.ToString() + A.OTWB.B(6461)) +
            (ProbateRelativesFK < 1 ? "" : withParents ? A.OTWB.B(1390834) + ProbateRelativesProbateRelativesFK.ToStringUrlParameters(withParents: withParents) + A.OTWB.B(3607) : A.OTWB.B(1390787) + ProbateRelativesFK.ToString() + A.OTWB.B(6461)) +
            (AmountDue < 1 ? A.OTWB.B(288648) : A.OTWB.B(288619) + AmountDue.ToString() + A.OTWB.B(6461)) +
            (!CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461)) +
            (!CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461)) +
            (!UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461)) +
            (!UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461)) +
            A.OTWB.B(16108) + IsDeleted.ToString() + A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(6461) +
            (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461)) +
            A.OTWB.B(16224);
        }
        #endif

        /// <summary>
        /// Strips the wrapping and separator text so only the bare parameter list remains.
        /// </summary>
        #if REPEAT // built in ProbateAssetsBuildingDistribution.Mapped.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
        }
        #endif

        #if REPEAT // built in ProbateAssetsBuildingDistribution.Mapped.cs
        [InverseProperty("ProbateAssetsBuildingDistributionProbateAssetsBuildingFKs")]
        [ForeignKey("ProbateAssetsBuildingFK")]
        public virtual ProbateAssetsBuilding ProbateAssetsBuildingProbateAssetsBuildingFK
        {
            // The lookup result is cached in the backing field after the first access, so later
            // reads skip the database. Only element [0] is taken, so an empty result throws rather
            // than returning null.
            get { return ProbateAssetsBuildingFK < 1 ? null : _ProbateAssetsBuildingProbateAssetsBuildingFK = _ProbateAssetsBuildingProbateAssetsBuildingFK ?? DTO.ProbateAssetsBuilding_X(A.OTWB.B(1392234) + ProbateAssetsBuildingFK.ToString()).FirstOrDefault(); }
        }
        #endif

        #if REPEAT // built in ProbateAssetsBuildingDistribution.Mapped.cs
        [ForeignKey("ProbateRelativesFK")]
        [InverseProperty("ProbateAssetsBuildingDistributionProbateRelativesFKs")]
        public virtual ProbateRelatives ProbateRelativesProbateRelativesFK
        {
            // Same caching and first-row rule as the building parent above.
            get { return ProbateRelativesFK < 1 ? null : _ProbateRelativesProbateRelativesFK = _ProbateRelativesProbateRelativesFK ?? DTO.ProbateRelatives_X(A.OTWB.B(1391011) + ProbateRelativesFK.ToString()).FirstOrDefault(); }
        }
        #endif

        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Page number and size use the invariant culture so the call text does not vary with the
        /// server locale; for example, page 2 of 25 sends 2 and 25.
        /// </summary>
        #if REPEAT // built in ProbateAssetsBuildingDistribution.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
            A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16452) +
            pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// First, Last, Previous and Next build the same prefix and differ only in the mode text
        /// placed before id. The search text is passed so navigation stays within the current
        /// filter.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
            A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16506) + 
            id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
            A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16535) + 
            id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
            A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16562) + 
            id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
            A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16597) + 
            id.ToString(CultureInfo.InvariantCulture);
        }
    }
    #endregion
}
