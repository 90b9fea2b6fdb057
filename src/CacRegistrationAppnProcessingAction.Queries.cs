/*
 * Holds the stored state of CacRegistrationAppnProcessingAction, mapped to the
 * dbo.tbCacRegistrationAppnProcessingAction table, and builds the command text for listing and
 * paging through its rows. The private fields back the public properties, and four more fields
 * cache the parent entities that the navigation properties load on demand. The static ALL and Row*
 * methods all start from the same prefix: the procedure named by SysDataSP, this model's table
 * name, and the current user and session read through Utils. They only produce text and leave
 * running it to the caller.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    [Table("tbCacRegistrationAppnProcessingAction", Schema = "dbo")]
    public partial class CacRegistrationAppnProcessingAction
    {
        /// <summary>
        /// Backing fields use DebuggerBrowsable.Never, so only the public properties show in
        /// debugger variable windows. A new instance leaves them at 0, null or false.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _ProcessingActionFK;

        /// <summary>
        /// Nullable, so the parent link can be absent; CacRegistrationAppnProcessingActionParentFK
        /// tests HasValue rather than a range.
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

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        #region Parents

        /// <summary>
        /// Parent caches: each stays null until its navigation getter first finds a row, and no
        /// shown code clears it again.
        /// </summary>
        private ProcessingAction _ProcessingActionProcessingActionFK;

        private CacRegistrationAppnProcessingAction _CacRegistrationAppnProcessingActionParentFK;

        private Department _DepartmentActionBy;

        private Frequency _FrequencyDurationUnit;


        #endregion

        /// <summary>
        /// Leaves every key at 0 or null, so all navigation getters return null without querying
        /// until keys are set.
        /// </summary>
        public CacRegistrationAppnProcessingAction()
        {
        }

        #region Other...

        /// <summary>
        /// Static, so a value set here changes the procedure name in every command built
        /// afterwards, by all instances. The getter is private, so only this class can read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "Js_SysData";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) =>
        "Exec " + SysDataSP + " @Mode='Model', @TableName='CacRegistrationAppnProcessingAction', @EntryId=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @SearchWhere=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share ALL's prefix and differ only in the
        /// last named parameter, which carries id in place of the paging values.
        /// </summary>
        public static string RowFirst(int id, string search = "") =>
        "Exec " + SysDataSP + " @Mode='Model', @TableName='CacRegistrationAppnProcessingAction', @EntryId=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @SearchWhere=" + Utils.valNull(search) + ", @RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowLast(int id, string search = "") =>
        "Exec " + SysDataSP + " @Mode='Model', @TableName='CacRegistrationAppnProcessingAction', @EntryId=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @SearchWhere=" + Utils.valNull(search) + ", @RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowPrevious(int id, string search = "") =>
        "Exec " + SysDataSP + " @Mode='Model', @TableName='CacRegistrationAppnProcessingAction', @EntryId=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @SearchWhere=" + Utils.valNull(search) + ", @RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowNext(int id, string search = "") =>
        "Exec " + SysDataSP + " @Mode='Model', @TableName='CacRegistrationAppnProcessingAction', @EntryId=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @SearchWhere=" + Utils.valNull(search) + ", @RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endregion
    }
}
