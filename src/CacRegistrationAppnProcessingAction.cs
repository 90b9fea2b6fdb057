/*
 * Supplies the public properties of CacRegistrationAppnProcessingAction and its text forms.
 * ToStringUrlParameters walks the stored fields in a fixed order, leaves out keys below 1 and
 * empty or null values, and marks each piece with [#]. When withParents is true, it nests each
 * referenced parent's own text in parentheses by reading the navigation properties, which may
 * query the database. ToString, ToStringJson and ToStringUrl all post-process that one string.
 */
using ErpWeb.Services.MyCode;
using System.Runtime.CompilerServices;

namespace ErpWeb.Services.Models
{
    public partial class CacRegistrationAppnProcessingAction
    {
        public string _ModelName { get { return "CacRegistrationAppnProcessingAction"; } }

        public string _TableName { get { return "tbCacRegistrationAppnProcessingAction"; } }

        public string _SelectSQL { get { return "Exec Js_Model @TableName='CacRegistrationAppnProcessingAction', @EntryId="; } }

        /// <summary>
        /// Uses the flat form without parents, turns every &amp; into " and " and removes the [#]
        /// markers. Example: EntryID 7, IsRequired true, IsDeleted false and every other field
        /// empty gives " and EntryId=7 and IsRequired=True and IsDeleted=False and
        /// SysRowVersion=0". The leading " and " comes from the first field.
        /// </summary>
        public override string ToString() =>
            ToStringUrlParameters().Replace("&", " and ").Replace("?", "Where ").Replace("[#]", "");

        /// <summary>
        /// Defaults to including parents, so each set key triggers its parent's lookup, and that
        /// parent's own parents in turn. The quoted 'null' is replaced before single quotes are
        /// encoded as &amp;#39;, so it ends up as a bare null. Backslashes are then doubled.
        /// </summary>
        public string ToStringJson(bool withParents = true) =>
            ToStringUrlParameters(withParents).Replace("&", " and ").Replace("?", "Where ").Replace("'null'", "null").Replace("'", "&#39;").Replace("\\", "\\\\");

        /// <summary>String format for URLs and searches. Use .Replace("&" , " and ").Replace("?", "Where ") to get ToStringSQL for a search.</summary>
        /// <param name="withParents">Parent Entities are output. Use False if outputting for a List. Use True if outputting for a Row.</param>
        public string ToStringUrlParameters(bool withParents = false) =>
            "[#]" +
            (EntryID < 1 ? "" : "&EntryId="+EntryID + "[#]") +
            (ProcessingActionFK < 1 ? "" : withParents ? "&ProcessingActionFK=(" + ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + ")" : "&ProcessingActionFK=" + ProcessingActionFK + "[#]") +
            (ParentFK == null ? "" : withParents ? "&ParentFK=(" + CacRegistrationAppnProcessingActionParentFK.ToStringUrlParameters(withParents) + ")" : "&ParentFK=" + ParentFK + "[#]") +
            (ActionBy < 1 ? "" : withParents ? "&ActionBy=(" + DepartmentActionBy.ToStringUrlParameters(withParents) + ")" : "&ActionBy=" + ActionBy + "[#]") +
            (string.IsNullOrEmpty(ActionRequired) ? "" : "&ActionRequired=" + ActionRequired + "[#]") +
            (ExpectedDuration < 1 ? "" : "&ExpectedDuration=" + ExpectedDuration + "[#]") +
            (DurationUnit < 1 ? "" : withParents ? "&DurationUnit=(" + FrequencyDurationUnit.ToStringUrlParameters(withParents) + ")" : "&DurationUnit=" + DurationUnit + "[#]") +
            (string.IsNullOrEmpty(SortOrder) ? "" : "&SortOrder=" + SortOrder + "[#]") +
            "&IsRequired=" + IsRequired + "[#]" +
            (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "[#]") +
            (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "[#]") +
            (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "[#]") +
            (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "[#]") +
            "&IsDeleted=" + IsDeleted +
            "&SysRowVersion=" + SysRowVersion + "[#]" +
            (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "[#]") +
            "[#]";

        /// <summary>String format for URLs and searches. Use .Replace("&" , " and ").Replace("?", "Where ") to get ToStringSQL for a search.</summary>
        public string ToStringUrl() =>
            ToStringUrlParameters().Replace("[#]", "").Replace("[#]", "").Replace("[#]", "");
        /// <summary>
        /// A department key: values below 1 mean none, so DepartmentActionBy returns null and the
        /// string forms omit it.
        /// </summary>
        public int ActionBy { get { return _ActionBy; } set { _ActionBy = value; } }
        public string ActionRequired { get { return _ActionRequired; } set { _ActionRequired = value; } }
        /// <summary>
        /// Auto-properties such as this one have no backing field in the model and are not written
        /// by ToStringUrlParameters, so the string forms never include them.
        /// </summary>
        public int AppnProcessingId { get; set; }
        public int AssignBackToId { get; set; }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public System.DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// A Frequency key with the same below-1 rule as ActionBy.
        /// </summary>
        public int DurationUnit { get { return _DurationUnit; } set { _DurationUnit = value; } }
        /// <summary>
        /// The row's identity: the child-list queries filter on it, and a value below 1 is left out
        /// of the string forms.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        /// <summary>
        /// Left out of the string forms when below 1, so there a duration of 0 looks the same as an
        /// unset one.
        /// </summary>
        public int ExpectedDuration { get { return _ExpectedDuration; } set { _ExpectedDuration = value; } }
        /// <summary>
        /// Always written to the string forms, as are IsRequired and SysRowVersion.
        /// </summary>
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
        public string Name { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Null means no parent; any non-null value, including 0, makes
        /// CacRegistrationAppnProcessingActionParentFK run a query.
        /// </summary>
        public int? ParentFK { get { return _ParentFK; } set { _ParentFK = value; } }
        public int ProcessingActionFK { get { return _ProcessingActionFK; } set { _ProcessingActionFK = value; } }
        public string Remark { get; set; }
        public string RqtypeFlag { get; set; }
        public string SortOrder { get { return _SortOrder; } set { _SortOrder = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int TargetEmployeeId { get; set; }
        public decimal TargetMdaId { get; set; }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public System.DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
