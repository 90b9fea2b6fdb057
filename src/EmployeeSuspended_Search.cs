using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web.Hosting;
using ErpWeb.Services.MyCode;
using System.Linq.Expressions;

namespace ErpWeb.Services.Models
{
    public partial class EmployeeSuspended_Search
    {
        #if REPEAT // built in EmployeeSuspended_Search.Criteria.cs
        public string Search()
        {
                   string criteria = SysDataSP + " " + Utils.GetSessionValue<int>(Sessions.UserEntryID) + "," +
                        Utils.GetSessionValue<long>(Sessions.SessionID) +
                        (EntryID_1.HasValue ? "," + Utils.valNull(EntryID_1.ToString(), true) : "") +
                        (EntryID_2.HasValue ? "," + Utils.valNull(EntryID_2.ToString(), true) : "") +
                        (EmployeeFK_1.HasValue ? "," + Utils.valNull(EmployeeFK_1.ToString(), true) : "") +
                        (EmployeeFK_2.HasValue ? "," + Utils.valNull(EmployeeFK_2.ToString(), true) : "") +
                        (DateSuspended_1.HasValue ? "," + Utils.valNull(Utils.ToDateString(DateSuspended_1)) : "") +
                        (DateSuspended_2.HasValue ? "," + Utils.valNull(Utils.ToDateString(DateSuspended_2)) : "") +
                        (DateResumed_1.HasValue ? "," + Utils.valNull(Utils.ToDateString(DateResumed_1)) : "") +
                        (DateResumed_2.HasValue ? "," + Utils.valNull(Utils.ToDateString(DateResumed_2)) : "") +
                        (SuspensionTypeFK_1.HasValue ? "," + Utils.valNull(SuspensionTypeFK_1.ToString(), true) : "") +
                        (SuspensionTypeFK_2.HasValue ? "," + Utils.valNull(SuspensionTypeFK_2.ToString(), true) : "") +
                        (Notes_1 == null ? "" : "," + Utils.valNull(Notes_1, false)) +
                        (PayDeductionPercent_1.HasValue ? "," + Utils.valNull(PayDeductionPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                        (PayDeductionPercent_2.HasValue ? "," + Utils.valNull(PayDeductionPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                        (PayBalancePercent_1.HasValue ? "," + Utils.valNull(PayBalancePercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                        (PayBalancePercent_2.HasValue ? "," + Utils.valNull(PayBalancePercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                        (PayItemFK_1.HasValue ? "," + Utils.valNull(PayItemFK_1.ToString(), true) : "") +
                        (PayItemFK_2.HasValue ? "," + Utils.valNull(PayItemFK_2.ToString(), true) : "");

            return criteria;
        }
        #endif

        string _M = @"'SearchMode=Custom;'";
        #if REPEAT // built in EmployeeSuspended_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? EmployeeFK_1 { get; set; }
        public int? EmployeeFK_2 { get; set; }
        public DateTime? DateSuspended_1 { get; set; }
        public DateTime? DateSuspended_2 { get; set; }
        public DateTime? DateResumed_1 { get; set; }
        public DateTime? DateResumed_2 { get; set; }
        public int? SuspensionTypeFK_1 { get; set; }
        public int? SuspensionTypeFK_2 { get; set; }
        public string Notes_1 { get; set; }
        public decimal? PayDeductionPercent_1 { get; set; }
        public decimal? PayDeductionPercent_2 { get; set; }
        public decimal? PayBalancePercent_1 { get; set; }
        public decimal? PayBalancePercent_2 { get; set; }
        public int? PayItemFK_1 { get; set; }
        public int? PayItemFK_2 { get; set; }
        #endif
    }
}
