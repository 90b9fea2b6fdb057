using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Dynamic;
using ErpWeb.Services.MyCode;
using roundW = ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PayrollServiceRecurringMembers_Search
    {
        #if REPEAT // built in PayrollServiceRecurringMembers_Search.Criteria.cs
        private string _SysDataSP = "spvPayrollServiceRecurringMember";
        #endif
        public string SysDataSP
        {
            private get { return this._SysDataSP; }
            set { this._SysDataSP = value; }
        }

        #if REPEAT // built in PayrollServiceRecurringMembers_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " " + 
								" @_UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "8") + 
								",@_SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "8") + 
								(EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
								(EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
								(PayrollServiceRecurringFK_1 == null ? "" : ",@PayrollServiceRecurringFK_1=" + Utils.valNull(PayrollServiceRecurringFK_1.ToString(), true)) +
								(PayrollServiceRecurringFK_2 == null ? "" : ",@PayrollServiceRecurringFK_2=" + Utils.valNull(PayrollServiceRecurringFK_2.ToString(), true)) +
								(EmployeeFK_1 == null ? "" : ",@EmployeeFK_1=" + Utils.valNull(EmployeeFK_1.ToString(), true)) +
								(EmployeeFK_2 == null ? "" : ",@EmployeeFK_2=" + Utils.valNull(EmployeeFK_2.ToString(), true)) +
								(PayItemFK_1 == null ? "" : ",@PayItemFK_1=" + Utils.valNull(PayItemFK_1.ToString(), true)) +
								(PayItemFK_2 == null ? "" : ",@PayItemFK_2=" + Utils.valNull(PayItemFK_2.ToString(), true)) +
								(IsDeduction_1 == null ? "" : ",@IsDeduction_1=" + Utils.valNull(IsDeduction_1.ToString(), true)) +
								(ItemAmount_1 == null ? "" : ",@ItemAmount_1=" + Utils.valNull(ItemAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
								(ItemAmount_2 == null ? "" : ",@ItemAmount_2=" + Utils.valNull(ItemAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
								(ItemRate_1 == null ? "" : ",@ItemRate_1=" + Utils.valNull(ItemRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
								(ItemRate_2 == null ? "" : ",@ItemRate_2=" + Utils.valNull(ItemRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
								(PayrollStartDate_1 == null ? "" : ",@PayrollStartDate_1=" + Utils.valNull(Utils.ToDateString(PayrollStartDate_1))) +
								(PayrollStartDate_2 == null ? "" : ",@PayrollStartDate_2=" + Utils.valNull(Utils.ToDateString(PayrollStartDate_2))) +
								(PayrollEndDate_1 == null ? "" : ",@PayrollEndDate_1=" + Utils.valNull(Utils.ToDateString(PayrollEndDate_1))) +
								(PayrollEndDate_2 == null ? "" : ",@PayrollEndDate_2=" + Utils.valNull(Utils.ToDateString(PayrollEndDate_2))) +
								(IsDaily_1 == null ? "" : ",@IsDaily_1=" + Utils.valNull(IsDaily_1.ToString(), true)) +
								(IsWeekly_1 == null ? "" : ",@IsWeekly_1=" + Utils.valNull(IsWeekly_1.ToString(), true)) +
								(IsMonthly_1 == null ? "" : ",@IsMonthly_1=" + Utils.valNull(IsMonthly_1.ToString(), true)) +
								(IsQuarterly_1 == null ? "" : ",@IsQuarterly_1=" + Utils.valNull(IsQuarterly_1.ToString(), true)) +
								(IsAnnual_1 == null ? "" : ",@IsAnnual_1=" + Utils.valNull(IsAnnual_1.ToString(), true)) +
								(LastPaidDate_1 == null ? "" : ",@LastPaidDate_1=" + Utils.valNull(Utils.ToDateString(LastPaidDate_1))) +
								(LastPaidDate_2 == null ? "" : ",@LastPaidDate_2=" + Utils.valNull(Utils.ToDateString(LastPaidDate_2))) +
								(DeductionBeneficiaryFK_1 == null ? "" : ",@DeductionBeneficiaryFK_1=" + Utils.valNull(DeductionBeneficiaryFK_1.ToString(), true)) +
								(DeductionBeneficiaryFK_2 == null ? "" : ",@DeductionBeneficiaryFK_2=" + Utils.valNull(DeductionBeneficiaryFK_2.ToString(), true)) +
								(Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false)) +
								(DeductionBeneficiaryAccountFK_1 == null ? "" : ",@DeductionBeneficiaryAccountFK_1=" + Utils.valNull(DeductionBeneficiaryAccountFK_1.ToString(), true)) +
								(DeductionBeneficiaryAccountFK_2 == null ? "" : ",@DeductionBeneficiaryAccountFK_2=" + Utils.valNull(DeductionBeneficiaryAccountFK_2.ToString(), true));
        }
        #endif
    }
}
