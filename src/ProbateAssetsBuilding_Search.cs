/*
 * Builds the text of a stored-procedure call that searches buildings, starting from the procedure
 * name in SysDataSP and the current session's user and session IDs, then appending each filter
 * criterion that holds a value. Callers set the criteria and optionally SysDataSP, then call
 * Search; the result is returned as text and is not run here.
 */
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region "Search ProbateAssetsBuilding"
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ProbateAssetsBuilding_Search
    {
        /// <summary>
        /// Instance field, so a procedure name set on one search object does not affect others; the
        /// class-level Bind exclusion keeps MVC model binding from filling it from request data.
        /// </summary>
        string _SysDataSP = A.OTWB.B(1391720);

        public ProbateAssetsBuilding_Search()
        {
        }

        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            // Numbers go through valNull as numeric and dates through ToDateString; Notes_1 is
            // tested with is null, so an empty string still adds its criterion.
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
            (!EntryID_1.HasValue ? "" : A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), isNumeric: true)) +
            (!EntryID_2.HasValue ? "" : A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), isNumeric: true)) +
            (!ProbateFK_1.HasValue ? "" : A.OTWB.B(557815) + Utils.valNull(ProbateFK_1.ToString(), isNumeric: true)) +
            (!ProbateFK_2.HasValue ? "" : A.OTWB.B(557850) + Utils.valNull(ProbateFK_2.ToString(), isNumeric: true)) +
            (!AddressLocationFK_1.HasValue ? "" : A.OTWB.B(243792) + Utils.valNull(AddressLocationFK_1.ToString(), isNumeric: true)) +
            (!AddressLocationFK_2.HasValue ? "" : A.OTWB.B(243843) + Utils.valNull(AddressLocationFK_2.ToString(), isNumeric: true)) +
            (!CurrentValuation_1.HasValue ? "" : A.OTWB.B(1391775) + Utils.valNull(CurrentValuation_1.ToString(), isNumeric: true)) +
            (!CurrentValuation_2.HasValue ? "" : A.OTWB.B(1391824) + Utils.valNull(CurrentValuation_2.ToString(), isNumeric: true)) +
            (!ValuationDate_1.HasValue ? "" : A.OTWB.B(307757) + Utils.valNull(Utils.ToDateString(ValuationDate_1))) +
            (!ValuationDate_2.HasValue ? "" : A.OTWB.B(307800) + Utils.valNull(Utils.ToDateString(ValuationDate_2))) +
            (Notes_1 is null ? "" : A.OTWB.B(17503) + Utils.valNull(Notes_1, false)) +
            (!ProbateAttachmentFK_1.HasValue ? "" : A.OTWB.B(1390276) + Utils.valNull(ProbateAttachmentFK_1.ToString(), isNumeric: true)) +
            (!ProbateAttachmentFK_2.HasValue ? "" : A.OTWB.B(1390331) + Utils.valNull(ProbateAttachmentFK_2.ToString(), isNumeric: true)) +
            "";
        }
    }
    #endregion
}
