namespace ErpWeb.Services.Models
{
    using System.Data.SqlClient;
    using ErpWeb.Services.MyCode;

    public partial class PlotEncumberanceProcessingAction_Search
    {
        private string _SelectSQL = "SELECT @0,@1,@2,createdon,convert(datetime,convert(varchar(10),createdon,101)) createdondate, createdby, updatedon, updatedby, entryid, isdeleted, sysrowversion, (SELECT max(convert(bigint, sysrowversion)) FROM (select sysrowversion from tbPlotEncumberanceProcessingAction ) x) concurrencycheck, tableguid FROM dbo.tbPlotEncumberanceProcessingAction where ";

        public PlotEncumberanceProcessingAction_Search()
        {
        }
        #if REPEAT // built in PlotEncumberanceProcessingAction_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @action='ALL', @UserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@RoleID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'" + (EntryID_1 == null ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (ProcessingActionFK_1 == null ? "" : ", @ProcessingActionFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ProcessingActionFK_1.ToString(), true)) + (ProcessingActionFK_2 == null ? "" : ", @ProcessingActionFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ProcessingActionFK_2.ToString(), true)) + (ParentFK_1 == null ? "" : ", @ParentFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true)) + (ParentFK_2 == null ? "" : ", @ParentFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true)) + (ActionBy_1 == null ? "" : ", @ActionBy_1=" + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_1.ToString(), true)) + (ActionBy_2 == null ? "" : ", @ActionBy_2=" + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_2.ToString(), true)) + (ActionRequired_1 == null ? "" : ", @ActionRequired_1=" + ErpWeb.Services.MyCode.Utils.valNull(ActionRequired_1, false)) + (ExpectedDuration_1 == null ? "" : ", @ExpectedDuration_1=" + ErpWeb.Services.MyCode.Utils.valNull(ExpectedDuration_1.ToString(), true)) + (ExpectedDuration_2 == null ? "" : ", @ExpectedDuration_2=" + ErpWeb.Services.MyCode.Utils.valNull(ExpectedDuration_2.ToString(), true)) + (DurationUnit_1 == null ? "" : ", @DurationUnit_1=" + ErpWeb.Services.MyCode.Utils.valNull(DurationUnit_1.ToString(), true)) + (DurationUnit_2 == null ? "" : ", @DurationUnit_2=" + ErpWeb.Services.MyCode.Utils.valNull(DurationUnit_2.ToString(), true)) + (SortOrder_1 == null ? "" : ", @SortOrder_1=" + ErpWeb.Services.MyCode.Utils.valNull(SortOrder_1, false)) + (IsRequired_1 == null ? "" : ", @IsRequired_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true));
        }
        #endif
    }
}
