/*
 * Maps a tbRequestq row, which holds a start time, an end time and a foreign key to WeekDayq, and
 * builds the text of EXEC commands for a stored procedure named in a settable static string. An
 * instance writes its fields out as query-string text, which the ToString variants reshape. Its
 * parent WeekDayq and its DateRequestq children are loaded by passing SQL text or a search command
 * to DTO methods. Requestq_Search builds a filtered EXEC command from optional key and time
 * bounds.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// [Scheduling.] Defined Options that are made avalible to copy in response to a Request for Equipment.
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "POCO")]
    [Table("tbRequestq", Schema = "dbo")]
    public class Requestq
    {
        public int EntryID { get; set; }
        /// <summary>
        /// Foreign key to WeekDayq; values below 1 count as unset, both in serialization and in the
        /// parent getter.
        /// </summary>
        public int WeekDayqFK { get; set; }
        /// <summary>
        /// Not nullable, so StartTime and EndTime are always written, quoted, in the DateTime's
        /// default string form.
        /// </summary>
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Caches the parent loaded by WeekDayqWeekDayqFK. Nothing clears it, so it outlives any
        /// later change to WeekDayqFK.
        /// </summary>
        private WeekDayq _WeekDayqWeekDayqFK;

        /// <summary>
        /// Initializes a new instance of the Requestq class.
        /// </summary>
        public Requestq()
        {
        }
        
        /// <summary>
        /// Shared by every instance and by all the static builders; the setter of SysDataSP
        /// replaces it process-wide.
        /// </summary>
        private static string _SysDataSP = "WebRd.Asp_Scheduling_tbRequestq";
        
        public string _ModelName { get { return "Requestq"; } }
        
        public string _TableName { get { return "tbRequestq"; } }
        
        public string _SelectSQL { get { return "SELECT W.* FROM tbRequestq W"; } }

        public override string ToString()
        {
            // Removing every "=" also removes any "=" inside values, e.g.
            // "?EntryID=3&WeekDayqFK=2&…" becomes "?EntryID3&WeekDayqFK2&…".
            return ToStringUrlParameters().Replace("?&", "?").Replace("&&", "").Replace("=", "");
        }
        
        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents true, so a WeekDayqFK of 1 or more loads the parent and
            // nests its text. The resulting "&&" at the join is removed, and "&" next to quotes is
            // dropped.
            return ToStringUrlParameters(withParents).Replace("?&", "?").Replace("&&", "").Replace("&', '", "', '").Replace("\'&", "\'").Replace("&\'", "\'");
        }
        
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Keys below 1 are left out, and missing nullable values and empty SysRef are written
            // as ':null:'. Under withParents, a positive WeekDayqFK whose getter returns null
            // makes the nested call throw a NullReferenceException.
            return
                "?" +
                (EntryID < 1?
                    "":
                    "EntryID=" + EntryID + "&") +
                (WeekDayqFK < 1?
                    "":
                    withParents?
                        "WeekDayqFK=" + WeekDayqWeekDayqFK.ToStringUrlParameters(withParents) + "&":
                        "WeekDayqFK=" + WeekDayqFK + "&") +
                "StartTime='" + StartTime + "'&" +
                "EndTime='" + EndTime + "'&" +
                (!CreatedBy.HasValue?
                    "CreatedBy=':null:'&":
                    "CreatedBy=" + CreatedBy + "&") +
                (!CreatedOn.HasValue?
                    "CreatedOn=':null:'&":
                    "CreatedOn='" + CreatedOn + "'&") +
                (!UpdatedBy.HasValue?
                    "UpdatedBy=':null:'&":
                    "UpdatedBy=" + UpdatedBy + "&") +
                (!UpdatedOn.HasValue?
                    "UpdatedOn=':null:'&":
                    "UpdatedOn='" + UpdatedOn + "'&") +
                "IsDeleted=" + IsDeleted + "&" +
                "SysRowVersion=" + SysRowVersion + "&" +
                (string.IsNullOrEmpty(SysRef)?
                    "SysRef=':null:'&":
                    "SysRef='" + SysRef + "'&") +
                "";
        }
        
        public string ToStringUrl()
        {
            // Removes every "?" and "&", so the fields run together without separators.
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        
        /// <summary>
        /// DateRequestq_RequestqFK (cascade delete) backreferences
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<DateRequestq>> DateRequestqRequestqFKs(string sqlFilter = "")
        {
            
            // Filters the children by this row's EntryID and awaits DTO.DateRequestq on the EXEC
            // text that Search() builds.
            DateRequestq_Search search = new DateRequestq_Search() { RequestqFK_1 = EntryID };
            var ret = await DTO.DateRequestq(search.Search());

            return ret;
        }
        
        /// <summary>
        /// WeekDayqFK WeekDayq.RequestqWeekDayqFK 
        /// </summary>
        [ForeignKey("WeekDayqFK")]
        [InverseProperty("RequestqWeekDayqFKs")]
        public virtual WeekDayq WeekDayqWeekDayqFK
        {
            get
            {
                // A key below 1 gives null with no DTO call.
                if (WeekDayqFK >= 1)
                {
                    // Only a non-null result is cached; if the lookup finds nothing, each later
                    // read sends the SELECT to DTO.WeekDayq_X again.
                    return _WeekDayqWeekDayqFK ?? (_WeekDayqWeekDayqFK = DTO.WeekDayq_X("SELECT * FROM tbWeekDayq WHERE EntryID = " + WeekDayqFK).FirstOrDefault());
                }
                else
                    return null;
            }
        }
    
        
        
        /// <summary>
        /// Write-only from outside: callers can redirect every static builder to another procedure
        /// but cannot read the current name.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(
            string search = "",
            int pageNo = 1,
            int pageSize = 25)
        {
            return
                @"EXEC " + SysDataSP +
                    " @ClientUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                    ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                    ", @search = " + Services.MyCode.Utils.valNull(search) +
                    ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        public static string RowFirst(
            int id,
            string search = "")
        {
            return
                @"EXEC " + SysDataSP +
                    " @ClientUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                    ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                    ", @search = " + Services.MyCode.Utils.valNull(search) +
                    ", @recordID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// RowLast, RowPrevious and RowNext produce identical text for the same arguments.
        /// </summary>
        public static string RowLast(
            int id,
            string search = "")
        {
            return
                @"EXEC " + SysDataSP +
                    " @ClientUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                    ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                    ", @search = " + Services.MyCode.Utils.valNull(search) +
                    ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        public static string RowPrevious(
            int id,
            string search = "")
        {
            return
                @"EXEC " + SysDataSP +
                    " @ClientUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                    ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                    ", @search = " + Services.MyCode.Utils.valNull(search) +
                    ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        
        public static string RowNext(
            int id,
            string search = "")
        {
            return
                @"EXEC " + SysDataSP +
                    " @ClientUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                    ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                    ", @search = " + Services.MyCode.Utils.valNull(search) +
                    ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
    
    /// <summary>
    /// SearchTable for 'Requestq'
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class Requestq_Search
    {
        /// <summary>
        /// Nullable bounds in _1/_2 pairs; a null bound adds no parameter to the command.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? WeekDayqFK_1 { get; set; }
        public int? WeekDayqFK_2 { get; set; }
        public DateTime? StartTime_1 { get; set; }
        public DateTime? StartTime_2 { get; set; }
        public DateTime? EndTime_1 { get; set; }
        public DateTime? EndTime_2 { get; set; }

        /// <summary>
        /// Per-instance procedure name, which the Bind attribute keeps out of MVC model binding.
        /// </summary>
        private string _SysDataSP = "WebRd.Asp_Scheduling_tbRequestq";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
            
        public string Search()
        {
            return
                @"EXEC " + SysDataSP +
                    " @ClientUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                    ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                    (EntryID_1 == null? "": ", @EntryID_1 = " + Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                    (EntryID_2 == null? "": ", @EntryID_2 = " + Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                    (WeekDayqFK_1 == null ? "" : ", @WeekDayqFK_1 = " + Services.MyCode.Utils.valNull(WeekDayqFK_1.ToString(), true)) +
                    (WeekDayqFK_2 == null ? "" : ", @WeekDayqFK_2 = " + Services.MyCode.Utils.valNull(WeekDayqFK_2.ToString(), true)) +
                    (StartTime_1 == null? "" : ", @StartTime_1 = " + Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartTime_1))) +
                    (StartTime_2 == null? "" : ", @StartTime_2 = " + Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartTime_2))) +
                    (EndTime_1 == null? "" : ", @EndTime_1 = " + Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndTime_1))) +
                    (EndTime_2 == null? "" : ", @EndTime_2 = " + Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndTime_2)));            
        }
        
        public Requestq_Search()
        {
        }
    }
}
