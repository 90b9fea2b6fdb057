namespace ErpWeb.Services.Models
{
    using A;

    public partial class WsSynenexAccountBalanceTrans_Search
    {
        private string sysDataSP = OTWB.B(1109417);

        public WsSynenexAccountBalanceTrans_Search()
        {

        }

        #if REPEAT // built in WsSynenexAccountBalanceTrans_Search.Criteria.cs
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        #endif

        #if REPEAT // built in WsSynenexAccountBalanceTrans_Search.Criteria.cs
        public string Search() => 
            OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + (this.EntryID_1.HasValue ? (OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true)) : "") + (!this.EntryID_2.HasValue ? "" : (OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true))) + (!this.WsSynenexAccountBalanceFK_1.HasValue ? "" : (OTWB.B(1109482) + ErpWeb.Services.MyCode.Utils.valNull(this.WsSynenexAccountBalanceFK_1.ToString(), true))) + (!this.WsSynenexAccountBalanceFK_2.HasValue ? "" : (OTWB.B(1109545) + ErpWeb.Services.MyCode.Utils.valNull(this.WsSynenexAccountBalanceFK_2.ToString(), true))) + (!this.CustomerBankAccountFK_1.HasValue ? "" : (OTWB.B(22706) + ErpWeb.Services.MyCode.Utils.valNull(this.CustomerBankAccountFK_1.ToString(), true))) + (!this.CustomerBankAccountFK_2.HasValue ? "" : (OTWB.B(22765) + ErpWeb.Services.MyCode.Utils.valNull(this.CustomerBankAccountFK_2.ToString(), true))) + ((this.InstitutionCode_1 == null) ? "" : (OTWB.B(1109608) + ErpWeb.Services.MyCode.Utils.valNull(this.InstitutionCode_1, false))) + ((this.AccountNumber_1 == null) ? "" : (OTWB.B(274096) + ErpWeb.Services.MyCode.Utils.valNull(this.AccountNumber_1, false))) + ((this.AccountName_1 == null) ? "" : (OTWB.B(273983) + ErpWeb.Services.MyCode.Utils.valNull(this.AccountName_1, false))) + (!this.DrAccountBalance_1.HasValue ? "" : (OTWB.B(1109655) + ErpWeb.Services.MyCode.Utils.valNull(this.DrAccountBalance_1.ToString(), true))) + (!this.DrAccountBalance_2.HasValue ? "" : (OTWB.B(1109704) + ErpWeb.Services.MyCode.Utils.valNull(this.DrAccountBalance_2.ToString(), true))) + (!this.CrAccountBalance_1.HasValue ? "" : (OTWB.B(1109753) + ErpWeb.Services.MyCode.Utils.valNull(this.CrAccountBalance_1.ToString(), true))) + (!this.CrAccountBalance_2.HasValue ? "" : (OTWB.B(1109802) + ErpWeb.Services.MyCode.Utils.valNull(this.CrAccountBalance_2.ToString(), true)));
        #endif
    }
}
