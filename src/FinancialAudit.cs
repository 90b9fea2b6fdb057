using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in FinancialAudit.Mapped.cs
    [Table("tbFinancialAudit", Schema = "dbo")]
    #endif
    public partial class FinancialAudit
    {
        #region Fields
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _AuditTypeFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _PeriodCoveredStart;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _PeriodCoveredEnd;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _DateAuditStarted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _DateAuditEnded;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _DateReportSubmitted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        #if REPEAT // built in FinancialAudit.Mapped.cs
        private AuditType _AuditTypeAuditTypeFK;
        #endif
        #endregion
        
        public FinancialAudit() { }
        private static string _SysDataSP = "up_SysData";
        #if REPEAT // built in FinancialAudit.Mapped.cs
        public string _ModelName { get { return "FinancialAudit"; } }
        public string _TableName { get { return "tbFinancialAudit"; } }
        public string _SelectSQL { get { return "select * from tbFinancialAudit with(nolock) "; } }
        #endif
        
        //custom
        #if REPEAT // built in FinancialAudit.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&amp;", "&").Replace("&lt;", "<").Replace("?", "");
        }
        #endif

        #if REPEAT // built in FinancialAudit.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("&lt;", "<").Replace("&#39;", "\\'").Replace("&#34;", "\\\"").Replace("?", "");
        }
        #endif

        #if REPEAT // built in FinancialAudit.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?EntryID=" +(EntryID < 1 ? "undefined" : "" + EntryID.ToString()) + (AuditTypeFK >= 1 ? !withParents ? "&AuditTypeFK=" + AuditTypeFK.ToString() + "" : "&AuditTypeFK=" + AuditTypeAuditTypeFK.ToStringUrlParameters(withParents) + "" : "") + "&PeriodCoveredStart=" + PeriodCoveredStart.ToString() + "&PeriodCoveredEnd=" + PeriodCoveredEnd.ToString() + "" + ("&DateAuditStarted=" + (DateAuditStarted == null ? "undefined" : "" + DateAuditStarted.ToString() + "")) + ("&DateAuditEnded=" + (DateAuditEnded == null ? "undefined" : "" + DateAuditEnded.ToString() + "")) + ("&DateReportSubmitted=" + (DateReportSubmitted == null ? "undefined" : "" + DateReportSubmitted.ToString() + "")) + ("&Notes=" + (string.IsNullOrEmpty(Notes) ? "undefined" : "" + Notes + "")) + ("&CreatedBy=" + (CreatedBy == null ? "undefined" : "" + CreatedBy.ToString() + "")) + ("&CreatedOn=" + (CreatedOn == null ? "undefined" : "" + CreatedOn.ToString() + "")) + ("&UpdatedBy=" + (UpdatedBy == null ? "undefined" : "" + UpdatedBy.ToString() + "")) + ("&UpdatedOn=" + (UpdatedOn == null ? "undefined" : "" + UpdatedOn.ToString() + "")) + "&IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + SysRowVersion.ToString() + "" + ("&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "undefined" : "" + SysRef + "")) + "";
        }
        #endif

        #if REPEAT // built in FinancialAudit.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "");
        }
        #endif


        /// <summary>
        /// Get list of JobAuditFeesFinancialAuditFKs.
        /// </summary>
        /// <returns></returns>
        #if REPEAT // built in FinancialAudit.Mapped.cs
        public async virtual Task<ICollection<JobAuditFees>> JobAuditFeesFinancialAuditFKs(string sqlFilter = "") { return await DTO.JobAuditFees_X((sqlFilter != "" ? sqlFilter + " and" : "") + " FinancialAuditFK=" + EntryID.ToString()); }
        #endif
        /// <summary>
        /// Get the AuditType associated with this.FKAuditTypeFK.
        /// </summary>
        #if REPEAT // built in FinancialAudit.Mapped.cs
        [InverseProperty("FinancialAuditAuditTypeFKs")]
        [ForeignKey("AuditTypeFK")]
        public virtual AuditType AuditTypeAuditTypeFK { get { if (AuditTypeFK >= 1) { return _AuditTypeAuditTypeFK ?? (_AuditTypeAuditTypeFK = DTO.AuditType_X("SELECT * FROM tbAuditType WHERE EntryID=" + AuditTypeFK.ToString()).FirstOrDefault()); } else return null; } }
        #endif
        /// <summary>
        /// Stored procedure used to manage data.
        /// </summary>
        #if REPEAT // built in FinancialAudit.Mapped.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + " 5004, " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture) + ""; }
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " 5003, " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture) + ""; }
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " 5005, " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture) + ""; }
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " 5013, " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture) + ""; }
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " 5011, " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture) + ""; }
        #endif
    }
}
