using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CacRegistrationAppnProcessingAction_Search
    {
        #if REPEAT // built in CacRegistrationAppnProcessingAction_Search.cs
        public string SysDataSP { private get; set; } = "Js_SysData";
        #endif

        #region Search Op

        #if REPEAT // built in CacRegistrationAppnProcessingAction_Search.cs
        public string Search() =>
        "Exec " + SysDataSP + " @Mode='Model', @TableName='CacRegistrationAppnProcessingAction', @EntryId=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
        + (EntryID_1 == null ? "" :" , @EntryId_1="+Utils.valNull(EntryID_1.ToString(), true))
        + (EntryID_2 == null ? "" :" , @EntryId_2="+Utils.valNull(EntryID_2.ToString(), true))       
        + (ProcessingActionFK_1 == null ? "" :" , @ProcessingActionFK_1="+Utils.valNull(ProcessingActionFK_1.ToString(), true))
        + (ProcessingActionFK_2 == null ? "" :" , @ProcessingActionFK_2="+Utils.valNull(ProcessingActionFK_2.ToString(), true))       
        + (ParentFK_1 == null ? "" :" , @ParentFK_1="+Utils.valNull(ParentFK_1.ToString(), true))
        + (ParentFK_2 == null ? "" :" , @ParentFK_2="+Utils.valNull(ParentFK_2.ToString(), true))       
        + (ActionBy_1 == null ? "" :" , @ActionBy_1="+Utils.valNull(ActionBy_1.ToString(), true))
        + (ActionBy_2 == null ? "" :" , @ActionBy_2="+Utils.valNull(ActionBy_2.ToString(), true))       
        + (ActionRequired_1 == null ? "" :" , @ActionRequired_1="+Utils.valNull(ActionRequired_1, false))
        + (ExpectedDuration_1 == null ? "" :" , @ExpectedDuration_1="+Utils.valNull(ExpectedDuration_1.ToString(), true))
        + (ExpectedDuration_2 == null ? "" :" , @ExpectedDuration_2="+Utils.valNull(ExpectedDuration_2.ToString(), true))       
        + (DurationUnit_1 == null ? "" :" , @DurationUnit_1="+Utils.valNull(DurationUnit_1.ToString(), true))
        + (DurationUnit_2 == null ? "" :" , @DurationUnit_2="+Utils.valNull(DurationUnit_2.ToString(), true))       
        + (SortOrder_1 == null ? "" :" , @SortOrder_1="+Utils.valNull(SortOrder_1, false))
        + (IsRequired_1 == null ? "" :" , @IsRequired_1="+Utils.valNull(IsRequired_1.ToString(), true))
        ;
        #endif
        #endregion
    }
}
