using System.Globalization;
using System;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class PayerPayeeTrans_Search

    {
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public string SysDataSP { private get; set; } = MyCode.Utils.GetSysDataSP;
        #endif
        #region Columns

        int? _EntryID_1;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }
        #endif

        int? _EntryID_2;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }
        #endif

        int? _DebitAccount_1;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public int? DebitAccount_1
        {
            get { return _DebitAccount_1; }
            set { _DebitAccount_1 = value; }
        }
        #endif

        int? _DebitAccount_2;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public int? DebitAccount_2
        {
            get { return _DebitAccount_2; }
            set { _DebitAccount_2 = value; }
        }
        #endif

        int? _CreditAccount_1;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public int? CreditAccount_1
        {
            get { return _CreditAccount_1; }
            set { _CreditAccount_1 = value; }
        }
        #endif

        int? _CreditAccount_2;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public int? CreditAccount_2
        {
            get { return _CreditAccount_2; }
            set { _CreditAccount_2 = value; }
        }
        #endif

        decimal? _Amount_1;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public decimal? Amount_1
        {
            get { return _Amount_1; }
            set { _Amount_1 = value; }
        }
        #endif

        decimal? _Amount_2;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public decimal? Amount_2
        {
            get { return _Amount_2; }
            set { _Amount_2 = value; }
        }
        #endif

        string _PaymentReference_1;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public string PaymentReference_1
        {
            get { return _PaymentReference_1; }
            set { _PaymentReference_1 = value; }
        }
        #endif

        string _Narration_1;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public string Narration_1
        {
            get { return _Narration_1; }
            set { _Narration_1 = value; }
        }
        #endif

        string _VerificationCode_1;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public string VerificationCode_1
        {
            get { return _VerificationCode_1; }
            set { _VerificationCode_1 = value; }
        }
        #endif

        DateTime? _DateVerificationCodeSent_1;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public DateTime? DateVerificationCodeSent_1
        {
            get { return _DateVerificationCodeSent_1; }
            set { _DateVerificationCodeSent_1 = value; }
        }
        #endif

        DateTime? _DateVerificationCodeSent_2;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public DateTime? DateVerificationCodeSent_2
        {
            get { return _DateVerificationCodeSent_2; }
            set { _DateVerificationCodeSent_2 = value; }
        }
        #endif

        DateTime? _DateCodeVerified_1;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public DateTime? DateCodeVerified_1
        {
            get { return _DateCodeVerified_1; }
            set { _DateCodeVerified_1 = value; }
        }
        #endif

        DateTime? _DateCodeVerified_2;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public DateTime? DateCodeVerified_2
        {
            get { return _DateCodeVerified_2; }
            set { _DateCodeVerified_2 = value; }
        }
        #endif

        int? _CodeVerifiedBy_1;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public int? CodeVerifiedBy_1
        {
            get { return _CodeVerifiedBy_1; }
            set { _CodeVerifiedBy_1 = value; }
        }
        #endif

        int? _CodeVerifiedBy_2;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public int? CodeVerifiedBy_2
        {
            get { return _CodeVerifiedBy_2; }
            set { _CodeVerifiedBy_2 = value; }
        }
        #endif

        byte? _VerificationCount_1;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public byte? VerificationCount_1
        {
            get { return _VerificationCount_1; }
            set { _VerificationCount_1 = value; }
        }
        #endif

        byte? _VerificationCount_2;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public byte? VerificationCount_2
        {
            get { return _VerificationCount_2; }
            set { _VerificationCount_2 = value; }
        }
        #endif

        int? _PaymentGatewayFK_1;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public int? PaymentGatewayFK_1
        {
            get { return _PaymentGatewayFK_1; }
            set { _PaymentGatewayFK_1 = value; }
        }
        #endif

        int? _PaymentGatewayFK_2;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public int? PaymentGatewayFK_2
        {
            get { return _PaymentGatewayFK_2; }
            set { _PaymentGatewayFK_2 = value; }
        }
        #endif

        string _GatewayReference_1;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public string GatewayReference_1
        {
            get { return _GatewayReference_1; }
            set { _GatewayReference_1 = value; }
        }
        #endif

        DateTime? _DateRequested_1;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public DateTime? DateRequested_1
        {
            get { return _DateRequested_1; }
            set { _DateRequested_1 = value; }
        }
        #endif

        DateTime? _DateRequested_2;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public DateTime? DateRequested_2
        {
            get { return _DateRequested_2; }
            set { _DateRequested_2 = value; }
        }
        #endif

        DateTime? _DateCompleted_1;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public DateTime? DateCompleted_1
        {
            get { return _DateCompleted_1; }
            set { _DateCompleted_1 = value; }
        }
        #endif

        DateTime? _DateCompleted_2;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public DateTime? DateCompleted_2
        {
            get { return _DateCompleted_2; }
            set { _DateCompleted_2 = value; }
        }
        #endif

        bool? _CompletedOk_1;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public bool? CompletedOk_1
        {
            get { return _CompletedOk_1; }
            set { _CompletedOk_1 = value; }
        }
        #endif

        int? _IcePaymentFK_1;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public int? IcePaymentFK_1
        {
            get { return _IcePaymentFK_1; }
            set { _IcePaymentFK_1 = value; }
        }
        #endif

        int? _IcePaymentFK_2;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public int? IcePaymentFK_2
        {
            get { return _IcePaymentFK_2; }
            set { _IcePaymentFK_2 = value; }
        }
        #endif

        string _Clientname_1;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public string Clientname_1
        {
            get { return _Clientname_1; }
            set { _Clientname_1 = value; }
        }
        #endif

        int? _IppFundingAccountFK_1;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public int? IppFundingAccountFK_1
        {
            get { return _IppFundingAccountFK_1; }
            set { _IppFundingAccountFK_1 = value; }
        }
        #endif

        int? _IppFundingAccountFK_2;
        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public int? IppFundingAccountFK_2
        {
            get { return _IppFundingAccountFK_2; }
            set { _IppFundingAccountFK_2 = value; }
        }
        #endif

        #endregion

        #if REPEAT // built in PayerPayeeTrans_Search.Criteria.cs
        public string Search()
        {
            return "SET NOCOUNT ON;" +
            "exec " + SysDataSP + ".PayerPayeeTrans_SearchEngine @UserEntryID = " + MyCode.Utils.GetSessionValue(MyCode.Session.Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.GetSessionValue(MyCode.Session.Sessions.SessionID) +

            (!(EntryID_1==null)?", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(),true):"") +
            (!(EntryID_2==null)?", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(),true):"") +
            (!(DebitAccount_1==null)?", @DebitAccount_1 = " + MyCode.Utils.valNull(DebitAccount_1.ToString(),true):"") +
            (!(DebitAccount_2==null)?", @DebitAccount_2 = " + MyCode.Utils.valNull(DebitAccount_2.ToString(),true):"") +
            (!(CreditAccount_1==null)?", @CreditAccount_1 = " + MyCode.Utils.valNull(CreditAccount_1.ToString(),true):"") +
            (!(CreditAccount_2==null)?", @CreditAccount_2 = " + MyCode.Utils.valNull(CreditAccount_2.ToString(),true):"") +
            (!(Amount_1==null)?", @Amount_1 = " + MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true):"") +
            (!(Amount_2==null)?", @Amount_2 = " + MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true):"") +
            (PaymentReference_1==null?"":", @PaymentReference_1 = " + MyCode.Utils.valNull(PaymentReference_1,false)) +
            (Narration_1==null?"":", @Narration_1 = " + MyCode.Utils.valNull(Narration_1,false)) +
            (VerificationCode_1==null?"":", @VerificationCode_1 = " + MyCode.Utils.valNull(VerificationCode_1,false)) +
            (!(DateVerificationCodeSent_1==null)?", @DateVerificationCodeSent_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateVerificationCodeSent_1)):"") +
            (!(DateVerificationCodeSent_2==null)?", @DateVerificationCodeSent_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateVerificationCodeSent_2)):"") +
            (!(DateCodeVerified_1==null)?", @DateCodeVerified_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCodeVerified_1)):"") +
            (!(DateCodeVerified_2==null)?", @DateCodeVerified_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCodeVerified_2)):"") +
            (!(CodeVerifiedBy_1==null)?", @CodeVerifiedBy_1 = " + MyCode.Utils.valNull(CodeVerifiedBy_1.ToString(),true):"") +
            (!(CodeVerifiedBy_2==null)?", @CodeVerifiedBy_2 = " + MyCode.Utils.valNull(CodeVerifiedBy_2.ToString(),true):"") +
            (!(VerificationCount_1==null)?", @VerificationCount_1 = " + MyCode.Utils.valNull(VerificationCount_1.ToString(),true):"") +
            (!(VerificationCount_2==null)?", @VerificationCount_2 = " + MyCode.Utils.valNull(VerificationCount_2.ToString(),true):"") +
            (!(PaymentGatewayFK_1==null)?", @PaymentGatewayFK_1 = " + MyCode.Utils.valNull(PaymentGatewayFK_1.ToString(),true):"") +
            (!(PaymentGatewayFK_2==null)?", @PaymentGatewayFK_2 = " + MyCode.Utils.valNull(PaymentGatewayFK_2.ToString(),true):"") +
            (GatewayReference_1==null?"":", @GatewayReference_1 = " + MyCode.Utils.valNull(GatewayReference_1,false)) +
            (!(DateRequested_1==null)?", @DateRequested_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRequested_1)):"") +
            (!(DateRequested_2==null)?", @DateRequested_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRequested_2)):"") +
            (!(DateCompleted_1==null)?", @DateCompleted_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCompleted_1)):"") +
            (!(DateCompleted_2==null)?", @DateCompleted_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCompleted_2)):"") +
            (!(CompletedOk_1==null)?", @CompletedOk_1 = " + MyCode.Utils.valNull(CompletedOk_1.ToString(),true):"") +
            (!(IcePaymentFK_1==null)?", @IcePaymentFK_1 = " + MyCode.Utils.valNull(IcePaymentFK_1.ToString(),true):"") +
            (!(IcePaymentFK_2==null)?", @IcePaymentFK_2 = " + MyCode.Utils.valNull(IcePaymentFK_2.ToString(),true):"") +
            (Clientname_1==null?"":", @Clientname_1 = " + MyCode.Utils.valNull(Clientname_1,false)) +
            (!(IppFundingAccountFK_1==null)?", @IppFundingAccountFK_1 = " + MyCode.Utils.valNull(IppFundingAccountFK_1.ToString(),true):"") +
            (!(IppFundingAccountFK_2==null)?", @IppFundingAccountFK_2 = " + MyCode.Utils.valNull(IppFundingAccountFK_2.ToString(),true):"");
        }
        #endif

    }
}
