/*
 * Maps one appointment request row and turns it into text and SQL. ToStringUrlParameters writes
 * each field that has a value as a Name=value pair inside a %3C%25 … %3C/%25 frame. ToString,
 * ToStringJson and ToStringUrl build their output from that string by plain replacements. The four
 * parent properties fetch their rows through DTO on first use and keep them in private fields. The
 * static query builders read the shared SysDataSP prefix and the session's user and session values
 * at the moment they are called.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Linq.Expressions;
using System.Web;

namespace ErpWeb.Services.Models
{
    [Table("tbAppointmentRequest", Schema = "dbo")]
    public  partial class AppointmentRequest
    {
        /// <summary>
        /// Static, so a change through SysDataSP affects the query text built afterwards by every
        /// instance.
        /// </summary>
        private static string _sysDataSP = "dbo";

        public string _ModelName => "AppointmentRequest";
        public string _TableName => "tbAppointmentRequest";
        public string _SelectSQL => "SELECT * FROM tbAppointmentRequest";

        public override string ToString()
        {
            // Only the leading %3C is turned into "<", so the frame becomes "<%25" … "</%25".
            // Dropping %3e runs the pairs together, for example "<%25EntryID=5ExpectedStart=…".
            return ToStringUrlParameters().Replace("&amp;", "&").Replace("%3C", "<").Replace("%3e", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // The "*&" marker that follows each nested parent string is removed here. Every "?" is
            // also removed, including any that appear in field values.
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("%3C", "<").Replace("%5", @"\""").Replace("?", "").Replace("*&", "");
        }


        /// <summary>
        /// A field is left out when it has no value: an int key below 1, a nullable without a
        /// value, or an empty string. ExpectedStart, ExpectedEnd, IsFlexible, AutoKey=-1, IsDeleted
        /// and SysRowVersion are always written. Dates use the current culture's ToString format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // When withParents is true, each key is replaced by its parent's own serialization
            // followed by "*&" instead of "%3e". Reading the parent property runs its lazy DTO
            // lookup, and the result is dereferenced directly, so a matching parent row must
            // exist.
            return ($"%3C%25" +
                $"{(EntryID >= 1 ? ($"EntryID={EntryID.ToString()}%3e") : "")}" +
                $"{(RequestedBy < 1 ? "" : $"RequestedBy={(withParents ? $"{NoncorporateRequestedBy.ToStringUrlParameters(withParents) + "*&"}" : RequestedBy.ToString() + "%3e")}")}" +
                $"{(RequestForName < 1 ? "" : $"RequestForName={(withParents ? $"{EmployeeRequestForName.ToStringUrlParameters(withParents) + "*&"}" : RequestForName.ToString() + "%3e")}")}" +
                $"{(!RequestForRank.HasValue ? "" : $"RequestForRank={(withParents ? $"{RankRequestForRank.ToStringUrlParameters(withParents) + "*&"}" : RequestForRank.ToString() + "%3e")}")}" +
                $"{(AppointmentTypeFK < 1 ? "" : $"AppointmentTypeFK={(withParents ? $"{AppointmentTypeAppointmentTypeFK.ToStringUrlParameters(withParents) + "*&"}" : AppointmentTypeFK.ToString() + "%3e")}")}" +
                $"ExpectedStart={ExpectedStart.ToString()}%3e" +
                $"ExpectedEnd={ExpectedEnd.ToString()}%3e" +
                $"IsFlexible={IsFlexible.ToString()}%3e" +
                $"{(string.IsNullOrEmpty(Purpose) ? "" : $"Purpose={Purpose}%3e")}" +
                $"{(!ActualStart.HasValue ? "" : $"ActualStart={ActualStart.ToString()}%3e")}" +
                $"{(!ActualEnd.HasValue ? "" : $"ActualEnd={ActualEnd.ToString()}%3e")}" +
                $"{(!CreatedBy.HasValue ? "" : $"CreatedBy={CreatedBy.ToString()}%3e")}" +
                $"{(!CreatedOn.HasValue ? "" : $"CreatedOn={CreatedOn.ToString()}%3e")}" +
                $"{(!UpdatedBy.HasValue ? "" : $"UpdatedBy={UpdatedBy.ToString()}%3e")}" +
                $"{(!UpdatedOn.HasValue ? "" : $"UpdatedOn={UpdatedOn.ToString()}%3e")}" +
                $"AutoKey=-1%3e" +
                $"IsDeleted={IsDeleted.ToString()}%3e" +
                $"SysRowVersion={SysRowVersion.ToString()}%3e" +
                $"{(string.IsNullOrEmpty(SysRef) ? "" : $"SysRef={SysRef}%3e")}" +
                $"{(!DateCancelled.HasValue ? "" : $"DateCancelled={DateCancelled.ToString()}%3e")}" +
                $"{(string.IsNullOrEmpty(CancellationNotes) ? "" : $"CancellationNotes={CancellationNotes}%3e")}" +
                $"%3C/%25");
        }

        public string ToStringUrl()
        {
            // Strips the opening frame, the AutoKey pair and every %3e separator. The closing
            // %3C/%25 is left at the end.
            return ToStringUrlParameters().Replace("%3C%25", "").Replace("AutoKey=-1%3e", "").Replace("%3e", "");  
        }

        #region Children_statements
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<AppointmentRequestAttachment>> AppointmentRequestAttachmentAppointmentRequestFKs(string sqlFilter = "")
        {
            // A non-empty filter is trimmed and wrapped as " AND (filter)", and an empty one adds
            // nothing. The query is keyed on this row's EntryID, so an instance with EntryID 0
            // asks for children of key 0.
            string theSQLSelect = "SELECT * FROM dbo.tbAppointmentRequestAttachment WHERE AppointmentRequestFK = " + this.EntryID.ToString() + " " + (!string.IsNullOrEmpty(sqlFilter) ? " AND (" + sqlFilter.Trim() + ")" : "");
            var returnValue = await DTO.AppointmentRequestAttachment(theSQLSelect);
            return returnValue.ToList();
        }


        #endregion


        [ForeignKey("RequestedBy")]
        [InverseProperty("AppointmentRequestRequestedBys")]
        public virtual Noncorporate NoncorporateRequestedBy
        {
            get
            {
                // Returns null without querying when RequestedBy is below 1. A loaded parent is
                // cached and returned even if RequestedBy changes later. If the lookup finds no
                // row, the field stays null and the next read queries again.
                return (RequestedBy < 1 ? null : _NoncorporateRequestedBy ?? (_NoncorporateRequestedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + RequestedBy.ToString()).FirstOrDefault()));
           }
        }
        private Noncorporate _NoncorporateRequestedBy;

        [ForeignKey("RequestForName")]
        [InverseProperty("AppointmentRequestRequestForNames")]
        public virtual Employee EmployeeRequestForName
        {
            get
            {
                // Same lazy pattern as NoncorporateRequestedBy, keyed on RequestForName.
                return (RequestForName < 1 ? null : _EmployeeRequestForName ?? (_EmployeeRequestForName = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + RequestForName.ToString()).FirstOrDefault()));
           }
        }
        private Employee _EmployeeRequestForName;

        [ForeignKey("RequestForRank")]
        [InverseProperty("AppointmentRequestRequestForRanks")]
        public virtual Rank RankRequestForRank
        {
            get
            {
                // Here the test is HasValue rather than "< 1", so a RequestForRank of 0 still runs
                // a lookup.
                return (!RequestForRank.HasValue ? null : _RankRequestForRank ?? (_RankRequestForRank = DTO.Rank_X("SELECT * FROM tbRank WHERE EntryID = " + RequestForRank.ToString()).FirstOrDefault()));
           }
        }
        private Rank _RankRequestForRank;

        [ForeignKey("AppointmentTypeFK")]
        [InverseProperty("AppointmentRequestAppointmentTypeFKs")]
        public virtual AppointmentType AppointmentTypeAppointmentTypeFK
        {
            get
            {
                // Same lazy pattern, keyed on AppointmentTypeFK.
                return (AppointmentTypeFK < 1 ? null : _AppointmentTypeAppointmentTypeFK ?? (_AppointmentTypeAppointmentTypeFK = DTO.AppointmentType_X("SELECT * FROM tbAppointmentType WHERE EntryID = " + AppointmentTypeFK.ToString()).FirstOrDefault()));
           }
        }
        private AppointmentType _AppointmentTypeAppointmentTypeFK;
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The page window is rows (pageNo - 1) * pageSize + 1 through pageNo * pageSize. For
            // page 3 of 25 that is rows 51 to 75. A pageNo of 0 gives rows -24 to 0 and so returns
            // nothing. Numbers use the invariant culture so no group separators enter the SQL.
            return $"WITH X AS (SELECT *, COUNT(EntryID) OVER() AS XRecVol FROM {SysDataSP}_lstAppointmentRequestExtended('{Utils.GetSessionValue(Sessions.UserEntryID)}', {Utils.GetSessionValue(Sessions.SessionID)}, {Utils.valNull(search)}, 1, 1 * 1000000000) WHERE _RowNumber BETWEEN ((({pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)} - 1) * {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}) + 1) AND ({pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)} * {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)})) SELECT * FROM X ORDER BY X._RowNumber";
        }

        public static string RowFirst(int id, string search = "")
        {
            return $"WITH X AS (SELECT *, COUNT(EntryID) OVER() AS XRecVol FROM {SysDataSP}_lstAppointmentRequestExtended('{Utils.GetSessionValue(Sessions.UserEntryID)}', {Utils.GetSessionValue(Sessions.SessionID)}, {Utils.valNull(search)}, 1, 1 * 1000000000)) SELECT TOP(1) X.* FROM X WHERE X.EntryID > {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
            return $"WITH X AS (SELECT *, COUNT(EntryID) OVER() AS XRecVol FROM {SysDataSP}_lstAppointmentRequestExtended('{Utils.GetSessionValue(Sessions.UserEntryID)}', {Utils.GetSessionValue(Sessions.SessionID)}, {Utils.valNull(search)}, 1, 1 * 1000000000)) SELECT TOP(1) X.* FROM X WHERE X.EntryID < {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Sorting descending picks the nearest lower EntryID. With rows 3, 7 and 9 and an id
            // of 7, the query returns 3.
            return $"WITH X AS (SELECT *, COUNT(EntryID) OVER() AS XRecVol FROM {SysDataSP}_lstAppointmentRequestExtended('{Utils.GetSessionValue(Sessions.UserEntryID)}', {Utils.GetSessionValue(Sessions.SessionID)}, {Utils.valNull(search)}, 1, 1 * 1000000000)) SELECT TOP(1) X.* FROM X WHERE X.EntryID < {id.ToString(System.Globalization.CultureInfo.InvariantCulture)} ORDER BY X.EntryID DESC";
        }

        public static string RowNext(int id, string search = "")
        {
            // Sorting ascending picks the nearest higher EntryID. With rows 3, 7 and 9 and an id
            // of 7, the query returns 9.
            return $"WITH X AS (SELECT *, COUNT(EntryID) OVER() AS XRecVol FROM {SysDataSP}_lstAppointmentRequestExtended('{Utils.GetSessionValue(Sessions.UserEntryID)}', {Utils.GetSessionValue(Sessions.SessionID)}, {Utils.valNull(search)}, 1, 1 * 1000000000)) SELECT TOP(1) X.* FROM X WHERE X.EntryID > {id.ToString(System.Globalization.CultureInfo.InvariantCulture)} ORDER BY X.EntryID ASC";
        }
        public int ApplicationSubmittedFK { get; set; }
        public DateTime? AppointmentDateTime { get; set; }
        public int AppointmentTypeFK { get; set; }
        public string CancellationNotes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateCancelled { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsFlexible { get; set; }
        public string Notes { get; set; }
        public string Purpose { get; set; }
        public int RequestForName { get; set; }
        public int RequestedBy { get; set; }
        public int? SecurityEmployeeFK { get; set; }
        public int? RequestForRank { get; set; }
        public DateTime ExpectedStart { get; set; }
        public DateTime ExpectedEnd { get; set; }
        public DateTime? ActualStart { get; set; }
        public DateTime? ActualEnd { get; set; }
        /// <summary>
        /// The value is placed directly before "_lst…" with no dot. With "dbo" the function name
        /// becomes dbo_lstAppointmentRequestExtended.
        /// </summary>
        public static string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string AppointmentBy { get; set; }
    }
}
