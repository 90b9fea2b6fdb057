using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class DrivingLicenseAppnProcessing_Search
    {
        #region For code use

        #if REPEAT // built in DrivingLicenseAppnProcessing_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "spData";
        #endif

        #endregion

        #region Methods

        #if REPEAT // built in DrivingLicenseAppnProcessing_Search.Criteria.cs
        public string Search()
        {
            return "exec [" + SysDataSP + "] 'DrivingLicenseAppnProcessing_Search', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (!EntryID_1.HasValue ? "" : @", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : @", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + (!DrivingLicenseAppnFK_1.HasValue ? "" : @", @DrivingLicenseAppnFK_1 = " + Utils.valNull(DrivingLicenseAppnFK_1.ToString(), true)) + (!DrivingLicenseAppnFK_2.HasValue ? "" : @", @DrivingLicenseAppnFK_2 = " + Utils.valNull(DrivingLicenseAppnFK_2.ToString(), true)) + (!DrivingLicenseAppnProcessingActionFK_1.HasValue ? "" : @", @DrivingLicenseAppnProcessingActionFK_1 = " + Utils.valNull(DrivingLicenseAppnProcessingActionFK_1.ToString(), true)) + (!DrivingLicenseAppnProcessingActionFK_2.HasValue ? "" : @", @DrivingLicenseAppnProcessingActionFK_2 = " + Utils.valNull(DrivingLicenseAppnProcessingActionFK_2.ToString(), true)) + (!ActionBy_1.HasValue ? "" : @", @ActionBy_1 = " + Utils.valNull(ActionBy_1.ToString(), true)) + (!ActionBy_2.HasValue ? "" : @", @ActionBy_2 = " + Utils.valNull(ActionBy_2.ToString(), true)) + (!DateStarted_1.HasValue ? "" : @", @DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1))) + (!DateStarted_2.HasValue ? "" : @", @DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2))) + (!DateCompleted_1.HasValue ? "" : @", @DateCompleted_1 = " + Utils.valNull(Utils.ToDateString(DateCompleted_1))) + (!DateCompleted_2.HasValue ? "" : @", @DateCompleted_2 = " + Utils.valNull(Utils.ToDateString(DateCompleted_2))) + (Notes_1 == null ? "" : @", @Notes_1 = " + Utils.valNull(Notes_1, false));
        }
        #endif
        #endregion
    }
}
