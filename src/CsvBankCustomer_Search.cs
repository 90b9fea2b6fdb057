using System.Globalization;
using System;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CsvBankCustomer_Search
    {
        #if REPEAT // built in CsvBankCustomer_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public string BankName_1 { get; set; }
        public int? CbnCode_1 { get; set; }
        public DateTime? ReportingDate_1 { get; set; }
        public string AccountName_1 { get; set; }
        public string Nuban_1 { get; set; }
        public string AccountNumber_1 { get; set; }
        public string AccountCurrency_1 { get; set; }
        public DateTime? DateOpened_1 { get; set; }
        public DateTime? DateClosed_1 { get; set; }
        public decimal? SignatoryBVN_1 { get; set; }
        public string SignatoryFullname_1 { get; set; }
        public string SignatoryIdDoc_1 { get; set; }
        public string SignatoryIdDocNumber_1 { get; set; }
        public DateTime? SignatoryIdDocExpiryDate_1 { get; set; }
        public string SignatoryTIN_1 { get; set; }
        public DateTime? SignatoryStartedDate_1 { get; set; }
        public DateTime? SignatoryStoppedDate_1 { get; set; }
        public string SignatoryEmail_1 { get; set; }
        public decimal? SignatoryPhone_1 { get; set; }
        public string SignatoryAddress_1 { get; set; }
        public string CompanyReg_1 { get; set; }
        public string CompanyFullname_1 { get; set; }
        public string CompanyTIN_1 { get; set; }
        public DateTime? CompanyStartedDate_1 { get; set; }
        public DateTime? CompanyStoppedDate_1 { get; set; }
        public string CompanyEmail_1 { get; set; }
        public decimal? CompanyPhone_1 { get; set; }
        public string CompanyAddress_1 { get; set; }
        public string Notes_1 { get; set; }
        public string ErrorMessage_1 { get; set; }
        public int? CustomerId_1 { get; set; }
        public int? EmailId_1 { get; set; }
        public int? PhoneId_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string BankName_2 { get; set; }
        public int? CbnCode_2 { get; set; }
        public DateTime? ReportingDate_2 { get; set; }
        public string AccountName_2 { get; set; }
        public string Nuban_2 { get; set; }
        public string AccountNumber_2 { get; set; }
        public string AccountCurrency_2 { get; set; }
        public DateTime? DateOpened_2 { get; set; }
        public DateTime? DateClosed_2 { get; set; }
        public decimal? SignatoryBVN_2 { get; set; }
        public string SignatoryFullname_2 { get; set; }
        public string SignatoryIdDoc_2 { get; set; }
        public string SignatoryIdDocNumber_2 { get; set; }
        public DateTime? SignatoryIdDocExpiryDate_2 { get; set; }
        public string SignatoryTIN_2 { get; set; }
        public DateTime? SignatoryStartedDate_2 { get; set; }
        public DateTime? SignatoryStoppedDate_2 { get; set; }
        public string SignatoryEmail_2 { get; set; }
        public decimal? SignatoryPhone_2 { get; set; }
        public string SignatoryAddress_2 { get; set; }
        public string CompanyReg_2 { get; set; }
        public string CompanyFullname_2 { get; set; }
        public string CompanyTIN_2 { get; set; }
        public DateTime? CompanyStartedDate_2 { get; set; }
        public DateTime? CompanyStoppedDate_2 { get; set; }
        public string CompanyEmail_2 { get; set; }
        public decimal? CompanyPhone_2 { get; set; }
        public string CompanyAddress_2 { get; set; }
        public string Notes_2 { get; set; }
        public string ErrorMessage_2 { get; set; }
        public int? CustomerId_2 { get; set; }
        public int? EmailId_2 { get; set; }
        public int? PhoneId_2 { get; set; }
        #endif
        string RC = "Csv_Bank_Customer";

        #if REPEAT // built in CsvBankCustomer_Search.Criteria.cs
        public string SysDataSP { 
            private get {
                return RC;
            }
            set
            {
                this.RC = value;
            }
        }
        #endif

        #if REPEAT // built in CsvBankCustomer_Search.Criteria.cs
        public string Search()
        {
            return (@"EXEC " + SysDataSP + @" 'GET',
				@UserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", 
				@SessionKey = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				((EntryID_1 == null) ? "" : ",@EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
				((EntryID_2 == null) ? "" : ",@EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
				((BankName_1 == null) ? "" : ",@BankName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(BankName_1, false)) +
				((CbnCode_1 == null) ? "" : ",@CbnCode_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CbnCode_1.ToString(), true)) +
				((CbnCode_2 == null) ? "" : ",@CbnCode_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CbnCode_2.ToString(), true)) +
				((ReportingDate_1 == null) ? "" : ",@ReportingDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ReportingDate_1))) +
				((ReportingDate_2 == null) ? "" : ",@ReportingDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ReportingDate_2))) +
				((AccountName_1 == null) ? "" : ",@AccountName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AccountName_1, false)) +
				((Nuban_1 == null) ? "" : ",@Nuban_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Nuban_1, false)) +
				((AccountNumber_1 == null) ? "" : ",@AccountNumber_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AccountNumber_1, false)) +
				((AccountCurrency_1 == null) ? "" : ",@AccountCurrency_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AccountCurrency_1, false)) +
				((DateOpened_1 == null) ? "" : ",@DateOpened_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateOpened_1))) +
				((DateOpened_2 == null) ? "" : ",@DateOpened_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateOpened_2))) +
				((DateClosed_1 == null) ? "" : ",@DateClosed_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateClosed_1))) +
				((DateClosed_2 == null) ? "" : ",@DateClosed_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateClosed_2))) +
				((SignatoryBVN_1 == null) ? "" : ",@SignatoryBVN_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SignatoryBVN_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				((SignatoryBVN_2 == null) ? "" : ",@SignatoryBVN_2 = " + ErpWeb.Services.MyCode.Utils.valNull(SignatoryBVN_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				((SignatoryFullname_1 == null) ? "" : ",@SignatoryFullname_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SignatoryFullname_1, false)) +
				((SignatoryIdDoc_1 == null) ? "" : ",@SignatoryIdDoc_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SignatoryIdDoc_1, false)) +
				((SignatoryIdDocNumber_1 == null) ? "" : ",@SignatoryIdDocNumber_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SignatoryIdDocNumber_1, false)) +
				((SignatoryIdDocExpiryDate_1 == null) ? "" : ",@SignatoryIdDocExpiryDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(SignatoryIdDocExpiryDate_1))) +
				((SignatoryIdDocExpiryDate_2 == null) ? "" : ",@SignatoryIdDocExpiryDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(SignatoryIdDocExpiryDate_2))) +
				((SignatoryTIN_1 == null) ? "" : ",@SignatoryTIN_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SignatoryTIN_1, false)) +
				((SignatoryStartedDate_1 == null) ? "" : ",@SignatoryStartedDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(SignatoryStartedDate_1))) +
				((SignatoryStartedDate_2 == null) ? "" : ",@SignatoryStartedDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(SignatoryStartedDate_2))) +
				((SignatoryStoppedDate_1 == null) ? "" : ",@SignatoryStoppedDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(SignatoryStoppedDate_1))) +
				((SignatoryStoppedDate_2 == null) ? "" : ",@SignatoryStoppedDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(SignatoryStoppedDate_2))) +
				((SignatoryEmail_1 == null) ? "" : ",@SignatoryEmail_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SignatoryEmail_1, false)) +
				((SignatoryPhone_1 == null) ? "" : ",@SignatoryPhone_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SignatoryPhone_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				((SignatoryPhone_2 == null) ? "" : ",@SignatoryPhone_2 = " + ErpWeb.Services.MyCode.Utils.valNull(SignatoryPhone_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				((SignatoryAddress_1 == null) ? "" : ",@SignatoryAddress_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SignatoryAddress_1, false)) +
				((CompanyReg_1 == null) ? "" : ",@CompanyReg_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CompanyReg_1, false)) +
				((CompanyFullname_1 == null) ? "" : ",@CompanyFullname_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CompanyFullname_1, false)) +
				((CompanyTIN_1 == null) ? "" : ",@CompanyTIN_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CompanyTIN_1, false)) +
				((CompanyStartedDate_1 == null) ? "" : ",@CompanyStartedDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(CompanyStartedDate_1))) +
				((CompanyStartedDate_2 == null) ? "" : ",@CompanyStartedDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(CompanyStartedDate_2))) +
				((CompanyStoppedDate_1 == null) ? "" : ",@CompanyStoppedDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(CompanyStoppedDate_1))) +
				((CompanyStoppedDate_2 == null) ? "" : ",@CompanyStoppedDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(CompanyStoppedDate_2))) +
				((CompanyEmail_1 == null) ? "" : ",@CompanyEmail_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CompanyEmail_1, false)) +
				((CompanyPhone_1 == null) ? "" : ",@CompanyPhone_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CompanyPhone_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				((CompanyPhone_2 == null) ? "" : ",@CompanyPhone_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CompanyPhone_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				((CompanyAddress_1 == null) ? "" : ",@CompanyAddress_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CompanyAddress_1, false)) +
				((Notes_1 == null) ? "" : ",@Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) +
				((ErrorMessage_1 == null) ? "" : ",@ErrorMessage_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErrorMessage_1, false)) +
				((CustomerId_1 == null) ? "" : ",@CustomerId_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerId_1.ToString(), true)) +
				((CustomerId_2 == null) ? "" : ",@CustomerId_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerId_2.ToString(), true)) +
				((EmailId_1 == null) ? "" : ",@EmailId_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EmailId_1.ToString(), true)) +
				((EmailId_2 == null) ? "" : ",@EmailId_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EmailId_2.ToString(), true)) +
				((PhoneId_1 == null) ? "" : ",@PhoneId_1 = " + ErpWeb.Services.MyCode.Utils.valNull(PhoneId_1.ToString(), true)) +
				((PhoneId_2 == null) ? "" : ",@PhoneId_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PhoneId_2.ToString(), true)));
        }
        #endif
    }
}
