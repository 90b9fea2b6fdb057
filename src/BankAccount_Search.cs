using ErpWeb.Services.MyCode;
using System;

namespace ErpWeb.Services.Models

{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BankAccount_Search
    {
        private string _SysDataSP = "dbuser_dbo.z_BankAccounts";

        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in BankAccount_Search.Criteria.cs
        public string Search()
        {
            return "exec " + SysDataSP
                  + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
                  +",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
                  + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                  + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                  + (AccountName_1 == null ? "" : ",@AccountName_1=N" +Utils.valNull(AccountName_1, false))
                  + (BankNameFK_1 == null ? "" : ",@BankNameFK_1=" + Utils.valNull(BankNameFK_1.ToString(), true))
                  + (BankNameFK_2 == null ? "" : ",@BankNameFK_2=" + Utils.valNull(BankNameFK_2.ToString(), true))
                  + (AccountNumber_1 == null ? "" : ",@AccountNumber_1=N" +Utils.valNull(AccountNumber_1, false))
                  + (IBAN_1 == null ? "" : ",@IBAN_1=N" +Utils.valNull(IBAN_1, false))
                  + (CurrencyFK_1 == null ? "" : ",@CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true))
                  + (CurrencyFK_2 == null ? "" : ",@CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true))
                  + (DateOpened_1 == null ? "" : ",@DateOpened_1=" +Utils.valNull(Utils.ToDateString(DateOpened_1)))
                  + (DateOpened_2 == null ? "" : ",@DateOpened_2=" +Utils.valNull(Utils.ToDateString(DateOpened_2)))
                  + (DateClosed_1 == null ? "" : ",@DateClosed_1=" +Utils.valNull(Utils.ToDateString(DateClosed_1)))
                  + (DateClosed_2 == null ? "" : ",@DateClosed_2=" +Utils.valNull(Utils.ToDateString(DateClosed_2)))
                  + (Mandate_1 == null ? "" : ",@Mandate_1=N" +Utils.valNull(Mandate_1, false))
                  + (IsLoanAccount_1 == null ? "" : ",@IsLoanAccount_1=" + Utils.valNull(IsLoanAccount_1.ToString(), true))
                  + (IsCurrentAccount_1 == null ? "" : ",@IsCurrentAccount_1=" + Utils.valNull(IsCurrentAccount_1.ToString(), true))
                  + (IsDepositAccount_1 == null ? "" : ",@IsDepositAccount_1=" + Utils.valNull(IsDepositAccount_1.ToString(), true))
                  + (IsActive_1 == null ? "" : ",@IsActive_1=" + Utils.valNull(IsActive_1.ToString(), true))
                  + (AccountChartFK_1 == null ? "" : ",@AccountChartFK_1=" + Utils.valNull(AccountChartFK_1.ToString(), true))
                  + (AccountChartFK_2 == null ? "" : ",@AccountChartFK_2=" + Utils.valNull(AccountChartFK_2.ToString(), true))
                  + (BVN_1 == null ? "" : ",@BVN_1=N" +Utils.valNull(BVN_1, false))
                  + (AccountID_1 == null ? "" : ",@AccountID_1=N" +Utils.valNull(AccountID_1, false))
                  + (DepartmentFK_1 == null ? "" : ",@DepartmentFK_1=" + Utils.valNull(DepartmentFK_1.ToString(), true))
                  + (DepartmentFK_2 == null ? "" : ",@DepartmentFK_2=" + Utils.valNull(DepartmentFK_2.ToString(), true))
                  + (Notes_1 == null ? "" : ",@Notes_1=N" +Utils.valNull(Notes_1, false))
            ;
        }
        #endif

        #if REPEAT // built in BankAccount_Search.Criteria.cs
        public Int32? EntryID_1 { get; set; }
        public String AccountName_1 { get; set; }
        public Int32? BankNameFK_1 { get; set; }
        public String AccountNumber_1 { get; set; }
        public String IBAN_1 { get; set; }
        public Int32? CurrencyFK_1 { get; set; }
        public DateTime? DateOpened_1 { get; set; }
        public DateTime? DateClosed_1 { get; set; }
        public String Mandate_1 { get; set; }
        public Boolean? IsLoanAccount_1 { get; set; }
        public Boolean? IsCurrentAccount_1 { get; set; }
        public Boolean? IsDepositAccount_1 { get; set; }
        public Boolean? IsActive_1 { get; set; }
        public Int32? AccountChartFK_1 { get; set; }
        public String BVN_1 { get; set; }
        public String AccountID_1 { get; set; }
        public Int32? DepartmentFK_1 { get; set; }
        public String Notes_1 { get; set; }
        #endif

        #if REPEAT // built in BankAccount_Search.Criteria.cs
        public Int32? EntryID_2 { get; set; }
        public String AccountName_2 { get; set; }
        public Int32? BankNameFK_2 { get; set; }
        public String AccountNumber_2 { get; set; }
        public String IBAN_2 { get; set; }
        public Int32? CurrencyFK_2 { get; set; }
        public DateTime? DateOpened_2 { get; set; }
        public DateTime? DateClosed_2 { get; set; }
        public String Mandate_2 { get; set; }
        public Boolean? IsLoanAccount_2 { get; set; }
        public Boolean? IsCurrentAccount_2 { get; set; }
        public Boolean? IsDepositAccount_2 { get; set; }
        public Boolean? IsActive_2 { get; set; }
        public Int32? AccountChartFK_2 { get; set; }
        public String BVN_2 { get; set; }
        public String AccountID_2 { get; set; }
        public Int32? DepartmentFK_2 { get; set; }
        public String Notes_2 { get; set; }
        #endif
    }
}
