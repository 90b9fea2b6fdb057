using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class VehicleOwnershipChangeProcessingAction_Search
    {
        string _sysSP = "tbVehicleOwnershipChangeProcessingAction_SYS";

        #region Properties

        #if REPEAT // built in VehicleOwnershipChangeProcessingAction_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ProcessingActionFK_1 { get; set; }
        public int? ProcessingActionFK_2 { get; set; }
        public int? ParentFK_1 { get; set; }
        public int? ParentFK_2 { get; set; }
        public int? ActionBy_1 { get; set; }
        public int? ActionBy_2 { get; set; }
        public string ActionRequired_1 { get; set; }
        public string ActionRequired_2 { get; set; }
        public int? ExpectedDuration_1 { get; set; }
        public int? ExpectedDuration_2 { get; set; }
        public int? DurationUnit_1 { get; set; }
        public int? DurationUnit_2 { get; set; }
        public string SortOrder_1 { get; set; }
        public string SortOrder_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public bool? IsRequired_2 { get; set; }
        #endif
        #endregion

        #region Methods

        public string Search()
        {
            return "EXEC " + SysDataSP +
                    " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," +
                    " @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID, "") +
                    ((EntryID_1 == null) ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                    ((EntryID_2 == null) ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                    ((ProcessingActionFK_1 == null) ? "" : ", @ProcessingActionFK_1 = " + Utils.valNull(ProcessingActionFK_1.ToString(), true)) +
                    ((ProcessingActionFK_2 == null) ? "" : ", @ProcessingActionFK_2 = " + Utils.valNull(ProcessingActionFK_2.ToString(), true)) +
                    ((ParentFK_1 == null) ? "" : ", @ParentFK_1 = " + Utils.valNull(ParentFK_1.ToString(), true)) +
                    ((ParentFK_2 == null) ? "" : ", @ParentFK_2 = " + Utils.valNull(ParentFK_2.ToString(), true)) +
                    ((ActionBy_1 == null) ? "" : ", @ActionBy_1 = " + Utils.valNull(ActionBy_1.ToString(), true)) +
                    ((ActionBy_2 == null) ? "" : ", @ActionBy_2 = " + Utils.valNull(ActionBy_2.ToString(), true)) +
                    ((ActionRequired_1 == null) ? "" : ", @ActionRequired_1 = " + Utils.valNull(ActionRequired_1, false)) +
                    ((ExpectedDuration_1 == null) ? "" : ", @ExpectedDuration_1 = " + Utils.valNull(ExpectedDuration_1.ToString(), true)) +
                    ((ExpectedDuration_2 == null) ? "" : ", @ExpectedDuration_2 = " + Utils.valNull(ExpectedDuration_2.ToString(), true)) +
                    ((DurationUnit_1 == null) ? "" : ", @DurationUnit_1 = " + Utils.valNull(DurationUnit_1.ToString(), true)) +
                    ((DurationUnit_2 == null) ? "" : ", @DurationUnit_2 = " + Utils.valNull(DurationUnit_2.ToString(), true)) +
                    ((SortOrder_1 == null) ? "" : ", @SortOrder_1 = " + Utils.valNull(SortOrder_1, false)) +
                    ((IsRequired_1 == null) ? "" : ", @IsRequired_1 = " + Utils.valNull(IsRequired_1.ToString(), true)) +
                    "";
        }

        #endregion
    }
}
