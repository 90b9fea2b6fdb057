using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class WsGlobalPayTrans_Search
    {

        public WsGlobalPayTrans_Search() { }


        //#########################
        #if REPEAT // built in WsGlobalPayTrans_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "spToDataSetWsGlobalPayTrans";
        #endif

        public string Search()
        {

            return "EXEC [" + SysDataSP + "]" +
            " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
            (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
            (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
            (!WsGlobalPayMerchantFK_1.HasValue ? "" : ", @WsGlobalPayMerchantFK_1 = " + Utils.valNull(WsGlobalPayMerchantFK_1.ToString(), true)) +
            (!WsGlobalPayMerchantFK_2.HasValue ? "" : ", @WsGlobalPayMerchantFK_2 = " + Utils.valNull(WsGlobalPayMerchantFK_2.ToString(), true)) +
            (!PayingCustomerFK_1.HasValue ? "" : ", @PayingCustomerFK_1 = " + Utils.valNull(PayingCustomerFK_1.ToString(), true)) +
            (!PayingCustomerFK_2.HasValue ? "" : ", @PayingCustomerFK_2 = " + Utils.valNull(PayingCustomerFK_2.ToString(), true)) +
            (TransRef_1 == null ? "" : ", @TransRef_1 = " + Utils.valNull(TransRef_1)) +
            (!TransAmount_1.HasValue ? "" : ", @TransAmount_1 = " + Utils.valNull(TransAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!TransAmount_2.HasValue ? "" : ", @TransAmount_2 = " + Utils.valNull(TransAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!CurrencyFK_1.HasValue ? "" : ", @CurrencyFK_1 = " + Utils.valNull(CurrencyFK_1.ToString(), true)) +
            (!CurrencyFK_2.HasValue ? "" : ", @CurrencyFK_2 = " + Utils.valNull(CurrencyFK_2.ToString(), true)) +
            (!TransDate_1.HasValue ? "" : ", @TransDate_1 = " + Utils.valNull(Utils.ToDateString(TransDate_1))) +
            (!TransDate_2.HasValue ? "" : ", @TransDate_2 = " + Utils.valNull(Utils.ToDateString(TransDate_2))) +
            (!PaymentMethodFK_1.HasValue ? "" : ", @PaymentMethodFK_1 = " + Utils.valNull(PaymentMethodFK_1.ToString(), true)) +
            (!PaymentMethodFK_2.HasValue ? "" : ", @PaymentMethodFK_2 = " + Utils.valNull(PaymentMethodFK_2.ToString(), true)) +
            (PaymentStatus_1 == null ? "" : ", @PaymentStatus_1 = " + Utils.valNull(PaymentStatus_1)) +
            (!LastStatusCheckDate_1.HasValue ? "" : ", @LastStatusCheckDate_1 = " + Utils.valNull(Utils.ToDateString(LastStatusCheckDate_1))) +
            (!LastStatusCheckDate_2.HasValue ? "" : ", @LastStatusCheckDate_2 = " + Utils.valNull(Utils.ToDateString(LastStatusCheckDate_2))) +
            (Narration_1 == null ? "" : ", @Narration_1 = " + Utils.valNull(Narration_1)) +
            (PaymentStatusRef_1 == null ? "" : ", @PaymentStatusRef_1 = " + Utils.valNull(PaymentStatusRef_1)) +
            "";

        }

    }
}
