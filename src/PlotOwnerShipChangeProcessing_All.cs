/*
 * Maps rows of tbPlotOwnerShipChangeProcessing to objects, and each row refers to a parent change,
 * a processing action and an employee by integer keys. Reading a navigation property runs a DTO
 * query for that parent once and caches the result in a private field. The object can be written
 * out as hand-built JSON-like text, optionally with the parent rows nested inside. Static builders
 * return SQL text that selects from a configurable table-valued function, passing the session user
 * and session id, and either paging values or a navigation direction with a row id.
 */
using System;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

using System.Globalization;

using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [Table("tbPlotOwnerShipChangeProcessing", Schema = "dbo")]
    public partial class PlotOwnerShipChangeProcessing
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_PlotOwnerShipChangeFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_PlotOwnerShipChangeProcessingActionFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_ActionBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime m_DateStarted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? m_DateCompleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? m_CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? m_CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? m_UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? m_UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long m_SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_SysRef;

        /// <summary>
        /// Hold parent rows cached by the navigation properties. After a non-null parent is stored,
        /// it stays for the life of the object, even if the key property is changed later.
        /// </summary>
        private PlotOwnershipChange m_PlotOwnershipChangePlotOwnerShipChangeFK;
        private PlotOwnerShipChangeProcessingAction m_PlotOwnerShipChangeProcessingActionPlotOwnerShipChangeProcessingActionFK;
        private Employee m_EmployeeActionBy;
        
        public PlotOwnerShipChangeProcessing()
        {
        }

        /// <summary>
        /// The field is static, so assigning SysDataSP changes the function name for every query
        /// built by this class, not just for one instance. Outside code can set the name but cannot
        /// read it.
        /// </summary>
        private static string m_SysDataSP = "spSysQueryV1";
        public static string SysDataSP { private get { return m_SysDataSP; } set { m_SysDataSP = value; } }

        public string _ModelName { get { return "PlotOwnerShipChangeProcessing"; } }

        public string _TableName { get { return "tbPlotOwnerShipChangeProcessing"; } }

        public string _SelectSQL { get { return " select * from tbPlotOwnerShipChangeProcessing"; } }

        /// <summary>
        /// Produces compact text: it removes the space after each comma and turns "lt~" into
        /// "&lt;". For example, "EntryID":5, "Notes":null, becomes "EntryID":5,"Notes":null,.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace(", ",",").Replace("lt~","<").Replace(", ", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +

		$"\"EntryID\":{(EntryID < 1 ? "null, " : EntryID.ToString()+", ")}" +
		$"\"PlotOwnerShipChangeFK\":{(PlotOwnerShipChangeFK < 1 ? "null, " : (withParents ? PlotOwnershipChangePlotOwnerShipChangeFK.ToStringUrlParameters(withParents) + ", " : PlotOwnerShipChangeFK.ToString()+", "))}" +
		$"\"PlotOwnerShipChangeProcessingActionFK\":{(PlotOwnerShipChangeProcessingActionFK < 1 ? "null, " : (withParents ? PlotOwnerShipChangeProcessingActionPlotOwnerShipChangeProcessingActionFK.ToStringUrlParameters(withParents) + ", " : PlotOwnerShipChangeProcessingActionFK.ToString()+", "))}" +
		$"\"ActionBy\":{(ActionBy < 1 ? "null, " : (withParents ? EmployeeActionBy.ToStringUrlParameters(withParents) + ", " : ActionBy.ToString()+", "))}" +
		$"\"DateStarted\":\"{DateStarted.ToString()}\"," +
		$"\"DateCompleted\":{(!DateCompleted.HasValue ? "null, " : "\"" + DateCompleted.ToString()+"\", ")}" +
		$"\"Notes\":{(string.IsNullOrEmpty(Notes) ? "null, " : "\"" + Notes.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("'", "\\u0027") + "\", ")}" + 
		$"\"CreatedBy\":{(!CreatedBy.HasValue ? "null, " : "\"" + CreatedBy.ToString()+"\", ")}" +
		$"\"CreatedOn\":{(!CreatedOn.HasValue ? "null, " : "\"" + CreatedOn.ToString()+"\", ")}" +
		$"\"UpdatedBy\":{(!UpdatedBy.HasValue ? "null, " : "\"" + UpdatedBy.ToString()+"\", ")}" +
		$"\"UpdatedOn\":{(!UpdatedOn.HasValue ? "null, " : "\"" + UpdatedOn.ToString()+"\", ")}" +
		$"\"IsDeleted\":\"{IsDeleted.ToString()}\"," +
		$"\"SysRowVersion\":\"{SysRowVersion.ToString()}\", " +
		$"\"SysRef\":{(string.IsNullOrEmpty(SysRef) ? "null, " : "\"" + SysRef.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("'", "\\u0027") + "\", ")}" + 
		"}";
        }

        /// <summary>
        /// withParents defaults to true here, so nested parent objects are included unless the
        /// caller turns it off. The separators are compacted, "=" becomes ":" and single quotes
        /// become double quotes.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(", ",",").Replace("lt~","<").Replace(", ",",").Replace("=",":").Replace("'","\""); 
        }

        /// <summary>
        /// Removes the braces and drops every ", " separator, so the members follow one another
        /// directly, as in "EntryID":5"PlotOwnerShipChangeFK":3.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("{","").Replace("}","").Replace(", ","");
        }

        /// <summary>
        /// A key below 1 returns null without a query. Otherwise the first read selects the row
        /// whose EntryID matches, and the result is cached through ??. If no row is found, null is
        /// not cached, so every later read runs the query again.
        /// </summary>
        [ForeignKey("PlotOwnerShipChangeFK")]
        [InverseProperty("PlotOwnerShipChangeProcessingPlotOwnerShipChangeFKs")]
        public virtual PlotOwnershipChange PlotOwnershipChangePlotOwnerShipChangeFK { get { return PlotOwnerShipChangeFK < 1 ? null : (m_PlotOwnershipChangePlotOwnerShipChangeFK ?? (m_PlotOwnershipChangePlotOwnerShipChangeFK = DTO.PlotOwnershipChange_X("SELECT * FROM tbPlotOwnershipChange WHERE EntryID=" + PlotOwnerShipChangeFK.ToString()).FirstOrDefault())); } }

        /// <summary>
        /// Loads the processing action the same way, with the same rules for keys below 1 and for
        /// rows that are not found.
        /// </summary>
        [ForeignKey("PlotOwnerShipChangeProcessingActionFK")]
        [InverseProperty("PlotOwnerShipChangeProcessingPlotOwnerShipChangeProcessingActionFKs")]
        public virtual PlotOwnerShipChangeProcessingAction PlotOwnerShipChangeProcessingActionPlotOwnerShipChangeProcessingActionFK { get { return PlotOwnerShipChangeProcessingActionFK < 1 ? null : (m_PlotOwnerShipChangeProcessingActionPlotOwnerShipChangeProcessingActionFK ?? (m_PlotOwnerShipChangeProcessingActionPlotOwnerShipChangeProcessingActionFK = DTO.PlotOwnerShipChangeProcessingAction_X("SELECT * FROM tbPlotOwnerShipChangeProcessingAction WHERE EntryID=" + PlotOwnerShipChangeProcessingActionFK.ToString()).FirstOrDefault())); } }

        /// <summary>
        /// ActionBy is the key into tbEmployee. The employee row is loaded and cached under the
        /// same rules as the other parents.
        /// </summary>
        [ForeignKey("ActionBy")]
        [InverseProperty("PlotOwnerShipChangeProcessingActionBys")]
        public virtual Employee EmployeeActionBy { get { return ActionBy < 1 ? null : (m_EmployeeActionBy ?? (m_EmployeeActionBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + ActionBy.ToString()).FirstOrDefault())); } }

        /// <summary>
        /// Returns SQL text only; the caller runs it. The arguments are, in order: the session user
        /// id, the session id in quotes, the search passed through Utils.valNull, the page number
        /// and the page size. The invariant culture keeps the digits plain, so pageNo 2 and
        /// pageSize 25 end the call as ,2,25).
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            string QueryString = " select * from " + SysDataSP + "(" +
                Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                "," + Utils.valNull(search) +
                "," + pageNo.ToString(CultureInfo.InvariantCulture) +
                "," + pageSize.ToString(CultureInfo.InvariantCulture) + ")";
            return QueryString;
        }

        /// <summary>
        /// Uses the same first three arguments as ALL, but replaces the paging values with a
        /// direction literal and the id of the current row. The four Row methods differ only in
        /// that literal.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            string QueryString = " select * from " + SysDataSP + "(" +
                Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                "," + Utils.valNull(search) +
                ",'First'," + id.ToString(CultureInfo.InvariantCulture) + ")";
            return QueryString;
        }

        /// <summary>
        /// Sends 'Last' as the direction, with the given id as the reference row.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            string QueryString = " select * from " + SysDataSP + "(" +
                Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                "," + Utils.valNull(search) +
                ",'Last'," + id.ToString(CultureInfo.InvariantCulture) + ")";
            return QueryString;
        }

        /// <summary>
        /// Sends 'Previous' as the direction, so the function moves back from the row with the
        /// given id.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            string QueryString = " select * from " + SysDataSP + "(" +
                Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                "," + Utils.valNull(search) +
                ",'Previous'," + id.ToString(CultureInfo.InvariantCulture) + ")";
            return QueryString;
        }

        /// <summary>
        /// Sends 'Next' as the direction, so the function moves forward from the row with the given
        /// id.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            string QueryString = " select * from " + SysDataSP + "(" +
                Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                "," + Utils.valNull(search) +
                ",'Next'," + id.ToString(CultureInfo.InvariantCulture) + ")";
            return QueryString;
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int ActionBy { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateCompleted { get; set; }
        /// <summary>
        /// DateStarted cannot be null, so it is always written in quotes, even when it still holds
        /// the default DateTime.
        /// </summary>
        public DateTime DateStarted { get; set; }
        /// <summary>
        /// Serialization writes an EntryID below 1 as null.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Changing this key does not clear a parent already cached by
        /// PlotOwnershipChangePlotOwnerShipChangeFK.
        /// </summary>
        public int PlotOwnerShipChangeFK { get; set; }
        public int PlotOwnerShipChangeProcessingActionFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
