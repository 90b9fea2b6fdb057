/*
 * Maps one row of dbo.tbSearchWarrantProcessingAction to an entity with validation and display
 * attributes, and builds text forms of it plus SQL text for related rows. ToStringUrlParameters is
 * the core serializer, and ToString, ToStringJson and ToStringUrl each post-process its output
 * with character replacements. The parent properties load the referenced ProcessingAction,
 * Department, Frequency and parent action rows on first read and cache them in private fields. The
 * child methods query rows that point back to this EntryID on a worker task. The static procedure
 * builders return exec text for the stored procedure named in SysDataSP, which is shared by every
 * instance, and fill in the current session's user and session values.
 */
using System.Linq;
namespace ErpWeb.Services.Models
{

    /// <summary>
    /// The same table name is repeated in _TableName, _SelectSQL and the child and parent SQL
    /// strings, so renaming the table means changing all of them.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("tbSearchWarrantProcessingAction", Schema = "dbo")]
    public class SearchWarrantProcessingAction
    {
        #region Properties
        /// <summary>
        /// Identity key filled by the database; ToStringUrlParameters writes values below 1 as an
        /// empty value, and the child queries match on this id.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
        public int EntryID { get; set; }

        /// <summary>
        /// The ForeignKey attribute names the navigation property, not a column. A value below 1
        /// counts as no reference: the navigation returns null and the serializer leaves out the
        /// whole pair.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ProcessingActionProcessingActionFK")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Processing Action")]
        public int ProcessingActionFK { get; set; }

        /// <summary>
        /// Self-reference to another action row; null means a top-level action. Unlike the other
        /// keys it is tested only with HasValue, so a stored 0 would still be looked up and
        /// written.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Parent")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK { get; set; }

        /// <summary>
        /// Key into tbDepartment, resolved through DepartmentActionBy; values below 1 are treated
        /// as unset.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Action By")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int ActionBy { get; set; }

        /// <summary>
        /// Rendered as multiline text, so it may hold CRLF pairs, which ToString and ToStringJson
        /// rewrite as the literal characters \r\n.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(500)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Action Required")]
        public string ActionRequired { get; set; }

        /// <summary>
        /// Paired with DurationUnit, which points at a Frequency row; the serializer always writes
        /// this key but leaves the value empty below 1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Expected Duration")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int ExpectedDuration { get; set; }

        /// <summary>
        /// A key into tbFrequency resolved through FrequencyDurationUnit, not a plain number; below
        /// 1 it is treated as none.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Duration Unit")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int DurationUnit { get; set; }

        /// <summary>
        /// Stored as text of at most 10 characters, so when compared as text "10" comes before "9".
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Sort Order")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public string SortOrder { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Required?")]
        public bool IsRequired { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// The dd-MMM-yyyy format applies to views only; ToStringUrlParameters uses DateTime's
        /// default ToString, which follows the current culture and includes the time.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public System.DateTime? CreatedOn { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public System.DateTime? UpdatedOn { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
        [System.ComponentModel.DataAnnotations.Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput lets the value round-trip through form posts; it is always serialized, even
        /// when 0.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput]
        public long SysRowVersion { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        #endregion

        #region Formatting
        /// <summary>
        /// Fixed names for this model; _SelectSQL has no WHERE clause and reads the whole table.
        /// </summary>
        public string _ModelName { get { return "SearchWarrantProcessingAction"; } }
        public string _TableName { get { return "tbSearchWarrantProcessingAction"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbSearchWarrantProcessingAction"; } }

        /// <summary>
        /// Uses the flat form, so no parent rows are loaded. Every ampersand, separators included,
        /// becomes %26 and the # markers are dropped: EntryID 5 with ProcessingActionFK 3 starts
        /// "%26EntryID=5%26ProcessingActionFK=3".
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters(withParents: false).Replace("\r\n", "\\r\\n").Replace("&", "%26").Replace("#", "");
        }

        /// <summary>
        /// Defaults to withParents true, so set keys expand into their parent rows and trigger lazy
        /// loads. Backslashes are doubled first so the backslashes added later for \r\n and quotes
        /// are not doubled again; a value it's becomes it\'s.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("\\", "\\\\").Replace("\r\n", "\\r\\n").Replace("&", "%26").Replace("\"", "\\\"").Replace("\'", "\\\'");
        }

        /// <summary>
        /// Builds "#&amp;Name=value…#". The four keys with navigations are omitted when unset;
        /// every other field always writes its key, possibly with an empty value, and bools write
        /// True or False. With withParents the value becomes the parent's own serialization plus
        /// "~", recursing, so a ParentFK chain is walked up to its root. This needs each referenced
        /// row to exist: a missing row makes the getter return null and the nested call throw
        /// NullReferenceException. Example: EntryID 7, ProcessingActionFK 3, no ParentFK and
        /// ActionBy 0 gives "#&amp;EntryID=7&amp;ProcessingActionFK=3&amp;ActionRequired=&amp;…".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
                "#" +
                "&EntryID=" + (this.EntryID >= 1 ? this.EntryID.ToString() : "") +
                (this.ProcessingActionFK < 1 ? "" : "&ProcessingActionFK=" + (withParents ? this.ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "~" : this.ProcessingActionFK.ToString())) +
                (!this.ParentFK.HasValue ? "" : "&ParentFK=" + (withParents ? this.SearchWarrantProcessingActionParentFK.ToStringUrlParameters(withParents) + "~" : this.ParentFK.ToString())) +
                (this.ActionBy < 1 ? "" : "&ActionBy=" + (withParents ? this.DepartmentActionBy.ToStringUrlParameters(withParents) + "~" : this.ActionBy.ToString())) +
                "&ActionRequired=" + (string.IsNullOrEmpty(this.ActionRequired) ? "" : this.ActionRequired) +
                "&ExpectedDuration=" + (this.ExpectedDuration >= 1 ? this.ExpectedDuration.ToString() : "") +
                (this.DurationUnit < 1 ? "" : "&DurationUnit=" + (withParents ? this.FrequencyDurationUnit.ToStringUrlParameters(withParents) + "~" : this.DurationUnit.ToString())) +
                "&SortOrder=" + (string.IsNullOrEmpty(this.SortOrder) ? "" : this.SortOrder) +
                "&IsRequired=" + this.IsRequired.ToString() +
                "&CreatedBy=" + (!this.CreatedBy.HasValue ? "" : this.CreatedBy.ToString()) +
                "&CreatedOn=" + (!this.CreatedOn.HasValue ? "" : this.CreatedOn.ToString()) +
                "&UpdatedBy=" + (!this.UpdatedBy.HasValue ? "" : this.UpdatedBy.ToString()) +
                "&UpdatedOn=" + (!this.UpdatedOn.HasValue ? "" : this.UpdatedOn.ToString()) +
                "&IsDeleted=" + this.IsDeleted.ToString() +
                "&SysRowVersion=" + this.SysRowVersion.ToString() +
                "&SysRef=" + (string.IsNullOrEmpty(this.SysRef) ? "" : this.SysRef) +
                "#";
        }

        /// <summary>
        /// Removes the # markers and every ampersand, so the pairs run together, as in
        /// "EntryID=7ProcessingActionFK=3ActionRequired=…".
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(withParents: false).Replace("#", "").Replace("#", "").Replace("&", "");
        }
        #endregion

        #region Children
        /// <summary>
        /// Returns tbSearchWarrantProcessing rows whose SearchWarrantProcessingActionFK equals this
        /// EntryID. The filter passes through CRUD.IsFilterCondition even when empty, and a
        /// rejected filter throws System.Exception("Invalid filter"). An accepted filter is
        /// appended with AND: EntryID 7 and "IsDeleted = 0" give "... = 7 AND IsDeleted = 0". The
        /// synchronous DTO call runs on the thread pool through Task.Run.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<SearchWarrantProcessing>> SearchWarrantProcessingSearchWarrantProcessingActionFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new System.Exception("Invalid filter");
            return await System.Threading.Tasks.Task.Run(() => ErpWeb.Services.Models.DTO.SearchWarrantProcessing_X("SELECT * FROM tbSearchWarrantProcessing WHERE SearchWarrantProcessingActionFK = " + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)));
        }

        /// <summary>
        /// Same pattern on this table: only direct children whose ParentFK equals this EntryID, not
        /// deeper descendants.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<SearchWarrantProcessingAction>> SearchWarrantProcessingActionParentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new System.Exception("Invalid filter");
            return await System.Threading.Tasks.Task.Run(() => ErpWeb.Services.Models.DTO.SearchWarrantProcessingAction_X("SELECT * FROM tbSearchWarrantProcessingAction WHERE ParentFK = " + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)));
        }
        #endregion

        #region Parents
        /// <summary>
        /// Cache for the navigation below. Nothing resets it, so once loaded it is returned even if
        /// ProcessingActionFK is later changed.
        /// </summary>
        ErpWeb.Services.Models.ProcessingAction _ProcessingActionProcessingActionFK;
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("SearchWarrantProcessingActionProcessingActionFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ProcessingActionFK")]
        public virtual ErpWeb.Services.Models.ProcessingAction ProcessingActionProcessingActionFK
        {
            get
            {
                // Keys below 1 return before any query. If no row matches, FirstOrDefault gives
                // null and the cache stays empty, so every later read queries again.
                if (this.ProcessingActionFK < 1)
                    return null;

                if (_ProcessingActionProcessingActionFK == null)
                    _ProcessingActionProcessingActionFK = ErpWeb.Services.Models.DTO.ProcessingAction_X("SELECT * FROM tbProcessingAction WHERE EntryID = " + this.ProcessingActionFK.ToString()).FirstOrDefault();

                return _ProcessingActionProcessingActionFK;
            }
        }

        /// <summary>
        /// Each loaded parent resolves its own parent lazily, so walking the chain reads one row
        /// per level.
        /// </summary>
        SearchWarrantProcessingAction _SearchWarrantProcessingActionParentFK;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ParentFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("SearchWarrantProcessingActionParentFKs")]
        public virtual ErpWeb.Services.Models.SearchWarrantProcessingAction SearchWarrantProcessingActionParentFK
        {
            get
            {
                // Only a null ParentFK skips the lookup; any value, including 0 or negatives, is
                // queried.
                if (!this.ParentFK.HasValue)
                    return null;

                if (_SearchWarrantProcessingActionParentFK == null)
                    _SearchWarrantProcessingActionParentFK = ErpWeb.Services.Models.DTO.SearchWarrantProcessingAction_X("SELECT * FROM tbSearchWarrantProcessingAction WHERE EntryID = " + this.ParentFK.ToString()).FirstOrDefault();

                return _SearchWarrantProcessingActionParentFK;
            }
        }

        /// <summary>
        /// Cache for the Department named by ActionBy; loaded once per instance, like the other
        /// parents.
        /// </summary>
        ErpWeb.Services.Models.Department _DepartmentActionBy;
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("SearchWarrantProcessingActionActionBys")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ActionBy")]
        public virtual ErpWeb.Services.Models.Department DepartmentActionBy
        {
            get
            {
                if (this.ActionBy < 1)
                    return null;

                if (_DepartmentActionBy == null)
                    _DepartmentActionBy = ErpWeb.Services.Models.DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + this.ActionBy.ToString()).FirstOrDefault();

                return _DepartmentActionBy;
            }
        }

        /// <summary>
        /// Cache for the Frequency row named by DurationUnit.
        /// </summary>
        ErpWeb.Services.Models.Frequency _FrequencyDurationUnit;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("DurationUnit")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("SearchWarrantProcessingActionDurationUnits")]
        public virtual ErpWeb.Services.Models.Frequency FrequencyDurationUnit
        {
            get
            {
                if (this.DurationUnit < 1)
                    return null;

                if (_FrequencyDurationUnit == null)
                    _FrequencyDurationUnit = ErpWeb.Services.Models.DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + this.DurationUnit.ToString()).FirstOrDefault();

                return _FrequencyDurationUnit;
            }
        }

        #endregion

        #region Procedures
        /// <summary>
        /// Static, so the name is shared by all instances and threads. The setter is public while
        /// the getter is private, so outside code can change the procedure name but only these
        /// builders read it.
        /// </summary>
        static string _SysDataSP = "SearchWarrantProcessingAction_Sys";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + ErpWeb.Services.Models.SearchWarrantProcessingAction.SysDataSP + " @Action='All', @LogonUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + ErpWeb.Services.Models.SearchWarrantProcessingAction.SysDataSP + " @Action='First', @LogonUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@PKID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + ErpWeb.Services.Models.SearchWarrantProcessingAction.SysDataSP + " @Action='Last', @LogonUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@PKID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + ErpWeb.Services.Models.SearchWarrantProcessingAction.SysDataSP + " @Action='Previous', @LogonUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@PKID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + ErpWeb.Services.Models.SearchWarrantProcessingAction.SysDataSP + " @Action='Next', @LogonUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@PKID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        // Columns BusinessLogic.NoncorporateQualification-SearchWarrant.cs reads on SearchWarrantProcessingAction.
        public int ProcessedByFK { get; set; }
        /// <summary>
        /// These plain ints carry no validation or mapping attributes, and ToStringUrlParameters
        /// does not write them.
        /// </summary>
        public int SearchWarrantProcessingActionWitnessFK { get; set; }
        public int YearOfBirth { get; set; }
    }
}
