using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in BankAccount.Mapped.cs
    [Table(name: "tbBankAccount", Schema = "dbo")]
    #endif
    public partial class BankAccount
    {
        private BankName _BankNameBankNameFK;
        private Currency _CurrencyCurrencyFK;
        private GLChart _GLChartAccountChartFK;
        private Department _DepartmentDepartmentFK;

        #if REPEAT // built in BankAccount.Mapped.cs
        public string _ModelName => "BankAccount";
        public string _TableName => "tbBankAccount";
        public string _SelectSQL => "SELECT * FROM dbo.BankAccount_View WHERE ";
        #endif
        // (*00) - UF-ToStringX-BEGIN
        #if REPEAT // built in BankAccount.Mapped.cs
        public override string ToString() { return ToStringUrlParameters().Replace("&", "&amp;").Replace("\"", "&quot;").Replace("'", ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("&", "&amp;").Replace("\"", "&quot;").Replace("\\", "\\\\").Replace("/", "\\/").Replace("\n", ""); }
        #endif
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + (EntryID < 1 ? "&EntryID=" : "&EntryID='" + EntryID.ToString() + "'")
                + (string.IsNullOrEmpty(AccountName) ? "&AccountName=" : "&AccountName='" + AccountName + "'")
                + (BankNameFK < 1 ? "" : withParents ? "&BankNameFK={" + BankNameBankNameFK.ToStringUrlParameters(withParents) + " }" : "&BankNameFK='" + BankNameFK.ToString() + "'")
                + (string.IsNullOrEmpty(AccountNumber) ? "&AccountNumber=" : "&AccountNumber='" + AccountNumber + "'")
                + (string.IsNullOrEmpty(IBAN) ? "&IBAN=" : "&IBAN='" + IBAN + "'")
                + (CurrencyFK < 1 ? "" : withParents ? "&CurrencyFK={" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + " }" : "&CurrencyFK='" + CurrencyFK.ToString() + "'")
                + (!DateOpened.HasValue ? "&DateOpened=" : "&DateOpened='" + DateOpened.ToString() + "'")
                + (!DateClosed.HasValue ? "&DateClosed=" : "&DateClosed='" + DateClosed.ToString() + "'")
                + (string.IsNullOrEmpty(Mandate) ? "&Mandate=" : "&Mandate='" + Mandate + "'")
                + "&IsLoanAccount='" + IsLoanAccount.ToString()
                + "'&IsCurrentAccount='" + IsCurrentAccount.ToString()
                + "'&IsDepositAccount='" + IsDepositAccount.ToString()
                + "'&IsActive='" + IsActive.ToString()
                + "'"
                + (AccountChartFK < 1 ? "" : withParents ? "&AccountChartFK={" + GLChartAccountChartFK.ToStringUrlParameters(withParents) + " }" : "&AccountChartFK='" + AccountChartFK.ToString() + "'")
                + (string.IsNullOrEmpty(BVN) ? "&BVN=" : "&BVN='" + BVN + "'")
                + (string.IsNullOrEmpty(AccountID) ? "&AccountID=" : "&AccountID='" + AccountID + "'")
                + (!DepartmentFK.HasValue ? "" : withParents ? "&DepartmentFK={" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + " }" : "&DepartmentFK='" + DepartmentFK.ToString() + "'")
                + (string.IsNullOrEmpty(Notes) ? "&Notes=" : "&Notes='" + Notes + "'")
                + (!CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy='" + CreatedBy.ToString() + "'")
                + (!CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn='" + CreatedOn.ToString() + "'")
                + (!UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy='" + UpdatedBy.ToString() + "'")
                + (!UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn='" + UpdatedOn.ToString() + "'")
                + "&IsDeleted='" + IsDeleted.ToString()
                + "'&SysRowVersion='" + SysRowVersion.ToString()
                + "'"
                + (string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef='" + SysRef + "'")
                + "&UNDEFINED=&";
        }
        #if REPEAT // built in BankAccount.Mapped.cs
        public string ToStringUrl() { return ToStringUrlParameters().Replace("&", "").Replace("UNDEFINED=", "").Replace("'", ""); }
        #endif

        // (*00) - UF-ToStringX-END
        // (*01) - IH-childModels-BEGIN
 
        #if REPEAT // built in BankAccount.Mapped.cs
        public virtual async Task<ICollection<AccountChartBankAccount>> AccountChartBankAccountBankAccountFKs(string sqlFilter = "")
        {
            // (07) - IP-childModels-BEGIN
		    return await Task.Run(() => DTO.AccountChartBankAccount_X(" BankAccountFK = " + this.EntryID + sqlFilter));
            // (02) - IP-childModels-END
        }
        #endif
		
        
        
        
 
        #if REPEAT // built in BankAccount.Mapped.cs
        public virtual async Task<ICollection<BankAccountBalance>> BankAccountBalanceBankAccountFKs(string sqlFilter = "")
        {
            // (07) - IP-childModels-BEGIN
		    return await Task.Run(() => DTO.BankAccountBalance_X(" BankAccountFK = " + this.EntryID + sqlFilter));
            // (02) - IP-childModels-END
        }
        #endif
		
        
        
        
 
        #if REPEAT // built in BankAccount.Mapped.cs
        public virtual async Task<ICollection<BankAccountCharges>> BankAccountChargesBankAccountFKs(string sqlFilter = "")
        {
            // (07) - IP-childModels-BEGIN
		    return await Task.Run(() => DTO.BankAccountCharges_X(" BankAccountFK = " + this.EntryID + sqlFilter));
            // (02) - IP-childModels-END
        }
        #endif
		
        
        
        
 
        #if REPEAT // built in BankAccount.Mapped.cs
        public virtual async Task<ICollection<BankDeposit>> BankDepositReceivingBankAccountFKs(string sqlFilter = "")
        {
            // (07) - IP-childModels-BEGIN
		    return await Task.Run(() => DTO.BankDeposit_X("SELECT * FROM tbBankDeposit WHERE ReceivingBankAccountFK = " + this.EntryID + sqlFilter));
            // (02) - IP-childModels-END
        }
        #endif
		
        
        
        
 
        #if REPEAT // built in BankAccount.Mapped.cs
        public virtual async Task<ICollection<BankPayment>> BankPaymentBankAccountFKs(string sqlFilter = "")
        {
            // (07) - IP-childModels-BEGIN
		    return await Task.Run(() => DTO.BankPayment_X(" BankAccountFK = " + this.EntryID + sqlFilter));
            // (02) - IP-childModels-END
        }
        #endif
		
        
        
        
 
        #if REPEAT // built in BankAccount.Mapped.cs
        public virtual async Task<ICollection<BankPaymentBatch>> BankPaymentBatchBankAccountFKs(string sqlFilter = "")
        {
            // (07) - IP-childModels-BEGIN
		    return await Task.Run(() => DTO.BankPaymentBatch_X("SELECT * FROM tbBankPaymentBatch WHERE BankAccountFK = " + this.EntryID + sqlFilter));
            // (02) - IP-childModels-END
        }
        #endif
		
        
        
        
 
        #if REPEAT // built in BankAccount.Mapped.cs
        public virtual async Task<ICollection<BankTransactionDownload>> BankTransactionDownloadBankAccountFKs(string sqlFilter = "")
        {
            // (07) - IP-childModels-BEGIN
		    return await Task.Run(() => DTO.BankTransactionDownload_X(" BankAccountFK = " + this.EntryID + sqlFilter));
            // (02) - IP-childModels-END
        }
        #endif
		
        
        
        
 
        #if REPEAT // built in BankAccount.Mapped.cs
        public virtual async Task<ICollection<PayHistory>> PayHistoryBankAccountFKs(string sqlFilter = "")
        {
            // (07) - IP-childModels-BEGIN
		    return await Task.Run(() => DTO.PayHistory_X(" PayrollBankAccountFK = " + this.EntryID + sqlFilter));
            // (02) - IP-childModels-END
        }
        #endif
		
        
        
        
 
        #if REPEAT // built in BankAccount.Mapped.cs
        public virtual async Task<ICollection<PayItem>> PayItemBankAccountFKs(string sqlFilter = "")
        {
            // (07) - IP-childModels-BEGIN
		    return await Task.Run(() => DTO.PayItem_X(" PayrollBankAccountFK = " + this.EntryID + sqlFilter));
            // (02) - IP-childModels-END
        }
        #endif
		
        
        
        
 
        #if REPEAT // built in BankAccount.Mapped.cs
        public virtual async Task<ICollection<Pensioner>> PensionerBankAccountFKs(string sqlFilter = "")
        {
            // (07) - IP-childModels-BEGIN
		    return await Task.Run(() => DTO.Pensioner_X(" PayrollBankAccountFK = " + this.EntryID + sqlFilter));
            // (02) - IP-childModels-END
        }
        #endif
		
        
        
        
 
        #if REPEAT // built in BankAccount.Mapped.cs
        public virtual async Task<ICollection<RevenueBankAccount>> RevenueBankAccountBankAccountFKs(string sqlFilter = "")
        {
            // (07) - IP-childModels-BEGIN
		    return await Task.Run(() => DTO.RevenueBankAccount_X(" BankAccountFK = " + this.EntryID + sqlFilter));
            // (02) - IP-childModels-END
        }
        #endif
		
        
        
        
 
        #if REPEAT // built in BankAccount.Mapped.cs
        public virtual async Task<ICollection<StampDutyPayments>> StampDutyPaymentsBankAccountFKs(string sqlFilter = "")
        {
            // (07) - IP-childModels-BEGIN
		    return await Task.Run(() => DTO.StampDutyPayments_X("SELECT * FROM tbStampDutyPayments WHERE BankAccountFK = " + this.EntryID + sqlFilter));
            // (02) - IP-childModels-END
        }
        #endif
		
        
        
        
 
        #if REPEAT // built in BankAccount.Mapped.cs
        public virtual async Task<ICollection<WhtOnBankInterestRemittance>> WhtOnBankInterestRemittanceBankAccountFKs(string sqlFilter = "")
        {
            // (07) - IP-childModels-BEGIN
		    return await Task.Run(() => DTO.WhtOnBankInterestRemittance_X(" BankAccountFK = " + this.EntryID + sqlFilter));
            // (02) - IP-childModels-END
        }
        #endif
		
        
        
        
 
        #if REPEAT // built in BankAccount.Mapped.cs
        public virtual async Task<ICollection<WhtOnRentRemittance>> WhtOnRentRemittanceBankAccountFKs(string sqlFilter = "")
        {
            // (07) - IP-childModels-BEGIN
		    return await Task.Run(() => DTO.WhtOnRentRemittance_X("SELECT * FROM tbWhtOnRentRemittance WHERE BankAccountFK = " + this.EntryID + sqlFilter));
            // (02) - IP-childModels-END
        }
        #endif
		

        // (*01) - IH-childModels-END
        // (*02) - IH-parentModels-BEGIN
        
        [ForeignKey("BankNameFK")]
        [InverseProperty("BankAccountBankNameFKs")]
        public virtual BankName BankNameBankNameFK => 
            this.BankNameFK < 1 ? null :
            (_BankNameBankNameFK ?? (_BankNameBankNameFK = DTO.BankName_X("SELECT * FROM tbBankName WHERE EntryID = " + this.BankNameFK.ToString()).FirstOrDefault()));


        [ForeignKey("CurrencyFK")]
        [InverseProperty("BankAccountCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK => 
            this.CurrencyFK < 1 ? null :
            (_CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + this.CurrencyFK.ToString()).FirstOrDefault()));


        [ForeignKey("AccountChartFK")]
        [InverseProperty("BankAccountAccountChartFKs")]
        public virtual GLChart GLChartAccountChartFK => 
            this.AccountChartFK < 1 ? null :
            (_GLChartAccountChartFK ?? (_GLChartAccountChartFK = DTO.GLChart_X("SELECT * FROM tbGLChart WHERE EntryID = " + this.AccountChartFK.ToString()).FirstOrDefault()));


        [ForeignKey("DepartmentFK")]
        [InverseProperty("BankAccountDepartmentFKs")]
        public virtual Department DepartmentDepartmentFK => 
            !this.DepartmentFK.HasValue ? null :
            (_DepartmentDepartmentFK ?? (_DepartmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + this.DepartmentFK.ToString()).FirstOrDefault()));


        // (*02) - IH-parentModels-END
        // (*08) - TH-SysData-BEGIN

        #if REPEAT // built in BankAccount.Mapped.cs
        private static string SysDataSP = "dbo.BankAccount_SysData";
        #endif

        public static string ALL(
            string search = "",
            int pageNo = 1,
            int pageSize = 25
            )
        {
            return
                "EXEC " + SysDataSP
                + " @UserSessionID_Login=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @UserSessionID_Current=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @SelectType='ALL'"
                + ", @Search=" + Utils.valNull(search)
                + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(
            int id,
            string search = ""
            )
        {
            return
                "EXEC " + SysDataSP
                + " @UserSessionID_Login=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @UserSessionID_Current=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @SelectType='FIRST'"
                + ", @Search=" + Utils.valNull(search)
                + ", @Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(
            int id,
            string search = ""
            )
        {
            return
                "EXEC " + SysDataSP
                + " @UserSessionID_Login=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @UserSessionID_Current=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @SelectType='LAST'"
                + ", @Search=" + Utils.valNull(search)
                + ", @Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(
            int id,
            string search = ""
            )
        {
            return 
                "EXEC " + SysDataSP
                + " @UserSessionID_Login=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @UserSessionID_Current=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @SelectType='PREVIOUS'"
                + ", @Search=" + Utils.valNull(search)
                + ", @Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(
            int id,
            string search = ""
            )
        {
            return 
                "EXEC " + SysDataSP
                + " @UserSessionID_Login=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @UserSessionID_Current=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @SelectType='NEXT'"
                + ", @Search=" + Utils.valNull(search)
                + ", @Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // (*08) - TH-SysData-END
        public static string FullTableName { get; set; } = "dbo.tbBankAccount";
    }
}
