/*
 * Represents one row of the processing-action table and renders it as a loose JSON-like text.
 * Related rows named by its keys (processing action, parent action, department, frequency) are
 * fetched on demand through DTO lookups by EntryID and kept in private fields once a lookup
 * returns a row. Child lists are fetched anew on every call through DataHelper. Static methods
 * build EXEC statements for the procedure held in SysDataSP, each prefixed with the current
 * session's user and session IDs. A companion search class builds the same kind of statement from
 * only the filter values that are set.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Data model for the 'CAC_NameReservation_Appn_Processing_Action' table.
    /// </summary>
    [Table("tbCacNameReservationAppnProcessingAction", Schema = "dbo")]
    public partial class CacNameReservationAppnProcessingAction
    {
        /// <summary>
        /// Caches for the four navigation properties, filled on first read. A lookup that finds
        /// nothing stores null, so the next read queries again.
        /// </summary>
        private ProcessingAction ProcessingActionX;
        private CacNameReservationAppnProcessingAction CacNameReservationAppnProcessingActionParentFKX;
        private Department DepartmentActionByX;
        private Frequency FrequencyDurationUnitX;

        public CacNameReservationAppnProcessingAction() { }

        /// <summary>
        /// Fixed metadata strings. SelectSQL lists the stored columns; Name, Type and Value are not
        /// among them.
        /// </summary>
        public string _ModelName { get { return "CAC_NameReservation_Appn_Processing_Action"; } }
        public string _TableName { get { return "tbCacNameReservationAppnProcessingAction"; } }
        public string _SelectSQL { get { return "SELECT [EntryID], [ProcessingActionFK], [ParentFK], [ActionBy], [ActionRequired], [ExpectedDuration], [DurationUnit], [SortOrder], [IsRequired], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] FROM tbCacNameReservationAppnProcessingAction"; } }

        /// <summary>
        /// Uses the flat form (withParents false), swaps double quotes for single, turns the
        /// opening "{@" into "{" and strips "&amp;#39;". For EntryID 5 the result starts
        /// "{'EntryID': 5,".
        /// </summary>
        public override string ToString() { return this.ToStringUrlParameters(false).Replace("\"", "'").Replace("{@", "{").Replace("&#39;", ""); }

        /// <summary>
        /// Defaults to withParents true, so related rows are nested in place of their keys.
        /// Backslashes are doubled before CR and LF become the two-character escapes \r and \n. The
        /// escapes added for line breaks are therefore not doubled again.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return this.ToStringUrlParameters(withParents).Replace("\"", "'").Replace("{@", "{").Replace("\\", @"\\").Replace("\r", @"\r").Replace("\n", @"\n"); }

        /// <summary>
        /// Builds the "{@"-prefixed text that ToString, ToStringJson and ToStringUrl all
        /// post-process. With withParents true, each key field is replaced by its related object,
        /// serialized through that object's own ToStringUrlParameters. For this type's parent, that
        /// call is the same method, so a chain of ParentFK links is walked upward.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Key fields below 1, or a null ParentFK, are left out entirely, while empty strings,
            // an ExpectedDuration below 1 and null nullable fields are written as null. For
            // example, EntryID 0 with ProcessingActionFK 3 and withParents false starts
            // "{@\"EntryID\":null,\"ProcessingActionFK\" : 3,". Booleans come out through
            // bool.ToString as True or False, and Name, Type and Value are not written.
            return "{@"
                    
                    + (this.EntryID >= 1 ? "\"EntryID\": " + (this.EntryID.ToString()) + "," : "\"EntryID\":null,")
                    
                    + (this.ProcessingActionFK < 1 ? "" : withParents ? "\"ProcessingActionProcessingActionFK\": " + this.ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + ", " : "\"ProcessingActionFK\" : " + this.ProcessingActionFK.ToString() + ",")
                    
                    + (this.ParentFK == null ? "" : withParents ? "\"CacNameReservationAppnProcessingActionParentFK\": " + this.CacNameReservationAppnProcessingActionParentFK.ToStringUrlParameters(withParents) + ", " : "\"ParentFK\" : " + this.ParentFK.ToString() + ",")
                    
                    + (this.ActionBy < 1 ? "" : withParents ? "\"DepartmentActionBy\": " + this.DepartmentActionBy.ToStringUrlParameters(withParents) + ", " : "\"ActionBy\" : " + this.ActionBy.ToString() + ",")
                    
                    + (string.IsNullOrEmpty(this.ActionRequired) ? "\"ActionRequired\":null," : "\"ActionRequired\" : \"" + this.ActionRequired + "\",")
                    
                    + (this.ExpectedDuration < 1 ? "\"ExpectedDuration\":null," : "\"ExpectedDuration\" : " + this.ExpectedDuration.ToString() + ",")
                    
                    + (this.DurationUnit < 1 ? "" : withParents ? "\"FrequencyDurationUnit\": " + this.FrequencyDurationUnit.ToStringUrlParameters(withParents) + ", " : "\"DurationUnit\" : " + this.DurationUnit.ToString() + ",")
                    
                    + (string.IsNullOrEmpty(this.SortOrder) ? "\"SortOrder\":null," : "\"SortOrder\" : \"" + this.SortOrder + "\",")
                    
                    + "\"IsRequired\" : " + this.IsRequired.ToString() + ","
                    
                    + (this.CreatedBy == null ? "\"CreatedBy\":null," : "\"CreatedBy\" : " + this.CreatedBy.ToString() + ",")
                    
                    + (this.CreatedOn == null ? "\"CreatedOn\":null," : "\"CreatedOn\" : \"" + this.CreatedOn.ToString() + "\",")
                    
                    + (this.UpdatedBy == null ? "\"UpdatedBy\":null," : "\"UpdatedBy\" : " + this.UpdatedBy.ToString() + ",")
                    
                    + (this.UpdatedOn == null ? "\"UpdatedOn\":null," : "\"UpdatedOn\" : \"" + this.UpdatedOn.ToString() + "\",")
                    
                    + "\"IsDeleted\" : " + this.IsDeleted.ToString() + ","
                    
                    + "\"SysRowVersion\" : \"" + this.SysRowVersion.ToString() + "\","
                    
                    + (string.IsNullOrEmpty(this.SysRef) ? "\"SysRef\":null" : "\"SysRef\" : \"" + this.SysRef + "\",")
                    + "}";
        }

        /// <summary>
        /// Drops the "{@" prefix, every "}" and every double quote, leaving comma-separated "key :
        /// value" pairs such as "EntryID: 5,". Any "}" inside a string value is removed as well.
        /// </summary>
        public string ToStringUrl() { return this.ToStringUrlParameters(false).Replace("{@", "").Replace("}", "").Replace("\"", ""); }

        #region TABLE JOIN SECTION

        // CHILD (MANY to ONE)		Cac_Name_Reservation_Appn_Processing_ActionProcessingAction   

        [InverseProperty("CacNameReservationAppnProcessingActionProcessingActionFKs")]
        [ForeignKey("ProcessingActionFK")]
        public virtual ProcessingAction ProcessingActionProcessingActionFK {
            // A ProcessingActionFK below 1 returns null with no query. Otherwise a filter such as
            // {"EntryID":7} is passed to DTO.ProcessingAction_X and the first match is kept.
            get { return this.ProcessingActionFK >= 1 ? this.ProcessingActionX ?? (this.ProcessingActionX = DTO.ProcessingAction_X("{\"EntryID\":" + this.ProcessingActionFK.ToString() + "}").FirstOrDefault()) : null; }
        }

        // Cac_Name_Reservation_Appn_Processing_ActionParent_   

        [ForeignKey("ParentFK")]
        [InverseProperty("CacNameReservationAppnProcessingActionParentFKs")]
        public virtual CacNameReservationAppnProcessingAction CacNameReservationAppnProcessingActionParentFK {
            // Self-reference: the parent is another row of this same type, looked up only when
            // ParentFK has a value.
            get { return this.ParentFK != null ? this.CacNameReservationAppnProcessingActionParentFKX ?? (this.CacNameReservationAppnProcessingActionParentFKX = DTO.CacNameReservationAppnProcessingAction_X("{\"EntryID\":" + this.ParentFK.ToString() + "}").FirstOrDefault()) : null; }
        }

        // CHILD (MANY to ONE)		Cac_Name_Reservation_Appn_Processing_ActionDepartment   

        [ForeignKey("ActionBy")]
        [InverseProperty("CacNameReservationAppnProcessingActionActionBys")]
        public virtual Department DepartmentActionBy {
            // Same lazy pattern as the processing action, keyed on ActionBy and resolved through
            // DTO.Department_X.
            get { return this.ActionBy >= 1 ? this.DepartmentActionByX ?? (this.DepartmentActionByX = DTO.Department_X("{\"EntryID\":" + this.ActionBy.ToString() + "}").FirstOrDefault()) : null; }
        }

        // CHILD (MANY to ONE)		Cac_Name_Reservation_Appn_Processing_ActionFrequency   

        [InverseProperty("CacNameReservationAppnProcessingActionDurationUnits")]
        [ForeignKey("DurationUnit")]
        public virtual Frequency FrequencyDurationUnit {
            // Same lazy pattern, keyed on DurationUnit and resolved through DTO.Frequency_X.
            get { return this.DurationUnit >= 1 ? this.FrequencyDurationUnitX ?? (this.FrequencyDurationUnitX = DTO.Frequency_X("{\"EntryID\":" + this.DurationUnit.ToString() + "}").FirstOrDefault()) : null; }
        }

        // PARENT (ONE to MANY)		Cac_Name_Reservation_Appn_Processing_ActionCac_Name_Reservation_Appn_Processing   (System.Collections.Generic.ICollection<CacNameReservationAppnProcessing> )

        /// <summary>
        /// Returns a list of CacNameReservationAppnProcessing objects related to this CacNameReservationAppnProcessingAction through CacNameReservationAppnProcessingActionFK
        /// </summary>
        public virtual async Task<ICollection<CacNameReservationAppnProcessing>> CacNameReservationAppnProcessingCacNameReservationAppnProcessingActionFKs(string sqlFilter = "") { return await DataHelper.ObjectListAsync<CacNameReservationAppnProcessing>(null, "ActionFK", this.EntryID, sqlFilter); }


        // PARENT (ONE to MANY)		Cac_Name_Reservation_Appn_Processing_ActionCac_Name_Reservation_Appn_Processing_Action   (System.Collections.Generic.ICollection<CacNameReservationAppnProcessingAction> )

        /// <summary>
        /// Returns a list of CacNameReservationAppnProcessingAction objects related to this CacNameReservationAppnProcessingAction through ParentFK
        /// </summary>
        public virtual async Task<ICollection<CacNameReservationAppnProcessingAction>> CacNameReservationAppnProcessingActionParentFKs(string sqlFilter = "") { return await DataHelper.ObjectListAsync<CacNameReservationAppnProcessingAction>(null, "ParentFK", this.EntryID, sqlFilter); }



        #endregion

        #region SQL CRUD Section

        /// <summary>
        /// Name of the stored procedure used by the generated SQL statements.
        /// </summary>
        public static string SysDataSP { private get; set; } = DTO.SysDataSP;

        /// <summary>
        /// Builds the SQL statement that returns all 'CAC_NameReservation_Appn_Processing_Action' items for the current session.
        /// </summary>
        public static string ALL(string search="", int pageNo = 1, int pageSize = 25)
        {
            // Statement shape: EXEC, the procedure name, the quoted user and session IDs, the
            // search value through valNull, then page number and page size. For page 2 of size 25
            // it ends ",2,25". Invariant culture keeps the numbers free of culture-specific
            // formatting.
            return "EXEC " + SysDataSP
                + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID)
                + "'," + Utils.valNull(search)
                + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds the SQL statement that returns the EARLIEST 'CAC_NameReservation_Appn_Processing_Action' item for the current session.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // Same prefix as ALL, but the final argument is the row id instead of the paging
            // values. RowLast, RowPrevious and RowNext build their text the same way.
            return "EXEC " + SysDataSP
                + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID)
                + "'," + Utils.valNull(search)
                + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds the SQL statement that returns the LATEST 'CAC_NameReservation_Appn_Processing_Action' item for the current session.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // Prefix and search as in ALL, with the id as the last argument.
            return "EXEC " + SysDataSP
                + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID)
                + "'," + Utils.valNull(search)
                + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds the SQL statement that returns the PREVIOUS 'CAC_NameReservation_Appn_Processing_Action' item IN-RELATION-TO (but not including) the item with the EntryID provided.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // The id marks the row the previous item is taken relative to.
            return "EXEC " + SysDataSP
                + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID)
                + "'," + Utils.valNull(search)
                + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds the SQL statement that returns the NEXT 'CAC_NameReservation_Appn_Processing_Action' item IN-RELATION-TO (but not including) the item with the EntryID provided.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // The id marks the row the next item is taken relative to.
            return "EXEC " + SysDataSP
                + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID)
                + "'," + Utils.valNull(search)
                + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion
        /// <summary>
        /// Department key. Values below 1 count as absent, both in serialization and in
        /// DepartmentActionBy.
        /// </summary>
        public int ActionBy { get; set; }
        public string ActionRequired { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Frequency key. Below 1 it is omitted from serialization and FrequencyDurationUnit
        /// returns null.
        /// </summary>
        public int DurationUnit { get; set; }
        /// <summary>
        /// Values of 1 or more are written as numbers; anything lower is serialized as null.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// Zero or negative values serialize as null rather than as a number.
        /// </summary>
        public int ExpectedDuration { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        /// <summary>
        /// Not part of SelectSQL or of the serialized text.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Nullable, unlike the other keys: null, not a value below 1, means no parent.
        /// </summary>
        public int? ParentFK { get; set; }
        public int ProcessingActionFK { get; set; }
        public string SortOrder { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written, and written as a quoted string even though it is numeric.
        /// </summary>
        public long SysRowVersion { get; set; }
        public string Type { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// MVC model binding skips SysDataSP, so request data cannot set the procedure name used by
    /// Search.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CacNameReservationAppnProcessingAction_Search
    {
        /// <summary>
        /// Every filter is nullable. A null filter adds nothing to the statement, not even a
        /// placeholder.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ProcessingActionFK_1 { get; set; }
        public int? ProcessingActionFK_2 { get; set; }
        public int? ParentFK_1 { get; set; }
        public int? ParentFK_2 { get; set; }
        public int? ActionBy_1 { get; set; }
        public int? ActionBy_2 { get; set; }
        public string ActionRequired_1 { get; set; }
        public int? ExpectedDuration_1 { get; set; }
        public int? ExpectedDuration_2 { get; set; }
        public int? DurationUnit_1 { get; set; }
        public int? DurationUnit_2 { get; set; }
        public string SortOrder_1 { get; set; }
        public bool? IsRequired_1 { get; set; }

        /// <summary>
        /// Per-instance procedure name, defaulting to DTO.SysDataSP. It can be set from outside but
        /// read only inside the class.
        /// </summary>
        public string SysDataSP { private get; set; } = DTO.SysDataSP;
        public string Search()
        {
            // Each filter that is set appends "','" and its value, so the values land as quoted
            // positional arguments, and a final "'" closes the last one. With no filters set, the
            // text is the procedure name followed by the quoted user and session IDs. Because
            // unset filters leave no gap, each value's position depends on which earlier filters
            // are set. Numeric and boolean filters go through valNull, and the two string filters
            // go through ReplaceQuote instead.
            return "EXEC " + SysDataSP + " '" +
                Utils.GetSessionValue(Sessions.UserEntryID) + "', '" +
                Utils.GetSessionValue(Sessions.SessionID) +
                (this.EntryID_1 == null ? "" : "','" + Utils.valNull(this.EntryID_1.ToString(), true)) +
                (this.EntryID_2 == null ? "" : "','" + Utils.valNull(this.EntryID_2.ToString(), true)) +
                (this.ProcessingActionFK_1 == null ? "" : "','" + Utils.valNull(this.ProcessingActionFK_1.ToString(), true)) +
                (this.ProcessingActionFK_2 == null ? "" : "','" + Utils.valNull(this.ProcessingActionFK_2.ToString(), true)) +
                (this.ParentFK_1 == null ? "" : "','" + Utils.valNull(this.ParentFK_1.ToString(), true)) +
                (this.ParentFK_2 == null ? "" : "','" + Utils.valNull(this.ParentFK_2.ToString(), true)) +
                (this.ActionBy_1 == null ? "" : "','" + Utils.valNull(this.ActionBy_1.ToString(), true)) +
                (this.ActionBy_2 == null ? "" : "','" + Utils.valNull(this.ActionBy_2.ToString(), true)) +
                (this.ActionRequired_1 == null ? "" : "','" + Utils.ReplaceQuote(this.ActionRequired_1)) +
                (this.ExpectedDuration_1 == null ? "" : "','" + Utils.valNull(this.ExpectedDuration_1.ToString(), true)) +
                (this.ExpectedDuration_2 == null ? "" : "','" + Utils.valNull(this.ExpectedDuration_2.ToString(), true)) +
                (this.DurationUnit_1 == null ? "" : "','" + Utils.valNull(this.DurationUnit_1.ToString(), true)) +
                (this.DurationUnit_2 == null ? "" : "','" + Utils.valNull(this.DurationUnit_2.ToString(), true)) +
                (this.SortOrder_1 == null ? "" : "','" + Utils.ReplaceQuote(this.SortOrder_1)) +
                (this.IsRequired_1 == null ? "" : "','" + Utils.valNull(this.IsRequired_1.ToString(), true)) + "'"
                ;
        }
    }
}
