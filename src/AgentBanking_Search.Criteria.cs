/*
 * Holds the criteria for a range search over agent banking records and turns them into one command
 * string. Each searchable column has a pair of nullable properties: the _1 property is the lower
 * bound and the _2 property is the upper bound. MVC model binding fills both from a search form,
 * and the data annotations check them. Search reads these properties, two session values and the
 * SysDataSP prefix, then appends one " and ab.Column op value" fragment for each property that has
 * a value. A null property adds no condition, so an empty form yields only the prefix and the two
 * session values.
 */
using System.Globalization;
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AgentBanking_Search
    {
		/// <summary>
		/// Lower bounds start here. Each _1 property becomes a "&gt;=" condition in Search, except
		/// IsSuspended_1, which becomes an equality test. The digits-only pattern on the integer
		/// bounds fails on a minus sign or a decimal point, so these bounds are whole numbers of
		/// zero or more.
		/// </summary>
		[Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK_1 { get; set; }
        [Display(Name = "AddressLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressLocationFK_1 { get; set; }
        /// <summary>
        /// Dates show as a two-digit day, an abbreviated month name and a four-digit year.
        /// ApplyFormatInEditMode makes the edit box show the value in this same form, not only
        /// read-only displays.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get; set; }
        [Display(Name = "DateStopped")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1 { get; set; }
        /// <summary>
        /// A nullable bool gives three states. Null leaves suspension out of the filter, while true
        /// or false restricts results to that value through IsSuspended_1 in Search.
        /// </summary>
        [Display(Name = "IsSuspended")]
        public bool? IsSuspended_1 { get; set; }
        /// <summary>
        /// Money bounds display with exactly two decimals, so 1500 shows as 1500.00 and 12.5 as
        /// 12.50. This format affects display and editing only; Search formats the decimal value
        /// itself with the invariant culture.
        /// </summary>
        [Display(Name = "CashInLimitTotal")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CashInLimitTotal_1 { get; set; }
        [Display(Name = "CashInLimitPerTransaction")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CashInLimitPerTransaction_1 { get; set; }
        [Display(Name = "CashOutLimitTotal")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CashOutLimitTotal_1 { get; set; }
        [Display(Name = "CashOutLimitPerTransaction")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CashOutLimitPerTransaction_1 { get; set; }
        [Display(Name = "AgentProductFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AgentProductFK_1 { get; set; }
		
		
		/// <summary>
		/// Upper bounds start here, and each becomes a "&lt;=" condition. GenericCompare names the
		/// matching _1 property and the GreaterThanOrEqual operator, so a valid pair forms a closed
		/// range. Setting both EntryID bounds to 10 matches only 10, while setting just one bound
		/// leaves the range open on the other side.
		/// </summary>
		[Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerBankAccountFK_2 { get; set; }
        [Display(Name = "AddressLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AddressLocationFK_2 { get; set; }
        /// <summary>
        /// Start and stop dates each have their own independent range, so a search can bound when
        /// an agent started, when it stopped, or both.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStarted_2 { get; set; }
        [Display(Name = "DateStopped")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStopped_2 { get; set; }
        [Display(Name = "IsSuspended")]
        public bool? IsSuspended_2 { get; set; }
        [Display(Name = "CashInLimitTotal")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "CashInLimitTotal_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? CashInLimitTotal_2 { get; set; }
        [Display(Name = "CashInLimitPerTransaction")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "CashInLimitPerTransaction_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? CashInLimitPerTransaction_2 { get; set; }
        [Display(Name = "CashOutLimitTotal")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "CashOutLimitTotal_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? CashOutLimitTotal_2 { get; set; }
        [Display(Name = "CashOutLimitPerTransaction")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "CashOutLimitPerTransaction_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? CashOutLimitPerTransaction_2 { get; set; }
        [Display(Name = "AgentProductFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AgentProductFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AgentProductFK_2 { get; set; }
		
		
		//******Search Part*******************
        //***********************************
        public string Search()
        {
            // The prefix, the user entry ID and the session ID are joined with two spaces between
            // them, and each session lookup passes an empty string as its second argument. Every
            // condition then begins with " and ", so any subset can be appended in this fixed
            // column order without special handling for the first one. For example, EntryID_1 = 5
            // and EntryID_2 = 20 with everything else null appends " and ab.EntryID >= " plus
            // valNull of "5", then " and ab.EntryID <= " plus valNull of "20".
            return SysDataSP + "  " + Utils.GetSessionValue(Sessions.UserEntryID, "") + "  " + Utils.GetSessionValue(Sessions.SessionID, "") + (EntryID_1.HasValue == true ? " and ab.EntryID >= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                                                                    + (EntryID_2.HasValue != true ? "" : " and ab.EntryID <= " + Utils.valNull(EntryID_2.ToString(), true))
                                                                    + (CustomerBankAccountFK_1.HasValue != true ? "" : " and ab.CustomerBankAccountFK >= " + Utils.valNull(CustomerBankAccountFK_1.ToString(), true))
                                                                    + (CustomerBankAccountFK_2.HasValue != true ? "" : " and ab.CustomerBankAccountFK <= " + Utils.valNull(CustomerBankAccountFK_2.ToString(), true))
                                                                    + (AddressLocationFK_1.HasValue != true ? "" : " and ab.AddressLocationFK >= " + Utils.valNull(AddressLocationFK_1.ToString(), true))
                                                                    + (AddressLocationFK_2.HasValue != true ? "" : " and ab.AddressLocationFK <= " + Utils.valNull(AddressLocationFK_2.ToString(), true))
                                                                    + (DateStarted_1.HasValue != true ? "" : " and ab.DateStarted >= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1)))
                                                                    + (DateStarted_2.HasValue != true ? "" : " and ab.DateStarted <= " + Utils.valNull(Utils.ToDateString(DateStarted_2)))
                                                                    + (DateStopped_1.HasValue != true ? "" : " and ab.DateStopped >= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_1)))
                                                                    + (DateStopped_2.HasValue != true ? "" : " and ab.DateStopped <= " + Utils.valNull(Utils.ToDateString(DateStopped_2)))
                                                                    + (IsSuspended_1.HasValue != true ? "" : " and ab.IsSuspended = " + ErpWeb.Services.MyCode.Utils.valNull(IsSuspended_1.ToString(), true))
                                                                    + (CashInLimitTotal_1.HasValue != true ? "" : " and ab.CashInLimitTotal >= " + ErpWeb.Services.MyCode.Utils.valNull(CashInLimitTotal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                                                                    + (CashInLimitTotal_2.HasValue != true ? "" : " and ab.CashInLimitTotal <= " + Utils.valNull(CashInLimitTotal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                                                                    + (CashInLimitPerTransaction_1.HasValue != true ? "" : " and ab.CashInLimitPerTransaction >= " + ErpWeb.Services.MyCode.Utils.valNull(CashInLimitPerTransaction_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                                                                    + (CashInLimitPerTransaction_2.HasValue != true ? "" : " and ab.CashInLimitPerTransaction <= " + Utils.valNull(CashInLimitPerTransaction_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                                                                    + (CashOutLimitTotal_1.HasValue != true ? "" : " and ab.CashOutLimitTotal >= " + ErpWeb.Services.MyCode.Utils.valNull(CashOutLimitTotal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                                                                    + (CashOutLimitTotal_2.HasValue != true ? "" : " and ab.CashOutLimitTotal <= " + Utils.valNull(CashOutLimitTotal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                                                                    + (CashOutLimitPerTransaction_1.HasValue != true ? "" : " and ab.CashOutLimitPerTransaction >= " + ErpWeb.Services.MyCode.Utils.valNull(CashOutLimitPerTransaction_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                                                                    + (CashOutLimitPerTransaction_2.HasValue != true ? "" : " and ab.CashOutLimitPerTransaction <= " + Utils.valNull(CashOutLimitPerTransaction_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                                                                    + (AgentProductFK_1.HasValue != true ? "" : " and ab.AgentProductFK >= " + ErpWeb.Services.MyCode.Utils.valNull(AgentProductFK_1.ToString(), true))
                                                                    + (AgentProductFK_2.HasValue != true ? "" : " and ab.AgentProductFK <= " + Utils.valNull(AgentProductFK_2.ToString(), true))
            ;
        }
		
		
        /// <summary>
        /// This property holds the prefix that opens the string returned by Search. The getter is
        /// private, so outside code can replace the prefix but cannot read it. The Bind attribute
        /// on the class excludes it from model binding, so a posted form field named SysDataSP
        /// cannot set it. Unless code assigns it, it keeps the value SP_Select_SysData.
        /// </summary>
        public string SysDataSP { private get; set; } = "SP_Select_SysData"; 
    }
}
