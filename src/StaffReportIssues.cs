/*
 * Maps one row of tbStaffReportIssues and turns it into text and JSON request strings for a DTO
 * layer. Instance members render the row as URL-style key=value text, and can nest each referenced
 * parent's own text in place of its key. They load child rows by sending an SQL statement, and
 * parent rows by sending an EntryID or ID lookup, to DTO reader methods. A parent fetched on first
 * read is cached in a private field for later reads. Static methods build paging and
 * row-navigation requests that name the stored procedure held in the shared static SysDataSP and
 * carry the current session's user and session ids.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbStaffReportIssues", Schema = ("dbo"))]
    public partial class StaffReportIssues
    {
        /// <summary>
        /// Constant model name; it reads no instance state, so every instance returns the same
        /// value.
        /// </summary>
        public string _ModelName
        {
            get { return ("StaffReportIssues"); }
        }
        
        /// <summary>
        /// Matches the table named in the Table attribute on the class.
        /// </summary>
        public string _TableName
        {
            get { return ("tbStaffReportIssues"); }
        }
        
        /// <summary>
        /// Base select that aliases the table to the class name, so columns can be qualified as
        /// StaffReportIssues.Column in any condition appended to it.
        /// </summary>
        public string _SelectSQL
        {
            get { return ("select StaffReportIssues.* from tbStaffReportIssues StaffReportIssues "); }
        }
        /// <summary>
        /// Uses the flat form with no nested parents, strips the leading '?', turns commas into
        /// '&amp;' and deletes every 'null' substring, e.g. '?EntryID=5&amp;IsResolved=False'
        /// becomes 'EntryID=5&amp;IsResolved=False'.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(("?"), ("")).Replace((","), ("&")).Replace(("null"), (""));
        }
        /// <summary>
        /// Defaults to nesting parents, then strips '?' and single quotes, maps ':' to '=' and ','
        /// to '&amp;', and turns line breaks into spaces so the result stays on one line.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(("?"), ("")).Replace((","), ("&")).Replace(("'"), ("")).Replace((":"), ("=")).Replace(Environment.NewLine, (" "));
        }
        /// <summary>
        /// Builds '?key=value' text in a fixed column order. Null or empty optional values are
        /// dropped, and EntryID and IssueTypeFK are dropped below 1. IsResolved, IsDeleted and
        /// SysRowVersion are always written. With withParents each present key carries the parent
        /// object's own text, which starts with its own '?', and ParentFK is written under the key
        /// StaffReportIssuesParentFK. If a parent row is not found, that nested call runs on null
        /// and throws. Flat example for EntryID 5 and nothing else set:
        /// '?EntryID=5&amp;IsResolved=False&amp;IsDeleted=False&amp;SysRowVersion=0'.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ("?")
            + (EntryID == null || EntryID < 1 ? "" : (("EntryID=")
                + EntryID.ToString()))
            + (ParentFK == null ? "" : !withParents ?
                (("&ParentFK=")
                    + ParentFK.ToString() 
                ) : (("&StaffReportIssuesParentFK=")
                        + StaffReportIssuesParentFK.ToStringUrlParameters(withParents: withParents)
                    ))
            + (StaffActivityReportFK == null ? "" : withParents ?
                (("&StaffActivityReportFK=")
                    + StaffActivityReportStaffActivityReportFK.ToStringUrlParameters(withParents: withParents)
                ) : (("&StaffActivityReportFK=")
                        + StaffActivityReportFK.ToString() 
                    ))
            + (IssueTypeFK == null || IssueTypeFK < 1 ? "" : withParents ?
                (("&IssueTypeFK=")
                    + IssueTypeIssueTypeFK.ToStringUrlParameters(withParents: withParents)
                ) : (("&IssueTypeFK=")
                        + IssueTypeFK.ToString() 
                    ))
            + (string.IsNullOrEmpty(IssueTopic) ? "" : (("&IssueTopic=")
                    + IssueTopic 
                ))
            + (RaisedBy == null ? "" : withParents ?
                (("&RaisedBy=")
                    + EmployeeRaisedBy.ToStringUrlParameters(withParents: withParents)
                ) : (("&RaisedBy=")
                        + RaisedBy.ToString() 
                    ))
            + (CustomerAffectedFK == null ? "" : withParents ?
                (("&CustomerAffectedFK=")
                    + CustomerCustomerAffectedFK.ToStringUrlParameters(withParents: withParents)
                ) : (("&CustomerAffectedFK=")
                        + CustomerAffectedFK.ToString() 
                    ))
            + (ProjectAffectedFK == null ? "" : withParents ?
                (("&ProjectAffectedFK=")
                    + ProjectProjectAffectedFK.ToStringUrlParameters(withParents: withParents)
                ) : (("&ProjectAffectedFK=")
                        + ProjectAffectedFK.ToString() 
                    ))
            + (string.IsNullOrEmpty(IssueSummary) ? "" : (("&IssueSummary=")
                    + IssueSummary 
                ))
            + (string.IsNullOrEmpty(IssueDetails) ? "" : (("&IssueDetails=")
                    + IssueDetails 
                ))
            + (("&IsResolved=")
                + IsResolved 
            )
            + (DateResolved == null ? "" : (("&DateResolved=")
                    + DateResolved 
                ))
            + (CreatedBy == null ? "" : (("&CreatedBy=")
                    + CreatedBy 
                ))
            + (CreatedOn == null ? "" : (("&CreatedOn=")
                    + CreatedOn 
                ))
            + (UpdatedBy == null ? "" : (("&UpdatedBy=")
                    + UpdatedBy 
                ))
            + (UpdatedOn == null ? "" : (("&UpdatedOn=")
                    + UpdatedOn 
                ))
            + (("&IsDeleted=")
                + IsDeleted 
            )
            + (("&SysRowVersion=")
                + SysRowVersion 
            )
            + (string.IsNullOrEmpty(SysRef) ? "" : (("&SysRef=")
                    + SysRef 
                ))
            + (ReportedBy == null ? "" : withParents ?
                (("&ReportedBy=")
                    + NoncorporateReportedBy.ToStringUrlParameters(withParents: withParents)
                ) : (("&ReportedBy=")
                        + ReportedBy.ToString() 
                    ))
            + (BillComplaintsFK == null ? "" : withParents ?
                (("&BillComplaintsFK=")
                    + BillComplaintsBillComplaintsFK.ToStringUrlParameters(withParents: withParents)
                ) : (("&BillComplaintsFK=")
                        + BillComplaintsFK.ToString() 
                    ))
            + (EnvironmentalNuisanceComplaintFK == null ? "" : withParents ?
                (("&EnvironmentalNuisanceComplaintFK=")
                    + EnvironmentalNuisanceComplaintEnvironmentalNuisanceComplaintFK.ToStringUrlParameters(withParents: withParents)
                ) : (("&EnvironmentalNuisanceComplaintFK=")
                        + EnvironmentalNuisanceComplaintFK.ToString() 
                    ))
            + (TaxAuditComplaintsFK == null ? "" : withParents ?
                (("&TaxAuditComplaintsFK=")
                    + TaxAuditComplaintsTaxAuditComplaintsFK.ToStringUrlParameters(withParents: withParents)
                ) : (("&TaxAuditComplaintsFK=")
                        + TaxAuditComplaintsFK.ToString() 
                    ))
            + "";
        }
        /// <summary>
        /// Removes '?' and every '&amp;', so the pairs run together, e.g.
        /// 'EntryID=5IsResolved=False...', and then deletes 'null' substrings.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(("?"), ("")).Replace(("&"), ("")).Replace(("null"), (""));
        }
        
        
        
        
        
		

        // Collections of Childs Parents:
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.Chat>> ChatStaffReportIssuesFKs(string sqlFilter = "")
        {
            // The filter goes through CRUD.IsFilterCondition before any text is built; a rejected
            // filter throws here and no request reaches the DTO reader.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // Example: EntryID 7 with the filter 'IsDeleted = 0' gives 'Select * from tbChat where
            // StaffReportIssuesFK = 7 and IsDeleted = 0'. An empty filter that passes the check
            // leaves only the key condition. The SQL is the value of a JSON 'SQL' key.
            return DTO.Chat_X("{\"SQL\":\"Select * from tbChat where StaffReportIssuesFK = " + EntryID + (!string.IsNullOrEmpty(sqlFilter) ? " and " + sqlFilter : "") + "\"}"); 
        }
        
        
        /// <summary>
        /// Same check-then-query pattern as the chat children, against tbStaffIssueAssignment.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.StaffIssueAssignment>> StaffIssueAssignmentStaffReportIssuesFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.StaffIssueAssignment_X("{\"SQL\":\"Select * from tbStaffIssueAssignment where StaffReportIssuesFK = " + EntryID + (!string.IsNullOrEmpty(sqlFilter) ? " and " + sqlFilter : "") + "\"}"); 
        }
        
        
        /// <summary>
        /// Same pattern, reading monitoring rows linked through StaffReportIssuesFK.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.StaffIssuesMonitoring>> StaffIssuesMonitoringStaffReportIssuesFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.StaffIssuesMonitoring_X("{\"SQL\":\"Select * from tbStaffIssuesMonitoring where StaffReportIssuesFK = " + EntryID + (!string.IsNullOrEmpty(sqlFilter) ? " and " + sqlFilter : "") + "\"}"); 
        }
        
        /// <summary>
        /// Self-reference: selects the rows whose ParentFK equals this row's EntryID, which gives
        /// the direct children only, not their own children.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.StaffReportIssues>> StaffReportIssuesParentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.StaffReportIssues_X("{\"SQL\":\"Select * from tbStaffReportIssues where ParentFK = " + EntryID + (!string.IsNullOrEmpty(sqlFilter) ? " and " + sqlFilter : "") + "\"}"); 
        }
        
        
        /// <summary>
        /// Same pattern, reading attachment rows linked through StaffReportIssuesFK.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.StaffReportIssuesAttachment>> StaffReportIssuesAttachmentStaffReportIssuesFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.StaffReportIssuesAttachment_X("{\"SQL\":\"Select * from tbStaffReportIssuesAttachment where StaffReportIssuesFK = " + EntryID + (!string.IsNullOrEmpty(sqlFilter) ? " and " + sqlFilter : "") + "\"}"); 
        }
        
		
		   // Contained Parents
        StaffReportIssues _StaffReportIssuesParentFK;
        /// <summary>
        /// Lazy parent: a null ParentFK returns null without a query, otherwise the parent is
        /// fetched by an EntryID lookup on first read and kept in the field above.
        /// </summary>
        [ForeignKey("ParentFK")]
        [InverseProperty("StaffReportIssuesParentFKs")]
        public virtual StaffReportIssues StaffReportIssuesParentFK
        {
            // The cache holds only a found row. If FirstOrDefault gives null, the field stays null
            // and every later read queries again. Once set, the field is not cleared when ParentFK
            // changes, so later reads keep returning the first parent loaded.
            get => ParentFK == null ? null : _StaffReportIssuesParentFK ?? (_StaffReportIssuesParentFK = DTO.StaffReportIssues_X("{ \"EntryID\":" + ParentFK.ToString() + "}").FirstOrDefault());
        }
        
        /// <summary>
        /// Cache for the activity report parent; it stays null until a read finds a row.
        /// </summary>
        StaffActivityReport _StaffActivityReportStaffActivityReportFK;
        [ForeignKey("StaffActivityReportFK")]
        [InverseProperty("StaffReportIssuesStaffActivityReportFKs")]
        public virtual StaffActivityReport StaffActivityReportStaffActivityReportFK
        {
            // Same lazy, cached lookup as the parent issue, keyed on StaffActivityReportFK.
            get => StaffActivityReportFK == null ? null : _StaffActivityReportStaffActivityReportFK ?? (_StaffActivityReportStaffActivityReportFK = DTO.StaffActivityReport_X("{ \"EntryID\":" + StaffActivityReportFK.ToString() + "}").FirstOrDefault());
        }
        
        /// <summary>
        /// Cache for the issue type parent.
        /// </summary>
        IssueType _IssueTypeIssueTypeFK;
        [ForeignKey("IssueTypeFK")]
        [InverseProperty("StaffReportIssuesIssueTypeFKs")]
        public virtual IssueType IssueTypeIssueTypeFK
        {
            // IssueTypeFK is a non-nullable int, so 0 or any negative value, rather than null,
            // means no issue type and skips the lookup.
            get => IssueTypeFK < 1 ? null : _IssueTypeIssueTypeFK ?? (_IssueTypeIssueTypeFK = DTO.IssueType_X("{ \"EntryID\":" + IssueTypeFK.ToString() + "}").FirstOrDefault());
        }
        
        Employee _EmployeeRaisedBy;
        [ForeignKey("RaisedBy")]
        [InverseProperty("StaffReportIssuesRaisedBys")]
        public virtual Employee EmployeeRaisedBy
        {
            // Employee rows are looked up by an 'ID' key rather than 'EntryID', unlike the other
            // parents here.
            get => RaisedBy == null ? null : _EmployeeRaisedBy ?? (_EmployeeRaisedBy = DTO.Employee_X("{ \"ID\":" + RaisedBy.ToString() + "}").FirstOrDefault());
        }
        
        Customer _CustomerCustomerAffectedFK;
        [ForeignKey("CustomerAffectedFK")]
        [InverseProperty("StaffReportIssuesCustomerAffectedFKs")]
        public virtual Customer CustomerCustomerAffectedFK
        {
            // Lazy, cached customer lookup; a null CustomerAffectedFK returns null.
            get => CustomerAffectedFK == null ? null : _CustomerCustomerAffectedFK ?? (_CustomerCustomerAffectedFK = DTO.Customer_X("{ \"EntryID\":" + CustomerAffectedFK.ToString() + "}").FirstOrDefault());
        }
        
        Project _ProjectProjectAffectedFK;
        [ForeignKey("ProjectAffectedFK")]
        [InverseProperty("StaffReportIssuesProjectAffectedFKs")]
        public virtual Project ProjectProjectAffectedFK
        {
            // Lazy, cached project lookup; a null ProjectAffectedFK returns null.
            get => ProjectAffectedFK == null ? null : _ProjectProjectAffectedFK ?? (_ProjectProjectAffectedFK = DTO.Project_X("{ \"EntryID\":" + ProjectAffectedFK.ToString() + "}").FirstOrDefault());
        }
        
        Noncorporate _NoncorporateReportedBy;
        [ForeignKey("ReportedBy")]
        [InverseProperty("StaffReportIssuesReportedBys")]
        public virtual Noncorporate NoncorporateReportedBy
        {
            // ReportedBy points at a Noncorporate row, while RaisedBy points at an Employee, so
            // the two reporter columns resolve to different parent types.
            get => ReportedBy == null ? null : _NoncorporateReportedBy ?? (_NoncorporateReportedBy = DTO.Noncorporate_X("{ \"EntryID\":" + ReportedBy.ToString() + "}").FirstOrDefault());
        }
        
        BillComplaints _BillComplaintsBillComplaintsFK;
        [ForeignKey("BillComplaintsFK")]
        [InverseProperty("StaffReportIssuesBillComplaintsFKs")]
        public virtual BillComplaints BillComplaintsBillComplaintsFK
        {
            // Lazy, cached bill complaint lookup keyed on BillComplaintsFK.
            get => BillComplaintsFK == null ? null : _BillComplaintsBillComplaintsFK ?? (_BillComplaintsBillComplaintsFK = DTO.BillComplaints_X("{ \"EntryID\":" + BillComplaintsFK.ToString() + "}").FirstOrDefault());
        }
        
        EnvironmentalNuisanceComplaint _EnvironmentalNuisanceComplaintEnvironmentalNuisanceComplaintFK;
        [ForeignKey("EnvironmentalNuisanceComplaintFK")]
        [InverseProperty("StaffReportIssuesEnvironmentalNuisanceComplaintFKs")]
        public virtual EnvironmentalNuisanceComplaint EnvironmentalNuisanceComplaintEnvironmentalNuisanceComplaintFK
        {
            // Lazy, cached environmental nuisance complaint lookup keyed on
            // EnvironmentalNuisanceComplaintFK.
            get => EnvironmentalNuisanceComplaintFK == null ? null : _EnvironmentalNuisanceComplaintEnvironmentalNuisanceComplaintFK ?? (_EnvironmentalNuisanceComplaintEnvironmentalNuisanceComplaintFK = DTO.EnvironmentalNuisanceComplaint_X("{ \"EntryID\":" + EnvironmentalNuisanceComplaintFK.ToString() + "}").FirstOrDefault());
        }
        
        TaxAuditComplaints _TaxAuditComplaintsTaxAuditComplaintsFK;
        [ForeignKey("TaxAuditComplaintsFK")]
        [InverseProperty("StaffReportIssuesTaxAuditComplaintsFKs")]
        public virtual TaxAuditComplaints TaxAuditComplaintsTaxAuditComplaintsFK
        {
            // Lazy, cached tax audit complaint lookup keyed on TaxAuditComplaintsFK.
            get => TaxAuditComplaintsFK == null ? null : _TaxAuditComplaintsTaxAuditComplaintsFK ?? (_TaxAuditComplaintsTaxAuditComplaintsFK = DTO.TaxAuditComplaints_X("{ \"EntryID\":" + TaxAuditComplaintsFK.ToString() + "}").FirstOrDefault());
        }
        


		
		
        
        /// <summary>
        /// Builds a paging request as JSON text. Backslashes in search are escaped before quotes,
        /// so the backslash added before each quote is not doubled again: 'say "hi"' becomes 'say
        /// \"hi\"'. A null search passes null to valNull. Page numbers are written unquoted with
        /// the invariant culture, so no group separators appear. No range check is made here, so
        /// zero or negative pages reach the procedure as given.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                ("{\"SP\":\"" + SysDataSP + "\",")
                + (("\"UserEntryID\":\"")
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ("\",")) 
                + (("\"SessionID\":\"")
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ("\",")) 
                + (("\"Search\":\"")
                + ErpWeb.Services.MyCode.Utils.valNull(search?.Replace("\\", "\\\\").Replace("\"", "\\\"")) + ("\",")) 
                + (("\"PageNo\":")
                + pageNo.ToString(CultureInfo.InvariantCulture) + (",")) 
                + (("\"PageSize\":")
                + pageSize.ToString(CultureInfo.InvariantCulture));
        }
        
        /// <summary>
        /// Same header as ALL, ending with the row id instead of paging fields. RowLast,
        /// RowPrevious and RowNext build exactly the same text, so which navigation is meant is not
        /// carried in the string.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return
                ("{\"SP\":\"" + SysDataSP + "\",")
                + (("\"UserEntryID\":\"")
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ("\",")) 
                + (("\"SessionID\":\"")
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ("\",")) 
                + (("\"Search\":\"")
                + ErpWeb.Services.MyCode.Utils.valNull(search?.Replace("\\", "\\\\").Replace("\"", "\\\"")) + ("\",")) 
                + (("\"ID\":")
                + id.ToString(CultureInfo.InvariantCulture));
        }
        
        /// <summary>
        /// Text identical to RowFirst for the same id and search.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return
                ("{\"SP\":\"" + SysDataSP + "\",")
                + (("\"UserEntryID\":\"")
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ("\",")) 
                + (("\"SessionID\":\"")
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ("\",")) 
                + (("\"Search\":\"")
                + ErpWeb.Services.MyCode.Utils.valNull(search?.Replace("\\", "\\\\").Replace("\"", "\\\"")) + ("\",")) 
                + (("\"ID\":")
                + id.ToString(CultureInfo.InvariantCulture));
        }
        
        /// <summary>
        /// Text identical to RowFirst for the same id and search.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return
                ("{\"SP\":\"" + SysDataSP + "\",")
                + (("\"UserEntryID\":\"")
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ("\",")) 
                + (("\"SessionID\":\"")
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ("\",")) 
                + (("\"Search\":\"")
                + ErpWeb.Services.MyCode.Utils.valNull(search?.Replace("\\", "\\\\").Replace("\"", "\\\"")) + ("\",")) 
                + (("\"ID\":")
                + id.ToString(CultureInfo.InvariantCulture));
        }
        
        /// <summary>
        /// Text identical to RowFirst for the same id and search.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return
                ("{\"SP\":\"" + SysDataSP + "\",")
                + (("\"UserEntryID\":\"")
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ("\",")) 
                + (("\"SessionID\":\"")
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ("\",")) 
                + (("\"Search\":\"")
                + ErpWeb.Services.MyCode.Utils.valNull(search?.Replace("\\", "\\\\").Replace("\"", "\\\"")) + ("\",")) 
                + (("\"ID\":")
                + id.ToString(CultureInfo.InvariantCulture));
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? BillComplaintsFK { get; set; }
        /// <summary>
        /// Audit columns are written to the text form only when set; they play no part in any
        /// lookup.
        /// </summary>
        public int? CreatedBy { get; set; }
        /// <summary>
        /// DateTime values are joined by plain string concatenation, so their text follows the
        /// current culture, unlike the invariant-culture numbers in the static requests.
        /// </summary>
        public DateTime? CreatedOn { get; set; }
        public int? CustomerAffectedFK { get; set; }
        public DateTime? DateResolved { get; set; }
        /// <summary>
        /// Key used by every child query; values below 1 are left out of the text form.
        /// </summary>
        public int EntryID { get; set; }
        public int? EnvironmentalNuisanceComplaintFK { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Non-nullable, so it is always written, as True or False.
        /// </summary>
        public bool IsResolved { get; set; }
        public string IssueDetails { get; set; }
        public string IssueSummary { get; set; }
        public string IssueTopic { get; set; }
        /// <summary>
        /// Non-nullable, so 0 stands for no issue type in both the text form and the lazy lookup.
        /// </summary>
        public int IssueTypeFK { get; set; }
        /// <summary>
        /// Self-reference to another row of this table; null marks a top-level issue.
        /// </summary>
        public int? ParentFK { get; set; }
        public int? ProjectAffectedFK { get; set; }
        /// <summary>
        /// Holds an Employee ID and resolves through the 'ID' lookup key.
        /// </summary>
        public int? RaisedBy { get; set; }
        public int? ReportedBy { get; set; }
        public int? StaffActivityReportFK { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written to the text form, including 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? TaxAuditComplaintsFK { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
} //END
