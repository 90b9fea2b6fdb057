using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    #if REPEAT // built in Bank.Mapped.cs
    [Table("tbBank", Schema="dbo")]
    #endif
    public partial class Bank
    {
        
        #region Generated Properties

        #if REPEAT // built in Bank.Mapped.cs
        public int EntryID { get; set; }
        public string BankName { get; set; }
        public int AddressCountryFK { get; set; }
        public string CentralBankCode { get; set; }
        public int? CustomerFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public Int64 SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public bool IsInactive { get; set; }
        public string NIPCode { get; set; }
        #endif

        #endregion

        #region Virtual Properties
        #if REPEAT // built in Bank.Mapped.cs
        private AddressCountry _AddressCountryAddressCountryFK  = null;
        #endif

        #if REPEAT // built in Bank.Mapped.cs
        private Customer _CustomerCustomerFK  = null;
        #endif

        #if REPEAT // built in Bank.Mapped.cs
        private static readonly string SysDataSP = "zsp_Meta_Table_SysDataList";
        #endif

        [ForeignKey("AddressCountryFK")]
        [InverseProperty("BankAddressCountryFKs")]
        public virtual AddressCountry AddressCountryAddressCountryFK
        {
            get
            {
                if (this.AddressCountryFK >= 1)
                {
                    if (_AddressCountryAddressCountryFK == null)
                    {
                        _AddressCountryAddressCountryFK = DTO.AddressCountry_X($"Select Top 1 * From vwAddressCountry Where EntryID={this.AddressCountryFK.ToString()}").FirstOrDefault();
                    }

                    return _AddressCountryAddressCountryFK;
                }
                else
                {
                    return null;
                }
            }
        }

        [ForeignKey("CustomerFK")]
        [InverseProperty("BankCustomerFKs")]
        public virtual Customer CustomerCustomerFK
        {
            get
            {
                if (this.CustomerFK.HasValue)
                {
                    if (_CustomerCustomerFK == null)
                    {
                        _CustomerCustomerFK = DTO.Customer_X($"Select Top 1 * From vwCustomer Where EntryID={this.CustomerFK.ToString()}").FirstOrDefault();
                    }

                    return _CustomerCustomerFK;
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion

        #region ToString

        public string _ModelName
        {
            get
            {
                return "Bank";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbBank";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM vwBank";
            }
        }

        #if REPEAT // built in Bank.Mapped.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters(withParents: false).Replace("&", ",").Replace("?", "?").Replace("&", "");
        }
        #endif

        #if REPEAT // built in Bank.Mapped.cs
        public string ToStringJson(Boolean withParents = true)
        {
            return this.ToStringUrlParameters(withParents: withParents).Replace("&", ",").Replace("?", "?").Replace("\\", " ").Replace("\"", "'").Replace(Environment.NewLine, " ");
        }
        #endif

        #if REPEAT // built in Bank.Mapped.cs
        public string ToStringUrlParameters(Boolean withParents = false)
        {
            return "?"
            + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "")
            + (string.IsNullOrEmpty(BankName) ? "" : "BankName=" + BankName + "&")
            + (AddressCountryFK < 1 ? "" : withParents ? "AddressCountryAddressCountryFK=" + this.AddressCountryAddressCountryFK.ToStringUrlParameters(withParents: withParents) + "&" : "AddressCountryFK=" + AddressCountryFK.ToString() + "&")
            + (string.IsNullOrEmpty(CentralBankCode) ? "" : "CentralBankCode=" + CentralBankCode + "&")
            + (!CustomerFK.HasValue ? "" : withParents ? "CustomerCustomerFK=" + this.CustomerCustomerFK.ToStringUrlParameters(withParents: withParents) + "&" : "CustomerFK=" + CustomerFK.ToString() + "&")
            + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
            + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
            + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
            + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
+ "IsDeleted=" + IsDeleted.ToString() + "&"
+ "SysRowVersion=" + SysRowVersion.ToString() + "&"
            + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
+ "IsInactive=" + IsInactive.ToString() + "&"
            + (string.IsNullOrEmpty(NIPCode) ? "" : "NIPCode=" + NIPCode + "&")
                + "d=d";
        }
        #endif

        #if REPEAT // built in Bank.Mapped.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(withParents: false).Replace("?", "").Replace("d=d", "").Replace("&", "");
        }
        #endif

        #endregion

        #region Collections

        //  ForeignKeyProperty = "BankFK", PrincipleKeyProperty = "EntryID"
        #if REPEAT // built in Bank.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<AccountChartBankAccount>> AccountChartBankAccountBankFKs(String sqlFilter="")
        {
            String filter = $"BankFK={this.EntryID}{sqlFilter}";
            return await DTO.AccountChartBankAccount_X(filter);
        }
        #endif

        //  ForeignKeyProperty = "BankFK", PrincipleKeyProperty = "EntryID"
        #if REPEAT // built in Bank.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<BankGroupMembers>> BankGroupMembersBankFKs(String sqlFilter="")
        {
            String filter = $"BankFK={this.EntryID}{sqlFilter}";
            return await DTO.BankGroupMembers_X(filter);
        }
        #endif

        //  ForeignKeyProperty = "BankFK", PrincipleKeyProperty = "EntryID"
        #if REPEAT // built in Bank.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<BankName>> BankNameBankFKs(String sqlFilter="")
        {
            String filter = $"BankFK={this.EntryID}{sqlFilter}";
            return await DTO.BankName_X(filter);
        }
        #endif

        //  ForeignKeyProperty = "PayerBankFK", PrincipleKeyProperty = "EntryID"
        #if REPEAT // built in Bank.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<BillingServicePaymentInstruction>> BillingServicePaymentInstructionPayerBankFKs(String sqlFilter="")
        {
            String filter = $"PayerBankFK={this.EntryID}{sqlFilter}";
            return await DTO.BillingServicePaymentInstruction_X(filter);
        }
        #endif

        //  ForeignKeyProperty = "PayerBankFK", PrincipleKeyProperty = "EntryID"
        #if REPEAT // built in Bank.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<BillPaymentInstruction>> BillPaymentInstructionPayerBankFKs(String sqlFilter="")
        {
            String filter = $"PayerBankFK={this.EntryID}{sqlFilter}";
            return await DTO.BillPaymentInstruction_X(filter);
        }
        #endif

        //  ForeignKeyProperty = "BankFK", PrincipleKeyProperty = "EntryID"
        #if REPEAT // built in Bank.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<CustomerBankAccount>> CustomerBankAccountBankFKs(String sqlFilter="")
        {
            String filter = $"BankFK={this.EntryID}{sqlFilter}";
            return await DTO.CustomerBankAccount_X(filter);
        }
        #endif

        //  ForeignKeyProperty = "BankFK", PrincipleKeyProperty = "EntryID"
        #if REPEAT // built in Bank.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<CustomerBankTsa>> CustomerBankTsaBankFKs(String sqlFilter="")
        {
            String filter = $"BankFK={this.EntryID}{sqlFilter}";
            return await DTO.CustomerBankTsa_X(filter);
        }
        #endif

        //  ForeignKeyProperty = "BankFK", PrincipleKeyProperty = "EntryID"
        #if REPEAT // built in Bank.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<ExpectedFunding>> ExpectedFundingBankFKs(String sqlFilter="")
        {
            String filter = $"BankFK={this.EntryID}{sqlFilter}";
            return await DTO.ExpectedFunding_X(filter);
        }
        #endif

        //  ForeignKeyProperty = "BankPaidIntoFK", PrincipleKeyProperty = "EntryID"
        #if REPEAT // built in Bank.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<IceCheck>> IceCheckBankPaidIntoFKs(String sqlFilter="")
        {
            String filter = $"BankPaidIntoFK={this.EntryID}{sqlFilter}";
            return await DTO.IceCheck_X(filter);
        }
        #endif

        //  ForeignKeyProperty = "BankFK", PrincipleKeyProperty = "EntryID"
        #if REPEAT // built in Bank.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<Investment>> InvestmentBankFKs(String sqlFilter="")
        {
            String filter = $"BankFK={this.EntryID}{sqlFilter}";
            return await DTO.Investment_X(filter);
        }
        #endif

        //  ForeignKeyProperty = "PayerBankFK", PrincipleKeyProperty = "EntryID"
        #if REPEAT // built in Bank.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<InvoicePaymentInstruction>> InvoicePaymentInstructionPayerBankFKs(String sqlFilter="")
        {
            String filter = $"PayerBankFK={this.EntryID}{sqlFilter}";
            return await DTO.InvoicePaymentInstruction_X(filter);
        }
        #endif

        //  ForeignKeyProperty = "BankFK", PrincipleKeyProperty = "EntryID"
        #if REPEAT // built in Bank.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<IppFundingAccount>> IppFundingAccountBankFKs(String sqlFilter="")
        {
            String filter = $"BankFK={this.EntryID}{sqlFilter}";
            return await DTO.IppFundingAccount_X(filter);
        }
        #endif

        //  ForeignKeyProperty = "EmployerBankFK", PrincipleKeyProperty = "EntryID"
        #if REPEAT // built in Bank.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<PayrollPaymentInstruction>> PayrollPaymentInstructionEmployerBankFKs(String sqlFilter="")
        {
            String filter = $"EmployerBankFK={this.EntryID}{sqlFilter}";
            return await DTO.PayrollPaymentInstruction_X(filter);
        }
        #endif

        //  ForeignKeyProperty = "EmployerBankFK", PrincipleKeyProperty = "EntryID"
        #if REPEAT // built in Bank.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<PayrollServicePaymentInstruction>> PayrollServicePaymentInstructionEmployerBankFKs(String sqlFilter="")
        {
            String filter = $"EmployerBankFK={this.EntryID}{sqlFilter}";
            return await DTO.PayrollServicePaymentInstruction_X(filter);
        }
        #endif

        //  ForeignKeyProperty = "IssuerFK", PrincipleKeyProperty = "EntryID"
        #if REPEAT // built in Bank.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<PgSource>> PgSourceIssuerFKs(String sqlFilter="")
        {
            String filter = $"IssuerFK={this.EntryID}{sqlFilter}";
            return await DTO.PgSource_X(filter);
        }
        #endif

        //  ForeignKeyProperty = "BankFK", PrincipleKeyProperty = "EntryID"
        #if REPEAT // built in Bank.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<RevenueBankAccount>> RevenueBankAccountBankFKs(String sqlFilter="")
        {
            String filter = $"BankFK={this.EntryID}{sqlFilter}";
            return await DTO.RevenueBankAccount_X(filter);
        }
        #endif

        //  ForeignKeyProperty = "RemittingBankFK", PrincipleKeyProperty = "EntryID"
        #if REPEAT // built in Bank.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<TaxFilingPayments>> TaxFilingPaymentsRemittingBankFKs(String sqlFilter="")
        {
            String filter = $"RemittingBankFK={this.EntryID}{sqlFilter}";
            return await DTO.TaxFilingPayments_X(filter);
        }
        #endif

        //  ForeignKeyProperty = "ReceivingBankFK", PrincipleKeyProperty = "EntryID"
        #if REPEAT // built in Bank.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<TaxFilingPayments>> TaxFilingPaymentsReceivingBankFKs(String sqlFilter="")
        {
            String filter = $"ReceivingBankFK={this.EntryID}{sqlFilter}";
            return await DTO.TaxFilingPayments_X(filter);
        }
        #endif

        //  ForeignKeyProperty = "BankFK", PrincipleKeyProperty = "EntryID"
        #if REPEAT // built in Bank.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<Teller>> TellerBankFKs(String sqlFilter="")
        {
            String filter = $"BankFK={this.EntryID}{sqlFilter}";
            return await DTO.Teller_X(filter);
        }
        #endif

        //  ForeignKeyProperty = "BankFK", PrincipleKeyProperty = "EntryID"
        #if REPEAT // built in Bank.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<WhtOnBankInterest>> WhtOnBankInterestBankFKs(String sqlFilter="")
        {
            String filter = $"BankFK={this.EntryID}{sqlFilter}";
            return await DTO.WhtOnBankInterest_X(filter);
        }
        #endif

        //  ForeignKeyProperty = "BankFK", PrincipleKeyProperty = "EntryID"
        #if REPEAT // built in Bank.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<WsBankApi>> WsBankApiBankFKs(String sqlFilter="")
        {
            String filter = $"BankFK={this.EntryID}{sqlFilter}";
            return await DTO.WsBankApi_X(filter);
        }
        #endif

        #endregion
        #region Row Methods

        private static string SqlLiteralText(string value) => value?.Replace("'", "''");

        #if REPEAT // built in Bank.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => $"Exec {SysDataSP} {Utils.GetSessionValue<string>(Sessions.UserEntryID)},'{Utils.GetSessionValue<string>(Sessions.SessionID)}','vwBank',{Utils.valNull(SqlLiteralText(search))},{pageNo.ToString(CultureInfo.InvariantCulture)},{pageSize.ToString(CultureInfo.InvariantCulture)}";
        #endif
        
        #if REPEAT // built in Bank.Mapped.cs
        public static string RowFirst(int id, string search = "") => $"Exec {SysDataSP} {Utils.GetSessionValue<string>(Sessions.UserEntryID)},'{Utils.GetSessionValue<string>(Sessions.SessionID)}','vwBank',{Utils.valNull(SqlLiteralText(search))},-1,{id.ToString(CultureInfo.InvariantCulture)}";
        #endif
        
        #if REPEAT // built in Bank.Mapped.cs
        public static string RowLast(int id, string search = "") => $"Exec {SysDataSP} {Utils.GetSessionValue<string>(Sessions.UserEntryID)},'{Utils.GetSessionValue<string>(Sessions.SessionID)}','vwBank',{Utils.valNull(SqlLiteralText(search))},-2,{id.ToString(CultureInfo.InvariantCulture)}";
        #endif
        
        #if REPEAT // built in Bank.Mapped.cs
        public static string RowPrevious(int id, string search = "") => $"Exec {SysDataSP} {Utils.GetSessionValue<string>(Sessions.UserEntryID)},'{Utils.GetSessionValue<string>(Sessions.SessionID)}','vwBank',{Utils.valNull(SqlLiteralText(search))},-3,{id.ToString(CultureInfo.InvariantCulture)}";
        #endif
        
        #if REPEAT // built in Bank.Mapped.cs
        public static string RowNext(int id, string search = "") => $"Exec {SysDataSP} {Utils.GetSessionValue<string>(Sessions.UserEntryID)},'{Utils.GetSessionValue<string>(Sessions.SessionID)}','vwBank',{Utils.valNull(SqlLiteralText(search))},-4,{id.ToString(CultureInfo.InvariantCulture)}";
        #endif

        #endregion

    }
}
