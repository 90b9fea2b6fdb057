using System.Globalization;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

using ErpWeb.Services.MyCode;
using System.Net.Http;
using System.Net.NetworkInformation;

namespace ErpWeb.Services.Models
{
	public partial class TripTicket_Search
	{
		private string _sysDataSP = "";
		public TripTicket_Search() {}
		#if REPEAT // built in TripTicket_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? TripFK_1 { get; set; }
		public int? TripFK_2 { get; set; }
		public int? FareTypeFK_1 { get; set; }
		public int? FareTypeFK_2 { get; set; }
		public int? TicketTypeFK_1 { get; set; }
		public int? TicketTypeFK_2 { get; set; }
		public int? TicketTenorFK_1 { get; set; }
		public int? TicketTenorFK_2 { get; set; }
		public decimal? AmountPaid_1 { get; set; }
		public decimal? AmountPaid_2 { get; set; }
		public decimal? TransactionFee_1 { get; set; }
		public decimal? TransactionFee_2 { get; set; }
		public string TicketID_1 { get; set; }
		public string TicketID_2 { get; set; }
		public int? ChatLoginFK_1 { get; set; }
		public int? ChatLoginFK_2 { get; set; }
		#endif
		public string _Class => "Debtors.Services/Models/TripTicket_Search["+"EntryID="+(EntryID_1 == null ? "null" : EntryID_1.ToString()) +"&TripFK="+(TripFK_1 == null ? "null" : TripFK_1.ToString()) +"&FareTypeFK="+(FareTypeFK_1 == null ? "null" : FareTypeFK_1.ToString()) +"&TicketTypeFK="+(TicketTypeFK_1 == null ? "null" : TicketTypeFK_1.ToString()) +"&TicketTenorFK="+(TicketTenorFK_1 == null ? "null" : TicketTenorFK_1.ToString()) +"&AmountPaid="+(AmountPaid_1 == null ? "null" : AmountPaid_1.ToString()) +"&TransactionFee="+(TransactionFee_1 == null ? "null" : TransactionFee_1.ToString()) +"&TicketID="+(TicketID_1 == null ? "null" : TicketID_1) +"&ChatLoginFK="+(ChatLoginFK_1 == null ? "null" : ChatLoginFK_1.ToString()) +"]";

		public string Search()
		{
		return $"EXEC {SysDataSP} " +
			$"@pUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "1")}," +
			$"@pSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}" +
			(EntryID_1 == null ? "" : $",@pEntryID_1={Utils.valNull(EntryID_1.ToString(), true)}") +
			(EntryID_2 == null ? "" : $",@pEntryID_2={Utils.valNull(EntryID_2.ToString(), true)}") +
			(TripFK_1 == null ? "" : $",@pTripFK_1={Utils.valNull(TripFK_1.ToString(), true)}") +
			(TripFK_2 == null ? "" : $",@pTripFK_2={Utils.valNull(TripFK_2.ToString(), true)}") +
			(FareTypeFK_1 == null ? "" : $",@pFareTypeFK_1={Utils.valNull(FareTypeFK_1.ToString(), true)}") +
			(FareTypeFK_2 == null ? "" : $",@pFareTypeFK_2={Utils.valNull(FareTypeFK_2.ToString(), true)}") +
			(TicketTypeFK_1 == null ? "" : $",@pTicketTypeFK_1={Utils.valNull(TicketTypeFK_1.ToString(), true)}") +
			(TicketTypeFK_2 == null ? "" : $",@pTicketTypeFK_2={Utils.valNull(TicketTypeFK_2.ToString(), true)}") +
			(TicketTenorFK_1 == null ? "" : $",@pTicketTenorFK_1={Utils.valNull(TicketTenorFK_1.ToString(), true)}") +
			(TicketTenorFK_2 == null ? "" : $",@pTicketTenorFK_2={Utils.valNull(TicketTenorFK_2.ToString(), true)}") +
			(AmountPaid_1 == null ? "" : $",@pAmountPaid_1={Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}") +
			(AmountPaid_2 == null ? "" : $",@pAmountPaid_2={Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}") +
			(TransactionFee_1 == null ? "" : $",@pTransactionFee_1={Utils.valNull(TransactionFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}") +
			(TransactionFee_2 == null ? "" : $",@pTransactionFee_2={Utils.valNull(TransactionFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}") +
			(TicketID_1 == null ? "" : $",@pTicketID_1={Utils.valNull(TicketID_1, false)}") +
			(ChatLoginFK_1 == null ? "" : $",@pChatLoginFK_1={Utils.valNull(ChatLoginFK_1.ToString(), true)}") +
			(ChatLoginFK_2 == null ? "" : $",@pChatLoginFK_2={Utils.valNull(ChatLoginFK_2.ToString(), true)}");
		}
	}
}
