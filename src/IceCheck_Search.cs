using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Web;
namespace ErpWeb.Services.Models
{
   public partial class IceCheck_Search  
    {
        #if REPEAT // built in IceCheck_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? PaymentModeFK_1 { get; set; }
        public DateTime? PaymentDate_1 { get; set; }
        public decimal? AmountPaid_1 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public int? BankPaidIntoFK_1 { get; set; }
        public string PaymentReference_1 { get; set; }
        public int? PayerAccountFK_1 { get; set; }
        public int? PayerFK_1 { get; set; }
        public DateTime? ApiCheckDate_1 { get; set; }
        public DateTime? ApiConfirmedDate_1 { get; set; }
        public string BankUniqueID_1 { get; set; }
        public int? AccountPaidIntoFK_1 { get; set; }
        public int? ObjectsFK_1 { get; set; }
        public int? Eid_1 { get; set; }
        public int? IppFundingAccountFK_1 { get; set; }
        public int? IcePaymentFK_1 { get; set; }
        public DateTime? DateConfirmed_1 { get; set; }
        public int? CustomerMandateFK_1 { get; set; }
        public bool? IsWithdrawal_1 { get; set; }
        public int? PostedBy_1 { get; set; }
        public string ipAddress_1 { get; set; }
        public decimal? BalanceFromBank_1 { get; set; }
        public string Clientname_1 { get; set; }
        #endif

        #if REPEAT // built in IceCheck_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        public int? PaymentModeFK_2 { get; set; }
        public DateTime? PaymentDate_2 { get; set; }
        public decimal? AmountPaid_2 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public int? BankPaidIntoFK_2 { get; set; }
        public string PaymentReference_2 { get; set; }
        public int? PayerAccountFK_2 { get; set; }
        public int? PayerFK_2 { get; set; }
        public DateTime? ApiCheckDate_2 { get; set; }
        public DateTime? ApiConfirmedDate_2 { get; set; }
        public string BankUniqueID_2 { get; set; }
        public int? AccountPaidIntoFK_2 { get; set; }
        public int? ObjectsFK_2 { get; set; }
        public int? Eid_2 { get; set; }
        public int? IppFundingAccountFK_2 { get; set; }
        public int? IcePaymentFK_2 { get; set; }
        public DateTime? DateConfirmed_2 { get; set; }
        public int? CustomerMandateFK_2 { get; set; }
        public bool? IsWithdrawal_2 { get; set; }
        public int? PostedBy_2 { get; set; }
        public string ipAddress_2 { get; set; }
        public decimal? BalanceFromBank_2 { get; set; }
        public string Clientname_2 { get; set; }
        #endif

        #if REPEAT // built in IceCheck_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "sp_web_IceCheck_Search "; 
        #endif

        public string Search()
        {
            
            string tmp1000 = "" 
            + SysDataSP
              + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
              + " , " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))            
               , tmp1001 = EntryID_1 != null ? ", @EntryID_1= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true) : ""
              , tmp1002 = EntryID_2 != null ? ", @EntryID_2= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true) : ""
              , tmp1003 = PaymentModeFK_1 != null ? ", @PaymentModeFK_1= " + ErpWeb.Services.MyCode.Utils.valNull(PaymentModeFK_1.ToString(),true) : ""
              , tmp1004 = PaymentModeFK_2 != null ? ", @PaymentModeFK_2= " + ErpWeb.Services.MyCode.Utils.valNull(PaymentModeFK_2.ToString(),true) : ""
              , tmp1005 = PaymentDate_1 != null ? ", @PaymentDate_1= " +  ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PaymentDate_1))  : ""
              , tmp1006 = PaymentDate_2 != null ? ", @PaymentDate_2= " +  ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PaymentDate_2))  : ""
              , tmp1007 = AmountPaid_1 != null ? ", @AmountPaid_1= " + ErpWeb.Services.MyCode.Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) : ""
              , tmp1008 = AmountPaid_2 != null ? ", @AmountPaid_2= " + ErpWeb.Services.MyCode.Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) : ""
              , tmp1009 = CurrencyFK_1 != null ? ", @CurrencyFK_1= " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(),true) : ""
              , tmp1010 = CurrencyFK_2 != null ? ", @CurrencyFK_2= " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(),true) : ""
              , tmp1011 = BankPaidIntoFK_1 != null ? ", @BankPaidIntoFK_1= " + ErpWeb.Services.MyCode.Utils.valNull(BankPaidIntoFK_1.ToString(),true) : ""
              , tmp1012 = BankPaidIntoFK_2 != null ? ", @BankPaidIntoFK_2= " + ErpWeb.Services.MyCode.Utils.valNull(BankPaidIntoFK_2.ToString(),true) : ""
              , tmp1013 = PaymentReference_1 != null ? ", @PaymentReference_1= " + ErpWeb.Services.MyCode.Utils.valNull(PaymentReference_1,false) : ""
              , tmp1014 = PayerAccountFK_1 != null ? ", @PayerAccountFK_1= " + ErpWeb.Services.MyCode.Utils.valNull(PayerAccountFK_1.ToString(),true) : ""
              , tmp1015 = PayerAccountFK_2 != null ? ", @PayerAccountFK_2= " + ErpWeb.Services.MyCode.Utils.valNull(PayerAccountFK_2.ToString(),true) : ""
              , tmp1016 = PayerFK_1 != null ? ", @PayerFK_1= " + ErpWeb.Services.MyCode.Utils.valNull(PayerFK_1.ToString(),true) : ""
              , tmp1017 = PayerFK_2 != null ? ", @PayerFK_2= " + ErpWeb.Services.MyCode.Utils.valNull(PayerFK_2.ToString(),true) : ""
              , tmp1018 = ApiCheckDate_1 != null ? ", @ApiCheckDate_1= " +  ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ApiCheckDate_1))  : ""
              , tmp1019 = ApiCheckDate_2 != null ? ", @ApiCheckDate_2= " +  ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ApiCheckDate_2))  : ""
              , tmp1020 = ApiConfirmedDate_1 != null ? ", @ApiConfirmedDate_1= " +  ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ApiConfirmedDate_1))  : ""
              , tmp1021 = ApiConfirmedDate_2 != null ? ", @ApiConfirmedDate_2= " +  ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ApiConfirmedDate_2))  : ""
              , tmp1022 = BankUniqueID_1 != null ? ", @BankUniqueID_1= " + ErpWeb.Services.MyCode.Utils.valNull(BankUniqueID_1,false) : ""
              , tmp1023 = AccountPaidIntoFK_1 != null ? ", @AccountPaidIntoFK_1= " + ErpWeb.Services.MyCode.Utils.valNull(AccountPaidIntoFK_1.ToString(),true) : ""
              , tmp1024 = AccountPaidIntoFK_2 != null ? ", @AccountPaidIntoFK_2= " + ErpWeb.Services.MyCode.Utils.valNull(AccountPaidIntoFK_2.ToString(),true) : ""
              , tmp1025 = ObjectsFK_1 != null ? ", @ObjectsFK_1= " + ErpWeb.Services.MyCode.Utils.valNull(ObjectsFK_1.ToString(),true) : ""
              , tmp1026 = ObjectsFK_2 != null ? ", @ObjectsFK_2= " + ErpWeb.Services.MyCode.Utils.valNull(ObjectsFK_2.ToString(),true) : ""
              , tmp1027 = Eid_1 != null ? ", @Eid_1= " + ErpWeb.Services.MyCode.Utils.valNull(Eid_1.ToString(),true) : ""
              , tmp1028 = Eid_2 != null ? ", @Eid_2= " + ErpWeb.Services.MyCode.Utils.valNull(Eid_2.ToString(),true) : ""
              , tmp1029 = IppFundingAccountFK_1 != null ? ", @IppFundingAccountFK_1= " + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_1.ToString(),true) : ""
              , tmp1030 = IppFundingAccountFK_2 != null ? ", @IppFundingAccountFK_2= " + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_2.ToString(),true) : ""
              , tmp1031 = IcePaymentFK_1 != null ? ", @IcePaymentFK_1= " + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_1.ToString(),true) : ""
              , tmp1032 = IcePaymentFK_2 != null ? ", @IcePaymentFK_2= " + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_2.ToString(),true) : ""
              , tmp1033 = DateConfirmed_1 != null ? ", @DateConfirmed_1= " +  ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_1))  : ""
              , tmp1034 = DateConfirmed_2 != null ? ", @DateConfirmed_2= " +  ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_2))  : ""
              , tmp1035 = CustomerMandateFK_1 != null ? ", @CustomerMandateFK_1= " + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_1.ToString(),true) : ""
              , tmp1036 = CustomerMandateFK_2 != null ? ", @CustomerMandateFK_2= " + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_2.ToString(),true) : ""
              , tmp1037 = IsWithdrawal_1 != null ? ", @IsWithdrawal_1= " + ErpWeb.Services.MyCode.Utils.valNull(IsWithdrawal_1.ToString(),true) : ""
              , tmp1038 = PostedBy_1 != null ? ", @PostedBy_1= " + ErpWeb.Services.MyCode.Utils.valNull(PostedBy_1.ToString(),true) : ""
              , tmp1039 = PostedBy_2 != null ? ", @PostedBy_2= " + ErpWeb.Services.MyCode.Utils.valNull(PostedBy_2.ToString(),true) : ""
              , tmp1040 = ipAddress_1 != null ? ", @ipAddress_1= " + ErpWeb.Services.MyCode.Utils.valNull(ipAddress_1,false) : ""
              , tmp1041 = BalanceFromBank_1 != null ? ", @BalanceFromBank_1= " + ErpWeb.Services.MyCode.Utils.valNull(BalanceFromBank_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) : ""
              , tmp1042 = BalanceFromBank_2 != null ? ", @BalanceFromBank_2= " + ErpWeb.Services.MyCode.Utils.valNull(BalanceFromBank_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) : ""
              , tmp1043 = Clientname_1 != null ? ", @Clientname_1= " + ErpWeb.Services.MyCode.Utils.valNull(Clientname_1,false) : ""
              ;
            return tmp1000 +  tmp1001  +  tmp1002  +  tmp1003  +  tmp1004  +  tmp1005  +  tmp1006  +  tmp1007  +  tmp1008  +  tmp1009  +  tmp1010  +  tmp1011  +  tmp1012  +  tmp1013  +  tmp1014  +  tmp1015  +  tmp1016  +  tmp1017  +  tmp1018  +  tmp1019  +  tmp1020  +  tmp1021  +  tmp1022  +  tmp1023  +  tmp1024  +  tmp1025  +  tmp1026  +  tmp1027  +  tmp1028  +  tmp1029  +  tmp1030  +  tmp1031  +  tmp1032  +  tmp1033  +  tmp1034  +  tmp1035  +  tmp1036  +  tmp1037  +  tmp1038  +  tmp1039  +  tmp1040  +  tmp1041  +  tmp1042  +  tmp1043 ;
        }
      
    }
}
