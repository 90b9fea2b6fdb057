using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Model for BankTransactionBeneficiaries.
	/// </summary>
	[Table("tbBankTransactionBeneficiaries", Schema = "dbo")]
	public partial class BankTransactionBeneficiaries
	{
		/// <summary>
		/// Parameterless Constructor.
		/// </summary>
		public BankTransactionBeneficiaries()
		{

		}

		/// <summary>
		/// Model Name for Serialization Purposes.
		/// </summary>
		public string _ModelName { get { return "BankTransactionBeneficiaries"; } }

		/// <summary>
		/// Database table name where this model should save/load data.
		/// </summary>
		public string _TableName { get { return "tbBankTransactionBeneficiaries"; } }

		/// <summary>
		/// Gets or sets the SYS DATA SQL attribute.
		/// </summary>
		public static string SysDataSP { get; set; } = "vw_BankTransactionBeneficiaries";

		/// <summary>
		/// SQL to fetch from database.
		/// </summary>
		public string _SelectSQL { get { return "select * from vw_BankTransactionBeneficiaries"; } }

		/// <summary>
		/// Converts the current object to a query string.
		/// <para>Example: ?name=Joe&age=30.</para>
		/// </summary>
		/// <returns>Current Object in Query String Format.</returns>
		public override string ToString()
		{
			// Separators are swapped for commas and "%20" is dropped outright, so spaces in text
			// values vanish; ToStringJson turns "%20" back into a space instead.
			return ToStringUrlParameters().Replace("?", "").Replace("&", ",")
				.Replace("%20", "");
		}

		/// <summary>
		/// Converts the object to a JavaScript.
		/// Easily readable JSON String.
		/// </summary>
		/// <returns>Current Object in JavaScript Format.</returns>
		public string ToStringJson(bool withParents = true)
		{
			// Parents are nested by default here, unlike ToStringUrlParameters. ": undefined" is
			// rewritten to " null", but the parameter string writes "=undefined", so that
			// replacement only acts on text that already holds ": undefined".
			return ToStringUrlParameters(withParents)
				.Replace("?", "").Replace("&", ",").Replace(": undefined", " null")
				.Replace(": ", ":").Replace("%20", " ");
		}

		/// <summary>
		/// Converts the object to a web query string.
		/// <para>Example: ?name=Joe&age=30.</para>
		/// </summary>
		/// <returns>Current Object in Query String Format.</returns>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Key fields test below 1 and nullable keys test null: a zero Beneficiary or
			// BankTransactionFK leaves its pair out, while a zero Amount is written as undefined.
			// With withParents true, each loaded parent is nested by its own
			// ToStringUrlParameters, which can trigger a database load per parent. Values are not
			// URL-encoded, so "&" or "?" inside Notes or codes would be taken as separators by the
			// callers' Replace calls.
			return $"?EntryID={(EntryID < 1 ? "undefined" : EntryID.ToString() + "")}{(Beneficiary < 1 ? "" : withParents == false ? $"&Beneficiary={Beneficiary}" : $"&CustomerBeneficiary={CustomerBeneficiary.ToStringUrlParameters(withParents)}")}{(Amount == 0 ? "&Amount=undefined" : "&Amount=" + Amount.ToString() + "")}{(RevenueFK == null ? "" : withParents ? $"&RevenueRevenueFK={RevenueRevenueFK.ToStringUrlParameters(withParents)}" : $"&RevenueFK={RevenueFK}")}{(string.IsNullOrEmpty(AgencyCode) ? "&AgencyCode=undefined" : $"&AgencyCode={AgencyCode}")}{(string.IsNullOrEmpty(RevenueCode) ? "&RevenueCode=undefined" : $"&RevenueCode={RevenueCode}")}{(PostingChartFK == null ? "" : withParents ? $"&PostingChartPostingChartFK={PostingChartPostingChartFK.ToStringUrlParameters(withParents)}" : $"&PostingChartFK={PostingChartFK}")}{(string.IsNullOrEmpty(Notes) ? "&Notes=undefined" : $"&Notes={Notes}")}{(BankTransactionFK < 1 ? "" : withParents ? $"&BankTransactionBankTransactionFK={BankTransactionBankTransactionFK.ToStringUrlParameters(withParents)}" : $"&BankTransactionFK={BankTransactionFK}")}{(CreatedBy == null ? "&CreatedBy=undefined" : $"&CreatedBy={CreatedBy}")}{(CreatedOn == null ? "&CreatedOn=undefined" : $"&CreatedOn={CreatedOn}")}{(UpdatedBy == null ? "&UpdatedBy=undefined" : $"&UpdatedBy={UpdatedBy}")}{(UpdatedOn == null ? "&UpdatedOn=undefined" : $"&UpdatedOn={UpdatedOn}")}&IsDeleted={IsDeleted}&SysRowVersion={SysRowVersion}{(string.IsNullOrEmpty(SysRef) ? "&SysRef=undefined" : $"&SysRef={SysRef}")}&";
		}

		/// <summary>
		/// Converts The Object to be Usable as a URL.
		/// <para>Example: name=Joe&age=30.</para>
		/// </summary>
		/// <returns>Current Object in URL Format.</returns>
		public string ToStringUrl()
		{
			// All "&" are removed with no separator put in their place, so the pairs run together;
			// for example "EntryID=5&Amount=10&" becomes "EntryID=5Amount=10".
			return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("%20", "");
		}

		/// <summary>
		/// Private variables.
		/// </summary>
		private Customer _CustomerBeneficiary;
		/// <summary>
		/// Private variables.
		/// </summary>
		private Revenue _RevenueRevenueFK;
		/// <summary>
		/// Private variables.
		/// </summary>
		private PostingChart _PostingChartPostingChartFK;
		/// <summary>
		/// Private variables.
		/// </summary>
		private BankTransaction _BankTransactionBankTransactionFK;

		/// <summary>
		/// Parent loaded from Beneficiary FK.
		/// <para>ForeignKey: Beneficiary.</para>
		/// </summary>
		[InverseProperty("BankTransactionBeneficiariesBeneficiarys")]
		[ForeignKey("Beneficiary")]
		public virtual Customer CustomerBeneficiary
		{
			get
			{
				// A key below 1 counts as no parent. The first read loads the customer and caches
				// it in the field, so later changes to Beneficiary do not reload it. If no
				// customer matches, indexing [0] throws.
				return Beneficiary < 1 ? null :
					_CustomerBeneficiary ?? (_CustomerBeneficiary = DTO
					.Customer_X($"CustomerId={Beneficiary}").FirstOrDefault());
			}
		}

		/// <summary>
		/// Parent loaded from RevenueFK FK.
		/// <para>ForeignKey: RevenueFK.</para>
		/// </summary>
		[InverseProperty("BankTransactionBeneficiariesRevenueFKs")]
		[ForeignKey("RevenueFK")]
		public virtual Revenue RevenueRevenueFK
		{
			get
			{
				// Cached after the first load in the same way; a RevenueFK with no matching
				// revenue makes [0] throw.
				return RevenueFK == null ? null :
					_RevenueRevenueFK ?? (_RevenueRevenueFK = DTO
					.Revenue_X($"EntryID={RevenueFK}").FirstOrDefault());
			}
		}

		/// <summary>
		/// Parent loaded from PostingChartFK FK.
		/// <para>ForeignKey: PostingChartFK.</para>
		/// </summary>
		[ForeignKey("PostingChartFK")]
		[InverseProperty("BankTransactionBeneficiariesPostingChartFKs")]
		public virtual PostingChart PostingChartPostingChartFK
		{
			get
			{
				// Cached after the first load; the lookup is by PostingChartId, and an unmatched
				// key makes [0] throw.
				return PostingChartFK == null ? null :
					_PostingChartPostingChartFK ?? (_PostingChartPostingChartFK = DTO
					.PostingChart_X($"PostingChartId={PostingChartFK}").FirstOrDefault());
			}
		}

		/// <summary>
		/// Parent loaded from BankTransactionFK FK.
		/// <para>ForeignKey: BankTransactionFK.</para>
		/// </summary>
		[ForeignKey("BankTransactionFK")]
		[InverseProperty("BankTransactionBeneficiariesBankTransactionFKs")]
		public virtual BankTransaction BankTransactionBankTransactionFK
		{
			get
			{
				// A key below 1 counts as no parent; cached after the first load, and an unmatched
				// id makes [0] throw.
				return BankTransactionFK < 1 ? null :
					_BankTransactionBankTransactionFK ?? (_BankTransactionBankTransactionFK = DTO
					.BankTransaction_X($"BankTransactionId={BankTransactionFK}").FirstOrDefault());
			}
		}

		/// <summary>
		/// Where the SQL comes from!
		/// </summary>
		public static string ALL(string search = "",
			int pageNo = 1, int pageSize = 25)
		{
			// Page number and size are written with the invariant culture so the digits never take
			// local formatting. The returned text stops after SysPageSize without a closing brace,
			// so the caller completes the request.
			return $"{{\"SYSModelName\":\"SYS_DATASP\",\"SYSModelParameters\":{{\"SysDataSP\":\"{SysDataSP}\"}},\"SysEntry\":\"{Utils.GetSessionValue(Sessions.UserEntryID, "")}\",\"SysSessionID\":\"{Utils.GetSessionValue(Sessions.SessionID, "")}\",\"SysSearch\":\"{Utils.valNull(search)}\",\"SysPageNo\":{pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)},\"SysPageSize\":{pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		/// <summary>
		/// Where the SQL comes from!
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			// SysFind holds the direction and the current id joined by "|"; for example id 42
			// gives "FIRST|42". The closing quote and brace are left for the caller.
			return $"{{\"SYSModelName\":\"SYS_DATASP\",\"SYSModelParameters\":{{\"SysDataSP\":\"{SysDataSP}\"}},\"SysEntry\":\"{Utils.GetSessionValue(Sessions.UserEntryID, "")}\",\"SysSessionID\":\"{Utils.GetSessionValue(Sessions.SessionID, "")}\",\"SysSearch\":\"{Utils.valNull(search)}\",\"SysFind\":\"FIRST|{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		/// <summary>
		/// Where the SQL comes from!
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			// Same shape as RowFirst with the LAST direction, e.g. "LAST|42".
			return $"{{\"SYSModelName\":\"SYS_DATASP\",\"SYSModelParameters\":{{\"SysDataSP\":\"{SysDataSP}\"}},\"SysEntry\":\"{Utils.GetSessionValue(Sessions.UserEntryID, "")}\",\"SysSessionID\":\"{Utils.GetSessionValue(Sessions.SessionID, "")}\",\"SysSearch\":\"{Utils.valNull(search)}\",\"SysFind\":\"LAST|{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		/// <summary>
		/// Where the SQL comes from!
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			// Same shape with PREVIOUS, so the id given is the record being moved from.
			return $"{{\"SYSModelName\":\"SYS_DATASP\",\"SYSModelParameters\":{{\"SysDataSP\":\"{SysDataSP}\"}},\"SysEntry\":\"{Utils.GetSessionValue(Sessions.UserEntryID, "")}\",\"SysSessionID\":\"{Utils.GetSessionValue(Sessions.SessionID, "")}\",\"SysSearch\":\"{Utils.valNull(search)}\",\"SysFind\":\"PREVIOUS|{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		/// <summary>
		/// Where the SQL comes from!
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			// Same shape with NEXT; the search text is sent along so the move can keep to the
			// filtered set.
			return $"{{\"SYSModelName\":\"SYS_DATASP\",\"SYSModelParameters\":{{\"SysDataSP\":\"{SysDataSP}\"}},\"SysEntry\":\"{Utils.GetSessionValue(Sessions.UserEntryID, "")}\",\"SysSessionID\":\"{Utils.GetSessionValue(Sessions.SessionID, "")}\",\"SysSearch\":\"{Utils.valNull(search)}\",\"SysFind\":\"NEXT|{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public string AgencyCode { get; set; }
		public decimal Amount { get; set; }
		public decimal AmountPaid { get; set; }
		public bool? BankTransactionCodeFK { get; set; }
		public int BankTransactionFK { get; set; }
		public int Beneficiary { get; set; }
		public int? CreatedBy { get; set; }
		public System.DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public decimal? ExchangeRate { get; set; }
		public bool IsDeleted { get; set; }
		public string Notes { get; set; }
		public int? PostingChartFK { get; set; }
		public bool? ReceiptPaymentIDFK { get; set; }
		public string RevenueCode { get; set; }
		public int? RevenueFK { get; set; }
		public int? StaffIDFK { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public System.DateTime? UpdatedOn { get; set; }
		public decimal? AmountPaidLC { get; set; }
		public int CurrencyIDPK { get; set; }
		public decimal? MarkupPercent { get; set; }
		public string ChargeToExpense { get; set; }
	}
}
