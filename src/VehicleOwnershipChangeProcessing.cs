/*
 * Represents one processing row tied to a vehicle ownership change, with its keys, dates, notes
 * and audit columns, and turns that row into text in several shapes. Parent rows are fetched on
 * first read through the DTO readers and kept in private fields. ToStringUrlParameters builds the
 * base text, and ToString, ToStringJson and ToStringUrl each reshape it with Replace calls. Static
 * methods ALL, RowFirst, RowLast, RowPrevious and RowNext build call texts from SysDataSP, the
 * current session's user and session ids, a search term and a page or row id; SysDataSP is shared
 * by every instance and must be set before they run.
 */
using System.Linq;
using A;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    [Table("tbVehicleOwnershipChangeProcessing", Schema = "dbo")]
    public partial class VehicleOwnershipChangeProcessing
    {
        /// <summary>
        /// These backing fields are marked DebuggerBrowsable Never, so debugger variable windows do
        /// not list them.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _VehicleOwnershipChangeFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _VehicleOwnershipChangeProcessingActionFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _ActionBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime _DateStarted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _DateCompleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Notes;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _CreatedBy;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _CreatedOn;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _UpdatedBy;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _UpdatedOn;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _IsDeleted;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long _SysRowVersion;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _SysRef;                                    
        

        /// <summary>
        /// Holds the parent loaded by VehicleOwnershipChangeVehicleOwnershipChangeFK; it stays null
        /// until a read finds a row.
        /// </summary>
        VehicleOwnershipChange _VehicleOwnershipChangeVehicleOwnershipChangeFK;
        
        VehicleOwnershipChangeProcessingAction _VehicleOwnershipChangeProcessingActionVehicleOwnershipChangeProcessingActionFK;
        
        /// <summary>
        /// Holds the employee for EmployeeActionBy, filled the same way as the parent caches above.
        /// </summary>
        Employee _EmployeeActionBy;
        
        /// <summary>
        /// _ModelName, _TableName and _SelectSQL call OTWB.B again on every read, so nothing is
        /// stored.
        /// </summary>
        public string _ModelName { get { return OTWB.B(673203); } }
        public string _TableName { get { return OTWB.B(673268); } }
        public string _SelectSQL { get { return OTWB.B(673337); } }

        #region printing        
        /// <summary>
        /// Static text read once when the type initializes; the search class's constructor reads
        /// the same OTWB.B entry into its _m field.
        /// </summary>
        static readonly string _C = OTWB.B(673782);

        public override string ToString()
        {
            // Builds the flat form without parents, applies the same first two replacements as
            // ToStringJson, and then removes the piece that ToStringUrlParameters appends after
            // each value.
            return ToStringUrlParameters(false)
                                        .Replace(OTWB.B(10112), OTWB.B(4394))
                                        .Replace(OTWB.B(15062), OTWB.B(8419))
                                        .Replace(OTWB.B(6461), "");
        }

        #endregion printing


        #region Foreign keys
        //VehicleOwnershipChangeFK
        [ForeignKey("VehicleOwnershipChangeFK")]
[InverseProperty("VehicleOwnershipChangeProcessingVehicleOwnershipChangeFKs")]
        public virtual VehicleOwnershipChange VehicleOwnershipChangeVehicleOwnershipChangeFK
        {
            get
            {
                // A key below 1 means there is no parent, so this returns null without a lookup.
                // Otherwise it caches the first row that DTO.VehicleOwnershipChange_X returns for
                // the OTWB.B(671328) text plus the key. Only a non-null result is stored, so a key
                // with no matching row queries again on every read. Example: key 0 gives null,
                // while key 15 runs the query once and reuses that row afterwards.
                return VehicleOwnershipChangeFK < 1 ? null :
                        (_VehicleOwnershipChangeVehicleOwnershipChangeFK == null ?
                        (_VehicleOwnershipChangeVehicleOwnershipChangeFK = DTO.VehicleOwnershipChange_X(OTWB.B(671328) + VehicleOwnershipChangeFK).FirstOrDefault()) : _VehicleOwnershipChangeVehicleOwnershipChangeFK);
            }//eof get
        }//eof FK

        //VehicleOwnershipChangeProcessingActionFK
        [ForeignKey("VehicleOwnershipChangeProcessingActionFK")]
[InverseProperty("VehicleOwnershipChangeProcessingVehicleOwnershipChangeProcessingActionFKs")]
        public virtual VehicleOwnershipChangeProcessingAction VehicleOwnershipChangeProcessingActionVehicleOwnershipChangeProcessingActionFK
        {
            get
            {
                // Uses the same lazy pattern as the parent above: keys below 1 give null, and only
                // a found row is cached.
                return VehicleOwnershipChangeProcessingActionFK < 1 ? null :
                        (_VehicleOwnershipChangeProcessingActionVehicleOwnershipChangeProcessingActionFK == null ?
                        (_VehicleOwnershipChangeProcessingActionVehicleOwnershipChangeProcessingActionFK = DTO.VehicleOwnershipChangeProcessingAction_X(OTWB.B(673626) + VehicleOwnershipChangeProcessingActionFK).FirstOrDefault()) : _VehicleOwnershipChangeProcessingActionVehicleOwnershipChangeProcessingActionFK);
            }//eof get
        }//eof FK

        //ActionBy
        [ForeignKey("ActionBy")]
[InverseProperty("VehicleOwnershipChangeProcessingActionBys")]
        public virtual Employee EmployeeActionBy
        {
            get
            {
                // Uses the same lazy pattern for the employee in ActionBy; later reads return the
                // cached employee.
                return ActionBy < 1 ? null :
                        (_EmployeeActionBy == null ?
                        (_EmployeeActionBy = DTO.Employee_X(OTWB.B(22140) + ActionBy).FirstOrDefault()) : _EmployeeActionBy);
            }//eof get
        }//eof FK

        
        #endregion Foreign keys

        #region ALL

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Concatenates, in a fixed order, the OTWB.B(5722) prefix, SysDataSP, the user entry
            // id and session id, the search term passed through Utils.valNull, and then the page
            // number and size. The session values are read by Utils.GetSessionValue with
            // OTWB.B(1525) as its second argument. The numbers are written with InvariantCulture,
            // so pageNo 2 and pageSize 25 append "2" and "25" whatever the request culture is. A
            // null SysDataSP concatenates as empty text.
            return OTWB.B(5722) + SysDataSP +
                    OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) +
                        Utils.valNull(search) +
                        OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) +
                        OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }//eof ALL
        #endregion ALL

        #region RowFirstLastPreviousNext
        public static string RowFirst(int id, string search = "")
        {
            // Shares the prefix, session ids and search piece of ALL, and ends with the
            // OTWB.B(16506) piece and the id in InvariantCulture; the four row methods differ only
            // in that last piece.
            return OTWB.B(5722) + SysDataSP +
                    OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) +
                        Utils.valNull(search) +
                        OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            // Same as RowFirst except that the OTWB.B(16535) piece comes before the id.
            return OTWB.B(5722) + SysDataSP +
                    OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) +
                        Utils.valNull(search) +
                        OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Same as RowFirst except that the OTWB.B(16562) piece comes before the id.
            return OTWB.B(5722) + SysDataSP +
                    OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) +
                        Utils.valNull(search) +
                        OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Same as RowFirst except that the OTWB.B(16597) piece comes before the id.
            return OTWB.B(5722) + SysDataSP +
                    OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) +
                        Utils.valNull(search) +
                        OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion RowFirstLastPreviousNext

        #region Printing2        
        public string ToStringJson(bool withParents = true)
        {
            // Starts from the form with parents by default, so each parent's own text is nested
            // inside, and then applies five replacements. The first two match ToString. Each
            // Replace works on the result of the one before it, so reordering them can change the
            // output.
            return ToStringUrlParameters(withParents)
                                            .Replace(OTWB.B(10112), OTWB.B(4394))
                                            .Replace(OTWB.B(15062), OTWB.B(8419))
                                            .Replace(OTWB.B(3788), OTWB.B(11900))
                                            .Replace(OTWB.B(15067), OTWB.B(3604))
                                            .Replace(OTWB.B(15074), OTWB.B(15079));
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field adds one segment in a fixed order. A key below 1 drops its segment
            // entirely, while an EntryID below 1, an absent nullable value or empty text writes a
            // fixed alternative piece instead. With withParents true, each present key is replaced
            // by its parent's own ToStringUrlParameters wrapped in OTWB.B(3607), so that parent
            // must load; with false, the raw key is written. Example: ActionBy 7 with withParents
            // false gives OTWB.B(209861), then 7, then OTWB.B(6461). Values are interpolated, so
            // dates follow the current culture.
            return $"{OTWB.B(8419)}{(EntryID < 1 ? OTWB.B(15109) : ($"{OTWB.B(15084)}{EntryID}{OTWB.B(6461)}"))}" +
                $"{(VehicleOwnershipChangeFK < 1 ? "" : !withParents ? ($"{OTWB.B(671210)}{VehicleOwnershipChangeFK}{OTWB.B(6461)}") : $"{OTWB.B(671269)}{VehicleOwnershipChangeVehicleOwnershipChangeFK.ToStringUrlParameters(withParents)}{OTWB.B(3607)}")}" +
                $"{(VehicleOwnershipChangeProcessingActionFK < 1 ? "" : withParents ? $"{OTWB.B(673535)}{VehicleOwnershipChangeProcessingActionVehicleOwnershipChangeProcessingActionFK.ToStringUrlParameters(withParents)}{OTWB.B(3607)}" : $"{OTWB.B(673444)}{VehicleOwnershipChangeProcessingActionFK}{OTWB.B(6461)}")}" +
                $"{(ActionBy < 1 ? "" : withParents ? $"{OTWB.B(258123)}{EmployeeActionBy.ToStringUrlParameters(withParents)}{OTWB.B(3607)}" : $"{OTWB.B(209861)}{ActionBy}{OTWB.B(6461)}")}" +
                $"{OTWB.B(177704)}{DateStarted}{OTWB.B(6461)}{(!DateCompleted.HasValue ? OTWB.B(191925) : $"{OTWB.B(191888)}{DateCompleted}{OTWB.B(6461)}")}" +
                $"{(string.IsNullOrEmpty(Notes) ? OTWB.B(15845) : $"{OTWB.B(15824)}{Notes}{OTWB.B(6461)}")}" +
                $"{(!CreatedBy.HasValue ? OTWB.B(15897) : $"{OTWB.B(15868)}{CreatedBy}{OTWB.B(6461)}")}" +
                $"{(!CreatedOn.HasValue ? OTWB.B(15957) : $"{OTWB.B(15928)}{CreatedOn}{OTWB.B(6461)}")}" +
                $"{(!UpdatedBy.HasValue ? OTWB.B(16017) : $"{OTWB.B(15988)}{UpdatedBy}{OTWB.B(6461)}")}" +
                $"{(!UpdatedOn.HasValue ? OTWB.B(16077) : $"{OTWB.B(16048)}{UpdatedOn}{OTWB.B(6461)}")}" +
                $"{OTWB.B(16108)}{IsDeleted}" +
                $"{OTWB.B(16137)}{SysRowVersion}{OTWB.B(6461)}{(string.IsNullOrEmpty(SysRef) ? OTWB.B(16199) : $"{OTWB.B(16176)}{SysRef}{OTWB.B(6461)}")}{OTWB.B(16224)}";
        }//eof for Parents

        public string ToStringUrl()
        {
            // Takes the flat form and deletes the opening piece, the closing OTWB.B(16224) piece
            // and the piece after each value, leaving the other segment pieces and the values
            // joined together.
            return ToStringUrlParameters(false)
                                            .Replace(OTWB.B(8419), "")
                                            .Replace(OTWB.B(16224), "")
                                            .Replace(OTWB.B(6461), "");
        }
        
        #endregion Printing2


        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int ActionBy { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateCompleted { get; set; }
        /// <summary>
        /// DateStarted is not nullable, so ToStringUrlParameters always writes it, unlike
        /// DateCompleted.
        /// </summary>
        public DateTime DateStarted { get; set; }
        /// <summary>
        /// An EntryID below 1 makes ToStringUrlParameters write its alternative piece instead of
        /// the id.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// A key below 1 means there is no parent: the navigation property returns null and the
        /// text leaves the key out.
        /// </summary>
        public int VehicleOwnershipChangeFK { get; set; }
        public int VehicleOwnershipChangeProcessingActionFK { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }//eof class
}//eof namespace
