using System.Globalization;
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
        
    public partial class RewardPoint_Search
    {
        private string sysDataSP = "Web_Srv_Data";
        public RewardPoint_Search()
        {
        }
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
    #region Search
        #if REPEAT // built in RewardPoint_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in RewardPoint_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in RewardPoint_Search.Criteria.cs
        public int? CustomerGroupFK_1 { get; set; }
        #endif

        #if REPEAT // built in RewardPoint_Search.Criteria.cs
        public int? CustomerGroupFK_2 { get; set; }
        #endif

        #if REPEAT // built in RewardPoint_Search.Criteria.cs
        public int? BillItemFK_1 { get; set; }
        #endif

        #if REPEAT // built in RewardPoint_Search.Criteria.cs
        public int? BillItemFK_2 { get; set; }
        #endif

        #if REPEAT // built in RewardPoint_Search.Criteria.cs
        public decimal? StartAmount_1 { get; set; }
        #endif

        #if REPEAT // built in RewardPoint_Search.Criteria.cs
        public decimal? StartAmount_2 { get; set; }
        #endif

        #if REPEAT // built in RewardPoint_Search.Criteria.cs
        public decimal? EndAmount_1 { get; set; }
        #endif

        #if REPEAT // built in RewardPoint_Search.Criteria.cs
        public decimal? EndAmount_2 { get; set; }
        #endif

        #if REPEAT // built in RewardPoint_Search.Criteria.cs
        public int? PointsDue_1 { get; set; }
        #endif

        #if REPEAT // built in RewardPoint_Search.Criteria.cs
        public int? PointsDue_2 { get; set; }
        #endif

        #if REPEAT // built in RewardPoint_Search.Criteria.cs
        public System.DateTime? DateStarted_1 { get; set; }
        #endif

        #if REPEAT // built in RewardPoint_Search.Criteria.cs
        public System.DateTime? DateStarted_2 { get; set; }
        #endif

        #if REPEAT // built in RewardPoint_Search.Criteria.cs
        public System.DateTime? DateEnded_1 { get; set; }
        #endif

        #if REPEAT // built in RewardPoint_Search.Criteria.cs
        public System.DateTime? DateEnded_2 { get; set; }
        #endif
    #endregion
        #if REPEAT // built in RewardPoint_Search.Criteria.cs
        public string Search()
        {
            return $"Exec {SysDataSP} @EntryID={Utils.GetSessionValue(Sessions.UserEntryID,"0")}, @SessionID={Utils.GetSessionValue( Sessions.SessionID,"0")}" + (EntryID_1 == null ? "" : $", @EntryID_1={ Utils.valNull(EntryID_1.ToString(), true)}") + (EntryID_2 == null ? "" : $", @EntryID_2={ Utils.valNull(EntryID_2.ToString(), true)}") + (CustomerGroupFK_1 == null ? "" : $", @CustomerGroupFK_1={ Utils.valNull(CustomerGroupFK_1.ToString(), true)}") + (CustomerGroupFK_2 == null ? "" : $", @CustomerGroupFK_2={ Utils.valNull(CustomerGroupFK_2.ToString(), true)}") + (BillItemFK_1 == null ? "" : $", @BillItemFK_1={ Utils.valNull(BillItemFK_1.ToString(), true)}") + (BillItemFK_2 == null ? "" : $", @BillItemFK_2={ Utils.valNull(BillItemFK_2.ToString(), true)}") + (StartAmount_1 == null ? "" : $", @StartAmount_1={ Utils.valNull(StartAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}") + (StartAmount_2 == null ? "" : $", @StartAmount_2={ Utils.valNull(StartAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}") + (EndAmount_1 == null ? "" : $", @EndAmount_1={ Utils.valNull(EndAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}") + (EndAmount_2 == null ? "" : $", @EndAmount_2={ Utils.valNull(EndAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}") + (PointsDue_1 == null ? "" : $", @PointsDue_1={ Utils.valNull(PointsDue_1.ToString(), true)}") + (PointsDue_2 == null ? "" : $", @PointsDue_2={ Utils.valNull(PointsDue_2.ToString(), true)}") + (DateStarted_1 == null ? "" : $", @DateStarted_1={ Utils.valNull(Utils.ToDateString(DateStarted_1))}") + (DateStarted_2 == null ? "" : $", @DateStarted_2={ Utils.valNull(Utils.ToDateString(DateStarted_2))}") + (DateEnded_1 == null ? "" : $", @DateEnded_1={ Utils.valNull(Utils.ToDateString(DateEnded_1))}") + (DateEnded_2 == null ? "" : $", @DateEnded_2={ Utils.valNull(Utils.ToDateString(DateEnded_2))}");
                
        }
        #endif
    }
}
