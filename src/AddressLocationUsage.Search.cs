using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class AddressLocationUsage_Search
    {
        private string _DbSchema = "dbo";
        public AddressLocationUsage_Search()
        {
        }

        #if REPEAT // built in AddressLocationUsage_Search.cs
        public string Search()
        {
            return "DECLARE @SysData varchar(50) = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SysDataSP_ varchar(30) = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "'; EXEC " + _DbSchema + "." + SysDataSP + " @SysData, @SysDataSP_" +
                    (this.EntryID_1 == null ? "" : ", @EntryId_1 = " + Utils.valNull(EntryID_1.ToString(), isNumber: true)) +
                    (this.EntryID_2 == null ? "" : ", @EntryId_2 = " + Utils.valNull(EntryID_2.ToString(), isNumber: true)) +
                    (this.AddressLocationFK_1 == null ? "" : ", @AddressLocationFK_1 = " + Utils.valNull(AddressLocationFK_1.ToString(), isNumber: true)) +
                    (this.AddressLocationFK_2 == null ? "" : ", @AddressLocationFK_2 = " + Utils.valNull(AddressLocationFK_2.ToString(), isNumber: true)) +
                    (this.PropertyUsageFK_1 == null ? "" : ", @PropertyUsageFK_1 = " + Utils.valNull(PropertyUsageFK_1.ToString(), isNumber: true)) +
                    (this.PropertyUsageFK_2 == null ? "" : ", @PropertyUsageFK_2 = " + Utils.valNull(PropertyUsageFK_2.ToString(), isNumber: true)) +
                    (this.UsageBy_1 == null ? "" : ", @UsageBy_1 = " + Utils.valNull(UsageBy_1.ToString(), isNumber: true)) +
                    (this.UsageBy_2 == null ? "" : ", @UsageBy_2 = " + Utils.valNull(UsageBy_2.ToString(), isNumber: true)) +
                    (this.DateStarted_1 == null ? "" : ", @DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1))) +
                    (this.DateStarted_2 == null ? "" : ", @DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2))) +
                    (this.DateStopped_1 == null ? "" : ", @DateStopped_1 = " + Utils.valNull(Utils.ToDateString(DateStopped_1))) +
                    (this.DateStopped_2 == null ? "" : ", @DateStopped_2 = " + Utils.valNull(Utils.ToDateString(DateStopped_2))) +
                    (this.BillDetailsFK_1 == null ? "" : ", @BillDetailsFK_1 = " + Utils.valNull(BillDetailsFK_1.ToString(), isNumber: true)) +
                    (this.BillDetailsFK_2 == null ? "" : ", @BillDetailsFK_2 = " + Utils.valNull(BillDetailsFK_2.ToString(), isNumber: true)) +
                    (this.Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1, isNumber: false)) +
                    "";
        }
        #endif
    }
}
