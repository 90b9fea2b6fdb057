/*
 * Updates a search-warrant processing action by sending only the fields that changed. After
 * validation, SearchWarrantProcessingActionCheck loads the stored row and enforces row-version and
 * creator/updater rules. That stored row is then the baseline: each field of the incoming object
 * is formatted the same way on both sides, and a field is appended to the change string only when
 * the two strings differ. EntryID alone builds the key condition. The change string and the key go
 * to Utils.K, and the returned reader is mapped through DTO. If nothing differs, no database write
 * happens and null is returned.
 */
using A;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<SearchWarrantProcessingAction>> Edit(SearchWarrantProcessingAction searchWarrantProcessingAction)
        {
            await BusinessLogic.ValidateBeforePost(searchWarrantProcessingAction, Utils.CrudAction.Edit);
            string fieldChanges = "";
            string fieldOlds = "";
            string includeFieldsNew = "";
            string includeFieldsOld = "";
            // Every comparison below reads from this stored copy. The check throws before any
            // comparison if the row version sent by the caller no longer matches the database.
            SearchWarrantProcessingAction Original_searchWarrantProcessingAction = await SearchWarrantProcessingActionCheck(searchWarrantProcessingAction);
            // EntryID is never compared. It only feeds fieldOlds, the key condition that picks
            // which row Utils.K updates.
            includeFieldsNew = Utils.valNull(searchWarrantProcessingAction.EntryID.ToString(CultureInfo.InvariantCulture), true);
            fieldOlds = fieldOlds + OTWB.B(1492638) + includeFieldsNew;
            // Each block formats the new and old value identically, with invariant culture and the
            // two-argument valNull, so equal values give equal strings. Example: stored
            // ProcessingActionFK 7 and incoming 9 give "9" versus "7", so the prefix plus "9" is
            // appended; with 7 on both sides nothing is added.
            includeFieldsNew = Utils.valNull(searchWarrantProcessingAction.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            includeFieldsOld = Utils.valNull(Original_searchWarrantProcessingAction.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            if (includeFieldsNew != includeFieldsOld)
            {
                fieldChanges = fieldChanges + OTWB.B(1589264) + includeFieldsNew;
            }

            // ParentFK is formatted with plain ToString(). On a nullable value without a value
            // that yields an empty string, which valNull then receives like any other value.
            includeFieldsNew = Utils.valNull(searchWarrantProcessingAction.ParentFK.ToString(), true);
            includeFieldsOld = Utils.valNull(Original_searchWarrantProcessingAction.ParentFK.ToString(), true);
            if (includeFieldsNew != includeFieldsOld)
            {
                fieldChanges = fieldChanges + OTWB.B(1515456) + includeFieldsNew;
            }

            includeFieldsNew = Utils.valNull(searchWarrantProcessingAction.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            includeFieldsOld = Utils.valNull(Original_searchWarrantProcessingAction.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            if (includeFieldsNew != includeFieldsOld)
            {
                fieldChanges = fieldChanges + OTWB.B(1529930) + includeFieldsNew;
            }

            // ActionRequired is passed to the one-argument valNull form, unlike the numeric fields
            // above that use the formatted two-argument call.
            includeFieldsNew = Utils.valNull(searchWarrantProcessingAction.ActionRequired);
            includeFieldsOld = Utils.valNull(Original_searchWarrantProcessingAction.ActionRequired);
            if (includeFieldsNew != includeFieldsOld)
            {
                fieldChanges = fieldChanges + OTWB.B(1589344) + includeFieldsNew;
            }

            includeFieldsNew = Utils.valNull(searchWarrantProcessingAction.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
            includeFieldsOld = Utils.valNull(Original_searchWarrantProcessingAction.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
            if (includeFieldsNew != includeFieldsOld)
            {
                fieldChanges = fieldChanges + OTWB.B(1589420) + includeFieldsNew;
            }

            includeFieldsNew = Utils.valNull(searchWarrantProcessingAction.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
            includeFieldsOld = Utils.valNull(Original_searchWarrantProcessingAction.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
            if (includeFieldsNew != includeFieldsOld)
            {
                fieldChanges = fieldChanges + OTWB.B(1589492) + includeFieldsNew;
            }

            includeFieldsNew = Utils.valNull(searchWarrantProcessingAction.SortOrder);
            includeFieldsOld = Utils.valNull(Original_searchWarrantProcessingAction.SortOrder);
            if (includeFieldsNew != includeFieldsOld)
            {
                fieldChanges = fieldChanges + OTWB.B(1589550) + includeFieldsNew;
            }

            includeFieldsNew = Utils.valNull(searchWarrantProcessingAction.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            includeFieldsOld = Utils.valNull(Original_searchWarrantProcessingAction.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (includeFieldsNew != includeFieldsOld)
            {
                fieldChanges = fieldChanges + OTWB.B(1511143) + includeFieldsNew;
            }

            includeFieldsNew = Utils.valNull(searchWarrantProcessingAction.UpdatedBy.ToString(), true);
            includeFieldsOld = Utils.valNull(Original_searchWarrantProcessingAction.UpdatedBy.ToString(), true);
            if (includeFieldsNew != includeFieldsOld)
            {
                fieldChanges = fieldChanges + OTWB.B(1492412) + includeFieldsNew;
            }

            // Both dates go through Utils.ToDateString first, so the comparison is between the
            // formatted date strings rather than the raw values.
            includeFieldsNew = Utils.valNull(Utils.ToDateString(searchWarrantProcessingAction.UpdatedOn));
            includeFieldsOld = Utils.valNull(Utils.ToDateString(Original_searchWarrantProcessingAction.UpdatedOn));
            if (includeFieldsNew != includeFieldsOld)
            {
                fieldChanges = fieldChanges + OTWB.B(1492464) + includeFieldsNew;
            }

            includeFieldsNew = Utils.valNull(searchWarrantProcessingAction.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            includeFieldsOld = Utils.valNull(Original_searchWarrantProcessingAction.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (includeFieldsNew != includeFieldsOld)
            {
                fieldChanges = fieldChanges + OTWB.B(1492516) + includeFieldsNew;
            }

            List<SearchWarrantProcessingAction> result;
            // An empty change string means every compared field matched. Returning null instead of
            // a list tells the caller that no update was issued.
            if (!(fieldChanges == ""))
            {
                // Substring(2) strips the first two characters, which come from the first changed
                // field's prefix. Substring(5) on the key condition strips its leading prefix
                // characters before the marker Replace.
                SqlDataReader sqlDataReader = await Utils.K(OTWB.B(1762495), fieldChanges.Substring(2), fieldOlds.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
                result = DTO.SearchWarrantProcessingAction(sqlDataReader);
            }
            else
            {
                result = null;
            }

            return result;
        }
    }
}
