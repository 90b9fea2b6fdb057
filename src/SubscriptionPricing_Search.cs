using System.Globalization;
using System.Web;
using System.Net.Http;
using System.Net.Http.Headers;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SubscriptionPricing_Search
	{
		/// <summary>
		/// MVC model binding creates this form through the parameterless constructor before it
		/// fills the posted fields.
		/// </summary>
		#if REPEAT // built in tbSubscriptionPricing.cs
		public SubscriptionPricing_Search()
		{ }
		#endif
		
		    /// <summary>
		    /// The pattern is checked against the value's string form, so a negative number such as
		    /// -5 fails it and only zero or positive whole numbers pass.
		    /// </summary>
		    [Display(Name = "EntryID")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			public  int? EntryID_1 { get; set; }

		    [Display(Name = "SubscriptionServiceFK")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			public  int? SubscriptionServiceFK_1 { get; set; }

		    [Display(Name = "Amount")]
			[DataType(DataType.Currency)]
			[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
			public  decimal? Amount_1 { get; set; }

		    [Display(Name = "CurrencyFK")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			public  int? CurrencyFK_1 { get; set; }

		    [Display(Name = "IsHourly")]
			public  bool? IsHourly_1 { get; set; }

		    [Display(Name = "IsDaily")]
			public  bool? IsDaily_1 { get; set; }

		    [Display(Name = "IsMonthly")]
			public  bool? IsMonthly_1 { get; set; }

		    [Display(Name = "IsQuarterly")]
			public  bool? IsQuarterly_1 { get; set; }

		    [Display(Name = "IsAnnual")]
			public  bool? IsAnnual_1 { get; set; }

		    [Display(Name = "IsArrears")]
			public  bool? IsArrears_1 { get; set; }

		    [Display(Name = "PostingChartFK")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			public  int? PostingChartFK_1 { get; set; }

		    /// <summary>
		    /// The end bound is checked against its start bound, so an end value must not be below
		    /// its start value. Each numeric range pair repeats this rule.
		    /// </summary>
		    [Display(Name = "EntryID")]
			[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			public  int? EntryID_2 { get; set; }

		    [Display(Name = "SubscriptionServiceFK")]
			[GenericCompare(CompareToPropertyName = "SubscriptionServiceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			public  int? SubscriptionServiceFK_2 { get; set; }

		    [Display(Name = "Amount")]
			[DataType(DataType.Currency)]
			[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
			[GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
			public  decimal? Amount_2 { get; set; }

		    [Display(Name = "CurrencyFK")]
			[GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			public  int? CurrencyFK_2 { get; set; }

		    [Display(Name = "IsHourly")]
			public  bool? IsHourly_2 { get; set; }

		    [Display(Name = "IsDaily")]
			public  bool? IsDaily_2 { get; set; }

		    [Display(Name = "IsMonthly")]
			public  bool? IsMonthly_2 { get; set; }

		    [Display(Name = "IsQuarterly")]
			public  bool? IsQuarterly_2 { get; set; }

		    [Display(Name = "IsAnnual")]
			public  bool? IsAnnual_2 { get; set; }

		    [Display(Name = "IsArrears")]
			public  bool? IsArrears_2 { get; set; }

		    [Display(Name = "PostingChartFK")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			[GenericCompare(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
			public  int? PostingChartFK_2 { get; set; }
		/// <summary>
		/// The getter is private, so callers can point the search at another procedure but cannot
		/// read the name back. It defaults to the value set on _SysDataSP.
		/// </summary>
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set
			{
				_SysDataSP = value;
				
			}
		}
		private string _SysDataSP = "Pro_SubscriptionPricing_QRY";

		public string Search()
		{
			// A filter with no value adds no argument at all, so the procedure's own default
			// applies to it. Only the _1 flag fields are passed. A bool renders as "True" or
			// "False".
			return "EXEC " + QuoteProcedureName(SysDataSP) + " @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ",@CreatorFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + 
			(!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))+
			(!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))+
			(!SubscriptionServiceFK_1.HasValue ? "" : ",@SubscriptionServiceFK_1=" + Utils.valNull(SubscriptionServiceFK_1.ToString(), true))+
			(!SubscriptionServiceFK_2.HasValue ? "" : ",@SubscriptionServiceFK_2=" + Utils.valNull(SubscriptionServiceFK_2.ToString(), true))+
			(!Amount_1.HasValue ? "" : ",@Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))+
			(!Amount_2.HasValue ? "" : ",@Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))+
			(!CurrencyFK_1.HasValue ? "" : ",@CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true))+
			(!CurrencyFK_2.HasValue ? "" : ",@CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true))+
			(!IsHourly_1.HasValue ? "" : ",@IsHourly_1=" + Utils.valNull(IsHourly_1.ToString(), true))+
			(!IsDaily_1.HasValue ? "" : ",@IsDaily_1=" + Utils.valNull(IsDaily_1.ToString(), true))+
			(!IsMonthly_1.HasValue ? "" : ",@IsMonthly_1=" + Utils.valNull(IsMonthly_1.ToString(), true))+
			(!IsQuarterly_1.HasValue ? "" : ",@IsQuarterly_1=" + Utils.valNull(IsQuarterly_1.ToString(), true))+
			(!IsAnnual_1.HasValue ? "" : ",@IsAnnual_1=" + Utils.valNull(IsAnnual_1.ToString(), true))+
			(!IsArrears_1.HasValue ? "" : ",@IsArrears_1=" + Utils.valNull(IsArrears_1.ToString(), true))+
			(!PostingChartFK_1.HasValue ? "" : ",@PostingChartFK_1=" + Utils.valNull(PostingChartFK_1.ToString(), true))+
			(!PostingChartFK_2.HasValue ? "" : ",@PostingChartFK_2=" + Utils.valNull(PostingChartFK_2.ToString(), true))+
			"";
		}

		/// <summary>
		/// Each dot-separated part is bracket-quoted after stripping any brackets it already has,
		/// and a "]" inside a part is doubled. For example, "dbo.Pro_X" and "[dbo].[Pro_X]" both
		/// become "[dbo].[Pro_X]". A null name throws on Split.
		/// </summary>
		private static string QuoteProcedureName(string name)
		{
			string[] parts = name.Split('.');
			for (int i = 0; i < parts.Length; i++)
			{
				parts[i] = "[" + parts[i].Trim('[', ']').Replace("]", "]]") + "]";
			}
			return string.Join(".", parts);
		}
	}
}
