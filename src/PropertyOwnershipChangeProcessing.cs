/*
 * Holds one row of the processing table, renders it as text, lazily loads its parent records and
 * builds exec strings for the data stored procedure. ToStringUrlParameters produces the base
 * "?name=value&" text, and ToString, ToStringJson and ToStringUrl only rewrite its characters. The
 * three parent properties return null for a key below 1; otherwise they query through DTO on first
 * access and cache the result in a private field. The static builders share SysDataSP and read the
 * user and session ids from the session, falling back to NULL.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlClient;
    using ErpWeb.Services.MyCode;

    [Table("tbPropertyOwnershipChangeProcessing", Schema = "dbo")]
    public partial class PropertyOwnershipChangeProcessing
    {
        /// <summary>Custom string for the stored procedure name or SQL query.</summary>
        public static string SysDataSP { private get; set; } = "spMvcPropertyOwnershipChangeProcessingGetData";

        public PropertyOwnershipChangeProcessing() { }

        public string _ModelName { get => "propertyownershipchangeprocessing"; }

        public string _TableName { get => "tbPropertyOwnershipChangeProcessing"; }

        /// <summary>
        /// Reads from the vm view rather than from the table named in _TableName.
        /// </summary>
        public string _SelectSQL { get => "SELECT * FROM vmPropertyOwnershipChangeProcessing"; }

        /// <summary>
        /// Turns "?entryid=7&amp;Notes=x&amp;" into "{entryid7,Notesx,", so names and values run
        /// together and no closing brace is added.
        /// </summary>
        public override string ToString() => this.ToStringUrlParameters().Replace("?", "{").Replace("&", ",").Replace("=", "");

        /// <summary>
        /// Defaults to withParents true, so each loaded parent is nested through its own
        /// ToStringUrlParameters. The True and False replacements also hit any matching text inside
        /// Notes or SysRef.
        /// </summary>
        public string ToStringJson(bool withParents = true) => this.ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", ",").Replace("\"NULL\"", "null").Replace("False", "false").Replace("True", "true");

        /// <summary>
        /// Keys below 1 drop out entirely, while empty strings and null nullables emit NULL.
        /// EntryID 0 gives "EntryID=NULL&amp;" and EntryID 7 gives "entryid=7&amp;". With
        /// withParents, a key is replaced by its parent's whole parameter string, which triggers
        /// that parent's lazy query. Dates use the current culture's ToString.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) =>
            "?" + (this.EntryID >= 1 ? "entryid=" + this.EntryID + "&" : "EntryID=NULL&") +
            (this.PropertyOwnershipChangeFK < 1 ? "" : (withParents ? "PropertyOwnershipChangePropertyOwnershipChangeFK=" + this.PropertyOwnershipChangePropertyOwnershipChangeFK.ToStringUrlParameters(withParents) + "&" : "PropertyOwnershipChangeFK=" + this.PropertyOwnershipChangeFK + "&")) +
            (this.PropertyOwnershipChangeProcessingActionFK < 1 ? "" : (withParents ? "PropertyOwnershipChangePropertyOwnershipChangeProcessingActionFK=" + this.PropertyOwnershipChangeProcessingActionPropertyOwnershipChangeProcessingActionFK.ToStringUrlParameters(withParents) + "&" : "PropertyOwnershipChangeProcessingActionFK=" + this.PropertyOwnershipChangeProcessingActionFK + "&")) +
            (this.ActionBy < 1 ? "" : (withParents ? "ActionBy=" + this.EmployeeActionBy.ToStringUrlParameters(withParents) + "&" : "ActionBy=" + this.ActionBy + "&")) +
            "DateStarted=" + this.DateStarted.ToString() + "&" +
            (!this.DateCompleted.HasValue ? "DateCompleted=NULL&" : "DateCompleted=" + this.DateCompleted.ToString() + "&") +
            (string.IsNullOrEmpty(this.Notes) ? "Notes=NULL&" : "Notes=" + this.Notes + "&") +
            (!this.CreatedBy.HasValue ? "CreatedBy=NULL&" : "CreatedBy=" + this.CreatedBy.ToString() + "&") +
            (!this.CreatedOn.HasValue ? "CreatedOn=NULL&" : "CreatedOn=" + this.CreatedOn.ToString() + "&") +
            (!this.UpdatedBy.HasValue ? "UpdatedBy=NULL&" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") +
            (!this.UpdatedOn.HasValue ? "UpdatedOn=NULL&" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") +
            "IsDeleted=" + this.IsDeleted + "&" +
            "SysRowVersion=" + this.SysRowVersion + "&" +
            (string.IsNullOrEmpty(this.SysRef) ? "SysRef=NULL&" : "SysRef=" + this.SysRef + "&") +
            "";

        /// <summary>
        /// Strips only '?' and '&amp;', so "?entryid=7&amp;IsDeleted=False&amp;" becomes
        /// "entryid=7IsDeleted=False".
        /// </summary>
        public string ToStringUrl() => this.ToStringUrlParameters().Replace("?", "").Replace("&", "");

        /// <summary> 
        /// List of [tbpropertyownershipchange.PropertyOwnershipChangeFK.Value].[EntryID] in [tbpropertyownershipchangeprocessing.PropertyOwnershipChangeFK] 
        /// </summary>
        [InverseProperty("PropertyOwnershipChangeProcessingPropertyOwnershipChangeFKs")]
        [ForeignKey("PropertyOwnershipChangeFK")]
        public virtual PropertyOwnershipChange PropertyOwnershipChangePropertyOwnershipChangeFK { get => this.PropertyOwnershipChangeFK < 1 ? null : _PropertyOwnershipChangePropertyOwnershipChangeFK ?? (_PropertyOwnershipChangePropertyOwnershipChangeFK = DTO.PropertyOwnershipChange_X("SELECT * FROM tbPropertyOwnershipChange WHERE EntryID = " + this.PropertyOwnershipChangeFK.ToString()).FirstOrDefault()); }
        /// <summary>
        /// Once filled, this cache is not cleared when PropertyOwnershipChangeFK changes, so the
        /// old parent is returned. A FirstOrDefault null is not cached, so a missing row is queried
        /// again on every access.
        /// </summary>
        private PropertyOwnershipChange _PropertyOwnershipChangePropertyOwnershipChangeFK;

        /// <summary> 
        /// List of [tbpropertyownershipchangeprocessingaction.PropertyOwnershipChangeProcessingActionFK.Value].[EntryID] in [tbpropertyownershipchangeprocessing.PropertyOwnershipChangeProcessingActionFK] 
        /// </summary>
        [InverseProperty("PropertyOwnershipChangeProcessingPropertyOwnershipChangeProcessingActionFKs")]
        [ForeignKey("PropertyOwnershipChangeProcessingActionFK")]
        public virtual PropertyOwnershipChangeProcessingAction PropertyOwnershipChangeProcessingActionPropertyOwnershipChangeProcessingActionFK { get => this.PropertyOwnershipChangeProcessingActionFK < 1 ? null : _PropertyOwnershipChangeProcessingActionPropertyOwnershipChangeProcessingActionFK ?? (_PropertyOwnershipChangeProcessingActionPropertyOwnershipChangeProcessingActionFK = DTO.PropertyOwnershipChangeProcessingAction_X("SELECT * FROM tbPropertyOwnershipChangeProcessingAction WHERE EntryID = " + this.PropertyOwnershipChangeProcessingActionFK.ToString()).FirstOrDefault()); }
        /// <summary>
        /// Has the same caching rule as the other parent fields: a loaded action stays cached even
        /// if its key changes later.
        /// </summary>
        private PropertyOwnershipChangeProcessingAction _PropertyOwnershipChangeProcessingActionPropertyOwnershipChangeProcessingActionFK;

        /// <summary> 
        /// List of [tbemployee.ActionBy.Value].[EntryID] in [tbpropertyownershipchangeprocessing.ActionBy] 
        /// </summary>
        [InverseProperty("PropertyOwnershipChangeProcessingActionBys")]
        [ForeignKey("ActionBy")]
        public virtual Employee EmployeeActionBy { get => this.ActionBy < 1 ? null : _EmployeeActionBy ?? (_EmployeeActionBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + this.ActionBy.ToString()).FirstOrDefault()); }
        /// <summary>
        /// Is filled on the first EmployeeActionBy read for an ActionBy of 1 or more.
        /// </summary>
        private Employee _EmployeeActionBy;

        #region staticmethods

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
            => $"exec {SysDataSP} @user_id={Utils.GetSessionValue(Sessions.UserEntryID, "NULL")}, @session_id='{Utils.GetSessionValue(Sessions.SessionID, "NULL")}', @search={Utils.valNull(search)}, @page={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @pagesize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

        public static string RowFirst(int id, string search = "")
            => $"exec {SysDataSP} @user_id={Utils.GetSessionValue(Sessions.UserEntryID, "NULL")}, @session_id='{Utils.GetSessionValue(Sessions.SessionID, "NULL")}', @search={Utils.valNull(search)}, @row_first_id={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

        public static string RowLast(int id, string search = "")
            => $"exec {SysDataSP} @user_id={Utils.GetSessionValue(Sessions.UserEntryID, "NULL")}, @session_id='{Utils.GetSessionValue(Sessions.SessionID, "NULL")}', @search={Utils.valNull(search)}, @row_last_id={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

        public static string RowPrevious(int id, string search = "")
            => $"exec {SysDataSP} @user_id={Utils.GetSessionValue(Sessions.UserEntryID, "NULL")}, @session_id='{Utils.GetSessionValue(Sessions.SessionID, "NULL")}', @search={Utils.valNull(search)}, @row_left_id={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

        public static string RowNext(int id, string search = "")
            => $"exec {SysDataSP} @user_id={Utils.GetSessionValue(Sessions.UserEntryID, "NULL")}, @session_id='{Utils.GetSessionValue(Sessions.SessionID, "NULL")}', @search={Utils.valNull(search)}, @row_right_id={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

        #endregion staticmethods

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int ActionBy { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateCompleted { get; set; }
        /// <summary>
        /// Is non-nullable, so it is always rendered, even when left at DateTime.MinValue.
        /// </summary>
        public DateTime DateStarted { get; set; }
        /// <summary>
        /// A value below 1 renders as EntryID=NULL in the string forms.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// Is always rendered as True or False, which ToStringJson lowercases.
        /// </summary>
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// A value of 0 means no parent: it is omitted from the strings and its navigation property
        /// returns null.
        /// </summary>
        public int PropertyOwnershipChangeFK { get; set; }
        /// <summary>
        /// Follows the same below-1 rule as PropertyOwnershipChangeFK.
        /// </summary>
        public int PropertyOwnershipChangeProcessingActionFK { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Is always emitted, with no NULL case.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
