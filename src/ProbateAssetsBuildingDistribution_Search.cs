using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region "Search ProbateAssetsBuildingDistribution"
    public partial class ProbateAssetsBuildingDistribution_Search
    {
        /// <summary>
        /// Default procedure for this search; the value is the same one the Distribution model uses
        /// by default.
        /// </summary>
        #if REPEAT // built in ProbateAssetsBuildingDistribution_Search.Criteria.cs
        string _SysDataSP = A.OTWB.B(1392355);
        #endif

        public ProbateAssetsBuildingDistribution_Search()
        {
        }

        #if REPEAT // built in ProbateAssetsBuildingDistribution_Search.Criteria.cs
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif

        /// <summary>
        /// Only criteria that hold values are appended, and session identity always leads. Each
        /// range bound is optional on its own, so for example AmountDue_1 alone filters from one
        /// side only.
        /// </summary>
        #if REPEAT // built in ProbateAssetsBuildingDistribution_Search.Criteria.cs
        public string Search()
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
            (!EntryID_1.HasValue ? "" : A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), isNumeric: true)) +
            (!EntryID_2.HasValue ? "" : A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), isNumeric: true)) +
            (!ProbateAssetsBuildingFK_1.HasValue ? "" : A.OTWB.B(1392434) + Utils.valNull(ProbateAssetsBuildingFK_1.ToString(), isNumeric: true)) +
            (!ProbateAssetsBuildingFK_2.HasValue ? "" : A.OTWB.B(1392497) + Utils.valNull(ProbateAssetsBuildingFK_2.ToString(), isNumeric: true)) +
            (!ProbateRelativesFK_1.HasValue ? "" : A.OTWB.B(1391351) + Utils.valNull(ProbateRelativesFK_1.ToString(), isNumeric: true)) +
            (!ProbateRelativesFK_2.HasValue ? "" : A.OTWB.B(1391404) + Utils.valNull(ProbateRelativesFK_2.ToString(), isNumeric: true)) +
            (!AmountDue_1.HasValue ? "" : A.OTWB.B(289111) + Utils.valNull(AmountDue_1.ToString(), isNumeric: true)) +
            (!AmountDue_2.HasValue ? "" : A.OTWB.B(289146) + Utils.valNull(AmountDue_2.ToString(), isNumeric: true)) +
            "";
        }
        #endif
    }
    #endregion
}
