using Newtonsoft.Json;
using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PaymentLogging_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _WebGuid_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PaymentReference_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _TransactionDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _TransactionStatus_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PaymentGatewayFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PaymentGatewayFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ResponseCode_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ResponseDescription_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UserSecurityFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CourseType_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CourseType_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _InsertDateTime_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IntegrationOnline_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UserEntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UserSecurityFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _S_PaymentGatewayFK_Description_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _S_PaymentGatewayFK_ShortCode_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _S_PaymentGatewayFK_Status_1;

        private string _SysDataSP = "SysDataPS_v3";

        public PaymentLogging_Search()
        {

        }

        

        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }


        #if REPEAT // built in PaymentLogging_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @Action=\"PaymentLogging_Search\", " +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                (EntryID_1 != null ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2 != null ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") +
                (WebGuid_1 != null ? ", @WebGuid_1 = " + Utils.valNull(WebGuid_1, false) : "") +
                (PaymentReference_1 != null ? ", @PaymentReference_1 = " + Utils.valNull(PaymentReference_1, false) : "") +
                (TransactionDate_1 != null ? ", @TransactionDate_1 = " + Utils.valNull(Utils.ToDateString(TransactionDate_1)) : "") +
                (TransactionDate_2 != null ? ", @TransactionDate_2 = " + Utils.valNull(Utils.ToDateString(TransactionDate_2)) : "") +
                (TransactionStatus_1 != null ? ", @TransactionStatus_1 = " + Utils.valNull(TransactionStatus_1.ToString(), true) : "") +
                (PaymentGatewayFK_1 != null ? ", @PaymentGatewayFK_1 = " + Utils.valNull(PaymentGatewayFK_1.ToString(), true) : "") +
                (PaymentGatewayFK_2 != null ? ", @PaymentGatewayFK_2 = " + Utils.valNull(PaymentGatewayFK_2.ToString(), true) : "") +
                (PaymentMethodFK_1 != null ? ", @PaymentMethodFK_1 = " + Utils.valNull(PaymentMethodFK_1.ToString(), true) : "") +
                (PaymentMethodFK_2 != null ? ", @PaymentMethodFK_2 = " + Utils.valNull(PaymentMethodFK_2.ToString(), true) : "") +
                (Notes_1 != null ? ", @Notes_1 = " + Utils.valNull(Notes_1, false) : "") +
                (ResponseCode_1 != null ? ", @ResponseCode_1 = " + Utils.valNull(ResponseCode_1, false) : "") +
                (ResponseDescription_1 != null ? ", @ResponseDescription_1 = " + Utils.valNull(ResponseDescription_1, false) : "");
        }
        #endif
    }

}
