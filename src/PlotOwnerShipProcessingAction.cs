/*
 * Maps one row of dbo.tbPlotOwnerShipProcessingAction to an object and renders its values as
 * query-string, key:value or slash-separated text. Related ProcessingAction, Department, Frequency
 * and parent rows are loaded through DTO with SQL on first read and then cached in private fields.
 * Child rows are queried again on every call. Static methods and the _Search class only return
 * `exec` command text for SysDataSP, carrying the session user and session ID; running that text
 * is left to the caller.
 */
using System.Linq;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models{
    [Table("tbPlotOwnerShipProcessingAction", Schema = "dbo")]
    public partial class PlotOwnerShipProcessingAction {
		
        /// <summary>
        /// Backing fields for the column properties below are hidden from the debugger, so watch
        /// windows show only the public properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _ProcessingActionFK;

        /// <summary>
        /// Nullable because a top-level action has no parent; the parent loader treats null as "no
        /// parent" and returns null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ParentFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _ActionBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ActionRequired;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _ExpectedDuration;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _DurationUnit;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SortOrder;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsRequired;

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

        /// <summary>
        /// Always written by ToStringUrlParameters, even when zero, unlike the optional columns.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
#region Foreign Keys 
		
        /// <summary>
        /// Cache for the lazy navigation getters. Each field stays null until its getter first
        /// finds a row. Setting the matching key property does not clear it.
        /// </summary>
        private ProcessingAction _ProcessingActionProcessingActionFK;
        private PlotOwnerShipProcessingAction _PlotOwnerShipProcessingActionParentFK;
        private Department _DepartmentActionBy;
        private Frequency _FrequencyDurationUnit;
#endregion

		#region Model	

        public string _ModelName => "PlotOwnerShipProcessingAction";
        public string _TableName => "tbPlotOwnerShipProcessingAction";
        /// <summary>
        /// Selects every row with no filter; callers append their own conditions.
        /// </summary>
        public string _SelectSQL => @"SELECT * FROM dbo.tbPlotOwnerShipProcessingAction";

        /// <summary>
        /// Example: with EntryID 5 and everything else default, ToStringUrlParameters gives
        /// "?EntryID=5&amp;IsRequired=False&amp;IsDeleted=False&amp;SysRowVersion=0&amp;". This
        /// becomes "EntryID:5, IsRequired:False, IsDeleted:False, SysRowVersion:0, ", including the
        /// trailing separator. Any "?", "&amp;" or "=" inside a string value is rewritten too.
        /// </summary>
        public override string ToString() {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", ", ").Replace("=", ":") + "";
        }
        /// <summary>
        /// Defaults to withParents true, so every set foreign key is expanded into its parent's
        /// text, and a database query runs for each parent not yet loaded. Double quotes are turned
        /// into single quotes and then into escaped double quotes.
        /// </summary>
        public string ToStringJson(bool withParents= true) { 
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ").Replace("\"", "'").Replace("\'", "\\\"").Replace("\\'", "\\\"") ;
        }
        /// <summary>
        /// Builds "?" followed by name=value&amp; pairs. Integer keys and durations are skipped
        /// when zero or negative, nullable columns when null, and strings when null or empty.
        /// IsRequired, IsDeleted and SysRowVersion are always present. With withParents, a key's
        /// value is the related object's own parameter text, which again starts with "?". For
        /// ParentFK this walks up the whole parent chain, one lookup per level. DateTime values use
        /// the current culture's ToString.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            return $"?" +
            $"{(EntryID <= 0 ? "" : "EntryID="+ EntryID.ToString() + "&")}" +
            $"{(ProcessingActionFK  <= 0 ? "" : withParents ? $"ProcessingActionFK=" + ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "&" : $"ProcessingActionFK=" + ProcessingActionFK.ToString() + "&")}" +
            $"{(ParentFK == null ? "" : withParents ? $"ParentFK=" + PlotOwnerShipProcessingActionParentFK.ToStringUrlParameters(withParents) + "&" : $"ParentFK=" + ParentFK.ToString() + "&")}" +
            $"{(ActionBy  <= 0 ? "" : withParents ? $"ActionBy=" + DepartmentActionBy.ToStringUrlParameters(withParents) + "&" : $"ActionBy=" + ActionBy.ToString() + "&")}" +
            $"{(string.IsNullOrEmpty(ActionRequired) ? "" : $"ActionRequired={ActionRequired}&")}" +
            $"{(ExpectedDuration  <= 0 ? "" : $"ExpectedDuration=" + ExpectedDuration.ToString() + "&")}" +
            $"{(DurationUnit  <= 0 ? "" : withParents ? $"DurationUnit=" + FrequencyDurationUnit.ToStringUrlParameters(withParents) + "&" : $"DurationUnit=" + DurationUnit.ToString() + "&")}" +
            $"{(string.IsNullOrEmpty(SortOrder) ? "" : $"SortOrder={SortOrder}&")}" +
            $"IsRequired={ IsRequired.ToString()}&" +
            $"{(CreatedBy == null ? "" : $"CreatedBy=" + CreatedBy.ToString() + "&")}" +
            $"{(CreatedOn == null ? "" : $"CreatedOn=" + CreatedOn.ToString() + "&")}" +
            $"{(UpdatedBy == null ? "" : $"UpdatedBy=" + UpdatedBy.ToString() + "&")}" +
            $"{(UpdatedOn == null ? "" : $"UpdatedOn=" + UpdatedOn.ToString() + "&")}" +
            $"IsDeleted={ IsDeleted.ToString()}&" +
            $"SysRowVersion=" + SysRowVersion.ToString() + "&" +
            $"{(string.IsNullOrEmpty(SysRef) ? "" : $"SysRef={SysRef}&")}";
        }
        /// <summary>
        /// Example: "?EntryID=5&amp;IsRequired=False&amp;" becomes "EntryID/5/IsRequired/False/".
        /// Both "&amp;" and "=" turn into "/", so the name and value alternate as path segments.
        /// </summary>
        public string ToStringUrl() { 
            return ToStringUrlParameters().Replace("?", "").Replace("&", "/").Replace("=","/") + "";
        }
        #endregion	
		
        #region Feild Properties
        /// <summary>
        /// Identity column: the database assigns the value on insert. ToStringUrlParameters omits
        /// it while it is still zero.
        /// </summary>
        [Key]
        [DatabaseGeneratedAttribute(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]       
        public int EntryID {
            get {  return _EntryID; }
            set { _EntryID = value; }
        }

        /// <summary>
        /// Keys of 0 or below count as unset: the navigation getter returns null and the text
        /// builders leave the key out.
        /// </summary>
        public int ProcessingActionFK {
            get { return _ProcessingActionFK;}
            set { _ProcessingActionFK = value; }
        }

        public int? ParentFK {
            get { return _ParentFK;}
            set { _ParentFK = value; }
        }

        /// <summary>
        /// Refers to a tbDepartment row; DepartmentActionBy loads it.
        /// </summary>
        public int ActionBy {
            get { return _ActionBy;}
            set { _ActionBy = value; }
        }

        public string ActionRequired {
            get { return _ActionRequired;}
            set { _ActionRequired = value; }
        }

        public int ExpectedDuration {
            get { return _ExpectedDuration;}
            set { _ExpectedDuration = value; }
        }

        /// <summary>
        /// Refers to a tbFrequency row and is loaded by FrequencyDurationUnit. It is the unit in
        /// which ExpectedDuration is counted.
        /// </summary>
        public int DurationUnit {
            get { return _DurationUnit;}
            set { _DurationUnit = value; }
        }

        /// <summary>
        /// Held as text, so it is compared as a string wherever the column is sorted or searched.
        /// </summary>
        public string SortOrder {
            get { return _SortOrder;}
            set { _SortOrder = value; }
        }

        public bool IsRequired {
            get { return _IsRequired;}
            set { _IsRequired = value; }
        }

        public int? CreatedBy {
            get { return _CreatedBy;}
            set { _CreatedBy = value; }
        }

        public DateTime? CreatedOn {
            get { return _CreatedOn;}
            set { _CreatedOn = value; }
        }

        public int? UpdatedBy {
            get { return _UpdatedBy;}
            set { _UpdatedBy = value; }
        }

        public DateTime? UpdatedOn {
            get { return _UpdatedOn;}
            set { _UpdatedOn = value; }
        }

        /// <summary>
        /// Only stored and emitted here. The child queries below do not filter on it unless
        /// sqlFilter does.
        /// </summary>
        public bool IsDeleted {
            get { return _IsDeleted;}
            set { _IsDeleted = value; }
        }

        public long SysRowVersion {
            get { return _SysRowVersion;}
            set { _SysRowVersion = value; }
        }

        public string SysRef {
            get { return _SysRef;}
            set { _SysRef = value; }
        }
#endregion

        #region Foreign Keys Feild Properties


        /// <summary>
        /// Runs the query on a thread-pool task and returns a fresh collection each time; nothing
        /// is cached. sqlFilter is appended after the WHERE clause as it stands, so it must
        /// continue that clause, e.g. "AND IsDeleted = 0" or "ORDER BY SortOrder".
        /// </summary>
        public async virtual Task<ICollection<PlotOwnerShipProcessing>> PlotOwnerShipProcessingPlotOwnerShipProcessingActionFKs(string sqlFilter = "") => await Task.Run(() => DTO.PlotOwnerShipProcessing_X($"SELECT * FROM tbPlotOwnerShipProcessing WHERE PlotOwnerShipProcessingActionFK = {EntryID} {sqlFilter}"));

        /// <summary>
        /// Returns the rows whose ParentFK is this EntryID, meaning the direct children only, not
        /// deeper levels. The same sqlFilter rule as above applies.
        /// </summary>
        public async virtual Task<ICollection<PlotOwnerShipProcessingAction>> PlotOwnerShipProcessingActionParentFKs(string sqlFilter = "") => await Task.Run(() => DTO.PlotOwnerShipProcessingAction_X($"SELECT * FROM tbPlotOwnerShipProcessingAction WHERE ParentFK = {EntryID} {sqlFilter}"));


        /// <summary>
        /// ProcessingActionFK
        /// </summary>
        [ForeignKeyAttribute("ProcessingActionFK")]
        [InversePropertyAttribute("PlotOwnerShipProcessingActionProcessingActionFKs")]
        public virtual ProcessingAction ProcessingActionProcessingActionFK          
        {
              // When ProcessingActionFK is 1 or more, it returns the cached object or queries by
              // EntryID and caches the first match. If no row matches, FirstOrDefault gives null
              // and the field stays null, so each later read queries again.
              get {return (this._ProcessingActionFK >= 1)?_ProcessingActionProcessingActionFK ?? ((_ProcessingActionProcessingActionFK = DTO.ProcessingAction_X($"SELECT * FROM tbProcessingAction WHERE EntryID = {ProcessingActionFK}").FirstOrDefault())) : null;}
        }
		

       
        /// <summary>
        /// ParentFK
        /// </summary>
        [InversePropertyAttribute("PlotOwnerShipProcessingActionParentFKs")]
        [ForeignKeyAttribute("ParentFK")]
        public virtual PlotOwnerShipProcessingAction PlotOwnerShipProcessingActionParentFK          
        {
              // Same caching pattern as above, but keyed on ParentFK being non-null rather than at
              // least 1. A ParentFK of 0 would still be queried.
              get {return (this._ParentFK != null)?_PlotOwnerShipProcessingActionParentFK ?? ((_PlotOwnerShipProcessingActionParentFK = DTO.PlotOwnerShipProcessingAction_X($"SELECT * FROM tbPlotOwnerShipProcessingAction WHERE EntryID = {ParentFK}").FirstOrDefault())) : null;}
        }
		

       
        /// <summary>
        /// ActionBy
        /// </summary>
        [ForeignKeyAttribute("ActionBy")]
        [InversePropertyAttribute("PlotOwnerShipProcessingActionActionBys")]
        public virtual Department DepartmentActionBy          
        {
              // Returns null when ActionBy is below 1. Otherwise it loads the department once and
              // reuses it.
              get {return (this._ActionBy >= 1)?_DepartmentActionBy ?? ((_DepartmentActionBy = DTO.Department_X($"SELECT * FROM tbDepartment WHERE EntryID = {ActionBy}").FirstOrDefault())) : null;}
        }
		

       
        /// <summary>
        /// DurationUnit
        /// </summary>
        [InversePropertyAttribute("PlotOwnerShipProcessingActionDurationUnits")]
        [ForeignKeyAttribute("DurationUnit")]
        public virtual Frequency FrequencyDurationUnit          
        {
              // Returns null when DurationUnit is below 1. Otherwise it loads the frequency row
              // once and reuses it.
              get {return (this._DurationUnit >= 1)?_FrequencyDurationUnit ?? ((_FrequencyDurationUnit = DTO.Frequency_X($"SELECT * FROM tbFrequency WHERE EntryID = {DurationUnit}").FirstOrDefault())) : null;}
        }
		

        #endregion
		
		
		
		#region sps
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return $"exec {SysDataSP} " +
                   $"@SessionUserID={Utils.GetSessionValue(Sessions.UserEntryID)}," +
                   $"@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}," +
                   $"@Search={Utils.valNull(search)}," +
                   $"@PgNo={pageNo.ToString(CultureInfo.InvariantCulture)}," +
                   $"@PgSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search="") {
            return $"exec {SysDataSP} " +
                   $"@SessionUserID={Utils.GetSessionValue(Sessions.UserEntryID)}," +
                   $"@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}," +
                   $"@Search={Utils.valNull(search)}," +
                   $"@SP_Arg1={id.ToString(CultureInfo.InvariantCulture)}" +
                   "";
        }
        /// <summary>
        /// Has the same argument list as RowFirst, with the ID in invariant-culture form.
        /// </summary>
        public static string RowLast(int id, string search="") {
            return $"exec {SysDataSP} " +
                   $"@SessionUserID={Utils.GetSessionValue(Sessions.UserEntryID)}," +
                   $"@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}," +
                   $"@Search={Utils.valNull(search)}," +
                   $"@SP_Arg1={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search="") {
            return $"exec {SysDataSP} " +
                   $"@SessionUserID={Utils.GetSessionValue(Sessions.UserEntryID)}," +
                   $"@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}," +
                   $"@Search={Utils.valNull(search)}," +
                   $"@SP_Arg1={id.ToString(CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// Has the same argument list as RowFirst. The trailing empty string adds nothing to the
        /// result.
        /// </summary>
        public static string RowNext(int id, string search="") {
            return $"exec {SysDataSP} " +
                   $"@SessionUserID={Utils.GetSessionValue(Sessions.UserEntryID)}," +
                   $"@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}," +
                   $"@Search={Utils.valNull(search)}," +
                   $"@SP_Arg1={id.ToString(CultureInfo.InvariantCulture)}" +
                   "";
        }
        #endregion sps
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
    
    public partial class PlotOwnerShipProcessingAction_Search {
        /// <summary>
        /// Each searchable column has a _1 and a _2 slot. All slots start null, and a null slot is
        /// left out of the command entirely.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ProcessingActionFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ProcessingActionFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ParentFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ParentFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ActionBy_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ActionBy_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ActionRequired_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ActionRequired_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ExpectedDuration_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ExpectedDuration_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _DurationUnit_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _DurationUnit_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SortOrder_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SortOrder_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool? _IsRequired_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool? _IsRequired_2;

        /// <summary>
        /// With no criteria set, Search emits only the session arguments.
        /// </summary>
        public PlotOwnerShipProcessingAction_Search(){

        }

        public string Search() {
            return $"exec {SysDataSP} " +
                   $"@SessionUserID={Utils.GetSessionValue(Sessions.UserEntryID)}," +
                   $"@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
                   $"{(EntryID_1 == null ? "" : ",@EntryID_1="+ Utils.valNull(EntryID_1.ToString(), true)) }" +
                   $"{(EntryID_2 == null ? "" : ",@EntryID_2="+ Utils.valNull(EntryID_2.ToString(), true)) }" +
                   $"{(ProcessingActionFK_1 == null ? "" : ",@ProcessingActionFK_1="+ Utils.valNull(ProcessingActionFK_1.ToString(), true)) }" +
                   $"{(ProcessingActionFK_2 == null ? "" : ",@ProcessingActionFK_2="+ Utils.valNull(ProcessingActionFK_2.ToString(), true)) }" +
                   $"{(ParentFK_1 == null ? "" : ",@ParentFK_1="+ Utils.valNull(ParentFK_1.ToString(), true)) }" +
                   $"{(ParentFK_2 == null ? "" : ",@ParentFK_2="+ Utils.valNull(ParentFK_2.ToString(), true)) }" +
                   $"{(ActionBy_1 == null ? "" : ",@ActionBy_1="+ Utils.valNull(ActionBy_1.ToString(), true)) }" +
                   $"{(ActionBy_2 == null ? "" : ",@ActionBy_2="+ Utils.valNull(ActionBy_2.ToString(), true)) }" +
                   $"{(ActionRequired_1 == null ? "" : ",@ActionRequired_1="+ Utils.valNull(ActionRequired_1, false)) }" +
                   $"{(ExpectedDuration_1 == null ? "" : ",@ExpectedDuration_1="+ Utils.valNull(ExpectedDuration_1.ToString(), true)) }" +
                   $"{(ExpectedDuration_2 == null ? "" : ",@ExpectedDuration_2="+ Utils.valNull(ExpectedDuration_2.ToString(), true)) }" +
                   $"{(DurationUnit_1 == null ? "" : ",@DurationUnit_1="+ Utils.valNull(DurationUnit_1.ToString(), true)) }" +
                   $"{(DurationUnit_2 == null ? "" : ",@DurationUnit_2="+ Utils.valNull(DurationUnit_2.ToString(), true)) }" +
                   $"{(SortOrder_1 == null ? "" : ",@SortOrder_1="+ Utils.valNull(SortOrder_1, false)) }" +
                   $"{(IsRequired_1 == null ? "" : ",@IsRequired_1="+ Utils.valNull(IsRequired_1.ToString(), true)) }" +
                   ""; }
    }
}
