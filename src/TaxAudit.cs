using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in TaxAudit.Mapped.cs
    [Table("tbTaxAudit", Schema = "dbo")]
    #endif
    public partial class TaxAudit
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _CustomerTaxAuthorityFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _AuditTypeFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AuditLocationFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _PeriodCoveredStart;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _PeriodCoveredEnd;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _AssignedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _ExpectedStartDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _ExpectedReportDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateAuditStarted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateAuditEnded;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateReportSubmitted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        private CustomerTaxAuthority _CustomerTaxAuthorityFKValue;

        private AuditType _AuditTypeFKValue;

        private AddressLocation _AuditLocationFKValue;

        private Employee _AssignedByValue;

        private static string _SysDataSP = Sessions.DefaultSysDataSP;

        #if REPEAT // built in TaxAudit.Mapped.cs
        public string _ModelName => "TaxAudit";
        #endif

        #if REPEAT // built in TaxAudit.Mapped.cs
        public string _TableName => "tbTaxAudit";
        #endif

        #if REPEAT // built in TaxAudit.Mapped.cs
        public string _SelectSQL => _SelectStatement;
        #endif

        #if REPEAT // built in TaxAudit.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("<br/>" , "\r\n").Replace("%3E", "&").Replace("&" , "");
        }
        #endif

        #if REPEAT // built in TaxAudit.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("<br/>" , "\r\n").Replace("%3E", "&").Replace("\"", "\\\"").Replace("{", "").Replace("}", "");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
                "&" +
                ((EntryID < 1) ? "" : "EntryID=" + EntryID + "&") +
                ((CustomerTaxAuthorityFK < 1) ? "" : (withParents ? "CustomerTaxAuthorityFKValue=" + CustomerTaxAuthorityCustomerTaxAuthorityFK.ToStringUrlParameters(withParents) + "," : "CustomerTaxAuthorityFK=" + CustomerTaxAuthorityFK + "&")) +
                ((AuditTypeFK < 1) ? "" : (withParents ? "AuditTypeFKValue=" + AuditTypeAuditTypeFK.ToStringUrlParameters(withParents) + "," : "AuditTypeFK=" + AuditTypeFK + "&")) +
                ((AuditLocationFK == null) ? "" : (withParents ? "AuditLocationFKValue=" + AddressLocationAuditLocationFK.ToStringUrlParameters(withParents) + "," : "AuditLocationFK=" + AuditLocationFK + "&")) +
                "PeriodCoveredStart=" + PeriodCoveredStart + "&" +
                "PeriodCoveredEnd=" + PeriodCoveredEnd + "&" +
                ((AssignedBy < 1) ? "" : (withParents ? "AssignedByValue=" + EmployeeAssignedBy.ToStringUrlParameters(withParents) + "," : "AssignedBy=" + AssignedBy + "&")) +
                "ExpectedStartDate=" + ExpectedStartDate + "&" +
                (ExpectedReportDate == null ? "ExpectedReportDate=null&" : "ExpectedReportDate=" + ExpectedReportDate + "&") +
                (DateAuditStarted == null ? "DateAuditStarted=null&" : "DateAuditStarted=" + DateAuditStarted + "&") +
                (DateAuditEnded == null ? "DateAuditEnded=null&" : "DateAuditEnded=" + DateAuditEnded + "&") +
                (DateReportSubmitted == null ? "DateReportSubmitted=null&" : "DateReportSubmitted=" + DateReportSubmitted + "&") +
                (string.IsNullOrEmpty(Notes) ? "Notes=&" : "Notes=" + Notes + "&") +
                (CreatedBy == null ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy + "&") +
                (CreatedOn == null ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn + "&") +
                (UpdatedBy == null ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy + "&") + 
                (UpdatedOn == null ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn + "&") + 
                "IsDeleted=" + IsDeleted + "&" +
                "SysRowVersion=" + SysRowVersion + "&" +
                (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&") +
                "&";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&" , "").Replace("&" , "").Replace("&" , "");
        }

        #if REPEAT // built in TaxAudit.Mapped.cs
        public virtual async Task<ICollection<AuditPlanWork>> AuditPlanWorkTaxAuditFKs(string sqlFilter = "")
        {
            return await AuditPlanWork.AuditPlanWorkTaxAuditFKs(EntryID , sqlFilter);
        }
        #endif

        #if REPEAT // built in TaxAudit.Mapped.cs
        public virtual async Task<ICollection<TaxAuditAttachment>> TaxAuditAttachmentTaxAuditFKs(string sqlFilter = "")
        {
            return await TaxAuditAttachment.TaxAuditAttachmentTaxAuditFKs(EntryID , sqlFilter);
        }
        #endif

        #if REPEAT // built in TaxAudit.Mapped.cs
        public virtual async Task<ICollection<TaxAuditComplaints>> TaxAuditComplaintsTaxAuditFKs(string sqlFilter = "")
        {
            return await TaxAuditComplaints.TaxAuditComplaintsTaxAuditFKs(EntryID , sqlFilter);
        }
        #endif

        #if REPEAT // built in TaxAudit.Mapped.cs
        public virtual async Task<ICollection<TaxAuditDetails>> TaxAuditDetailsTaxAuditFKs(string sqlFilter = "")
        {
            return await TaxAuditDetails.TaxAuditDetailsTaxAuditFKs(EntryID , sqlFilter);
        }
        #endif

        #if REPEAT // built in TaxAudit.Mapped.cs
        public virtual async Task<ICollection<TaxAuditProcessing>> TaxAuditProcessingTaxAuditFKs(string sqlFilter = "")
        {
            return await TaxAuditProcessing.TaxAuditProcessingTaxAuditFKs(EntryID , sqlFilter);
        }
        #endif

        #if REPEAT // built in TaxAudit.Mapped.cs
        public virtual async Task<ICollection<TaxAuditProcessingException>> TaxAuditProcessingExceptionTaxAuditFKs(string sqlFilter = "")
        {
            return await TaxAuditProcessingException.TaxAuditProcessingExceptionTaxAuditFKs(EntryID , sqlFilter);
        }
        #endif

        #if REPEAT // built in TaxAudit.Mapped.cs
        public virtual async Task<ICollection<TaxAuditTeamAgent>> TaxAuditTeamAgentTaxAuditFKs(string sqlFilter = "")
        {
            return await TaxAuditTeamAgent.TaxAuditTeamAgentTaxAuditFKs(EntryID , sqlFilter);
        }
        #endif

        #if REPEAT // built in TaxAudit.Mapped.cs
        public virtual async Task<ICollection<TaxAuditTeamStaff>> TaxAuditTeamStaffTaxAuditFKs(string sqlFilter = "")
        {
            return await TaxAuditTeamStaff.TaxAuditTeamStaffTaxAuditFKs(EntryID , sqlFilter);
        }
        #endif

        #if REPEAT // built in TaxAudit.Mapped.cs
        public virtual async Task<ICollection<TaxPaymentFromAudit>> TaxPaymentFromAuditTaxAuditFKs(string sqlFilter = "")
        {
            return await TaxPaymentFromAudit.TaxPaymentFromAuditTaxAuditFKs(EntryID , sqlFilter);
        }
        #endif

        #if REPEAT // built in TaxAudit.Mapped.cs
        [ForeignKey("CustomerTaxAuthorityFK")]
        [InverseProperty("TaxAuditCustomerTaxAuthorityFKs")]
        public virtual CustomerTaxAuthority CustomerTaxAuthorityCustomerTaxAuthorityFK => CustomerTaxAuthorityFK < 1 ? null : _CustomerTaxAuthorityFKValue ?? (_CustomerTaxAuthorityFKValue = DTO.CustomerTaxAuthority_X("SELECT * FROM tbCustomerTaxAuthority WHERE EntryID = " + CustomerTaxAuthorityFK).FirstOrDefault());
        #endif

        #if REPEAT // built in TaxAudit.Mapped.cs
        [ForeignKey("AuditTypeFK")]
        [InverseProperty("TaxAuditAuditTypeFKs")]
        public virtual AuditType AuditTypeAuditTypeFK => AuditTypeFK < 1 ? null : _AuditTypeFKValue ?? (_AuditTypeFKValue = DTO.AuditType_X("SELECT * FROM tbAuditType WHERE EntryID = " + AuditTypeFK).FirstOrDefault());
        #endif

        #if REPEAT // built in TaxAudit.Mapped.cs
        [ForeignKey("AuditLocationFK")]
        [InverseProperty("TaxAuditAuditLocationFKs")]
        public virtual AddressLocation AddressLocationAuditLocationFK => AuditLocationFK == null ? null : _AuditLocationFKValue ?? (_AuditLocationFKValue = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + AuditLocationFK).FirstOrDefault());
        #endif

        #if REPEAT // built in TaxAudit.Mapped.cs
        [ForeignKey("AssignedBy")]
        [InverseProperty("TaxAuditAssignedBys")]
        public virtual Employee EmployeeAssignedBy => AssignedBy < 1 ? null : _AssignedByValue ?? (_AssignedByValue = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + AssignedBy).FirstOrDefault());
        #endif

        #if REPEAT // built in TaxAudit.Mapped.cs
        public static string ALL(string search  = "" , int pageNo = 1 , int pageSize = 25)
        {
            return _ModelSearchInitialize + SysDataSP + _UserEntryID + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID , _URLParam1) + _SessionID + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID , _URLParam1) + _Search + ErpWeb.Services.MyCode.Utils.valNull(search) + _PageNo + pageNo.ToString(CultureInfo.InvariantCulture) + _PageSize + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id , string search = "")
        {
            return _ModelSearchInitialize + SysDataSP + _UserEntryID + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID , _URLParam1) + _SessionID + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID , _URLParam1) + _Search + ErpWeb.Services.MyCode.Utils.valNull(search) + _RowFirst + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id , string search = "")
        {
            return _ModelSearchInitialize + SysDataSP + _UserEntryID + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID , _URLParam1) + _SessionID + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID , _URLParam1) + _Search + ErpWeb.Services.MyCode.Utils.valNull(search) + _RowLast + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id , string search = "")
        {
            return _ModelSearchInitialize + SysDataSP + _UserEntryID + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID , _URLParam1) + _SessionID + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID , _URLParam1) + _Search + ErpWeb.Services.MyCode.Utils.valNull(search) + _RowPrevious + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return _ModelSearchInitialize + SysDataSP + _UserEntryID + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID , _URLParam1) + _SessionID + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID , _URLParam1) + _Search + ErpWeb.Services.MyCode.Utils.valNull(search) + _RowNext + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }
}
