/*
 * Gives a processing action record navigation to related rows by building SQL text from its own
 * key columns and running it through DTO. The list methods query again on every call and can be
 * narrowed by a checked filter. The parent properties load one row on first read and keep it in a
 * backing field for later reads.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CacRegistrationAppnProcessingAction
    {
        #region ToStrings

        #endregion

        #region Lists
      #region CacRegistrationAppnProcessingActionProcessingActionFK

        /// <summary>
        /// Returns the processing rows whose CacRegistrationAppnProcessingActionFK equals this
        /// record's EntryID. For EntryID 7 and filter "X=1", the query ends in "WHERE
        /// CacRegistrationAppnProcessingActionFK=7 And X=1".
        /// </summary>
        public virtual async Task<ICollection<CacRegistrationAppnProcessing>> CacRegistrationAppnProcessingCacRegistrationAppnProcessingActionFKs(string sqlFilter = "")
        {
            // A filter that CRUD.IsFilterCondition rejects stops the call with an exception before
            // any query is built.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // An empty filter adds no clause, so the default call returns every linked row.
            return (await DTO.CacRegistrationAppnProcessing("SELECT * FROM tbCacRegistrationAppnProcessing WHERE CacRegistrationAppnProcessingActionFK=" + EntryID + (sqlFilter == "" ? "" : " And " + sqlFilter) ));
        }

        #endregion
        #region CacRegistrationAppnProcessingActionParentFK

        /// <summary>
        /// Returns the actions whose ParentFK is this record's EntryID, which are its direct
        /// children, under the same filter rules as the list above.
        /// </summary>
        public virtual async Task<ICollection<CacRegistrationAppnProcessingAction>> CacRegistrationAppnProcessingActionParentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return (await DTO.CacRegistrationAppnProcessingAction("SELECT * FROM tbCacRegistrationAppnProcessingAction WHERE ParentFK=" + EntryID + (sqlFilter == "" ? "" : " And " + sqlFilter) ));
        }

        #endregion
        #endregion

        #region Parents
        /// <summary>
        /// ProcessingAction Entity that is referenced by the ProcessingActionFK column.
        /// </summary>

        [ForeignKey("ProcessingActionFK")]
        [InverseProperty("CacRegistrationAppnProcessingActionProcessingActionFKs")]
        public virtual ProcessingAction ProcessingActionProcessingActionFK
        {
            get
            {
                // A key below 1 means there is no link, so the getter gives null without a query.
                // Otherwise it returns the stored entity, or loads the first matching row and
                // stores it. If no row is found, the field stays null and the next read queries
                // again.
                return ProcessingActionFK < 1 ? null : _ProcessingActionProcessingActionFK ?? (_ProcessingActionProcessingActionFK = DTO.ProcessingAction_X("SELECT * FROM tbProcessingAction WHERE EntryID=" + ProcessingActionFK).FirstOrDefault());
            }
        }
        /// <summary>
        /// CacRegistrationAppnProcessingAction Entity that is referenced by the ParentFK column.
        /// </summary>

        [ForeignKey("ParentFK")]
        [InverseProperty("CacRegistrationAppnProcessingActionParentFKs")]
        public virtual CacRegistrationAppnProcessingAction CacRegistrationAppnProcessingActionParentFK
        {
            get
            {
                // ParentFK is nullable, so only a missing value skips the lookup, and a value of
                // zero still runs the query.
                return !ParentFK.HasValue ? null : _CacRegistrationAppnProcessingActionParentFK ?? (_CacRegistrationAppnProcessingActionParentFK = DTO.CacRegistrationAppnProcessingAction_X("SELECT * FROM tbCacRegistrationAppnProcessingAction WHERE EntryId=" + ParentFK).FirstOrDefault());
            }
        }
        /// <summary>
        /// Department Entity that is referenced by the ActionBy column.
        /// </summary>

        [ForeignKey("ActionBy")]
        [InverseProperty("CacRegistrationAppnProcessingActionActionBys")]
        public virtual Department DepartmentActionBy
        {
            get
            {
                return ActionBy < 1 ? null : _DepartmentActionBy ?? (_DepartmentActionBy = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryId=" + ActionBy).FirstOrDefault());
            }
        }
        /// <summary>
        /// Frequency Entity that is referenced by the DurationUnit column.
        /// </summary>

        [ForeignKey("DurationUnit")]
        [InverseProperty("CacRegistrationAppnProcessingActionDurationUnits")]
        public virtual Frequency FrequencyDurationUnit
        {
            get
            {
                // Follows the same rule as the other parents: a unit below 1 gives null, and a
                // loaded row is kept for later reads.
                return DurationUnit < 1 ? null : _FrequencyDurationUnit ?? (_FrequencyDurationUnit = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryId=" + DurationUnit).FirstOrDefault());
            }
        }

      
      #endregion

   }
}
