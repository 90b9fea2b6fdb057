#region //[ Using ]
using System;
using System.Data.SqlClient;
using System.Net.Http;
using System.Web.Mvc;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
#endregion //{ Using }

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in PickupSchedule.Mapped.cs
    [Table("tbPickupSchedule", Schema = "dbo")]
    #endif
    public partial class PickupSchedule 
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int _EntryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private string _ScheduleName;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private byte _StartTime;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private byte _EndTime;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _CreatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _CreatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _UpdatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _UpdatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private bool _IsDeleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private long _SysRowVersion;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private byte? _StartMinute;

        #if REPEAT // built in PickupSchedule.Mapped.cs
        public string _ModelName { get { return "PSC"; } }
        public string _TableName { get { return "tbPickupSchedule"; } }
        public string _SelectSQL { get { return @"SELECT tbPickupSchedule.EntryID, tbPickupSchedule.ScheduleName, tbPickupSchedule.StartTime, tbPickupSchedule.EndTime, tbPickupSchedule.CreatedBy, tbPickupSchedule.CreatedOn, tbPickupSchedule.UpdatedBy, tbPickupSchedule.UpdatedOn, tbPickupSchedule.IsDeleted, tbPickupSchedule.SysRowVersion, tbPickupSchedule.StartMinute  
                                          FROM dbo.tbPickupSchedule"; } }
        #endif

        #if REPEAT // built in PickupSchedule.Mapped.cs
        public override string ToString() { return ToStringUrlParameters(false).Replace(", ", ",").Replace("?", "").Replace("&", "");  }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(", ", ",").Replace("?", "").Replace("~", "\\").Replace("&", "$").Replace("=", ":");  }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                        + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&")
                        + (string.IsNullOrEmpty(ScheduleName) ? "" : "ScheduleName=" + ScheduleName + "&")
                        + (StartTime < 1 ? "" : "StartTime=" + StartTime + "&")
                        + (EndTime < 1 ? "" : "EndTime=" + EndTime + "&")
                        + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                        + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                        + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                        + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                        + "IsDeleted=" + IsDeleted.ToString() + "&"
                        + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                        + (StartMinute == null ? "" : "StartMinute=" + StartMinute.ToString() + "&")
                   + "";
        }
        #endif

        #if REPEAT // built in PickupSchedule.Mapped.cs
        private static string SysDataSP { get; set; } = "spLINQSelect";
        #endif

        #if REPEAT // built in PickupSchedule.Mapped.cs
        public string ToStringUrl()  { return ToStringUrlParameters(false).Replace("?", "").Replace("&", ""); }
        public virtual async System.Threading.Tasks.Task<ICollection<PickupDetailsFrequency>> PickupDetailsFrequencyPickupScheduleFKs (string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return await DTO.PickupDetailsFrequency_X("SELECT * FROM tbPickupDetailsFrequency WHERE PickupScheduleFK = " + EntryID + (sqlFilter == "" ? "" : " And " + sqlFilter)); }
        public virtual async System.Threading.Tasks.Task<ICollection<PickupRequestSchedule>> PickupRequestSchedulePickupScheduleFKs (string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return await DTO.PickupRequestSchedule_X("SELECT * FROM tbPickupRequestSchedule WHERE PickupScheduleFK = " + EntryID + (sqlFilter == "" ? "" : " And " + sqlFilter)); }
        #endif



        #region //[ Methods ]
        public static string ALL(string search = "",  int pageNo = 1,  int pageSize = 25)
        {
            return "EXEC " + SysDataSP 
                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " 
                + " @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) 
                + ", @searchStr = " + Utils.valNull(search)
                + ", @RowStart = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @RowEnd = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #if REPEAT // built in PickupSchedule.Mapped.cs
        public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @searchStr = " + Utils.valNull(search) + ", @RowStart = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @searchStr = " + Utils.valNull(search) + ", @RowEnd = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @searchStr = " + Utils.valNull(search) + ", @RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @searchStr = " + Utils.valNull(search) + ", @RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif
        #endregion //{ Methods }

    }
}
