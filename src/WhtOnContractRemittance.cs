using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Net.Http;
using System.Globalization;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in WhtOnContractRemittance.Mapped.cs
	[System.ComponentModel.DataAnnotations.Schema.Table("tbWhtOnContractRemittance", Schema = "dbo")]
	#endif
	public partial class WhtOnContractRemittance
	{

		#region Fields



		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32 _EntryID;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32 _WhtOnContractFK;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Decimal _AmountPaid;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _CurrencyFK;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime _TransDate;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _ValueDate;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32 _BankAccountFK;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private String _PaymentRef;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private String _ReceiptRef;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _PaidBy;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _CreatedBy;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _CreatedOn;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _UpdatedBy;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _UpdatedOn;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Boolean _IsDeleted;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int64 _SysRowVersion;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private String _SysRef;



		#if REPEAT // built in WhtOnContractRemittance.Mapped.cs
		private WhtOnContract _WhtOnContractWhtOnContractFK;
		#endif

		#if REPEAT // built in WhtOnContractRemittance.Mapped.cs
		private Currency _CurrencyCurrencyFK;
		#endif

		#if REPEAT // built in WhtOnContractRemittance.Mapped.cs
		private BankAccount _BankAccountBankAccountFK;
		#endif

		#if REPEAT // built in WhtOnContractRemittance.Mapped.cs
		private Customer _CustomerPaidBy;
		#endif

		private static string SelectStatement = $@"Tr.*, 
				_WhtOnContractFK.LookupDescription As WhtOnContractFKSch, _CurrencyFK.LookupDescription As CurrencyFKSch, _BankAccountFK.LookupDescription As BankAccountFKSch, _PaidBy.LookupDescription As PaidBySch FROM tbWhtOnContractRemittance Tr"; // --Don't miss any space before table name

		#endregion

		#region Parents

		[ForeignKey("WhtOnContractFK")]
		[InverseProperty("WhtOnContractRemittanceWhtOnContractFKs")]
		public virtual WhtOnContract WhtOnContractWhtOnContractFK
		{
			get
			{
				if (_WhtOnContractWhtOnContractFK == null)
				{
					_WhtOnContractWhtOnContractFK = DTO.WhtOnContract($@"WhtOnContract_X {WhtOnContractFK}").Result.FirstOrDefault();
				}

				return _WhtOnContractWhtOnContractFK;
			}
		}

		[InverseProperty("WhtOnContractRemittanceCurrencyFKs")]
		[ForeignKey("CurrencyFK")]
		public virtual Currency CurrencyCurrencyFK
		{
			get
			{
				if (_CurrencyCurrencyFK == null && CurrencyFK != null)
				{
					_CurrencyCurrencyFK = DTO.Currency($@"Currency_X {CurrencyFK}").Result.FirstOrDefault();
				}

				return _CurrencyCurrencyFK;
			}
		}

		[ForeignKey("BankAccountFK")]
		[InverseProperty("WhtOnContractRemittanceBankAccountFKs")]
		public virtual BankAccount BankAccountBankAccountFK
		{
			get
			{
				if (_BankAccountBankAccountFK == null)
				{
					_BankAccountBankAccountFK = DTO.BankAccount($@"BankAccount_X {BankAccountFK}").Result.FirstOrDefault();
				}

				return _BankAccountBankAccountFK;
			}
		}

		[InverseProperty("WhtOnContractRemittancePaidBys")]
		[ForeignKey("PaidBy")]
		public virtual Customer CustomerPaidBy
		{
			get
			{
				if (_CustomerPaidBy == null && PaidBy != null)
				{
					_CustomerPaidBy = DTO.Customer($@"Customer_X {PaidBy}").Result.FirstOrDefault();
				}

				return _CustomerPaidBy;
			}
		}
		#endregion


		#if REPEAT // built in WhtOnContractRemittance.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $@"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, 'WhtOnContractRemittance_BrowseSearch', @Search={Utils.valNull(search)}, @PageNo={pageNo.ToString(CultureInfo.InvariantCulture)}, @PageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
		}
		#endif

		public static string RowFirst(int id, string search = "")
		{
			return $@"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, 'WhtOnContractRemittance_BrowseSearch', @Search={Utils.valNull(search)}, @ToFirst={id.ToString(CultureInfo.InvariantCulture)}";

		}
		public static string RowLast(int id, string search = "")
		{
			return $@"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, 'WhtOnContractRemittance_BrowseSearch', @Search={Utils.valNull(search)}, @ToLast={id.ToString(CultureInfo.InvariantCulture)}";

		}

		public static string RowPrevious(int id, string search = "")
		{
			return $@"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, 'WhtOnContractRemittance_BrowseSearch', @Search={Utils.valNull(search)}, @ToPrevious={id.ToString(CultureInfo.InvariantCulture)}";

		}
		#if REPEAT // built in WhtOnContractRemittance.Mapped.cs
		public static string RowNext(int id, string search = "")
		{
			return $@"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, 'WhtOnContractRemittance_BrowseSearch', @Search={Utils.valNull(search)}, @ToNext={id.ToString(CultureInfo.InvariantCulture)}";
		}
		#endif

	}
}
