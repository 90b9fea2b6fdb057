using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in AppraisalPeriod.Mapped.cs
    [Table("tbAppraisalPeriod", Schema = "dbo")]
    #endif
    public partial class AppraisalPeriod
    {
        #if REPEAT // built in AppraisalPeriod.Mapped.cs
        public string _ModelName { get { return "AppraisalPeriod"; } }
        public string _TableName { get { return "tbAppraisalPeriod"; } }
        public string _SelectSQL { get { return "SELECT * FROM " + _TableName; } }
        private static string SysDataSP = "SysDataSP";
        public override string ToString() { return ToStringUrlParameters(false).Replace("%3D", "=").Replace("%2F", "/").Replace("%26", "&"); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("%3D", "=").Replace("%2F", "/").Replace("%22", "\"").Replace("%26", "&").Replace("%25", "%"); }
        public string ToStringUrlParameters(bool withParents = false) { return ("") + ("EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&") + ("PeriodName=" + (String.IsNullOrEmpty(PeriodName) ? "" : PeriodName) + "&") + ("StartDate=" + StartDate.ToString() + "&") + ("EndDate=" + EndDate.ToString() + "&") + ("CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) + "&") + ("CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) + "&") + ("UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + "&") + ("UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + "&") + ("IsDeleted=" + IsDeleted.ToString() + "&") + ("SysRowVersion=" + SysRowVersion.ToString() + "") + ""; }
        public string ToStringUrl() { return (ToStringUrlParameters(false)).Replace("&", ""); }
        #endif

        /// <summary>
        /// AppraisalAppraisalPeriodFK
        /// </summary>
        #if REPEAT // built in AppraisalPeriod.Mapped.cs
        public virtual async Task<ICollection<Models.Appraisal>> AppraisalAppraisalPeriodFKs(string sqlFilter = "") { return await DTO.Appraisal_XAsync("AppraisalPeriodFK = " + EntryID + (sqlFilter.Length < 2 ? "" : " AND (" + sqlFilter + ")")); }
        #endif

        #if REPEAT // built in AppraisalPeriod.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue<string>(Sessions.UserEntryID) + ",@SessionID=" + Utils.GetSessionValue<string>(Sessions.SessionID) + ",@Model='AppraisalPeriod',@Method='ALL',@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue<string>(Sessions.UserEntryID) + ",@SessionID=" + Utils.GetSessionValue<string>(Sessions.SessionID) + ",@Model='AppraisalPeriod',@Method='RowFirst',@Search=" + Utils.valNull(search) + ",@RowID=" + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue<string>(Sessions.UserEntryID) + ",@SessionID=" + Utils.GetSessionValue<string>(Sessions.SessionID) + ",@Model='AppraisalPeriod',@Method='RowLast',@Search=" + Utils.valNull(search) + ",@RowID=" + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue<string>(Sessions.UserEntryID) + ",@SessionID=" + Utils.GetSessionValue<string>(Sessions.SessionID) + ",@Model='AppraisalPeriod',@Method='RowPrevious',@Search=" + Utils.valNull(search) + ",@RowID=" + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue<string>(Sessions.UserEntryID) + ",@SessionID=" + Utils.GetSessionValue<string>(Sessions.SessionID) + ",@Model='AppraisalPeriod',@Method='RowNext',@Search=" + Utils.valNull(search) + ",@RowID=" + id.ToString(CultureInfo.InvariantCulture); }
        #endif
    }
    public partial class AppraisalPeriod_Search
    {
        private string _SysDataSP = "SysDataSP";
        #if REPEAT // built in AppraisalPeriod_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif
        public string Search()
        {
            return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue<string>(Sessions.UserEntryID) + ",@SessionID=" + Utils.GetSessionValue<string>(Sessions.SessionID)
                           + (EntryID_1 != null ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                           + (EntryID_2 != null ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                           + (PeriodName_1 != null ? ",@PeriodName_1=" + Utils.valNull(PeriodName_1) : "")
                           + (StartDate_1 != null ? ",@StartDate_1=" + Utils.valNull(Utils.ToDateString(StartDate_1)) : "")
                           + (StartDate_2 != null ? ",@StartDate_2=" + Utils.valNull(Utils.ToDateString(StartDate_2)) : "")
                           + (EndDate_1 != null ? ",@EndDate_1=" + Utils.valNull(Utils.ToDateString(EndDate_1)) : "")
                           + (EndDate_2 != null ? ",@EndDate_2=" + Utils.valNull(Utils.ToDateString(EndDate_2)) : "")
                    ;
        }
    }
}
