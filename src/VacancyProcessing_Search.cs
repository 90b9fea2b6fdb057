using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class VacancyProcessing_Search
    {
        #region Constructors
        public VacancyProcessing_Search() { }
        #endregion

        #if REPEAT // built in VacancyProcessing_Search.Criteria.cs
        public string Search()
        {
            return $"EXEC [dbo].[{SysDataSP}_Select] " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 != null ? (", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) : "")
                + (EntryID_2 == null ? "" : (", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)))
                + (VacancyFK_1 == null ? "" : (", @VacancyFK_1=" + Utils.valNull(VacancyFK_1.ToString(), true)))
                + (VacancyFK_2 == null ? "" : (", @VacancyFK_2=" + Utils.valNull(VacancyFK_2.ToString(), true)))
                + (VacancyProcessingActionFK_1 == null ? "" : (", @VacancyProcessingActionFK_1=" + Utils.valNull(VacancyProcessingActionFK_1.ToString(), true)))
                + (VacancyProcessingActionFK_2 == null ? "" : (", @VacancyProcessingActionFK_2=" + Utils.valNull(VacancyProcessingActionFK_2.ToString(), true)))
                + (ActionBy_1 == null ? "" : (", @ActionBy_1=" + Utils.valNull(ActionBy_1.ToString(), true)))
                + (ActionBy_2 == null ? "" : (", @ActionBy_2=" + Utils.valNull(ActionBy_2.ToString(), true)))
                + (DateStarted_1 == null ? "" : (", @DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1))))
                + (DateStarted_2 == null ? "" : (", @DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2))))
                + (DateCompleted_1 == null ? "" : (", @DateCompleted_1=" + Utils.valNull(Utils.ToDateString(DateCompleted_1))))
                + (DateCompleted_2 == null ? "" : (", @DateCompleted_2=" + Utils.valNull(Utils.ToDateString(DateCompleted_2))))
                + (Notes_1 == null ? "" : (", @Notes_1=" + Utils.valNull(Notes_1, false)))
                ;
        }
        #endif

    }
}
