/*
 * Holds one tbProject row and turns it into text in two ways: SELECT strings that fetch related
 * rows, and flat parameter strings for URLs, JSON-like round trips and paging calls. Each parent
 * property runs a SELECT on its stored foreign key and caches the single row in a private field.
 * ToStringUrlParameters reads those properties when asked to nest parents, so serialising with
 * parents can cause database reads. The child methods each build a SELECT keyed on EntryID and
 * await the matching DTO reader. The static ALL and Row* builders share the static SysDataSP and
 * the current session's user and session values, so SysDataSP must be assigned before any of them
 * runs.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Web;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    [Table("tbProject", Schema = "dbo")]
    public partial class Project
    {
        //// <summary>
        //// start default properties
        //// </summary>

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		int _EntryID; 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		string _ProjectName; 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		int? _ParentFK; 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		DateTime? _TargetStartDate; 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		DateTime? _TargetCompletionDate; 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		DateTime? _ActualStartDate; 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		DateTime? _ActualCompletionDate; 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		int _TeamLeadFK; 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		string _Notes; 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		int? _CreatedBy; 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		DateTime? _CreatedOn; 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		int? _UpdatedBy; 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		DateTime? _UpdatedOn; 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		bool _IsDeleted; 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		long _SysRowVersion; 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		string _SysRef; 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		int? _Client; 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		int? _DepartmentFK; 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		int? _BillingFrequencyFK; 
		

        /// <summary>
        /// Cache for ProjectParentFK. It stays null until a lookup finds a row and is never
        /// cleared, so changing ParentFK afterwards still returns the earlier parent.
        /// </summary>
        Project _ProjectParentFK;

		/// <summary>
		/// Cache for NoncorporateTeamLeadFK. It follows the same rule as the other parent caches:
		/// filled on the first successful lookup and never refreshed.
		/// </summary>
		Noncorporate _NoncorporateTeamLeadFK ;

		Customer _CustomerClient ;

		Department _DepartmentDepartmentFK ;

		Frequency _FrequencyBillingFrequencyFK ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		string _Search;

        static string _IdentityName = "ProjectID";

		public string _ModelName { get { return "Project"; } }
        public string _TableName { get { return "tbProject"; } }
        /// <summary>
        /// Returns the literal text "SysDataSP", not the value held by the static SysDataSP
        /// property.
        /// </summary>
        public string _SelectSQL { get { return "SysDataSP"; } }


/////// end default properties

         public override string ToString()
        {
            // Uses the default withParents of false, so parents appear only as plain keys. For
            // example, "?EntryID=5&ProjectName=A&..." becomes "EntryID=5||ProjectName=A||...".
            return ToStringUrlParameters().Replace("?","").Replace("&","||").Replace("&","");
        }

        /// <summary>
        /// use to clean reformat then load ToStringRoute Parameters again to the controller
        /// </summary>
        /// <param name="withParents">include the parent records</param>
        public string ToStringJson(bool withParents = true)
        {
            // Flattens the same way as ToString but nests parents by default. It also maps "=" to
            // "~" and both quote kinds to a backtick, so "?EntryID=5&Notes=it's" becomes
            // "EntryID~5||Notes~it`s". The ";" that closes each nested parent is left as is, so
            // any reader must split on "||", "~" and ";" together.
            return ToStringUrlParameters(withParents)
                .Replace(
                    "?", "").Replace(   "&", "||").Replace(
                    "=", "~").Replace(   "'" ,"`" ).Replace(
                    "\"","`" );
        }
        /// <summary>
        /// url parameter string of all columns, optionally with the parent records
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Writes columns in a fixed order and always ends with an empty "Search=". Unset
            // nullable plain columns still write an empty pair such as "Notes=&". EntryID below 1
            // and unset foreign keys are left out entirely. With withParents, each set key is
            // replaced by the parent's own full string, which starts with "?" and ends with
            // "Search=", followed by ";" instead of "&"; this triggers the lazy parent lookups.
            // Dates use the nullable's ToString, so their format follows the current culture. A
            // null TeamLeadFK compares false against 1, so without parents it writes
            // "TeamLeadFK=&".
            return "?"
                                                     + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                                                                                                              + (string.IsNullOrEmpty(ProjectName) ? "ProjectName=&" : "ProjectName=" + ProjectName + "&")
                                                                                     + (ParentFK == null ? "" : withParents ? "ProjectParentFK=" + ProjectParentFK.ToStringUrlParameters(withParents) + ";" : "ParentFK=" + ParentFK.ToString() + "&")
                                          + (TargetStartDate == null ? "TargetStartDate=&" : "TargetStartDate=" + TargetStartDate.ToString() + "&")
                           + (TargetCompletionDate == null ? "TargetCompletionDate=&" : "TargetCompletionDate=" + TargetCompletionDate.ToString() + "&")
                        + (ActualStartDate == null ? "ActualStartDate=&" : "ActualStartDate=" + ActualStartDate.ToString() + "&")
                     + (ActualCompletionDate == null ? "ActualCompletionDate=&" : "ActualCompletionDate=" + ActualCompletionDate.ToString() + "&")
                                  + (TeamLeadFK < 1 ? "" : withParents ? "NoncorporateTeamLeadFK=" + NoncorporateTeamLeadFK.ToStringUrlParameters(withParents) + ";" : "TeamLeadFK=" + TeamLeadFK.ToString() + "&")
                                                                         + (string.IsNullOrEmpty(Notes) ? "Notes=&" : "Notes=" + Notes + "&")
                                                                     + (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&")
                                                                      + (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&")
                                                                     + (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                                                                      + (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                                                                                                                    + "IsDeleted=" + IsDeleted + "&"
                                                                                     + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                                                                                  + (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&")
                                                   + (Client == null ? "" : withParents ? "CustomerClient=" + CustomerClient.ToStringUrlParameters(withParents) + ";" : "Client=" + Client.ToString() + "&")
                                         + (DepartmentFK == null ? "" : withParents ? "DepartmentDepartmentFK=" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + ";" : "DepartmentFK=" + DepartmentFK.ToString() + "&")
                  + (BillingFrequencyFK == null ? "" : withParents ? "FrequencyBillingFrequencyFK=" + FrequencyBillingFrequencyFK.ToStringUrlParameters(withParents) + ";" : "BillingFrequencyFK=" + BillingFrequencyFK.ToString() + "&")
                                                    + "Search=";
        }

        /// <summary>
        /// string for url for next page selection, exl w/ ?
        /// </summary>
        public string ToStringUrl()
        {

          // Removes "?", "Search=" and every "&" without putting a separator back, so pairs run
          // together. For example, EntryID 5 and ProjectName "A" begin the result as
          // "EntryID=5ProjectName=A".
          return  ToStringUrlParameters().Replace("?", "").Replace("Search=", "").Replace("&", "");
        }

        #region __Child Table Methods__
		
		/// <summary>
        /// Auto Generated Foreign Key Child,  all tbCorrespondence where FK is Project and not tbCorrespondence
        /// </summary>

       public  async virtual Task<ICollection<Correspondence>> CorrespondenceProjectFKs(string sqlFilter = "")
        {
            // sqlFilter is appended straight after the id with no space or keyword, so the caller
            // must supply its own leading space and connector. For example, EntryID 7 with " AND
            // IsDeleted=0" gives "SELECT * FROM tbCorrespondence WHERE ProjectFK  = 7 AND
            // IsDeleted=0". An empty filter returns every row pointing at this project.
            return await DTO.Correspondence("" 
                + "SELECT * FROM tbCorrespondence WHERE ProjectFK  = " + this.EntryID      +sqlFilter);
        }
        /// <summary>
        /// Auto Generated Foreign Key Child,  all tbProject where FK is Parent and not tbProject
        /// </summary>

       public  async virtual Task<ICollection<Project>> ProjectParentFKs(string sqlFilter = "")
        {
            // Returns the sub-projects whose ParentFK equals this project's EntryID, which is the
            // reverse direction of ProjectParentFK. The same rule applies to sqlFilter.
            return await DTO.Project("" 
                + "SELECT * FROM tbProject WHERE ParentFK  = " + this.EntryID      +sqlFilter);
        }
        /// <summary>
        /// Auto Generated Foreign Key Child,  all tbProjectBilling where FK is Project and not tbProjectBilling
        /// </summary>

       public  async virtual Task<ICollection<ProjectBilling>> ProjectBillingProjectFKs(string sqlFilter = "")
        {
            // Same pattern keyed on tbProjectBilling.ProjectFK. On a project whose EntryID is
            // still 0, the query asks for ProjectFK = 0.
            return await DTO.ProjectBilling("" 
                + "SELECT * FROM tbProjectBilling WHERE ProjectFK  = " + this.EntryID      +sqlFilter);
        }
        /// <summary>
        /// Auto Generated Foreign Key Child,  all tbProjectPhase where FK is Project and not tbProjectPhase
        /// </summary>

       public  async virtual Task<ICollection<ProjectPhase>> ProjectPhaseProjectFKs(string sqlFilter = "")
        {
            // Because the filter is appended last, it can also carry a trailing clause such as "
            // ORDER BY EntryID" after or instead of extra conditions.
            return await DTO.ProjectPhase("" 
                + "SELECT * FROM tbProjectPhase WHERE ProjectFK  = " + this.EntryID      +sqlFilter);
        }
        /// <summary>
        /// Auto Generated Foreign Key Child,  all tbProjectReportCC where FK is Project and not tbProjectReportCC
        /// </summary>

       public  async virtual Task<ICollection<ProjectReportCC>> ProjectReportCCProjectFKs(string sqlFilter = "")
        {
            return await DTO.ProjectReportCC("" 
                + "SELECT * FROM tbProjectReportCC WHERE ProjectFK  = " + this.EntryID      +sqlFilter);
        }
        /// <summary>
        /// Auto Generated Foreign Key Child,  all tbProjectStaffing where FK is Project and not tbProjectStaffing
        /// </summary>

       public  async virtual Task<ICollection<ProjectStaffing>> ProjectStaffingProjectFKs(string sqlFilter = "")
        {
            return await DTO.ProjectStaffing("" 
                + "SELECT * FROM tbProjectStaffing WHERE ProjectFK  = " + this.EntryID      +sqlFilter);
        }
        /// <summary>
        /// Auto Generated Foreign Key Child,  all tbStaffReportIssues where FK is Affected and not tbStaffReportIssues
        /// </summary>

       public  async virtual Task<ICollection<StaffReportIssues>> StaffReportIssuesProjectAffectedFKs(string sqlFilter = "")
        {
            // Unlike the other child methods, this passes only a condition fragment, "
            // ProjectAffected  = 7" for EntryID 7 plus sqlFilter, with no SELECT or table name.
            // DTO.StaffReportIssues therefore receives differently shaped text than its siblings.
            return await DTO.StaffReportIssues("" 
                + " ProjectAffected  = " + this.EntryID      +sqlFilter);
        }
		
        #endregion


        #region __Parent Methods__
		
        /// <summary>
        /// Auto Generated Foreign Key Parent joining tbProject where PK is Parent
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("ProjectParentFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ParentFK")]
        public virtual Project ProjectParentFK
        {
            get
            {
                  // A null ParentFK returns null without a query. The ?? assignment caches only a
                  // non-null result: if no row matches, FirstOrDefault yields null, nothing is
                  // stored and every later read runs the query again.
                  if (ParentFK == null)
                        return null;
                   return _ProjectParentFK ?? (_ProjectParentFK = DTO.Project_X("SELECT * FROM tbProject WHERE EntryID =" + ParentFK.ToString()).FirstOrDefault());
            }
        }
		/// <summary>
        /// Auto Generated Foreign Key Parent joining tbNoncorporate where PK is TeamLead
        /// </summary>
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("ProjectTeamLeadFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("TeamLeadFK")]
        public virtual Noncorporate NoncorporateTeamLeadFK
        {
            get
            {
                  // TeamLeadFK is a nullable int on its property, so both null and values below 1,
                  // such as 0, count as having no team lead and skip the query.
                  if (TeamLeadFK == null || TeamLeadFK < 1)
                        return null;
                   return _NoncorporateTeamLeadFK ?? (_NoncorporateTeamLeadFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID =" + TeamLeadFK.ToString()).FirstOrDefault());
            }
        }
		/// <summary>
        /// Auto Generated Foreign Key Parent joining tbCustomer where PK is Client
        /// </summary>
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("ProjectClients")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("Client")]
        public virtual Customer CustomerClient
        {
            get
            {
                  if (Client == null)
                        return null;
                   // The customer is looked up by EntryID equal to the Client column. For example,
                   // Client 42 runs "SELECT * FROM tbCustomer WHERE EntryID =42" once and then
                   // serves the cached row.
                   return _CustomerClient ?? (_CustomerClient = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID =" + Client.ToString()).FirstOrDefault());
            }
        }
		/// <summary>
        /// Auto Generated Foreign Key Parent joining tbDepartment where PK is DepartmentFK
        /// </summary>
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("ProjectDepartmentFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("DepartmentFK")]
        public virtual Department DepartmentDepartmentFK
        {
            get
            {
                  if (DepartmentFK == null)
                        return null;
                   return _DepartmentDepartmentFK ?? (_DepartmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID =" + DepartmentFK.ToString()).FirstOrDefault());
            }
        }
		/// <summary>
        /// Auto Generated Foreign Key Parent joining tbFrequency where PK is BillingFrequency
        /// </summary>
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("ProjectBillingFrequencyFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("BillingFrequencyFK")]
        public virtual Frequency FrequencyBillingFrequencyFK
        {
            get
            {
                  if (BillingFrequencyFK == null)
                        return null;
                   return _FrequencyBillingFrequencyFK ?? (_FrequencyBillingFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID =" + BillingFrequencyFK.ToString()).FirstOrDefault());
            }
        }
		
        #endregion

        #region __PK  ALL(Customcolumns)__

         /// <summary>
         /// Returns a Sql Filter string of parameter delimited by comma: SysDataSP, UserEntryID, SessionID, Search, pageNo, pageSize 
         /// </summary>
         /// <returns>string Sql Filter string of parameter delimited by comma</returns>
         public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Builds "<SysDataSP> <user>,<session>,<search>,<pageNo>,<pageSize>", passing "0" as
            // the fallback for both session reads. The session id goes through
            // SingleQuotesExceptNull and the search through valNull before joining. The page
            // numbers use the invariant culture, so with the defaults the text always ends ",1,25"
            // whatever the thread culture. If SysDataSP is unset, the null concatenates as empty
            // and the text begins with a space.
            return   SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID,"0") +","+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) +","+ Utils.valNull(search) +","+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +","+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion

        #region __PK  RowFirst__
        
        /// <summary>
        /// Returns a Sql Filter string of parameter delimited by comma: SysDataSP, UserEntryID, SessionID, Search, EntryID 
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // Uses the same prefix as ALL but puts the row id where the paging values would go, so
            // id 7 ends the text with ",7". RowLast, RowPrevious and RowNext build exactly the
            // same string, so nothing in it marks which direction was asked for.
            return   SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID,"0") +","+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) +","+ Utils.valNull(search) +","+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion

        #region __PK  RowLast__

        /// <summary>
        /// Returns a Sql Filter string of parameter delimited by comma: SysDataSP, UserEntryID, SessionID, Search, EntryID 
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return   SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID,"0") +","+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) +","+ Utils.valNull(search) +","+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion

        #region __PK  RowPrevious__

        /// <summary>
        /// Returns a Sql Filter string of parameter delimited by comma: SysDataSP, UserEntryID, SessionID, Search, EntryID 
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return   SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID,"0") +","+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) +","+ Utils.valNull(search) +","+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion

        #region __PK  RowNext__
         
        /// <summary>
        /// Returns a Sql Filter string of parameter delimited by comma: SysDataSP, UserEntryID, SessionID, Search, EntryID 
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return   SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID,"0") +","+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) +","+ Utils.valNull(search) +","+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public DateTime? Created { get; set; }
        /// <summary>
        /// These values, together with the cost doubles, Creator, Modifier, Flag, ID, Note,
        /// ProjectCode and ProjectTypeName, are never written by ToStringUrlParameters, so they do
        /// not reach URL or JSON strings.
        /// </summary>
        public DateTime? Modified { get; set; }
        public double ProjectArea { get; set; }
        public double ProjectLaborCost { get; set; }
        public double ProjectMaterielCost { get; set; }
        public double ProjectServicedCost { get; set; }
        public double ProjectGrandCost { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string Creator { get; set; }
        /// <summary>
        /// EntryID is the key used by every child query and is written to URL strings only when it
        /// is at least 1. ID is a separate column that no lookup here uses.
        /// </summary>
        public int EntryID { get; set; }
        public int Flag { get; set; }
        public int ID { get; set; }
        /// <summary>
        /// Always written to URL strings through bool's string conversion, as "IsDeleted=True" or
        /// "IsDeleted=False".
        /// </summary>
        public bool IsDeleted { get; set; }
        public string Modifier { get; set; }
        /// <summary>
        /// Note and Notes are separate properties, and only Notes is serialised.
        /// </summary>
        public string Note { get; set; }
        public string Notes { get; set; }
        public string ProjectCode { get; set; }
        public string ProjectName { get; set; }
        public string ProjectTypeName { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written, so an unsaved row shows "SysRowVersion=0".
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public DateTime? ActualCompletionDate { get; set; }
        public DateTime? ActualStartDate { get; set; }
        public int? BillingFrequencyFK { get; set; }
        /// <summary>
        /// This is the foreign key to tbCustomer read by CustomerClient, despite lacking the FK
        /// suffix.
        /// </summary>
        public int? Client { get; set; }
        public int? DepartmentFK { get; set; }
        public int? ParentFK { get; set; }
        /// <summary>
        /// Static, so one value is shared by every Project instance and every request in the
        /// process. ALL and the Row* builders put it first as the procedure name.
        /// </summary>
        public static string SysDataSP { get; set; }
        public DateTime? TargetCompletionDate { get; set; }
        public DateTime? TargetStartDate { get; set; }
        /// <summary>
        /// Declared nullable, although the private _TeamLeadFK field is a plain int. This public
        /// property is the one every member of the class reads.
        /// </summary>
        public int? TeamLeadFK { get; set; }
    }
}
