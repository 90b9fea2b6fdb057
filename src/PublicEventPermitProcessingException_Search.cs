using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PublicEventPermitProcessingException_Search
    {
        public PublicEventPermitProcessingException_Search()
        {

        }
        #region Properties
        private String _sysDataSP = "sp_PublicEventPermitProcessingException";

        public String SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
        #endregion


        #region Methods
        #if REPEAT // built in PublicEventPermitProcessingException_Search.Criteria.cs
        public String Search()
        {
            return "exec " + SysDataSP + " " +
                              Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                              Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                              (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                              (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                              (PublicEventPermitFK_1 == null ? "" : ",@PublicEventPermitFK_1=" + Utils.valNull(PublicEventPermitFK_1.ToString(), true)) +
                              (PublicEventPermitFK_2 == null ? "" : ",@PublicEventPermitFK_2=" + Utils.valNull(PublicEventPermitFK_2.ToString(), true)) +
                              (ExceptionTypeFK_1 == null ? "" : ",@ExceptionTypeFK_1=" + Utils.valNull(ExceptionTypeFK_1.ToString(), true)) +
                              (ExceptionTypeFK_2 == null ? "" : ",@ExceptionTypeFK_2=" + Utils.valNull(ExceptionTypeFK_2.ToString(), true)) +
                              (DateRaised_1 == null ? "" : ",@DateRaised_1=" + Utils.valNull(Utils.ToDateString(DateRaised_1))) +
                              (DateRaised_2 == null ? "" : ",@DateRaised_2=" + Utils.valNull(Utils.ToDateString(DateRaised_2))) +
                              (DateResolved_1 == null ? "" : ",@DateResolved_1=" + Utils.valNull(Utils.ToDateString(DateResolved_1))) +
                              (DateResolved_2 == null ? "" : ",@DateResolved_2=" + Utils.valNull(Utils.ToDateString(DateResolved_2))) +
                              (ExceptionNotes_1 == null ? "" : ",@ExceptionNotes_1=" + Utils.valNull(ExceptionNotes_1, false)) +
                              (ResolutionNotes_1 == null ? "" : ",@ResolutionNotes_1=" + Utils.valNull(ResolutionNotes_1, false));
        }
        #endif
        #endregion
    }
}
