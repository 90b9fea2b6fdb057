using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class BillPaymentInstruction_Search
	{
		private string _sysDataSP = "SysDataGetPageActiveV2";

		public string SysDataSP
		{
			private get { return _sysDataSP; }
			set { _sysDataSP = value; }
		}

		#if REPEAT // built in BillPaymentInstruction_Search.Criteria.cs
		public string Search()
		{
			return "EXEC " + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionGuid = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
			((EntryID_1 == null) ? "" : (", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))) + 
			((EntryID_2 == null) ? "" : (", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))) + 
			((BillerFK_1 == null) ? "" : (", @BillerFK_1 = " + Utils.valNull(BillerFK_1.ToString(), true))) + 
			((BillerFK_2 == null) ? "" : (", @BillerFK_2 = " + Utils.valNull(BillerFK_2.ToString(), true))) + 
			((BillHeaderFK_1 == null) ? "" : (", @BillHeaderFK_1 = " + Utils.valNull(BillHeaderFK_1.ToString(), true))) + 
			((BillHeaderFK_2 == null) ? "" : (", @BillHeaderFK_2 = " + Utils.valNull(BillHeaderFK_2.ToString(), true))) + 
			((PayerBankFK_1 == null) ? "" : (", @PayerBankFK_1 = " + Utils.valNull(PayerBankFK_1.ToString(), true))) + 
			((PayerBankFK_2 == null) ? "" : (", @PayerBankFK_2 = " + Utils.valNull(PayerBankFK_2.ToString(), true))) + 
			((PayeeBankAccountFK_1 == null) ? "" : (", @PayeeBankAccountFK_1 = " + Utils.valNull(PayeeBankAccountFK_1.ToString(), true))) + 
			((PayeeBankAccountFK_2 == null) ? "" : (", @PayeeBankAccountFK_2 = " + Utils.valNull(PayeeBankAccountFK_2.ToString(), true))) + 
			((PaymentStartDate_1 == null) ? "" : (", @PaymentStartDate_1 = " + Utils.valNull(Utils.ToDateString(PaymentStartDate_1)))) + 
			((PaymentStartDate_2 == null) ? "" : (", @PaymentStartDate_2 = " + Utils.valNull(Utils.ToDateString(PaymentStartDate_2)))) + 
			((PaymentEndDate_1 == null) ? "" : (", @PaymentEndDate_1 = " + Utils.valNull(Utils.ToDateString(PaymentEndDate_1)))) + 
			((PaymentEndDate_2 == null) ? "" : (", @PaymentEndDate_2 = " + Utils.valNull(Utils.ToDateString(PaymentEndDate_2)))) + 
			((BillItemFK_1 == null) ? "" : (", @BillItemFK_1 = " + Utils.valNull(BillItemFK_1.ToString(), true))) + 
			((BillItemFK_2 == null) ? "" : (", @BillItemFK_2 = " + Utils.valNull(BillItemFK_2.ToString(), true))) + 
			((ProcessingFeePercent_1 == null) ? "" : (", @ProcessingFeePercent_1 = " + Utils.valNull(ProcessingFeePercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + 
			((ProcessingFeePercent_2 == null) ? "" : (", @ProcessingFeePercent_2 = " + Utils.valNull(ProcessingFeePercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + 
			((ProcessingFeeMinAmount_1 == null) ? "" : (", @ProcessingFeeMinAmount_1 = " + Utils.valNull(ProcessingFeeMinAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + 
			((ProcessingFeeMinAmount_2 == null) ? "" : (", @ProcessingFeeMinAmount_2 = " + Utils.valNull(ProcessingFeeMinAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + 
			((ProcessingFeeFixedAmount_1 == null) ? "" : (", @ProcessingFeeFixedAmount_1 = " + Utils.valNull(ProcessingFeeFixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + 
			((ProcessingFeeFixedAmount_2 == null) ? "" : (", @ProcessingFeeFixedAmount_2 = " + Utils.valNull(ProcessingFeeFixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + 
			((ProcessingFeeMaxAmount_1 == null) ? "" : (", @ProcessingFeeMaxAmount_1 = " + Utils.valNull(ProcessingFeeMaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + 
			((ProcessingFeeMaxAmount_2 == null) ? "" : (", @ProcessingFeeMaxAmount_2 = " + Utils.valNull(ProcessingFeeMaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + 
			((PayeeAmountPercent_1 == null) ? "" : (", @PayeeAmountPercent_1 = " + Utils.valNull(PayeeAmountPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + 
			((PayeeAmountPercent_2 == null) ? "" : (", @PayeeAmountPercent_2 = " + Utils.valNull(PayeeAmountPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + 
			((PayeeAmountFixed_1 == null) ? "" : (", @PayeeAmountFixed_1 = " + Utils.valNull(PayeeAmountFixed_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + 
			((PayeeAmountFixed_2 == null) ? "" : (", @PayeeAmountFixed_2 = " + Utils.valNull(PayeeAmountFixed_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)));
		}
		#endif
	}
}
