using System.Linq;
using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace ErpWeb.Services.Models
{
	[SuppressMessage("Microsoft.Naming", "CA1709", Justification = "Table names are written with lowercase first letter.")]
	[Table("tbSubscriptionPricing", Schema = "dbo")]
	public partial class SubscriptionPricing
	{
		private SubscriptionService _SubscriptionServiceSubscriptionServiceFK;
		private Currency _CurrencyCurrencyFK;
		private PostingChart _PostingChartPostingChartFK;

		public SubscriptionPricing()
		{
		}

		public string _ModelName
		{
			get
			{
				return "SubscriptionPricing";
			}
		}
		public string _TableName
		{
			get
			{
				return "tbSubscriptionPricing";
			}
		}

		public string _SelectSQL
		{
			get
			{
				return "SELECT * FROM dbo.tbSubscriptionPricing";
			}
		}

		/// <summary>
		/// Krijon string si kolona=vlera&amp;kolona=vlera. nuk perfshin parametrat null. kjo asnjëherë nuk mban me qenë private, varet nga funksioni toString() që e thëërret edhe vet
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace("=&", "=n&").Replace("=,", "=n&").Replace("&", "");
		}

		/// <summary>
		/// Krijon string si kolona=vlera&amp;kolona=vlera. nuk perfshin parametrat null. kjo asnjëherë nuk mban me qenë private, varet nga funksioni toString() që e thëërret edhe vet
		/// </summary>
		/// <param name="withParents">false - nuk printon gjithe te dhenat e Objektit ne FK, true - printon te gjitha te dhenat e objektit ne FK</param>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("=&", "=n&").Replace("=,", "=n&").Replace("i=n&", "i=true&").Replace("on=n&", "on=true&").Replace("nal=n&", "nal=true");
		}

		/// <summary>
		/// Krijon string si kolona=vlera&amp;kolona=vlera. nuk perfshin parametrat null. kjo asnjëherë nuk mban me qenë private, varet nga funksioni toString() që e thëërret edhe vet
		/// </summary>
		/// <param name="withParents">false - nuk printon gjithe te dhenat e Objektit ne FK, true - printon te gjitha te dhenat e objektit ne FK</param>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "" +
				(EntryID <= 0 ? "" : "entryID=" + EntryID.ToString() + "&") +
				(SubscriptionServiceFK < 1 ? "" : withParents
					? "subscriptionService=" + SubscriptionServiceSubscriptionServiceFK.ToStringUrlParameters(withParents) + "," // eshte me , dhe jo me & mbasi edhe ne toStringUrlParameters funksioni mbyllet me nje & prandaj ka bere problem
					: "subscriptionServiceFK=" + SubscriptionServiceFK.ToString() + "&") +
				(Amount == 0 ? "" : ("amount=" + Amount.ToString() + "&")) +
				(!CurrencyFK.HasValue ? "" : withParents
					? "currency=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "," // eshte me , dhe jo me & mbasi edhe ne toStringUrlParameters funksioni mbyllet me nje & prandaj ka bere problem
					: "currencyFK=" + CurrencyFK.ToString() + "&") +
				"isHourly=" + IsHourly.ToString() +
				"&isDaily=" + IsDaily.ToString() +
				"&isMonthly=" + IsMonthly.ToString() +
				"&isQuarterly=" + IsQuarterly.ToString() +
				"&isAnnual=" + IsAnnual.ToString() +
				"&isArrears=" + IsArrears.ToString() + "&" +
				(!CreatedBy.HasValue ? "" : ("createdBy=" + CreatedBy.ToString() + "&")) +
				(!CreatedOn.HasValue ? "" : ("createdOn=" + CreatedOn.ToString() + "&")) +
				(!UpdatedBy.HasValue ? "" : ("updatedBy=" + UpdatedBy.ToString() + "&")) +
				(!UpdatedOn.HasValue ? "" : ("updatedOn=" + UpdatedOn.ToString() + "&")) +
				"isDeleted=" + IsDeleted.ToString() + "&" +
				"sysRowVersion=" + SysRowVersion.ToString() + "&" +
				(string.IsNullOrEmpty(SysRef) ? "" : ("sysRef=" + SysRef + "&")) +
				(!PostingChartFK.HasValue ? "" : withParents
					? "postingChart=" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "," // eshte me , dhe jo me & mbasi edhe ne toStringUrlParameters funksioni mbyllet me nje & prandaj ka bere problem
					: "postingChartFK=" + PostingChartFK.ToString() + "&") +

			"";
		}

		/// <summary>
		/// Krijon string si ?kolona=vlera&amp;kolona=vlera. nuk perfshin parametrat null. pa ? në fillim. dhe pa vlerat që i referohen FK
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace(",", "").Replace("&", "");
		}

		[InverseProperty("SubscriptionPricingSubscriptionServiceFKs")]
		[ForeignKey("SubscriptionServiceFK")]
		public virtual SubscriptionService SubscriptionServiceSubscriptionServiceFK
		{
			get
			{
				return SubscriptionServiceFK < 1 ? null : _SubscriptionServiceSubscriptionServiceFK != null ? _SubscriptionServiceSubscriptionServiceFK : _SubscriptionServiceSubscriptionServiceFK = DTO.SubscriptionService_X("SELECT * FROM tbSubscriptionService WHERE EntryID=" + SubscriptionServiceFK.ToString()).FirstOrDefault();
			}
		}


		[InverseProperty("SubscriptionPricingCurrencyFKs")]
		[ForeignKey("CurrencyFK")]
		public virtual Currency CurrencyCurrencyFK
		{
			get
			{
				return !CurrencyFK.HasValue ? null : _CurrencyCurrencyFK != null ? _CurrencyCurrencyFK : _CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).FirstOrDefault();
			}
		}


		[ForeignKey("PostingChartFK")]
		[InverseProperty("SubscriptionPricingPostingChartFKs")]
		public virtual PostingChart PostingChartPostingChartFK
		{
			get
			{
				return !PostingChartFK.HasValue ? null : _PostingChartPostingChartFK != null ? _PostingChartPostingChartFK : _PostingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID=" + PostingChartFK.ToString()).FirstOrDefault();
			}
		}

		private static string _SysDataSP = "people.tbSubscriptionPricingAll_SP";

		public static string SysDataSP { private get { return SubscriptionPricing._SysDataSP; } set { SubscriptionPricing._SysDataSP = value; } }

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + MyCode.Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + MyCode.Utils.valNull(search) + ", @pageNo=-1, @entryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + MyCode.Utils.valNull(search) + ", @pageNo=-2, @entryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + MyCode.Utils.valNull(search) + ", @pageNo=-3, @entryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + MyCode.Utils.valNull(search) + ", @pageNo=-4, @entryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public decimal Amount { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? CurrencyFK { get; set; }
		public int EntryID { get; set; }
		public bool IsAnnual { get; set; }
		public bool IsArrears { get; set; }
		public bool IsDaily { get; set; }
		public bool IsDeleted { get; set; }
		public bool IsHourly { get; set; }
		public bool IsMonthly { get; set; }
		public bool IsQuarterly { get; set; }
		public int? PostingChartFK { get; set; }
		public int SubscriptionServiceFK { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}

	public partial class SubscriptionPricing_Search
	{
		public SubscriptionPricing_Search()
		{
		}

		#if REPEAT // built in SubscriptionPricing_Search.cs
		private string _SysDataSP = "people.tbSubscriptionPricingAll_SP";
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif

		#if REPEAT // built in SubscriptionPricing_Search.cs
		public string Search()
		{
			return "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				(!EntryID_1.HasValue ? "" : ", @entryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
				(!EntryID_2.HasValue ? "" : ", @entryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
				(!SubscriptionServiceFK_1.HasValue ? "" : ", @subscriptionServiceFK_1=" + MyCode.Utils.valNull(SubscriptionServiceFK_1.ToString(), true)) +
				(!SubscriptionServiceFK_2.HasValue ? "" : ", @subscriptionServiceFK_2=" + MyCode.Utils.valNull(SubscriptionServiceFK_2.ToString(), true)) +
				(!Amount_1.HasValue ? "" : ", @amount_1=" + MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(!Amount_2.HasValue ? "" : ", @amount_2=" + MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(!CurrencyFK_1.HasValue ? "" : ", @currencyFK_1=" + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)) +
				(!CurrencyFK_2.HasValue ? "" : ", @currencyFK_2=" + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)) +
				(!IsHourly_1.HasValue ? "" : ", @isHourly_1=" + MyCode.Utils.valNull(IsHourly_1.ToString(), true)) +
				(!IsDaily_1.HasValue ? "" : ", @isDaily_1=" + MyCode.Utils.valNull(IsDaily_1.ToString(), true)) +
				(!IsMonthly_1.HasValue ? "" : ", @isMonthly_1=" + MyCode.Utils.valNull(IsMonthly_1.ToString(), true)) +
				(!IsQuarterly_1.HasValue ? "" : ", @isQuarterly_1=" + MyCode.Utils.valNull(IsQuarterly_1.ToString(), true)) +
				(!IsAnnual_1.HasValue ? "" : ", @isAnnual_1=" + MyCode.Utils.valNull(IsAnnual_1.ToString(), true)) +
				(!IsArrears_1.HasValue ? "" : ", @isArrears_1=" + MyCode.Utils.valNull(IsArrears_1.ToString(), true)) +
				(!PostingChartFK_1.HasValue ? "" : ", @postingChartFK_1=" + MyCode.Utils.valNull(PostingChartFK_1.ToString(), true)) +
				(!PostingChartFK_2.HasValue ? "" : ", @postingChartFK_2=" + MyCode.Utils.valNull(PostingChartFK_2.ToString(), true)) +
				"";
		}
		#endif

	}
}
