/*
 * Reads and writes corporate location and corporate officer records by building SQL text, passing
 * it to Utils.V, Utils.I or Utils.M, and turning the returned reader into a list with the matching
 * DTO method. Location reads use either the shared ALL query (with optional filter text) or the
 * Proc_CorporateLocation stored procedures. AddCorporateOfficers builds its column, value, update
 * and duplicate-filter strings field by field and sends them in a single insert call.
 * UpdateCorporateLocation calls VerifyCorporateLocation first, so a missing, stale or forbidden
 * record throws before the update runs.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using Logic = ErpWeb.Services.Models.BusinessLogic;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CorporateLocation>> CorporateLocation()
        {
            // Loads the first default page with an empty search condition.
            var q = await Utils.V(Models.CorporateLocation.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CorporateLocation(q);
        }

        public static async Task<List<CorporateLocation>> CorporateLocation(int id)
        {
            var q = await Utils.V("exec Proc_CorporateLocation_GET " + id.ToString(CultureInfo.InvariantCulture));
            return DTO.CorporateLocation(q);
        }

        public static async Task<List<CorporateLocation>> CorporateLocation(string condition, int start, int end)
        {
            var q = await Utils.V(Models.CorporateLocation.ALL(condition, start, end));
            return DTO.CorporateLocation(q);
        }

        public static async Task<List<CorporateLocation>> CorporateLocation(string condition, int start, int end, string filters)
        {
            // The filter text is appended to the query exactly as given, so it has to pass
            // IsFilterCondition first.
            if (!IsFilterCondition(filters)) throw new Exception("Invalid filter");
            var q = await Utils.V(Models.CorporateLocation.ALL(condition, start, end) + filters);
            return DTO.CorporateLocation(q);
        }

        public static async Task<List<CorporateLocation>> CorporateLocation(string condition, string filters, int parent, int start, int end)
        {
            if (!IsFilterCondition(filters)) throw new Exception("Invalid filter");
            // Joins the checked filter to the base query with AND, then limits the rows to the
            // given parent through ClientID.
            var q = await Utils.V(Models.CorporateLocation.ALL(condition, start, end) + " AND " + filters + " AND ClientID=" + parent.ToString(CultureInfo.InvariantCulture));
            return DTO.CorporateLocation(q);
        }

        public static async Task<List<CorporateLocation>> CorporateLocation(string code, string name, string status, string description)
        {
            // A value of "null" in any letter case skips the parse check; otherwise code must
            // parse as an integer, so "12" and "NULL" pass but "abc" throws.
            if (code.ToLower() != "null" && !int.TryParse(code, out int val))
            {
                throw new Exception("Invalid ID");
            }
            if (name.ToLower() != "null" && !int.TryParse(name, out int count))
            {
                throw new Exception("Invalid ID");
            }
            // Status must parse as a DateTime unless it is "null".
            if (status.ToLower() != "null" && !DateTime.TryParse(status, out DateTime result))
            {
                throw new Exception("Invalid status");
            }
            if (description.ToLower() != "null" && description.Length > 150)
            {
                throw new Exception("Invalid number of Characters!");
            }
            // Code, name and status are wrapped in single quotes here, while description is quoted
            // through SingleQuotesExceptNull.
            var q = await Utils.V($"exec Proc_CorporateLocation_LIST '{code}','{name}','{status}',{SingleQuotesExceptNull(description)}");
            return DTO.CorporateLocation(q);
        }

        public static async Task<List<CorporateOfficers>> AddCorporateOfficers(CorporateOfficers newcorporateofficers)
        {
            await Logic.ValidateBeforePost(newcorporateofficers, Utils.CrudAction.Create);
            // Each field adds ", " to the column, value and update lists and " AND " to the
            // duplicate filter; the Substring calls in the insert call strip these leading
            // separators.
            var ColumnList = "";
            var DuplicateFilter = "";
            string modelValue = "";
            var ValueList = "";
            var UpdateList = "";

            //CorporateFK
            modelValue = newcorporateofficers.CorporateFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            // Only CorporateFK, Officer and DateAppointed go into the duplicate filter. For
            // CorporateFK 7 and Officer 3, the filter starts as " AND CorporateFK=7 AND
            // Officer=3", and Substring(5) leaves "CorporateFK=7 AND Officer=3".
            DuplicateFilter += " AND CorporateFK=" + modelValue;
            ValueList += ", " + modelValue;
            ColumnList += ", CorporateFK";
            UpdateList += ", CorporateFK=" + modelValue;
            //Officer
            modelValue = newcorporateofficers.Officer.ToString(CultureInfo.InvariantCulture).valNull(true);
            DuplicateFilter += " AND Officer=" + modelValue;
            ValueList += ", " + modelValue;
            ColumnList += ", Officer";
            UpdateList += ", Officer=" + modelValue;
            //OfficerDesignationFK
            modelValue = newcorporateofficers.OfficerDesignationFK.ToString().valNull(true);
            ValueList += ", " + modelValue;
            ColumnList += ", OfficerDesignationFK";
            UpdateList += ", OfficerDesignationFK=" + modelValue;
            //DateAppointed
            modelValue = newcorporateofficers.DateAppointed.ToDateString().valNull();
            DuplicateFilter += " AND DateAppointed=" + modelValue;
            ValueList += ", " + modelValue;
            ColumnList += ", DateAppointed";
            UpdateList += ", DateAppointed=" + modelValue;
            //DateTerminated
            modelValue = newcorporateofficers.DateTerminated.ToDateString().valNull();
            ValueList += ", " + modelValue;
            ColumnList += ", DateTerminated";
            UpdateList += ", DateTerminated=" + modelValue;
            //Notes
            modelValue = newcorporateofficers.Notes.valNull();
            ValueList += ", " + modelValue;
            ColumnList += ", Notes";
            UpdateList += ", Notes=" + modelValue;
            //CreatedBy
            modelValue = newcorporateofficers.CreatedBy.ToString().valNull(true);
            ValueList += ", " + modelValue;
            ColumnList += ", CreatedBy";
            UpdateList += ", CreatedBy=" + modelValue;
            //CreatedOn
            modelValue = newcorporateofficers.CreatedOn.ToDateString().valNull();
            ValueList += ", " + modelValue;
            ColumnList += ", CreatedOn";
            UpdateList += ", CreatedOn=" + modelValue;
            //IsActive
            modelValue = "null";
            ValueList += ", " + modelValue;
            ColumnList += ", IsActive";
            UpdateList += ", IsActive=" + modelValue;
            //IsDeleted
            modelValue = "0";
            ValueList += ", " + modelValue;
            ColumnList += ", IsDeleted";
            UpdateList += ", IsDeleted=" + modelValue;
            //Deleted
            modelValue = "0";
            ValueList += ", " + modelValue;
            ColumnList += ", Deleted";
            UpdateList += ", Deleted=" + modelValue;

            var query = await Utils.I("Proc_CorporateOfficers_I", ColumnList.Substring(2), ValueList.Substring(2), UpdateList.Substring(2), DuplicateFilter.Substring(5).Replace(", WHERE", "WHERE"));
            return DTO.CorporateOfficers(query);
        }

        public static async Task<int> UpdateCorporateLocation(CorporateLocation corporatelocation)
        {
            // Runs business validation with the Delete action before the stored record is checked.
            await Logic.ValidateBeforePost(corporatelocation, Utils.CrudAction.Delete);
            var UpdateStatement = "";
            var id = "";
            // Throws if the record is missing, has a different row version, or fails the ownership
            // check.
            var CLOC = await VerifyCorporateLocation(corporatelocation);
            id = corporatelocation.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id))
                id = "null";
            // Substring(7) removes the leading " WHERE ", so EntryID 5 is sent as "EntryID  = 5".
            UpdateStatement += " WHERE EntryID  = " + id;
            return await Utils.M("Proc_CorporateLocation_U", UpdateStatement.Substring(7).Replace(", WHERE", "WHERE"));
        }         

        private static async Task<CorporateLocation> VerifyCorporateLocation(CorporateLocation corporatelocation)
        {
            // Reloads the stored row by EntryID through Proc_CorporateLocation_GET.
            var q = await CorporateLocation(corporatelocation.EntryID);

            // Exactly one row is required; no row or several rows both throw.
            if (!(q != null && q.Count == 1))
                throw new Exception("Invalid record update!");

            var client = q[0];

            // A different SysRowVersion means the stored row changed after the caller loaded it.
            if (client.SysRowVersion != corporatelocation.SysRowVersion)
                throw new Exception("This change presents the risk of overwriting data!");

            // The ownership check runs only when UpdatedBy and CreatedBy both have values and
            // differ; in every other case the stored row is returned at once.
            if (corporatelocation.UpdatedBy.HasValue && client.CreatedBy.HasValue && client.CreatedBy.Value != corporatelocation.UpdatedBy.Value)
            {
                List<Config> list1 = await DTO.Config("SELECT TOP 1 ConfigValue FROM dbo.AppConfig WITH(NOLOCK) WHERE ConfigName='EnforceOwnership' AND ApplicationFK=" + corporatelocation.UpdatedBy.Value.ToString() + " AND IsActive=1 AND Deleted=0");

                // Any active EnforceOwnership config row for the updating ID ends the check early
                // and allows the change.
                if (list1 != null && list1.Count > 0)
                {
                    return client;
                }

                // Looks for the current session user among users in an active branch of the
                // record's creator.
                List<UserData> list2 = await DTO.UserData("SELECT TOP 1 * FROM dbo.viw_AppUsers WITH(NOLOCK) WHERE UserID=" + GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "null")) + " AND BranchFK IN (SELECT BranchFK FROM dbo.tbl_AppUserBranch WITH(NOLOCK) WHERE AppUserFK=" + client.CreatedBy.Value.ToString() + " AND IsActive=" + 1.ToString() + " AND Deleted<>" + 1.ToString() + ")");

                // The AppUser check runs only when that session user is found, active and not
                // deleted; if no such user is found, the change is allowed.
                if (list2 != null && list2.Count > 0 && list2[0].IsActive && !list2[0].IsDeleted)
                {
                    DataTable dataTable = await GetDTAsync("SELECT TOP 1 IsOffline FROM dbo.AppUser WITH(NOLOCK) WHERE  EntryID IN (" + corporatelocation.UpdatedBy.Value.ToString() + ", " + client.CreatedBy.Value.ToString() + ")", false, "", "");

                    // Throws when neither ID matches an AppUser row or when the first IsOffline
                    // value is "1".
                    if (dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == "1")
                    {
                        throw new Exception("You do not have enough privilage to overwrite or delete this record!");
                    }
                }
            }

            // Returns the stored row, not the caller's object.
            return client;
        }

    }
}
