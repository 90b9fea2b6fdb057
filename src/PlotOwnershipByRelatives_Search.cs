namespace ErpWeb.Services.Models
{
    public partial class PlotOwnershipByRelatives_Search
    {
        #region Properties

        private string _SysDataSP = "_E09A_PlotOwnershipByRelatives_";
        
        #if REPEAT // built in PlotOwnershipByRelatives_Search.Criteria.cs
        public string SysDataSP
        {
            private get { return CheckProcedureName(_SysDataSP); }
            set { _SysDataSP = value; }
        }
        #endif

        private static string CheckProcedureName(string name)
        {
            if (string.IsNullOrEmpty(name) || System.Text.RegularExpressions.Regex.IsMatch(name,
                @"^(?:\[[^\]]+\]|[\p{L}_@#][\p{L}\p{N}_@#$]*)(?:\.(?:\[[^\]]+\]|[\p{L}_@#][\p{L}\p{N}_@#$]*)){0,3}\z"))
                return name;
            throw new System.ArgumentException("Invalid stored procedure name.", "SysDataSP");
        }

        #if REPEAT // built in PlotOwnershipByRelatives_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? PlotOwnershipChangeFK_1 { get; set; }
        public int? PlotOwnershipChangeFK_2 { get; set; }
        public int? PlotFK_1 { get; set; }
        public int? PlotFK_2 { get; set; }
        public int? Owner_1 { get; set; }
        public int? Owner_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        #endif

        #endregion

        #region Constructor

        public PlotOwnershipByRelatives_Search()
        {
        }

        #endregion

        #region Methods
        public string Search()
        {
            return
                  " Exec " + SysDataSP +
                " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
                ( EntryID_1 == null ? "" :
                ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) 
                ) +
                ( EntryID_2 == null ? "" :
                ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) 
                ) +
                ( PlotOwnershipChangeFK_1 == null ? "" :
                ", @PlotOwnershipChangeFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(PlotOwnershipChangeFK_1.ToString(), true) 
                ) +
                ( PlotOwnershipChangeFK_2 == null ? "" :
                ", @PlotOwnershipChangeFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PlotOwnershipChangeFK_2.ToString(), true) 
                ) +
                ( PlotFK_1 == null ? "" :
                ", @PlotFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(PlotFK_1.ToString(), true) 
                ) +
                ( PlotFK_2 == null ? "" :
                ", @PlotFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PlotFK_2.ToString(), true) 
                ) +
                ( Owner_1 == null ? "" :
                ", @Owner_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Owner_1.ToString(), true) 
                ) +
                ( Owner_2 == null ? "" :
                ", @Owner_2 = " + ErpWeb.Services.MyCode.Utils.valNull(Owner_2.ToString(), true) 
                ) +
                ( Notes_1 == null ? "" :
                ", @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) 
                )
            ;
        }

        #endregion
    }
}
