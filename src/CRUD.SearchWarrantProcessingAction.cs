/*
 * Loads the stored copy of a processing action by EntryID and applies the gates that Edit and
 * Delete rely on. The lookup must return exactly one row, and its row version must equal the
 * caller's. When someone other than the creator is updating, a chain of lookups decides whether to
 * reject the change. The stored copy is returned for field-by-field comparison.
 */
using A;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        private static async Task<SearchWarrantProcessingAction> SearchWarrantProcessingActionCheck(SearchWarrantProcessingAction searchWarrantProcessingAction)
        {
            List<SearchWarrantProcessingAction> searchWarrantProcessingActions = await SearchWarrantProcessingAction(searchWarrantProcessingAction.EntryID);
            // Zero rows means the entry is gone and more than one is ambiguous, so both throw, as
            // does a null list.
            if (searchWarrantProcessingActions == null || searchWarrantProcessingActions.Count != 1)
            {
                throw new Exception(OTWB.B(1492669));
            }

            SearchWarrantProcessingAction Original_searchWarrantProcessingAction = searchWarrantProcessingActions[0];
            // This is an optimistic concurrency guard. A different SysRowVersion means the row
            // changed after the caller loaded it.
            if (!(Original_searchWarrantProcessingAction.SysRowVersion == searchWarrantProcessingAction.SysRowVersion))
            {
                throw new Exception(OTWB.B(1492740));
            }

            // The extra checks run only when UpdatedBy and CreatedBy both have values and differ.
            // The same user, or either value missing, skips straight to the return.
            if (searchWarrantProcessingAction.UpdatedBy.HasValue && Original_searchWarrantProcessingAction.CreatedBy.HasValue && Original_searchWarrantProcessingAction.CreatedBy.Value != searchWarrantProcessingAction.UpdatedBy.Value)
            {
                List<Config> Config2 = await DTO.Config(OTWB.B(14533) + searchWarrantProcessingAction.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // Any configuration row found for the updating user ends the checks without
                // throwing. Only an empty or null result continues to the creator lookup.
                if (Config2 == null || Config2.Count == 0)
                {
                    List<UserData> userData2 = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + Original_searchWarrantProcessingAction.CreatedBy.Value + OTWB.B(16452) + 1 + OTWB.B(16477) + 1);
                    // The dependency query runs only when the creator is found, active and not
                    // deleted. Otherwise the record is returned unchallenged.
                    if (userData2 != null && userData2.Count > 0 && userData2[0].IsActive && !userData2[0].IsDeleted)
                    {
                        DataTable dataTable = await Utils.GetDTAsync(OTWB.B(1492892) + searchWarrantProcessingAction.UpdatedBy.Value.ToString() + OTWB.B(2226) + Original_searchWarrantProcessingAction.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                        // A null or empty table, or a first cell equal to the fixed token, is
                        // treated as a blocking reference and throws.
                        if (dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == OTWB.B(1534))
                        {
                            throw new Exception(OTWB.B(1492988));
                        }
                    }
                }
            }

            return Original_searchWarrantProcessingAction;
        }
    }
}
