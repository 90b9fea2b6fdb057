using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CustomerBankAccount_Search
    {

        #if REPEAT // built in CustomerBankAccount_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? CustomerFK_1 { get; set; }
        public int? BankNameFK_1 { get; set; }
        public string AccountName_1 { get; set; }
        public string AccountNumber_1 { get; set; }
        public string IBAN_1 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public DateTime? DateOpened_1 { get; set; }
        public DateTime? DateClosed_1 { get; set; }
        public string BVN_1 { get; set; }
        public string AccountID_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? BankFK_1 { get; set; }
        public bool? IsInactive_1 { get; set; }
        public int? PostingChartFK_1 { get; set; }
        public bool? AllowApi_1 { get; set; }
        public bool? IsNibbsVerified_1 { get; set; }
        public string KycLevel_1 { get; set; }
        public int? SettlementAccountFK_1 { get; set; }
        #endif

        #if REPEAT // built in CustomerBankAccount_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        public int? CustomerFK_2 { get; set; }
        public int? BankNameFK_2 { get; set; }
        public string AccountName_2 { get; set; }
        public string AccountNumber_2 { get; set; }
        public string IBAN_2 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public DateTime? DateOpened_2 { get; set; }
        public DateTime? DateClosed_2 { get; set; }
        public string BVN_2 { get; set; }
        public string AccountID_2 { get; set; }
        public string Notes_2 { get; set; }
        public int? BankFK_2 { get; set; }
        public bool? IsInactive_2 { get; set; }
        public int? PostingChartFK_2 { get; set; }
        public bool? AllowApi_2 { get; set; }
        public bool? IsNibbsVerified_2 { get; set; }
        public string KycLevel_2 { get; set; }
        public int? SettlementAccountFK_2 { get; set; }
        #endif

        public CustomerBankAccount_Search()
        {
        }

        #if REPEAT // built in CustomerBankAccount_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                + (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (!CustomerFK_1.HasValue ? "" : ", @CustomerFK_1=" + Utils.valNull(CustomerFK_1.ToString(), true))
                + (!CustomerFK_2.HasValue ? "" : ", @CustomerFK_2=" + Utils.valNull(CustomerFK_2.ToString(), true))
                + (!BankNameFK_1.HasValue ? "" : ", @BankNameFK_1=" + Utils.valNull(BankNameFK_1.ToString(), true))
                + (!BankNameFK_2.HasValue ? "" : ", @BankNameFK_2=" + Utils.valNull(BankNameFK_2.ToString(), true))
                + (AccountName_1 == null ? "" : ", @AccountName_1=" + Utils.valNull(AccountName_1, false))
                + (AccountNumber_1 == null ? "" : ", @AccountNumber_1=" + Utils.valNull(AccountNumber_1, false))
                + (IBAN_1 == null ? "" : ", @IBAN_1=" + Utils.valNull(IBAN_1, false))
                + (!CurrencyFK_1.HasValue ? "" : ", @CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true))
                + (!CurrencyFK_2.HasValue ? "" : ", @CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true))
                + (!DateOpened_1.HasValue ? "" : ", @DateOpened_1=" + Utils.valNull(Utils.ToDateString(DateOpened_1)))
                + (!DateOpened_2.HasValue ? "" : ", @DateOpened_2=" + Utils.valNull(Utils.ToDateString(DateOpened_2)))
                + (!DateClosed_1.HasValue ? "" : ", @DateClosed_1=" + Utils.valNull(Utils.ToDateString(DateClosed_1)))
                + (!DateClosed_2.HasValue ? "" : ", @DateClosed_2=" + Utils.valNull(Utils.ToDateString(DateClosed_2)))
                + (BVN_1 == null ? "" : ", @BVN_1=" + Utils.valNull(BVN_1, false))
                + (AccountID_1 == null ? "" : ", @AccountID_1=" + Utils.valNull(AccountID_1, false))
                + (Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1, false))
                + (!BankFK_1.HasValue ? "" : ", @BankFK_1=" + Utils.valNull(BankFK_1.ToString(), true))
                + (!BankFK_2.HasValue ? "" : ", @BankFK_2=" + Utils.valNull(BankFK_2.ToString(), true))
                + (!IsInactive_1.HasValue ? "" : ", @IsInactive_1=" + Utils.valNull(IsInactive_1.ToString(), true))
                + (!PostingChartFK_1.HasValue ? "" : ", @PostingChartFK_1=" + Utils.valNull(PostingChartFK_1.ToString(), true))
                + (!PostingChartFK_2.HasValue ? "" : ", @PostingChartFK_2=" + Utils.valNull(PostingChartFK_2.ToString(), true))
                + (!AllowApi_1.HasValue ? "" : ", @AllowApi_1=" + Utils.valNull(AllowApi_1.ToString(), true))
                + (!IsNibbsVerified_1.HasValue ? "" : ", @IsNibbsVerified_1=" + Utils.valNull(IsNibbsVerified_1.ToString(), true))
                + (KycLevel_1 == null ? "" : ", @KycLevel_1=" + Utils.valNull(KycLevel_1, false))
                + (!SettlementAccountFK_1.HasValue ? "" : ", @SettlementAccountFK_1=" + Utils.valNull(SettlementAccountFK_1.ToString(), true))
                + (!SettlementAccountFK_2.HasValue ? "" : ", @SettlementAccountFK_2=" + Utils.valNull(SettlementAccountFK_2.ToString(), true));
        }
        #endif

    }
}
