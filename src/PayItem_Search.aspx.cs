using System.Globalization;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
    public partial class PayItem_Search
    {
        #if REPEAT // built in PayItem_Search.cs
        public PayItem_Search() { }
        #endif

        #if REPEAT // built in PayItem_Search.cs
        public int? EntryID_1 { get; set; }
        public string PayItemName_1 { get; set; }
        public bool? IsTaxable_1 { get; set; }
        public bool? IsDeduction_1 { get; set; }
        public int? ParentFK_1 { get; set; }
        public decimal? ParentPercent_1 { get; set; }
        public int? FrequencyFK_1 { get; set; }
        public bool? IsMandatory_1 { get; set; }
        public int? AccountChartFK_1 { get; set; }
        public int? CustomerBankAccountFK_1 { get; set; }
        public bool? IsPaidInMonth01_1 { get; set; }
        public bool? IsPaidInMonth02_1 { get; set; }
        public bool? IsPaidInMonth03_1 { get; set; }
        public bool? IsPaidInMonth04_1 { get; set; }
        public bool? IsPaidInMonth05_1 { get; set; }
        public bool? IsPaidInMonth06_1 { get; set; }
        public bool? IsPaidInMonth07_1 { get; set; }
        public bool? IsPaidInMonth08_1 { get; set; }
        public bool? IsPaidInMonth09_1 { get; set; }
        public bool? IsPaidInMonth10_1 { get; set; }
        public bool? IsPaidInMonth11_1 { get; set; }
        public bool? IsPaidInMonth12_1 { get; set; }
        public bool? IsPaidInMonth13_1 { get; set; }
        public bool? IsPaidBySchedule_1 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public int? PostingChartFK_1 { get; set; }
        public bool? IsExcluded_1 { get; set; }
        public bool? IsApprovalRequired_1 { get; set; }
        public bool? AllowZero_1 { get; set; }
        public int? DeductionBeneficiaryObkectsFK_1 { get; set; }
        public int? DeductionBeneficiaryCustomerFK_1 { get; set; }
        public DateTime? DateStarted_1 { get; set; }
        public DateTime? DateStopped_1 { get; set; }
        #endif

        #if REPEAT // built in PayItem_Search.cs
        public int? EntryID_2 { get; set; }
        public string PayItemName_2 { get; set; }
        public bool? IsTaxable_2 { get; set; }
        public bool? IsDeduction_2 { get; set; }
        public int? ParentFK_2 { get; set; }
        public decimal? ParentPercent_2 { get; set; }
        public int? FrequencyFK_2 { get; set; }
        public bool? IsMandatory_2 { get; set; }
        public int? AccountChartFK_2 { get; set; }
        public int? CustomerBankAccountFK_2 { get; set; }
        public bool? IsPaidInMonth01_2 { get; set; }
        public bool? IsPaidInMonth02_2 { get; set; }
        public bool? IsPaidInMonth03_2 { get; set; }
        public bool? IsPaidInMonth04_2 { get; set; }
        public bool? IsPaidInMonth05_2 { get; set; }
        public bool? IsPaidInMonth06_2 { get; set; }
        public bool? IsPaidInMonth07_2 { get; set; }
        public bool? IsPaidInMonth08_2 { get; set; }
        public bool? IsPaidInMonth09_2 { get; set; }
        public bool? IsPaidInMonth10_2 { get; set; }
        public bool? IsPaidInMonth11_2 { get; set; }
        public bool? IsPaidInMonth12_2 { get; set; }
        public bool? IsPaidInMonth13_2 { get; set; }
        public bool? IsPaidBySchedule_2 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public int? PostingChartFK_2 { get; set; }
        public bool? IsExcluded_2 { get; set; }
        public bool? IsApprovalRequired_2 { get; set; }
        public bool? AllowZero_2 { get; set; }
        public int? DeductionBeneficiaryObkectsFK_2 { get; set; }
        public int? DeductionBeneficiaryCustomerFK_2 { get; set; }
        public DateTime? DateStarted_2 { get; set; }
        public DateTime? DateStopped_2 { get; set; }
        #endif

        private string _SysDataSP = "Cmn_PayItem_S";

        #if REPEAT // built in PayItem_Search.cs
        public string SysDataSP
        {
            get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif

        public string Search()
        {

            return ""
                   + SysDataSP
                   + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                   + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                   + ", " + MyCode.Utils.valNull(EntryID_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(EntryID_2?.ToString(), true)

            + ", " + MyCode.Utils.valNull(PayItemName_1, false)
            + ", " + MyCode.Utils.valNull(IsTaxable_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(IsDeduction_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(ParentFK_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(ParentFK_2?.ToString(), true)
            + ", " + MyCode.Utils.valNull(ParentPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
            + ", " + MyCode.Utils.valNull(ParentPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
            + ", " + MyCode.Utils.valNull(FrequencyFK_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(FrequencyFK_2?.ToString(), true)
            + ", " + MyCode.Utils.valNull(IsMandatory_1?.ToString(), true)

            + ", " + MyCode.Utils.valNull(AccountChartFK_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(AccountChartFK_2?.ToString(), true)

            + ", " + MyCode.Utils.valNull(CustomerBankAccountFK_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(CustomerBankAccountFK_2?.ToString(), true)
            + ", " + MyCode.Utils.valNull(IsPaidInMonth01_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(IsPaidInMonth02_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(IsPaidInMonth03_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(IsPaidInMonth04_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(IsPaidInMonth05_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(IsPaidInMonth06_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(IsPaidInMonth07_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(IsPaidInMonth08_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(IsPaidInMonth09_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(IsPaidInMonth10_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(IsPaidInMonth11_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(IsPaidInMonth12_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(IsPaidInMonth13_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(IsPaidBySchedule_1?.ToString(), true)

            + ", " + MyCode.Utils.valNull(CurrencyFK_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(CurrencyFK_2?.ToString(), true)

            + ", " + MyCode.Utils.valNull(PostingChartFK_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(PostingChartFK_2?.ToString(), true)
            + ", " + MyCode.Utils.valNull(IsExcluded_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(IsApprovalRequired_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(AllowZero_1?.ToString(), true)

            + ", " + MyCode.Utils.valNull(DeductionBeneficiaryObkectsFK_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(DeductionBeneficiaryObkectsFK_2?.ToString(), true)

            + ", " + MyCode.Utils.valNull(DeductionBeneficiaryCustomerFK_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(DeductionBeneficiaryCustomerFK_2?.ToString(), true)
            + ", " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_1))
            + ", " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_2))
            + ", " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStopped_1))
            + ", " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStopped_2));

        }
    }
}
