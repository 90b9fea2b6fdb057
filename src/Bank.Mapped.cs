using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbBank", Schema="dbo")]
    public partial class Bank
    {
        private AddressCountry _AddressCountryAddressCountryFK;
        private Customer _CustomerCustomerFK;

        public Bank()
        {
        }

        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Display(Name = "Bank Name")]
        [MaxLength(150)]
        [Required]
        public string BankName { get; set; }

        [ForeignKey("AddressCountryAddressCountryFK")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Address Country")]
        public int AddressCountryFK { get; set; }

        [Display(Name = "Central Bank Code")]
        [MaxLength(150)]
        public string CentralBankCode { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Customer")]
        public int? CustomerFK { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        [Display(Name = "Inactive?")]
        [Required]
        public bool IsInactive { get; set; }

        [Display(Name = "NIP Code")]
        [MaxLength(20)]
        public string NIPCode { get; set; }


        #if REPEAT // built in Bank.cs
        public string _ModelName { get { return "Bank"; } }
        #endif

        #if REPEAT // built in Bank.cs
        public string _TableName { get { return "tbBank"; } }
        #endif

        #if REPEAT // built in Bank.cs
        public string _SelectSQL { get { return "SELECT * FROM Bank"; } }
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("Bank?", "").Replace("EntryID=", "").Replace("&","");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("Bank?", "").Replace("EntryID=", "").Replace("BankName=", "\"Description\": \"").Replace("_BankName", "\"_Description\"");

        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "Bank?" +
                (EntryID < 1 ? "&EntryID=" : "&EntryID=" + EntryID + "&") +
                "&BankName=" + (string.IsNullOrEmpty(BankName) ? "" : BankName) + "&" +
                (AddressCountryFK < 1 ? "" : (withParents ? "&AddressCountryFK=" + AddressCountryAddressCountryFK.ToStringUrlParameters(withParents) + "&" : "&AddressCountryFK=" + AddressCountryFK.ToString() + "&")) +
                "&CentralBankCode=" + (string.IsNullOrEmpty(CentralBankCode) ? "" : CentralBankCode) + "&" +
                (CustomerFK == null ? "" : (withParents ? "&CustomerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" : "&CustomerFK=" + CustomerFK.ToString() + "&")) +
                "&CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString() + "&") +
                "&CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString() + "&") +
                "&UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString() + "&") +
                "&UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString() + "&") +
                "&IsDeleted=" + IsDeleted.ToString() +
                "&SysRowVersion=" + SysRowVersion.ToString() + "&" +
                "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef) + "&" +
                "&IsInactive=" + IsInactive.ToString() + "&" +
                "&NIPCode=" + (string.IsNullOrEmpty(NIPCode) ? "" : NIPCode) + "&" +
                "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("Bank?", "").Replace("&", "");
        }



        // Referred By Foreign Keys 
        public virtual async Task<ICollection<AccountChartBankAccount>> AccountChartBankAccountBankFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.AccountChartBankAccount("SELECT * FROM AccountChartBankAccount WHERE IsDeleted=0 AND BankFK=" + EntryID + sqlFilter + "");
        }

        public virtual async Task<ICollection<BankGroupMembers>> BankGroupMembersBankFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.BankGroupMembers("SELECT * FROM BankGroupMembers WHERE IsDeleted=0 AND BankFK=" + EntryID + sqlFilter + "");
        }

        public virtual async Task<ICollection<BankName>> BankNameBankFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.BankName("SELECT * FROM BankName WHERE IsDeleted=0 AND BankFK=" + EntryID + sqlFilter + "");
        }

        public virtual async Task<ICollection<BillingServicePaymentInstruction>> BillingServicePaymentInstructionPayerBankFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.BillingServicePaymentInstruction("SELECT * FROM BillingServicePaymentInstruction WHERE IsDeleted=0 AND PayerBankFK=" + EntryID + sqlFilter + "");
        }

        public virtual async Task<ICollection<BillPaymentInstruction>> BillPaymentInstructionPayerBankFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.BillPaymentInstruction("SELECT * FROM BillPaymentInstruction WHERE IsDeleted=0 AND PayerBankFK=" + EntryID + sqlFilter + "");
        }

        public virtual async Task<ICollection<CustomerBankAccount>> CustomerBankAccountBankFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.CustomerBankAccount("SELECT * FROM CustomerBankAccount WHERE IsDeleted=0 AND BankFK=" + EntryID + sqlFilter + "");
        }
        public virtual async Task<ICollection<CustomerBankTsa>> CustomerBankTsaBankFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.CustomerBankTsa("SELECT * FROM CustomerBankTsa WHERE IsDeleted=0 AND BankFK=" + EntryID + sqlFilter + "");
        }

        public virtual async Task<ICollection<ExpectedFunding>> ExpectedFundingBankFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.ExpectedFunding("SELECT * FROM ExpectedFunding WHERE IsDeleted=0 AND BankFK=" + EntryID + sqlFilter + "");
        }

        public virtual async Task<ICollection<IceCheck>> IceCheckBankPaidIntoFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.IceCheck("SELECT * FROM IceCheck WHERE IsDeleted=0 AND BankPaidIntoFK=" + EntryID + sqlFilter + "");
        }

        public virtual async Task<ICollection<Investment>> InvestmentBankFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.Investment("SELECT * FROM Investment WHERE IsDeleted=0 AND BankFK=" + EntryID + sqlFilter + "");
        }

        public virtual async Task<ICollection<InvoicePaymentInstruction>> InvoicePaymentInstructionPayerBankFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.InvoicePaymentInstruction("SELECT * FROM InvoicePaymentInstruction WHERE IsDeleted=0 AND PayerBankFK=" + EntryID + sqlFilter + "");
        }

        public virtual async Task<ICollection<IppFundingAccount>> IppFundingAccountBankFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.IppFundingAccount("SELECT * FROM IppFundingAccount WHERE IsDeleted=0 AND BankFK=" + EntryID + sqlFilter + "");
        }

        public virtual async Task<ICollection<PayrollPaymentInstruction>> PayrollPaymentInstructionEmployerBankFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.PayrollPaymentInstruction("SELECT * FROM PayrollPaymentInstruction WHERE IsDeleted=0 AND EmployerBankFK=" + EntryID + sqlFilter + "");
        }

        public virtual async Task<ICollection<PayrollServicePaymentInstruction>> PayrollServicePaymentInstructionEmployerBankFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.PayrollServicePaymentInstruction("SELECT * FROM PayrollServicePaymentInstruction WHERE IsDeleted=0 AND EmployerBankFK=" + EntryID + sqlFilter + "");
        }

        public virtual async Task<ICollection<PgSource>> PgSourceIssuerFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.PgSource("SELECT * FROM PgSource WHERE IsDeleted=0 AND IssuerFK=" + EntryID + sqlFilter + "");
        }

        public virtual async Task<ICollection<RevenueBankAccount>> RevenueBankAccountBankFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.RevenueBankAccount("SELECT * FROM RevenueBankAccount WHERE IsDeleted=0 AND BankFK=" + EntryID + sqlFilter + "");
        }

        public virtual async Task<ICollection<TaxFilingPayments>> TaxFilingPaymentsRemittingBankFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.TaxFilingPayments("SELECT * FROM TaxFilingPayments WHERE IsDeleted=0 AND RemittingBankFK=" + EntryID + sqlFilter + "");
        }

        public virtual async Task<ICollection<TaxFilingPayments>> TaxFilingPaymentsReceivingBankFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.TaxFilingPayments("SELECT * FROM TaxFilingPayments WHERE IsDeleted=0 AND ReceivingBankFK=" + EntryID + sqlFilter + "");
        }


        public virtual async Task<ICollection<Teller>> TellerBankFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.Teller("SELECT * FROM Teller WHERE IsDeleted=0 AND BankFK=" + EntryID + sqlFilter + "");
        }

        public virtual async Task<ICollection<WhtOnBankInterest>> WhtOnBankInterestBankFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.WhtOnBankInterest("SELECT * FROM WhtOnBankInterest WHERE IsDeleted=0 AND BankFK=" + EntryID + sqlFilter + "");
        }

        public virtual async Task<ICollection<WsBankApi>> WsBankApiBankFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.WsBankApi("SELECT * FROM WsBankApi WHERE IsDeleted=0 AND BankFK=" + EntryID + sqlFilter + "");
        }



        #region Foreign Keys

        #if REPEAT // built in Bank.cs
        [ForeignKey("AddressCountryFK")]
        [InverseProperty("BankAddressCountryFKs")]
        public virtual AddressCountry AddressCountryAddressCountryFK
        {
            get
            {
               	return AddressCountryFK < 1 ? null : _AddressCountryAddressCountryFK ?? (_AddressCountryAddressCountryFK = DTO.AddressCountry_X("SELECT * FROM AddressCountry WHERE EntryID=" + AddressCountryFK).FirstOrDefault());
            }
        }
        #endif
        
        
        #if REPEAT // built in Bank.cs
        [ForeignKey("CustomerFK")]
        [InverseProperty("BankCustomerFKs")]
        public virtual Customer CustomerCustomerFK
        {
            get
            {
               	return CustomerFK == null ? null : _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X("SELECT * FROM Customer WHERE EntryID=" + CustomerFK).FirstOrDefault());
            }
        }
        #endif
        
        private static string _SysDataSP = "dbo.BMGT4_Bank$Util";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set{ _SysDataSP = value; }
        }

        #endregion //Foreign Keys
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SysAction='ALL',@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "") {
            return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SysAction='R1',@Search=" + Utils.valNull(search) + ", @LastID=" + id.ToString(CultureInfo.InvariantCulture);
		}
        public static string RowLast(int id, string search = "") {
			return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SysAction='R-1',@Search=" + Utils.valNull(search) + ", @LastID=" + id.ToString(CultureInfo.InvariantCulture);
		}
        public static string RowPrevious(int id, string search = "") {
			return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SysAction='R<',@Search=" + Utils.valNull(search) + ", @LastID=" + id.ToString(CultureInfo.InvariantCulture);
		}
        public static string RowNext(int id, string search = "") {
			return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SysAction='R>',@Search=" + Utils.valNull(search) + ", @LastID=" + id.ToString(CultureInfo.InvariantCulture);
		}
    }
}
