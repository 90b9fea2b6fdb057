/*
 * Builds an EXEC statement that searches previous-work-history records from optional filters. Most
 * fields have a pair of filters with suffixes _1 and _2, plus single values for PositionAtLeaving
 * and IsEmployerReferenceAttached. Each filter becomes a named procedure parameter only when it is
 * set, so the procedure receives only the supplied criteria.
 */
using ErpWeb.Services.MyCode;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
    public partial class EmployeePreviousWorkHistory_Search
    {
        #region private variables
		private string _sysTemplate = "(~22iu)~22min-date-time~22,~22max-date-time~22,~22min-date-time~22);";
        #endregion
        #region constructors
        /// <summary>
        /// Every nullable filter starts unset, so Search on a fresh instance emits only the
        /// procedure name and the two session arguments.
        /// </summary>
        public EmployeePreviousWorkHistory_Search() { }
        #endregion
        #region properties
        public string Search()
        {
            return "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) 
			+ (
    !EntryID_1.HasValue ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) 
+ (
    !EntryID_2.HasValue ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) 
+ (
    !EmployeeFK_1.HasValue ? "" : ", @EmployeeFK_1=" + MyCode.Utils.valNull(EmployeeFK_1.ToString(), true)) 
+ (
    !EmployeeFK_2.HasValue ? "" : ", @EmployeeFK_2=" + MyCode.Utils.valNull(EmployeeFK_2.ToString(), true)) 
+ (
    !Company_1.HasValue ? "" : ", @Company_1=" + MyCode.Utils.valNull(Company_1.ToString(), true)) 
+ (
    !Company_2.HasValue ? "" : ", @Company_2=" + MyCode.Utils.valNull(Company_2.ToString(), true)) 
+ (
    !StartDate_1.HasValue ? "" : ", @StartDate_1=" + MyCode.Utils.valNull(Utils.ToDateString(StartDate_1)))
+ (
    !StartDate_2.HasValue ? "" : ", @StartDate_2=" + MyCode.Utils.valNull(Utils.ToDateString(StartDate_2)))
+ (
    !EndDate_1.HasValue ? "" : ", @EndDate_1=" + MyCode.Utils.valNull(Utils.ToDateString(EndDate_1)))
+ (
    !EndDate_2.HasValue ? "" : ", @EndDate_2=" + MyCode.Utils.valNull(Utils.ToDateString(EndDate_2)))
+ (
    (PositionAtLeaving_1 == null) ? "" : ", @PositionAtLeaving_1=" + MyCode.Utils.valNull(PositionAtLeaving_1))
+ (
    !DateReferenceRequested_1.HasValue ? "" : ", @DateReferenceRequested_1=" + MyCode.Utils.valNull(Utils.ToDateString(DateReferenceRequested_1)))
+ (
    !DateReferenceRequested_2.HasValue ? "" : ", @DateReferenceRequested_2=" + MyCode.Utils.valNull(Utils.ToDateString(DateReferenceRequested_2)))
+ (
    !DateReferenceReceived_1.HasValue ? "" : ", @DateReferenceReceived_1=" + MyCode.Utils.valNull(Utils.ToDateString(DateReferenceReceived_1)))
+ (
    !DateReferenceReceived_2.HasValue ? "" : ", @DateReferenceReceived_2=" + MyCode.Utils.valNull(Utils.ToDateString(DateReferenceReceived_2)))
+ (
    !IsEmployerReferenceAttached_1.HasValue ? "" : ", @IsEmployerReferenceAttached_1=" + MyCode.Utils.valNull(IsEmployerReferenceAttached_1.ToString(),true));
        }
        #endregion
    }
}
