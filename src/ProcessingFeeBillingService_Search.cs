using System.Globalization;
using ErpWeb.Services.Models;
using System.Dynamic;
using System.Linq.Expressions;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Filter model for search: the _1 fields are sent under the plain column names and the _2
	/// fields under the same names with a "_2" suffix.
	/// </summary>
	public partial class ProcessingFeeBillingService_Search
	{
        /// <summary>
        /// Every field is nullable; a null field adds nothing to the call text, so only the filters
        /// that were set are sent.
        /// </summary>
        #if REPEAT // built in ProcessingFeeBillingService_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? BillingServicePaymentInstructionFK_1 { get; set; }
        public decimal? ProcessingFeePercent_1 { get; set; }
        public decimal? ProcessingFeeMinAmount_1 { get; set; }
        public decimal? ProcessingFeeFixedAmount_1 { get; set; }
        public decimal? ProcessingFeeMaxAmount_1 { get; set; }
        public decimal? MinTransAmount_1 { get; set; }
        public decimal? MaxTransAmount_1 { get; set; }
        public int? CustomerBankAccountFK_1 { get; set; }
        #endif
        /// <summary>
        /// IsAggregatorCharge_1 is sent by Search; IsAggregatorCharge_2 is never read there.
        /// </summary>
        #if REPEAT // built in ProcessingFeeBillingService_Search.Criteria.cs
        public bool? IsAggregatorCharge_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? BillingServicePaymentInstructionFK_2 { get; set; }
        public decimal? ProcessingFeePercent_2 { get; set; }
        public decimal? ProcessingFeeMinAmount_2 { get; set; }
        public decimal? ProcessingFeeFixedAmount_2 { get; set; }
        public decimal? ProcessingFeeMaxAmount_2 { get; set; }
        public decimal? MinTransAmount_2 { get; set; }
        public decimal? MaxTransAmount_2 { get; set; }
        public int? CustomerBankAccountFK_2 { get; set; }
        public bool? IsAggregatorCharge_2 { get; set; }
        #endif

        /// <summary>
        /// Per-instance procedure name, separate from the static one on
        /// ProcessingFeeBillingService.
        /// </summary>
        private string _sysDataSP = "spSysData";
        #if REPEAT // built in ProcessingFeeBillingService_Search.Criteria.cs
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        #endif
        public ProcessingFeeBillingService_Search() {}

        /// <summary>
        /// Produces "[sel][proc]#user#session" followed by a "#Name#value" pair for each non-null
        /// filter. For example, with only EntryID_1 = 5 set, the text ends with "#EntryID#"
        /// followed by valNull applied to "5".
        /// </summary>
        public string Search()
        {
            // Unlike ALL, this text carries no search, page number or page size fields.
            return "[sel][" + SysDataSP + "]#"
            + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "#"
            + Utils.GetSessionValue(Sessions.SessionID, "NULL")
            + (EntryID_1 != null ? "#EntryID#" + Utils.valNull(EntryID_1.ToString(), true) : "")
            + (EntryID_2 != null ? "#EntryID_2#" + Utils.valNull(EntryID_2.ToString(), true) : "")
            + (BillingServicePaymentInstructionFK_1 != null ? "#BillingServicePaymentInstructionFK#" + Utils.valNull(BillingServicePaymentInstructionFK_1.ToString(), true) : "")
            + (BillingServicePaymentInstructionFK_2 != null ? "#BillingServicePaymentInstructionFK_2#" + Utils.valNull(BillingServicePaymentInstructionFK_2.ToString(), true) : "")
            + (ProcessingFeePercent_1 != null ? "#ProcessingFeePercent#" + Utils.valNull(ProcessingFeePercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (ProcessingFeePercent_2 != null ? "#ProcessingFeePercent_2#" + Utils.valNull(ProcessingFeePercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (ProcessingFeeMinAmount_1 != null ? "#ProcessingFeeMinAmount#" + Utils.valNull(ProcessingFeeMinAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (ProcessingFeeMinAmount_2 != null ? "#ProcessingFeeMinAmount_2#" + Utils.valNull(ProcessingFeeMinAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (ProcessingFeeFixedAmount_1 != null ? "#ProcessingFeeFixedAmount#" + Utils.valNull(ProcessingFeeFixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (ProcessingFeeFixedAmount_2 != null ? "#ProcessingFeeFixedAmount_2#" + Utils.valNull(ProcessingFeeFixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (ProcessingFeeMaxAmount_1 != null ? "#ProcessingFeeMaxAmount#" + Utils.valNull(ProcessingFeeMaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (ProcessingFeeMaxAmount_2 != null ? "#ProcessingFeeMaxAmount_2#" + Utils.valNull(ProcessingFeeMaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (MinTransAmount_1 != null ? "#MinTransAmount#" + Utils.valNull(MinTransAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (MinTransAmount_2 != null ? "#MinTransAmount_2#" + Utils.valNull(MinTransAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (MaxTransAmount_1 != null ? "#MaxTransAmount#" + Utils.valNull(MaxTransAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (MaxTransAmount_2 != null ? "#MaxTransAmount_2#" + Utils.valNull(MaxTransAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (CustomerBankAccountFK_1 != null ? "#CustomerBankAccountFK#" + Utils.valNull(CustomerBankAccountFK_1.ToString(), true) : "")
            + (CustomerBankAccountFK_2 != null ? "#CustomerBankAccountFK_2#" + Utils.valNull(CustomerBankAccountFK_2.ToString(), true) : "")
            + (IsAggregatorCharge_1 != null ? "#IsAggregatorCharge#" + Utils.valNull(IsAggregatorCharge_1.ToString(), true) : "")
            + "";
        }
    }
}
