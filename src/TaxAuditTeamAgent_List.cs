using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in TaxAuditTeamAgent.cs
	[Table("tbTaxAuditTeamAgent", Schema="dbo")]
	#endif
    public partial class TaxAuditTeamAgent
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Int32 _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Int32 _TaxAuditFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Int32 _Agent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime? _DateStarted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime? _DateEnded;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Boolean _IsTeamLeader;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Int32? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Int32? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Boolean _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Int64 _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.String _SysRef;

        private TaxAudit _TaxAuditTaxAuditFK;
        private LicensedCustomer _LicensedCustomerAgent;

        private static string _SearchModelName = "TaxAuditTeamAgent_Search";
        #if REPEAT // built in TaxAuditTeamAgent.cs
        public string _ModelName { get { return "TaxAuditTeamAgent"; } }
        public string _TableName { get { return "tbTaxAuditTeamAgent"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbTaxAuditTeamAgent "; } }
        #endif

        #if REPEAT // built in TaxAuditTeamAgent.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("TaxAuditTeamAgent?", "").Replace("TaxAuditTeamAgent[]", "").Replace("=", "");
        }
        #endif

        #if REPEAT // built in TaxAuditTeamAgent.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("TaxAuditTeamAgent?", "").Replace("TaxAuditTeamAgent[]", "").Replace(@"""", @"\""").Replace(", ", ", ").Replace(@"=""", @""":""");
        }
        #endif

        #if REPEAT // built in TaxAuditTeamAgent.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "TaxAuditTeamAgent?"
                + "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&"
                + (TaxAuditFK < 1 ? "" : (withParents ? "TaxAuditFK=[" + TaxAuditTaxAuditFK.ToStringUrlParameters(withParents) + "]&" : "TaxAuditFK=" + TaxAuditFK.ToString() + "&"))
                + (Agent < 1 ? "" : (withParents ? "Agent=[" + LicensedCustomerAgent.ToStringUrlParameters(withParents) + "]&" : "Agent=" + Agent.ToString() + "&"))
                + "DateStarted=" + (!DateStarted.HasValue? ""  : "\"" + DateStarted.ToString() + "\"") + "&"
                + "DateEnded=" + (!DateEnded.HasValue? ""  : "\"" + DateEnded.ToString() + "\"") + "&"
                + "IsTeamLeader=" + IsTeamLeader + "&"
                + "CreatedBy=" + (!CreatedBy.HasValue? ""  : "\"" + CreatedBy.ToString() + "\"") + "&"
                + "CreatedOn=" + (!CreatedOn.HasValue? ""  : "\"" + CreatedOn.ToString() + "\"") + "&"
                + "UpdatedBy=" + (!UpdatedBy.HasValue? ""  : "\"" + UpdatedBy.ToString() + "\"") + "&"
                + "UpdatedOn=" + (!UpdatedOn.HasValue? ""  : "\"" + UpdatedOn.ToString() + "\"") + "&"
                + "IsDeleted=" + IsDeleted + "&"
                + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                + "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "\"\"" : "\"" + SysRef + "\"") + ""
                + ""
                ;
        }
        #endif

        #if REPEAT // built in TaxAuditTeamAgent.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("TaxAuditTeamAgent?", "").Replace("TaxAuditTeamAgent[]", "");
        }
        public async virtual Task<ICollection<TaxAgentRating>> TaxAgentRatingTaxAuditTeamAgentFKs(string sqlFilter = "")
        {
            return await DTO.TaxAgentRating_X(sqlFilter + "  AND (TaxAuditTeamAgentFK = " + this.EntryID + ")");
        }
        #endif

        #if REPEAT // built in TaxAuditTeamAgent.cs
        [ForeignKey("TaxAuditFK")]
        [InverseProperty("TaxAuditTeamAgentTaxAuditFKs")]
        public virtual TaxAudit TaxAuditTaxAuditFK {
            get {
                return TaxAuditFK < 1 ? null : _TaxAuditTaxAuditFK ?? (_TaxAuditTaxAuditFK = DTO.TaxAudit_X("SELECT * FROM tbTaxAudit WHERE EntryID = " + TaxAuditFK.ToString()).FirstOrDefault());
            }
        }
        #endif

        #if REPEAT // built in TaxAuditTeamAgent.cs
        [ForeignKey("Agent")]
        [InverseProperty("TaxAuditTeamAgentAgents")]
        public virtual LicensedCustomer LicensedCustomerAgent {
            get {
                return Agent < 1 ? null : _LicensedCustomerAgent ?? (_LicensedCustomerAgent = DTO.LicensedCustomer_X("SELECT * FROM tbLicensedCustomer WHERE EntryID = " + Agent.ToString()).FirstOrDefault());
            }
        }
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec SP_ALL_" + SysDataSP + "TaxAuditTeamAgent "
                + "  @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ""
                + ", @UserSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
                + ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                ;
        }

        public static string RowFirst(int id, string search = "")
        {
            return "Exec SP_ALL_" + SysDataSP + "TaxAuditTeamAgent "
                + "  @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ""
                + ", @UserSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
                + ", @FocusRecord = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                ;
        }

        public static string RowLast(int id, string search = "")
        {
            return "Exec SP_ALL_" + SysDataSP + "TaxAuditTeamAgent "
                + "  @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ""
                + ", @UserSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
                + ", @BottomRecord = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                ;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "Exec SP_ALL_" + SysDataSP + "TaxAuditTeamAgent "
                + "  @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ""
                + ", @UserSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
                + ", @PreviousRecord = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                ;
        }

        public static string RowNext(int id, string search = "")
        {
            return "Exec SP_ALL_" + SysDataSP + "TaxAuditTeamAgent "
                + "  @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ""
                + ", @UserSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
                + ", @NextRecord = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                ;
        }
    }
}
