namespace ErpWeb.Services.Models
{
    public partial class VisitorFeedback_Search
    {


        #region SP
        #if REPEAT // built in VisitorFeedback_Search.Criteria.cs
        public string SysDataSP { private get; set; } = Constants.SqlAPP_ + "VisitorFeedback_X";
        #endif
        #endregion SP

        public string Search() {

            return Constants.SqlExecuteOne_
                + SysDataSP
                + " , @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                + " , @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                + (!EntryID_1.HasValue ? ""
                          : " , @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? ""
                          : " , @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (!Visitor_1.HasValue ? ""
                          : " , @Visitor_1 = " + MyCode.Utils.valNull(Visitor_1.ToString(), true))
                + (!Visitor_2.HasValue ? ""
                          : " , @Visitor_2 = " + MyCode.Utils.valNull(Visitor_2.ToString(), true))
                + (!VisitedMda_1.HasValue ? ""
                          : " , @VisitedMda_1 = " + MyCode.Utils.valNull(VisitedMda_1.ToString(), true))
                + (!VisitedMda_2.HasValue ? ""
                          : " , @VisitedMda_2 = " + MyCode.Utils.valNull(VisitedMda_2.ToString(), true))
                + (!VisitedEmployee_1.HasValue ? ""
                          : " , @VisitedEmployee_1 = " + MyCode.Utils.valNull(VisitedEmployee_1.ToString(), true))
                + (!VisitedEmployee_2.HasValue ? ""
                          : " , @VisitedEmployee_2 = " + MyCode.Utils.valNull(VisitedEmployee_2.ToString(), true))
                + (!VisitDate_1.HasValue ? ""
                          : " , @VisitDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(VisitDate_1)))
                + (!VisitDate_2.HasValue ? ""
                          : " , @VisitDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(VisitDate_2)))
                + (!OnAppointment_1.HasValue ? ""
                          : " , @OnAppointment_1 = " + MyCode.Utils.valNull(OnAppointment_1.ToString(), true))
                + (Purpose_1 == null ? ""
                          : " , @Purpose = " + MyCode.Utils.valNull(Purpose_1, false))
                    ;
        }
    }
}
