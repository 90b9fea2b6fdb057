using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DrivingLicenseAppnProcessingAction_Search {

        private string SP = "DrivingLicenseAppnProcessingAction_All";

        public DrivingLicenseAppnProcessingAction_Search() { }
        public string SysDataSP {
            private get { return SP; }
            set { SP = value; }
        }

        #if REPEAT // built in DrivingLicenseAppnProcessingAction_Search.cs
        public string Search() {
            return "EXEC "+ SysDataSP +" @UserEntryFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "Invalid Session")  + 
            ", @sessionID=" + Utils.GetSessionValue(Sessions.SessionID, "Invalid Session") + 
            (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
            (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
            (ProcessingActionFK_1.HasValue ? ", @ProcessingActionFK_1=" + Utils.valNull(ProcessingActionFK_1.ToString(), true) : "") +
            (ProcessingActionFK_2.HasValue ? ", @ProcessingActionFK_2=" + Utils.valNull(ProcessingActionFK_2.ToString(), true) : "") +
            (ParentFK_1.HasValue ? ", @ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), true) : "") +
            (ParentFK_2.HasValue ? ", @ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(), true) : "") +
            (ActionBy_1.HasValue ? ", @ActionBy_1=" + Utils.valNull(ActionBy_1.ToString(), true) : "") +
            (ActionBy_2.HasValue ? ", @ActionBy_2=" + Utils.valNull(ActionBy_2.ToString(), true) : "") +
            (ActionRequired_1 != null ? ", @ActionRequired_1=" + Utils.valNull(ActionRequired_1, false) : "") +
            (ExpectedDuration_1.HasValue ? ", @ExpectedDuration_1=" + Utils.valNull(ExpectedDuration_1.ToString(), true) : "") +
            (ExpectedDuration_2.HasValue ? ", @ExpectedDuration_2=" + Utils.valNull(ExpectedDuration_2.ToString(), true) : "") +
            (DurationUnit_1.HasValue ? ", @DurationUnit_1=" + Utils.valNull(DurationUnit_1.ToString(), true) : "") +
            (DurationUnit_2.HasValue ? ", @DurationUnit_2=" + Utils.valNull(DurationUnit_2.ToString(), true) : "") +
            (SortOrder_1 != null ? ", @SortOrder_1=" + Utils.valNull(SortOrder_1, false) : "") +
            (IsRequired_1.HasValue ? ", @IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true) : "") +
            "";
        }
        #endif
    }//class
}//ns
