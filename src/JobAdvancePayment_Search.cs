using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class JobAdvancePayment_Search
    {
        #if REPEAT // built in JobAdvancePayment_Search.Criteria.cs
        string _SysDataSP = "Sys_Data_P";
        #endif

        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        #if REPEAT // built in JobAdvancePayment_Search.Criteria.cs
        public System.Int32? EntryID_1 { get; set; }
        public System.Int32? EntryID_2 { get; set; }
        public System.Int32? JobFK_1 { get; set; }
        public System.Int32? JobFK_2 { get; set; }
        public System.Byte? DueDays_1 { get; set; }
        public System.Byte? DueDays_2 { get; set; }
        public System.Decimal? Amount_1 { get; set; }
        public System.Decimal? Amount_2 { get; set; }
        public System.Int32? CurrencyFK_1 { get; set; }
        public System.Int32? CurrencyFK_2 { get; set; }
        public System.DateTime? TransDate_1 { get; set; }
        public System.DateTime? TransDate_2 { get; set; }
        public System.String Reference_1 { get; set; }
        public System.String Reference_2 { get; set; }
        public System.String Notes_1 { get; set; }
        public System.String Notes_2 { get; set; }
        public System.Int32? SettlementJobFK_1 { get; set; }
        public System.Int32? SettlementJobFK_2 { get; set; }
        public System.Int32? CostAllocation_1 { get; set; }
        public System.Int32? CostAllocation_2 { get; set; }
        public System.Int32? ItemCount_1 { get; set; }
        public System.Int32? ItemCount_2 { get; set; }
        #endif

        #if REPEAT // built in JobAdvancePayment_Search.Criteria.cs
        public string Search()
        {
            return "SELECT * FROM " + this.SysDataSP + "(" + "0" + "," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.GetSessionValue(Sessions.SessionID) + (EntryID_1 == null ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString())) + (EntryID_2 == null ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString())) + (JobFK_1 == null ? "" : "&JobFK_1=" + Utils.valNull(JobFK_1.ToString())) + (JobFK_2 == null ? "" : "&JobFK_2=" + Utils.valNull(JobFK_2.ToString())) + (DueDays_1 == null ? "" : "&DueDays_1=" + Utils.valNull(DueDays_1.ToString())) + (DueDays_2 == null ? "" : "&DueDays_2=" + Utils.valNull(DueDays_2.ToString())) + (Amount_1 == null ? "" : "&Amount_1=" + Utils.valNull(Amount_1.ToString())) + (Amount_2 == null ? "" : "&Amount_2=" + Utils.valNull(Amount_2.ToString())) + (CurrencyFK_1 == null ? "" : "&CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString())) + (CurrencyFK_2 == null ? "" : "&CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString())) + (TransDate_1 == null ? "" : "&TransDate_1=" + Utils.valNull(Utils.ToDateString(TransDate_1))) + (TransDate_2 == null ? "" : "&TransDate_2=" + Utils.valNull(Utils.ToDateString(TransDate_2))) + (Reference_1 == null ? "" : "&Reference_1=" + Utils.valNull(Reference_1, false)) + (Notes_1 == null ? "" : "&Notes_1=" + Utils.valNull(Notes_1, false)) + (SettlementJobFK_1 == null ? "" : "&SettlementJobFK_1=" + Utils.valNull(SettlementJobFK_1.ToString())) + (SettlementJobFK_2 == null ? "" : "&SettlementJobFK_2=" + Utils.valNull(SettlementJobFK_2.ToString())) + (CostAllocation_1 == null ? "" : "&CostAllocation_1=" + Utils.valNull(CostAllocation_1.ToString())) + (CostAllocation_2 == null ? "" : "&CostAllocation_2=" + Utils.valNull(CostAllocation_2.ToString())) + (ItemCount_1 == null ? "" : "&ItemCount_1=" + Utils.valNull(ItemCount_1.ToString())) + (ItemCount_2 == null ? "" : "&ItemCount_2=" + Utils.valNull(ItemCount_2.ToString())) + ")";
        }
        #endif
    }
}
