using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in CsvBankCustomer.Mapped.cs
    [Table("tbCsvBankCustomer", Schema = "dbo")]
    #endif
    public partial class CsvBankCustomer
    {
        #if REPEAT // built in CsvBankCustomer.Mapped.cs
        public string _ModelName { get { return "CsvBankCustomer"; } }
        public string _TableName { get { return "tbCsvBankCustomer"; } }
        public string _SelectSQL { get { return "SELECT * FROM vwCsvBankCustomers WHERE IsDeleted=0"; } }
        #endif

        //==================================================
        #if REPEAT // built in CsvBankCustomer.Mapped.cs
        public CsvBankCustomer() { }
        #endif

        //==================================================

        #if REPEAT // built in CsvBankCustomer.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("'null'", "null").Replace("'undefined'", "null").Replace("&", "");
        }
        #endif

        #if REPEAT // built in CsvBankCustomer.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("'null'", "null").Replace("'undefined'", "null").Replace("&}", "}").Replace("=", "':'").Replace("&", ", ");
        }
        #endif

        #if REPEAT // built in CsvBankCustomer.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
            "{" +
            ((EntryID < 1) ? " 'EntryID':null&" : "'EntryID': " + EntryID + "&") +
            (string.IsNullOrEmpty(BankName) ? " 'BankName':null&" : "'BankName':'" + BankName + "'&") +
            ((CbnCode < 1) ? " 'CbnCode':null&" : "'CbnCode': " + CbnCode + "&") +
            "'ReportingDate': '" + ReportingDate + "'&" +
            (string.IsNullOrEmpty(AccountName) ? " 'AccountName':null&" : "'AccountName':'" + AccountName + "'&") +
            (string.IsNullOrEmpty(Nuban) ? " 'Nuban':null&" : "'Nuban':'" + Nuban + "'&") +
            (string.IsNullOrEmpty(AccountNumber) ? " 'AccountNumber':null&" : "'AccountNumber':'" + AccountNumber + "'&") +
            (string.IsNullOrEmpty(AccountCurrency) ? " 'AccountCurrency':null&" : "'AccountCurrency':'" + AccountCurrency + "'&") +
            "'DateOpened': '" + DateOpened + "'&" +
            ((DateClosed == null) ? " 'DateClosed':null&" : "'DateClosed': '" + DateClosed + "'&") +
            ((SignatoryBVN == null) ? " 'SignatoryBVN':null&" : "'SignatoryBVN': " + SignatoryBVN + "&") +
            (string.IsNullOrEmpty(SignatoryFullname) ? " 'SignatoryFullname':null&" : "'SignatoryFullname':'" + SignatoryFullname + "'&") +
            (string.IsNullOrEmpty(SignatoryIdDoc) ? " 'SignatoryIdDoc':null&" : "'SignatoryIdDoc':'" + SignatoryIdDoc + "'&") +
            (string.IsNullOrEmpty(SignatoryIdDocNumber) ? " 'SignatoryIdDocNumber':null&" : "'SignatoryIdDocNumber':'" + SignatoryIdDocNumber + "'&") +
            ((SignatoryIdDocExpiryDate == null) ? " 'SignatoryIdDocExpiryDate':null&" : "'SignatoryIdDocExpiryDate': '" + SignatoryIdDocExpiryDate + "'&") +
            (string.IsNullOrEmpty(SignatoryTIN) ? " 'SignatoryTIN':null&" : "'SignatoryTIN':'" + SignatoryTIN + "'&") +
            ((SignatoryStartedDate == null) ? " 'SignatoryStartedDate':null&" : "'SignatoryStartedDate': '" + SignatoryStartedDate + "'&") +
            ((SignatoryStoppedDate == null) ? " 'SignatoryStoppedDate':null&" : "'SignatoryStoppedDate': '" + SignatoryStoppedDate + "'&") +
            (string.IsNullOrEmpty(SignatoryEmail) ? " 'SignatoryEmail':null&" : "'SignatoryEmail':'" + SignatoryEmail + "'&") +
            ((SignatoryPhone == null) ? " 'SignatoryPhone':null&" : "'SignatoryPhone':'" + SignatoryPhone + "'&") +
            (string.IsNullOrEmpty(SignatoryAddress) ? " 'SignatoryAddress':null&" : "'SignatoryAddress':'" + SignatoryAddress + "'&") +
            (string.IsNullOrEmpty(CompanyReg) ? " 'CompanyReg':null&" : "'CompanyReg':'" + CompanyReg + "'&") +
            (string.IsNullOrEmpty(CompanyFullname) ? " 'CompanyFullname':null&" : "'CompanyFullname':'" + CompanyFullname + "'&") +
            (string.IsNullOrEmpty(CompanyTIN) ? " 'CompanyTIN':null&" : "'CompanyTIN':'" + CompanyTIN + "'&") +
            ((CompanyStartedDate == null) ? " 'CompanyStartedDate':null&" : "'CompanyStartedDate': '" + CompanyStartedDate + "'&") +
            ((CompanyStoppedDate == null) ? " 'CompanyStoppedDate':null&" : "'CompanyStoppedDate': '" + CompanyStoppedDate + "'&") +
            (string.IsNullOrEmpty(CompanyEmail) ? " 'CompanyEmail':null&" : "'CompanyEmail':'" + CompanyEmail + "'&") +
            ((CompanyPhone == null) ? " 'CompanyPhone':null&" : "'CompanyPhone':'" + CompanyPhone + "'&") +
            (string.IsNullOrEmpty(CompanyAddress) ? " 'CompanyAddress':null&" : "'CompanyAddress':'" + CompanyAddress + "'&") +
            (string.IsNullOrEmpty(Notes) ? " 'Notes':null&" : "'Notes':'" + Notes + "'&") +
            (string.IsNullOrEmpty(ErrorMessage) ? " 'ErrorMessage':null&" : "'ErrorMessage':'" + ErrorMessage + "'&") +
            ((CustomerId == null) ? " 'CustomerId':null&" : "'CustomerId': " + CustomerId + "&") +
            ((EmailId == null) ? " 'EmailId':null&" : "'EmailId': " + EmailId + "&") +
            ((PhoneId == null) ? " 'PhoneId':null&" : "'PhoneId': " + PhoneId + "&") +
            ((CreatedBy == null) ? " 'CreatedBy':null&" : "'CreatedBy': " + CreatedBy + "&") +
            ((CreatedOn == null) ? " 'CreatedOn':null&" : "'CreatedOn': '" + CreatedOn + "'&") +
            ((UpdatedBy == null) ? " 'UpdatedBy':null&" : "'UpdatedBy': " + UpdatedBy + "&") +
            ((UpdatedOn == null) ? " 'UpdatedOn':null&" : "'UpdatedOn': '" + UpdatedOn + "'&") +
            "'IsDeleted': " + IsDeleted + "&" +
            "'SysRowVersion': " + SysRowVersion + "&" +
            "}";
        }
        #endif

        #if REPEAT // built in CsvBankCustomer.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("'", "").Replace("&", "");
        }
        #endif

        //==================================================

        private static string q_sysDataSP = "Apiv6SysData";
        public static string SysDataSP
        {
            private get { return q_sysDataSP; }
            set { q_sysDataSP = value; }
        }

        #if REPEAT // built in CsvBankCustomer.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @IsAPI=1, @SpName='sp" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "_CsvBankCustomer_All', @EntityContextId=3" + ", @UserId=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search=" + MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in CsvBankCustomer.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @IsAPI=1, @SpName='sp" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "_CsvBankCustomer_RowFirst', @EntityContextId=3" + ", @UserId=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search=" + MyCode.Utils.valNull(search) + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in CsvBankCustomer.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @IsAPI=1, @SpName='sp" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "_CsvBankCustomer_RowLast', @EntityContextId=3" + ", @UserId=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search=" + MyCode.Utils.valNull(search) + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in CsvBankCustomer.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @IsAPI=1, @SpName='sp" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "_CsvBankCustomer_RowPrevious', @EntityContextId=3" + ", @UserId=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search=" + MyCode.Utils.valNull(search) + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in CsvBankCustomer.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @IsAPI=1, @SpName='sp" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "_CsvBankCustomer_RowNext', @EntityContextId=3" + ", @UserId=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search=" + MyCode.Utils.valNull(search) + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        //==================================================

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int q_EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string q_BankName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int q_CbnCode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime q_ReportingDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string q_AccountName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string q_Nuban;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string q_AccountNumber;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string q_AccountCurrency;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime q_DateOpened;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? q_DateClosed;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? q_SignatoryBVN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string q_SignatoryFullname;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string q_SignatoryIdDoc;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string q_SignatoryIdDocNumber;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? q_SignatoryIdDocExpiryDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string q_SignatoryTIN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? q_SignatoryStartedDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? q_SignatoryStoppedDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string q_SignatoryEmail;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? q_SignatoryPhone;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string q_SignatoryAddress;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string q_CompanyReg;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string q_CompanyFullname;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string q_CompanyTIN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? q_CompanyStartedDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? q_CompanyStoppedDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string q_CompanyEmail;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? q_CompanyPhone;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string q_CompanyAddress;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string q_Notes;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string q_ErrorMessage;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? q_CustomerId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? q_EmailId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? q_PhoneId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? q_CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? q_CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? q_UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? q_UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool q_IsDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long q_SysRowVersion;

        //==================================================

        public string AccountCode { get; set; }
        public string AccountType { get; set; }
        public int BranchId { get; set; }
        public string ChargeCode { get; set; }
        public string CustomerFormImage { get; set; }
        public string CustomerFormNumber { get; set; }
        public string CustomerName { get; set; }
        public DateTime DueDate { get; set; }
        public DateTime EntryDate { get; set; }
        public decimal? HighAmount { get; set; }
        public string IPAddress { get; set; }
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }
        public decimal? LowAmount { get; set; }
        public string MobileNo { get; set; }
        public string PermanentAddress { get; set; }
        public string SysRef { get; set; }
        public decimal? AmountIn { get; set; }
        public decimal? AmountOut { get; set; }
        public string Account { get; set; }
        public string CustomerAcc { get; set; }
        public string CustomerGroup { get; set; }
        public string DueFrom { get; set; }
        public string Dzongkhag { get; set; }
        public string DzongkhagOrNationality { get; set; }
        public string MarkedForDeletion { get; set; }
        public string TransCountHigh { get; set; }
        public string TransCountLow { get; set; }
    }

}
