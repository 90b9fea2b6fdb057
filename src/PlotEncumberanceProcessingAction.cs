/*
 * Maps one row of dbo.tbPlotEncumberanceProcessingAction and builds the SQL used to read it and
 * its related rows. Each foreign key has a navigation property that loads the related entity
 * through the matching DTO reader on first use and keeps it in a private backing field. Child rows
 * are fetched on demand, with an optional extra condition that must pass CRUD.IsFilterCondition
 * first. The text forms (ToString, ToStringJson, ToStringUrl) all start from
 * ToStringUrlParameters. The static methods only build EXEC statements for the procedure named in
 * SysDataSP, filled with the current session's user values.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Threading.Tasks;

    [Table("tbPlotEncumberanceProcessingAction", Schema = "dbo")]
    public partial class PlotEncumberanceProcessingAction
    {
        /// <summary>
        /// These four fields cache the lazily loaded related entities. Once a fetch finds a row, it
        /// is never queried again, even if the key property changes later. A lookup that finds
        /// nothing leaves the field null, so the next read queries again.
        /// </summary>
        private ErpWeb.Services.Models.ProcessingAction ProcessingActionProcessingActionFK_BackingField;
        private ErpWeb.Services.Models.PlotEncumberanceProcessingAction PlotEncumberanceProcessingActionParentFK_BackingField;
        private ErpWeb.Services.Models.Department DepartmentActionBy_BackingField;
        private ErpWeb.Services.Models.Frequency FrequencyDurationUnit_BackingField;
        /// <summary>
        /// Ends in "where " so that callers append the condition. Its concurrencycheck column is
        /// the largest sysrowversion over the whole table, not just the rows selected.
        /// </summary>
        private static string _SearchSelectSQL = "SELECT @0,@1,@2,createdon,convert(datetime,convert(varchar(10),createdon,101)) createdondate, createdby, updatedon, updatedby, entryid, isdeleted, sysrowversion, (SELECT max(convert(bigint, sysrowversion)) FROM (select sysrowversion from tbPlotEncumberanceProcessingAction ) x) concurrencycheck, tableguid FROM dbo.tbPlotEncumberanceProcessingAction where ";

        public string _ModelName { get { return "Plot Encumberance Processing Action"; } }
        public string _TableName { get { return "tbPlotEncumberanceProcessingAction"; } }
        public string _SelectSQL { get { return "SELECT @0,@1,@2,createdon,convert(datetime,convert(varchar(10),createdon,101)) createdondate, createdby, updatedon, updatedby, entryid, sysrowversion, (SELECT max(convert(bigint, sysrowversion)) FROM (select sysrowversion from tbPlotEncumberanceProcessingAction WHERE (createdby=@1 OR updatedby=@1) union all select sysrowversion from tbPlotEncumberanceProcessingActionChild) x) concurrencycheck, isdeleted, tableguid FROM dbo.tbPlotEncumberanceProcessingAction where "; } }

        /// <summary>
        /// Removes "?", turns "&amp;amp;" into "&amp;", then deletes every "&amp;". The pairs run
        /// together, for example "EntryID=5ProcessingActionFK=3".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&amp;", "&").Replace("&", "");
        }
        /// <summary>
        /// Defaults to including parents, so related entities are loaded and nested. Each "&amp;"
        /// becomes a quoted separator and each "=" a quoted colon, and then every double quote gets
        /// a backslash. The result is not wrapped in braces.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&amp;", "&").Replace("&", "\",\"").Replace("=", "\":\"").Replace("\"", "\\\"");
        }
        /// <summary>
        /// Every field is written as "&amp;amp;Name=value&amp;". Key fields below 1, or a null
        /// ParentFK, are left out entirely. With withParents, a key is replaced by the related
        /// entity's own parameter string, built recursively, which loads that entity. Empty strings
        /// and nulls give an empty value. IsDeleted and SysRowVersion are always written. Dates are
        /// converted with the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + (this.EntryID < 1 ? "&amp;EntryID=" : "&amp;EntryID=" + this.EntryID + "&") + (this.ProcessingActionFK < 1 ? "" : withParents ? "&amp;ProcessingActionProcessingActionFK=" + this.ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "&" : "&amp;ProcessingActionFK=" + this.ProcessingActionFK + "&") + (!this.ParentFK.HasValue ? "" : withParents ? "&amp;PlotEncumberanceProcessingActionParentFK=" + this.PlotEncumberanceProcessingActionParentFK.ToStringUrlParameters(withParents) + "&" : "&amp;ParentFK=" + this.ParentFK + "&") + (this.ActionBy < 1 ? "" : withParents ? "&amp;DepartmentActionBy=" + this.DepartmentActionBy.ToStringUrlParameters(withParents) + "&" : "&amp;ActionBy=" + this.ActionBy + "&") + (string.IsNullOrEmpty(this.ActionRequired) ? "&amp;ActionRequired=" : "&amp;ActionRequired=" + this.ActionRequired + "&") + (this.ExpectedDuration < 1 ? "&amp;ExpectedDuration=" : "&amp;ExpectedDuration=" + this.ExpectedDuration + "&") + (this.DurationUnit < 1 ? "" : withParents ? "&amp;FrequencyDurationUnit=" + this.FrequencyDurationUnit.ToStringUrlParameters(withParents) + "&" : "&amp;DurationUnit=" + this.DurationUnit + "&") + (string.IsNullOrEmpty(this.SortOrder) ? "&amp;SortOrder=" : "&amp;SortOrder=" + this.SortOrder + "&") + "amp;IsRequired=" + this.IsRequired + "&" + (!this.CreatedBy.HasValue ? "&amp;CreatedBy=" : "&amp;CreatedBy=" + this.CreatedBy + "&") + (!this.CreatedOn.HasValue ? "&amp;CreatedOn=" : "&amp;CreatedOn=" + this.CreatedOn + "&") + (!this.UpdatedBy.HasValue ? "&amp;UpdatedBy=" : "&amp;UpdatedBy=" + this.UpdatedBy + "&") + (!this.UpdatedOn.HasValue ? "&amp;UpdatedOn=" : "&amp;UpdatedOn=" + this.UpdatedOn + "&") + "&amp;IsDeleted=" + this.IsDeleted + "&" + "&amp;SysRowVersion=" + this.SysRowVersion + "&" + (string.IsNullOrEmpty(this.SysRef) ? "&amp;SysRef=" : "&amp;SysRef=" + this.SysRef + "&") + "&amp;";
        }
        /// <summary>
        /// Deleting "&amp;amp;" and then every "&amp;" gives the same text as ToString.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&amp;", "").Replace("&", "");
        }

        /// <summary>
        /// Returns tbPlotEncumberanceProcessing rows whose PlotEncumberanceProcessingActionFK
        /// equals this EntryID, plus " and " and the filter when the filter is non-empty. A
        /// rejected filter throws before any query. The body has no await, so the query runs
        /// synchronously and the task is already complete when returned.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.PlotEncumberanceProcessing>> PlotEncumberanceProcessingPlotEncumberanceProcessingActionFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");

            return DTO.PlotEncumberanceProcessing_X("SELECT * FROM tbPlotEncumberanceProcessing WHERE PlotEncumberanceProcessingActionFK= " + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));

        }
        /// <summary>
        /// Returns the rows of this same table whose ParentFK is this EntryID, that is, this
        /// action's direct children.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.PlotEncumberanceProcessingAction>> PlotEncumberanceProcessingActionParentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");

            return DTO.PlotEncumberanceProcessingAction_X("SELECT * FROM tbPlotEncumberanceProcessingAction WHERE ParentFK= " + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));

        }
        /// <summary>
        /// Null when ProcessingActionFK is below 1. Otherwise returns the first tbProcessingAction
        /// row matched on its ID column.
        /// </summary>
        [InverseProperty("PlotEncumberanceProcessingActionProcessingActionFKs")]
        [ForeignKey("ProcessingActionFK")]
        public virtual ErpWeb.Services.Models.ProcessingAction ProcessingActionProcessingActionFK { get { return ProcessingActionFK < 1 ? null : ProcessingActionProcessingActionFK_BackingField = ProcessingActionProcessingActionFK_BackingField ?? DTO.ProcessingAction_X("SELECT * FROM tbProcessingAction WHERE ID=" + ProcessingActionFK).FirstOrDefault(); } }


        /// <summary>
        /// Null only when ParentFK is null. A ParentFK of 0 still runs the lookup.
        /// </summary>
        [ForeignKey("ParentFK")]
        [InverseProperty("PlotEncumberanceProcessingActionParentFKs")]
        public virtual ErpWeb.Services.Models.PlotEncumberanceProcessingAction PlotEncumberanceProcessingActionParentFK { get { return ParentFK == null ? null : PlotEncumberanceProcessingActionParentFK_BackingField = PlotEncumberanceProcessingActionParentFK_BackingField ?? DTO.PlotEncumberanceProcessingAction_X("SELECT * FROM tbPlotEncumberanceProcessingAction WHERE EntryID=" + ParentFK).FirstOrDefault(); } }


        /// <summary>
        /// Null when ActionBy is below 1. Otherwise returns the first tbDepartment row with that
        /// EntryID.
        /// </summary>
        [ForeignKey("ActionBy")]
        [InverseProperty("PlotEncumberanceProcessingActionActionBys")]
        public virtual ErpWeb.Services.Models.Department DepartmentActionBy { get { return ActionBy < 1 ? null : DepartmentActionBy_BackingField = DepartmentActionBy_BackingField ?? DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID=" + ActionBy).FirstOrDefault(); } }


        /// <summary>
        /// Null when DurationUnit is below 1. Otherwise returns the first tbFrequency row with that
        /// EntryID.
        /// </summary>
        [InverseProperty("PlotEncumberanceProcessingActionDurationUnits")]
        [ForeignKey("DurationUnit")]
        public virtual ErpWeb.Services.Models.Frequency FrequencyDurationUnit { get { return DurationUnit < 1 ? null : FrequencyDurationUnit_BackingField = FrequencyDurationUnit_BackingField ?? DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID=" + DurationUnit).FirstOrDefault(); } }


        public static string ALL(String search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @action='ALL', @UserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@RoleID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, String search = "")
        {
            return "EXEC " + SysDataSP + " @action='First', @UserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@RoleID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, String search = "")
        {
            return "EXEC " + SysDataSP + " @action='Last', @UserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@RoleID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, String search = "")
        {
            return "EXEC " + SysDataSP + " @action='Previous', @UserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@RoleID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, String search = "")
        {
            return "EXEC " + SysDataSP + " @action='Next', @UserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@RoleID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int ActionBy { get; set; }
        public string ActionRequired { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Key into tbFrequency. Values below 1 mean no unit, and FrequencyDurationUnit then
        /// returns null.
        /// </summary>
        public int DurationUnit { get; set; }
        /// <summary>
        /// Row key. The child queries use it, and values below 1 are written with an empty value in
        /// the parameter strings.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// Values below 1 are written with an empty value by ToStringUrlParameters.
        /// </summary>
        public int ExpectedDuration { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        /// <summary>
        /// Null means no parent. It points to EntryID in this same table.
        /// </summary>
        public int? ParentFK { get; set; }
        /// <summary>
        /// Values below 1 make the navigation property return null and drop the key from the
        /// parameter strings.
        /// </summary>
        public int ProcessingActionFK { get; set; }
        public string SortOrder { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written into the parameter strings, even when 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
