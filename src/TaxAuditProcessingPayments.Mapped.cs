using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
[Table("tbTaxAuditProcessingPayments", Schema = "dbo")]
public partial class TaxAuditProcessingPayments
{
	public TaxAuditProcessingPayments()
    {
    }

	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name="Id")]
	[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
	[Key]
	public int EntryID {get; set;}

	[ForeignKey("TaxAuditProcessingTaxAuditProcessingFK")]
	[Display(Name="Tax Audit Processing")]
	[Required]
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	public int TaxAuditProcessingFK {get; set;}

	[Display(Name="Amount Paid")]
	[Required]
	[DataType(DataType.Currency)]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
	public decimal AmountPaid {get; set;}

	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name="Currency")]
	public int? CurrencyFK {get; set;}

	[Display(Name="Trans Date")]
	[Required]
	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	public System.DateTime TransDate {get; set;}

	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[DataType(DataType.Date)]
	[Display(Name="Value Date")]
	public System.DateTime? ValueDate {get; set;}

	[Display(Name="Bank Account")]
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Required]
	public int BankAccountFK {get; set;}

	[Display(Name="Payment Ref")]
	[Required]
	[MaxLength(50)]
	public string PaymentRef {get; set;}

	[MaxLength(50)]
	[Display(Name="Receipt Ref")]
	public string ReceiptRef {get; set;}

	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name="Paid By")]
	public int? PaidBy {get; set;}

	[Display(Name="Created By")]
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	public int? CreatedBy {get; set;}

	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[Display(Name="Created On")]
	public System.DateTime? CreatedOn {get; set;}

	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name="Updated By")]
	public int? UpdatedBy {get; set;}

	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[Display(Name="Updated On")]
	[DataType(DataType.Date)]
	public System.DateTime? UpdatedOn {get; set;}

	[Display(Name="Deleted?")]
	[Required]
	public bool IsDeleted {get; set;}

	[Display(Name="Sys Row Version")]
	[HiddenInput()]
	public long SysRowVersion {get; set;}

	[MaxLength(150)]
	[Display(Name="Sys Ref")]
	public string SysRef {get; set;}

	public virtual async Task<ICollection<TaxAuditProcessingPaymentsBeneficiaries>> TaxAuditProcessingPaymentsBeneficiariesTaxAuditProcessingPaymentsFKs(string sqlFilter = "")
	{
		var _dto = await DTO.TaxAuditProcessingPaymentsBeneficiaries("SELECT * FROM tbTaxAuditProcessingPaymentsBeneficiaries WHERE TaxAuditProcessingPaymentsFK = " + EntryID.ToString());
		return _dto;
	}

	private TaxAuditProcessing _TaxAuditProcessingTaxAuditProcessingFK;
	[System.ComponentModel.DataAnnotations.Schema.ForeignKey("TaxAuditProcessingFK")]
	[InverseProperty("TaxAuditProcessingPaymentsTaxAuditProcessingFKs")]
	public virtual TaxAuditProcessing TaxAuditProcessingTaxAuditProcessingFK
	{
		get
		{
			return _TaxAuditProcessingTaxAuditProcessingFK ?? (_TaxAuditProcessingTaxAuditProcessingFK = DTO.TaxAuditProcessing("SELECT * FROM tbTaxAuditProcessing WHERE EntryID = " + TaxAuditProcessingFK.ToString()).Result.FirstOrDefault());
		}
	}

	private Currency _CurrencyCurrencyFK;
	[InverseProperty("TaxAuditProcessingPaymentsCurrencyFKs")]
	[System.ComponentModel.DataAnnotations.Schema.ForeignKey("CurrencyFK")]
	public virtual Currency CurrencyCurrencyFK
	{
		get
		{
			return CurrencyFK == null ? null : _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK.ToString()).Result.FirstOrDefault());
		}
	}

	private BankAccount _BankAccountBankAccountFK;
	[System.ComponentModel.DataAnnotations.Schema.ForeignKey("BankAccountFK")]
	[InverseProperty("TaxAuditProcessingPaymentsBankAccountFKs")]
	public virtual BankAccount BankAccountBankAccountFK
	{
		get
		{
			return _BankAccountBankAccountFK ?? (_BankAccountBankAccountFK = DTO.BankAccount("SELECT * FROM tbBankAccount WHERE EntryID = " + BankAccountFK.ToString()).Result.FirstOrDefault());
		}
	}

	private Customer _CustomerPaidBy;
	[System.ComponentModel.DataAnnotations.Schema.ForeignKey("PaidBy")]
	[InverseProperty("TaxAuditProcessingPaymentsPaidBys")]
	public virtual Customer CustomerPaidBy
	{
		get
		{
			return PaidBy == null ? null : _CustomerPaidBy ?? (_CustomerPaidBy = DTO.Customer("SELECT * FROM tbCustomer WHERE EntryID = " + PaidBy.ToString()).Result.FirstOrDefault());
		}
	}

	private static string _SysDataSP = "AppTaxAuditProcessingPayments";
	public static string SysDataSP
	{
		private get { return _SysDataSP; }
		set { _SysDataSP = value; }
	}
	#if REPEAT // built in TaxAuditProcessingPayments.cs
	public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
	{
		return "exec " + SysDataSP + "  		         " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + ",			 " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + ",  		         " + Utils.valNull(search) + ",			 " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",   		         " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}
	public static string RowFirst(int id, string search = "")
	{
		return "exec " + SysDataSP + "  		         " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + ",			 " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + ",  		         " + Utils.valNull(search) + ",			 " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}
	public static string RowLast(int id, string search = "")
	{
		return "exec " + SysDataSP + "  		         " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + ",			 " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + ",  		         " + Utils.valNull(search) + ",			 " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}
	public static string RowPrevious(int id, string search = "")
	{
		return "exec " + SysDataSP + "  		         " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + ",			 " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + ",  		         " + Utils.valNull(search) + ",			 " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}
	public static string RowNext(int id, string search = "")
	{
		return "exec " + SysDataSP + "  		         " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + ",			 " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + ",  		         " + Utils.valNull(search) + ",			 " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}
	#endif
}

}
