using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Diagnostics.CodeAnalysis;
using System.Collections;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in TaxAuditPayments.cs
	[Table("tbTaxAuditPayments", Schema = "dbo")]
	#endif
	public partial class TaxAuditPayments
	{

		[Key]
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int	EntryID	{ get; set; }
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		[Display(Name = "Tax Audit")]
		[ForeignKey("TaxAuditTaxAuditFK")]
		public int	TaxAuditFK	{ get; set; }
		
		[Required]
		[Display(Name = "Amount Paid")]
		[DataTypeAttribute(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal	AmountPaid	{ get; set; }
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Currency")]
		public int ? CurrencyFK	{ get; set; }
		
		[DataType(DataType.Date)]
		[Display(Name = "Trans Date")]
		[Required]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime	TransDate	{ get; set; }
		
		[Display(Name = "Value Date")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime ? ValueDate	{ get; set; }
		
		[Required]
		[Display(Name = "Bank Account")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int	BankAccountFK	{ get; set; }
		
		[Required]
		[Display(Name = "Payment Ref")]
		[MaxLength(50)]
		public string	PaymentRef	{ get; set; }
		
		[Display(Name = "Receipt Ref")]
		[MaxLength(50)]
		public string	ReceiptRef	{ get; set; }
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Paid By")]
		public int ? PaidBy	{ get; set; }
		
		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int ? CreatedBy	{ get; set; }
		
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public DateTime ? CreatedOn	{ get; set; }
		
		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int ? UpdatedBy	{ get; set; }
		
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime ? UpdatedOn	{ get; set; }
		
		[Required]
		[Display(Name = "Deleted?")]
		public bool	IsDeleted	{ get; set; }
		
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long	SysRowVersion	{ get; set; }
		
		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string	SysRef	{ get; set; }
		public virtual async Task<ICollection<TaxAuditPaymentsBeneficiaries>> TaxAuditPaymentsBeneficiariesTaxAuditPaymentsFKs(string sqlFilter="")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
			   { sqlFilter = "and " + sqlFilter; }
			return await DTO.TaxAuditPaymentsBeneficiaries("Select * from [dbo].[tbTaxAuditPaymentsBeneficiaries] WITH (NOLOCK) where TaxAuditPaymentsFK = " + this.EntryID + sqlFilter).ConfigureAwait(false);
		}

        private TaxAudit _TaxAuditTaxAuditFK;
        #if REPEAT // built in TaxAuditPayments.cs
        [InverseProperty("TaxAuditPaymentsTaxAuditFKs")]
        [ForeignKey("TaxAuditFK")]
	    public virtual TaxAudit TaxAuditTaxAuditFK
        {
            get { return _TaxAuditTaxAuditFK ?? (_TaxAuditTaxAuditFK = DTO.TaxAudit("Select * from [dbo].[tbTaxAudit] WITH (NOLOCK) where EntryID = " + TaxAuditFK).Result.FirstOrDefault()); }
	    }
        #endif
        private static string _SysDataSP = "SP_G_REPORT_DATA";
	    public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
	    #if REPEAT // built in TaxAuditPayments.cs
	    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Execute " + SysDataSP + " 'All Row', '" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', " + Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
        }
	    #endif

        #if REPEAT // built in TaxAuditPayments.cs
        public static string RowFirst(int id, string search = "")
        {
            return "Execute " + SysDataSP + " 'First Row', '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', " + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TaxAuditPayments.cs
        public static string RowLast(int id, string search = "")
        {
            return "Execute " + SysDataSP + " 'Last Row', '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', " + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TaxAuditPayments.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "Execute " + SysDataSP + " 'Previous Row', '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', " + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TaxAuditPayments.cs
        public static string RowNext(int id, string search = "")
        {
            return "Execute " + SysDataSP + " 'Next Row', '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', " + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        private Currency _CurrencyCurrencyFK;
        #if REPEAT // built in TaxAuditPayments.cs
        [InverseProperty("TaxAuditPaymentsCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
	    public virtual Currency CurrencyCurrencyFK
        {
            get { return CurrencyFK == null ? null : _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency("Select * from [dbo].[tbCurrency] WITH (NOLOCK) where EntryID = " + CurrencyFK).Result.FirstOrDefault()); }
	    }
        #endif
        private BankAccount _BankAccountBankAccountFK;
        #if REPEAT // built in TaxAuditPayments.cs
        [ForeignKey("BankAccountFK")]
        [InverseProperty("TaxAuditPaymentsBankAccountFKs")]
	    public virtual BankAccount BankAccountBankAccountFK
        {
            get { return _BankAccountBankAccountFK ?? (_BankAccountBankAccountFK = DTO.BankAccount("Select * from [dbo].[tbBankAccount] WITH (NOLOCK) where EntryID = " + BankAccountFK).Result.FirstOrDefault()); }
	    }
        #endif
        private Customer _CustomerPaidBy;
        #if REPEAT // built in TaxAuditPayments.cs
        [InverseProperty("TaxAuditPaymentsPaidBys")]
        [ForeignKey("PaidBy")]
	    public virtual Customer CustomerPaidBy
        {
            get { return PaidBy == null ? null : _CustomerPaidBy ?? (_CustomerPaidBy = DTO.Customer("Select * from [dbo].[tbCustomer] WITH (NOLOCK) where EntryID = " + PaidBy).Result.FirstOrDefault()); }
	    }
        #endif
    }

}
