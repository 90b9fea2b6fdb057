using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class StaffLoanRequestProcessingAction_Search
    {
        #if REPEAT // built in StaffLoanRequestProcessingAction_Search.Criteria.cs
        public Nullable<int> EntryID_1 { get; set; }
        public Nullable<int> EntryID_2 { get; set; }
        public Nullable<int> ProcessingActionFK_1 { get; set; }
        public Nullable<int> ProcessingActionFK_2 { get; set; }
        public Nullable<int> ParentFK_1 { get; set; }
        public Nullable<int> ParentFK_2 { get; set; }
        public Nullable<int> ActionBy_1 { get; set; }
        public Nullable<int> ActionBy_2 { get; set; }
        public string ActionRequired_1 { get; set; }
        public Nullable<int> ExpectedDuration_1 { get; set; }
        public Nullable<int> ExpectedDuration_2 { get; set; }
        public Nullable<int> DurationUnit_1 { get; set; }
        public Nullable<int> DurationUnit_2 { get; set; }
        public string SortOrder_1 { get; set; }
        public Nullable<bool> IsRequired_1 { get; set; }
        #endif

        public StaffLoanRequestProcessingAction_Search() { }
        #if REPEAT // built in StaffLoanRequestProcessingAction_Search.Criteria.cs
        public string Search()
        {
            return "SELECT * FROM " + SysDataSP + ".fnStaffLoanRequestProcessingAction( " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                                                    (EntryID_1 == null ? "" : ", " + Utils.valNull(EntryID_1.ToString(), true)) +
                                                    (EntryID_2 == null ? "" : ", " + Utils.valNull(EntryID_2.ToString(), true)) +
                                                    (ProcessingActionFK_1 == null ? "" : ", " + Utils.valNull(ProcessingActionFK_1.ToString(), true)) +
                                                    (ProcessingActionFK_2 == null ? "" : ", " + Utils.valNull(ProcessingActionFK_2.ToString(), true)) +
                                                    (ParentFK_1 == null ? "" : ", " + Utils.valNull(ParentFK_1.ToString(), true)) +
                                                    (ParentFK_2 == null ? "" : ", " + Utils.valNull(ParentFK_2.ToString(), true)) +
                                                    (ActionBy_1 == null ? "" : ", " + Utils.valNull(ActionBy_1.ToString(), true)) +
                                                    (ActionBy_2 == null ? "" : ", " + Utils.valNull(ActionBy_2.ToString(), true)) +
                                                    (ActionRequired_1 == null ? "" : ", " + Utils.valNull(ActionRequired_1)) +
                                                    (ExpectedDuration_1 == null ? "" : ", " + Utils.valNull(ExpectedDuration_1.ToString(), true)) +
                                                    (ExpectedDuration_2 == null ? "" : ", " + Utils.valNull(ExpectedDuration_2.ToString(), true)) +
                                                    (DurationUnit_1 == null ? "" : ", " + Utils.valNull(DurationUnit_1.ToString(), true)) +
                                                    (DurationUnit_2 == null ? "" : ", " + Utils.valNull(DurationUnit_2.ToString(), true)) +
                                                    (SortOrder_1 == null ? "" : ", " + Utils.valNull(SortOrder_1)) +
                                                    (IsRequired_1 == null ? "" : ", " + Utils.valNull(IsRequired_1.ToString(), true));
        }
        #endif
    }
}
