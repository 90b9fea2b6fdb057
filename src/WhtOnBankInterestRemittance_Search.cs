using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Diagnostics;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class WhtOnBankInterestRemittance_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _WhtOnBankInterestFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _WhtOnBankInterestFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _AmountPaid_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _AmountPaid_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _TransDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _TransDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _ValueDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _ValueDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerBankAccountFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerBankAccountFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PaymentRef_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PaymentRef_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ReceiptRef_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ReceiptRef_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PaidBy_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PaidBy_2;
        private string _SearchText = "SearchText = ";

        public WhtOnBankInterestRemittance_Search()
        {
        }
        #if REPEAT // built in WhtOnBankInterestRemittance_Search.Criteria.cs
        public string Search()
        {
            return ""
            + "EXEC " + SysDataSP + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
            + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
            + (this.EntryID_1 == null ? "" : ", @EntryID1 = " + Utils.valNull(this.EntryID_1.ToString(), true))
            + (this.EntryID_2 == null ? "" : ", @EntryID2 = " + Utils.valNull(this.EntryID_2.ToString(), true))
            + (this.WhtOnBankInterestFK_1 == null ? "" : ", @WhtOnBankInterestFK1 = " + Utils.valNull(this.WhtOnBankInterestFK_1.ToString(), true))
            + (this.WhtOnBankInterestFK_2 == null ? "" : ", @WhtOnBankInterestFK2 = " + Utils.valNull(this.WhtOnBankInterestFK_2.ToString(), true))
            + (this.AmountPaid_1 == null ? "" : ", @AmountPaid1 = " + Utils.valNull(this.AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (this.AmountPaid_2 == null ? "" : ", @AmountPaid2 = " + Utils.valNull(this.AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (this.CurrencyFK_1 == null ? "" : ", @CurrencyFK1 = " + Utils.valNull(this.CurrencyFK_1.ToString(), true))
            + (this.CurrencyFK_2 == null ? "" : ", @CurrencyFK2 = " + Utils.valNull(this.CurrencyFK_2.ToString(), true))
            + (this.TransDate_1 == null ? "" : ", @TransDate1 = " + Utils.valNull(Utils.ToDateString(this.TransDate_1)))
            + (this.TransDate_2 == null ? "" : ", @TransDate2 = " + Utils.valNull(Utils.ToDateString(this.TransDate_2)))
            + (this.ValueDate_1 == null ? "" : ", @ValueDate1 = " + Utils.valNull(Utils.ToDateString(this.ValueDate_1)))
            + (this.ValueDate_2 == null ? "" : ", @ValueDate2 = " + Utils.valNull(Utils.ToDateString(this.ValueDate_2)))
            + (this.CustomerBankAccountFK_1 == null ? "" : ", @CustomerBankAccountFK1 = " + Utils.valNull(this.CustomerBankAccountFK_1.ToString(), true))
            + (this.CustomerBankAccountFK_2 == null ? "" : ", @CustomerBankAccountFK2 = " + Utils.valNull(this.CustomerBankAccountFK_2.ToString(), true))
            + (this.PaymentRef_1 == null ? "" : ", @PaymentRef1 = " + Utils.valNull(this.PaymentRef_1, false))
            + (this.ReceiptRef_1 == null ? "" : ", @ReceiptRef1 = " + Utils.valNull(this.ReceiptRef_1, false))
            + (this.PaidBy_1 == null ? "" : ", @PaidBy1 = " + Utils.valNull(this.PaidBy_1.ToString(), true))
            + (this.PaidBy_2 == null ? "" : ", @PaidBy2 = " + Utils.valNull(this.PaidBy_2.ToString(), true))
            ;
        }
        #endif
    }
}
