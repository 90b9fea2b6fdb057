using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Search Model for BankTransactionBeneficiaries.
	/// </summary>
	public partial class BankTransactionBeneficiaries_Search
	{
		/// <summary>
		/// Gets or sets the SysDataSP attribute.
		/// </summary>
		#if REPEAT // built in BankTransactionBeneficiaries_Search.Criteria.cs
		public string SysDataSP { private get; set; } = "vw_BankTransactionBeneficiaries";
		#endif

		/// <summary>
		/// Converts The Current Object to Usable Search Request.
		/// </summary>
		/// <returns>The Object Search Request.</returns>
		#if REPEAT // built in BankTransactionBeneficiaries_Search.Criteria.cs
		public string Search()
		{
			// Only non-null criteria are written, so a search with every field null sends only the
			// view and session values. AgencyCode, RevenueCode and Notes have just a _1 value and
			// are written as quoted text, while numeric fields have _1 and _2 range bounds. The
			// text ends with its closing brace; the SysSessionID value has no closing quote.
			return
				 $"{{\"SYSModelName\":\"SYS_DATASP\",\"SYSModelParameters\":{{\"SysDataSP\":\"{SysDataSP}\"}},\"SysEntry\":\"{Utils.GetSessionValue(Sessions.UserEntryID, "")}\",\"SysSessionID\":\"{Utils.GetSessionValue(Sessions.SessionID, "")}{(EntryID_1 == null ? "" : $",\"EntryID_1\":{Utils.valNull(EntryID_1.ToString(), true)}")}{(EntryID_2 == null ? "" : $",\"EntryID_2\":{Utils.valNull(EntryID_2.ToString(), true)}")}{(Beneficiary_1 == null ? "" : $",\"Beneficiary_1\":{Utils.valNull(Beneficiary_1.ToString(), true)}")}{(Beneficiary_2 == null ? "" : $",\"Beneficiary_2\":{Utils.valNull(Beneficiary_2.ToString(), true)}")}{(Amount_1 == null ? "" : $",\"Amount_1\":{Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}")}{(Amount_2 == null ? "" : $",\"Amount_2\":{Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}")}{(RevenueFK_1 == null ? "" : $",\"RevenueFK_1\":{Utils.valNull(RevenueFK_1.ToString(), true)}")}{(RevenueFK_2 == null ? "" : $",\"RevenueFK_2\":{Utils.valNull(RevenueFK_2.ToString(), true)}")}{(AgencyCode_1 == null ? "" : $",\"AgencyCode_1\":\"{Utils.valNull(AgencyCode_1, false)}")}{(RevenueCode_1 == null ? "" : $",\"RevenueCode_1\":\"{Utils.valNull(RevenueCode_1, false)}")}{(PostingChartFK_1 == null ? "" : $",\"PostingChartFK_1\":{Utils.valNull(PostingChartFK_1.ToString(), true)}")}{(PostingChartFK_2 == null ? "" : $",\"PostingChartFK_2\":{Utils.valNull(PostingChartFK_2.ToString(), true)}")}{(Notes_1 == null ? "" : $",\"Notes_1\":\"{Utils.valNull(Notes_1, false)}")}{(BankTransactionFK_1 == null ? "" : $",\"BankTransactionFK_1\":{Utils.valNull(BankTransactionFK_1.ToString(), true)}")}{(BankTransactionFK_2 == null ? "" : $",\"BankTransactionFK_2\":{Utils.valNull(BankTransactionFK_2.ToString(), true)}")}" + "}";
		}
		#endif
	}
}
