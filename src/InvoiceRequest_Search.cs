/*
 * Carries invoice-request search criteria from an MVC form and turns them into command text. Each
 * column has a start (_1) and end (_2) property. Numeric keys, dates and amounts get
 * end-not-below-start checks, keys must be digits only, and text fields carry only length limits.
 * SysDataSP is skipped by the model binder and can be set but not read from outside. Search joins
 * its leading pieces, SysDataSP and two session values, then adds a segment for each included
 * criterion that has a value, leaving null ones out.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class InvoiceRequest_Search
    {
        /// <summary>
        /// The getter is private and the setter public, so callers may replace this value before
        /// Search but cannot read it. The Bind attribute keeps request data from setting it.
        /// </summary>
        public string SysDataSP { private get; set; } = global::A.OTWB.B(454000);

		/// <summary>
		/// Digits only: the pattern sees the value as text, so 8 passes, -8 fails, and an empty
		/// field stays null and passes.
		/// </summary>
		[Display(Name = "EntryID")]  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		
		/// <summary>
		/// Nullable flag with no validation. When null, Search leaves it out; when set, it is sent
		/// as "True" or "False".
		/// </summary>
		[Display(Name = "IsForEmployee")]
		public bool? IsForEmployee_1 { get; set; }
		
		/// <summary>
		/// Longer than 50 characters fails validation.
		/// </summary>
		[MaxLength(50)]  [Display(Name = "RequestRef")]
		public string RequestRef_1 { get; set; }
		
        [Display(Name = "RequestDate")]  [DataType(DataType.Date)]   [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? RequestDate_1 { get; set; }
		
		/// <summary>
		/// Displays with two decimals, so 250 appears as 250.00 and 7.5 as 7.50.
		/// </summary>
		[DataType(DataType.Currency)]   [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "RequestedAmount")]
		public decimal? RequestedAmount_1 { get; set; }
		
		[Display(Name = "CurrencyFK")]  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CurrencyFK_1 { get; set; }
		
		[Display(Name = "AccountChartFK")]  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AccountChartFK_1 { get; set; }
		
		[Display(Name = "JobFK")]  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? JobFK_1 { get; set; }
		
		[Display(Name = "RequestedBy")]  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? RequestedBy_1 { get; set; }
		
		/// <summary>
		/// Purpose text is limited to 500 characters.
		/// </summary>
		[MaxLength(500)]  [Display(Name = "Purpose")]
		public string Purpose_1 { get; set; }
		
        [Display(Name = "ExpectedSettlementDate")]  [DataType(DataType.Date)]   [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ExpectedSettlementDate_1 { get; set; }
		


		/// <summary>
		/// Configured to validate as greater than or equal to EntryID_1, so a start of 30 with an
		/// end of 12 shows the end-value message.
		/// </summary>
		[Display(Name = "EntryID")]  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]  [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }
		
		/// <summary>
		/// Only a display name; no comparison is set up for the flag pair.
		/// </summary>
		[Display(Name = "IsForEmployee")]
		public bool? IsForEmployee_2 { get; set; }
		
		[MaxLength(50)]  [Display(Name = "RequestRef")]
		public string RequestRef_2 { get; set; }
		
        [Display(Name = "RequestDate")]  [DataType(DataType.Date)]   [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "RequestDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? RequestDate_2 { get; set; }
		
		/// <summary>
		/// Amount ranges compare as decimals, so a start of 500 with an end of 499.99 fails.
		/// </summary>
		[DataType(DataType.Currency)]   [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "RequestedAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "RequestedAmount")]
		public decimal? RequestedAmount_2 { get; set; }
		
		[Display(Name = "CurrencyFK")]  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]  [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? CurrencyFK_2 { get; set; }
		
		[Display(Name = "AccountChartFK")]  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]  [GenericCompare(CompareToPropertyName = "AccountChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? AccountChartFK_2 { get; set; }
		
		[Display(Name = "JobFK")]  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]  [GenericCompare(CompareToPropertyName = "JobFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? JobFK_2 { get; set; }
		
		[Display(Name = "RequestedBy")]  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]  [GenericCompare(CompareToPropertyName = "RequestedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? RequestedBy_2 { get; set; }
		
		[MaxLength(500)]  [Display(Name = "Purpose")]
		public string Purpose_2 { get; set; }
		
        /// <summary>
        /// Settlement end dates earlier than ExpectedSettlementDate_1 fail with the end-value
        /// message; the attribute order here changes nothing.
        /// </summary>
        [Display(Name = "ExpectedSettlementDate")]  [DataType(DataType.Date)]  [GenericCompare(CompareToPropertyName = "ExpectedSettlementDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ExpectedSettlementDate_2 { get; set; }



		/// <summary>
		/// Builds and returns the command text only; execution is left to the caller.
		/// </summary>
		public string Search()
        {
            // SysDataSP comes right after the opening expression and before the user segment, and
            // both session lookups share the same second argument. Each optional part is added
            // only when set: nullable types are checked with HasValue, text with a null test.
            // Integers, amounts and the flag go through valNull with true, text with false. Dates
            // pass through MyCode.Utils.ToDateString before a one-argument valNull. With only
            // JobFK_1 = 3 set, a single job segment ending in valNull("3", true) follows the
            // session part.
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +

			(!EntryID_1.HasValue ? "" : global::A.OTWB.B(16669) + MyCode.Utils.valNull(EntryID_1.ToString(), true))+
			(!EntryID_2.HasValue ? "" : global::A.OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString(), true))+
			(!IsForEmployee_1.HasValue ? "" : global::A.OTWB.B(454041) + MyCode.Utils.valNull(IsForEmployee_1.ToString(), true))+
			(RequestRef_1 == null ? "" : global::A.OTWB.B(454084) + MyCode.Utils.valNull(RequestRef_1, false))+
			(!RequestDate_1.HasValue ? "" : global::A.OTWB.B(454121) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(RequestDate_1)))+
			(!RequestDate_2.HasValue ? "" : global::A.OTWB.B(454160) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(RequestDate_2)))+
			(!RequestedAmount_1.HasValue ? "" : global::A.OTWB.B(224813) + MyCode.Utils.valNull(RequestedAmount_1.ToString(), true))+
			(!RequestedAmount_2.HasValue ? "" : global::A.OTWB.B(224860) + MyCode.Utils.valNull(RequestedAmount_2.ToString(), true))+
			(!CurrencyFK_1.HasValue ? "" : global::A.OTWB.B(190519) + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true))+
			(!CurrencyFK_2.HasValue ? "" : global::A.OTWB.B(190556) + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true))+
			(!AccountChartFK_1.HasValue ? "" : global::A.OTWB.B(237285) + MyCode.Utils.valNull(AccountChartFK_1.ToString(), true))+
			(!AccountChartFK_2.HasValue ? "" : global::A.OTWB.B(237330) + MyCode.Utils.valNull(AccountChartFK_2.ToString(), true))+
			(!JobFK_1.HasValue ? "" : global::A.OTWB.B(229591) + MyCode.Utils.valNull(JobFK_1.ToString(), true))+
			(!JobFK_2.HasValue ? "" : global::A.OTWB.B(229618) + MyCode.Utils.valNull(JobFK_2.ToString(), true))+
			(!RequestedBy_1.HasValue ? "" : global::A.OTWB.B(264296) + MyCode.Utils.valNull(RequestedBy_1.ToString(), true))+
			(!RequestedBy_2.HasValue ? "" : global::A.OTWB.B(264335) + MyCode.Utils.valNull(RequestedBy_2.ToString(), true))+
			(Purpose_1 == null ? "" : global::A.OTWB.B(264857) + MyCode.Utils.valNull(Purpose_1, false))+
			(!ExpectedSettlementDate_1.HasValue ? "" : global::A.OTWB.B(454199) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExpectedSettlementDate_1)))+
			(!ExpectedSettlementDate_2.HasValue ? "" : global::A.OTWB.B(454260) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExpectedSettlementDate_2)));


		}
	}
}
