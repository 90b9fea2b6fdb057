/*
 * Builds a query-string fragment of optional filters for life-insurance policy records. Search()
 * writes the data procedure name and the session's user and session IDs. It then adds each numeric
 * filter of a _1/_2 pair only when that filter holds a value, followed by a single Notes_1 text
 * filter. SysDataSP is excluded from model binding and has a private getter, so only code sets it
 * and only this class reads it.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ProbateAssetsLifeInsurancePolicy_Search
    {
        public ProbateAssetsLifeInsurancePolicy_Search()
        {
        }

        private string _sysDataSP = "spProbateAssetsLifeInsurancePolicySet";
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { this._sysDataSP = value; }
        }

        /// <summary>
        /// Numbers go through valNull without escaping, and CurrentValuation uses invariant
        /// culture, so 1234.5 is "1234.5" under any culture before valNull. Notes_1 is the only
        /// value that is URI-escaped after valNull, so a '&amp;' or '=' in free text cannot split
        /// the pairs. An empty Notes_1 still adds "&amp;Notes_1=", because only null is skipped.
        /// The string starts with '&amp;' so it can be appended.
        /// </summary>
        public string Search()
        {
            return "&SysDataSP=" + SysDataSP + "&UID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SID=" + Utils.GetSessionValue(Sessions.SessionID)
                + (EntryID_1.HasValue ? "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (ProbateFK_1.HasValue ? "&ProbateFK_1=" + Utils.valNull(ProbateFK_1.ToString(), true) : "") + (ProbateFK_2.HasValue ? "&ProbateFK_2=" + Utils.valNull(ProbateFK_2.ToString(), true) : "")
                + (CorporateFK_1.HasValue ? "&CorporateFK_1=" + Utils.valNull(CorporateFK_1.ToString(), true) : "") + (CorporateFK_2.HasValue ? "&CorporateFK_2=" + Utils.valNull(CorporateFK_2.ToString(), true) : "")
                + (CurrentValuation_1.HasValue ? "&CurrentValuation_1=" + Utils.valNull(CurrentValuation_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (CurrentValuation_2.HasValue ? "&CurrentValuation_2=" + Utils.valNull(CurrentValuation_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (Notes_1 != null ? "&Notes_1=" + System.Uri.EscapeDataString(Utils.valNull(Notes_1)) : "") 
                + (ProbateAttachmentFK_1.HasValue ? "&ProbateAttachmentFK_1=" + Utils.valNull(ProbateAttachmentFK_1.ToString(), true) : "") + (ProbateAttachmentFK_2.HasValue ? "&ProbateAttachmentFK_2=" + Utils.valNull(ProbateAttachmentFK_2.ToString(), true) : "")
                ;
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CorporateFK_1 { get; set; }
        public int? CorporateFK_2 { get; set; }
        public decimal? CurrentValuation_1 { get; set; }
        public decimal? CurrentValuation_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string Notes_1 { get; set; }
        public int? ProbateAttachmentFK_1 { get; set; }
        public int? ProbateAttachmentFK_2 { get; set; }
        public int? ProbateFK_1 { get; set; }
        public int? ProbateFK_2 { get; set; }
    }
}
