using ErpWeb.Services.MyCode;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CacRegistrationAppnProcessing_Search
    {
        /// <summary>
        /// Holds range criteria: each _1/_2 pair is a lower and upper bound sent separately, so
        /// either may be left null.
        /// </summary>
        public CacRegistrationAppnProcessing_Search()
        {

        }
        /// <summary>
        /// Unlike the model's static field, this is per instance, so one search can target another
        /// procedure without affecting others.
        /// </summary>
        #if REPEAT // built in CacRegistrationAppnProcessing_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "pkgCacRegistrationAppnProcessing#SysData";
        #endif

        public string Search()
        {
            // A criterion is added only when it has a value, so an empty search sends just the
            // procedure and session keys. Notes_1 is sent under the key "Notes" with no suffix,
            // and an empty string still counts as a criterion because only null is skipped.
            return "?"
                + SysDataSP
                + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + (!EntryID_1.HasValue ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (!CacRegistrationAppnFK_1.HasValue ? "" : "&CacRegistrationAppnFK_1=" + Utils.valNull(CacRegistrationAppnFK_1.ToString(), true))
                + (!CacRegistrationAppnFK_2.HasValue ? "" : "&CacRegistrationAppnFK_2=" + Utils.valNull(CacRegistrationAppnFK_2.ToString(), true))
                + (!CacRegistrationAppnProcessingActionFK_1.HasValue ? "" : "&CacRegistrationAppnProcessingActionFK_1=" + Utils.valNull(CacRegistrationAppnProcessingActionFK_1.ToString(), true))
                + (!CacRegistrationAppnProcessingActionFK_2.HasValue ? "" : "&CacRegistrationAppnProcessingActionFK_2=" + Utils.valNull(CacRegistrationAppnProcessingActionFK_2.ToString(), true))
                + (!ActionBy_1.HasValue ? "" : "&ActionBy_1=" + Utils.valNull(ActionBy_1.ToString(), true))
                + (!ActionBy_2.HasValue ? "" : "&ActionBy_2=" + Utils.valNull(ActionBy_2.ToString(), true))
                + (!DateStarted_1.HasValue ? "" : "&DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)))
                + (!DateStarted_2.HasValue ? "" : "&DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)))
                + (!DateCompleted_1.HasValue ? "" : "&DateCompleted_1=" + Utils.valNull(Utils.ToDateString(DateCompleted_1)))
                + (!DateCompleted_2.HasValue ? "" : "&DateCompleted_2=" + Utils.valNull(Utils.ToDateString(DateCompleted_2)))
                + (Notes_1 == null ? "" : "&Notes=" + Utils.valNull(Notes_1, false));
        }
    }
}
