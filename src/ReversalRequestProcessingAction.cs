/*
 * Maps one row of the reversal-request processing-action table and loads its related rows on
 * demand through DTO query helpers. Each reference property builds a SELECT from its foreign-key
 * value, keeps the first row in a private field and returns that field on later reads. The
 * collection methods fetch child rows that point back at this EntryID, with an optional extra
 * condition. ToStringUrlParameters builds one "&Name=value&" string that ToString, ToStringJson
 * and ToStringUrl rewrite in different ways. The static methods build EXEC statements for the
 * listing stored procedure, using session values and paging or row-step arguments.
 */
using System.Linq;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.MyCode;

using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The same table name is repeated in _TableName and in the lazy-load queries, so a rename must
    /// change all of them.
    /// </summary>
    [Table("tbReversalRequestProcessingAction", Schema = "dbo")]
    public class ReversalRequestProcessingAction
    {
        #region Declarations
        /// <summary>
        /// Values below 1 are treated as unset, and the serializer writes a null marker for them;
        /// the child collection queries filter on this value.
        /// </summary>
        public int EntryID { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// A value below 1 means no reference: the navigation property returns null and the
        /// serializer leaves the key out.
        /// </summary>
        public int ProcessingActionFK { get; set; }
        /// <summary>
        /// Self-reference: null means no parent and is checked with == null, not with &lt; 1 like
        /// the other keys.
        /// </summary>
        public int? ParentFK { get; set; }
        /// <summary>
        /// Holds the EntryID of a tbDepartment row, loaded through DepartmentActionBy; a value
        /// below 1 means none.
        /// </summary>
        public int ActionBy { get; set; }
        public string ActionRequired { get; set; }
        public int ExpectedDuration { get; set; }
        /// <summary>
        /// Holds the EntryID of a tbFrequency row, loaded through FrequencyDurationUnit.
        /// </summary>
        public int DurationUnit { get; set; }
        public string SortOrder { get; set; }
        public bool IsRequired { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Serialized on every call, even when zero, unlike the nullable audit columns.
        /// </summary>
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endregion
        #region Derived
        /// <summary>
        /// The first read with a key of 1 or more runs the query and caches FirstOrDefault in
        /// _processingAction. Later reads return the cache without checking the key again. When no
        /// row matches, the cache stays null and the query runs again on the next read.
        /// </summary>
        [ForeignKey("ProcessingActionFK")]
        [InverseProperty("ReversalRequestProcessingActionProcessingActionFKs")]
        public virtual ProcessingAction ProcessingActionProcessingActionFK { get{return ProcessingActionFK<1?null:_processingAction==null? _processingAction=DTO.ProcessingAction_X("SELECT * FROM tbProcessingAction WHERE EntryID="+ProcessingActionFK.ToString()).FirstOrDefault():_processingAction;} }
        /// <summary>
        /// Same lazy pattern, cached in _parentAction, for the parent row in this same table.
        /// </summary>
        [ForeignKey("ParentFK")]
        [InverseProperty("ReversalRequestProcessingActionParentFKs")]
        public virtual ReversalRequestProcessingAction ReversalRequestProcessingActionParentFK { get{return ParentFK==null?null:_parentAction==null? _parentAction=DTO.ReversalRequestProcessingAction_X("SELECT * FROM tbReversalRequestProcessingAction WHERE EntryID="+ParentFK.ToString()).FirstOrDefault():_parentAction;} }
        [InverseProperty("ReversalRequestProcessingActionActionBys")]
        [ForeignKey("ActionBy")]
        public virtual Department DepartmentActionBy { get{return ActionBy<1?null:_department==null? _department=DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID="+ActionBy.ToString()).FirstOrDefault():_department;} }
        [ForeignKey("DurationUnit")]
        [InverseProperty("ReversalRequestProcessingActionDurationUnits")]
        public virtual Frequency FrequencyDurationUnit { get{return DurationUnit<1?null:_frequency==null? _frequency=DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID="+DurationUnit.ToString()).FirstOrDefault():_frequency;} }
        /// <summary>
        /// Loads processing rows whose ReversalRequestProcessingActionFK equals EntryID. A filter
        /// that CRUD.IsFilterCondition rejects throws before any query runs. For example, EntryID 7
        /// with "IsDeleted=0" gives "...WHERE ReversalRequestProcessingActionFK=7 AND IsDeleted=0".
        /// The body awaits nothing, so the query completes before the task is returned.
        /// </summary>
        public virtual async Task<ICollection<ReversalRequestProcessing>> ReversalRequestProcessingReversalRequestProcessingActionFKs(string sqlFilter="") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.ReversalRequestProcessing_X("SELECT * FROM tbReversalRequestProcessing WHERE ReversalRequestProcessingActionFK="+EntryID+(string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));  }
        /// <summary>
        /// Loads direct children, the actions whose ParentFK equals this EntryID, with the same
        /// filter check.
        /// </summary>
        public virtual async Task<ICollection<ReversalRequestProcessingAction>> ReversalRequestProcessingActionParentFKs(string sqlFilter="") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.ReversalRequestProcessingAction_X("SELECT * FROM tbReversalRequestProcessingAction WHERE ParentFK="+EntryID+(string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));  }
        #endregion
        #region Logic
        /// <summary>
        /// Caches for the four navigation getters, filled on first successful load.
        /// </summary>
        private ProcessingAction _processingAction;
        private ReversalRequestProcessingAction _parentAction;
        private Department _department;
        private Frequency _frequency;
        /// <summary>
        /// Stored procedure used by ALL and the Row* builders; _SelectSQL repeats the same name.
        /// </summary>
        private static string SysDataSP = "GetReversalRequestProcessingActions";
        #endregion
        #region Tabel
        public string _ModelName { get { return "ReversalRequestProcessingAction"; } }
        public string _TableName { get { return "tbReversalRequestProcessingAction"; } }
        public string _SelectSQL { get { return "GetReversalRequestProcessingActions"; } }
        #endregion

        #region Methods
        /// <summary>
        /// Uses the flat form (withParents false), then turns each "&amp;quot;" null marker into a
        /// quote and drops "&amp;amp;", so "EntryID&amp;quot;:null" becomes "EntryID':null".
        /// </summary>
        public override string ToString()
        {
            var S = ToStringUrlParameters();
            return S.Replace("&quot;","'").Replace("&amp;#39;", "'").Replace("&amp;", "");
        }
        /// <summary>
        /// Defaults to embedding parents recursively. Backslashes are doubled before newlines and
        /// carriage returns get their backslash prefix; the reverse order would double those added
        /// backslashes as well.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            var S = ToStringUrlParameters(withParents);
            return S.Replace("&quot;", "'").Replace("&amp;#39;", "'").Replace(@"\", @"\\").Replace("\n", "\\" + "\n").Replace("\r", "\\" + "\r");
        }
        /// <summary>
        /// Each set field becomes "Name=value&amp;". Empty, null or below-1 plain fields become
        /// "Name&amp;quot;:null" with no trailing "&amp;". An unset foreign key is left out
        /// entirely. With withParents true, a key is replaced by its navigation name, the related
        /// object's own string and "~&amp;". Example: EntryID 5, ProcessingActionFK 3, flat gives
        /// "&amp;EntryID=5&amp;ProcessingActionFK=3&amp;...". Dates use the current culture's
        /// format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&" + (this.EntryID < 1 ? "EntryID&quot;:null" : ("EntryID=" + this.EntryID + "&"))
                + (this.ProcessingActionFK < 1 ? "" : (withParents ? "ProcessingActionProcessingActionFK=" + this.ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "~&" : "ProcessingActionFK=" + this.ProcessingActionFK.ToString() + "&"))
                + (this.ParentFK == null ? "" : (withParents ? "ReversalRequestProcessingActionParentFK=" + this.ReversalRequestProcessingActionParentFK.ToStringUrlParameters(withParents) + "~&" : "ParentFK=" + this.ParentFK.ToString() + "&"))
                + (this.ActionBy < 1 ? "" : (withParents ? "DepartmentActionBy=" + this.DepartmentActionBy.ToStringUrlParameters(withParents) + "~&" : "ActionBy=" + this.ActionBy.ToString() + "&"))
                + (string.IsNullOrEmpty(this.ActionRequired) ? "ActionRequired&quot;:null" : "ActionRequired=" + this.ActionRequired + "&")
                + (this.ExpectedDuration < 1 ? "ExpectedDuration&quot;:null" : "ExpectedDuration=" + this.ExpectedDuration.ToString() + "&")
                + (this.DurationUnit < 1 ? "" : (withParents ? "FrequencyDurationUnit=" + this.FrequencyDurationUnit.ToStringUrlParameters(withParents) + "~&" : "DurationUnit=" + this.DurationUnit.ToString() + "&"))
                + (string.IsNullOrEmpty(this.SortOrder) ? "SortOrder&quot;:null" : "SortOrder=" + this.SortOrder + "&")
                + "IsRequired=" + this.IsRequired.ToString() + "&"
                + (this.CreatedBy == null ? "CreatedBy&quot;:null" : "CreatedBy=" + this.CreatedBy.ToString() + "&")
                + (this.CreatedOn == null ? "CreatedOn&quot;:null" : "CreatedOn=" + this.CreatedOn.ToString() + "&")
                + (this.UpdatedBy == null ? "UpdatedBy&quot;:null" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&")
                + (this.UpdatedOn == null ? "UpdatedOn&quot;:null" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&")
                + "IsDeleted=" + this.IsDeleted.ToString() + "&"
                + "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(this.SysRef) ? "SysRef&quot;:null" : "SysRef=" + this.SysRef + "&") +
            "";
        }
        /// <summary>
        /// Strips every "&amp;" in the first Replace, so separators vanish and null markers turn
        /// into "quot;:null"; "&amp;EntryID=5&amp;" becomes "EntryID=5".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("&", "").Replace("&", "").Replace("&amp;", "");
        }
        #endregion
        #region CRUD SQL Strings
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ",@First=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ",@Last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ",@Previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ",@Next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endregion
        // Columns BusinessLogic.PaymentChannel-ReversalRequestAttachmentType.cs reads on ReversalRequestProcessingAction.
        public int? ActionDateTime { get; set; }
        /// <summary>
        /// These columns, like ActionDateTime, are not written by ToStringUrlParameters, so none of
        /// the string forms include them.
        /// </summary>
        public string ActionTaken { get; set; }
        public int Itteration { get; set; }
        public string RecordedByAccountName { get; set; }
        public string ReversalRequestProcessingActionNotes { get; set; }
    }
}
