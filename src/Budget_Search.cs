using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Web;
using System.Web.Helpers;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;

namespace ErpWeb.Services.Models
{
    public partial class Budget_Search
    {
        private string _SysDataSP = "SYS_DATA_SP";

        #if REPEAT // built in Budget_Search.Criteria.cs
        public string Search()
        {
            return "Exec " + _SysDataSP + " @sysModel = '" + nameof(Budget) + "'" +
                    ",@sysIsList = 1" +
                    ",@sysUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                    ",@sysSessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                    (!EntryID_1.HasValue ? "" : ",@" + nameof(EntryID_1) + " = " + Utils.valNull(EntryID_1.ToString(), true)) +
                    (!EntryID_2.HasValue ? "" : ",@" + nameof(EntryID_2) + " = " + Utils.valNull(EntryID_2.ToString(), true)) +
                    (!AccountChartFK_1.HasValue ? "" : ",@" + nameof(AccountChartFK_1) + " = " + Utils.valNull(AccountChartFK_1.ToString(), true)) +
                    (!AccountChartFK_2.HasValue ? "" : ",@" + nameof(AccountChartFK_2) + " = " + Utils.valNull(AccountChartFK_2.ToString(), true)) +
                    (!BudgetYear_1.HasValue ? "" : ",@" + nameof(BudgetYear_1) + " = " + Utils.valNull(BudgetYear_1.ToString(), true)) +
                    (!BudgetYear_2.HasValue ? "" : ",@" + nameof(BudgetYear_2) + " = " + Utils.valNull(BudgetYear_2.ToString(), true)) +
                    (!BudgetMonth_1.HasValue ? "" : ",@" + nameof(BudgetMonth_1) + " = " + Utils.valNull(BudgetMonth_1.ToString(), true)) +
                    (!BudgetMonth_2.HasValue ? "" : ",@" + nameof(BudgetMonth_2) + " = " + Utils.valNull(BudgetMonth_2.ToString(), true)) +
                    (!MonthBudget_1.HasValue ? "" : ",@" + nameof(MonthBudget_1) + " = " + Utils.valNull(MonthBudget_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                    (!MonthBudget_2.HasValue ? "" : ",@" + nameof(MonthBudget_2) + " = " + Utils.valNull(MonthBudget_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                    (!MonthActual_1.HasValue ? "" : ",@" + nameof(MonthActual_1) + " = " + Utils.valNull(MonthActual_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                    (!MonthActual_2.HasValue ? "" : ",@" + nameof(MonthActual_2) + " = " + Utils.valNull(MonthActual_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                    (!JobFK_1.HasValue ? "" : ",@" + nameof(JobFK_1) + " = " + Utils.valNull(JobFK_1.ToString(), true)) +
                    (!JobFK_2.HasValue ? "" : ",@" + nameof(JobFK_2) + " = " + Utils.valNull(JobFK_2.ToString(), true)) +
                    (VarianceNotes_1 == null ? "" : ",@" + nameof(VarianceNotes_1) + " = " + Utils.valNull(VarianceNotes_1, false)) +
                    "";
        }
        #endif
    }
}
