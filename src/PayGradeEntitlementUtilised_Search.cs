using System.Globalization;
using System;
using System.Runtime.ExceptionServices;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class PayGradeEntitlementUtilised_Search
    {
        #if REPEAT // built in PayGradeEntitlementUtilised_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? PayGradeEntitlementFK_1 { get; set; }
        public int? PayGradeEntitlementFK_2 { get; set; }
        public int? EmployeeFK_1 { get; set; }
        public int? EmployeeFK_2 { get; set; }
        public decimal? AmountUtilised_1 { get; set; }
        public decimal? AmountUtilised_2 { get; set; }
        public DateTime? DateUtilised_1 { get; set; }
        public DateTime? DateUtilised_2 { get; set; }
        public int? PostingChartFK_1 { get; set; }
        public int? PostingChartFK_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        #endif
        private string modelName ="PayGradeEntitlementUtilised";

        #if REPEAT // built in PayGradeEntitlementUtilised_Search.Criteria.cs
        public string Search()
        {
            return "exec " + SysDataSP + "_DevEx_System_Routines 'PayGradeEntitlementUtilised_Search'" +
                   ", " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'" +
                    (EntryID_1.HasValue ?                    ", " + Utils.valNull(EntryID_1.ToString(), true)                    : "") +
                    (EntryID_2.HasValue ?                    ", " + Utils.valNull(EntryID_2.ToString(), true)                    : "") +
                    (PayGradeEntitlementFK_1.HasValue ?                    ", " + Utils.valNull(PayGradeEntitlementFK_1.ToString(), true)                    : "") +
                    (PayGradeEntitlementFK_2.HasValue ?                    ", " + Utils.valNull(PayGradeEntitlementFK_2.ToString(), true)                    : "") +
                    (EmployeeFK_1.HasValue ?                    ", " + Utils.valNull(EmployeeFK_1.ToString(), true)                    : "") +
                    (EmployeeFK_2.HasValue ?                    ", " + Utils.valNull(EmployeeFK_2.ToString(), true)                    : "") +
                    (AmountUtilised_1.HasValue ?                    ", " + Utils.valNull(AmountUtilised_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)                    : "") +
                    (AmountUtilised_2.HasValue ?                    ", " + Utils.valNull(AmountUtilised_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)                    : "") +
                    (DateUtilised_1.HasValue ?                    ", " + Utils.valNull(Utils.ToDateString(DateUtilised_1))                    : "") +
                    (DateUtilised_2.HasValue ?                    ", " + Utils.valNull(Utils.ToDateString(DateUtilised_2))                    : "") +
                    (PostingChartFK_1.HasValue ?                    ", " + Utils.valNull(PostingChartFK_1.ToString(), true)                    : "") +
                    (PostingChartFK_2.HasValue ?                    ", " + Utils.valNull(PostingChartFK_2.ToString(), true)                    : "") +
                    (Notes_1 != null ?                     ", " + Utils.valNull(Notes_1, false) + "" : "")
                ;
        }
        #endif
    }
}
