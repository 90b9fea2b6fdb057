using System.Globalization;
using ErpWeb.Services.MyCode;
using System;

namespace ErpWeb.Services.Models
{
    public partial class ShipmentChargesPayment_Search
    {
        #if REPEAT // built in ShipmentChargesPayment_Search.Criteria.cs
        public Nullable<int> EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in ShipmentChargesPayment_Search.Criteria.cs
        public Nullable<int> EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in ShipmentChargesPayment_Search.Criteria.cs
        public Nullable<decimal> AmountPaid_1 { get; set; }
        #endif

        #if REPEAT // built in ShipmentChargesPayment_Search.Criteria.cs
        public Nullable<decimal> AmountPaid_2 { get; set; }
        #endif

        #if REPEAT // built in ShipmentChargesPayment_Search.Criteria.cs
        public Nullable<int> CurrencyFK_1 { get; set; }
        #endif

        #if REPEAT // built in ShipmentChargesPayment_Search.Criteria.cs
        public Nullable<int> CurrencyFK_2 { get; set; }
        #endif

        #if REPEAT // built in ShipmentChargesPayment_Search.Criteria.cs
        public Nullable<DateTime> TransDate_1 { get; set; }
        #endif

        #if REPEAT // built in ShipmentChargesPayment_Search.Criteria.cs
        public Nullable<DateTime> TransDate_2 { get; set; }
        #endif

        #if REPEAT // built in ShipmentChargesPayment_Search.Criteria.cs
        public Nullable<int> DebitBankAccountFK_1 { get; set; }
        #endif

        #if REPEAT // built in ShipmentChargesPayment_Search.Criteria.cs
        public Nullable<int> DebitBankAccountFK_2 { get; set; }
        #endif

        #if REPEAT // built in ShipmentChargesPayment_Search.Criteria.cs
        public Nullable<int> CreditBankAccountFK_1 { get; set; }
        #endif

        #if REPEAT // built in ShipmentChargesPayment_Search.Criteria.cs
        public Nullable<int> CreditBankAccountFK_2 { get; set; }
        #endif

        #if REPEAT // built in ShipmentChargesPayment_Search.Criteria.cs
        public string PaymentRef_1 { get; set; }
        #endif

        #if REPEAT // built in ShipmentChargesPayment_Search.Criteria.cs
        public string ReceiptRef_1 { get; set; }
        #endif

        #if REPEAT // built in ShipmentChargesPayment_Search.Criteria.cs
        public Nullable<int> PaidBy_1 { get; set; }
        #endif

        #if REPEAT // built in ShipmentChargesPayment_Search.Criteria.cs
        public Nullable<int> PaidBy_2 { get; set; }
        #endif

        #if REPEAT // built in ShipmentChargesPayment_Search.Criteria.cs
        public Nullable<int> ShipmentFK_1 { get; set; }
        #endif

        #if REPEAT // built in ShipmentChargesPayment_Search.Criteria.cs
        public Nullable<int> ShipmentFK_2 { get; set; }
        #endif

        #if REPEAT // built in ShipmentChargesPayment_Search.Criteria.cs
        public Nullable<DateTime> ValueDate_1 { get; set; }
        #endif

        #if REPEAT // built in ShipmentChargesPayment_Search.Criteria.cs
        public Nullable<DateTime> ValueDate_2 { get; set; }
        #endif

        private string _SearchSQL = "exec dbo.[A_ShipmentChargesPayment_Tree_Search] @SysUserFK='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@SysSessionEntryFK='" + Utils.GetSessionValue(Sessions.SessionID) + "'";

        public ShipmentChargesPayment_Search()
        {
        }

        #if REPEAT // built in ShipmentChargesPayment_Search.Criteria.cs
        public string Search() => SysDataSP + ",@pSysUserFK='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@SysSessionEntryFK='" + Utils.GetSessionValue(Sessions.SessionID) + "',@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true) + ",@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true) + ",@ShipmentFK_1=" + Utils.valNull(this.ShipmentFK_1.ToString(), true) + ",@ShipmentFK_2=" + Utils.valNull(this.ShipmentFK_2.ToString(), true) + ",@AmountPaid_1=" + Utils.valNull(this.AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ",@AmountPaid_2=" + Utils.valNull(this.AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ",@CurrencyFK_1=" + Utils.valNull(this.CurrencyFK_1.ToString(), true) + ",@CurrencyFK_2=" + Utils.valNull(this.CurrencyFK_2.ToString(), true) + ",@TransDate_1=" + Utils.valNull(Utils.ToDateString(this.TransDate_1)) + ",@TransDate_2=" + Utils.valNull(Utils.ToDateString(this.TransDate_2)) + ",@ValueDate_1=" + Utils.valNull(Utils.ToDateString(this.ValueDate_1)) + ",@ValueDate_2=" + Utils.valNull(Utils.ToDateString(this.ValueDate_2)) + ",@DebitBankAccountFK_1=" + Utils.valNull(this.DebitBankAccountFK_1.ToString(), true) + ",@DebitBankAccountFK_2=" + Utils.valNull(this.DebitBankAccountFK_2.ToString(), true) + ",@CreditBankAccountFK_1=" + Utils.valNull(this.CreditBankAccountFK_1.ToString(), true) + ",@CreditBankAccountFK_2=" + Utils.valNull(this.CreditBankAccountFK_2.ToString(), true) + ",@PaymentRef_1=" + Utils.valNull(this.PaymentRef_1, false) + ",@ReceiptRef_1=" + Utils.valNull(this.ReceiptRef_1, false) + ",@PaidBy_1=" + Utils.valNull(this.PaidBy_1.ToString(), true) + ",@PaidBy_2=" + Utils.valNull(this.PaidBy_2.ToString(), true);
        #endif
    }
}
