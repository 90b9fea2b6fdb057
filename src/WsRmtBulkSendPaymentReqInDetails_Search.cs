namespace ErpWeb.Services.Models
{
    public partial class WsRmtBulkSendPaymentReqInDetails_Search
    {
        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails_Search.Criteria.cs
        public string SysDataSP { private get; set; } = A.OTWB.B(987493);
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails_Search.Criteria.cs
        public int? WsRmtBulkSendPaymentReqInFK_1 { get; set; }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails_Search.Criteria.cs
        public int? WsRmtBulkSendPaymentReqInFK_2 { get; set; }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails_Search.Criteria.cs
        public string beneficiaryName_1 { get; set; }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails_Search.Criteria.cs
        public string beneficiaryEmail_1 { get; set; }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails_Search.Criteria.cs
        public string beneficiaryBankCode_1 { get; set; }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails_Search.Criteria.cs
        public string beneficiaryAccountNumber_1 { get; set; }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails_Search.Criteria.cs
        public string beneficiaryBvn_1 { get; set; }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails_Search.Criteria.cs
        public string beneficiaryLocation_1 { get; set; }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails_Search.Criteria.cs
        public string originalPayerName_1 { get; set; }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails_Search.Criteria.cs
        public string originalPayerEmail_1 { get; set; }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails_Search.Criteria.cs
        public string originalPayerPhone_1 { get; set; }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails_Search.Criteria.cs
        public string originalPayerLocation_1 { get; set; }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails_Search.Criteria.cs
        public string originalPayerBankCode_1 { get; set; }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails_Search.Criteria.cs
        public string originalPayerAccountNumber_1 { get; set; }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails_Search.Criteria.cs
        public string originalPayerBvn_1 { get; set; }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails_Search.Criteria.cs
        public string narration_1 { get; set; }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails_Search.Criteria.cs
        public decimal? amount_1 { get; set; }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails_Search.Criteria.cs
        public string currencyCode_1 { get; set; }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails_Search.Criteria.cs
        public string transRef_1 { get; set; }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails_Search.Criteria.cs
        public string paymentReference_1 { get; set; }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails_Search.Criteria.cs
        public int? BeneficiaryFK_1 { get; set; }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails_Search.Criteria.cs
        public decimal? amount_2 { get; set; }
        #endif

        public string beneficiaryName_0 { get; set; }

        public string beneficiaryEmail_0 { get; set; }

        public string beneficiaryBankCode_0 { get; set; }

        public string beneficiaryAccountNumber_0 { get; set; }

        public string beneficiaryBvn_0 { get; set; }

        public string beneficiaryLocation_0 { get; set; }

        public string originalPayerName_0 { get; set; }

        public string originalPayerEmail_0 { get; set; }

        public string originalPayerPhone_0 { get; set; }

        public string originalPayerLocation_0 { get; set; }

        public string originalPayerBankCode_0 { get; set; }

        public string originalPayerAccountNumber_0 { get; set; }

        public string originalPayerBvn_0 { get; set; }

        public string narration_0 { get; set; }

        public string currencyCode_0 { get; set; }

        public string transRef_0 { get; set; }

        public string paymentReference_0 { get; set; }

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails_Search.Criteria.cs
        public int? BeneficiaryFK_2 { get; set; }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails_Search.Criteria.cs
        public string Search()
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + (!EntryID_1.HasValue ? "" : A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (!WsRmtBulkSendPaymentReqInFK_1.HasValue ? "" : A.OTWB.B(987570) + ErpWeb.Services.MyCode.Utils.valNull(WsRmtBulkSendPaymentReqInFK_1.ToString(), true)) + (!WsRmtBulkSendPaymentReqInFK_2.HasValue ? "" : A.OTWB.B(987641) + ErpWeb.Services.MyCode.Utils.valNull(WsRmtBulkSendPaymentReqInFK_2.ToString(), true)) + (beneficiaryName_1 == null ? "" : A.OTWB.B(987712) + ErpWeb.Services.MyCode.Utils.valNull(beneficiaryName_1, false)) + (beneficiaryEmail_1 == null ? "" : A.OTWB.B(987759) + ErpWeb.Services.MyCode.Utils.valNull(beneficiaryEmail_1, false)) + (beneficiaryBankCode_1 == null ? "" : A.OTWB.B(987808) + ErpWeb.Services.MyCode.Utils.valNull(beneficiaryBankCode_1, false)) + (beneficiaryAccountNumber_1 == null ? "" : A.OTWB.B(987863) + ErpWeb.Services.MyCode.Utils.valNull(beneficiaryAccountNumber_1, false)) + (beneficiaryBvn_1 == null ? "" : A.OTWB.B(987928) + ErpWeb.Services.MyCode.Utils.valNull(beneficiaryBvn_1, false)) + (beneficiaryLocation_1 == null ? "" : A.OTWB.B(987973) + ErpWeb.Services.MyCode.Utils.valNull(beneficiaryLocation_1, false)) + (originalPayerName_1 == null ? "" : A.OTWB.B(988028) + ErpWeb.Services.MyCode.Utils.valNull(originalPayerName_1, false)) + (originalPayerEmail_1 == null ? "" : A.OTWB.B(988079) + ErpWeb.Services.MyCode.Utils.valNull(originalPayerEmail_1, false)) + (originalPayerPhone_1 == null ? "" : A.OTWB.B(988132) + ErpWeb.Services.MyCode.Utils.valNull(originalPayerPhone_1, false)) + (originalPayerLocation_1 == null ? "" : A.OTWB.B(988185) + ErpWeb.Services.MyCode.Utils.valNull(originalPayerLocation_1, false)) + (originalPayerBankCode_1 == null ? "" : A.OTWB.B(988244) + ErpWeb.Services.MyCode.Utils.valNull(originalPayerBankCode_1, false)) + (originalPayerAccountNumber_1 == null ? "" : A.OTWB.B(988303) + ErpWeb.Services.MyCode.Utils.valNull(originalPayerAccountNumber_1, false)) + (originalPayerBvn_1 == null ? "" : A.OTWB.B(988372) + ErpWeb.Services.MyCode.Utils.valNull(originalPayerBvn_1, false)) + (narration_1 == null ? "" : A.OTWB.B(985405) + ErpWeb.Services.MyCode.Utils.valNull(narration_1, false)) + (!amount_1.HasValue ? "" : A.OTWB.B(988421) + ErpWeb.Services.MyCode.Utils.valNull(amount_1.ToString(), true)) + (!amount_2.HasValue ? "" : A.OTWB.B(988450) + ErpWeb.Services.MyCode.Utils.valNull(amount_2.ToString(), true)) + (currencyCode_1 == null ? "" : A.OTWB.B(988479) + ErpWeb.Services.MyCode.Utils.valNull(currencyCode_1, false)) + (transRef_1 == null ? "" : A.OTWB.B(988520) + ErpWeb.Services.MyCode.Utils.valNull(transRef_1, false)) + (paymentReference_1 == null ? "" : A.OTWB.B(988553) + ErpWeb.Services.MyCode.Utils.valNull(paymentReference_1, false)) + (!BeneficiaryFK_1.HasValue ? "" : A.OTWB.B(429085) + ErpWeb.Services.MyCode.Utils.valNull(BeneficiaryFK_1.ToString(), true)) + (!BeneficiaryFK_2.HasValue ? "" : A.OTWB.B(429128) + ErpWeb.Services.MyCode.Utils.valNull(BeneficiaryFK_2.ToString(), true));
        }
        #endif

    }

}
