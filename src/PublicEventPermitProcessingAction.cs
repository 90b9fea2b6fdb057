/*
 * Builds the strings this model uses to talk to the database: stored-procedure calls for paging,
 * row navigation and range searches, and SELECT texts that lazily load parent rows by foreign key.
 * Each model row keeps its column values in private fields behind public properties.
 * ToStringUrlParameters is the one serializer; ToString, ToStringJson and ToStringUrl only strip
 * or swap characters in its output. The companion search class gathers optional start and end
 * values and turns only the filled ones into named procedure arguments.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
#pragma warning disable CS1591
namespace ErpWeb.Services.Models {
    [Table("tbPublicEventPermitProcessingAction", Schema = "dbo")]
    public partial class PublicEventPermitProcessingAction {
        /// <summary>
        /// Parameterless so the type can be created and filled property by property.
        /// </summary>
        public PublicEventPermitProcessingAction() { }
        /// <summary>
        /// Static, so setting it changes the procedure name used by every static builder below for
        /// all callers; the private getter lets only this class read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "spData";

        /// <summary>
        /// Sends the user id and session id, each defaulting to "1" when the session has none, then
        /// the search text, page number and page size as positional arguments; the numbers are
        /// formatted with the invariant culture, so page 2 of 25 is always written "2, 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        public static string RowFirst(int id, string search = "") => "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', " + Utils.valNull(search) + ", @first = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        public static string RowLast(int id, string search = "") => "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', " + Utils.valNull(search) + ", @last = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        public static string RowPrevious(int id, string search = "") => "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', " + Utils.valNull(search) + ", @previous = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        public static string RowNext(int id, string search = "") => "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', " + Utils.valNull(search) + ", @next = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";

        /// <summary>
        /// The three name properties are constants that callers can read from any instance without
        /// reflection.
        /// </summary>
        public string _ModelName { get { return "PublicEventPermitProcessingAction"; } }
        public string _TableName { get { return "tbPublicEventPermitProcessingAction"; } }
        /// <summary>
        /// A fixed SELECT over sixteen listed columns with no WHERE clause, so callers must add any
        /// filtering themselves.
        /// </summary>
        public string _SelectSQL { get { return "SELECT Entry_ID, ProcessingActionFK, ParentFK, ActionByDepartmentFK, ActionRequired, ExpectedDuration, DurationUnitFrequencyFK, SortOrder, IsRequired, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM tbPublicEventPermitProcessingAction"; } }

        /// <summary>
        /// Backing fields are hidden from the debugger so only the public properties further down
        /// show when inspecting a row.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int _EntryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int _ProcessingActionFK;
        /// <summary>
        /// Nullable, because a row may have no parent; the other integer keys use values below 1
        /// for no link.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _ParentFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int _ActionBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _ActionRequired;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int _ExpectedDuration;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int _DurationUnit;
        /// <summary>
        /// Kept as text, so sort values compare as strings wherever they are ordered.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _SortOrder;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        bool _IsRequired;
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
        /// <summary>
        /// 64-bit row version, always written by ToStringUrlParameters even when zero.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        long _SysRowVersion;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _SysRef;

        /// <summary>
        /// Drops "?", "&amp;" and "=", so names and values run together; a row with only EntryID 5
        /// set gives "EntryID5IsRequiredFalseIsDeletedFalseSysRowVersion0".
        /// </summary>
        public override string ToString() => ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("=", "");

        /// <summary>
        /// Returns a JSON style string
        /// </summary>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "").Replace("=", "").Replace("%20", " ").Replace("%2F", @"/");

        /// <summary>
        /// Each present value becomes "Name=value&amp;", with a trailing "&amp;" even on the last
        /// one. Integer keys and ExpectedDuration below 1, null nullables and empty strings are
        /// left out, while IsRequired, IsDeleted and SysRowVersion are always written. For EntryID
        /// 5 and nothing else set the result is
        /// "?EntryID=5&amp;IsRequired=False&amp;IsDeleted=False&amp;SysRowVersion=0&amp;". With
        /// withParents, each key is replaced by the loaded parent's own parameter string appended
        /// directly after the navigation name with no "=", which recurses up the ParentFK chain.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) => "?" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") + (ProcessingActionFK < 1 ? "" : (withParents ? "ProcessingActionProcessingActionFK" + ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "&" : "ProcessingActionFK=" + ProcessingActionFK.ToString() + "&")) + (!ParentFK.HasValue ? "" : (withParents ? "PublicEventPermitProcessingActionParentFK" + PublicEventPermitProcessingActionParentFK.ToStringUrlParameters(withParents) + "&" : "ParentFK=" + ParentFK.ToString() + "&")) + (ActionBy < 1 ? "" : (withParents ? "DepartmentActionBy" + DepartmentActionBy.ToStringUrlParameters(withParents) + "&" : "ActionBy=" + ActionBy.ToString() + "&")) + (string.IsNullOrEmpty(ActionRequired) ? "" : "ActionRequired=" + ActionRequired + "&") + (ExpectedDuration < 1 ? "" : "ExpectedDuration=" + ExpectedDuration.ToString() + "&") + (DurationUnit < 1 ? "" : (withParents ? "FrequencyDurationUnit" + FrequencyDurationUnit.ToStringUrlParameters(withParents) + "&" : "DurationUnit=" + DurationUnit.ToString() + "&")) + (string.IsNullOrEmpty(SortOrder) ? "" : "SortOrder=" + SortOrder + "&") + "IsRequired=" + IsRequired.ToString() + "&" + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + "IsDeleted=" + IsDeleted.ToString() + "&" + "SysRowVersion=" + SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + "";

        /// <summary>
        /// Keeps "=" but drops "?" and "&amp;", so the example above becomes
        /// "EntryID=5IsRequired=FalseIsDeleted=FalseSysRowVersion=0".
        /// </summary>
        public string ToStringUrl() => ToStringUrlParameters().Replace("?", "").Replace("&", "");

        /// <summary>
        /// get all 0to*  
        /// </summary>
        public virtual async Task<ICollection<PublicEventPermitProcessing>> PublicEventPermitProcessingPublicEventPermitProcessingActionFKs(string sqlFilter = "") {
            // Hands the helper the child column name and this row's EntryID together with the
            // caller's filter, so the result depends on EntryID being set first.
            return await DataHelper.ObjectListAsync<PublicEventPermitProcessing>(null, "PublicEventPermitProcessingActionFK", EntryID, sqlFilter);
        }

        /// <summary>
        /// get all 0to*  
        /// </summary>
        public virtual async Task<ICollection<PublicEventPermitProcessingAction>> PublicEventPermitProcessingActionParentFKs(string sqlFilter = "") {
            // Inverse of the self-reference below: passes ParentFK as the column and this row's
            // EntryID, giving the rows that point at this one as their parent.
            return await DataHelper.ObjectListAsync<PublicEventPermitProcessingAction>(null, "ParentFK", EntryID, sqlFilter);
        }


        /// <summary>
        /// Cache for the parent loaded on first access; once it holds a row, the getter returns it
        /// without querying again.
        /// </summary>
        ProcessingAction FK_PublicEventPermitProcessingAction_ProcessingAction;
        /// <summary>
        /// Returns null without querying when the key is below 1. Because of the ?? the query runs
        /// only while the cache is null, so a key with no matching row is looked up again on every
        /// read.
        /// </summary>
        [InverseProperty("PublicEventPermitProcessingActionProcessingActionFKs")]
        [ForeignKey("ProcessingActionFK")]
        public virtual ProcessingAction ProcessingActionProcessingActionFK => ProcessingActionFK < 1 ? null : FK_PublicEventPermitProcessingAction_ProcessingAction ?? (FK_PublicEventPermitProcessingAction_ProcessingAction = DTO.ProcessingAction_X("SELECT * FROM tbProcessingAction WHERE EntryID=" + ProcessingActionFK.ToString()).FirstOrDefault());

        /// <summary>
        /// Cache for a parent row of this same type, making the table a tree through ParentFK.
        /// </summary>
        PublicEventPermitProcessingAction FK_PublicEventPermitProcessingAction_PublicEventPermitProcessingAction;
        /// <summary>
        /// Keyed on HasValue rather than a minimum, so a ParentFK of 0 still triggers a lookup.
        /// </summary>
        [InverseProperty("PublicEventPermitProcessingActionParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual PublicEventPermitProcessingAction PublicEventPermitProcessingActionParentFK => !ParentFK.HasValue ? null : FK_PublicEventPermitProcessingAction_PublicEventPermitProcessingAction ?? (FK_PublicEventPermitProcessingAction_PublicEventPermitProcessingAction = DTO.PublicEventPermitProcessingAction_X("SELECT * FROM tbPublicEventPermitProcessingAction WHERE EntryID=" + ParentFK.ToString()).FirstOrDefault());

        /// <summary>
        /// Cache for the department named by ActionBy.
        /// </summary>
        Department FK_PublicEventPermitProcessingAction_Department;
        /// <summary>
        /// Same lazy pattern as above; FirstOrDefault yields null when no department has that
        /// EntryID.
        /// </summary>
        [ForeignKey("ActionBy")]
        [InverseProperty("PublicEventPermitProcessingActionActionBys")]
        public virtual Department DepartmentActionBy => ActionBy < 1 ? null : FK_PublicEventPermitProcessingAction_Department ?? (FK_PublicEventPermitProcessingAction_Department = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID=" + ActionBy.ToString()).FirstOrDefault());

        /// <summary>
        /// Cache for the frequency row named by DurationUnit.
        /// </summary>
        Frequency FK_PublicEventPermitProcessingAction_Frequency;
        /// <summary>
        /// DurationUnit below 1 means no frequency, and the getter returns null without a query.
        /// </summary>
        [InverseProperty("PublicEventPermitProcessingActionDurationUnits")]
        [ForeignKey("DurationUnit")]
        public virtual Frequency FrequencyDurationUnit => DurationUnit < 1 ? null : FK_PublicEventPermitProcessingAction_Frequency ?? (FK_PublicEventPermitProcessingAction_Frequency = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID=" + DurationUnit.ToString()).FirstOrDefault());
        /// <summary>
        /// Each property below simply reads and writes its hidden backing field, so setting a key
        /// here does not clear a parent already cached above.
        /// </summary>
        public int ActionBy { get { return _ActionBy; } set { _ActionBy = value; } }
        public string ActionRequired { get { return _ActionRequired; } set { _ActionRequired = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int DurationUnit { get { return _DurationUnit; } set { _DurationUnit = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public int ExpectedDuration { get { return _ExpectedDuration; } set { _ExpectedDuration = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
        /// <summary>
        /// Auto property with no backing field above; it is not part of ToStringUrlParameters, so
        /// it never appears in the string forms.
        /// </summary>
        public string Notes { get; set; }
        public int? ParentFK { get { return _ParentFK; } set { _ParentFK = value; } }
        public int ProcessingActionFK { get { return _ProcessingActionFK; } set { _ProcessingActionFK = value; } }
        /// <summary>
        /// Like Notes, this and the next key are plain auto properties left out of the serialized
        /// strings.
        /// </summary>
        public int? PublicEventPermitProcessingFK { get; set; }
        public int? PublicEventProcessingActionFK { get; set; }
        public string SortOrder { get { return _SortOrder; } set { _SortOrder = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        /// <summary>
        /// Matches the long backing field, so values beyond the 32-bit range are kept intact.
        /// </summary>
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns BusinessLogic.PublicEventPermitProcessing-VehiclePlateNumberAppnProcessing.cs reads on PublicEventPermitProcessingAction.
        public string Name { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PublicEventPermitProcessingAction_Search {
        /// <summary>
        /// Each criterion comes as a pair, where _1 is the start of a range and _2 its end; a null
        /// half adds nothing to the query.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _EntryID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _EntryID_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _ProcessingActionFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _ProcessingActionFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _ParentFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _ParentFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _ActionBy_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _ActionBy_2;
        /// <summary>
        /// Text criteria are passed to Utils.valNull with false, whereas numeric ones use true.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _ActionRequired_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _ActionRequired_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _ExpectedDuration_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _ExpectedDuration_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _DurationUnit_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _DurationUnit_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _SortOrder_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _SortOrder_2;
        /// <summary>
        /// Nullable bool, so "not chosen" is distinct from false.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        bool? _IsRequired_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        bool? _IsRequired_2;

        /// <summary>
        /// Parameterless so the model binder can create the search object before filling it from
        /// the request.
        /// </summary>
        public PublicEventPermitProcessingAction_Search() { }

        /// <summary>
        /// Instance field rather than static, so each search can target its own procedure; the
        /// class-level Bind attribute stops binding from setting it.
        /// </summary>
        string _SysDataSP = "spData";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search() => "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'" + (EntryID_1 == null ? "" : ",    @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + "" + (EntryID_2 == null ? "" : ",    @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + "" + (ProcessingActionFK_1 == null ? "" : ",    @ProcessingActionFK_1 = " + Utils.valNull(ProcessingActionFK_1.ToString(), true)) + "" + (ProcessingActionFK_2 == null ? "" : ",    @ProcessingActionFK_2 = " + Utils.valNull(ProcessingActionFK_2.ToString(), true)) + "" + (ParentFK_1 == null ? "" : ",    @ParentFK_1 = " + Utils.valNull(ParentFK_1.ToString(), true)) + "" + (ParentFK_2 == null ? "" : ",    @ParentFK_2 = " + Utils.valNull(ParentFK_2.ToString(), true)) + "" + (ActionBy_1 == null ? "" : ",    @ActionBy_1 = " + Utils.valNull(ActionBy_1.ToString(), true)) + "" + (ActionBy_2 == null ? "" : ",    @ActionBy_2 = " + Utils.valNull(ActionBy_2.ToString(), true)) + "" + (ActionRequired_1 == null ? "" : ",    @ActionRequired_1 = " + Utils.valNull(ActionRequired_1, false)) + "" + (ExpectedDuration_1 == null ? "" : ",    @ExpectedDuration_1 = " + Utils.valNull(ExpectedDuration_1.ToString(), true)) + "" + (ExpectedDuration_2 == null ? "" : ",    @ExpectedDuration_2 = " + Utils.valNull(ExpectedDuration_2.ToString(), true)) + "" + (DurationUnit_1 == null ? "" : ",    @DurationUnit_1 = " + Utils.valNull(DurationUnit_1.ToString(), true)) + "" + (DurationUnit_2 == null ? "" : ",    @DurationUnit_2 = " + Utils.valNull(DurationUnit_2.ToString(), true)) + "" + (SortOrder_1 == null ? "" : ",    @SortOrder_1 = " + Utils.valNull(SortOrder_1, false)) + "" + (IsRequired_1 == null ? "" : ",    @IsRequired = " + Utils.valNull(IsRequired_1.ToString(), true)) + "";
    }
}
