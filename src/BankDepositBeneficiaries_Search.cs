using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services;
using Newtonsoft.Json;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;


namespace ErpWeb.Services.Models
{
	public partial class BankDepositBeneficiaries_Search
	{
        #if REPEAT // built in BankDepositBeneficiaries_Search.Criteria.cs
        public string Search()
        {
            return "exec " + SysDataSP +
            " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
              (EntryID_1 == null?"": " ,@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + 
              (EntryID_2 == null?"": " ,@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + 
              (BankDepositFK_1 == null?"": " ,@BankDepositFK_1 = " + Utils.valNull(BankDepositFK_1.ToString(), true)) + 
              (BankDepositFK_2 == null?"": " ,@BankDepositFK_2 = " + Utils.valNull(BankDepositFK_2.ToString(), true)) + 
              (Beneficiary_1 == null?"": " ,@Beneficiary_1 = " + Utils.valNull(Beneficiary_1.ToString(), true)) + 
              (Beneficiary_2 == null?"": " ,@Beneficiary_2 = " + Utils.valNull(Beneficiary_2.ToString(), true)) + 
              (Amount_1 == null?"": " ,@Amount_1 = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
              (Amount_2 == null?"": " ,@Amount_2 = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
              (RevenueFK_1 == null?"": " ,@RevenueFK_1 = " + Utils.valNull(RevenueFK_1.ToString(), true)) + 
              (RevenueFK_2 == null?"": " ,@RevenueFK_2 = " + Utils.valNull(RevenueFK_2.ToString(), true)) + 
              (AgencyCode_1 == null?"": " ,@AgencyCode_1 = " + Utils.valNull(AgencyCode_1, false)) + 
              (RevenueCode_1 == null?"": " ,@RevenueCode_1 = " + Utils.valNull(RevenueCode_1, false)) + 
              (PostingChartFK_1 == null?"": " ,@PostingChartFK_1 = " + Utils.valNull(PostingChartFK_1.ToString(), true)) + 
              (PostingChartFK_2 == null?"": " ,@PostingChartFK_2 = " + Utils.valNull(PostingChartFK_2.ToString(), true)) + 
              (Notes_1 == null?"": " ,@Notes_1 = " + Utils.valNull(Notes_1, false)) + 
              (BankTransactionFK_1 == null?"": " ,@BankTransactionFK_1 = " + Utils.valNull(BankTransactionFK_1.ToString(), true)) + 
              (BankTransactionFK_2 == null?"": " ,@BankTransactionFK_2 = " + Utils.valNull(BankTransactionFK_2.ToString(), true));
        }
        #endif

        #if REPEAT // built in BankDepositBeneficiaries_Search.Criteria.cs
        private string sysDataSP = "ksp_Accounting_Banking_BankDepositBeneficiaries_Search";
        #endif

        #if REPEAT // built in BankDepositBeneficiaries_Search.Criteria.cs
        string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }
        #endif
        
        #if REPEAT // built in BankDepositBeneficiaries_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? BankDepositFK_1 { get; set; }
        public int? BankDepositFK_2 { get; set; }
        public int? Beneficiary_1 { get; set; }
        public int? Beneficiary_2 { get; set; }
        public decimal? Amount_1 { get; set; }
        public decimal? Amount_2 { get; set; }
        public int? RevenueFK_1 { get; set; }
        public int? RevenueFK_2 { get; set; }
        public string AgencyCode_1 { get; set; }
        public string AgencyCode_2 { get; set; }
        public string RevenueCode_1 { get; set; }
        public string RevenueCode_2 { get; set; }
        public int? PostingChartFK_1 { get; set; }
        public int? PostingChartFK_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        public int? BankTransactionFK_1 { get; set; }
        public int? BankTransactionFK_2 { get; set; }
        #endif
	}
}
