using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[Table("tbCourtFilingFeePayments", Schema = "dbo")]
	public partial class CourtFilingFeePayments
	{
		[Display(Name = "Id")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }

		[Display(Name = "Court Filing Fee")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		[ForeignKey("CourtFilingFeeCourtFilingFeeFK")]
		public int CourtFilingFeeFK { get; set; }

		[Display(Name = "Trans Date")]
		[Required]
		[DataType(DataType.Date),DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime TransDate { get; set; }

		[Display(Name = "Value Date")]
		[DataType(DataType.Date),DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ValueDate { get; set; }

		[Display(Name = "Bank Account")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		public int BankAccountFK { get; set; }

		[Display(Name = "Amount")]
		[DataType(DataType.Currency)]
		[Required]
		public decimal Amount { get; set; }

		[MaxLength(50)]
		[Display(Name = "Payment Ref")]
		[Required]
		public string PaymentRef { get; set; }

		[MaxLength(50)]
		[Display(Name = "Receipt Ref")]
		public string ReceiptRef { get; set; }

		[Display(Name = "Currency")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CurrencyFK { get; set; }

		[Display(Name = "Paid By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PaidBy { get; set; }

		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		[Display(Name = "Created On")]
		[DataType(DataType.Date),DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[Display(Name = "Updated On")]
		[DataType(DataType.Date),DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }

		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }

		#if REPEAT // built in CourtFilingFeePayments.cs
		[ForeignKey("CourtFilingFeeFK")]
		[InverseProperty("CourtFilingFeePaymentsCourtFilingFeeFKs")]
		public virtual CourtFilingFee CourtFilingFeeCourtFilingFeeFK
		{
			get
			{
				return _CourtFilingFeeCourtFilingFeeFK ?? (_CourtFilingFeeCourtFilingFeeFK = DTO.CourtFilingFee("SELECT * FROM tbCourtFilingFee WHERE EntryID=" + CourtFilingFeeFK.ToString()).Result.FirstOrDefault());
			}
		}
		#endif
		private CourtFilingFee _CourtFilingFeeCourtFilingFeeFK;

		public static string SysDataSP { private get; set; } = "Finance_SysData";

		public static string ALL(string search = "",int pageNo = 1, int pageSize = 25)
        {
            return $@"EXEC {SysDataSP} @sysaction = N'D', @UserFK = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @search = {MyCode.Utils.valNull(search)}, @PageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @PageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowFirst(int id,string search = "")
		{
			return $@"EXEC {SysDataSP} @sysaction = N'D', @UserFK = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @search = {MyCode.Utils.valNull(search)}, @id = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		public static string RowLast(int id,string search = "")
		{
			return $@"EXEC {SysDataSP} @sysaction = N'D', @UserFK = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @search = {MyCode.Utils.valNull(search)}, @id = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		public static string RowPrevious(int id,string search = "")
		{
			return $@"EXEC {SysDataSP} @sysaction = N'D', @UserFK = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @search = {MyCode.Utils.valNull(search)}, @id = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		public static string RowNext(int id,string search = "")
		{
			return $@"EXEC {SysDataSP} @sysaction = N'D', @UserFK = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @search = {MyCode.Utils.valNull(search)}, @id = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		#if REPEAT // built in CourtFilingFeePayments.cs
		[InverseProperty("CourtFilingFeePaymentsBankAccountFKs")]
		[ForeignKey("BankAccountFK")]
		public virtual BankAccount BankAccountBankAccountFK
		{
			get
			{
				return _BankAccountBankAccountFK ?? (_BankAccountBankAccountFK = DTO.BankAccount("SELECT * FROM tbBankAccount WHERE EntryID=" + BankAccountFK.ToString()).Result.FirstOrDefault());
			}
		}
		#endif
		private BankAccount _BankAccountBankAccountFK;

		#if REPEAT // built in CourtFilingFeePayments.cs
		[ForeignKey("CurrencyFK")]
		[InverseProperty("CourtFilingFeePaymentsCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK
		{
			get
			{
				return CurrencyFK == null ? null : _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).Result.FirstOrDefault());
			}
		}
		#endif
		private Currency _CurrencyCurrencyFK;

		#if REPEAT // built in CourtFilingFeePayments.cs
		[ForeignKey("PaidBy")]
		[InverseProperty("CourtFilingFeePaymentsPaidBys")]
		public virtual Customer CustomerPaidBy
		{
			get
			{
				return PaidBy == null ? null : _CustomerPaidBy ?? (_CustomerPaidBy = DTO.Customer("SELECT * FROM tbCustomer WHERE EntryID=" + PaidBy.ToString()).Result.FirstOrDefault());
			}
		}
		#endif
		private Customer _CustomerPaidBy;
	}
}
