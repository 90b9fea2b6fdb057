/*
 * Maps the audit plan table and turns its rows and filters into SQL text and plain strings.
 * AuditPlan holds one row, can load its parent by ParentFK and list its child plans and work items
 * through the DTO query helpers, and builds SELECT statements against the function named in its
 * static SysDataSP, using the current session's user and session ids. AuditPlan_Search holds
 * filter values and turns them into a SELECT with AND clauses. SysDataSP is pasted after FROM as
 * it stands, so it must be set before any builder output is run.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// One audit plan row. ParentFK links a plan to another plan in the same table, so plans form a
    /// tree.
    /// </summary>
    [Table("tbAuditPlan", Schema = "dbo")]
    public class AuditPlan
    {
        
        #region [Properties]
        #region [Standard Code]
        public AuditPlan()
        {
           
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _AuditPlanName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ParentFK;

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

        /// <summary>
        /// Cache for AuditPlanParentFK, filled on its first read that finds a parent. Changing
        /// ParentFK later does not reset it, so the earlier parent keeps being returned.
        /// </summary>
        private AuditPlan _AuditPlanParentFK;

        /// <summary>This is the Db DataSP Override</summary>    
        public static string SysDataSP { private get; set; } = "{{0}}";

        /// <summary>
        /// Identity key set by the database. ToStringUrlParameters writes it as an empty value
        /// while it is below 1, as on a new unsaved object.
        /// </summary>
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
            
        [Display(Name = "Audit Plan Name")]
        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        [Required]
        public string AuditPlanName { get { return _AuditPlanName; } set { _AuditPlanName = value; } }
            
        /// <summary>
        /// Null means the plan has no parent. Through the ForeignKey attribute this value drives
        /// the AuditPlanParentFK navigation.
        /// </summary>
        [Display(Name = "Parent")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("AuditPlanParentFK")]
        public int? ParentFK { get { return _ParentFK; } set { _ParentFK = value; } }
            
        [AllowHtml]
        [MaxLength(2500)]
        [Display(Name = "Notes")]
        [DataType(DataType.MultilineText)]
        public string Notes { get { return _Notes; } set { _Notes = value; } }
            
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
            
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
            
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
            
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
            
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
            
        /// <summary>
        /// Hidden in edit forms, but still written out by ToStringUrlParameters.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
            
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }

        
        #endregion [Standard Code]

       
        #region [Display Properties]
        /// <summary>
        /// Fixed names returned as they stand. No method shown here reads them.
        /// </summary>
        public string _ModelName { get { return "AuditPlan"; } }
        public string _TableName { get { return "tbAuditPlan"; } }
        public string _SelectSQL { get { return "SELECT * FROM AuditPlan"; } }
        
        /// <summary>
        /// Read-only. It is null when ParentFK is null, and also when the lookup returns no row.
        /// </summary>
        [ForeignKey("ParentFK"), InverseProperty("AuditPlanParentFKs")]
        public virtual AuditPlan AuditPlanParentFK
        {
            // For ParentFK 7 the filter is " AND EntryID = 7". The first match is cached, so the
            // lookup runs once per object unless it found nothing.
            get { return ParentFK.HasValue ? (this._AuditPlanParentFK ?? (this._AuditPlanParentFK = DTO.AuditPlan_X($" AND EntryID = {ParentFK.ToString()}").FirstOrDefault())) : (AuditPlan)null; }
        }

        /// <summary>
        /// Child plans whose ParentFK is this EntryID. sqlFilter is added verbatim after that
        /// condition, so it should start with " AND". The method has no await, so the query runs
        /// before the task is returned.
        /// </summary>
        public virtual async Task<ICollection<AuditPlan>> AuditPlanParentFKs(string sqlFilter = "")
        {
            return DTO.AuditPlan_X($"  AND ParentFK = {_EntryID.ToString()} " + sqlFilter);
        }        

        /// <summary>
        /// Same pattern as AuditPlanParentFKs, but for work items whose AuditPlanFK is this
        /// EntryID.
        /// </summary>
        public virtual async Task<ICollection<AuditPlanWork>> AuditPlanWorkAuditPlanFKs(string sqlFilter = "")
        {
            return DTO.AuditPlanWork_X($"  AND AuditPlanFK = {_EntryID.ToString()} " + sqlFilter );
        }        
        

        #region Functions
        /// <summary>
        /// Escapes backslashes before forward slashes, so the backslash added for "/" is not
        /// doubled. For example "a/b" becomes "a\/b", and then single quotes are dropped. Parents
        /// are not expanded.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\\", @"\\").Replace(@"/", @"\/").Replace("'", "");
        }
        /// <summary>
        /// Expands parents by default, then strips every brace and each quoted "~Parent" key. This
        /// flattens the parent chain's pairs into one run of text and also removes any braces
        /// inside values.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\\", @"\\").Replace(@"/", @"\/").Replace("{", "").Replace("}", "").Replace(@"""~Parent""", "");
        }
        /// <summary>
        /// Pairs are written back to back with no separator between them. Values are inserted
        /// without escaping, except in ToString, ToStringJson and ToStringUrl. Null or empty values
        /// become "". For EntryID 5 and name "Q1" the output starts {"EntryID": "5""AuditPlanName":
        /// "Q1""Notes": "". A null ParentFK leaves out its pair. With withParents, the parent's own
        /// output is nested under "~Parent", recursing up the chain. That throws a
        /// NullReferenceException if ParentFK is set but no parent row is found. Dates use the
        /// current culture's ToString, and IsDeleted prints True or False.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return $"{{" + 
                $"{(_EntryID >= 1 ? $@"""EntryID"": ""{_EntryID.ToString()}""" + "" : @"""EntryID"": """"")}" +
                $"{(string.IsNullOrEmpty(_AuditPlanName) ? @"""AuditPlanName"": """"" : @"""AuditPlanName"": """ + _AuditPlanName + @"""" )}" +
                $"{(!_ParentFK.HasValue ? "" : (withParents ? $@"""~Parent"": {AuditPlanParentFK.ToStringUrlParameters(withParents)}" + "" : $@"""ParentFK"": """ + _ParentFK.ToString() + @""""))}" +
                $"{(string.IsNullOrEmpty(_Notes) ? @"""Notes"": """"" : @"""Notes"": """ + _Notes + @"""")}" +
                $"{(!_CreatedBy.HasValue ? @"""CreatedBy"": """"" : @"""CreatedBy"": """ + _CreatedBy.ToString() + @"""" )}" +
                $"{(!_CreatedOn.HasValue ? @"""CreatedOn"": """"" : @"""CreatedOn"": """ + _CreatedOn.ToString() + @"""" )}" +
                $"{(!_UpdatedBy.HasValue ? @"""UpdatedBy"": """"" : @"""UpdatedBy"": """ + _UpdatedBy.ToString() + @"""" )}" +
                $"{(!_UpdatedOn.HasValue ? @"""UpdatedOn"": """"" : @"""UpdatedOn"": """ + _UpdatedOn.ToString() + @"""" )}" +
                $@"""IsDeleted"": """ + _IsDeleted.ToString() + @""""+ 
                $@"""SysRowVersion"": """ + _SysRowVersion.ToString() + @""""+ 
                $"{(string.IsNullOrEmpty(_SysRef) ? @"""SysRef"": """"" : @"""SysRef"": """ + _SysRef + @"""" )}" +
                "}";
        }
        /// <summary>
        /// Like ToString without escaping slashes, and with braces also removed.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("'", "").Replace("}", "").Replace("{", "");
        }


        /// <summary>Read full records</summary> 
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Produces SELECT * FROM <SysDataSP>(user, session, search, pageNo, pageSize). The
            // session values and the search text go through the MyCode.Utils helpers. The numbers
            // are formatted with the invariant culture, so pageNo 2 and pageSize 25 end the call
            // with ", 2, 25)".
            return "SELECT * FROM " + SysDataSP + "(" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture) + ")";
        }
        /// <summary>A single page of records</summary> 
        public static string RowFirst(int id, string search = "")
        {
            // Same five-argument shape as ALL, with the fourth argument fixed to 1 and id in the
            // fifth place.
            return "SELECT * FROM " + SysDataSP + "(" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", 1, " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        /// <summary>A single page of records</summary> 
        public static string RowLast(int id, string search = "")
        {
            // Four arguments, with id last. RowPrevious and RowNext build the same text, so for
            // equal inputs all three return identical SQL.
            return "SELECT * FROM " + SysDataSP + "(" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        /// <summary>A single page of records</summary> 
        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "(" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        /// <summary>A single page of records</summary> 
        public static string RowNext(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "(" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        #endregion
        
        #endregion [Display Properties]
        #endregion [Properties]
    }

    /// <summary>
    /// The Bind exclusion stops MVC model binding from filling SysDataSP from request values.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class AuditPlan_Search
    {
        #region [Properties]
        /// <summary>
        /// Fields for the _1 properties. Search uses these as exact-match values.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _AuditPlanName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ParentFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;
        /// <summary>
        /// Fields for the _2 properties. Search compares EntryID and ParentFK as lower bounds
        /// (&gt;=) using these.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_Search;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _AuditPlanName_Search;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ParentFK_Search;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_Search;

       
        /// <summary>This is the Db DataSP Override</summary>    
        public string SysDataSP { private get; set; } = "{{0}}";


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get { return _EntryID; } set { _EntryID = value; } }
        
        [Display(Name = "AuditPlanName")]
        [MaxLength(500)]
        public string AuditPlanName_1 { get { return _AuditPlanName; } set { _AuditPlanName = value; } }
        
        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1 { get { return _ParentFK; } set { _ParentFK = value; } }
        
        [Display(Name = "Notes")]
        [MaxLength(2500)]
        public string Notes_1 { get { return _Notes; } set { _Notes = value; } }
        
        /// <summary>
        /// Set to compare this value with EntryID_1 using GreaterThanOrEqual.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get { return _EntryID_Search; } set { _EntryID_Search = value; } }
        
        [Display(Name = "AuditPlanName")]
        [MaxLength(500)]
        public string AuditPlanName_2 { get { return _AuditPlanName_Search; } set { _AuditPlanName_Search = value; } }
        
        /// <summary>
        /// Set to compare this value with ParentFK_1 using GreaterThanOrEqual.
        /// </summary>
        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ParentFK_2 { get { return _ParentFK_Search; } set { _ParentFK_Search = value; } }
        
        [Display(Name = "Notes")]
        [MaxLength(2500)]
        public string Notes_2 { get { return _Notes_Search; } set { _Notes_Search = value; } }
        

        #region [Search]
        /// <summary>
        /// The function gets only the user and session values. "WHERE 1=1" lets every filter begin
        /// with " AND" whether or not others come before it. With EntryID_2 10 and ParentFK_1 3,
        /// the text ends WHERE 1=1 AND EntryID &gt;= valNull("10", true) AND ParentFK =
        /// valNull("3", true). The name filter uses ILIKE, which matches without regard to case,
        /// and a single quote is opened before the valNull output.
        /// </summary>
        public string Search()
        {
            return "SELECT * FROM " + SysDataSP + "(" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ") WHERE 1=1" + (EntryID_1.HasValue ? " AND EntryID = " + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + (!EntryID_2.HasValue ? "" : " AND EntryID >= " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (_AuditPlanName == null ? "" : " AND AuditPlanName ILIKE '" + MyCode.Utils.valNull(AuditPlanName_1, false)) + (!ParentFK_1.HasValue ? "" : " AND ParentFK = " + MyCode.Utils.valNull(ParentFK_1.ToString(), true)) + (!ParentFK_2.HasValue ? "" : " AND ParentFK >= " + MyCode.Utils.valNull(ParentFK_2.ToString(), true));
        }
        #endregion [Search]
        
        #endregion [Properties]
    }
}
