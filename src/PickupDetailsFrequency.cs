/*
 * Maps one row of tbPickupDetailsFrequency, which ties a pickup-details record, a frequency and a
 * pickup schedule to a start date and an optional stop date. ToStringUrlParameters is the single
 * serializer; ToString, ToStringJson and ToStringUrl each rewrite its output with character
 * replacements. The navigation properties load their parent rows on first read through DTO queries
 * and cache them. The static methods and PickupDetailsFrequency_Search return SQL exec text for
 * the caller to run, and every call is stamped with the current session's user EntryID and
 * SessionID.
 */
using System.Linq;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbPickupDetailsFrequency", Schema = "dbo")]
    public partial class PickupDetailsFrequency
    {
        public string _ModelName
        {
            get { return "PickupDetailsFrequency"; }
        } 
        public string _TableName
        {
            get { return "tbPickupDetailsFrequency"; }
        } 
        public string _SelectSQL
        {
            // The query ends at "= ", so callers must append an EntryID to get a complete
            // statement.
            get { return "SELECT * FROM vw_tbPickupDetailsFrequency WHERE vw_tbPickupDetailsFrequency.EntryID = "; }
        } 
        /// <summary>
        /// Procedure name shared by ALL and the four Row methods; the search class keeps its own
        /// settable copy.
        /// </summary>
        static string SysDataSP = "SP_tbPickupDetailsFrequency"; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _PickupDetailsFK; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _FrequencyFK; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _PickupScheduleFK; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime _DateStarted; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _DateStopped; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _CreatedBy; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _CreatedOn; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _UpdatedBy; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _UpdatedOn; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _IsDeleted; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long _SysRowVersion; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _SysRef;

        /// <summary>
        /// Example: EntryID 5 serializes as "?&amp;EntryID=5&amp;&amp;..." and comes out as
        /// "&amp;amp;EntryID5&amp;amp;&amp;amp;...", with the "?" and every "=" removed.
        /// </summary>
        public override string ToString()
        { return this.ToStringUrlParameters().Replace("&", "&amp;").Replace("?", "").Replace("=", ""); }

        /// <summary>
        /// The replacements run in order, so each "&amp;" becomes "&amp;amp;" and then ",", and "="
        /// becomes ":". Example: "EntryID=5&amp;" turns into "EntryID:5,". withParents defaults to
        /// true here, so parent rows are loaded and nested inline.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        { return this.ToStringUrlParameters(withParents).Replace("&", "&amp;").Replace("?", "").Replace("=", ":").Replace("&amp;", ",").Replace("\\", "\\/"); }

        public string ToStringUrlParameters(bool withParents = false) 
        { 
            // Any FK below 1 is left out. When withParents is true, the FK's value is the parent's
            // own parameter string, which reads the navigation property and may query the
            // database. Null nullables and an empty SysRef are skipped. DateStarted, IsDeleted and
            // SysRowVersion are always written, and dates use the current culture's ToString
            // format.
            return "?" + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "&") + 
                ((PickupDetailsFK < 1) ? "" : (withParents) ? "&PickupDetailsFK=" + PickupDetailsPickupDetailsFK.ToStringUrlParameters(withParents) + "&" : "&PickupDetailsFK=" + PickupDetailsFK.ToString() + "&") + 
                ((FrequencyFK < 1) ? "" : (withParents) ? "&FrequencyFK=" + FrequencyFrequencyFK.ToStringUrlParameters(withParents) + "&" : "&FrequencyFK=" + FrequencyFK.ToString() + "&") + 
                ((PickupScheduleFK < 1) ? "" : (withParents) ? "&PickupScheduleFK=" + PickupSchedulePickupScheduleFK.ToStringUrlParameters(withParents) + "&" : "&PickupScheduleFK=" + PickupScheduleFK.ToString() + "&") + 
                "DateStarted=" + DateStarted.ToString() + "&" + 
                (!DateStopped.HasValue ? "" : "DateStopped=" + DateStopped.ToString() + "&") + 
                (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + 
                (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + 
                (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + 
                (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + 
                "IsDeleted=" + IsDeleted.ToString() + "&" + 
                "SysRowVersion=" + SysRowVersion.ToString() + "&" + 
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + "";  
        }

        /// <summary>
        /// Only "?" and "&amp;" are stripped, so pairs run together, e.g.
        /// "EntryID=5PickupDetailsFK=7DateStarted=...".
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        [InverseProperty("PickupDetailsFrequencyPickupDetailsFKs")]
        [ForeignKey("PickupDetailsFK")]
        public virtual PickupDetails PickupDetailsPickupDetailsFK 
        { 
            // A null result is not cached, so a missing row is queried again on every read. Once a
            // row is cached, later changes to PickupDetailsFK do not refresh it.
            get { return (PickupDetailsFK < 1) ? null : _PickupDetailsPickupDetailsFK ?? (_PickupDetailsPickupDetailsFK = DTO.PickupDetails_X("SELECT * FROM vw_tbPickupDetails WHERE vw_tbPickupDetails.EntryID = " + PickupDetailsFK.ToString()).FirstOrDefault()); } 
        } PickupDetails _PickupDetailsPickupDetailsFK;
        [InverseProperty("PickupDetailsFrequencyFrequencyFKs")]
        [ForeignKey("FrequencyFK")]
        public virtual Frequency FrequencyFrequencyFK 
        { 
            // Same lazy load-and-cache rule as PickupDetailsPickupDetailsFK, keyed on FrequencyFK.
            get { return (FrequencyFK < 1) ? null : _FrequencyFrequencyFK ?? (_FrequencyFrequencyFK = DTO.Frequency_X("SELECT * FROM vw_tbFrequency WHERE vw_tbFrequency.EntryID = " + FrequencyFK.ToString()).FirstOrDefault()); } 
        } Frequency _FrequencyFrequencyFK;
        [InverseProperty("PickupDetailsFrequencyPickupScheduleFKs")]
        [ForeignKey("PickupScheduleFK")]
        public virtual PickupSchedule PickupSchedulePickupScheduleFK 
        { 
            // Same lazy load-and-cache rule, keyed on PickupScheduleFK.
            get { return (PickupScheduleFK < 1) ? null : _PickupSchedulePickupScheduleFK ?? (_PickupSchedulePickupScheduleFK = DTO.PickupSchedule_X("SELECT * FROM vw_tbPickupSchedule WHERE vw_tbPickupSchedule.EntryID = " + PickupScheduleFK.ToString()).FirstOrDefault()); } 
        } PickupSchedule _PickupSchedulePickupScheduleFK;

        public static string ALL(
            string search = "",
            int pageNo = 1,
            int pageSize = 25)
        {
            return
                "exec " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) + "";
        }

        public static string RowFirst(
            int id,
            string search = "")
        {
            return
                "exec " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @Search=" + Utils.valNull(search) + ", @RowOffset=-1, @DataEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Offset 1 asks for the last row.
        /// </summary>
        public static string RowLast(
            int id,
            string search = "")
        {
            return
                "exec " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @Search=" + Utils.valNull(search) + ", @RowOffset=1, @DataEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Offset -2 asks for the row before id.
        /// </summary>
        public static string RowPrevious(
            int id,
            string search = "")
        {
            return
                "exec " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @Search=" + Utils.valNull(search) + ", @RowOffset=-2, @DataEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Offset 2 asks for the row after id.
        /// </summary>
        public static string RowNext(
            int id,
            string search = "")
        {
            return
                "exec " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @Search=" + Utils.valNull(search) + ", @RowOffset=2, @DataEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// An EntryID below 1 is treated as unsaved and omitted from the serialized strings.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public DateTime DateStarted { get; set; }
        /// <summary>
        /// A null value means the link is still running, and DateStopped is then omitted from
        /// serialization.
        /// </summary>
        public DateTime? DateStopped { get; set; }
        /// <summary>
        /// Zero or a negative value counts as no link, so the matching navigation property returns
        /// null.
        /// </summary>
        public int FrequencyFK { get; set; }
        public int PickupDetailsFK { get; set; }
        public int PickupScheduleFK { get; set; }
        /// <summary>
        /// Name is not written by ToStringUrlParameters, so it never appears in any of the string
        /// forms.
        /// </summary>
        public string Name { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PickupDetailsFrequency_Search
    {
        /// <summary>
        /// Holds the default procedure. The Bind attribute keeps MVC model binding from setting
        /// SysDataSP from request data.
        /// </summary>
        string _SysDataSP = "SP_tbPickupDetailsFrequency"; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_1; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_2; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _PickupDetailsFK_1; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _PickupDetailsFK_2; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _FrequencyFK_1; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _FrequencyFK_2; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _PickupScheduleFK_1; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _PickupScheduleFK_2; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _DateStarted_1; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _DateStarted_2; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _DateStopped_1; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _DateStopped_2;

        /// <summary>
        /// The setter is public and the getter private, so code can point Search at another
        /// procedure without exposing the value to readers.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            return
              "exec " + SysDataSP +
              " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
              ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
              (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
              (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
              (!PickupDetailsFK_1.HasValue ? "" : ", @PickupDetailsFK_1=" + Utils.valNull(PickupDetailsFK_1.ToString(), true)) +
              (!PickupDetailsFK_2.HasValue ? "" : ", @PickupDetailsFK_2=" + Utils.valNull(PickupDetailsFK_2.ToString(), true)) +
              (!FrequencyFK_1.HasValue ? "" : ", @FrequencyFK_1=" + Utils.valNull(FrequencyFK_1.ToString(), true)) +
              (!FrequencyFK_2.HasValue ? "" : ", @FrequencyFK_2=" + Utils.valNull(FrequencyFK_2.ToString(), true)) +
              (!PickupScheduleFK_1.HasValue ? "" : ", @PickupScheduleFK_1=" + Utils.valNull(PickupScheduleFK_1.ToString(), true)) +
              (!PickupScheduleFK_2.HasValue ? "" : ", @PickupScheduleFK_2=" + Utils.valNull(PickupScheduleFK_2.ToString(), true)) +
              (!DateStarted_1.HasValue ? "" : ", @DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1))) +
              (!DateStarted_2.HasValue ? "" : ", @DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2))) +
              (!DateStopped_1.HasValue ? "" : ", @DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1))) +
              (!DateStopped_2.HasValue ? "" : ", @DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2)));
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public DateTime? DateStarted_1 { get; set; }
        /// <summary>
        /// Each filter comes in _1 and _2 forms, and Search sends each one independently as its own
        /// parameter.
        /// </summary>
        public DateTime? DateStarted_2 { get; set; }
        public DateTime? DateStopped_1 { get; set; }
        public DateTime? DateStopped_2 { get; set; }
        /// <summary>
        /// Left null, a filter adds nothing to the statement; 0 is still a value and is sent.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? FrequencyFK_1 { get; set; }
        public int? FrequencyFK_2 { get; set; }
        public int? PickupDetailsFK_1 { get; set; }
        public int? PickupDetailsFK_2 { get; set; }
        public int? PickupScheduleFK_1 { get; set; }
        public int? PickupScheduleFK_2 { get; set; }
    }
}
