/*
 * Maps one row of tbApplicationProcessingAction: backing fields hold the column values and public
 * properties expose them. Navigation properties fetch the related row through DTO helpers the
 * first time they are read and keep it in a private field. Child collections run a new query on
 * every call, built from the current EntryID, so that key must be set first. All string forms come
 * from ToStringUrlParameters and are then trimmed with Replace calls. Static methods build EXEC
 * commands for one data procedure whose name sits in a single static field shared by every caller.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web;
    using System.Web.Mvc;
    using ErpWeb.Services.MyCode;
    using System.Globalization;
    using System.Dynamic;

    /// <summary>
    ///  Stage through which an application must pass during its life cycle
    /// </summary>
    [Table("tbApplicationProcessingAction", Schema = "dbo")]
    public partial class ApplicationProcessingAction  
    {
        #region Attributes and Properties...

        /// <summary>
        /// Primary key. The default 0 fails every "&lt; 1" test, so an unsaved object emits no
        /// EntryID pair and its child queries filter on key 0.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32 _EntryID = default(Int32);

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private Int32 _ApplicationTypeFK = default(Int32);

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private Int32 _ProcessingActionFK = default(Int32);

        /// <summary>
        /// Nullable, unlike the other keys, so "no parent" means null rather than a value below 1.
        /// The tests use HasValue, which means a ParentFK of 0 still counts as set and still
        /// triggers a lookup.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private System.Int32? _ParentFK = default(System.Int32?);

        /// <summary>
        /// Holds a tbDepartment EntryID, as the DepartmentActionBy lookup shows.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private Int32 _ActionBy = default(Int32);

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private String _ActionRequired = default(String);

        /// <summary>
        /// A value below 1 is written as the literal text "null" in the parameter string, even
        /// though the field itself can never be null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private Int32 _ExpectedDuration = default(Int32);

        /// <summary>
        /// Holds a tbFrequency EntryID, which FrequencyDurationUnit resolves.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private Int32 _DurationUnit = default(Int32);

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private String _SortOrder = default(String);

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private Boolean _IsRequired = default(Boolean);

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private System.Int32? _CreatedBy = default(System.Int32?);

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private System.DateTime? _CreatedOn = default(System.DateTime?);

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private System.Int32? _UpdatedBy = default(System.Int32?);

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private System.DateTime? _UpdatedOn = default(System.DateTime?);

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private Boolean _IsDeleted = default(Boolean);

        /// <summary>
        /// Always emitted by ToStringUrlParameters, including when it is 0.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
            private Int64 _SysRowVersion = default(Int64);

        /// <summary>
        /// Starts as an empty string rather than null, so the parameter string shows
        /// "SysRef=String.Empty" until a value is assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]      
        private string _SysRef = string.Empty;

        /// <summary>
        /// This and the next four fields cache loaded parent rows. Nothing in this class clears
        /// them, so after a row is loaded the getter keeps returning it even if the key property is
        /// changed later.
        /// </summary>
        private ApplicationType _ApplicationTypeApplicationTypeFK;

        private ProcessingAction _ProcessingActionProcessingActionFK;

        private ApplicationProcessingAction _ApplicationProcessingActionParentFK;

        private Department _DepartmentActionBy;

        private Frequency _FrequencyDurationUnit;

        /// <summary>
        /// Static, so one value serves every instance and all the static command builders.
        /// Assigning SysDataSP changes the procedure used by every later command in the process.
        /// </summary>
        private static string _SysDataSP = "cstGeneric";

        #endregion

        #region Model & Table name, Select & Filter clause...

        [System.Diagnostics.DebuggerHidden]
        public string _ModelName
        {
            get
            {
                return "ApplicationProcessingAction";
            }
        }

        [System.Diagnostics.DebuggerHidden]
        public string _TableName
        {
            get
            {
                return "tbApplicationProcessingAction";
            }
        }

        [System.Diagnostics.DebuggerHidden]
        public string _SelectSQL
        {
            get
            {
                // Has no WHERE clause, so it returns every row, soft-deleted ones included, unlike
                // the child queries below, which add IsDeleted = 0.
                return "SELECT * FROM [dbo].[tbApplicationProcessingAction]";
            }
        }

        #endregion

        #region Convert A Model Object Into String ...

        /// <summary>
        /// Uses the flat form, with withParents false, and drops the leading class marker. For
        /// example, "&amp;cl=ApplicationProcessingAction&amp;EntryID=7&amp;..." becomes
        /// "&amp;EntryID=7&amp;...".
        /// </summary>
        public override string ToString()
        {
            // for display, logging or tracing
            return ToStringUrlParameters().Replace("&cl=ApplicationProcessingAction", "").Replace("clx=ApplicationProcessingAction&", "").Replace("clx=ApplicationProcessingAction", "");
        }

        //JSon -> withParents parameter have been added to link all parent objects, not neccessary in case call from json2Model
        public string ToStringJson(bool withParents = true)
        {
            // for json serilization with nested model section i.e. withParents = true. for comparison withParents = false
            return ToStringUrlParameters(withParents).Replace("&cl=ApplicationProcessingAction", "").Replace("clx=ApplicationProcessingAction&", "").Replace("&mode=row", "").Replace("&parent=true", "").Replace("mode=jsondoc&parent=true", "");
        }

        /// <summary>
        /// Every pair starts with "&amp;", and the result ends with a trailing "&amp;". Integer
        /// keys below 1 are left out entirely. Empty strings become the literal text
        /// "String.Empty", and null nullables become "null". Booleans print as True or False. Dates
        /// use the current culture's format. For example, EntryID 7, ApplicationTypeFK 2, ActionBy
        /// 3, ActionRequired "Check" and everything else at its default gives
        /// "&amp;cl=ApplicationProcessingAction&amp;EntryID=7&amp;ApplicationTypeFK=2&amp;ActionBy=3&amp;ActionRequired=Check&amp;ExpectedDuration=null&amp;SortOrder=String.Empty&amp;IsRequired=False&amp;CreatedBy=null...&amp;SysRef=String.Empty&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)   // by default it will not parent model deatils, because it was creating problem befor
        {
            // for land along HTTP request parameters i.e name = value pairs seperated by ampersand
            return "&cl=ApplicationProcessingAction" +
                (EntryID < 1 ? string.Empty : "&EntryID=" + EntryID + "") +
                (this.ApplicationTypeFK < 1 ? "" : (withParents ? "&ApplicationApplicationTypeFK=" + this.ApplicationTypeApplicationTypeFK.ToStringUrlParameters(withParents) + "&CTApplicationTypeFK=" + "ApplicationProcessingActionApplicationTypeFKs"  : "&ApplicationTypeFK=" + this.ApplicationTypeFK + "")) +
                (this.ProcessingActionFK < 1 ? "" : (withParents ? "&ProcessingActionProcessingActionFK=" + this.ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "&CTProcessingActionFK=" + "ApplicationProcessingActionProcessingActionFKs"  : "&ProcessingActionFK=" + this.ProcessingActionFK + "")) +
                (!this.ParentFK.HasValue ? "" : (withParents ? "&ApplicationProcessingActionParentFK=" + this.ApplicationProcessingActionParentFK.ToStringUrlParameters(withParents) + "&CTParentFK=" + "ApplicationProcessingActionParentFKs"  : "&ParentFK=" + this.ParentFK + "")) +
                (ActionBy < 1 ? "" : (withParents ? "&DepartmentActionBy=" + this.DepartmentActionBy.ToStringUrlParameters(withParents) + "&CTActionBy=" + "ApplicationProcessingActionActionBys"  : "&ActionBy=" + Convert.ToString(ActionBy) + "")) +
                (string.IsNullOrEmpty(ActionRequired) ? "&ActionRequired=String.Empty" : "&ActionRequired=" + ActionRequired + "") +
               (this.ExpectedDuration < 1 ? "&ExpectedDuration=null" : "&ExpectedDuration=" + this.ExpectedDuration + "") +
                (DurationUnit < 1 ? "" : (withParents ? "&FrequencyDurationUnit=" + this.FrequencyDurationUnit.ToStringUrlParameters(withParents) + "&CTDurationUnit=" + "ApplicationProcessingActionDurationUnits"  : "&DurationUnit=" + Convert.ToString(DurationUnit) + "")) +
                (string.IsNullOrEmpty(SortOrder) ? "&SortOrder=String.Empty" : "&SortOrder=" + SortOrder + "") +
                "&IsRequired=" + IsRequired +
                (!CreatedBy.HasValue ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy + "") +
                (!CreatedOn.HasValue ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn + "") +
                (!UpdatedBy.HasValue ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy + "") +
                (!UpdatedOn.HasValue ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn + "") +
                "&IsDeleted=" + IsDeleted +
                "&SysRowVersion=" + SysRowVersion +
                (string.IsNullOrEmpty(SysRef) ? "&SysRef=String.Empty" : "&SysRef=" + SysRef + "") +
                "&";
        }

        /// <summary>
        /// Strips every "&amp;", so the pairs run together with no separator. For example,
        /// "&amp;EntryID=7&amp;ActionBy=3&amp;" becomes "EntryID=7ActionBy=3".
        /// </summary>
        public string ToStringUrl()
        {
            // for onward request to TBD webservice REST API EndPoint
            return ToStringUrlParameters().Replace("&cl=ApplicationProcessingAction", "").Replace("&", "").Replace("clx=ApplicationProcessingAction", "");
        }

        #endregion

        #region Parent & Children...

        /// <summary>
        /// Returns the direct children whose ParentFK equals this EntryID, excluding soft-deleted
        /// rows. sqlFilter is appended as is after "AND ea.IsDeleted = 0 ", so it must begin with
        /// its own connective, such as "AND ..." or "ORDER BY ...". Nothing is cached, so each call
        /// runs a query.
        /// </summary>
        public virtual async Task<ICollection<ApplicationProcessingAction>> ApplicationProcessingActionParentFKs(string sqlFilter = "")
        {
            return await DTO.ApplicationProcessingAction("SELECT * FROM [dbo].[tbApplicationProcessingAction] ea WHERE ea.ParentFK = " + _EntryID + " AND ea.IsDeleted = 0 " + sqlFilter);
        }

        /// <summary>
        /// Same pattern as above, but returns tbApplicationSubmittedProcessing rows that point at
        /// this action through ApplicationProcessingActionFK.
        /// </summary>
        public virtual async Task<ICollection<ApplicationSubmittedProcessing>> ApplicationSubmittedProcessingApplicationProcessingActionFKs(string sqlFilter = "")
        {
            return await DTO.ApplicationSubmittedProcessing("SELECT * FROM [dbo].[tbApplicationSubmittedProcessing] ea WHERE ea.ApplicationProcessingActionFK = " + _EntryID + " AND ea.IsDeleted = 0 " + sqlFilter);
        }

        #endregion

        #region Navigation Properties...

        [ForeignKey("ApplicationTypeFK")] [InverseProperty("ApplicationProcessingActionApplicationTypeFKs")] // EF 6x
        public virtual ApplicationType ApplicationTypeApplicationTypeFK
        {
            // A key below 1 returns null without a query. Otherwise the getter returns the cached
            // row or queries and takes the first match. When no row matches, FirstOrDefault yields
            // null, and null is not cached, so every later read queries again.
            get { return ApplicationTypeFK < 1 ? null : _ApplicationTypeApplicationTypeFK ?? (_ApplicationTypeApplicationTypeFK = DTO.ApplicationType_X("SELECT * FROM [dbo].[tbApplicationType] WHERE EntryID = " + ApplicationTypeFK).FirstOrDefault()); }
        }

        [ForeignKey("ProcessingActionFK")] [InverseProperty("ApplicationProcessingActionProcessingActionFKs")] // EF 6x
        public virtual ProcessingAction ProcessingActionProcessingActionFK
        {
            // Follows the same lazy pattern as ApplicationTypeApplicationTypeFK, reading
            // tbProcessingAction.
            get { return ProcessingActionFK < 1 ? null : _ProcessingActionProcessingActionFK ?? (_ProcessingActionProcessingActionFK = DTO.ProcessingAction_X("SELECT * FROM [dbo].[tbProcessingAction] WHERE EntryID = " + ProcessingActionFK).FirstOrDefault()); }
        }

        [ForeignKey("ParentFK")] [InverseProperty("ApplicationProcessingActionParentFKs")] // EF 6x
        public virtual ApplicationProcessingAction ApplicationProcessingActionParentFK
        {
            // In withParents mode, ToStringUrlParameters calls this parent's
            // ToStringUrlParameters(true). That recursion climbs the ParentFK chain one query per
            // level and would not stop if the chain loops back on itself. It also throws if a
            // ParentFK has no matching row, because the getter then returns null.
            get { return !ParentFK.HasValue ? null : _ApplicationProcessingActionParentFK ?? (_ApplicationProcessingActionParentFK = DTO.ApplicationProcessingAction_X("SELECT * FROM [dbo].[tbApplicationProcessingAction] WHERE EntryID = " + ParentFK).FirstOrDefault()); }
        }

        [ForeignKey("ActionBy")] [InverseProperty("ApplicationProcessingActionActionBys")] // EF 6x
        public virtual Department DepartmentActionBy
        {
            // Follows the same lazy pattern, reading tbDepartment. In withParents mode, a missing
            // department row makes the nested ToStringUrlParameters call throw for the same null
            // reason.
            get { return ActionBy < 1 ? null : _DepartmentActionBy ?? (_DepartmentActionBy = DTO.Department_X("SELECT * FROM [dbo].[tbDepartment] WHERE EntryID = " + ActionBy).FirstOrDefault()); }
        }

        [ForeignKey("DurationUnit")] [InverseProperty("ApplicationProcessingActionDurationUnits")] // EF 6x
        public virtual Frequency FrequencyDurationUnit
        {
            // Follows the same lazy pattern, reading tbFrequency, and is keyed by DurationUnit,
            // which is a plain integer.
            get { return DurationUnit < 1 ? null : _FrequencyDurationUnit ?? (_FrequencyDurationUnit = DTO.Frequency_X("SELECT * FROM [dbo].[tbFrequency] WHERE EntryID = " + DurationUnit).FirstOrDefault()); }
        }

        #endregion

        #region Code Gen Data Aceess Strings... 

        // [ALL], [RowFirst], [RowLast], [RowPrevious], [RowNext]
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Passes '1=1' as the filter, plus the session user id and the session id (wrapped by
            // SingleQuotesExceptNull) and the search text run through Utils.valNull. The paging
            // numbers use the invariant culture so the digits are never localized. For example,
            // pageNo 2 and pageSize 25 end the command with ",@PageNo = 2,@PageSize = 25".
            return "EXEC " + SysDataSP + " '[ApplicationProcessingAction_GET_DATASET]'" +
                                                        ",'1=1'" +
                                                        ",@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                                                        ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                                                        ",@SearchOptions = " + Utils.valNull(search) +
                                                        ",@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                                                        ",@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Shares the exact prefix of ALL and differs only in the final named parameter, which
            // carries id as the anchor. Which row comes back is decided by the procedure. A change
            // to the common prefix has to be repeated in all five builders.
            return "EXEC " + SysDataSP + " '[ApplicationProcessingAction_GET_DATASET]'" +
                                                        ",'1=1'" +
                                                        ",@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                                                        ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                                                        ",@SearchOptions = " + Utils.valNull(search) +
                                                        ",@RowFirstID   = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            // Like RowFirst, but passes id as @RowLastID.
            return "EXEC " + SysDataSP + " '[ApplicationProcessingAction_GET_DATASET]'" +
                                                        ",'1=1'" +
                                                        ",@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                                                        ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                                                        ",@SearchOptions = " + Utils.valNull(search) +
                                                        ",@RowLastID    = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Like RowFirst, but passes id as @RowPreviousID. The parameter name is padded
            // differently from the other builders, but this is only spacing inside the SQL text.
            return "EXEC " + SysDataSP + " '[ApplicationProcessingAction_GET_DATASET]'" +
                                                        ",'1=1'" +
                                                        ",@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                                                        ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                                                        ",@SearchOptions = " + Utils.valNull(search) +
                                                        ",@RowPreviousID= " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Like RowFirst, but passes id as @RowNextID.
            return "EXEC " + SysDataSP + " '[ApplicationProcessingAction_GET_DATASET]'" +
                                                        ",'1=1'" +
                                                        ",@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                                                        ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                                                        ",@SearchOptions = " + Utils.valNull(search) +
                                                        ",@RowNextID    = " + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion
        /// <summary>
        /// An auto-property with no backing field. Like ActiveStatusFK and ObjectsFK, it is never
        /// written by ToStringUrlParameters, so it appears in none of the string forms.
        /// </summary>
        public int? ActionAfterFK { get; set; }
        public int ActionBy { get { return _ActionBy; } set { _ActionBy = value; } }
        public string ActionRequired { get { return _ActionRequired; } set { _ActionRequired = value; } }
        public int ActiveStatusFK { get; set; }
        public int ApplicationTypeFK { get { return _ApplicationTypeFK; } set { _ApplicationTypeFK = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int DurationUnit { get { return _DurationUnit; } set { _DurationUnit = value; } }
        /// <summary>
        /// Concatenated directly into the child queries' WHERE clauses, so its value at call time
        /// decides which children are returned.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public int ExpectedDuration { get { return _ExpectedDuration; } set { _ExpectedDuration = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
        public int ObjectsFK { get; set; }
        /// <summary>
        /// Setting this does not reset _ApplicationProcessingActionParentFK. A parent that was
        /// already loaded stays cached.
        /// </summary>
        public int? ParentFK { get { return _ParentFK; } set { _ParentFK = value; } }
        public int ProcessingActionFK { get { return _ProcessingActionFK; } set { _ProcessingActionFK = value; } }
        public string SortOrder { get { return _SortOrder; } set { _SortOrder = value; } }
        /// <summary>
        /// A static property, so assigning it through any code path changes the procedure name for
        /// every instance and for the static builders.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
