/*
 * Edits and deletes EmployeeKpiActual records and reads them back, building every statement as SQL
 * text. Edit and Delete both await BusinessLogic.ValidateBeforePost and then GetDetail, which
 * reloads the record, checks SysRowVersion and decides whether a different user may change it.
 * Only after both pass is the write passed to K or M with "data". Reads either query
 * A_EmployeeKpiActual directly, leaving out rows flagged IsDeleted, or extend the model's ALL
 * query with a checked column or filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Update an existing instance of an Entry
        /// </summary>
        /// <returns>the updated Entry, or null when nothing changed</returns>
        public static async Task<List<EmployeeKpiActual>> Edit(EmployeeKpiActual x)
        {
            // Validation comes first, then GetDetail; either one can throw and stop the edit
            // before anything is written.
            await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Edit);

            string cols;
            string whereBy;

            cols = "";
            string o_entryIDValue = "";
            // o is the stored record and the baseline: each field is rendered the same way for x
            // and o, and only fields whose strings differ are added to cols.
            EmployeeKpiActual o = await CRUD.GetDetail(x);

            // whereBy is reused to hold each new value; the key text starts as " AND EntryID "
            // plus the value and is reshaped before sending.
            whereBy = Utils.valNull(x.EntryID.ToString(CultureInfo.InvariantCulture), true); o_entryIDValue = o_entryIDValue + " AND EntryID " + whereBy;

            whereBy = Utils.valNull(x.EmployeeKpiFK.ToString(CultureInfo.InvariantCulture), true);
            string o_EmployeeKpiFK = Utils.valNull(o.EmployeeKpiFK.ToString(CultureInfo.InvariantCulture), true);
            if (whereBy != o_EmployeeKpiFK) cols = cols + ", EmployeeKpiFK=" + whereBy;

            whereBy = Utils.valNull(x.ActualQuantity.ToString(), true);
            string o_ActualQuantity = Utils.valNull(o.ActualQuantity.ToString(), true);
            if (whereBy != o_ActualQuantity) cols = cols + ", ActualQuantity=" + whereBy;

            whereBy = Utils.valNull(Utils.ToDateString(x.ActualDate));
            string o_ActualDate = Utils.valNull(Utils.ToDateString(o.ActualDate));
            if (whereBy != o_ActualDate) cols = cols + ", ActualDate=" + whereBy;

            whereBy = Utils.valNull(x.Notes);
            string o_Notes = Utils.valNull(o.Notes);
            if (whereBy != o_Notes) cols = cols + ", Notes=" + whereBy;

            whereBy = Utils.valNull(x.UpdatedBy.ToString(), true);
            string o_UpdatedBy = Utils.valNull(o.UpdatedBy.ToString(), true);
            if (whereBy != o_UpdatedBy) cols = cols + ", UpdatedBy=" + whereBy;

            whereBy = Utils.valNull(Utils.ToDateString(x.UpdatedOn));
            string o_UpdatedOn = Utils.valNull(Utils.ToDateString(o.UpdatedOn));
            if (whereBy != o_UpdatedOn) cols = cols + ", UpdatedOn=" + whereBy;

            whereBy = Utils.valNull(x.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            string o_IsDeleted = Utils.valNull(o.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (whereBy != o_IsDeleted) cols = cols + ", IsDeleted=" + whereBy;

            // When no field changed, null is returned and nothing is written.
            if (cols == "") return null;

            // Substring(5) strips " AND " and Replace turns "EntryID " into "EntryID=". Example: a
            // key rendered as 42 is sent as "EntryID=42", and cols loses its leading ", ".
            return DTO.EmployeeKpiActual(await Utils.K("data", cols.Substring(2), o_entryIDValue.Substring(5).Replace("EntryID ", "EntryID=")));
        }

        /// <summary>
        /// Delete Entry
        /// </summary>
        public static async Task<int> Delete(EmployeeKpiActual x)
        {
            await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Delete);

            string whereBy;
            string entryIDValue;

            whereBy = "";
            entryIDValue = "";
            // The result is not kept, but GetDetail throws on a missing record, a SysRowVersion
            // mismatch or a refused permission check, so each of those cases stops the delete.
            await CRUD.GetDetail(x);
            // Builds the same " AND EntryID value" form as Edit, with "null" in place of an empty
            // string; the next step reshapes it to "EntryID=value".
            entryIDValue = x.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(entryIDValue)) entryIDValue = "null"; whereBy = whereBy + " AND EntryID " + entryIDValue;

            return await Utils.M("data", whereBy.Substring(5).Replace("EntryID ", "EntryID="));
        }

        /// <summary>
        /// Loads the stored instance of an Entry and checks that it may still be changed
        /// </summary>
        public static async Task<EmployeeKpiActual> GetDetail(EmployeeKpiActual x)
        {
            List<EmployeeKpiActual> found = await CRUD.EmployeeKpiActual(x.EntryID);
            // The lookup leaves out soft-deleted rows, so an unknown or deleted EntryID, or more
            // than one match, raises the tampering error.
            if (found == null || found.Count != 1) throw new Exception("Record tampering error: Cannot find instance of EmployeeKpiActual");

            EmployeeKpiActual o = found[0];
            // Concurrency guard: a SysRowVersion that differs from the stored one means the record
            // was saved after the caller read it.
            if (o.SysRowVersion != x.SysRowVersion) throw new Exception("Record was modified after you opened it. Close the item, reopen it, and re-apply changes.");

            // The permission branch applies only when both user IDs are present and differ.
            if (x.UpdatedBy.HasValue && o.CreatedBy.HasValue && o.CreatedBy.Value != x.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("select * from A_Config where coalesce(IsDeleted, 0)=0 and ConfigName='AdminUser' and ConfigValue='" + x.UpdatedBy.Value.ToString() + "'");
                // A non-deleted A_Config AdminUser row whose ConfigValue is the editor's ID
                // returns the record at once and skips the relationship check.
                if (config != null && config.Count > 0) return o;

                // Looks up the creator, not the session user, with page 1 and page size 1; the
                // check below runs only when that user exists, is active and is not deleted,
                // otherwise the record is returned without it.
                List<UserData> users = await DTO.UserData("exec dbo.GetUserData @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', @EntryID=" + o.CreatedBy.Value.ToString() + ", @Page=" + 1.ToString() + ", @PageSize=" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable allowed = await Utils.GetDTAsync("select dbo.CanEditRecordOf(" + x.UpdatedBy.Value.ToString() + ", " + o.CreatedBy.Value.ToString() + ")", false, "", "");
                    // CanEditRecordOf must return a first value other than "0"; a null table or an
                    // empty table also refuses the change.
                    if (allowed == null || allowed.Rows.Count == 0 || allowed.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to modify a record created by another user.");
                }
            }

            return o;
        }

        /// <summary>
        /// EmployeeKpiActuals returned using raw ADO.
        /// </summary>
        public static async Task<List<EmployeeKpiActual>> EmployeeKpiActual()
        {
            return DTO.EmployeeKpiActual(await Utils.V(ErpWeb.Services.Models.EmployeeKpiActual.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// EmployeeKpiActuals returned using raw ADO.
        /// </summary>
        public static async Task<List<EmployeeKpiActual>> EmployeeKpiActual(int Value)
        {
            // Reads the table directly instead of ALL, so no paging or sorting applies; coalesce
            // counts a null IsDeleted as not deleted.
            return DTO.EmployeeKpiActual(await Utils.V("select * from A_EmployeeKpiActual where coalesce(IsDeleted, 0)=0 and EntryID = " + Value.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// EmployeeKpiActuals returned using raw ADO.
        /// </summary>
        public static async Task<List<EmployeeKpiActual>> ByEmployeeKpiFKActualDate(string EmployeeKpiFK, string ActualDate)
        {
            //validate parameters data types
            if (EmployeeKpiFK.ToLower() != "null" && !int.TryParse(EmployeeKpiFK, out int ResultINT)) throw new Exception("invalid parameter data in request @EmployeeKpiFK");
            // "null" in any case skips parsing and becomes IS NULL. EmployeeKpiFK must parse as an
            // int because it goes in unquoted, and ActualDate must parse with DateTime.TryParse
            // under the current culture, after which the original text, not the parsed date, is
            // sent in quotes.
            if (ActualDate.ToLower() != "null" && !DateTime.TryParse(ActualDate, out DateTime ResultDT)) throw new Exception("invalid parameter data in request @ActualDate");

            // Example: ("5", "null") produces "EmployeeKpiFK = 5 and ActualDate IS NULL".
            return DTO.EmployeeKpiActual(await Utils.V("select * from A_EmployeeKpiActual where coalesce(IsDeleted, 0)=0 and EmployeeKpiFK" + (EmployeeKpiFK.ToLower() == "null" ? " IS NULL" : " = " + EmployeeKpiFK) + " and ActualDate" + (ActualDate.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(ActualDate))));
        }

        /// <summary>
        /// EmployeeKpiActuals returned using raw ADO.
        /// </summary>
        public static async Task<List<EmployeeKpiActual>> EmployeeKpiActual(string Where, int Page, int PageSize)
        {
            return DTO.EmployeeKpiActual(await Utils.V(ErpWeb.Services.Models.EmployeeKpiActual.ALL(Where, Page, PageSize)));
        }

        /// <summary>
        /// EmployeeKpiActuals returned using raw ADO.
        /// </summary>
        public static async Task<List<EmployeeKpiActual>> EmployeeKpiActual(string Where, string ColumnName, int ColumnValue, int Page, int PageSize)
        {
            // ColumnName is spliced in unquoted after " AND ", so it must pass IsColumnName;
            // ColumnValue is an int written in invariant form.
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            return DTO.EmployeeKpiActual(await Utils.V(ErpWeb.Services.Models.EmployeeKpiActual.ALL(Where, Page, PageSize) + " AND " + ColumnName + " = " + ColumnValue.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// EmployeeKpiActuals returned using raw ADO.
        /// </summary>
        public static async Task<List<EmployeeKpiActual>> EmployeeKpiActual(string Where, int Page, int PageSize, string Append)
        {
            // Append follows the ALL text directly with no " AND " added, so it must pass
            // IsFilterCondition and carry its own connecting keyword.
            if (!IsFilterCondition(Append)) throw new Exception("Invalid filter");
            return DTO.EmployeeKpiActual(await Utils.V(ErpWeb.Services.Models.EmployeeKpiActual.ALL(Where, Page, PageSize) + Append));
        }
    }
}
