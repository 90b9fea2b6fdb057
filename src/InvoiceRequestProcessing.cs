/*
 * Holds one row of tbInvoiceRequestProcessing and turns it into text. ToStringUrlParameters
 * renders the property values into one delimited string. ToString, ToStringJson and ToStringUrl
 * each rewrite that string, so changing its delimiters changes all three. The three parent objects
 * are loaded on first read by a SELECT keyed on the foreign-key value, then kept in private
 * fields. The static builders and the search class assemble, but do not run, EXEC statements for
 * the shared procedure.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbInvoiceRequestProcessing", Schema = "dbo")]
    public partial class InvoiceRequestProcessing
    {
        public String _ModelName { get { return "InvoiceRequestProcessing"; } }

        public String _TableName { get { return "tbInvoiceRequestProcessing"; } }

        /// <summary>
        /// Returns the bare table name, the same text as _TableName, not a SELECT statement.
        /// </summary>
        public String _SelectSQL { get { return "tbInvoiceRequestProcessing"; } }

        /// <summary>
        /// Holds the procedure name followed by an opening quote that is never closed here. Every
        /// builder starts its next fragment with a single quote, which closes the literal, so any
        /// replacement value must keep this shape.
        /// </summary>
        private static string _SysDataSP = "SYS_DATA_SP 'InvoiceRequestProcessing";

        #region Fields
        #region Values

        /// <summary>
        /// The backing fields are hidden from the debugger, and the properties at the end of the
        /// class read and write them with no checks.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _InvoiceRequestFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _InvoiceRequestProcessingActionFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _ActionBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _DateStarted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateCompleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        #endregion

        #region Foreigns
        /// <summary>
        /// Caches for the lazily loaded parents; each stays null until its getter finds a row.
        /// </summary>
        private InvoiceRequest _InvoiceRequestInvoiceRequestFK;
        private InvoiceRequestProcessingAction _InvoiceRequestProcessingActionInvoiceRequestProcessingActionFK;
        private Employee _EmployeeActionBy;
        #endregion
        #endregion

        #region Properties - Foreigns

        [InverseProperty("InvoiceRequestProcessingInvoiceRequestFKs")]
        [ForeignKey("InvoiceRequestFK")]
        public virtual InvoiceRequest InvoiceRequestInvoiceRequestFK
        {
            // Returns null without querying when InvoiceRequestFK is below 1. Otherwise it returns
            // the cached parent, or runs the query and caches the first row. When no row matches,
            // nothing is cached and the next read queries again. The cache is not cleared when
            // InvoiceRequestFK changes, so a later read still returns the earlier parent.
            get { return InvoiceRequestFK >= 1 ? _InvoiceRequestInvoiceRequestFK ?? (_InvoiceRequestInvoiceRequestFK = DTO.InvoiceRequest_X("SELECT * FROM tbInvoiceRequest WHERE EntryId = " + InvoiceRequestFK.ToString()).FirstOrDefault()) : null; }
        }

        [InverseProperty("InvoiceRequestProcessingInvoiceRequestProcessingActionFKs")]
        [ForeignKey("InvoiceRequestProcessingActionFK")]
        public virtual InvoiceRequestProcessingAction InvoiceRequestProcessingActionInvoiceRequestProcessingActionFK
        {
            // Same load-once pattern, keyed on InvoiceRequestProcessingActionFK against
            // tbInvoiceRequestProcessingAction.
            get { return InvoiceRequestProcessingActionFK >= 1 ? _InvoiceRequestProcessingActionInvoiceRequestProcessingActionFK ?? (_InvoiceRequestProcessingActionInvoiceRequestProcessingActionFK = DTO.InvoiceRequestProcessingAction_X("SELECT * FROM tbInvoiceRequestProcessingAction WHERE EntryId = " + InvoiceRequestProcessingActionFK.ToString()).FirstOrDefault()) : null; }
        }

        [InverseProperty("InvoiceRequestProcessingActionBys")]
        [ForeignKey("ActionBy")]
        public virtual Employee EmployeeActionBy
        {
            // Same pattern, keyed on ActionBy against tbEmployee.
            get { return ActionBy >= 1 ? _EmployeeActionBy ?? (_EmployeeActionBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryId = " + ActionBy.ToString()).FirstOrDefault()) : null; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Drops the leading question mark and every hash, so with withParents false the fields run
        /// together. Example: EntryID 5, InvoiceRequestFK 3 and nothing else optional give
        /// EntryID=5InvoiceRequestFK=3DateStarted=...IsDeleted=FalseSysRowVersion=0. The
        /// replacements also change such characters inside Notes and SysRef.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("?", "").Replace("&", "?").Replace("#", ""); }

        /// <summary>
        /// Defaults to withParents true, so it may run the parent queries. Hashes stay as
        /// separators, and ampersands after nested parents become question marks. Each comma
        /// followed by a space becomes an HTML line break.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "?").Replace(", ", "<br />").Replace("<br/> ", "<br/>").Replace("<br/>", "<br />"); }

        /// <summary>
        /// Starts with a question mark and ends each field with a hash, or with an ampersand after
        /// a nested parent. It skips EntryID at 0 or below, foreign keys below 1, null values, and
        /// null or empty strings. Values use current-culture ToString, so the date text varies by
        /// culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "?" +
                (EntryID <= 0 ? "" : "EntryID=" + EntryID.ToString() + "#") +
                (InvoiceRequestFK < 1 ? "" : withParents ? "InvoiceRequestFK=" + InvoiceRequestInvoiceRequestFK.ToStringUrlParameters(withParents) + "&" : "InvoiceRequestFK=" + InvoiceRequestFK.ToString() + "#") +
                (InvoiceRequestProcessingActionFK < 1 ? "" : withParents ? "InvoiceRequestProcessingActionFK=" + InvoiceRequestProcessingActionInvoiceRequestProcessingActionFK.ToStringUrlParameters(withParents) + "&" : "InvoiceRequestProcessingActionFK=" + InvoiceRequestProcessingActionFK.ToString() + "#") +
                (ActionBy < 1 ? "" : withParents ? "ActionBy=" + EmployeeActionBy.ToStringUrlParameters(withParents) + "&" : "ActionBy=" + ActionBy.ToString() + "#") +
                "DateStarted=" + DateStarted.ToString() + "#" +
                (DateCompleted == null ? "" : "DateCompleted=" + DateCompleted.ToString() + "#") +
                (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "#") +
                (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "#") +
                (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "#") +
                (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "#") +
                (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "#") +
                "IsDeleted=" + IsDeleted.ToString() + "#" +
                "SysRowVersion=" + SysRowVersion.ToString() + "#" +
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "#") +
                "";
        }
        /// <summary>
        /// Removes question marks, ampersands and hashes outright, so an ampersand in Notes is
        /// dropped rather than becoming a question mark as in ToString.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("#", ""); }


        #endregion

        #region OData
        #endregion

        #region StoredProcedures

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP +
                "', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @sessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", @search = " + Utils.valNull(search) +
                ", @pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                ", @pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                "', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @sessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", @search = " + Utils.valNull(search) +
                ", @position = 'F'" +
                ", @id = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                "', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @sessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", @search = " + Utils.valNull(search) +
                ", @position = 'L'" +
                ", @id = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                "', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @sessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", @search = " + Utils.valNull(search) +
                ", @position = 'P'" +
                ", @id = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                "', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @sessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", @search = " + Utils.valNull(search) +
                ", @position = 'N'" +
                ", @id = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
        public int ActionBy { get { return _ActionBy; } set { _ActionBy = value; } }
        /// <summary>
        /// ActualActionDateTime, IsPassed, Remarks and SortOrder have no backing field and are
        /// never written by ToStringUrlParameters.
        /// </summary>
        public DateTime? ActualActionDateTime { get; set; }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public DateTime? DateCompleted { get { return _DateCompleted; } set { _DateCompleted = value; } }
        public DateTime DateStarted { get { return _DateStarted; } set { _DateStarted = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public int InvoiceRequestFK { get { return _InvoiceRequestFK; } set { _InvoiceRequestFK = value; } }
        public int InvoiceRequestProcessingActionFK { get { return _InvoiceRequestProcessingActionFK; } set { _InvoiceRequestProcessingActionFK = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsPassed { get; set; }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public string Remarks { get; set; }
        public string SortOrder { get; set; }
        /// <summary>
        /// Static, so setting it changes the procedure text for every instance and every builder of
        /// InvoiceRequestProcessing.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        public string _EntityTitle { get; set; }
        public string _EntryDatabasePropertyName { get; set; }
    }

    public partial class InvoiceRequestProcessing_Search
    {

        #region Fields

        /// <summary>
        /// Nullable, so that an unset filter can be told apart from zero.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _InvoiceRequestFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _InvoiceRequestFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _InvoiceRequestProcessingActionFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _InvoiceRequestProcessingActionFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _ActionBy_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _ActionBy_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStarted_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStarted_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateCompleted_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateCompleted_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_2;

        /// <summary>
        /// Separate instance copy of the open-quote procedure text; setting the static SysDataSP of
        /// InvoiceRequestProcessing leaves it unchanged.
        /// </summary>
        private string _SysDataSP = "SYS_DATA_SP 'InvoiceRequestProcessing";
        #endregion

        /// <summary>
        /// Appends each filter only when it has a value, so unset filters are left out of the call
        /// rather than sent as NULL. Integers become text and go to Utils.valNull with true; dates
        /// pass through Utils.ToDateString first.
        /// </summary>
        public string Search()
        {
            return
                "EXEC " + SysDataSP +
                "', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @sessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) ) +
                (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) ) +
                (!InvoiceRequestFK_1.HasValue ? "" : ", @InvoiceRequestFK_1 = " + Utils.valNull(InvoiceRequestFK_1.ToString(), true)) +
                (!InvoiceRequestFK_2.HasValue ? "" : ", @InvoiceRequestFK_2 = " + Utils.valNull(InvoiceRequestFK_2.ToString(), true)) +
                (!InvoiceRequestProcessingActionFK_1.HasValue ? "" : ", @InvoiceRequestProcessingActionFK_1 = " + Utils.valNull(InvoiceRequestProcessingActionFK_1.ToString(), true) ) +
                (!InvoiceRequestProcessingActionFK_2.HasValue ? "" : ", @InvoiceRequestProcessingActionFK_2 = " + Utils.valNull(InvoiceRequestProcessingActionFK_2.ToString(), true) ) +
                (!ActionBy_1.HasValue ? "" : ", @ActionBy_1 = " + Utils.valNull(ActionBy_1.ToString(), true) ) +
                (!ActionBy_2.HasValue ? "" : ", @ActionBy_2 = " + Utils.valNull(ActionBy_2.ToString(), true) ) +
                (!DateStarted_1.HasValue ? "" : ", @DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1)) ) +
                (!DateStarted_2.HasValue ? "" : ", @DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2)) ) +
                (!DateCompleted_1.HasValue ? "" : ", @DateCompleted_1 = " + Utils.valNull(Utils.ToDateString(DateCompleted_1)) ) +
                (!DateCompleted_2.HasValue ? "" : ", @DateCompleted_2 = " + Utils.valNull(Utils.ToDateString(DateCompleted_2)) ) +
                (Notes_1 == null ? "" : ", @Notes = " + Utils.valNull(Notes_1, isNumeric: false) );
        }
    }

}
