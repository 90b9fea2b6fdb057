/*
 * Deletes one search-warrant processing action. It first validates the object and runs
 * SearchWarrantProcessingActionCheck, which throws if the row is missing, stale or blocked. It
 * then builds a key condition from EntryID and passes it with the table name to Utils.M, returning
 * that call's integer result.
 */
using A;
using System;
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
        public static async Task<int> Delete(SearchWarrantProcessingAction searchWarrantProcessingAction)
        {
            await BusinessLogic.ValidateBeforePost(searchWarrantProcessingAction, Utils.CrudAction.Delete);
            string fieldChanges = "";
            string fieldOlds = "";
            // The call matters for the exceptions it can raise. A missing row, a row-version
            // mismatch or a failed creator/updater check stops the delete before Utils.M runs.
            SearchWarrantProcessingAction Original_searchWarrantProcessingAction = await SearchWarrantProcessingActionCheck(searchWarrantProcessingAction);
            fieldOlds = searchWarrantProcessingAction.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(fieldOlds))
            {
                fieldOlds = OTWB.B(1525);
            }

            fieldChanges += OTWB.B(1492638) + fieldOlds;
            // Substring(5) drops the first five characters of the condition, which are the leading
            // part of the prefix appended just above. The Replace swaps one marker for another
            // before the condition reaches Utils.M.
            int result = await Utils.M(OTWB.B(1762495), fieldChanges.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return result;
        }
    }
}
