/*
 * Maps one row of the tbVehicleOwnershipChangeProcessingAction table and turns it into text in
 * several ways. ToStringUrlParameters builds a URL-style parameter string, and ToString,
 * ToStringJson and ToStringUrl re-encode that string. Four navigation properties fetch the related
 * ProcessingAction, parent row, Department and Frequency through DTO query helpers the first time
 * they are read, then cache them in private fields. Two async methods fetch rows that point back
 * to this one. Static builders compose EXEC command text for the procedure named by SysDataSP,
 * passing the current session's user and session values.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbVehicleOwnershipChangeProcessingAction", Schema = "dbo")]
    public partial class VehicleOwnershipChangeProcessingAction
    {
        static string _sysSP = "tbVehicleOwnershipChangeProcessingAction_SYS";

        #region Properties

        /// <summary>
        /// Key of the row; values below 1 count as unset and are left out of ToStringUrlParameters.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// Values below 1 mean no linked ProcessingAction: the navigation property returns null and
        /// the parameter string omits the key.
        /// </summary>
        public int ProcessingActionFK { get; set; }
        /// <summary>
        /// Self-reference to another row of the same table; null means no parent, so the parent
        /// navigation property returns null.
        /// </summary>
        public int? ParentFK { get; set; }
        /// <summary>
        /// Points at a Department row; values below 1 are treated as unset, as with the other
        /// integer foreign keys.
        /// </summary>
        public int ActionBy { get; set; }
        public string ActionRequired { get; set; }
        /// <summary>
        /// Values below 1 are written as an empty ExpectedDuration parameter rather than omitted.
        /// </summary>
        public int ExpectedDuration { get; set; }
        /// <summary>
        /// Points at a Frequency row that supplies the unit for ExpectedDuration.
        /// </summary>
        public int DurationUnit { get; set; }
        public string SortOrder { get; set; }
        public bool IsRequired { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Always written to the parameter string, even when it is 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        public string _ModelName
        {
            get
            {
                return "VehicleOwnershipChangeProcessingAction";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbVehicleOwnershipChangeProcessingAction";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT *, 'VehicleOwnershipChangeProcessingAction' AS 'Entity', 'Vehicle Ownership Change Processing Action' AS 'EntityTitle', '' AS 'EntityDescription' FROM tbVehicleOwnershipChangeProcessingAction WHERE (1=1) ";
            }
        }

        public override string ToString()
        {
            // Uses withParents false, so no related rows are loaded; the leading "?" is dropped
            // and separators are swapped, e.g. "?&EntryID=5&ActionRequired=" becomes
            // "~EntryID#5~ActionRequired#".
            return this.ToStringUrlParameters().Replace("&", "~").Replace("=", "#").Replace("?", "");
        }

        /// <summary>
        /// Defaults to withParents true, so calling it reads every linked row through the
        /// navigation properties, which can query the database once per unloaded relation.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // The "?" is kept, so nested parent strings keep their own leading marker; braces and
            // double quotes in values are swapped for "*", "%" and "$".
            return ToStringUrlParameters(withParents).Replace("&", "~")
                .Replace("=", "#").Replace("{", "*").Replace("}", "%").Replace(@"""", "$");
        }

        /// <summary>
        /// Integer keys below 1 and null foreign keys are omitted; strings, durations and audit
        /// fields always appear, with an empty value when unset; booleans and SysRowVersion always
        /// appear.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // With withParents true, each set foreign key is replaced by the linked entity's own
            // parameter string plus a trailing "&", recursing up the ParentFK chain. This needs
            // each referenced row to exist, because the navigation property result is used
            // directly. Dates use the current culture's format.
            return "?" +
                (this.EntryID < 1 ? "" : "&EntryID=" + this.EntryID.ToString()) +
                (this.ProcessingActionFK < 1 ? "" : withParents ? "&ProcessingActionFK=" + this.ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "&" : "&ProcessingActionFK=" + this.ProcessingActionFK.ToString()) +
                (!this.ParentFK.HasValue ? "" : withParents ? "&ParentFK=" + this.VehicleOwnershipChangeProcessingActionParentFK.ToStringUrlParameters(withParents) + "&" : "&ParentFK=" + this.ParentFK.ToString()) +
                (this.ActionBy < 1 ? "" : withParents ? "&ActionBy=" + this.DepartmentActionBy.ToStringUrlParameters(withParents) + "&" : "&ActionBy=" + this.ActionBy.ToString()) +
                (string.IsNullOrEmpty(this.ActionRequired) ? "&ActionRequired=" : "&ActionRequired=" + this.ActionRequired) +
                (this.ExpectedDuration < 1 ? "&ExpectedDuration=" : "&ExpectedDuration=" + this.ExpectedDuration.ToString()) +
                (this.DurationUnit < 1 ? "" : withParents ? "&DurationUnit=" + this.FrequencyDurationUnit.ToStringUrlParameters(withParents) + "&" : "&DurationUnit=" + this.DurationUnit.ToString()) +
                (string.IsNullOrEmpty(this.SortOrder) ? "&SortOrder=" : "&SortOrder=" + this.SortOrder) +
                "&IsRequired=" + this.IsRequired.ToString() +
                (!this.CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy=" + this.CreatedBy.ToString()) +
                (!this.CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn=" + this.CreatedOn.ToString()) +
                (!this.UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy=" + this.UpdatedBy.ToString()) +
                (!this.UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn=" + this.UpdatedOn.ToString()) +
                "&IsDeleted=" + this.IsDeleted.ToString() +
                "&SysRowVersion=" + this.SysRowVersion.ToString() +
                (string.IsNullOrEmpty(this.SysRef) ? "&SysRef=" : "&SysRef=" + this.SysRef) +
                "";
        }

        /// <summary>
        /// Removes both "?" and every "&amp;", so fields run together without separators: EntryID
        /// 5, ActionBy 3 gives "EntryID=5ActionBy=3ActionRequired=...".
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters()
                .Replace("?", "")
                .Replace("&", "");
        }

        #endregion

        #region Navigation properties

        #region ProcessingActionProcessingActionFK

        /// <summary>
        /// DTO of the main entity navigation property ProcessingActionProcessingActionFK
        /// </summary>
        [InverseProperty("VehicleOwnershipChangeProcessingActionProcessingActionFKs")]
        [ForeignKey("ProcessingActionFK")]
        public virtual ErpWeb.Services.Models.ProcessingAction ProcessingActionProcessingActionFK
        {
            get
            {
                // The first read runs the query through DTO.ProcessingAction_X and stores the
                // result; later reads return the stored object. If no row matches, null is stored
                // and the next read queries again. Changing ProcessingActionFK after a load does
                // not refresh the stored object.
                return this.ProcessingActionFK < 1 ? null : _ProcessingActionProcessingActionFK == null ? _ProcessingActionProcessingActionFK = DTO.ProcessingAction_X("SELECT * FROM tbProcessingAction WHERE EntryID = " + this.ProcessingActionFK.ToString()).FirstOrDefault() : _ProcessingActionProcessingActionFK;
            }
        }

        /// <summary>
        /// Cache for ProcessingActionProcessingActionFK; stays null until a lookup finds a row.
        /// </summary>
        ErpWeb.Services.Models.ProcessingAction _ProcessingActionProcessingActionFK;

        #endregion

        #region VehicleOwnershipChangeProcessingActionParentFK

        /// <summary>
        /// DTO of the main entity navigation property VehicleOwnershipChangeProcessingActionParentFK
        /// </summary>
        [InverseProperty("VehicleOwnershipChangeProcessingActionParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual ErpWeb.Services.Models.VehicleOwnershipChangeProcessingAction VehicleOwnershipChangeProcessingActionParentFK
        {
            get
            {
                // Same lazy pattern as above, but queries this same table by ParentFK; the value
                // it loads has its own parent property, so following it walks up the hierarchy one
                // query per level.
                return !this.ParentFK.HasValue ? null : _VehicleOwnershipChangeProcessingActionParentFK == null ? _VehicleOwnershipChangeProcessingActionParentFK = DTO.VehicleOwnershipChangeProcessingAction_X("SELECT * FROM tbVehicleOwnershipChangeProcessingAction WHERE EntryID = " + this.ParentFK.ToString()).FirstOrDefault() : _VehicleOwnershipChangeProcessingActionParentFK;
            }
        }

        /// <summary>
        /// Cache for the parent row; only filled once ParentFK has a value and the row is found.
        /// </summary>
        ErpWeb.Services.Models.VehicleOwnershipChangeProcessingAction _VehicleOwnershipChangeProcessingActionParentFK;

        #endregion

        #region DepartmentActionBy

        /// <summary>
        /// DTO of the main entity navigation property DepartmentActionBy
        /// </summary>
        [InverseProperty("VehicleOwnershipChangeProcessingActionActionBys")]
        [ForeignKey("ActionBy")]
        public virtual ErpWeb.Services.Models.Department DepartmentActionBy
        {
            get
            {
                // Loads the Department whose EntryID equals ActionBy on first read and caches it
                // the same way.
                return this.ActionBy < 1 ? null : _DepartmentActionBy == null ? _DepartmentActionBy = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + this.ActionBy.ToString()).FirstOrDefault() : _DepartmentActionBy;
            }
        }

        /// <summary>
        /// Cache for DepartmentActionBy.
        /// </summary>
        ErpWeb.Services.Models.Department _DepartmentActionBy;

        #endregion

        #region FrequencyDurationUnit

        /// <summary>
        /// DTO of the main entity navigation property FrequencyDurationUnit
        /// </summary>
        [InverseProperty("VehicleOwnershipChangeProcessingActionDurationUnits")]
        [ForeignKey("DurationUnit")]
        public virtual ErpWeb.Services.Models.Frequency FrequencyDurationUnit
        {
            get
            {
                // Loads the Frequency whose EntryID equals DurationUnit on first read and caches
                // it the same way.
                return this.DurationUnit < 1 ? null : _FrequencyDurationUnit == null ? _FrequencyDurationUnit = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + this.DurationUnit.ToString()).FirstOrDefault() : _FrequencyDurationUnit;
            }
        }

        /// <summary>
        /// Cache for FrequencyDurationUnit.
        /// </summary>
        ErpWeb.Services.Models.Frequency _FrequencyDurationUnit;

        #endregion

        #region VehicleOwnershipChangeProcessing_ParentFK

        /// <summary>
        /// VehicleOwnershipChangeProcessing entities that refer to this entity
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public async virtual Task<ICollection<ErpWeb.Services.Models.VehicleOwnershipChangeProcessing>> VehicleOwnershipChangeProcessingVehicleOwnershipChangeProcessingActionFKs(string sqlFilter = "")
        {
            // Passes a URL-style filter built from this row's key to DTO and awaits its
            // collection; EntryID 7 gives "?EntityID=7".
            return await DTO.VehicleOwnershipChangeProcessing("?EntityID=" + this.EntryID);
        }

        #endregion

        #region VehicleOwnershipChangeProcessingAction_ParentFK

        /// <summary>
        /// VehicleOwnershipChangeProcessingAction entities that refer to this entity as their parent
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public async virtual Task<ICollection<ErpWeb.Services.Models.VehicleOwnershipChangeProcessingAction>> VehicleOwnershipChangeProcessingActionParentFKs(string sqlFilter = "")
        {
            // Builds the same "?EntityID=" filter from EntryID and hands it to DTO's loader for
            // this entity type.
            return await DTO.VehicleOwnershipChangeProcessingAction("?EntityID=" + this.EntryID);
        }

        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Builds the command that queries all VehicleOwnershipChangeProcessingAction entities from the database
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // SysDataSP must be assigned before any builder runs, since concatenating null leaves
            // no procedure name. Session values default to an empty string when absent, and search
            // goes through Utils.valNull. Page values use the invariant culture, so pageNo 2 and
            // pageSize 25 give "@PageNo = 2, @PageSize = 25" with no group separators.
            return "EXEC " + SysDataSP +
                    " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," +
                    " @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID, "") + "," +
                    " @Search = " + Utils.valNull(search) + "," +
                    " @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    "";
        }

        /// <summary>
        /// Builds the command that queries the first VehicleOwnershipChangeProcessingAction entity from the database
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // The text depends only on id, search and the session values; id 12 gives "@EntryID =
            // 12" at the end.
            return "EXEC " + SysDataSP +
                    " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," +
                    " @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID, "") + "," +
                    " @Search = " + Utils.valNull(search) + "," +
                    " @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    "";
        }

        /// <summary>
        /// Builds the command that queries the last VehicleOwnershipChangeProcessingAction entity from the database
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // Composes the same parameter list as RowFirst, with @EntryID taken from id.
            return "EXEC " + SysDataSP +
                    " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," +
                    " @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID, "") + "," +
                    " @Search = " + Utils.valNull(search) + "," +
                    " @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    "";
        }

        /// <summary>
        /// Builds the command that queries the previous VehicleOwnershipChangeProcessingAction entity from the database
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Composes the same parameter list as RowFirst, with @EntryID taken from id.
            return "EXEC " + SysDataSP +
                    " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," +
                    " @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID, "") + "," +
                    " @Search = " + Utils.valNull(search) + "," +
                    " @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    "";
        }

        /// <summary>
        /// Builds the command that queries the next VehicleOwnershipChangeProcessingAction entity from the database
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // Composes the same parameter list as RowFirst, with @EntryID taken from id.
            return "EXEC " + SysDataSP +
                    " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," +
                    " @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID, "") + "," +
                    " @Search = " + Utils.valNull(search) + "," +
                    " @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    "";
        }

        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
