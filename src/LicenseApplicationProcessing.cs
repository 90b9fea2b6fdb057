/*
 * Maps one processing record of a license application to a database table and renders it as text
 * in three shapes. ToStringUrlParameters builds the full string field by field, and ToString,
 * ToStringJson and ToStringUrl each post-process that one string with Replace calls, so a change
 * to any field's text affects all three. The three navigation properties load their parent row
 * lazily through DTO lookups keyed by the foreign-key ints, cache it in private fields, and are
 * recursed into when withParents is true. The static ALL and Row* methods build strings from the
 * shared SysDataSP, the current session's user and session values, a search value and paging or
 * row-id arguments.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbLicenseApplicationProcessing", Schema = "dbo")]
    public partial class LicenseApplicationProcessing
    {
        /// <summary>
        /// These hold the lazily loaded parents, filled on the first read of each navigation
        /// property. The getters never reset them, so changing a foreign-key int after that read
        /// still returns the parent cached for the old key.
        /// </summary>
        private LicenseApplication _licenseApplication;
        private LicenseApplicationProcessingAction _processingAction;
        private Employee _actionByEmployee;
        private static string _sysDataSP = global::A.OTWB.B(479509);

        /// <summary>
        /// This value is static and shared by every instance, so setting it changes what every
        /// later ALL and Row* call produces. The search class keeps its own per-instance copy,
        /// which this setter does not touch.
        /// </summary>
        public static string SysDataSP
        {
            get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        public int EntryID { get; set; }
        public int LicenseApplicationFK { get; set; }
        public int LicenseApplicationProcessingActionFK { get; set; }
        public int ActionBy { get; set; }
        public DateTime DateStarted { get; set; }
        public DateTime? DateCompleted { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        public string _ModelName
        {
            get { return global::A.OTWB.B(478978); }
        }

        public string _TableName
        {
            get { return global::A.OTWB.B(479035); }
        }

        public string _SelectSQL
        {
            get { return global::A.OTWB.B(479096); }
        }

        /// <summary>
        /// Uses the parameter text without parents and applies three replacements in order. The
        /// first two match the first two pairs in ToStringJson, and the last deletes every copy of
        /// the piece that ToStringUrlParameters stores as quoteEnd.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394))
                .Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419))
                .Replace(global::A.OTWB.B(6461), "");
        }

        /// <summary>
        /// Defaults to rendering parents, so reading this may run a DTO lookup for each foreign key
        /// of 1 or more. The replacements run left to right, so each later pair sees the output of
        /// the earlier ones.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394))
                .Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419))
                .Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900))
                .Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604))
                .Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
        }

        /// <summary>
        /// Builds one piece per field and joins them in a fixed order between an opening piece and
        /// a closing piece. A field with a value emits its label, the value and quoteEnd; a field
        /// without one emits a different fixed piece.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string quoteEnd = global::A.OTWB.B(6461);
            string parentEnd = global::A.OTWB.B(3607);

            // An EntryID below 1, for example 0 on an unsaved row, takes the no-value branch
            // instead of printing the number.
            string entry = EntryID < 1
                ? global::A.OTWB.B(15109)
                : global::A.OTWB.B(15084) + EntryID.ToString() + quoteEnd;

            string licenseApplication = "";
            // Foreign keys below 1 count as unset and add nothing at all, unlike the nullable
            // fields, which still emit a fixed piece.
            if (LicenseApplicationFK >= 1)
            {
                // The parent is rendered recursively with the same flag, so its own parents nest
                // inside its text, and parentEnd closes each level.
                licenseApplication = withParents
                    ? global::A.OTWB.B(477066) + LicenseApplicationLicenseApplicationFK.ToStringUrlParameters(withParents) + parentEnd
                    : global::A.OTWB.B(477015) + LicenseApplicationFK.ToString() + quoteEnd;
            }

            string processingAction = "";
            if (LicenseApplicationProcessingActionFK >= 1)
            {
                processingAction = withParents
                    ? global::A.OTWB.B(479278) + LicenseApplicationProcessingActionLicenseApplicationProcessingActionFK.ToStringUrlParameters(withParents) + parentEnd
                    : global::A.OTWB.B(479195) + LicenseApplicationProcessingActionFK.ToString() + quoteEnd;
            }

            string actionBy = "";
            if (ActionBy >= 1)
            {
                actionBy = withParents
                    ? global::A.OTWB.B(258123) + EmployeeActionBy.ToStringUrlParameters(withParents) + parentEnd
                    : global::A.OTWB.B(209861) + ActionBy.ToString() + quoteEnd;
            }

            // DateStarted is not nullable and is always written. This ToString and the nullable
            // ToString calls below use the current culture, unlike the ints in ALL and Row*, which
            // use InvariantCulture.
            string dateStarted = global::A.OTWB.B(177704) + DateStarted.ToString() + quoteEnd;

            string dateCompleted = DateCompleted.HasValue
                ? global::A.OTWB.B(191888) + DateCompleted.ToString() + quoteEnd
                : global::A.OTWB.B(191925);

            // Null and empty notes both take the no-value branch. Otherwise the note text is
            // inserted unchanged.
            string notes = string.IsNullOrEmpty(Notes)
                ? global::A.OTWB.B(15845)
                : global::A.OTWB.B(15824) + Notes + quoteEnd;

            string createdBy = CreatedBy.HasValue
                ? global::A.OTWB.B(15868) + CreatedBy.ToString() + quoteEnd
                : global::A.OTWB.B(15897);

            string createdOn = CreatedOn.HasValue
                ? global::A.OTWB.B(15928) + CreatedOn.ToString() + quoteEnd
                : global::A.OTWB.B(15957);

            string updatedBy = UpdatedBy.HasValue
                ? global::A.OTWB.B(15988) + UpdatedBy.ToString() + quoteEnd
                : global::A.OTWB.B(16017);

            string updatedOn = UpdatedOn.HasValue
                ? global::A.OTWB.B(16048) + UpdatedOn.ToString() + quoteEnd
                : global::A.OTWB.B(16077);

            // The value comes from bool.ToString(), True or False, and no quoteEnd follows it,
            // unlike the other valued fields.
            string isDeleted = global::A.OTWB.B(16108) + IsDeleted.ToString();
            string rowVersion = global::A.OTWB.B(16137) + SysRowVersion.ToString() + quoteEnd;

            string sysRef = string.IsNullOrEmpty(SysRef)
                ? global::A.OTWB.B(16199)
                : global::A.OTWB.B(16176) + SysRef + quoteEnd;

            return string.Concat(new[]
            {
                global::A.OTWB.B(8419),
                entry,
                licenseApplication,
                processingAction,
                actionBy,
                dateStarted,
                dateCompleted,
                notes,
                createdBy,
                createdOn,
                updatedBy,
                updatedOn,
                isDeleted,
                rowVersion,
                sysRef,
                global::A.OTWB.B(16224)
            });
        }

        /// <summary>
        /// Uses the parameter text without parents and deletes the opening piece, the closing piece
        /// and every quoteEnd piece, so only the per-field pieces remain.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace(global::A.OTWB.B(8419), "")
                .Replace(global::A.OTWB.B(16224), "")
                .Replace(global::A.OTWB.B(6461), "");
        }

        [ForeignKey("LicenseApplicationFK")]
        [InverseProperty("LicenseApplicationProcessingLicenseApplicationFKs")]
        public virtual LicenseApplication LicenseApplicationLicenseApplicationFK
        {
            // Returns null without a lookup when the key is below 1. Otherwise it queries
            // LicenseApplication_X once, keeps the first match or null, and caches it. A null
            // result leaves the cache empty, so a key with no matching row repeats the lookup on
            // every read.
            get
            {
                if (LicenseApplicationFK < 1)
                    return null;
                if (_licenseApplication == null)
                    _licenseApplication = DTO.LicenseApplication_X(global::A.OTWB.B(431673) + LicenseApplicationFK.ToString()).FirstOrDefault();
                return _licenseApplication;
            }
        }

        [InverseProperty("LicenseApplicationProcessingLicenseApplicationProcessingActionFKs")]
        [ForeignKey("LicenseApplicationProcessingActionFK")]
        public virtual LicenseApplicationProcessingAction LicenseApplicationProcessingActionLicenseApplicationProcessingActionFK
        {
            // Follows the same load-once pattern keyed by LicenseApplicationProcessingActionFK; a
            // missing row yields null and is looked up again on the next read.
            get
            {
                if (LicenseApplicationProcessingActionFK < 1)
                    return null;
                if (_processingAction == null)
                    _processingAction = DTO.LicenseApplicationProcessingAction_X(global::A.OTWB.B(479361) + LicenseApplicationProcessingActionFK.ToString()).FirstOrDefault();
                return _processingAction;
            }
        }

        [InverseProperty("LicenseApplicationProcessingActionBys")]
        [ForeignKey("ActionBy")]
        public virtual Employee EmployeeActionBy
        {
            // Loads the employee named by ActionBy the same way and, like the other parents, keeps
            // returning the cached row after ActionBy changes.
            get
            {
                if (ActionBy < 1)
                    return null;
                if (_actionByEmployee == null)
                    _actionByEmployee = DTO.Employee_X(global::A.OTWB.B(22140) + ActionBy.ToString()).FirstOrDefault();
                return _actionByEmployee;
            }
        }

        /// <summary>
        /// Joins SysDataSP, the session user and session values (both read with the same second
        /// argument), the search text passed through valNull, then page number and size. The
        /// defaults give page 1 of 25. pageNo and pageSize are not range-checked, so 0 or negative
        /// values pass through as they are.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return global::A.OTWB.B(5722) + SysDataSP
                + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search)
                + global::A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture)
                + global::A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Shares the ALL prefix but ends with a row id instead of paging. The four Row* methods
        /// differ only in the piece placed before the id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP
                + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search)
                + global::A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP
                + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search)
                + global::A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP
                + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search)
                + global::A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Each static builder writes out the shared prefix in full, so a change to it must be
        /// repeated in all six.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP
                + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search)
                + global::A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
