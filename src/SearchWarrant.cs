/*
 * Maps one tbSearchWarrant row to an entity with display and validation attributes, lazily loaded
 * parent records, child-row queries and builders for stored-procedure call text. The foreign-key
 * ints CaseSuspectFK, SearchLocationFK, RequestedBy and GrantedBy drive two things: the parent
 * getters, which query once and cache the first match, and ToStringUrlParameters, which either
 * writes the raw id or nests the parent's own serialisation. ToString, ToStringJson and
 * ToStringUrl are all derived from ToStringUrlParameters by character replacement. The static ALL
 * and Row* builders share the SysDataSP procedure name and embed session values plus paging or
 * navigation ids.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Threading.Tasks;
    using System.Web.Mvc;

    using ErpWeb.Services.MyCode;

    [Table("tbSearchWarrant", Schema = "dbo")]
    public partial class SearchWarrant
    {

        public SearchWarrant()
        {
        }

        /// <summary>
        /// Static, so a value assigned through SysDataSP changes the procedure named in every later
        /// ALL and Row* call in the process, not just for one instance.
        /// </summary>
        private static string _SysDataSP = "Security_CheckSessionReadTable";

        /// <summary>
        /// Assigned by the database; serialisation treats any value below 1 as unsaved and leaves
        /// the key out.
        /// </summary>
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }


        /// <summary>
        /// The default 0 counts as no parent: the navigation getter returns null and
        /// ToStringUrlParameters omits the field.
        /// </summary>
        [Display(Name = "Case Suspect")]
        [Required]
        [ForeignKey("CaseSuspectCaseSuspectFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int CaseSuspectFK { get; set; }

        [Display(Name = "Search Location")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int SearchLocationFK { get; set; }

        [Display(Name = "Expected Search Date")]
        [Required]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime ExpectedSearchDate { get; set; }

        /// <summary>
        /// Nullable; when it has no value the key is left out of ToStringUrlParameters rather than
        /// written empty.
        /// </summary>
        [Display(Name = "Actual Search Date")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? ActualSearchDate { get; set; }

        [Display(Name = "Requested By")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int RequestedBy { get; set; }

        [Display(Name = "Date Requested")]
        [Required]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime DateRequested { get; set; }

        [Display(Name = "Date Granted")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? DateGranted { get; set; }

        /// <summary>
        /// Nullable, so its getter and serialiser test HasValue instead of &lt; 1; a stored 0 still
        /// counts as set and triggers a lookup.
        /// </summary>
        [Display(Name = "Granted By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? GrantedBy { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden input so the value goes back with posted forms; it is always
        /// serialised, even when 0.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string _ModelName { get { return "SearchWarrant"; } }
        public string _TableName { get { return "tbSearchWarrant"; } }
        /// <summary>
        /// Unfiltered select of every column and row in the table.
        /// </summary>
        public string _SelectSQL { get { return "select * from tbSearchWarrant"; } }

        public override string ToString()
        {
            // Turns braces into square brackets and strips every ampersand; with withParents false
            // the output stays flat, e.g. {"EntryID":5,} becomes ["EntryID":5,].
            return ToStringUrlParameters(false).Replace("{", "[").Replace("}", "]").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Replacements run in order, so a later one sees the output of earlier ones:
            // {"EntryID":5,"IsDeleted":false,} becomes ["EntryID].[5,[IsDeleted].[false,] because
            // ,\" and \": are rewritten before :\" is tried. withParents defaults to true here, so
            // each set foreign key pulls in its parent record.
            return ToStringUrlParameters(withParents).Replace("{", "[").Replace("}", "]").Replace(",\"", ",[").Replace("\":", "].[").Replace(":\"", "!\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Builds a brace-wrapped key:value list, each pair ending in a comma, including the
            // last one before the closing brace. Dates are concatenated with the current culture's
            // default DateTime text, not the dd-MMM-yyyy display format. IsDeleted is lowercased
            // to true or false, and SysRef alone is quoted and dropped when null or empty. With
            // withParents, each foreign key is replaced by the parent's ToStringUrlParameters,
            // which runs that parent's lazy query.
            return "{" +
                (EntryID < 1 ? "" : "\"EntryID\":" + EntryID + ",") +
                (CaseSuspectFK < 1 ? "" : (withParents ? "\"CaseSuspectCaseSuspectFK\":" + CaseSuspectCaseSuspectFK.ToStringUrlParameters(withParents) + "," : "\"CaseSuspectFK\":" + CaseSuspectFK + ",")) +
                (SearchLocationFK < 1 ? "" : (withParents ? "\"AddressLocationSearchLocationFK\":" + AddressLocationSearchLocationFK.ToStringUrlParameters(withParents) + "," : "\"SearchLocationFK\":" + SearchLocationFK + ",")) +
                ("\"ExpectedSearchDate\":" + ExpectedSearchDate + ",") +
                (!ActualSearchDate.HasValue ? "" : ("\"ActualSearchDate\":" + ActualSearchDate + ",")) +
                (RequestedBy < 1 ? "" : (withParents ? "\"EmployeeRequestedBy\":" + EmployeeRequestedBy.ToStringUrlParameters(withParents) + "," : "\"RequestedBy\":" + RequestedBy + ",")) +
                ("\"DateRequested\":" + DateRequested + ",") +
                (!DateGranted.HasValue ? "" : ("\"DateGranted\":" + DateGranted + ",")) +
                (!GrantedBy.HasValue ? "" : (withParents ? "\"EmployeeGrantedBy\":" + EmployeeGrantedBy.ToStringUrlParameters(withParents) + "," : "\"GrantedBy\":" + GrantedBy + ",")) +
                (!CreatedBy.HasValue ? "" : ("\"CreatedBy\":" + CreatedBy + ",")) +
                (!CreatedOn.HasValue ? "" : ("\"CreatedOn\":" + CreatedOn + ",")) +
                (!UpdatedBy.HasValue ? "" : ("\"UpdatedBy\":" + UpdatedBy + ",")) +
                (!UpdatedOn.HasValue ? "" : ("\"UpdatedOn\":" + UpdatedOn + ",")) +
                ("\"IsDeleted\":" + IsDeleted.ToString().ToLower() + ",") +
                ("\"SysRowVersion\":" + SysRowVersion + ",") +
                (string.IsNullOrEmpty(SysRef) ? "" : ("\"SysRef\":\"" + SysRef + "\",")) +
                "}";
        }

        public string ToStringUrl()
        {
            // Removes braces and commas, so pairs run together without separators, e.g.
            // "EntryID":5"IsDeleted":false.
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace(",", "");
        }




        [ForeignKey("CaseSuspectFK")]
        [InverseProperty("SearchWarrantCaseSuspectFKs")]
        public virtual CaseSuspect CaseSuspectCaseSuspectFK
        {
            get
            {
                // Returns null for a key below 1; otherwise returns the cached record, or runs the
                // query once and caches its first row. A null result is not cached, so later reads
                // query again. The cache is never cleared, so changing CaseSuspectFK after the
                // first read still returns the earlier parent.
                return CaseSuspectFK < 1 ? null : _CaseSuspectCaseSuspectFK ?? (_CaseSuspectCaseSuspectFK = DTO.CaseSuspect_X("select * from CaseSuspect where EntryID = " + CaseSuspectFK).FirstOrDefault());
            }
        }
        private CaseSuspect _CaseSuspectCaseSuspectFK;

        [ForeignKey("SearchLocationFK")]
        [InverseProperty("SearchWarrantSearchLocationFKs")]
        public virtual AddressLocation AddressLocationSearchLocationFK
        {
            get
            {
                // Same lazy pattern as CaseSuspectCaseSuspectFK, keyed on SearchLocationFK and
                // reading AddressLocation.
                return SearchLocationFK < 1 ? null : _AddressLocationSearchLocationFK ?? (_AddressLocationSearchLocationFK = DTO.AddressLocation_X("select * from AddressLocation where EntryID = " + SearchLocationFK).FirstOrDefault());
            }
        }
        private AddressLocation _AddressLocationSearchLocationFK;

        [ForeignKey("RequestedBy")]
        [InverseProperty("SearchWarrantRequestedBys")]
        public virtual Employee EmployeeRequestedBy
        {
            get
            {
                // Same lazy pattern, keyed on RequestedBy and reading Employee.
                return RequestedBy < 1 ? null : _EmployeeRequestedBy ?? (_EmployeeRequestedBy = DTO.Employee_X("select * from Employee where EntryID = " + RequestedBy).FirstOrDefault());
            }
        }
        private Employee _EmployeeRequestedBy;

        [ForeignKey("GrantedBy")]
        [InverseProperty("SearchWarrantGrantedBys")]
        public virtual Employee EmployeeGrantedBy
        {
            get
            {
                // Same lazy pattern, but skipped only when GrantedBy has no value, so any non-null
                // id is looked up.
                return !GrantedBy.HasValue ? null : _EmployeeGrantedBy ?? (_EmployeeGrantedBy = DTO.Employee_X("select * from Employee where EntryID = " + GrantedBy).FirstOrDefault());
            }
        }
        private Employee _EmployeeGrantedBy;


        /// <summary>
        /// Outside code can set the procedure name, but only this class can read it back.
        /// </summary>
        public static string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Single quotes in search are doubled so the text stays inside the quoted argument,
            // e.g. O'Neil becomes O''Neil; a null search becomes empty. User and session ids are
            // read from the session each time the string is built, and page numbers use invariant
            // culture so they always print as plain digits.
            return "exec " + SysDataSP + " 'SearchWarrant_X:=_Security_UpdateDateVersion', '||php||{\"AppName\":\"ErpWebApi_\", \"HostName\":\"" + Environment.MachineName + "\", \"UserID\":" + Utils.GetSessionValue(Sessions.UserEntryID) + ", \"SessionID\":" + Utils.GetSessionValue(Sessions.SessionID) + ", \"ReadTableName\":\"SearchWarrant_X\", \"Search\":\"" + (search ?? "").Replace("'", "''") + "\", \"PageNo\":" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", \"PageSize\":" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
        }

        public static string RowFirst(int id, string search = "")
        {
            // Same payload as ALL, with RowFirstID carrying the id in place of PageNo and
            // PageSize.
            return "exec " + SysDataSP + " 'SearchWarrant_X:=_Security_UpdateDateVersion', '||php||{\"AppName\":\"ErpWebApi_\", \"HostName\":\"" + Environment.MachineName + "\", \"UserID\":" + Utils.GetSessionValue(Sessions.UserEntryID) + ", \"SessionID\":" + Utils.GetSessionValue(Sessions.SessionID) + ", \"ReadTableName\":\"SearchWarrant_X\", \"Search\":\"" + (search ?? "").Replace("'", "''") + "\", \"RowFirstID\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
        }

        public static string RowLast(int id, string search = "")
        {
            // Same payload as ALL, with RowLastID carrying the id.
            return "exec " + SysDataSP + " 'SearchWarrant_X:=_Security_UpdateDateVersion', '||php||{\"AppName\":\"ErpWebApi_\", \"HostName\":\"" + Environment.MachineName + "\", \"UserID\":" + Utils.GetSessionValue(Sessions.UserEntryID) + ", \"SessionID\":" + Utils.GetSessionValue(Sessions.SessionID) + ", \"ReadTableName\":\"SearchWarrant_X\", \"Search\":\"" + (search ?? "").Replace("'", "''") + "\", \"RowLastID\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Same payload as ALL, with RowPreviousID carrying the id.
            return "exec " + SysDataSP + " 'SearchWarrant_X:=_Security_UpdateDateVersion', '||php||{\"AppName\":\"ErpWebApi_\", \"HostName\":\"" + Environment.MachineName + "\", \"UserID\":" + Utils.GetSessionValue(Sessions.UserEntryID) + ", \"SessionID\":" + Utils.GetSessionValue(Sessions.SessionID) + ", \"ReadTableName\":\"SearchWarrant_X\", \"Search\":\"" + (search ?? "").Replace("'", "''") + "\", \"RowPreviousID\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
        }

        public static string RowNext(int id, string search = "")
        {
            // Same payload as ALL, with RowNextID carrying the id.
            return "exec " + SysDataSP + " 'SearchWarrant_X:=_Security_UpdateDateVersion', '||php||{\"AppName\":\"ErpWebApi_\", \"HostName\":\"" + Environment.MachineName + "\", \"UserID\":" + Utils.GetSessionValue(Sessions.UserEntryID) + ", \"SessionID\":" + Utils.GetSessionValue(Sessions.SessionID) + ", \"ReadTableName\":\"SearchWarrant_X\", \"Search\":\"" + (search ?? "").Replace("'", "''") + "\", \"RowNextID\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
        }



        public virtual async Task<ICollection<SearchWarrantAttachment>> SearchWarrantAttachmentSearchWarrantFKs(string sqlFilter = "")
        {
            // Selects child rows whose SearchWarrantFK equals this EntryID. sqlFilter is appended
            // right after the id with no separator, so it must bring its own leading keyword, e.g.
            // " and IsDeleted = 0".
            return DTO.SearchWarrantAttachment(await MyCode.Utils.V("select * from SearchWarrantAttachment where SearchWarrantFK = " + EntryID + sqlFilter));
        }
        public virtual async Task<ICollection<SearchWarrantProcessing>> SearchWarrantProcessingSearchWarrantFKs(string sqlFilter = "")
        {
            // Same filter convention as the attachment query: sqlFilter follows the id directly.
            return await DTO.SearchWarrantProcessing("select * from SearchWarrantProcessing where SearchWarrantFK = " + EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<SearchWarrantProcessingException>> SearchWarrantProcessingExceptionSearchWarrantFKs(string sqlFilter = "")
        {
            // Same filter convention: sqlFilter follows the id directly and must start with its
            // own operator.
            return await DTO.SearchWarrantProcessingException("select * from SearchWarrantProcessingException where SearchWarrantFK = " + EntryID + sqlFilter);
        }
        // Columns BusinessLogic.NoncorporateQualification-SearchWarrant.cs reads on SearchWarrant.
        public int COABranchFK { get; set; }
        public int ComplainantName { get; set; }
        public int? ComplaintFK { get; set; }
        /// <summary>
        /// Not nullable, so it holds DateTime.MinValue until it is assigned.
        /// </summary>
        public DateTime DateProcessed { get; set; }
        public int HasWarrant { get; set; }
        public int? KeyEvidenceFK { get; set; }
        public int RegistrationNumber { get; set; }
        public int SearchPlace { get; set; }
        public int SearchWarrantCode { get; set; }
        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<SearchWarrantProcessingAction>> SearchWarrantProcessingActionSearchWarrantFKs(string sqlFilter = "")
        {
            // Unlike the other child queries, the filter must pass CRUD.IsFilterCondition or an
            // "Invalid filter" exception is thrown; an empty filter gets through only if that
            // check accepts it.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // EntryID goes in as the @id parameter, and AND is added here, so sqlFilter is a bare
            // condition with no leading keyword. The table name comes from a new
            // SearchWarrantProcessingAction's _TableName rather than a literal.
            return DTO.SearchWarrantProcessingAction(await global::ErpWeb.Services.MyCode.Utils.V("SELECT * FROM " + new SearchWarrantProcessingAction()._TableName + " WHERE SearchWarrantFK = @id" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter), new global::System.Data.SqlClient.SqlParameter("@id", EntryID)));
        }
        public int TrainingCourseName { get; set; }
    }
}
