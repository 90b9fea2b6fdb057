/*
 * Maps the entity onto the dbo table and renders it as debug text, JSON-like text or URL
 * parameters. It also loads related rows on demand through DTO helpers. Parent objects are fetched
 * by a SELECT on their entry id the first time they are read, then cached in private fields. Child
 * collections are fetched each time through the owning type's ALL_SP procedure, filtered by this
 * row's EntryID. The text formats all derive from ToStringUrlParameters by string replacement, so
 * their output depends on its exact "?&key=value" layout.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace  ErpWeb.Services.Models {

    [Table("tbDrivingLicenseAppnProcessingAction", Schema = "dbo")]
    public partial class DrivingLicenseAppnProcessingAction {

        public DrivingLicenseAppnProcessingAction() {
        }
        /// <summary>
        /// Default procedure name behind SysDataSP; it is shared by all instances because it is
        /// static.
        /// </summary>
        static string SP = "DrivingLicenseAppnProcessingAction_All";

        public string _ModelName { get { return "DrivingLicenseAppnProcessingAction"; } }   
        public string _TableName { get { return "tbDrivingLicenseAppnProcessingAction"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbDrivingLicenseAppnProcessingAction "; } }

        /// <summary>
        /// Turns the parameter string into one "Key: value" line per field. For example,
        /// "?&amp;EntryID=5&amp;IsRequired=True" becomes "?\nEntryID: 5\nIsRequired: True", with
        /// any quotes removed.
        /// </summary>
        public override string ToString() {
            return ToStringUrlParameters().Replace("&","\n").Replace("=",": ").Replace("\"","");
        }

        /// <summary>
        /// Trace for "?&amp;EntryID=5&amp;IsRequired=True": first "?&amp;" becomes "?". Each
        /// "&amp;" becomes a quote-comma-newline, and each "=" becomes a quote-colon. The "?"
        /// becomes an opening brace with a quote, and the suffix closes it. The result is
        /// {"EntryID": "5", "IsRequired": "True"}, with every value written as a string. TrimEnd
        /// strips the trailing "&amp;" left when SysRef is empty. By default withParents is true,
        /// so parent rows are loaded and nested.
        /// </summary>
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("?&","?").TrimEnd('&').Replace("&","\",\n\"").Replace("=","\": \"").Replace("?", "{\"").Replace("\"\"","\"") + "\"}";
        }        

        /// <summary>
        /// Output always starts with "?&amp;" because every segment begins with "&amp;". Foreign
        /// keys below 1 or null are omitted entirely, while empty scalars are written as "null".
        /// With withParents, each foreign key is replaced by the parent's own parameter string.
        /// This recurses, triggering lazy loads up the ParentFK chain. Dates use the current
        /// culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            return "?"  
                + "&EntryID=" + ( EntryID < 1 ?  "null" : EntryID.ToString()) +""  
                + ( ProcessingActionFK < 1 ? "" : !withParents ? "&ProcessingActionFK=" + ProcessingActionFK.ToString() + "" : "&ProcessingActionFK=" + ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents)+"") +""  
                + ( ParentFK == null ?  "" : !withParents ? "&ParentFK=" + ParentFK.ToString() + "" : "&ParentFK=" + DrivingLicenseAppnProcessingActionParentFK.ToStringUrlParameters(withParents)+"") +""  
                + ( ActionBy < 1 ?  "" : !withParents ? "&ActionBy=" + ActionBy.ToString() + "" : "&ActionBy=" + DepartmentActionBy.ToStringUrlParameters(withParents)+"") +""  
                + "&ActionRequired=" + ( String.IsNullOrEmpty(ActionRequired) ?  "null" : ActionRequired) +""  
                + "&ExpectedDuration=" + ( this.ExpectedDuration < 1 ?  "null" : this.ExpectedDuration.ToString()) +""  
                + ( DurationUnit < 1 ? "" : !withParents ? "&DurationUnit=" + DurationUnit.ToString() + "" : "&DurationUnit=" + FrequencyDurationUnit.ToStringUrlParameters(withParents)+"") +""  
                + "&SortOrder=" + ( String.IsNullOrEmpty(SortOrder) ?  "null" : SortOrder) +""  
                + "&IsRequired=" + IsRequired
                +"&CreatedBy=" + ( CreatedBy == null ?  "null" : CreatedBy.ToString()) +"" 
                + "&CreatedOn=" + ( CreatedOn == null ?  "null" : CreatedOn.ToString()) +"" 
                + "&UpdatedBy=" + ( UpdatedBy == null ?  "null" : UpdatedBy.ToString()) +"" 
                + "&UpdatedOn=" + ( UpdatedOn == null ?  "null" : UpdatedOn.ToString()) +""                 
                + "&IsDeleted=" + IsDeleted
                + "&SysRowVersion=" + SysRowVersion+"" 
                + "&SysRef=" + ( String.IsNullOrEmpty(SysRef)  ?  "null&" : SysRef) +""
                + "";
        }

        /// <summary>
        /// Removes "=null" so empty fields stay as bare keys; EntryID 0 yields "&amp;EntryID".
        /// </summary>
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("?", "").Replace("=null","").Replace("\"","");
        }

        // child collections
        public virtual async Task<ICollection<DrivingLicenseAppnProcessing>> DrivingLicenseAppnProcessingDrivingLicenseAppnProcessingActionFKs(string sqlFilter = "") {
            // Doubling single quotes keeps a filter such as O'Brien inside its SQL literal as
            // 'O''Brien'. A null result becomes an empty set. The body has no await, so the
            // returned task has already completed.
            return (ICollection<DrivingLicenseAppnProcessing>)DTO.DrivingLicenseAppnProcessing_X(DrivingLicenseAppnProcessing.ALL_SP + " @MasterEntityFK=" + EntryID + ", @MasterEntity='DrivingLicenseAppnProcessingAction'" + (!String.IsNullOrWhiteSpace(sqlFilter) ? ", @filter='" + sqlFilter.Replace("'", "''") + "'" : "")) ?? new HashSet<DrivingLicenseAppnProcessing>();
        }
        public virtual async Task<ICollection<DrivingLicenseAppnProcessingAction>> DrivingLicenseAppnProcessingActionParentFKs(string sqlFilter = "") {
            // Lists the actions whose ParentFK points at this row, using this type's static
            // ALL_SP.
            return (ICollection<DrivingLicenseAppnProcessingAction>)DTO.DrivingLicenseAppnProcessingAction_X(DrivingLicenseAppnProcessingAction.ALL_SP + " @MasterEntityFK=" + EntryID + ", @MasterEntity='DrivingLicenseAppnProcessingAction'" + (!String.IsNullOrWhiteSpace(sqlFilter) ? ", @filter='" + sqlFilter.Replace("'", "''") + "'" : "")) ?? new HashSet<DrivingLicenseAppnProcessingAction>();
        }


 //Parent Objects
        [ForeignKey("ProcessingActionFK")]
        [InverseProperty("DrivingLicenseAppnProcessingActionProcessingActionFKs")]    
        public virtual ProcessingAction ProcessingActionProcessingActionFK {
            // A key below 1 returns null without a query. A found row is cached, so later changes
            // to ProcessingActionFK keep returning the first object. When no row matches, the
            // cache stays null and the next read queries again.
            get { return ProcessingActionFK < 1 ? null : _ProcessingActionFK ?? (_ProcessingActionFK = DTO.ProcessingAction_X("SELECT * FROM tbProcessingAction WHERE entryid =" + ProcessingActionFK).FirstOrDefault()); }
        }
        private ProcessingAction _ProcessingActionFK;
        [ForeignKey("ParentFK")]
        [InverseProperty("DrivingLicenseAppnProcessingActionParentFKs")]    
        public virtual DrivingLicenseAppnProcessingAction DrivingLicenseAppnProcessingActionParentFK {
            // Same lazy cache, but a null ParentFK is the no-parent case, and the column is
            // table-qualified.
            get { return ParentFK == null ? null : _ParentFK ?? (_ParentFK = DTO.DrivingLicenseAppnProcessingAction_X("SELECT * FROM tbDrivingLicenseAppnProcessingAction WHERE tbDrivingLicenseAppnProcessingAction.entryid =" + ParentFK).FirstOrDefault()); }
        }
        private DrivingLicenseAppnProcessingAction _ParentFK;
        [ForeignKey("ActionBy")]
        [InverseProperty("DrivingLicenseAppnProcessingActionActionBys")]    
        public virtual Department DepartmentActionBy {
            // ActionBy resolves against tbDepartment under the same below-1 rule and caching.
            get { return ActionBy < 1 ? null : _ActionBy ?? (_ActionBy = DTO.Department_X("SELECT * FROM tbDepartment WHERE entryid =" + ActionBy).FirstOrDefault()); }
        }
        private Department _ActionBy;
        [ForeignKey("DurationUnit")]
        [InverseProperty("DrivingLicenseAppnProcessingActionDurationUnits")]    
        public virtual Frequency FrequencyDurationUnit {
            // DurationUnit resolves against tbFrequency under the same below-1 rule and caching.
            get { return DurationUnit < 1 ? null : _DurationUnit ?? (_DurationUnit = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE entryid =" + DurationUnit).FirstOrDefault()); }
        }
        private Frequency _DurationUnit;

    }//class
}//ns
