using System.Globalization;
using System;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class WhtOnRentRemittance_Search
    {
        #if REPEAT // built in WhtOnRentRemittance_Search.Criteria.cs
        public int? EntryID_1 { get; set; } = null;
        public int? EntryID_2 { get; set; } = null;
        public int? WhtOnRentFK_1 { get; set; } = null;
        public int? WhtOnRentFK_2 { get; set; } = null;
        public decimal? AmountPaid_1 { get; set; } = null;
        public decimal? AmountPaid_2 { get; set; } = null;
        public int? CurrencyFK_1 { get; set; } = null;
        public int? CurrencyFK_2 { get; set; } = null;
        public DateTime? TransDate_1 { get; set; } = null;
        public DateTime? TransDate_2 { get; set; } = null;
        public DateTime? ValueDate_1 { get; set; } = null;
        public DateTime? ValueDate_2 { get; set; } = null;
        public int? CustomerBankAccountFK_1 { get; set; } = null;
        public int? CustomerBankAccountFK_2 { get; set; } = null;
        public string PaymentRef_1 { get; set; } = null;
        public string PaymentRef_2 { get; set; } = null;
        public string ReceiptRef_1 { get; set; } = null;
        public string ReceiptRef_2 { get; set; } = null;
        public int? PaidBy_1 { get; set; } = null;
        public int? PaidBy_2 { get; set; } = null;
        #endif

        #if REPEAT // built in WhtOnRentRemittance_Search.Criteria.cs
        private string SysDataSP = "sp01_Data_JSON";
        #endif
        ///<summary>Search
        /// </summary>
        #if REPEAT // built in WhtOnRentRemittance_Search.Criteria.cs
        public string Search()
        {
            string _Search = "EXEC " + SysDataSP + " '', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'"
            + (!EntryID_1.HasValue ? "" : " +' AND tbWhtOnRentRemittance.EntryID=' + " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true) +"")
            + (!EntryID_2.HasValue ? "" : " +' AND tbWhtOnRentRemittance.EntryID<>' + " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true) +"")
            + (!WhtOnRentFK_1.HasValue ? "" : " +' AND tbWhtOnRentRemittance.WhtOnRentFK=' + " + ErpWeb.Services.MyCode.Utils.valNull(WhtOnRentFK_1.ToString(),true) +"")
            + (!WhtOnRentFK_2.HasValue ? "" : " +' AND tbWhtOnRentRemittance.WhtOnRentFK<>' + " + ErpWeb.Services.MyCode.Utils.valNull(WhtOnRentFK_2.ToString(),true) +"")
            + (!AmountPaid_1.HasValue ? "" : " +' AND tbWhtOnRentRemittance.AmountPaid=' + " + ErpWeb.Services.MyCode.Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) +"")
            + (!AmountPaid_2.HasValue ? "" : " +' AND tbWhtOnRentRemittance.AmountPaid<>' + " + ErpWeb.Services.MyCode.Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) +"")
            + (!CurrencyFK_1.HasValue ? "" : " +' AND tbWhtOnRentRemittance.CurrencyFK=' + " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(),true) +"")
            + (!CurrencyFK_2.HasValue ? "" : " +' AND tbWhtOnRentRemittance.CurrencyFK<>' + " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(),true) +"")
            + (!TransDate_1.HasValue ? "" : " +' AND tbWhtOnRentRemittance.TransDate like ' + " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_1)) +"")
            + (!TransDate_2.HasValue ? "" : " +' AND tbWhtOnRentRemittance.TransDate not like ' + " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_2)) +"")
            + (!ValueDate_1.HasValue ? "" : " +' AND tbWhtOnRentRemittance.ValueDate like ' + " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_1)) +"")
            + (!ValueDate_2.HasValue ? "" : " +' AND tbWhtOnRentRemittance.ValueDate not like ' + " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_2)) +"")
            + (!CustomerBankAccountFK_1.HasValue ? "" : " +' AND tbWhtOnRentRemittance.CustomerBankAccountFK=' + " + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(),true) +"")
            + (!CustomerBankAccountFK_2.HasValue ? "" : " +' AND tbWhtOnRentRemittance.CustomerBankAccountFK<>' + " + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(),true) +"")
            + (PaymentRef_1 == null ? "" : " +' AND tbWhtOnRentRemittance.PaymentRef like ' + " + ErpWeb.Services.MyCode.Utils.valNull(PaymentRef_1, false) +"")
            + (ReceiptRef_1 == null ? "" : " +' AND tbWhtOnRentRemittance.ReceiptRef like ' + " + ErpWeb.Services.MyCode.Utils.valNull(ReceiptRef_1, false) +"")
            + (!PaidBy_1.HasValue ? "" : " +' AND tbWhtOnRentRemittance.PaidBy=' + " + ErpWeb.Services.MyCode.Utils.valNull(PaidBy_1.ToString(),true) +"")
            + (!PaidBy_2.HasValue ? "" : " +' AND tbWhtOnRentRemittance.PaidBy<>' + " + ErpWeb.Services.MyCode.Utils.valNull(PaidBy_2.ToString(),true) +"")
            + "";

            // Return Search Rule
            return _Search;
        }
        #endif
    }
}
