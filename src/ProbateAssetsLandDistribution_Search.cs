/*
 * Turns optional filter values for land-distribution records into a query-string fragment.
 * Search() starts with the data procedure name and the current session's user and session IDs. It
 * then appends each filter of a _1/_2 pair only when that nullable value is set, so unset filters
 * leave nothing in the output. The model binder skips SysDataSP, so only code can assign it, and
 * the private getter means only this class reads it.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ProbateAssetsLandDistribution_Search
    {
        public ProbateAssetsLandDistribution_Search()
        {
        }

        private string _sysDataSP = "spProbateAssetsLandDistributionSet";
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { this._sysDataSP = value; }
        }

        /// <summary>
        /// The result begins with '&amp;', so callers append it to an existing string. For example,
        /// with only EntryID_1 = 5 set, the output ends in "&amp;EntryID_1=" followed by valNull's
        /// result for "5", and every other filter is absent. AmountDue uses invariant culture, so
        /// 1234.5 becomes "1234.5" before valNull under any culture.
        /// </summary>
        public string Search()
        {
            return "&SysDataSP=" + SysDataSP + "&UID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SID=" + Utils.GetSessionValue(Sessions.SessionID)
                + (EntryID_1.HasValue ? "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (ProbateAssetsLandFK_1.HasValue ? "&ProbateAssetsLandFK_1=" + Utils.valNull(ProbateAssetsLandFK_1.ToString(), true) : "") + (ProbateAssetsLandFK_2.HasValue ? "&ProbateAssetsLandFK_2=" + Utils.valNull(ProbateAssetsLandFK_2.ToString(), true) : "")
                + (ProbateRelativesFK_1.HasValue ? "&ProbateRelativesFK_1=" + Utils.valNull(ProbateRelativesFK_1.ToString(), true) : "") + (ProbateRelativesFK_2.HasValue ? "&ProbateRelativesFK_2=" + Utils.valNull(ProbateRelativesFK_2.ToString(), true) : "")
                + (AmountDue_1.HasValue ? "&AmountDue_1=" + Utils.valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (AmountDue_2.HasValue ? "&AmountDue_2=" + Utils.valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                ;
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal? AmountDue_1 { get; set; }
        public decimal? AmountDue_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ProbateAssetsLandFK_1 { get; set; }
        public int? ProbateAssetsLandFK_2 { get; set; }
        public int? ProbateRelativesFK_1 { get; set; }
        public int? ProbateRelativesFK_2 { get; set; }
    }
}
