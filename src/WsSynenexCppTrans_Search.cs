using System.Globalization;
namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using Newtonsoft.Json;
    using ErpWeb.Services.Models;

    public partial class WsSynenexCppTrans_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _WsSynenexCppMerchantFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _WsSynenexCppMerchantFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PayingCustomerFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PayingCustomerFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TransRef_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TransRef_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _TransAmount_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _TransAmount_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _TransDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _TransDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PaymentMethodFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PaymentMethodFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PaymentStatus_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PaymentStatus_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _LastStatusCheckDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _LastStatusCheckDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Narration_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Narration_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Display_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Display_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PaymentStatusRef_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PaymentStatusRef_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ResponseDescription_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ResponseDescription_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ResponseCode_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ResponseCode_2;
        public WsSynenexCppTrans_Search() //constructor
        {


        }
        #if REPEAT // built in WsSynenexCppTrans_Search.Criteria.cs
        private string _SysDataSP = "sp_DataSys"; //Default SP
        public string SysDataSP { private get { return (_SysDataSP); } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in WsSynenexCppTrans_Search.Criteria.cs
        public string Search()
        {
            return ("" + SysDataSP + "_ALL @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (!WsSynenexCppMerchantFK_1.HasValue ? "" : ",@WsSynenexCppMerchantFK_1=" + MyCode.Utils.valNull(WsSynenexCppMerchantFK_1.ToString(), true)) + (!WsSynenexCppMerchantFK_2.HasValue ? "" : ",@WsSynenexCppMerchantFK_2=" + MyCode.Utils.valNull(WsSynenexCppMerchantFK_2.ToString(), true)) + (!PayingCustomerFK_1.HasValue ? "" : ",@PayingCustomerFK_1=" + MyCode.Utils.valNull(PayingCustomerFK_1.ToString(), true)) + (!PayingCustomerFK_2.HasValue ? "" : ",@PayingCustomerFK_2=" + MyCode.Utils.valNull(PayingCustomerFK_2.ToString(), true)) + (TransRef_1 == null ? "" : ",@TransRef_1=" + MyCode.Utils.valNull(TransRef_1)) + (!TransAmount_1.HasValue ? "" : ",@TransAmount_1=" + MyCode.Utils.valNull(TransAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!TransAmount_2.HasValue ? "" : ",@TransAmount_2=" + MyCode.Utils.valNull(TransAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!CurrencyFK_1.HasValue ? "" : ",@CurrencyFK_1=" + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)) + (!CurrencyFK_2.HasValue ? "" : ",@CurrencyFK_2=" + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)) + (!TransDate_1.HasValue ? "" : ",@TransDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_1))) + (!TransDate_2.HasValue ? "" : ",@TransDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_2))) + (!PaymentMethodFK_1.HasValue ? "" : ",@PaymentMethodFK_1=" + MyCode.Utils.valNull(PaymentMethodFK_1.ToString(), true)) + (!PaymentMethodFK_2.HasValue ? "" : ",@PaymentMethodFK_2=" + MyCode.Utils.valNull(PaymentMethodFK_2.ToString(), true)) + (PaymentStatus_1 == null ? "" : ",@PaymentStatus_1=" + MyCode.Utils.valNull(PaymentStatus_1)) + (!LastStatusCheckDate_1.HasValue ? "" : ",@LastStatusCheckDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(LastStatusCheckDate_1))) + (!LastStatusCheckDate_2.HasValue ? "" : ",@LastStatusCheckDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(LastStatusCheckDate_2))) + (Narration_1 == null ? "" : ",@Narration_1=" + MyCode.Utils.valNull(Narration_1)) + (Display_1 == null ? "" : ",@Display_1=" + MyCode.Utils.valNull(Display_1)) + (PaymentStatusRef_1 == null ? "" : ",@PaymentStatusRef_1=" + MyCode.Utils.valNull(PaymentStatusRef_1)) + (ResponseDescription_1 == null ? "" : ",@ResponseDescription_1=" + MyCode.Utils.valNull(ResponseDescription_1)) + (ResponseCode_1 == null ? "" : ",@ResponseCode_1=" + MyCode.Utils.valNull(ResponseCode_1)));
        }
        #endif
    }
}
