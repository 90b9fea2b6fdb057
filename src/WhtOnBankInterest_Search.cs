using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Diagnostics;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class WhtOnBankInterest_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _WhtDeductionFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _WhtDeductionFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BankFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BankFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerBankAccountFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerBankAccountFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _InvestmentTypeFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _InvestmentTypeFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _InvestmentAmount_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _InvestmentAmount_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _WhtDeducted_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _WhtDeducted_2;
        private string _SearchText = "SearchText = ";

        public WhtOnBankInterest_Search()
        {

        }
        #if REPEAT // built in WhtOnBankInterest_Search.Criteria.cs
        public string Search()
        {
            return ""
            + "EXEC " + SysDataSP + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
            + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
            + (this.EntryID_1 == null ? "" : ", @EntryID1 = " + Utils.valNull(this.EntryID_1.ToString(), true))
            + (this.EntryID_2 == null ? "" : ", @EntryID2 = " + Utils.valNull(this.EntryID_2.ToString(), true))
            + (this.WhtDeductionFK_1 == null ? "" : ", @WhtDeductionFK1 = " + Utils.valNull(this.WhtDeductionFK_1.ToString(), true))
            + (this.WhtDeductionFK_2 == null ? "" : ", @WhtDeductionFK2 = " + Utils.valNull(this.WhtDeductionFK_2.ToString(), true))
            + (this.BankFK_1 == null ? "" : ", @BankFK1 = " + Utils.valNull(this.BankFK_1.ToString(), true))
            + (this.BankFK_2 == null ? "" : ", @BankFK2 = " + Utils.valNull(this.BankFK_2.ToString(), true))
            + (this.CustomerBankAccountFK_1 == null ? "" : ", @CustomerBankAccountFK1 = " + Utils.valNull(this.CustomerBankAccountFK_1.ToString(), true))
            + (this.CustomerBankAccountFK_2 == null ? "" : ", @CustomerBankAccountFK2 = " + Utils.valNull(this.CustomerBankAccountFK_2.ToString(), true))
            + (this.InvestmentTypeFK_1 == null ? "" : ", @InvestmentTypeFK1 = " + Utils.valNull(this.InvestmentTypeFK_1.ToString(), true))
            + (this.InvestmentTypeFK_2 == null ? "" : ", @InvestmentTypeFK2 = " + Utils.valNull(this.InvestmentTypeFK_2.ToString(), true))
            + (this.InvestmentAmount_1 == null ? "" : ", @InvestmentAmount1 = " + Utils.valNull(this.InvestmentAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (this.InvestmentAmount_2 == null ? "" : ", @InvestmentAmount2 = " + Utils.valNull(this.InvestmentAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (this.WhtDeducted_1 == null ? "" : ", @WhtDeducted1 = " + Utils.valNull(this.WhtDeducted_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (this.WhtDeducted_2 == null ? "" : ", @WhtDeducted2 = " + Utils.valNull(this.WhtDeducted_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            ;
        }
        #endif
    }
}
