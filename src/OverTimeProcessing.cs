/*
 * Maps one row of the overtime processing table and turns it into text: key-value strings for URLs
 * and JSON-safe display, and EXEC statements that page or seek through rows via the stored
 * procedure named in SysDataSP. The three lookup properties load the parent OverTime,
 * OverTimeProcessingAction or Employee row on first read by querying on the matching foreign key,
 * then keep it in a private field so later reads reuse it. ToStringUrlParameters with withParents
 * set calls those lookups, so it may run queries. The EXEC builders read the user and session ids
 * from the session, falling back to "0".
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>&#32;_OverTimeProcesssing &#32;</summary>
    [Table("tbOverTimeProcessing", Schema = "dbo")]
    public partial class OverTimeProcessing
    {
        /// <summary>
        /// Cache for OverTimeOverTimeFK, filled on the first read with a key of 1 or more; changing
        /// OverTimeFK afterwards does not clear it, so the earlier parent is still returned.
        /// </summary>
        private OverTime _overTime;

        private OverTimeProcessingAction _overTimeProcessingAction;

        private Employee _employee;

        private static string _sysDataSP = "OverTimeProcessing";

        public string _ModelName
        {
            get { return "OverTimeProcessing"; }
        }

        public string _TableName
        {
            get { return "tbOverTimeProcessing"; }
        }

        public string _SelectSQL
        {
            // Notes, IsDeleted and SysRef are trimmed on both sides as they are read.
            get { return "SELECT [_RowNumber], [EntryID], [OverTimeFK], [OverTimeProcessingActionFK], [ActionBy], [DateStarted], [DateCompleted], rtrim(ltrim([Notes])) [Notes], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], rtrim(ltrim([IsDeleted])) [IsDeleted], [SysRowVersion], rtrim(ltrim([SysRef])) [SysRef] FROM [dbo].[tbOverTimeProcessing]"; }
        }

        public override string ToString()
        {
            // Gives the same text as ToStringUrlParameters without parents, but escapes quotes,
            // turns CRLF into spaces and drops every ampersand, so the fields run together.
            return this.ToStringUrlParameters().Replace("\"", "\\\"").Replace("\r\n", " ").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Parents are included by default, so each key of 1 or more is replaced by that
            // parent's own nested parameter string; braces and opening square brackets become
            // parentheses.
            return this.ToStringUrlParameters(withParents).Replace("\"", "\\\"").Replace("\r\n", " ").Replace("{", "(").Replace("}", ")").Replace("[", "(");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field adds "p.Name=value&"; keys below 1, null nullables and empty strings are
            // skipped, while DateStarted, IsDeleted and SysRowVersion always appear. Example:
            // EntryID 5, OverTimeFK 0 and ActionBy 3 without parents give
            // "&p.EntryID=5&p.ActionBy=3&p.DateStarted=..." and the text ends with two ampersands.
            // With parents, the parent row is used directly, so it must exist for any key of 1 or
            // more.
            return "&" + (this.EntryID < 1 ? "" : $"p.EntryID={this.EntryID}&") + (this.OverTimeFK < 1 ? "" : withParents ? $"p.OverTimeFK={this.OverTimeOverTimeFK.ToStringUrlParameters(withParents)}&" : $"p.OverTimeFK={this.OverTimeFK}&") + (this.OverTimeProcessingActionFK < 1 ? "" : withParents ? $"p.OverTimeProcessingActionFK={this.OverTimeProcessingActionOverTimeProcessingActionFK.ToStringUrlParameters(withParents)}&" : $"p.OverTimeProcessingActionFK={this.OverTimeProcessingActionFK}&") + (this.ActionBy < 1 ? "" : withParents ? $"p.ActionBy={this.EmployeeActionBy.ToStringUrlParameters(withParents)}&" : $"p.ActionBy={this.ActionBy}&") + $"p.DateStarted={this.DateStarted}&" + (!this.DateCompleted.HasValue ? "" : $"p.DateCompleted={this.DateCompleted}&") + (string.IsNullOrEmpty(this.Notes) ? "" : $"p.Notes={this.Notes}&") + (!this.CreatedBy.HasValue ? "" : $"p.CreatedBy={this.CreatedBy}&") + (!this.CreatedOn.HasValue ? "" : $"p.CreatedOn={this.CreatedOn}&") + (!this.UpdatedBy.HasValue ? "" : $"p.UpdatedBy={this.UpdatedBy}&") + (!this.UpdatedOn.HasValue ? "" : $"p.UpdatedOn={this.UpdatedOn}&") + $"p.IsDeleted={this.IsDeleted}&" + $"p.SysRowVersion={this.SysRowVersion}&" + (string.IsNullOrEmpty(this.SysRef) ? "" : $"p.SysRef={this.SysRef}&") + "&";
        }

        public string ToStringUrl()
        {
            // Removes every ampersand, which leaves the field pairs joined with no separator.
            return this.ToStringUrlParameters().Replace("&", "").Replace("&", "").Replace("&", "");
        }
        /// <summary>&#32;OverTime&#32;(LEFT LOOKUP)&#32;</summary>
        [ForeignKey("OverTimeFK")]
        [InverseProperty("OverTimeProcessingOverTimeFKs")]
        public virtual OverTime OverTimeOverTimeFK
        {
            // A key below 1 gives null without a query; otherwise the result is the first matching
            // tbOverTime row, or null if none matches. A null result is not cached, so the next
            // read queries again.
            get { return this.OverTimeFK >= 1 ? this._overTime ?? (this._overTime = DTO.OverTime_X($"SELECT * FROM tbOverTime WHERE EntryID = {this.OverTimeFK}").FirstOrDefault()) : null; }
        }

        /// <summary>&#32;OverTimeProcessingAction&#32;(LEFT LOOKUP)&#32;</summary>
        [InverseProperty("OverTimeProcessingOverTimeProcessingActionFKs")]
        [ForeignKey("OverTimeProcessingActionFK")]
        public virtual OverTimeProcessingAction OverTimeProcessingActionOverTimeProcessingActionFK
        {
            get { return this.OverTimeProcessingActionFK >= 1 ? this._overTimeProcessingAction ?? (this._overTimeProcessingAction = DTO.OverTimeProcessingAction_X($"SELECT * FROM tbOverTimeProcessingAction WHERE EntryID = {this.OverTimeProcessingActionFK}").FirstOrDefault()) : null; }
        }

        /// <summary>&#32;Employee&#32;(LEFT LOOKUP)&#32;</summary>
        [InverseProperty("OverTimeProcessingActionBys")]
        [ForeignKey("ActionBy")]
        public virtual Employee EmployeeActionBy
        {
            get { return this.ActionBy >= 1 ? this._employee ?? (this._employee = DTO.Employee_X($"SELECT * FROM tbEmployee WHERE EntryID = {this.ActionBy}").FirstOrDefault()) : null; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"EXEC {OverTimeProcessing.SysDataSP} @UserEntryID='{Utils.GetSessionValue(Sessions.UserEntryID, "0")}', @SessionID='{Utils.GetSessionValue(Sessions.SessionID, "0")}', @SQL=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return $"EXEC {OverTimeProcessing.SysDataSP} @UserEntryID='{Utils.GetSessionValue(Sessions.UserEntryID, "0")}', @SessionID='{Utils.GetSessionValue(Sessions.SessionID, "0")}', @SQL=" + Utils.valNull(search) + ", @SeekType='FIRST', @CurrentID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return $"EXEC {OverTimeProcessing.SysDataSP} @UserEntryID='{Utils.GetSessionValue(Sessions.UserEntryID, "0")}', @SessionID='{Utils.GetSessionValue(Sessions.SessionID, "0")}', @SQL=" + Utils.valNull(search) + ", @SeekType='LAST', @CurrentID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $"EXEC {OverTimeProcessing.SysDataSP} @UserEntryID='{Utils.GetSessionValue(Sessions.UserEntryID, "0")}', @SessionID='{Utils.GetSessionValue(Sessions.SessionID, "0")}', @SQL=" + Utils.valNull(search) + ", @SeekType='PREVIOUS', @CurrentID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return $"EXEC {OverTimeProcessing.SysDataSP} @UserEntryID='{Utils.GetSessionValue(Sessions.UserEntryID, "0")}', @SessionID='{Utils.GetSessionValue(Sessions.SessionID, "0")}', @SQL=" + Utils.valNull(search) + ", @SeekType='NEXT', @CurrentID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int ActionBy { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateCompleted { get; set; }
        public DateTime DateStarted { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public int OverTimeFK { get; set; }
        public int OverTimeProcessingActionFK { get; set; }
        /// <summary>
        /// Static, so setting it changes the procedure used by every EXEC builder for all rows from
        /// then on.
        /// </summary>
        public static string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
