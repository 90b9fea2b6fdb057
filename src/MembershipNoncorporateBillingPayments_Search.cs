using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Web;

namespace ErpWeb.Services.Models
{	
	/// <summary>
	/// Data helper: Search conditions encapsulation for 'MembershipNoncorporateBillingPayments' model.
	/// </summary>
	public partial class MembershipNoncorporateBillingPayments_Search
	{	
		#region Main columns

		#if REPEAT // built in MembershipNoncorporateBillingPayments_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		#endif

		#if REPEAT // built in MembershipNoncorporateBillingPayments_Search.Criteria.cs
		public int? MembershipNoncorporateBillingFK_1 { get; set; }
		public int? MembershipNoncorporateBillingFK_2 { get; set; }
		#endif

		#if REPEAT // built in MembershipNoncorporateBillingPayments_Search.Criteria.cs
		public DateTime? TransDate_1 { get; set; }
		public DateTime? TransDate_2 { get; set; }
		#endif

		#if REPEAT // built in MembershipNoncorporateBillingPayments_Search.Criteria.cs
		public DateTime? ValueDate_1 { get; set; }
		public DateTime? ValueDate_2 { get; set; }
		#endif

		#if REPEAT // built in MembershipNoncorporateBillingPayments_Search.Criteria.cs
		public int? BankAccountFK_1 { get; set; }
		public int? BankAccountFK_2 { get; set; }
		#endif

		#if REPEAT // built in MembershipNoncorporateBillingPayments_Search.Criteria.cs
		public decimal? Amount_1 { get; set; }
		public decimal? Amount_2 { get; set; }
		#endif

		#if REPEAT // built in MembershipNoncorporateBillingPayments_Search.Criteria.cs
		public string PaymentRef_1 { get; set; }
		public string PaymentRef_2 { get; set; }
		#endif

		#if REPEAT // built in MembershipNoncorporateBillingPayments_Search.Criteria.cs
		public string ReceiptRef_1 { get; set; }
		public string ReceiptRef_2 { get; set; }
		#endif

		#if REPEAT // built in MembershipNoncorporateBillingPayments_Search.Criteria.cs
		public int? CurrencyFK_1 { get; set; }
		public int? CurrencyFK_2 { get; set; }
		#endif

		#if REPEAT // built in MembershipNoncorporateBillingPayments_Search.Criteria.cs
		public int? PaidBy_1 { get; set; }
		public int? PaidBy_2 { get; set; }
		#endif

		#endregion

		#if REPEAT // built in MembershipNoncorporateBillingPayments_Search.Criteria.cs
		private string SysDataSP = "spSysData_MembershipNoncorporateBillingPayments";
		#endif

		#region Search

		public string Search()
		{
			return $@"EXEC {SysDataSP} " +
			$"@UserID = {Utils.GetSessionValue(Sessions.UserEntryID,"")}," +
			$"@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,""))}" +

			$", @EntryID_1 = {Utils.valNull(EntryID_1.ToString(),true)}" +
			$", @EntryID_2 = {Utils.valNull(EntryID_2.ToString(),true)}" +

			$", @MembershipNoncorporateBillingFK_1 = {Utils.valNull(MembershipNoncorporateBillingFK_1.ToString(),true)}" +
			$", @MembershipNoncorporateBillingFK_2 = {Utils.valNull(MembershipNoncorporateBillingFK_2.ToString(),true)}" +

			$", @TransDate_1 = {Utils.valNull(Utils.ToDateString(TransDate_1))}" +
			$", @TransDate_2 = {Utils.valNull(Utils.ToDateString(TransDate_2))}" +

			$", @ValueDate_1 = {Utils.valNull(Utils.ToDateString(ValueDate_1))}" +
			$", @ValueDate_2 = {Utils.valNull(Utils.ToDateString(ValueDate_2))}" +

			$", @BankAccountFK_1 = {Utils.valNull(BankAccountFK_1.ToString(),true)}" +
			$", @BankAccountFK_2 = {Utils.valNull(BankAccountFK_2.ToString(),true)}" +

			$", @Amount_1 = {Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)}" +
			$", @Amount_2 = {Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)}" +

			$", @PaymentRef_1 = {Utils.valNull(PaymentRef_1,false)}" +

			$", @ReceiptRef_1 = {Utils.valNull(ReceiptRef_1,false)}" +

			$", @CurrencyFK_1 = {Utils.valNull(CurrencyFK_1.ToString(),true)}" +
			$", @CurrencyFK_2 = {Utils.valNull(CurrencyFK_2.ToString(),true)}" +

			$", @PaidBy_1 = {Utils.valNull(PaidBy_1.ToString(),true)}" +
			$", @PaidBy_2 = {Utils.valNull(PaidBy_2.ToString(),true)}";
		}
		#endregion
	}
}
