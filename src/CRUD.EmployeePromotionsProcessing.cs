/*
 * Reads, updates and deletes EmployeePromotionsProcessing rows. Reads build SQL text from the
 * model's ALL or a direct SELECT, pass it to Utils.V and map the reader with
 * DTO.EmployeePromotionsProcessing; the single-row read by EntryID sends the id as a SqlParameter.
 * Update and delete first validate with ValidateBeforePost, then call
 * GetEmployeePromotionsProcessingForEdit. That method reloads the row, rejects a stale
 * SysRowVersion and applies the cross-user edit rules. The update sends only changed columns to
 * Utils.K and returns null when there are none; the delete sends the EntryID condition to Utils.M.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Passes an empty search and the Utils default page number and page size to ALL.
        /// </summary>
        public async static Task<List<EmployeePromotionsProcessing>> GetEmployeePromotionsProcessingList()
        {
            var returnValue = DTO.EmployeePromotionsProcessing(await Utils.V(ErpWeb.Services.Models.EmployeePromotionsProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

            return returnValue;
        }

        public async static Task<List<EmployeePromotionsProcessing>> GetEmployeePromotionsProcessingByPromotion(int EmployeePromotionsFK)
        {
            // The foreign key is formatted with the invariant culture, so the SQL gets plain
            // digits.
            var returnValue = DTO.EmployeePromotionsProcessing(await Utils.V("SELECT * FROM dbo.EmployeePromotionsProcessing WHERE EmployeePromotionsFK=" + EmployeePromotionsFK.ToString(CultureInfo.InvariantCulture)));

            return returnValue;
        }

        /// <summary>
        /// searchText, pageNumber and rowCount go to ALL unchanged, with nothing appended.
        /// </summary>
        public async static Task<List<EmployeePromotionsProcessing>> SearchEmployeePromotionsProcessing(string searchText, int pageNumber, int rowCount)
        {
            var returnValue = DTO.EmployeePromotionsProcessing(await Utils.V(ErpWeb.Services.Models.EmployeePromotionsProcessing.ALL(searchText, pageNumber, rowCount)));

            return returnValue;
        }

        /// <summary>
        /// Each argument must be the text 0 or parse: the first three as Int32 and dateStarted as a
        /// DateTime. The message names the failing argument. The raw strings, not the parsed
        /// values, are then joined into the WHERE clause as equality tests.
        /// </summary>
        public async static Task<List<EmployeePromotionsProcessing>> GetEmployeePromotionsProcessingFiltered(string employeePromotionsFK, string employeePromotionsProcessingActionFK, string actionBy, string dateStarted)
        {
            Int32 nk;
            DateTime kk;

            if (employeePromotionsFK.ToLower() != "0" && !Int32.TryParse(employeePromotionsFK, out nk))
            {
                throw new Exception("Expecting int/string Property with the name employeePromotionsFK");
            }
            if (employeePromotionsProcessingActionFK.ToLower() != "0" && !Int32.TryParse(employeePromotionsProcessingActionFK, out nk))
            {
                throw new Exception("Expecting int/string Property with the name employeePromotionsProcessingActionFK");
            }
            if (actionBy.ToLower() != "0" && !Int32.TryParse(actionBy, out nk))
            {
                throw new Exception("Expecting int/string Property with the name actionBy");
            }
            // DateTime.TryParse uses the current culture, so which day and month order passes this
            // check depends on the thread culture.
            if (dateStarted.ToLower() != "0" && !DateTime.TryParse(dateStarted, out kk))
            {
                throw new Exception("Expecting DateTime/string Property with the name dateStarted");
            }

            var returnValue = DTO.EmployeePromotionsProcessing(await Utils.V("SELECT * FROM dbo.EmployeePromotionsProcessing WHERE EmployeePromotionsFK=" + employeePromotionsFK + " AND EmployeePromotionsProcessingActionFK=" + employeePromotionsProcessingActionFK + " AND ActionBy=" + actionBy + " AND DateStarted=" + dateStarted));

            return returnValue;
        }

        public async static Task<List<EmployeePromotionsProcessing>> SearchEmployeePromotionsProcessingBy(string searchText, string fieldName, int fieldValue, int pageNumber, int rowCount)
        {
            // fieldName keeps only letters, digits and underscores, and null becomes empty. For
            // example, Emp Id; becomes EmpId. The result is then joined after the ALL text as AND
            // name = value.
            string safeFieldName = new string((fieldName ?? "").Where(ch => char.IsLetterOrDigit(ch) || ch == '_').ToArray());

            var returnValue = DTO.EmployeePromotionsProcessing(await Utils.V(ErpWeb.Services.Models.EmployeePromotionsProcessing.ALL(searchText, pageNumber, rowCount) + " AND " + safeFieldName + "=" + fieldValue.ToString(CultureInfo.InvariantCulture)));

            return returnValue;
        }

        /// <summary>
        /// Returns the stored row for an edit or delete of item. It throws when EntryID does not
        /// match exactly one row or SysRowVersion differs. Cross-user rules run only when UpdatedBy
        /// and CreatedBy are both set and differ.
        /// </summary>
        public async static Task<EmployeePromotionsProcessing> GetEmployeePromotionsProcessingForEdit(EmployeePromotionsProcessing item)
        {
            var items = await EmployeePromotionsProcessing(item.EntryID);
            if (items == null || items.Count != 1) throw new Exception("The record could not be found.");

            var oldItem = items[0];
            if (oldItem.SysRowVersion != item.SysRowVersion) throw new Exception("The record was changed by another user.");

            if (item.UpdatedBy.HasValue && oldItem.CreatedBy.HasValue && oldItem.CreatedBy.Value != item.UpdatedBy.Value)
            {
                var config = await DTO.Config("WHERE UserFK=" + item.UpdatedBy.Value.ToString() + " AND IsActive=1");
                // A matching active config row for the editor allows the edit without further
                // checks.
                if (config != null && config.Count > 0) return oldItem;

                // Missing session values become 0. The creator id is passed as @EntryID with page
                // 1 and row count 1, so only a single creator row is requested.
                var userData = await DTO.UserData("EXEC UserData @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @EntryID=" + oldItem.CreatedBy.Value.ToString() + ", @PageNumber=" + 1.ToString() + ", @RowCount=" + 1.ToString());
                // If the creator is not found, or is inactive or deleted, dbo.CanEditFor is not
                // called and the stored row is returned.
                if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                {
                    var table = await Utils.GetDTAsync("SELECT dbo.CanEditFor(" + item.UpdatedBy.Value.ToString() + ", " + oldItem.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null table, no rows, or a first cell whose text is False counts as a
                    // refusal here.
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == "False")
                    {
                        throw new Exception("You are not allowed to change a record created by another user.");
                    }
                }
            }

            return oldItem;
        }

        public async static Task<List<EmployeePromotionsProcessing>> UpdateEmployeePromotionsProcessing(EmployeePromotionsProcessing item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            string setSQLField = "";
            string setSQLValue = "";
            string newValue = "";
            string oldValue = "";
            // Loaded before the diff, so every oldValue below comes from the row whose version
            // matched item.
            EmployeePromotionsProcessing oldItem = await GetEmployeePromotionsProcessingForEdit(item);
            newValue = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID goes only into the condition, with a leading AND that Substring(5) removes
            // later.
            setSQLValue += " AND EntryID=" + newValue;
            // Each field formats the new and stored values the same way, and only a differing one
            // adds a Column=value pair. If only Notes changed, setSQLField holds just the Notes
            // pair.
            newValue = Utils.valNull(item.EmployeePromotionsFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldItem.EmployeePromotionsFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setSQLField += ", EmployeePromotionsFK=" + newValue;
            newValue = Utils.valNull(item.EmployeePromotionsProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldItem.EmployeePromotionsProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setSQLField += ", EmployeePromotionsProcessingActionFK=" + newValue;
            newValue = Utils.valNull(item.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldItem.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setSQLField += ", ActionBy=" + newValue;
            newValue = Utils.valNull(Utils.ToDateString(item.DateStarted));
            oldValue = Utils.valNull(Utils.ToDateString(oldItem.DateStarted));
            if (newValue != oldValue) setSQLField += ", DateStarted=" + newValue;
            newValue = Utils.valNull(Utils.ToDateString(item.DateCompleted));
            oldValue = Utils.valNull(Utils.ToDateString(oldItem.DateCompleted));
            if (newValue != oldValue) setSQLField += ", DateCompleted=" + newValue;
            newValue = Utils.valNull(item.Notes);
            oldValue = Utils.valNull(oldItem.Notes);
            if (newValue != oldValue) setSQLField += ", Notes=" + newValue;
            newValue = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(oldItem.UpdatedBy.ToString(), true);
            if (newValue != oldValue) setSQLField += ", UpdatedBy=" + newValue;
            newValue = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(oldItem.UpdatedOn));
            if (newValue != oldValue) setSQLField += ", UpdatedOn=" + newValue;
            newValue = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setSQLField += ", IsDeleted=" + newValue;

            List<EmployeePromotionsProcessing> returnValue = null;

            // With no changed column, no call is made and the null initial value is returned.
            if (setSQLField != "")
            {
                // Substring(2) drops the leading comma and space of the first pair.
                returnValue = DTO.EmployeePromotionsProcessing(await Utils.K("OTWB_EmployeePromotionsProcessing",
                    setSQLField.Substring(2),
                    setSQLValue.Substring(5).Replace("setSQLField='Add'", "setSQLField=NULL")
                    ));

            }
            return returnValue;
        }

        public async static Task<int> DeleteEmployeePromotionsProcessing(EmployeePromotionsProcessing item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            string setSQLValue = "";
            // Awaited for its checks. A missing row, a stale version or a refused cross-user
            // change throws before the delete is sent.
            EmployeePromotionsProcessing oldItem = await GetEmployeePromotionsProcessingForEdit(item);
            string newValue = item.EntryID.ToString(CultureInfo.InvariantCulture);
            setSQLValue += " AND EntryID=" + newValue;

            var returnValue = await Utils.M("OTWB_EmployeePromotionsProcessing",
                    setSQLValue.Substring(5).Replace("setSQLField='Add'", "setSQLField=NULL")
                    );

            return returnValue;
        }

        public static async Task<List<EmployeePromotionsProcessing>> EmployeePromotionsProcessing(int EntryID)
        {
            return DTO.EmployeePromotionsProcessing(await Utils.V("SELECT * FROM [dbo].[tbEmployeePromotionsProcessing] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
