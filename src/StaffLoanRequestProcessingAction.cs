/*
 * Maps one row of tbStaffLoanRequestProcessingAction and builds the SQL and text forms used to
 * read and show it. Each foreign-key int has a related object that is loaded on first read and
 * then kept in a private field. ToStringUrlParameters is the one text builder. ToString,
 * ToStringJson and ToStringUrl each reshape its output, and with withParents it reads those
 * related objects, so it can run queries. The child collections query again on every call. The
 * static builders call fnStaffLoanRequestProcessingAction with the current session's user and
 * session id under the schema held in SysDataSP, which must be set before they run.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.Models.myJsonUrl;

namespace ErpWeb.Services.Models
{
    [Table("tbStaffLoanRequestProcessingAction", Schema = "dbo")]
    public partial class StaffLoanRequestProcessingAction
    {
        //-------------------
        public string _ModelName { get { return "StaffLoanRequestProcessingAction"; } }
        public string _TableName { get { return "tbStaffLoanRequestProcessingAction"; } }
        /// <summary>
        /// Passes NULL for every one of the function's arguments, so unlike the static builders
        /// below it reads neither the session nor SysDataSP.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM fnStaffLoanRequestProcessingAction(NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL)"; } }
        //-------------------

        public int EntryID { get; set; }
        // Read by BusinessLogic.StaffLoanRequest-StaffLoanRepmt.cs; not columns of this table
        public string ProcessingAction { get; set; }
        public string SentBy_ { get; set; }
        /// <summary>
        /// Not written by ToStringUrlParameters, just as DateUploaded, ProcessingAction and SentBy_
        /// are not, so none of these appear in any text form.
        /// </summary>
        public int StaffLoanRequestProcessingFK { get; set; }
        public DateTime? DateUploaded { get; set; }
        /// <summary>
        /// A value below 1 counts as unset: the related getter returns null and the text builders
        /// leave the key out.
        /// </summary>
        public int ProcessingActionFK { get; set; }
        /// <summary>
        /// Points at another row of this same table; null means the action has no parent.
        /// </summary>
        public Nullable<int> ParentFK { get; set; }
        public int ActionBy { get; set; }
        public string ActionRequired { get; set; }
        public int ExpectedDuration { get; set; }
        /// <summary>
        /// Key into tbFrequency, read through FrequencyDurationUnit, and unset when below 1 like
        /// the other int keys.
        /// </summary>
        public int DurationUnit { get; set; }
        public string SortOrder { get; set; }
        public bool IsRequired { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<DateTime> CreatedOn { get; set; }
        public Nullable<int> UpdatedBy { get; set; }
        public Nullable<DateTime> UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// These fields cache the related rows for the navigation properties; once a field is
        /// filled, nothing in this class clears it, so changing the matching key afterwards still
        /// returns the earlier object.
        /// </summary>
        private ProcessingAction _ProcessingActionFK_FK;
        private StaffLoanRequestProcessingAction _ParentFK_FK;
        private Department _ActionBy_FK;
        private Frequency _DurationUnit_FK;


        /// <summary>
        /// Builds on ToStringUrlParameters with withParents false, so related rows show only as key
        /// numbers and no query runs.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "{").Replace(_, "");
        }
        /// <summary>
        /// Defaults withParents to true, so every set key loads its related row and nests that
        /// row's own text; a long ParentFK chain means one query per ancestor.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "{").Replace(myJsonUrl.x, _).Replace(myJsonUrl.t, myJsonUrl._).Replace(myJsonUrl.s, myJsonUrl.s + myJsonUrl.s);
        }

        /// <summary>
        /// Concatenates each property name, myJsonUrl.x and the value inside braces. Keys below 1,
        /// or a null ParentFK, are dropped entirely, while an empty string, a zero ExpectedDuration
        /// or a null stamp still write the name followed by myJsonUrl._. With withParents, the
        /// referenced row must exist, because ToStringUrlParameters is called on it directly. Dates
        /// use DateTime.ToString, so their text follows the current culture. For example, EntryID 0
        /// writes the name, myJsonUrl.x and then _ with no number.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ("{" +
                            nameof(EntryID) + myJsonUrl.x + (EntryID < 1 ? _ : EntryID.ToString() + _) +
                            (ProcessingActionFK < 1 ? "" : withParents ? nameof(ProcessingActionFK) + myJsonUrl.x + myJsonUrl.t + ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "}" + myJsonUrl.t : nameof(ProcessingActionFK) + myJsonUrl.x + myJsonUrl.t + ProcessingActionFK.ToString() + _) +
                            (ParentFK == null ? "" : withParents ? nameof(ParentFK) + myJsonUrl.x + myJsonUrl.t + StaffLoanRequestProcessingActionParentFK.ToStringUrlParameters(withParents) + "}" + myJsonUrl.t : nameof(ParentFK) + myJsonUrl.x + myJsonUrl.t + ParentFK.ToString() + _) +
                            (ActionBy < 1 ? "" : withParents ? nameof(ActionBy) + myJsonUrl.x + myJsonUrl.t + DepartmentActionBy.ToStringUrlParameters(withParents) + "}" + myJsonUrl.t : nameof(ActionBy) + myJsonUrl.x + myJsonUrl.t + ActionBy.ToString() + _) +
                            nameof(ActionRequired) + myJsonUrl.x + (string.IsNullOrEmpty(ActionRequired) ? myJsonUrl._ : myJsonUrl.t + ActionRequired + _) +
                            nameof(ExpectedDuration) + myJsonUrl.x + (ExpectedDuration < 1 ? myJsonUrl._ : myJsonUrl.t + ExpectedDuration.ToString() + _) +
                            (DurationUnit < 1 ? "" : withParents ? nameof(DurationUnit) + myJsonUrl.x + myJsonUrl.t + FrequencyDurationUnit.ToStringUrlParameters(withParents) + "}" + myJsonUrl.t : nameof(DurationUnit) + myJsonUrl.x + myJsonUrl.t + DurationUnit.ToString() + _) +
                            nameof(SortOrder) + myJsonUrl.x + (string.IsNullOrEmpty(SortOrder) ? myJsonUrl._ : myJsonUrl.t + SortOrder + _) +
                            nameof(IsRequired) + myJsonUrl.x + IsRequired.ToString() + _ +
                            nameof(CreatedBy) + myJsonUrl.x + (CreatedBy == null ? myJsonUrl._ : CreatedBy.ToString() + _) +
                            nameof(CreatedOn) + myJsonUrl.x + (CreatedOn == null ? myJsonUrl._ : CreatedOn.ToString() + _) +
                            nameof(UpdatedBy) + myJsonUrl.x + (UpdatedBy == null ? myJsonUrl._ : UpdatedBy.ToString() + _) +
                            nameof(UpdatedOn) + myJsonUrl.x + (UpdatedOn == null ? myJsonUrl._ : UpdatedOn.ToString() + _) +
                            nameof(IsDeleted) + myJsonUrl.x + IsDeleted.ToString() + _ +
                            nameof(SysRowVersion) + myJsonUrl.x + SysRowVersion.ToString() + _ +
                            nameof(SysRef) + myJsonUrl.x + (string.IsNullOrEmpty(SysRef) ? myJsonUrl._ : myJsonUrl.t + SysRef + _) +
                            myJsonUrl.x+ myJsonUrl._+
                            "}");
        }

        /// <summary>
        /// Uses withParents false, then strips the opening braces and both marker strings.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace(myJsonUrl._, "").Replace(_, "");
        }

        //-------------------
        [InverseProperty("StaffLoanRequestProcessingActionProcessingActionFKs")]
        [ForeignKey("ProcessingActionFK")]
        public virtual ProcessingAction ProcessingActionProcessingActionFK { get { return ProcessingActionFK < 1 ? null : _ProcessingActionFK_FK == null ? (_ProcessingActionFK_FK = DTO.ProcessingAction_X("SELECT * FROM tbProcessingAction WHERE EntryID=" + ProcessingActionFK).FirstOrDefault()) : _ProcessingActionFK_FK; } }
        /// <summary>
        /// Loads the parent row from this same table on first read and caches it; when ParentFK is
        /// null it returns null without any query.
        /// </summary>
        [InverseProperty("StaffLoanRequestProcessingActionParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual StaffLoanRequestProcessingAction StaffLoanRequestProcessingActionParentFK { get { return ParentFK == null ? null : _ParentFK_FK == null ? (_ParentFK_FK = DTO.StaffLoanRequestProcessingAction_X("SELECT * FROM tbStaffLoanRequestProcessingAction WHERE EntryID=" + ParentFK).FirstOrDefault()) : _ParentFK_FK; } }
        /// <summary>
        /// Loads from tbDepartment by ActionBy when it is 1 or more and gives null when no row
        /// matches, because it uses FirstOrDefault.
        /// </summary>
        [InverseProperty("StaffLoanRequestProcessingActionActionBys")]
        [ForeignKey("ActionBy")]
        public virtual Department DepartmentActionBy { get { return ActionBy < 1 ? null : _ActionBy_FK == null ? (_ActionBy_FK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID=" + ActionBy).FirstOrDefault()) : _ActionBy_FK; } }
        /// <summary>
        /// Loads from tbFrequency by DurationUnit the same way; a missing row leaves the cache
        /// null, so the next read queries again.
        /// </summary>
        [InverseProperty("StaffLoanRequestProcessingActionDurationUnits")]
        [ForeignKey("DurationUnit")]
        public virtual Frequency FrequencyDurationUnit { get { return DurationUnit < 1 ? null : _DurationUnit_FK == null ? (_DurationUnit_FK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID=" + DurationUnit).FirstOrDefault()) : _DurationUnit_FK; } }
        //-------------------
        //-------------------
        //-------------------
        public virtual async Task<ICollection<StaffLoanRequestProcessing>> StaffLoanRequestProcessingStaffLoanRequestProcessingActionFKs(string sqlFilter = "")
        {
            // Picks tbStaffLoanRequestProcessing rows whose StaffLoanRequestProcessingActionFK
            // equals this EntryID, which is passed as a parameter. A non-empty sqlFilter is
            // wrapped in parentheses, so "A OR B" becomes "AND (A OR B)" and still applies only to
            // this row's children. Nothing is cached.
            var List = DTO.StaffLoanRequestProcessing(await Utils.V("SELECT * FROM [dbo].[tbStaffLoanRequestProcessing] WHERE StaffLoanRequestProcessingActionFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return List;
        }

        //-------------------
        public virtual async Task<ICollection<StaffLoanRequestProcessingAction>> StaffLoanRequestProcessingActionParentFKs(string sqlFilter = "")
        {
            // The reverse of StaffLoanRequestProcessingActionParentFK: it returns the actions
            // whose ParentFK is this EntryID, and it handles sqlFilter the same way as above.
            var List = DTO.StaffLoanRequestProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbStaffLoanRequestProcessingAction] WHERE ParentFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return List;
        }

        //-------------------
        //-------------------
        //-------------------
        //-------------------
        //-------------------
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        { return "SELECT * FROM " + SysDataSP + ".fnStaffLoanRequestProcessingAction( " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture) + ")"; }

        /// <summary>
        /// The four Row builders pass NULL as the page number and 1 as the page size, then filter
        /// on EntryID outside the function. For id 10, this one keeps rows with EntryID up to and
        /// including 10.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        { return "SELECT * FROM " + SysDataSP + ".fnStaffLoanRequestProcessingAction( " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + "NULL" + ", " + "1" + ") WHERE EntryID <= " + id.ToString(CultureInfo.InvariantCulture); }

        /// <summary>
        /// Keeps EntryID 10 and above for id 10. A null SysDataSP concatenates as empty text, which
        /// leaves the text as "FROM .fnStaffLoanRequestProcessingAction", so it must be set first.
        /// </summary>
        public static string RowLast(int id, string search = "")
        { return "SELECT * FROM " + SysDataSP + ".fnStaffLoanRequestProcessingAction( " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + "NULL" + ", " + "1" + ") WHERE EntryID >= " + id.ToString(CultureInfo.InvariantCulture); }

        /// <summary>
        /// The strict form of RowFirst: for id 10 it keeps only rows below 10, excluding the
        /// current row.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        { return "SELECT * FROM " + SysDataSP + ".fnStaffLoanRequestProcessingAction( " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + "NULL" + ", " + "1" + ") WHERE EntryID < " + id.ToString(CultureInfo.InvariantCulture); }

        /// <summary>
        /// The strict form of RowLast: for id 10 it keeps rows from 11 upward; the id is formatted
        /// with the invariant culture, like the page values in ALL.
        /// </summary>
        public static string RowNext(int id, string search = "")
        { return "SELECT * FROM " + SysDataSP + ".fnStaffLoanRequestProcessingAction( " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + "NULL" + ", " + "1" + ") WHERE EntryID > " + id.ToString(CultureInfo.InvariantCulture); }

        //-------------------
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
