/*
 * Maps one row of dbo.tbSupportActions to an entity with validation and display metadata, and
 * builds the SQL text used to read those rows. SupportActions keeps row values in private fields
 * behind plain properties. It loads its Support, DataChangeRequest and SqlChangeRequest parents on
 * demand through DTO calls keyed on the foreign-key values, and renders itself as URL-style,
 * JSON-style or flat strings from one shared builder. Its static ALL and Row* methods, and
 * SupportActions_Search.Search, each return a select over the routine named by SysDataSP. They
 * pass 'dbo.fnSupportActions()', the session user and the session id, then paging or filter
 * arguments.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Net.Http;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Collections;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity Framework maps this class to dbo.tbSupportActions. The property names must match that
    /// table's column names for the mapping to hold.
    /// </summary>
    [Table("tbSupportActions", Schema = "dbo")]
    
   
    public class SupportActions
    {

        /// <summary>
        /// Backing fields for the mapped columns. The DebuggerBrowsable attributes hide them in the
        /// debugger, so only the public properties show when the object is inspected.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _entryid;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _supportfk;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _actiontaken;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _datachangerequestfk;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _sqlchangerequestfk;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _isresolvedcompletely;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _createdby;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _createdon;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _updatedby;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _updatedon;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _isdeleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _sysrowversion;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _sysref;

        
		/// <summary>
		/// Caches for the parent rows. Each one is filled on the first read of its navigation
		/// property and returned on later reads, so each parent costs at most one query once found.
		/// </summary>
		private Support _supportsupportfk;
		private DataChangeRequest _supportactionsdatachangerequestfk;
		private SqlChangeRequest _supportactionssqlchangerequestfk;


		public SupportActions()
		{
		}

        /// <summary>
        /// Default routine name used by ALL and the Row* builders. It is static and reachable only
        /// through SysDataSP, so a change made there applies to every caller in the process.
        /// </summary>
        private static string _sysdatasp = "sp_Data";
        /// <summary>
        /// EntryID is the database identity key. Because ToStringUrlParameters emits it only when
        /// it is 1 or more, a new unsaved object (0) gets no EntryID segment.
        /// </summary>
        [Key()]
       
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID
        {
            get {
				return this._entryid; }
            set {
					this._entryid = value; }
				}
        
        /// <summary>
        /// Required key of the owning Support row. The same value drives the lazy SupportSupportFK
        /// lookup, which only runs when SupportFK is 1 or more.
        /// </summary>
        [ForeignKey("SupportSupportFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Support")]
		[Required()]
		public int SupportFK
        {
            get {
				return this._supportfk; }
            set {
					this._supportfk = value; }
				}
        
		/// <summary>
		/// Required free text, capped at 800 characters by MaxLength. It is rendered as a
		/// multi-line text box.
		/// </summary>
		[MaxLength(800)]
		[Display(Name = "Action Taken")]
		[DataType(DataType.MultilineText)]
		[Required()]
		public string ActionTaken
        {
            get {
				return this._actiontaken; }
            set {
					this._actiontaken = value; }
				}
        
        /// <summary>
        /// Optional link to a data change request. A null value suppresses both the URL segment and
        /// the parent lookup.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Data Change Request")]
		public int? DataChangeRequestFK
        {
            get {
				return this._datachangerequestfk; }
            set {
					this._datachangerequestfk = value; }
				}
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Sql Change Request")]
		public int? SqlChangeRequestFK
        {
            get {
				return this._sqlchangerequestfk; }
            set {
					this._sqlchangerequestfk = value; }
				}
        
		/// <summary>
		/// A bool can never be missing, so Required here never fails. The value is always written
		/// into the key strings as True or False.
		/// </summary>
		[Display(Name = "Resolved Completely?")]
		[Required()]
		public bool IsResolvedCompletely
        {
            get {
				return this._isresolvedcompletely; }
            set {
					this._isresolvedcompletely = value; }
				}
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy
        {
            get {
				return this._createdby; }
            set {
					this._createdby = value; }
				}
        
        /// <summary>
        /// DisplayFormat applies in edit mode too, so the edit box shows day, abbreviated month and
        /// four-digit year rather than the culture's default date pattern.
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn
        {
            get {
				return this._createdon; }
            set {
					this._createdon = value; }
				}
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy
        {
            get {
				return this._updatedby; }
            set {
					this._updatedby = value; }
				}
        
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn
        {
            get {
				return this._updatedon; }
            set {
					this._updatedon = value; }
				}
        
		/// <summary>
		/// Deletion is a flag on the row rather than a physical delete. It is always written into
		/// the key strings.
		/// </summary>
		[Display(Name = "Deleted?")]
		[Required()]
		public bool IsDeleted
        {
            get {
				return this._isdeleted; }
            set {
					this._isdeleted = value; }
				}
        
		/// <summary>
		/// HiddenInput makes MVC editors carry this value as a hidden field, so it goes back to the
		/// server unchanged on post.
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion
        {
            get {
				return this._sysrowversion; }
            set {
					this._sysrowversion = value; }
				}
        
        /// <summary>
        /// Optional reference text, capped at 150 characters. An empty value gives a bare
        /// "?SysRef=" at the end of the key strings.
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef
        {
            get {
				return this._sysref; }
            set {
					this._sysref = value; }
				}
        
        /// <summary>
        /// Fixed names used to refer to this entity, its table and its row-source function without
        /// reflection. _SelectSQL is the same function text that ALL, the Row* methods and Search
        /// pass to SysDataSP.
        /// </summary>
        public string _ModelName
        {
            get { return "SupportActions"; }
        }
        
        public string _TableName
        {
            get { return "dbo.tbSupportActions"; }
        }
        
        public string _SelectSQL
        {
            get { return "dbo.fnSupportActions()"; }
        }

        /// <summary>
        /// Builds the key without parents, then removes every '&amp;'. For EntryID 5, SupportFK 3,
        /// ActionTaken "Reset" and no change-request links, the output starts
        /// "?EntryID=5?SupportFK=3?ActionTaken=Reset?IsResolvedCompletely=True".
        /// </summary>
        public override string ToString()
        {
            string key = ToStringUrlParameters();
            return key.Replace("?&", "?").Replace(",,", ",").Replace("&", "");            
        }

        /// <summary>
        /// Defaults to withParents true, so each set foreign key is replaced by the parent's own
        /// key string. This reads the lazy parent properties and may run their queries. Every
        /// '&amp;' becomes ',' and every '=' becomes ':', which gives a comma-separated,
        /// colon-paired form.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            string key = ToStringUrlParameters(withParents);
            return key.Replace("?&", "?").Replace(",,", ",").Replace(",}", "}").Replace("&", ",").Replace("=", ":");
        }
        
        /// <summary>
        /// Shared builder behind ToString, ToStringJson and ToStringUrl. Each value becomes a
        /// "?Name=value&amp;" segment. When withParents is true, a set foreign key is replaced by a
        /// nested segment holding the parent's ToStringUrlParameters output.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // The segment order follows the property order and must stay fixed, because the three
            // callers only post-process this text. A null CreatedBy, CreatedOn, UpdatedBy or
            // UpdatedOn still emits its name, followed by no value and no '&'.
            return "" //url parameters, not IEnumerable
				+ ((EntryID >= 1) ? "?EntryID=" + EntryID.ToString() + "&" : "")
				+ ((SupportFK >= 1) ? (withParents) ? "?SupportSupportFK=" + SupportSupportFK.ToStringUrlParameters(withParents) + "&" : "?SupportFK=" + SupportFK.ToString() + "&" : "")
				+ ((string.IsNullOrEmpty(ActionTaken)) ? "" : "?ActionTaken=" + ActionTaken + "&")
				+ ((DataChangeRequestFK == null) ? "" : (withParents) ? "?DataChangeRequestDataChangeRequestFK=" + DataChangeRequestDataChangeRequestFK.ToStringUrlParameters(withParents) + "&" : "?DataChangeRequestFK=" + DataChangeRequestFK.ToString() + "&")
				+ ((SqlChangeRequestFK == null) ? "" : (withParents) ? "?SqlChangeRequestSqlChangeRequestFK=" + SqlChangeRequestSqlChangeRequestFK.ToStringUrlParameters(withParents) + "&" : "?SqlChangeRequestFK=" + SqlChangeRequestFK.ToString() + "&")
				+ "?IsResolvedCompletely=" + IsResolvedCompletely.ToString() + "&"
				+ ((CreatedBy == null) ? "?CreatedBy=" : "?CreatedBy=" + CreatedBy.ToString() + "&")
				+ ((CreatedOn == null) ? "?CreatedOn=" : "?CreatedOn=" + CreatedOn.ToString() + "&")
				+ ((UpdatedBy == null) ? "?UpdatedBy=" : "?UpdatedBy=" + UpdatedBy.ToString() + "&")
				+ ((UpdatedOn == null) ? "?UpdatedOn=" : "?UpdatedOn=" + UpdatedOn.ToString() + "&")
				+ "?IsDeleted=" + IsDeleted.ToString() + "&"
				+ "?SysRowVersion=" + SysRowVersion.ToString() + "&"
				+ ((string.IsNullOrEmpty(SysRef)) ? "?SysRef=" : "?SysRef=" + SysRef + "&")
				+ "";
        }
        
        /// <summary>
        /// Removes every '?', '}' and '&amp;' from the parentless key. For EntryID 5 and SupportFK
        /// 3, the output starts "EntryID=5SupportFK=3", one run of name=value pairs with no
        /// separators.
        /// </summary>
        public string ToStringUrl()
        {
            string key = ToStringUrlParameters();
            return key.Replace("?", "").Replace("}", "").Replace("&", "");
        }
        
        //OTHERS
		[InverseProperty("SupportActionsSupportFKs")]
        [ForeignKey("SupportFK")]
		public virtual Support SupportSupportFK
		{
			get
			{
				// A SupportFK below 1 is treated as no parent: the getter returns null without
				// querying.
				if (SupportFK >= 1) {
					// Only a null cache triggers the query. If no row matches, FirstOrDefault
					// leaves the cache null, and the next read queries again.
					if (_supportsupportfk == null) {
						_supportsupportfk = DTO.Support_X("SELECT * FROM tbSupport WHERE EntryID=" + SupportFK.ToString()).FirstOrDefault();
					}
					return _supportsupportfk;
				}
				else return null;
			}
		}
		
		[InverseProperty("SupportActionsDataChangeRequestFKs")]
        [ForeignKey("DataChangeRequestFK")]
		public virtual DataChangeRequest DataChangeRequestDataChangeRequestFK
		{
			get
			{
				// Same lazy pattern as SupportSupportFK, but null rather than a value below 1
				// means no link. A null result from the lookup is re-queried on the next read.
				if (DataChangeRequestFK != null) {
					if (_supportactionsdatachangerequestfk == null) {
						_supportactionsdatachangerequestfk = DTO.DataChangeRequest_X("SELECT * FROM tbDataChangeRequest WHERE EntryID=" + DataChangeRequestFK.ToString()).FirstOrDefault();
					}
					return _supportactionsdatachangerequestfk;
				}
				else return null;
			}
		}
		
		[InverseProperty("SupportActionsSqlChangeRequestFKs")]
        [ForeignKey("SqlChangeRequestFK")]
		public virtual SqlChangeRequest SqlChangeRequestSqlChangeRequestFK
		{
			get
			{
				// Same lazy pattern for the SQL change request. The cache is filled only when a
				// matching row is returned.
				if (SqlChangeRequestFK != null) {
					if (_supportactionssqlchangerequestfk == null) {
						_supportactionssqlchangerequestfk = DTO.SqlChangeRequest_X("SELECT * FROM tbSqlChangeRequest WHERE EntryID=" + SqlChangeRequestFK.ToString()).FirstOrDefault();
					}
					return _supportactionssqlchangerequestfk;
				}
				else return null;
			}
		}

        /// <summary>
        /// The getter is private, so outside code can replace the routine name but cannot read it.
        /// The value is shared by all SupportActions queries built after the change.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _sysdatasp; }
            set { _sysdatasp = value; }
        }
		
       
        /// <summary>
        /// Builds the paged list query. Positional arguments follow the routine name: the function
        /// text, the session user id, the quoted session id, the search value, then page number and
        /// page size. pageNo 2 with pageSize 25 ends the call with ", 2, 25)".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) 
        { 
            // Both numbers use InvariantCulture, so the digits and any minus sign come out the
            // same whatever the thread culture. The SQL text therefore does not change with the
            // user's locale.
            return $"select * from {SysDataSP}('dbo.fnSupportActions()', {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, {Utils.valNull(search)}, {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)})"; 
        }
        /// <summary>
        /// Uses the same argument layout as ALL, but the page-number slot carries a fixed negative
        /// code (-1 here) and the page-size slot carries the row id. RowFirst(42) ends with ", -1,
        /// 42)".
        /// </summary>
        public static string RowFirst(int id, string search = "") 
        { 
            return $"select * from {SysDataSP}('dbo.fnSupportActions()', {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, {Utils.valNull(search)}, -1, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)})"; 
        }
        /// <summary>
        /// Same call as RowFirst with code -2 in the page-number slot. Only the code tells these
        /// row requests apart.
        /// </summary>
        public static string RowLast(int id, string search = "") 
        { 
            return $"select * from {SysDataSP}('dbo.fnSupportActions()', {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, {Utils.valNull(search)}, -2, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)})"; 
        }
        /// <summary>
        /// Same layout with code -3. id is the row the request is taken relative to.
        /// </summary>
        public static string RowPrevious(int id, string search = "") 
        { 
            return $"select * from {SysDataSP}('dbo.fnSupportActions()', {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, {Utils.valNull(search)}, -3, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)})"; 
        }
        /// <summary>
        /// Same layout with code -4. The four codes -1 to -4 must stay distinct from any real page
        /// number.
        /// </summary>
        public static string RowNext(int id, string search = "") 
        { 
            return $"select * from {SysDataSP}('dbo.fnSupportActions()', {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, {Utils.valNull(search)}, -4, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)})"; 
        }
    }


   
    /// <summary>
    /// Excluding SysDataSP from model binding keeps posted form or query values from setting the
    /// routine name during a search request.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class SupportActions_Search
    {
        /// <summary>
        /// Each searchable column has a _1 and a _2 field, the start and end of a range. All are
        /// nullable, so an unset bound stays null rather than 0 or false.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _entryid_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _supportfk_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _actiontaken_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _datachangerequestfk_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _sqlchangerequestfk_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _isresolvedcompletely_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _entryid_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _supportfk_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _actiontaken_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _datachangerequestfk_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _sqlchangerequestfk_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _isresolvedcompletely_2;

        
		/// <summary>
		/// Per-instance routine name. Unlike SupportActions.SysDataSP it is not static, so changing
		/// it affects only this search object.
		/// </summary>
		private string _sysdatasp = "sp_Data";

        
		/// <summary>
		/// Lower bound for EntryID. The _2 properties compare themselves against the _1 property
		/// named in their GenericCompare attribute.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get { return _entryid_1; }
            set {  _entryid_1 = value;  }
        }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SupportFK")]
        public int? SupportFK_1
        {
            get { return _supportfk_1; }
            set {  _supportfk_1 = value;  }
        }
        
        [Display(Name = "ActionTaken")]
        [MaxLength(800)]
        public string ActionTaken_1
        {
            get { return _actiontaken_1; }
            set {  _actiontaken_1 = value;  }
        }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DataChangeRequestFK")]
        public int? DataChangeRequestFK_1
        {
            get { return _datachangerequestfk_1; }
            set {  _datachangerequestfk_1 = value;  }
        }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SqlChangeRequestFK")]
        public int? SqlChangeRequestFK_1
        {
            get { return _sqlchangerequestfk_1; }
            set {  _sqlchangerequestfk_1 = value;  }
        }
        
        [Display(Name = "IsResolvedCompletely")]
        public bool? IsResolvedCompletely_1
        {
            get { return _isresolvedcompletely_1; }
            set {  _isresolvedcompletely_1 = value;  }
        }
        
        /// <summary>
        /// GenericCompare ties this end bound to EntryID_1 with a greater-than-or-equal rule. An
        /// end of 3 with a start of 7 is reported with the attribute's error message.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2
        {
            get { return _entryid_2; }
            set {  _entryid_2 = value;  }
        }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SupportFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "SupportFK")]
        public int? SupportFK_2
        {
            get { return _supportfk_2; }
            set {  _supportfk_2 = value;  }
        }
        
        [Display(Name = "ActionTaken")]
        [MaxLength(800)]
        public string ActionTaken_2
        {
            get { return _actiontaken_2; }
            set {  _actiontaken_2 = value;  }
        }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DataChangeRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DataChangeRequestFK")]
        public int? DataChangeRequestFK_2
        {
            get { return _datachangerequestfk_2; }
            set {  _datachangerequestfk_2 = value;  }
        }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SqlChangeRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "SqlChangeRequestFK")]
        public int? SqlChangeRequestFK_2
        {
            get { return _sqlchangerequestfk_2; }
            set {  _sqlchangerequestfk_2 = value;  }
        }
        
        [Display(Name = "IsResolvedCompletely")]
        public bool? IsResolvedCompletely_2
        {
            get { return _isresolvedcompletely_2; }
            set {  _isresolvedcompletely_2 = value;  }
        }

        /// <summary>
        /// Set-only from outside, like the static version on SupportActions. The Bind exclusion
        /// above keeps request data from reaching this setter during binding.
        /// </summary>
        public string SysDataSP
        {
            private get { return _sysdatasp; }
            set { _sysdatasp = value; }
        }
        

		public SupportActions_Search()
		{
		}

        /// <summary>
        /// Builds the filtered query from the range fields. The routine receives its arguments only
        /// by position, so the order here must match its parameter list exactly.
        /// </summary>
        public string Search()
        {
            // Numbers pass through valNull with its second argument true, while ActionTaken_1 uses
            // the one-argument form. A null bound goes through ?. as a null string, so an unset
            // filter reaches valNull as null.
            return $"select * from {SysDataSP}('dbo.fnSupportActions()', {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}"
				+ ", " + Utils.valNull(EntryID_1?.ToString(), true)
				+ ", " + Utils.valNull(EntryID_2?.ToString(), true)
				+ ", " + Utils.valNull(SupportFK_1?.ToString(), true)
				+ ", " + Utils.valNull(SupportFK_2?.ToString(), true)
				+ ", " + Utils.valNull(ActionTaken_1)
				+ ", " + Utils.valNull(DataChangeRequestFK_1?.ToString(), true)
				+ ", " + Utils.valNull(DataChangeRequestFK_2?.ToString(), true)
				+ ", " + Utils.valNull(SqlChangeRequestFK_1?.ToString(), true)
				+ ", " + Utils.valNull(SqlChangeRequestFK_2?.ToString(), true)
				+ ", " + Utils.valNull(IsResolvedCompletely_1?.ToString(), true) + ")";
        }
    }


}
