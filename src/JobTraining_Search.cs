using System.Globalization;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class JobTraining_Search
    {
        #if REPEAT // built in JobTraining_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "Trn.pJobTraining";
        #endif
        public string Search()
        {
            return "exec " + SysDataSP
                 + " @_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                 + ", @_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                 + (!(EntryID_1 != null) ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                 + (!(EntryID_2 != null) ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                 + (!(JobFK_1 != null) ? "" : ", @JobFK_1 = " + Utils.valNull(JobFK_1.ToString(), true))
                 + (!(JobFK_2 != null) ? "" : ", @JobFK_2 = " + Utils.valNull(JobFK_2.ToString(), true))
                 + (!(NoncorporateFK_1 != null) ? "" : ", @NoncorporateFK_1 = " + Utils.valNull(NoncorporateFK_1.ToString(), true))
                 + (!(NoncorporateFK_2 != null) ? "" : ", @NoncorporateFK_2 = " + Utils.valNull(NoncorporateFK_2.ToString(), true))
                 + (!(Amount_1 != null) ? "" : ", @Amount_1 = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                 + (!(Amount_2 != null) ? "" : ", @Amount_2 = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                 + (!(CurrencyFK_1 != null) ? "" : ", @CurrencyFK_1 = " + Utils.valNull(CurrencyFK_1.ToString(), true))
                 + (!(CurrencyFK_2 != null) ? "" : ", @CurrencyFK_2 = " + Utils.valNull(CurrencyFK_2.ToString(), true))
                 + (!(TransDate_1 != null) ? "" : ", @TransDate_1 = " + Utils.valNull(Utils.ToDateString(TransDate_1)))
                 + (!(TransDate_2 != null) ? "" : ", @TransDate_2 = " + Utils.valNull(Utils.ToDateString(TransDate_2)))
                 + (!(Reference_1 != null) ? "" : ", @Reference_1 = " + Utils.valNull(Reference_1))
                 + (!(Notes_1 != null) ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1))
                 + (!(CostAllocation_1 != null) ? "" : ", @CostAllocation_1 = " + Utils.valNull(CostAllocation_1.ToString(), true))
                 + (!(CostAllocation_2 != null) ? "" : ", @CostAllocation_2 = " + Utils.valNull(CostAllocation_2.ToString(), true))
                 + (!(ItemCount_1 != null) ? "" : ", @ItemCount_1 = " + Utils.valNull(ItemCount_1.ToString(), true))
                 + (!(ItemCount_2 != null) ? "" : ", @ItemCount_2 = " + Utils.valNull(ItemCount_2.ToString(), true))
                 + "";
        }
    }
}
