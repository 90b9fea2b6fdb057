using System.Globalization;
using System;
using System.Web;
using System.Data.SqlClient;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	//BankDeposit
	public partial class BankDeposit_Search
	{
		public BankDeposit_Search()
		{

		}
		#if REPEAT // built in BankDeposit_Search.Criteria.cs
		private string _SysDataSP = "Erp.BankDeposit_SD";
		public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
		#endif
		#region Primary Data Properties 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ReceivingBankAccountFK_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ReceivingBankAccountFK_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _TransDate_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _TransDate_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _TransRef_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _TransRef_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _JobFK_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _JobFK_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _Amount_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _Amount_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _ValueDate_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _ValueDate_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BankRef_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BankRef_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _SenderFK_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _SenderFK_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _SenderAccountFK_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _SenderAccountFK_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _Quantity_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _Quantity_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UnitsOfMeasureFK_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UnitsOfMeasureFK_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BankNotes_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BankNotes_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BankName_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BankName_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BranchName_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BranchName_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _TerminalId_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _TerminalId_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _RevenueFK_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _RevenueFK_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _AgencyCode_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _AgencyCode_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _RevenueCode_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _RevenueCode_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _SendingChannelFK_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _SendingChannelFK_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ChannelId_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ChannelId_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SenderTaxId_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SenderTaxId_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SenderVatId_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SenderVatId_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SenderPayerID_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SenderPayerID_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SenderMobile_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SenderMobile_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _WebGuid_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _WebGuid_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BillHeaderFK_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BillHeaderFK_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BillDetailsFK_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BillDetailsFK_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CurrencyFK_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CurrencyFK_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _CurrencyName_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _CurrencyName_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ReceiptRef_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ReceiptRef_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _PostedBy_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _PostedBy_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _PostDate_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _PostDate_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BankAccountBalanceFK_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BankAccountBalanceFK_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsReversal_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsReversal_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ReversalFK_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ReversalFK_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ReversedFK_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ReversedFK_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _PostingChartFK_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _PostingChartFK_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EbsTransID_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EbsTransID_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EbsAssessID_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EbsAssessID_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EbsPrepayID_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EbsPrepayID_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _PaymentRef_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _PaymentRef_2 ;
		#endregion

		#region Foreign Data Properties
		#endregion

		#region Data Search
		public string Search()
		{
			var DoReturn = "\nEXEC " + SysDataSP + "\nSessionUser = " + Utils.GetSessionValue(Sessions.UserEntryID);
			DoReturn += "\n, SessionID = " + Utils.GetSessionValue(Sessions.SessionID);
			DoReturn += EntryID_1 == null ? "" : "\n, EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true);
			DoReturn += EntryID_2 == null ? "" : "\n, EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true);
			DoReturn += ReceivingBankAccountFK_1 == null ? "" : "\n, ReceivingBankAccountFK_1 = " + Utils.valNull(ReceivingBankAccountFK_1.ToString(), true);
			DoReturn += ReceivingBankAccountFK_2 == null ? "" : "\n, ReceivingBankAccountFK_2 = " + Utils.valNull(ReceivingBankAccountFK_2.ToString(), true);
			DoReturn += TransDate_1 == null ? "" : "\n, TransDate_1 = " + Utils.valNull(Utils.ToDateString(TransDate_1));
			DoReturn += TransDate_2 == null ? "" : "\n, TransDate_2 = " + Utils.valNull(Utils.ToDateString(TransDate_2));
			DoReturn += TransRef_1 == null ? "" : "\n, TransRef_1 = " + Utils.valNull(TransRef_1, false);
			DoReturn += JobFK_1 == null ? "" : "\n, JobFK_1 = " + Utils.valNull(JobFK_1.ToString(), true);
			DoReturn += JobFK_2 == null ? "" : "\n, JobFK_2 = " + Utils.valNull(JobFK_2.ToString(), true);
			DoReturn += Amount_1 == null ? "" : "\n, Amount_1 = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			DoReturn += Amount_2 == null ? "" : "\n, Amount_2 = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			DoReturn += ValueDate_1 == null ? "" : "\n, ValueDate_1 = " + Utils.valNull(Utils.ToDateString(ValueDate_1));
			DoReturn += ValueDate_2 == null ? "" : "\n, ValueDate_2 = " + Utils.valNull(Utils.ToDateString(ValueDate_2));
			DoReturn += BankRef_1 == null ? "" : "\n, BankRef_1 = " + Utils.valNull(BankRef_1, false);
			DoReturn += SenderFK_1 == null ? "" : "\n, SenderFK_1 = " + Utils.valNull(SenderFK_1.ToString(), true);
			DoReturn += SenderFK_2 == null ? "" : "\n, SenderFK_2 = " + Utils.valNull(SenderFK_2.ToString(), true);
			DoReturn += SenderAccountFK_1 == null ? "" : "\n, SenderAccountFK_1 = " + Utils.valNull(SenderAccountFK_1.ToString(), true);
			DoReturn += SenderAccountFK_2 == null ? "" : "\n, SenderAccountFK_2 = " + Utils.valNull(SenderAccountFK_2.ToString(), true);
			DoReturn += Quantity_1 == null ? "" : "\n, Quantity_1 = " + Utils.valNull(Quantity_1.ToString(), true);
			DoReturn += Quantity_2 == null ? "" : "\n, Quantity_2 = " + Utils.valNull(Quantity_2.ToString(), true);
			DoReturn += UnitsOfMeasureFK_1 == null ? "" : "\n, UnitsOfMeasureFK_1 = " + Utils.valNull(UnitsOfMeasureFK_1.ToString(), true);
			DoReturn += UnitsOfMeasureFK_2 == null ? "" : "\n, UnitsOfMeasureFK_2 = " + Utils.valNull(UnitsOfMeasureFK_2.ToString(), true);
			DoReturn += Notes_1 == null ? "" : "\n, Notes_1 = " + Utils.valNull(Notes_1, false);
			DoReturn += BankNotes_1 == null ? "" : "\n, BankNotes_1 = " + Utils.valNull(BankNotes_1, false);
			DoReturn += BankName_1 == null ? "" : "\n, BankName_1 = " + Utils.valNull(BankName_1, false);
			DoReturn += BranchName_1 == null ? "" : "\n, BranchName_1 = " + Utils.valNull(BranchName_1, false);
			DoReturn += TerminalId_1 == null ? "" : "\n, TerminalId_1 = " + Utils.valNull(TerminalId_1, false);
			DoReturn += RevenueFK_1 == null ? "" : "\n, RevenueFK_1 = " + Utils.valNull(RevenueFK_1.ToString(), true);
			DoReturn += RevenueFK_2 == null ? "" : "\n, RevenueFK_2 = " + Utils.valNull(RevenueFK_2.ToString(), true);
			DoReturn += AgencyCode_1 == null ? "" : "\n, AgencyCode_1 = " + Utils.valNull(AgencyCode_1, false);
			DoReturn += RevenueCode_1 == null ? "" : "\n, RevenueCode_1 = " + Utils.valNull(RevenueCode_1, false);
			DoReturn += SendingChannelFK_1 == null ? "" : "\n, SendingChannelFK_1 = " + Utils.valNull(SendingChannelFK_1.ToString(), true);
			DoReturn += SendingChannelFK_2 == null ? "" : "\n, SendingChannelFK_2 = " + Utils.valNull(SendingChannelFK_2.ToString(), true);
			DoReturn += ChannelId_1 == null ? "" : "\n, ChannelId_1 = " + Utils.valNull(ChannelId_1, false);
			DoReturn += SenderTaxId_1 == null ? "" : "\n, SenderTaxId_1 = " + Utils.valNull(SenderTaxId_1, false);
			DoReturn += SenderVatId_1 == null ? "" : "\n, SenderVatId_1 = " + Utils.valNull(SenderVatId_1, false);
			DoReturn += SenderPayerID_1 == null ? "" : "\n, SenderPayerID_1 = " + Utils.valNull(SenderPayerID_1, false);
			DoReturn += SenderMobile_1 == null ? "" : "\n, SenderMobile_1 = " + Utils.valNull(SenderMobile_1, false);
			DoReturn += WebGuid_1 == null ? "" : "\n, WebGuid_1 = " + Utils.valNull(WebGuid_1, false);
			DoReturn += BillHeaderFK_1 == null ? "" : "\n, BillHeaderFK_1 = " + Utils.valNull(BillHeaderFK_1.ToString(), true);
			DoReturn += BillHeaderFK_2 == null ? "" : "\n, BillHeaderFK_2 = " + Utils.valNull(BillHeaderFK_2.ToString(), true);
			DoReturn += BillDetailsFK_1 == null ? "" : "\n, BillDetailsFK_1 = " + Utils.valNull(BillDetailsFK_1.ToString(), true);
			DoReturn += BillDetailsFK_2 == null ? "" : "\n, BillDetailsFK_2 = " + Utils.valNull(BillDetailsFK_2.ToString(), true);
			DoReturn += CurrencyFK_1 == null ? "" : "\n, CurrencyFK_1 = " + Utils.valNull(CurrencyFK_1.ToString(), true);
			DoReturn += CurrencyFK_2 == null ? "" : "\n, CurrencyFK_2 = " + Utils.valNull(CurrencyFK_2.ToString(), true);
			DoReturn += CurrencyName_1 == null ? "" : "\n, CurrencyName_1 = " + Utils.valNull(CurrencyName_1, false);
			DoReturn += ReceiptRef_1 == null ? "" : "\n, ReceiptRef_1 = " + Utils.valNull(ReceiptRef_1, false);
			DoReturn += PostedBy_1 == null ? "" : "\n, PostedBy_1 = " + Utils.valNull(PostedBy_1.ToString(), true);
			DoReturn += PostedBy_2 == null ? "" : "\n, PostedBy_2 = " + Utils.valNull(PostedBy_2.ToString(), true);
			DoReturn += PostDate_1 == null ? "" : "\n, PostDate_1 = " + Utils.valNull(Utils.ToDateString(PostDate_1));
			DoReturn += PostDate_2 == null ? "" : "\n, PostDate_2 = " + Utils.valNull(Utils.ToDateString(PostDate_2));
			DoReturn += BankAccountBalanceFK_1 == null ? "" : "\n, BankAccountBalanceFK_1 = " + Utils.valNull(BankAccountBalanceFK_1.ToString(), true);
			DoReturn += BankAccountBalanceFK_2 == null ? "" : "\n, BankAccountBalanceFK_2 = " + Utils.valNull(BankAccountBalanceFK_2.ToString(), true);
			DoReturn += IsReversal_1 == null ? "" : "\n, IsReversal_1 = " + Utils.valNull(IsReversal_1.ToString(), true);
			DoReturn += ReversalFK_1 == null ? "" : "\n, ReversalFK_1 = " + Utils.valNull(ReversalFK_1.ToString(), true);
			DoReturn += ReversalFK_2 == null ? "" : "\n, ReversalFK_2 = " + Utils.valNull(ReversalFK_2.ToString(), true);
			DoReturn += ReversedFK_1 == null ? "" : "\n, ReversedFK_1 = " + Utils.valNull(ReversedFK_1.ToString(), true);
			DoReturn += ReversedFK_2 == null ? "" : "\n, ReversedFK_2 = " + Utils.valNull(ReversedFK_2.ToString(), true);
			DoReturn += PostingChartFK_1 == null ? "" : "\n, PostingChartFK_1 = " + Utils.valNull(PostingChartFK_1.ToString(), true);
			DoReturn += PostingChartFK_2 == null ? "" : "\n, PostingChartFK_2 = " + Utils.valNull(PostingChartFK_2.ToString(), true);
			DoReturn += EbsTransID_1 == null ? "" : "\n, EbsTransID_1 = " + Utils.valNull(EbsTransID_1.ToString(), true);
			DoReturn += EbsTransID_2 == null ? "" : "\n, EbsTransID_2 = " + Utils.valNull(EbsTransID_2.ToString(), true);
			DoReturn += EbsAssessID_1 == null ? "" : "\n, EbsAssessID_1 = " + Utils.valNull(EbsAssessID_1.ToString(), true);
			DoReturn += EbsAssessID_2 == null ? "" : "\n, EbsAssessID_2 = " + Utils.valNull(EbsAssessID_2.ToString(), true);
			DoReturn += EbsPrepayID_1 == null ? "" : "\n, EbsPrepayID_1 = " + Utils.valNull(EbsPrepayID_1.ToString(), true);
			DoReturn += EbsPrepayID_2 == null ? "" : "\n, EbsPrepayID_2 = " + Utils.valNull(EbsPrepayID_2.ToString(), true);
			DoReturn += PaymentRef_1 == null ? "" : "\n, PaymentRef_1 = " + Utils.valNull(PaymentRef_1, false);
			return DoReturn;
		}
		#endregion
	}
}
