using System.Globalization;
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;

    //Search Model
    public partial class MembershipCategory_Search
    {

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> _EntryID_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> _EntryID_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> _MembershipCategoryTypeFK_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> _MembershipCategoryTypeFK_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<decimal> _MembershipFee_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<decimal> _MembershipFee_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> _CurrencyFK_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> _CurrencyFK_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> _MembershipFeeFrequencyFK_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> _MembershipFeeFrequencyFK_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _StartDate_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _StartDate_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _EndDate_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _EndDate_2;

        private string _SysDataSP = "dbo.pSysData";

        public MembershipCategory_Search()
        {
        }//Ctor

        #if REPEAT // built in MembershipCategory_Search.Criteria.cs
        public string Search()
        {
            return "EXECUTE " + this.SysDataSP + " 'MembershipCategory_S', '" + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + (!this.EntryID_1.HasValue ? "" : (", @EntryID_1= "+MyCode.Utils.valNull(this.EntryID_1.ToString(), true))) + (!this.EntryID_2.HasValue ? "" : (", @EntryID_2= "+MyCode.Utils.valNull(this.EntryID_2.ToString(), true))) + (!this.MembershipCategoryTypeFK_1.HasValue ? "" : (", @MembershipCategoryTypeFK_1= "+MyCode.Utils.valNull(this.MembershipCategoryTypeFK_1.ToString(), true))) + (!this.MembershipCategoryTypeFK_2.HasValue ? "" : (", @MembershipCategoryTypeFK_2= "+MyCode.Utils.valNull(this.MembershipCategoryTypeFK_2.ToString(), true))) + (!this.MembershipFee_1.HasValue ? "" : (", @MembershipFee_1= "+MyCode.Utils.valNull(this.MembershipFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + (!this.MembershipFee_2.HasValue ? "" : (", @MembershipFee_2= "+MyCode.Utils.valNull(this.MembershipFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + (!this.CurrencyFK_1.HasValue ? "" : (", @CurrencyFK_1= "+MyCode.Utils.valNull(this.CurrencyFK_1.ToString(), true))) + (!this.CurrencyFK_2.HasValue ? "" : (", @CurrencyFK_2= "+MyCode.Utils.valNull(this.CurrencyFK_2.ToString(), true))) + (!this.MembershipFeeFrequencyFK_1.HasValue ? "" : (", @MembershipFeeFrequencyFK_1= "+MyCode.Utils.valNull(this.MembershipFeeFrequencyFK_1.ToString(), true))) + (!this.MembershipFeeFrequencyFK_2.HasValue ? "" : (", @MembershipFeeFrequencyFK_2= "+MyCode.Utils.valNull(this.MembershipFeeFrequencyFK_2.ToString(), true))) + (!this.StartDate_1.HasValue ? "" : (", @StartDate_1="+MyCode.Utils.valNull(MyCode.Utils.ToDateString((System.DateTime?)this.StartDate_1)))) + (!this.StartDate_2.HasValue ? "" : (", @StartDate_2="+MyCode.Utils.valNull(MyCode.Utils.ToDateString((System.DateTime?)this.StartDate_2)))) + (!this.EndDate_1.HasValue ? "" : (", @EndDate_1="+MyCode.Utils.valNull(MyCode.Utils.ToDateString((System.DateTime?)this.EndDate_1)))) + (!this.EndDate_2.HasValue ? "" : (", @EndDate_2="+MyCode.Utils.valNull(MyCode.Utils.ToDateString((System.DateTime?)this.EndDate_2))))
            ;
        }
        #endif
    } //MembershipCategory_Search
} // ErpWeb.Services.Models
