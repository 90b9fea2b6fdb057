using System;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class EmployeeBankAccount_Search
    {
        #if REPEAT // built in EmployeeBankAccount_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EmployeeFK_1 { get; set; }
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
        public int? EntryID_2 { get; set; }
        public int? EmployeeFK_2 { get; set; }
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
        #endif
        private string _ModelName = "EmployeeBankAccount";

        public EmployeeBankAccount_Search() { }

        #if REPEAT // built in EmployeeBankAccount_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                   + (this.EntryID_1 == null ? "" : ",@EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true))
                   + (this.EntryID_2 == null ? "" : ",@EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true))
                   + (this.EmployeeFK_1 == null ? "" : ",@EmployeeFK_1 = " + Utils.valNull(this.EmployeeFK_1.ToString(), true))
                   + (this.EmployeeFK_2 == null ? "" : ",@EmployeeFK_2 = " + Utils.valNull(this.EmployeeFK_2.ToString(), true))
                   + (this.BankNameFK_1 == null ? "" : ",@BankNameFK_1 = " + Utils.valNull(this.BankNameFK_1.ToString(), true))
                   + (this.BankNameFK_2 == null ? "" : ",@BankNameFK_2 = " + Utils.valNull(this.BankNameFK_2.ToString(), true))
                   + (this.AccountName_1 == null ? "" : ",@AccountName_1 = " + Utils.valNull(this.AccountName_1))
                   + (this.AccountNumber_1 == null ? "" : ",@AccountNumber_1 = " + Utils.valNull(this.AccountNumber_1))
                   + (this.IBAN_1 == null ? "" : ",@IBAN_1 = " + Utils.valNull(this.IBAN_1))
                   + (this.CurrencyFK_1 == null ? "" : ",@CurrencyFK_1 = " + Utils.valNull(this.CurrencyFK_1.ToString(), true))
                   + (this.CurrencyFK_2 == null ? "" : ",@CurrencyFK_2 = " + Utils.valNull(this.CurrencyFK_2.ToString(), true))
                   + (this.DateOpened_1 == null ? "" : ",@DateOpened_1 = " + Utils.valNull(Utils.ToDateString(this.DateOpened_1)))
                   + (this.DateOpened_2 == null ? "" : ",@DateOpened_2 = " + Utils.valNull(Utils.ToDateString(this.DateOpened_2)))
                   + (this.DateClosed_1 == null ? "" : ",@DateClosed_1 = " + Utils.valNull(Utils.ToDateString(this.DateClosed_1)))
                   + (this.DateClosed_2 == null ? "" : ",@DateClosed_2 = " + Utils.valNull(Utils.ToDateString(this.DateClosed_2)))
                   + (this.BVN_1 == null ? "" : ",@BVN_1 = " + Utils.valNull(this.BVN_1))
                   + (this.AccountID_1 == null ? "" : ",@AccountID_1 = " + Utils.valNull(this.AccountID_1))
                   + (this.Notes_1 == null ? "" : ",@Notes_1 = " + Utils.valNull(this.Notes_1))
                ;
        }
        #endif
    }
}
