/*
 * Represents one processing action on a vessel ownership transfer application as a table-mapped
 * entity. It builds SQL and stored-procedure call text as strings and hands them to DTO loaders.
 * Child and parent collections are queried on demand using this row's EntryID. Single parent
 * objects are loaded lazily through their foreign-key columns and cached in private fields.
 * ToStringUrlParameters produces a key/value text form of every column, and ToString, ToStringJson
 * and ToStringUrl reshape that text with string replacements. The static ALL and Row* builders
 * share the static SysDataSP name and add the current session's user and session IDs.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using ErpWeb.Services.MyCode;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Threading.Tasks;
    using System.Globalization;

    /// <summary>
    /// A processing action undertaken in proccessing vessel ownership representation(transfer) application.
    /// </summary>
    [Table("tbVesselOwnershipAppnProcessingAction", Schema = "dbo")]
    public partial class VesselOwnershipAppnProcessingAction
    {
        /// <summary>
        /// Static, so one value serves every instance and every static builder. Assigning SysDataSP
        /// changes the procedure used by all later ALL/Row* calls in the process.
        /// </summary>
        static string _sysDataSP = global::A.OTWB.B(971847);

        /// <summary>
        /// Caches for the four lazy parent getters. Once a lookup finds an object, it is kept for
        /// this instance's lifetime and is not compared with the current foreign-key value on later
        /// reads.
        /// </summary>
        private ProcessingAction _ProcessingAction;
        private VesselOwnershipAppnProcessingAction _VesselOwnershipAppnProcessingAction;
        private Department _Department;
        private Frequency _Frequency;
                
        #region ***** F *****

        // Child Collections
        public virtual async Task<ICollection<VesselOwnershipAppnProcessing>> VesselOwnershipAppnProcessingVesselOwnershipAppnProcessingActionFKs(string sqlFilter = "")
        {
            // The caller's filter passes through SecureSqlFilter before it is concatenated into
            // the query text.
            sqlFilter = MyCode.Data.SecureSqlFilter(sqlFilter);
            // The query is a fixed fragment joined to _SelectSQL and keyed on this row's EntryID,
            // so it returns rows related to this action.
            string strSQL = _SelectSQL + global::A.OTWB.B(258553) + EntryID.ToString();
         
            // The extra condition is appended only when the sanitized filter is non-empty; a null
            // or empty filter leaves the base query unchanged.
            if (!string.IsNullOrEmpty(sqlFilter)) strSQL += "AND " + sqlFilter;

            return await DTO.VesselOwnershipAppnProcessing(strSQL);
        }

        // Parent Collections
        public virtual async Task<ICollection<VesselOwnershipAppnProcessingAction>> VesselOwnershipAppnProcessingActionParentFKs(string sqlFilter = "")
        {
            sqlFilter = MyCode.Data.SecureSqlFilter(sqlFilter);
            // Same pattern as the child query, but with a different fixed fragment that selects
            // rows of this same table related through EntryID.
            string strSQL = _SelectSQL + global::A.OTWB.B(258593) + EntryID.ToString();
         
            if (!string.IsNullOrEmpty(sqlFilter)) strSQL += "AND " + sqlFilter;

            // The loader is typed to this class, so the results are
            // VesselOwnershipAppnProcessingAction rows.
            return await DTO.VesselOwnershipAppnProcessingAction(strSQL);
        }

        #endregion

        #region ***** M *****

        /// <summary>
        /// These three properties return fixed text on every access and are not stored, so they
        /// don't count as mapped columns.
        /// </summary>
        public string _ModelName { get { return global::A.OTWB.B(971588); } }
        public string _TableName { get { return global::A.OTWB.B(971659); } }
        public string _SelectSQL { get { return global::A.OTWB.B(971734); } }
   
        #endregion

        #region ***** ToString *****
        /// <summary>
        /// Uses the flat form (withParents false) and makes three replacements; the last one
        /// deletes the per-field separator entirely.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), "");
        }

        /// <summary>
        /// Defaults to including parents, so each set foreign key is expanded into its parent's
        /// nested text. Building it can trigger database loads through the parent getters.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
        }

        /// <summary>
        /// Concatenates a fixed opening, one segment per column and a fixed closing. Missing values
        /// are handled in two ways: ParentFK, ActionBy and DurationUnit are omitted entirely, while
        /// EntryID, ActionRequired, ExpectedDuration, SortOrder and the audit fields emit a fixed
        /// placeholder. For example, with ProcessingActionFK = 5 and withParents false, the segment
        /// is its fragment, then "5", then the separator. With withParents true, the parent's own
        /// ToStringUrlParameters(true) is nested instead. Because ParentFK refers to this same
        /// class, that nesting walks up the whole ancestor chain. The CreatedOn and UpdatedOn
        /// values use the current culture's date format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return global::A.OTWB.B(8419)
            + (EntryID < 1 ? global::A.OTWB.B(15109) : global::A.OTWB.B(15084) + EntryID.ToString() + global::A.OTWB.B(6461))
            + ((ProcessingActionFK >= 1) ? withParents ? global::A.OTWB.B(258076) + ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : global::A.OTWB.B(258029) + ProcessingActionFK.ToString() + global::A.OTWB.B(6461) : "")
            + ((ParentFK == null) ? "" : withParents ? global::A.OTWB.B(196864) + VesselOwnershipAppnProcessingActionParentFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : global::A.OTWB.B(196837) + ParentFK.ToString() + global::A.OTWB.B(6461))
            + ((ActionBy < 1) ? "" : withParents ? global::A.OTWB.B(258123) + DepartmentActionBy.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : global::A.OTWB.B(209861) + ActionBy.ToString() + global::A.OTWB.B(6461))
            + (string.IsNullOrEmpty(ActionRequired) ? global::A.OTWB.B(258189) : global::A.OTWB.B(258150) + ActionRequired + global::A.OTWB.B(6461))
            + ((ExpectedDuration < 1) ? global::A.OTWB.B(258273) : global::A.OTWB.B(258230) + ExpectedDuration.ToString() + global::A.OTWB.B(6461))
            + ((DurationUnit < 1) ? "" : withParents ? global::A.OTWB.B(258353) + FrequencyDurationUnit.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : global::A.OTWB.B(258318) + DurationUnit.ToString() + global::A.OTWB.B(6461))
            + (string.IsNullOrEmpty(SortOrder) ? global::A.OTWB.B(258417) : global::A.OTWB.B(258388) + SortOrder + global::A.OTWB.B(6461))
            + global::A.OTWB.B(24846) + IsRequired.ToString() + global::A.OTWB.B(6461)
            + (!CreatedBy.HasValue ? global::A.OTWB.B(15897) : global::A.OTWB.B(15868) + CreatedBy.ToString() + global::A.OTWB.B(6461))
            + (!CreatedOn.HasValue ? global::A.OTWB.B(15957) : global::A.OTWB.B(15928) + CreatedOn.ToString() + global::A.OTWB.B(6461))
            + (!UpdatedBy.HasValue ? global::A.OTWB.B(16017) : global::A.OTWB.B(15988) + UpdatedBy.ToString() + global::A.OTWB.B(6461))
            + (!UpdatedOn.HasValue ? global::A.OTWB.B(16077) : global::A.OTWB.B(16048) + UpdatedOn.ToString() + global::A.OTWB.B(6461))
            + global::A.OTWB.B(16108) + IsDeleted.ToString() + global::A.OTWB.B(6461)
            + global::A.OTWB.B(16137) + SysRowVersion.ToString() + global::A.OTWB.B(6461)
            + (string.IsNullOrEmpty(SysRef) ? global::A.OTWB.B(16199) : global::A.OTWB.B(16176) + SysRef + global::A.OTWB.B(6461))
            + global::A.OTWB.B(16224);
        }
        /// <summary>
        /// Removes the opening and closing markers and every separator from the flat form, leaving
        /// the field fragments run together.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), "");
        }
        
        #endregion

        #region ***** P *****

        /// <summary>
        /// Name of SP to use for Select, List & Search 
        /// </summary>
        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        /// <summary>
        /// Select Using SP with Params : OriginatorEntryID , PageNo , PageSize
        /// </summary>
        /// <param name="search"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The procedure call text combines SysDataSP, the session user ID, the session ID, the
            // search text passed through valNull, and the page values. Page values are formatted
            // with the invariant culture, so pageNo 2 and pageSize 25 always become "2" and "25"
            // whatever the thread culture.
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);

        }

        /// <summary>
        /// If Key Is identity filter
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public static string RowFirst(int id, string search = "")
        {
            // Same prefix as ALL, but instead of paging it adds a fixed fragment plus the id.
            // RowLast, RowPrevious and RowNext differ only in that fragment.
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// If Key Is identity filter
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public static string RowLast(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// if Key is identity filter
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public static string RowPrevious(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// if Key is identity filter
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public static string RowNext(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion

        #region ***** X *****

        // Parent Objects : loaded only if we have a ParentFK
        
        [InverseProperty("VesselOwnershipAppnProcessingActionProcessingActionFKs")]
        [ForeignKey("ProcessingActionFK")]
        public virtual ProcessingAction ProcessingActionProcessingActionFK
        {
            get
            {
                // A key below 1 short-circuits to null without querying, and the cache is not
                // touched.
                if (ProcessingActionFK < 1) return null;     
                // Takes the first row the DTO lookup returns. If nothing is found, the field stays
                // null, so every later read queries again.
                return _ProcessingAction ?? (_ProcessingAction = DTO.ProcessingAction_X(global::A.OTWB.B(258505) + ProcessingActionFK.ToString()).FirstOrDefault());
            }
        }
        
        /// <summary>
        /// This parent is a row of this same table. An unset key is represented by null rather than
        /// by a value below 1.
        /// </summary>
        [InverseProperty("VesselOwnershipAppnProcessingActionParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual VesselOwnershipAppnProcessingAction VesselOwnershipAppnProcessingActionParentFK
        {
            get
            {
                // Only null is treated as absent here, so a ParentFK of 0 still triggers a lookup,
                // unlike the other three parent getters.
                if (ParentFK == null) return null;
                // The result is cached in _VesselOwnershipAppnProcessingAction. As with the other
                // getters, a lookup that finds nothing is retried on the next access.
                return _VesselOwnershipAppnProcessingAction ?? (_VesselOwnershipAppnProcessingAction = DTO.VesselOwnershipAppnProcessingAction_X(global::A.OTWB.B(971185) + ParentFK.ToString()).FirstOrDefault());
            }
        }
        
        [InverseProperty("VesselOwnershipAppnProcessingActionActionBys")]
        [ForeignKey("ActionBy")]
        public virtual Department DepartmentActionBy
        {
            get
            {
                // A department key below 1 means the action has no department, and null is
                // returned.
                if (ActionBy < 1) return null;
                // DTO.Department_X receives a fixed fragment plus ActionBy, and the first match is
                // cached in _Department.
                return _Department ?? (_Department = DTO.Department_X(global::A.OTWB.B(258698) + ActionBy.ToString()).FirstOrDefault());
            }
        }
        
        [InverseProperty("VesselOwnershipAppnProcessingActionDurationUnits")]
        [ForeignKey("DurationUnit")]
        public virtual Frequency FrequencyDurationUnit
        {
            get
            {
                // A DurationUnit below 1 yields null. ToStringUrlParameters also drops this column
                // from its output in that case.
                if (DurationUnit < 1) return null;
                // Loads the Frequency row for the unit in which ExpectedDuration is counted, then
                // caches it.
                return _Frequency ?? (_Frequency = DTO.Frequency_X(global::A.OTWB.B(194944) + DurationUnit.ToString()).FirstOrDefault());
            }
        }
        
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int ActionBy { get; set; }
        /// <summary>
        /// Concatenated verbatim into the text forms. Null or empty emits a placeholder instead.
        /// </summary>
        public string ActionRequired { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int DurationUnit { get; set; }
        /// <summary>
        /// The key used by both collection queries. Values below 1 emit a placeholder in the text
        /// form.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// Values below 1 emit a placeholder in the text form.
        /// </summary>
        public int ExpectedDuration { get; set; }
        /// <summary>
        /// Always written as the bool's text, True or False, with no placeholder.
        /// </summary>
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        /// <summary>
        /// Nullable self-reference that links actions into a parent/child hierarchy.
        /// </summary>
        public int? ParentFK { get; set; }
        public int ProcessingActionFK { get; set; }
        public string SortOrder { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written out, with no placeholder even when 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
