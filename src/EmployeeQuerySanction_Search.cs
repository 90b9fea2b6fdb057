using System.Globalization;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class EmployeeQuerySanction_Search
    {
        #region Search Parameters
        private string _sysDataSP = "EmployeeQuerySanction_SP";
        #endregion

        #region Search Model Properties
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EmployeeQueriesFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EmployeeQueriesFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EmployeeTerminatedFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EmployeeTerminatedFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EmployeeSuspendedFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EmployeeSuspendedFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _PayDeductionPercent_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _PayDeductionPercent_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _PayBalancePercent_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _PayBalancePercent_2;
        #endregion

        #region Public Properties
        #if REPEAT // built in EmployeeQuerySanction_Search.Criteria.cs
        public string SysDataSP { private get => _sysDataSP; set => _sysDataSP = value; }
        #endif
        #endregion

        public EmployeeQuerySanction_Search() { }

        #region Methods
        #if REPEAT // built in EmployeeQuerySanction_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + SysDataSP
                + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                + (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                + (!EmployeeQueriesFK_1.HasValue ? "" : ", @EmployeeQueriesFK_1 = " + Utils.valNull(EmployeeQueriesFK_1.ToString(), true))
                + (!EmployeeQueriesFK_2.HasValue ? "" : ", @EmployeeQueriesFK_2 = " + Utils.valNull(EmployeeQueriesFK_2.ToString(), true))
                + (!EmployeeTerminatedFK_1.HasValue ? "" : ", @EmployeeTerminatedFK_1 = " + Utils.valNull(EmployeeTerminatedFK_1.ToString(), true))
                + (!EmployeeTerminatedFK_2.HasValue ? "" : ", @EmployeeTerminatedFK_2 = " + Utils.valNull(EmployeeTerminatedFK_2.ToString(), true))
                + (!EmployeeSuspendedFK_1.HasValue ? "" : ", @EmployeeSuspendedFK_1 = " + Utils.valNull(EmployeeSuspendedFK_1.ToString(), true))
                + (!EmployeeSuspendedFK_2.HasValue ? "" : ", @EmployeeSuspendedFK_2 = " + Utils.valNull(EmployeeSuspendedFK_2.ToString(), true))
                + (!PayDeductionPercent_1.HasValue ? "" : ", @PayDeductionPercent_1 = " + Utils.valNull(PayDeductionPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!PayDeductionPercent_2.HasValue ? "" : ", @PayDeductionPercent_2 = " + Utils.valNull(PayDeductionPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!PayBalancePercent_1.HasValue ? "" : ", @PayBalancePercent_1 = " + Utils.valNull(PayBalancePercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!PayBalancePercent_2.HasValue ? "" : ", @PayBalancePercent_2 = " + Utils.valNull(PayBalancePercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                ;
        }
        #endif
        #endregion
    }
}
