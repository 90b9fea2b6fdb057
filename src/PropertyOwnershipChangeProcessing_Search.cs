namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;


    public partial class PropertyOwnershipChangeProcessing_Search
    {

        public PropertyOwnershipChangeProcessing_Search() { }

        /// <summary>Custom string for the stored procedure name or SQL query.</summary>
        #if REPEAT // built in PropertyOwnershipChangeProcessing_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "spMvcPropertyOwnershipChangeProcessingGetData";
        #endif

        public string Search()
            => $"exec {SysDataSP} @user_id={Utils.GetSessionValue(Sessions.UserEntryID, "NULL")}, @session_id='{Utils.GetSessionValue(Sessions.SessionID, "NULL")}'" +
           (!EntryID_1.HasValue ? "" : $", @entryid_1={Utils.valNull(EntryID_1.ToString(), true)}") +
           (!EntryID_2.HasValue ? "" : $", @entryid_2={Utils.valNull(EntryID_2.ToString(), true)}") +
           (!PropertyOwnershipChangeFK_1.HasValue ? "" : $", @propertyownershipchangefk_1={Utils.valNull(PropertyOwnershipChangeFK_1.ToString(), true)}") +
           (!PropertyOwnershipChangeFK_2.HasValue ? "" : $", @propertyownershipchangefk_2={Utils.valNull(PropertyOwnershipChangeFK_2.ToString(), true)}") +
           (!PropertyOwnershipChangeProcessingActionFK_1.HasValue ? "" : $", @propertyownershipchangeprocessingactionfk_1={Utils.valNull(PropertyOwnershipChangeProcessingActionFK_1.ToString(), true)}") +
           (!PropertyOwnershipChangeProcessingActionFK_2.HasValue ? "" : $", @propertyownershipchangeprocessingactionfk_2={Utils.valNull(PropertyOwnershipChangeProcessingActionFK_2.ToString(), true)}") +
           (!ActionBy_1.HasValue ? "" : $", @actionby_1={Utils.valNull(ActionBy_1.ToString(), true)}") +
           (!ActionBy_2.HasValue ? "" : $", @actionby_2={Utils.valNull(ActionBy_2.ToString(), true)}") +
           (!DateStarted_1.HasValue ? "" : $", @datestarted_1={Utils.valNull(Utils.ToDateString(DateStarted_1))}") +
           (!DateStarted_2.HasValue ? "" : $", @datestarted_2={Utils.valNull(Utils.ToDateString(DateStarted_2))}") +
           (!DateCompleted_1.HasValue ? "" : $", @datecompleted_1={Utils.valNull(Utils.ToDateString(DateCompleted_1))}") +
           (!DateCompleted_2.HasValue ? "" : $", @datecompleted_2={Utils.valNull(Utils.ToDateString(DateCompleted_2))}") +
           (Notes_1 == null ? "" : $", @notes_1={Utils.valNull(Notes_1, false)}") +
           "";
    }
}
