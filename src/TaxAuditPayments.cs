using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
	[Table("tbTaxAuditPayments",Schema="dbo")]
	public partial class TaxAuditPayments
	{
		#if REPEAT // built in TaxAuditPayments.Mapped.cs
		private static string SysDataSP = "spTaxAuditPayments_SysData";
		#endif
		#region Columns
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _taxAuditFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _amountPaid;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _currencyFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _transDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _valueDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _bankAccountFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _paymentRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _receiptRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _paidBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _testerFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _testDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _testResult;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _testDueDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isReversed;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _timeStampCounter;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _comment;
		#endregion

		#region Parents
		private TaxAudit _taxAuditTaxAuditFK;
		private Currency _currencyCurrencyFK;
		private BankAccount _bankAccountBankAccountFK;
		private Customer _customerPaidBy;
		#endregion

		#region Children
        #if REPEAT // built in TaxAuditPayments.Mapped.cs
        [DebuggerStepThrough]
        public virtual async Task<ICollection<TaxAuditPaymentsBeneficiaries>> TaxAuditPaymentsBeneficiariesTaxAuditPaymentsFKs(string sqlFilter="")
        {
            return await DTO.TaxAuditPaymentsBeneficiaries(sqlFilter + "TaxAuditPaymentsFK = " + EntryID.ToString());
        }
        #endif

		#endregion

		#region Parents Properties
        [InverseProperty("TaxAuditPaymentsTaxAuditFKs"), ForeignKey("TaxAuditFK")]
        public virtual TaxAudit TaxAuditTaxAuditFK
        {
            get
            {
                return _taxAuditTaxAuditFK ??
                   (_taxAuditTaxAuditFK = DTO.TaxAudit("SELECT * FROM tbTaxAudit WHERE EntryID = " + TaxAuditFK.ToString()).Result.FirstOrDefault());
            }
        }
        [InverseProperty("TaxAuditPaymentsCurrencyFKs"), ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                return CurrencyFK == null ? null : _currencyCurrencyFK ??
                   (_currencyCurrencyFK = DTO.Currency("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK.ToString()).Result.FirstOrDefault());
            }
        }
        [InverseProperty("TaxAuditPaymentsBankAccountFKs"), ForeignKey("BankAccountFK")]
        public virtual BankAccount BankAccountBankAccountFK
        {
            get
            {
                return _bankAccountBankAccountFK ??
                   (_bankAccountBankAccountFK = DTO.BankAccount("SELECT * FROM tbBankAccount WHERE EntryID = " + BankAccountFK.ToString()).Result.FirstOrDefault());
            }
        }
        [InverseProperty("TaxAuditPaymentsPaidBys"), ForeignKey("PaidBy")]
        public virtual Customer CustomerPaidBy
        {
            get
            {
                return PaidBy == null ? null : _customerPaidBy ??
                   (_customerPaidBy = DTO.Customer("SELECT * FROM tbCustomer WHERE EntryID = " + PaidBy.ToString()).Result.FirstOrDefault());
            }
        }
		#endregion

		#region Data Methods
        
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) 
        {
            return "exec " +SysDataSP +
                " @UserEntryID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+
			    ", @SessionID="+ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))+
                ",@Search = " +ErpWeb.Services.MyCode.Utils.valNull(search)+ ",@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) 
                + ",@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

		public static string RowFirst(int id,string search = "")
		{
            return "exec " +SysDataSP + 
                " @UserEntryID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+
			    ", @SessionID="+ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))+
                ",@Search = "+ErpWeb.Services.MyCode.Utils.valNull(search)+",@RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " +SysDataSP + 
                " @UserEntryID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+
			    ", @SessionID="+ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))+
                ",@Search = "+ErpWeb.Services.MyCode.Utils.valNull(search)+",@RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " +SysDataSP + 
                " @UserEntryID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+
			    ", @SessionID="+ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))+
                ",@Search = "+ErpWeb.Services.MyCode.Utils.valNull(search)+",@RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "") {
            return "exec " +SysDataSP + 
                " @UserEntryID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+
			    ", @SessionID="+ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))+
                ",@Search = "+ErpWeb.Services.MyCode.Utils.valNull(search)+",@RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }

		#endregion
 
		#region Misc

		#endregion
	}

	public partial class TaxAuditPayments_Search
	{
		#region Columns
        #if REPEAT // built in Custom.Services.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? TaxAuditFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? TaxAuditFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public decimal? AmountPaid_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public decimal? AmountPaid_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? CurrencyFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? CurrencyFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public DateTime? TransDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public DateTime? TransDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public DateTime? ValueDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public DateTime? ValueDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? BankAccountFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? BankAccountFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string PaymentRef_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string PaymentRef_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string ReceiptRef_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string ReceiptRef_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? PaidBy_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? PaidBy_2;
        #endif
		#endregion

        #if REPEAT // built in Custom.Services.cs
        private string SysDataSP = "spTaxAuditPayments_SysData";
        #endif
        public TaxAuditPayments_Search(){}

		#if REPEAT // built in Custom.Services.cs
		public string Search()
		{
            return "exec " +SysDataSP+
			" @UserEntryID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+
			", @SessionID="+ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))+
			", @EntryID_1="+ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true)+
			", @EntryID_2="+ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true)+
			", @TaxAuditFK_1="+ErpWeb.Services.MyCode.Utils.valNull(TaxAuditFK_1.ToString(),true)+
			", @TaxAuditFK_2="+ErpWeb.Services.MyCode.Utils.valNull(TaxAuditFK_2.ToString(),true)+
			", @AmountPaid_1="+ErpWeb.Services.MyCode.Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)+
			", @AmountPaid_2="+ErpWeb.Services.MyCode.Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)+
			", @CurrencyFK_1="+ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(),true)+
			", @CurrencyFK_2="+ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(),true)+
			", @TransDate_1="+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_1))+
			", @TransDate_2="+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_2))+
			", @ValueDate_1="+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_1))+
			", @ValueDate_2="+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_2))+
			", @BankAccountFK_1="+ErpWeb.Services.MyCode.Utils.valNull(BankAccountFK_1.ToString(),true)+
			", @BankAccountFK_2="+ErpWeb.Services.MyCode.Utils.valNull(BankAccountFK_2.ToString(),true)+
			", @PaymentRef_1="+ErpWeb.Services.MyCode.Utils.valNull(PaymentRef_1,false)+
			", @ReceiptRef_1="+ErpWeb.Services.MyCode.Utils.valNull(ReceiptRef_1,false)+
			", @PaidBy_1="+ErpWeb.Services.MyCode.Utils.valNull(PaidBy_1.ToString(),true)+
			", @PaidBy_2="+ErpWeb.Services.MyCode.Utils.valNull(PaidBy_2.ToString(),true);
		}
		#endif
	}
}
