using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class Investment_Search
    {
        #if REPEAT // built in Investment_Search.cs
        public int? EntryID_1 { get; set; }
        public int? BankFK_1 { get; set; }
        public int? DebtorFK_1 { get; set; }
        public int? DaysTenor_1 { get; set; }
        public decimal? InvestmentAmount_1 { get; set; }
        public DateTime? StartDate_1 { get; set; }
        public DateTime? MaturityDate_1 { get; set; }
        public decimal? InterestRate_1 { get; set; }
        public bool? IsUpfrontInterest_1 { get; set; }
        public int? ReturnsFrequencyFK_1 { get; set; }
        public int? InvestmentTypeFK_1 { get; set; }
        public int? InvestmentPrincipalPostingFK_1 { get; set; }
        public int? InvestmentRepaymentPostingFK_1 { get; set; }
        public int? InvestmentReturnsPostingFK_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? InvestorFK_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? BankFK_2 { get; set; }
        public int? DebtorFK_2 { get; set; }
        public int? DaysTenor_2 { get; set; }
        public decimal? InvestmentAmount_2 { get; set; }
        public DateTime? StartDate_2 { get; set; }
        public DateTime? MaturityDate_2 { get; set; }
        public decimal? InterestRate_2 { get; set; }
        public bool? IsUpfrontInterest_2 { get; set; }
        public int? ReturnsFrequencyFK_2 { get; set; }
        public int? InvestmentTypeFK_2 { get; set; }
        public int? InvestmentPrincipalPostingFK_2 { get; set; }
        public int? InvestmentRepaymentPostingFK_2 { get; set; }
        public int? InvestmentReturnsPostingFK_2 { get; set; }
        public string Notes_2 { get; set; }
        public int? InvestorFK_2 { get; set; }
        #endif

        #if REPEAT // built in Investment_Search.cs
        private string SysDataSP = "INVESTMENT_SEARCH_SP";
        #endif

        #if REPEAT // built in Investment_Search.cs
        public string Search()
        {
            return SysDataSP + @" @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                             + @", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                             + (EntryID_1.HasValue ? (", @EntryID = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true)) : (""))
                             + (EntryID_2.HasValue ? (", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true)) : (""))
                             + (BankFK_1.HasValue ? (", @BankFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(BankFK_1.ToString(),true)) : (""))
                             + (BankFK_2.HasValue ? (", @BankFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(BankFK_2.ToString(),true)) : (""))
                             + (DebtorFK_1.HasValue ? (", @DebtorFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(DebtorFK_1.ToString(),true)) : (""))
                             + (DebtorFK_2.HasValue ? (", @DebtorFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(DebtorFK_2.ToString(),true)) : (""))
                             + (DaysTenor_1.HasValue ? (", @DaysTenor_1 = " + ErpWeb.Services.MyCode.Utils.valNull(DaysTenor_1.ToString(),true)) : (""))
                             + (DaysTenor_2.HasValue ? (", @DaysTenor_2 = " + ErpWeb.Services.MyCode.Utils.valNull(DaysTenor_2.ToString(),true)) : (""))
                             + (InvestmentAmount_1.HasValue ? (", @InvestmentAmount_1 = " + ErpWeb.Services.MyCode.Utils.valNull(InvestmentAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)) : (""))
                             + (InvestmentAmount_2.HasValue ? (", @InvestmentAmount_2 = " + ErpWeb.Services.MyCode.Utils.valNull(InvestmentAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)) : (""))
                             + (StartDate_1.HasValue ? (", @StartDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Utils.ToDateString(StartDate_1))) : (""))
                             + (StartDate_2.HasValue ? (", @StartDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(Utils.ToDateString(StartDate_2))) : (""))
                             + (MaturityDate_1.HasValue ? (", @MaturityDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Utils.ToDateString(MaturityDate_1))) : (""))
                             + (MaturityDate_2.HasValue ? (", @MaturityDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(Utils.ToDateString(MaturityDate_2))) : (""))
                             + (InterestRate_1.HasValue ? (", @InterestRate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(InterestRate_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)) : (""))
                             + (InterestRate_2.HasValue ? (", @InterestRate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(InterestRate_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)) : (""))
                             + (IsUpfrontInterest_1.HasValue ? (", @IsUpfrontInterest_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IsUpfrontInterest_1.ToString(),true)) : (""))
                             + (ReturnsFrequencyFK_1.HasValue ? (", @ReturnsFrequencyFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ReturnsFrequencyFK_1.ToString(),true)) : (""))
                             + (ReturnsFrequencyFK_2.HasValue ? (", @ReturnsFrequencyFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ReturnsFrequencyFK_2.ToString(),true)) : (""))
                             + (InvestmentTypeFK_1.HasValue ? (", @InvestmentTypeFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(InvestmentTypeFK_1.ToString(),true)) : (""))
                             + (InvestmentTypeFK_2.HasValue ? (", @InvestmentTypeFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(InvestmentTypeFK_2.ToString(),true)) : (""))
                             + (InvestmentPrincipalPostingFK_1.HasValue ? (", @InvestmentPrincipalPostingFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(InvestmentPrincipalPostingFK_1.ToString(),true)) : (""))
                             + (InvestmentPrincipalPostingFK_2.HasValue ? (", @InvestmentPrincipalPostingFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(InvestmentPrincipalPostingFK_2.ToString(),true)) : (""))
                             + (InvestmentRepaymentPostingFK_1.HasValue ? (", @InvestmentRepaymentPostingFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(InvestmentRepaymentPostingFK_1.ToString(),true)) : (""))
                             + (InvestmentRepaymentPostingFK_2.HasValue ? (", @InvestmentRepaymentPostingFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(InvestmentRepaymentPostingFK_2.ToString(),true)) : (""))
                             + (InvestmentReturnsPostingFK_1.HasValue ? (", @InvestmentReturnsPostingFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(InvestmentReturnsPostingFK_1.ToString(),true)) : (""))
                             + (InvestmentReturnsPostingFK_2.HasValue ? (", @InvestmentReturnsPostingFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(InvestmentReturnsPostingFK_2.ToString(),true)) : (""))
                             + (Notes_1 != null ? (", @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1)) : (""))
                             + (InvestorFK_1.HasValue ? (", @InvestorFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(InvestorFK_1.ToString(),true)) : (""))
                             + (InvestorFK_2.HasValue ? (", @InvestorFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(InvestorFK_2.ToString(),true)) : (""));
        }
        #endif
    }
}
