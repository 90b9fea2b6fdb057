using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
	public partial class WhtOnContractRemittance_Search
	{
		#region Fields



		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _EntryID_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _EntryID_2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _WhtOnContractFK_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _WhtOnContractFK_2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Decimal? _AmountPaid_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Decimal? _AmountPaid_2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _CurrencyFK_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _CurrencyFK_2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _TransDate_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _TransDate_2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _ValueDate_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _ValueDate_2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _BankAccountFK_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _BankAccountFK_2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private String _PaymentRef_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private String _ReceiptRef_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private String _PaymentRef_2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private String _ReceiptRef_2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _PaidBy_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _PaidBy_2;

		#endregion
		private string SelectStatement = $@"Tr.*, 
				_WhtOnContractFK.LookupDescription As WhtOnContractFKSch, _CurrencyFK.LookupDescription As CurrencyFKSch, _BankAccountFK.LookupDescription As BankAccountFKSch, _PaidBy.LookupDescription As PaidBySch FROM tbWhtOnContractRemittance Tr"; // --Don't miss any space before table name



		public WhtOnContractRemittance_Search() { }
		#if REPEAT // built in WhtOnContractRemittance_Search.Criteria.cs
		public string Search()
		{

			return $@"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, 'WhtOnContractRemittance_BrowseSearch', @EntryID_1={Utils.valNull(EntryID_1.ToString(), true)}
, @EntryID_2={Utils.valNull(EntryID_2.ToString(), true)}
, @WhtOnContractFK_1={Utils.valNull(WhtOnContractFK_1.ToString(), true)}
, @WhtOnContractFK_2={Utils.valNull(WhtOnContractFK_2.ToString(), true)}
, @AmountPaid_1={Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}
, @AmountPaid_2={Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}
, @CurrencyFK_1={Utils.valNull(CurrencyFK_1.ToString(), true)}
, @CurrencyFK_2={Utils.valNull(CurrencyFK_2.ToString(), true)}
, @TransDate_1={Utils.valNull(Utils.ToDateString(TransDate_1))}
, @TransDate_2={Utils.valNull(Utils.ToDateString(TransDate_2))}
, @ValueDate_1={Utils.valNull(Utils.ToDateString(ValueDate_1))}
, @ValueDate_2={Utils.valNull(Utils.ToDateString(ValueDate_2))}
, @BankAccountFK_1={Utils.valNull(BankAccountFK_1.ToString(), true)}
, @BankAccountFK_2={Utils.valNull(BankAccountFK_2.ToString(), true)}
, @PaymentRef_1={Utils.valNull(PaymentRef_1, false)}
, @ReceiptRef_1={Utils.valNull(ReceiptRef_1, false)}
, @PaidBy_1={Utils.valNull(PaidBy_1.ToString(), true)}
, @PaidBy_2={Utils.valNull(PaidBy_2.ToString(), true)}";
		}
		#endif
	}
}
