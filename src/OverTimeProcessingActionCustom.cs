/*
 * Maps a row of tbOverTimeProcessingAction to an object and builds text from it.
 * ToStringUrlParameters makes a quoted key=value list joined by &, and ToString, ToStringJson and
 * ToStringUrl reshape that list with string replacements. The static builders produce SQL that
 * calls a table function named after the model, passing the current session's user and session
 * values. Four getters load the referenced ProcessingAction, parent row, Department and Frequency
 * on first read and keep them in the private fields, while two methods read child rows pointing at
 * this EntryID. SysDataSP is static and shared, so it has to be set before any static builder
 * runs.
 */
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;
using System;

namespace ErpWeb.Services.Models
{  
 [Table("tbOverTimeProcessingAction", Schema = "dbo")]
 public partial class OverTimeProcessingAction
    {
        /// <summary>
        /// Caches for the lazy getters below; each stays null until its getter finds a row, so a
        /// lookup that finds nothing is sent again on every read.
        /// </summary>
        private ProcessingAction _processingActionProcessingActionFK;
        private OverTimeProcessingAction _overTimeProcessingActionParentFK;
        private Department _departmentActionBy;
        private Frequency _frequencyDurationUnit;

        public string _ModelName
        {
            get { return "OverTimeProcessingAction"; }
        }

        public string _TableName
        {
            get { return "tbOverTimeProcessingAction"; }
        }

        public string _SelectSQL
        {
            get { return "select * from tbOverTimeProcessingAction"; }
        }

        /// <summary>
        /// Turns the &amp; list into a comma list without quotes and without parents: EntryID=5 and
        /// ProcessingActionFK=2 give OverTimeProcessingActionEntryID=5, ProcessingActionFK=2,
        /// ActionRequired=, and so on, ending in a trailing comma and space because the list ends
        /// in &amp;.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&", ", ").Replace("OverTimeProcessingAction, ", "OverTimeProcessingAction").Replace("'", "");
        }

        /// <summary>
        /// Worked through, EntryID='5'&amp;ProcessingActionFK='2' becomes {"EntryID":"5",
        /// "ProcessingActionFK":"2", ...}, so every value is a JSON string; ={ opens a nested
        /// object for a parent, and &amp;} closes a nested list without its trailing &amp;.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return "{\"" + ToStringUrlParameters(withParents).Replace("OverTimeProcessingAction&", "").Replace("&}", "}").TrimEnd('&').Replace("&", ", \"")
                .Replace("='", "\":'").Replace("={", "\":{\"").Replace("'", "\"") + "}";
        }

        /// <summary>
        /// Foreign keys below 1 and a null ParentFK are left out entirely. With withParents true,
        /// each present key is replaced by the referenced object's own list in braces, loaded
        /// through the getters below. For the parent this recurses up the chain to its top, and if
        /// a getter finds no row it returns null and the call on it throws.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string processingAction = ProcessingActionFK < 1 ? "" : withParents
                ? "&ProcessingActionProcessingActionFK={" + ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "}"
                : "&ProcessingActionFK='" + ProcessingActionFK.ToString() + "'";
            string parent = !ParentFK.HasValue ? "" : withParents
                ? "&OverTimeProcessingActionParentFK={" + OverTimeProcessingActionParentFK.ToStringUrlParameters(withParents) + "}"
                : "&ParentFK='" + ParentFK.ToString() + "'";
            string actionBy = ActionBy < 1 ? "" : withParents
                ? "&DepartmentActionBy={" + DepartmentActionBy.ToStringUrlParameters(withParents) + "}"
                : "&ActionBy='" + ActionBy.ToString() + "'";
            string durationUnit = DurationUnit < 1 ? "" : withParents
                ? "&FrequencyDurationUnit={" + FrequencyDurationUnit.ToStringUrlParameters(withParents) + "}"
                : "&DurationUnit='" + DurationUnit.ToString() + "'";

            // Plain columns always appear: empty quotes stand for EntryID or ExpectedDuration
            // below 1 and for null or empty text or dates. Bools print as True or False, and the
            // list always ends with & so the callers above can trim or replace it.
            return string.Concat(new[]
            {
                "OverTimeProcessingAction",
                EntryID < 1 ? "&EntryID=''" : "&EntryID='" + EntryID.ToString() + "'",
                processingAction,
                parent,
                actionBy,
                string.IsNullOrEmpty(ActionRequired) ? "&ActionRequired=''" : "&ActionRequired='" + ActionRequired + "'",
                ExpectedDuration < 1 ? "&ExpectedDuration=''" : "&ExpectedDuration='" + ExpectedDuration.ToString() + "'",
                durationUnit,
                string.IsNullOrEmpty(SortOrder) ? "&SortOrder=''" : "&SortOrder='" + SortOrder + "'",
                "&IsRequired='" + IsRequired.ToString() + "'",
                !CreatedBy.HasValue ? "&CreatedBy=''" : "&CreatedBy='" + CreatedBy.ToString() + "'",
                !CreatedOn.HasValue ? "&CreatedOn=''" : "&CreatedOn='" + CreatedOn.ToString() + "'",
                !UpdatedBy.HasValue ? "&UpdatedBy=''" : "&UpdatedBy='" + UpdatedBy.ToString() + "'",
                !UpdatedOn.HasValue ? "&UpdatedOn=''" : "&UpdatedOn='" + UpdatedOn.ToString() + "'",
                "&IsDeleted='" + IsDeleted.ToString() + "'&SysRowVersion='" + SysRowVersion.ToString() + "'",
                string.IsNullOrEmpty(SysRef) ? "&SysRef=''" : "&SysRef='" + SysRef + "'",
                "&"
            });
        }

        /// <summary>
        /// Builds, but does not run, a call to the SysDataSP function with user ID, session ID,
        /// search text, page number and page size in that order. Numbers use the invariant culture
        /// so the text does not depend on the thread culture, and a null SysDataSP leaves the
        /// function name starting with a bare dot.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {  //with this code, the database method courses does not need to be used
            return "select * from " + SysDataSP + ".OverTimeProcessingAction(" +
                       GetSessionValue(Sessions.UserEntryID) + "," + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + "," +
                       valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," +
                       pageSize.ToString(CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Same call as ALL but with a row id in place of the paging pair; RowLast, RowPrevious and
        /// RowNext below build exactly this text from the same arguments.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {  //with this code, the database method courses does not need to be used
            return "select * from " + SysDataSP + ".OverTimeProcessingAction(" +
                       GetSessionValue(Sessions.UserEntryID) + "," + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + "," +
                       valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowLast(int id, string search = "")
        {  //with this code, the database method courses does not need to be used
            return "select * from " + SysDataSP + ".OverTimeProcessingAction(" +
                       GetSessionValue(Sessions.UserEntryID) + "," + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + "," +
                       valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowPrevious(int id, string search = "")
        {  //with this code, the database method courses does not need to be used
            return "select * from " + SysDataSP + ".OverTimeProcessingAction(" +
                       GetSessionValue(Sessions.UserEntryID) + "," + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + "," +
                       valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowNext(int id, string search = "")
        {  //with this code, the database method courses does not need to be used
            return "select * from " + SysDataSP + ".OverTimeProcessingAction(" +
                       GetSessionValue(Sessions.UserEntryID) + "," + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + "," +
                       valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Removes the model name, every &amp; and every quote, so the pairs run together without
        /// separators, as in EntryID=5ProcessingActionFK=2ActionRequired=.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("OverTimeProcessingAction", "").Replace("&", "").Replace("'", "");
        }

       /// <summary>
       /// Returns the tbOverTimeProcessing rows whose OverTimeProcessingActionFK is this EntryID.
       /// sqlFilter is appended after the where clause, so it must continue it, for example with an
       /// and condition or an order by.
       /// </summary>
       public virtual async System.Threading.Tasks.Task<ICollection<OverTimeProcessing>> OverTimeProcessingOverTimeProcessingActionFKs(string sqlFilter = "")
    {
      return DTO.OverTimeProcessing_X("select * from tbOverTimeProcessing where OverTimeProcessingActionFK = " + EntryID.ToString() + " " + sqlFilter);
    }

       /// <summary>
       /// Same pattern for child actions whose ParentFK is this EntryID, the reverse side of
       /// OverTimeProcessingActionParentFK.
       /// </summary>
       public virtual async System.Threading.Tasks.Task<ICollection<OverTimeProcessingAction>> OverTimeProcessingActionParentFKs(string sqlFilter = "")
    {
      return DTO.OverTimeProcessingAction_X("select * from tbOverTimeProcessingAction where ParentFK = " + EntryID.ToString() + " " + sqlFilter);
    }

        [InverseProperty("OverTimeProcessingActionProcessingActionFKs")]
        [ForeignKey("ProcessingActionFK")]
        public virtual ProcessingAction ProcessingActionProcessingActionFK
        {
            get
            {
                // Keys below 1 mean no reference, so no query is sent and null is returned.
                if (ProcessingActionFK < 1)
                    return null;
                // Loads once on first read and keeps the object for the life of this instance;
                // setting ProcessingActionFK afterwards does not reload it.
                if (_processingActionProcessingActionFK == null)
                    _processingActionProcessingActionFK = DTO.ProcessingAction_X("select * from tbProcessingAction where EntryID = " + ProcessingActionFK.ToString()).FirstOrDefault();
                return _processingActionProcessingActionFK;
            }
        }

        [ForeignKey("ParentFK")]
        [InverseProperty("OverTimeProcessingActionParentFKs")]
        public virtual OverTimeProcessingAction OverTimeProcessingActionParentFK
        {
            get
            {
                // ParentFK is nullable, so null rather than a key below 1 marks an action with no
                // parent.
                if (!ParentFK.HasValue)
                    return null;
                if (_overTimeProcessingActionParentFK == null)
                    _overTimeProcessingActionParentFK = DTO.OverTimeProcessingAction_X("select * from tbOverTimeProcessingAction where EntryID = " + ParentFK.ToString()).FirstOrDefault();
                return _overTimeProcessingActionParentFK;
            }
        }

        [ForeignKey("ActionBy")]
        [InverseProperty("OverTimeProcessingActionActionBys")]
        public virtual Department DepartmentActionBy
        {
            get
            {
                // Same rule as the other references: ActionBy below 1 means no department is
                // linked.
                if (ActionBy < 1)
                    return null;
                if (_departmentActionBy == null)
                    _departmentActionBy = DTO.Department_X("select * from tbDepartment where EntryID = " + ActionBy.ToString()).FirstOrDefault();
                return _departmentActionBy;
            }
        }

        [ForeignKey("DurationUnit")]
        [InverseProperty("OverTimeProcessingActionDurationUnits")]
        public virtual Frequency FrequencyDurationUnit
        {
            get
            {
                if (DurationUnit < 1)
                    return null;
                // FirstOrDefault yields null when tbFrequency has no matching EntryID, which
                // leaves the cache empty for the next read.
                if (_frequencyDurationUnit == null)
                    _frequencyDurationUnit = DTO.Frequency_X("select * from tbFrequency where EntryID = " + DurationUnit.ToString()).FirstOrDefault();
                return _frequencyDurationUnit;
            }
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int ActionBy { get; set; }
        public string ActionRequired { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int DurationUnit { get; set; }
        public int EntryID { get; set; }
        public int ExpectedDuration { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public int? ParentFK { get; set; }
        public int ProcessingActionFK { get; set; }
        public string SortOrder { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
