using ErpWeb.Services.MyCode;
using System.Runtime.CompilerServices;

namespace ErpWeb.Services.Models
{
    public partial class CacRegistrationAppnProcessingAction
    {
        public string _ModelName { get { return "CacRegistrationAppnProcessingAction"; } }

        public string _TableName { get { return "tbCacRegistrationAppnProcessingAction"; } }

        public string _SelectSQL { get { return "Exec Js_Model @TableName='CacRegistrationAppnProcessingAction', @EntryId="; } }

        public override string ToString() =>
            ToStringUrlParameters().Replace("&", " and ").Replace("?", "Where ").Replace("[#]", "");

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
    }
}
