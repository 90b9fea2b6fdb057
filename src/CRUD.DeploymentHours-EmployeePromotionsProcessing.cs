/*
 * Reads DeploymentHours rows in several paged, filtered or keyed forms, checks a DeploymentHours
 * change for concurrency and ownership, and creates EmployeePromotionsProcessing rows. Queries are
 * built as strings, run through V and mapped by DTO.DeploymentHours or
 * DTO.EmployeePromotionsProcessing. DeploymentHoursCheckForUpdate reloads the row through the
 * parameterised DeploymentHours(int) lookup and compares SysRowVersion. When the editor differs
 * from the creator, it also consults config and user data before allowing the change. Text inputs
 * are checked before concatenation: top, skip and userFK must be ints or null, column must pass
 * IsColumnName and condition must pass IsFilterCondition.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<DeploymentHours> DeploymentHoursCheckForUpdate(DeploymentHours deploymentHours)
        {
            // Reloads by EntryID; no row, or more than one, is reported as already deleted.
            var ret = await DeploymentHours(deploymentHours.EntryID);

            if (ret == null || ret.Count != 1)
                throw new Exception("ALREADY DELETED");

            var item = ret[0];

            // A SysRowVersion mismatch means the row changed since the caller read it.
            if (item.SysRowVersion != deploymentHours.SysRowVersion)
                throw new Exception("ROW MODIFIED BY ANOTHER USER");

            // The remaining checks apply only when the editor id and creator id are both set and
            // differ.
            if (deploymentHours.UpdatedBy.HasValue && item.CreatedBy.HasValue
                && item.CreatedBy.Value != deploymentHours.UpdatedBy.Value)
            {
                var valid = await DTO.Config("select Value from Config where Name='NOT REMOVED VALIDATION' and Value != '" + deploymentHours.UpdatedBy.Value + "' ");

                // Any returned config row allows the change straight away.
                if (valid != null && valid.Count > 0)
                    return item;

                var currentUser = await DTO.UserData("select " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                " as userFK," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) +
                " as sessionFK," + item.CreatedBy.Value + " as CreatedByEmployeePromotionsProcessing," + 1 + " as NotRemoved," + 1);
                // The second lookup runs only for a first user row that is active and not deleted;
                // otherwise the loaded row is returned.
                if (currentUser != null && currentUser.Count > 0 && currentUser[0].IsActive && !currentUser[0].IsDeleted)
                {
                    var users = await ErpWeb.Services.MyCode.Utils.GetDTAsync("select " + deploymentHours.UpdatedBy.Value + ", " + item.CreatedBy.Value + " as CreatedByEmployeePromotionsProcessing", false, "", "");
                    // No rows, or a first cell equal to "0", blocks the change; any other first
                    // value allows it.
                    if (users == null || users.Rows.Count == 0 || users.Rows[0][0].ToString() == "0")
                        throw new Exception("Cannot update other users data");
                }
            }

            return item;
        }

        public static async Task<List<DeploymentHours>> DeploymentHoursDefaultPage()
        {
            // Uses an empty filter with the shared default page settings.
            var reader = await ErpWeb.Services.Models.DeploymentHours.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault).V();
            return DTO.DeploymentHours(reader);
        }

        public static async Task<List<DeploymentHours>> DeploymentHoursTop(int top)
        {
            var reader = await ("Select top " + top.ToString(System.Globalization.CultureInfo.InvariantCulture)).V();
            return DTO.DeploymentHours(reader);
        }

        public static async Task<List<DeploymentHours>> DeploymentHoursList(string top, string skip, string userFK)
        {
            // top is spliced into the SELECT text, so it must parse as an int or be the word null
            // in any case; otherwise the method throws before any query.
            if (top.ToLower() != "null" && !int.TryParse(top, out var _))
                throw new Exception("Invalid Input for TOP");

            if (skip.ToLower() != "null")
                if (!int.TryParse(skip, out var _))
                    throw new Exception("Invalid Input for SKIP");

            if (userFK.ToLower() != "null")
                if (!int.TryParse(userFK, out var _))
                    throw new Exception("Invalid Input for userFK");

            // For skip and userFK, null becomes " IS NULL" and a number becomes "=n"; skip "null"
            // with userFK "5" gives "where skip IS NULL and userFK=5".
            var reader = await ("select " + top + " * from [EmployeePromotionsProcessing] where skip" + (skip.ToLower() == "null" ? " IS NULL" : "=" + skip) + " and userFK" + (userFK.ToLower() == "null" ? " IS NULL" : "=" + userFK)).V();
            return DTO.DeploymentHours(reader);
        }

        public static async Task<List<DeploymentHours>> DeploymentHoursSearch(string search, int page, int dataPerPage)
        {
            var reader = await ErpWeb.Services.Models.DeploymentHours.ALL(search, page, dataPerPage).V();
            return DTO.DeploymentHours(reader);
        }

        public static async Task<List<DeploymentHours>> DeploymentHoursSearchBy(string search, string column, int value, int page, int dataPerPage)
        {
            // column is concatenated as an identifier, so IsColumnName must accept it; value is an
            // int formatted with the invariant culture.
            if (!IsColumnName(column))
                throw new Exception("Invalid Input for column");
            var reader = await (ErpWeb.Services.Models.DeploymentHours.ALL(search, page, dataPerPage) + " where " + column + "=" + value.ToString(System.Globalization.CultureInfo.InvariantCulture)).V();
            return DTO.DeploymentHours(reader);
        }

        public static async Task<List<DeploymentHours>> DeploymentHoursSearchWhere(string search, int page, int dataPerPage, string condition)
        {
            // condition is appended verbatim after the paged text, so it is checked with
            // IsFilterCondition first.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            var reader = await (ErpWeb.Services.Models.DeploymentHours.ALL(search, page, dataPerPage) + condition).V();
            return DTO.DeploymentHours(reader);
        }

        public static async Task<List<EmployeePromotionsProcessing>> EmployeePromotionsProcessingInsert(EmployeePromotionsProcessing employeePromotionsProcessing)
        {
            // Validation comes first, so a rejected object throws before any SQL is built.
            await BusinessLogic.ValidateBeforePost(employeePromotionsProcessing, MyCode.Utils.CrudAction.Create);
            var QL1 = "";
            var QL2 = "";
            var S = "";
            var QL4 = "";
            var QL5 = "";
            // Each line formats one property and appends it to QL4 (values), QL1 (columns), QL5
            // (name=value pairs) and, for the first four columns only, QL2 (the match condition).
            S = employeePromotionsProcessing.EmployeePromotionsFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true); QL2 += " and EmployeePromotionsFK=" + S; QL4 += ", " + S; QL1 += ", EmployeePromotionsFK"; QL5 += ", EmployeePromotionsFK=" + S;
            S = employeePromotionsProcessing.EmployeePromotionsProcessingActionFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true); QL2 += " and EmployeePromotionsProcessingActionFK=" + S; QL4 += ", " + S; QL1 += ", EmployeePromotionsProcessingActionFK"; QL5 += ", EmployeePromotionsProcessingActionFK=" + S;
            S = employeePromotionsProcessing.ActionBy.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true); QL2 += " and ActionBy=" + S; QL4 += ", " + S; QL1 += ", ActionBy"; QL5 += ", ActionBy=" + S;
            S = employeePromotionsProcessing.DateStarted.ToDateString().valNull(); QL2 += " and DateStarted=" + S; QL4 += ", " + S; QL1 += ", DateStarted"; QL5 += ", DateStarted=" + S;
            S = employeePromotionsProcessing.DateCompleted.ToDateString().valNull(); QL4 += ", " + S; QL1 += ", DateCompleted"; QL5 += ", DateCompleted=" + S;
            S = employeePromotionsProcessing.Notes.valNull(); QL4 += ", " + S; QL1 += ", Notes"; QL5 += ", Notes=" + S;
            S = employeePromotionsProcessing.CreatedBy.ToString().valNull(true); QL4 += ", " + S; QL1 += ", CreatedBy"; QL5 += ", CreatedBy=" + S;
            S = employeePromotionsProcessing.CreatedOn.ToDateString().valNull(); QL4 += ", " + S; QL1 += ", CreatedOn"; QL5 += ", CreatedOn=" + S;
            // UpdatedBy and UpdatedOn are always null and IsDeleted 0 for a new row.
            S = "null"; QL4 += ", " + S; QL1 += ", UpdatedBy"; QL5 += ", UpdatedBy=" + S;
            S = "null"; QL4 += ", " + S; QL1 += ", UpdatedOn"; QL5 += ", UpdatedOn=" + S;
            S = "0"; QL4 += ", " + S; QL1 += ", IsDeleted"; QL5 += ", IsDeleted=" + S;

            // Separators are trimmed and "=null" in the condition becomes " is null", so " and
            // ActionBy=null" ends up as "ActionBy is null" once the leading " and " is removed.
            var rdr = await ErpWeb.Services.MyCode.Utils.I("[EmployeePromotionsProcessing]", QL1.Substring(2), QL4.Substring(2), QL5.Substring(2), QL2.Substring(5).Replace("=null", " is null"));
            return DTO.EmployeePromotionsProcessing(rdr);
        }

        public static async Task<List<DeploymentHours>> DeploymentHours(int EntryID)
        {
            // The only lookup here that binds EntryID as a SqlParameter instead of splicing it
            // into the text.
            return DTO.DeploymentHours(await Utils.V("SELECT * FROM [dbo].[tbDeploymentHours] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
