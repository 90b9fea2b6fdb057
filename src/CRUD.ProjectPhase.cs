/*
 * Reads, edits and deletes ProjectPhase rows by building SQL text and passing it to Utils helpers;
 * DTO.ProjectPhase turns the resulting readers into lists. Edit and delete first await
 * BusinessLogic.ValidateBeforePost and then ProjectPhase_VALIDATE. ProjectPhase_VALIDATE reloads
 * the stored row, rejects a stale SysRowVersion and, when the updater is not the creator, may
 * refuse the change. The update then compares the submitted object with that stored row, so only
 * changed columns are written. The read overloads differ only in how the WHERE text is built: by
 * id, by two foreign keys, by a cleaned field name, or by a condition that IsFilterCondition must
 * accept.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Net.Mail;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json;


    public partial class CRUD
    {
        public static async Task<ProjectPhase> ProjectPhase_VALIDATE(ProjectPhase item)
        {
            // Requires exactly one stored row for the id; zero rows or several rows abort the
            // action with an exception.
            List<ProjectPhase> list = await CRUD.ProjectPhase(item.EntryID);
            if (list == null || list.Count != 1) throw new Exception("Error getting data to validate...");
            ProjectPhase current = list[0];


            // Optimistic concurrency: the caller's SysRowVersion must equal the stored one, so an
            // object loaded before another save is refused instead of overwriting that save.
            if (current.SysRowVersion != item.SysRowVersion) throw new Exception("The actual data has changed! Action aborted...");

            // The ownership check runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ. A creator editing their own row, or a row with no recorded creator,
            // skips it.
            if (item.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != item.UpdatedBy.Value)
            {
                // Looks up configuration rows for the updating user with ConfigValue='True'; any
                // returned row bypasses the rest of the ownership check.
                var config = await DTO.Config("c368c3e7-eabb-4ee9-99c2-818cc9edee25" + item.UpdatedBy.Value + "' AND ConfigValue='True'");
                if (config == null || config.Count == 0)
                {
                    var users = await DTO.UserData($"SELECT a.*, GETDATE() AS now,'{Utils.GetSessionValue(Sessions.UserEntryID, "null")}' AS session_userentryid,'{Utils.GetSessionValue(Sessions.SessionID, "null")}' AS session_sessionid FROM tbluserdata a WHERE a.UserEntryID = '{ current.CreatedBy.Value }' AND a.ValidFrom<=GETDATE() AND a.ValidTo>=GETDATE() AND a.IsActive ={ 1 } AND a.IsDeleted ={ 0 }");
                    // The check is enforced only if the creator is still an active, undeleted user
                    // inside ValidFrom/ValidTo. If no such creator row is found, the edit goes
                    // ahead.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        var result = await Utils.GetDTAsync("SELECT dbo.fnc_UpdatedByEditValidation(" + item.UpdatedBy.Value + ", " + current.CreatedBy.Value + ") AS retvalue");
                        // Refuses the edit when the database function returns no row, or when its
                        // first cell reads "1".
                        if (result == null || result.Rows.Count == 0 || result.Rows[0][0].ToString() == "1") throw new Exception("Only the record owner or the administrator can update...");
                        result = null;
                    }
                    users = null;
                }
                config = null;
            }
            // Returns the stored row so callers can compare the submitted values against it.
            return current;
        }

        public static async Task<List<ProjectPhase>> ProjectPhase_UPDATE(ProjectPhase item)
        {
            // Runs before any database read, so a rejection here stops the update without touching
            // the row.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            string setFields = "";
            string where = "";
            string newValue = "";
            string oldValue = "";

            // Also serves as the baseline: every comparison below reads the stored value from
            // current.
            ProjectPhase current = await CRUD.ProjectPhase_VALIDATE(item);

            newValue = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where += " AND EntryID=" + newValue;
            // Each column is rendered through Utils.valNull on both sides and appended only when
            // the two texts differ. CreatedBy and CreatedOn are never compared, so only these six
            // columns can change.
            newValue = Utils.valNull(item.ProjectFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(current.ProjectFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setFields += ", ProjectFK=" + newValue;
            newValue = Utils.valNull(item.PhaseTypeFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(current.PhaseTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setFields += ", PhaseTypeFK=" + newValue;
            newValue = Utils.valNull(item.Notes);
            oldValue = Utils.valNull(current.Notes);
            if (newValue != oldValue) setFields += ", Notes=" + newValue;
            newValue = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(current.UpdatedBy.ToString(), true);
            if (newValue != oldValue) setFields += ", UpdatedBy=" + newValue;
            newValue = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(current.UpdatedOn));
            if (newValue != oldValue) setFields += ", UpdatedOn=" + newValue;
            newValue = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setFields += ", IsDeleted=" + newValue;
            // With nothing changed there is no statement to send, and callers receive null rather
            // than an empty list.
            if (setFields == "") return null;

            // Substring(2) drops the leading ", " and Substring(5) drops the five-character " AND
            // ". For example, if only Notes changed, setFields ", Notes=…" becomes "Notes=…" and
            // the key becomes "EntryID=…".
            return DTO.ProjectPhase(await
             Utils.K("ProjectPhase",
                setFields.Substring(2),
                where.Substring(5).Replace("[]", "NULL")));
        }

        public static async Task<int> ProjectPhase_DELETE(ProjectPhase item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            string where = "";
            string entryId = "";
            // Called for its checks: a stale version or a refused ownership test throws before the
            // delete is issued.
            ProjectPhase current = await CRUD.ProjectPhase_VALIDATE(item);
            entryId = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId)) entryId = "null";
            where += " AND EntryID=" + entryId;
            // The key condition reaches Utils.M as "EntryID=<id>" once the five-character " AND "
            // prefix is stripped.
            return await
             Utils.M("ProjectPhase",
                where.Substring(5).Replace("[]", "NULL"));
        }
        public static async Task<List<ProjectPhase>> ProjectPhase_ALL()
        {
            // Uses an empty filter with the default page number and size, so this returns the
            // first page, not every row.
            return DTO.ProjectPhase(await Utils.V(ErpWeb.Services.Models.ProjectPhase.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<ProjectPhase>> ProjectPhase(int entryId)
        {
            // The int is formatted with the invariant culture, so no group separators enter the
            // SQL text.
            return DTO.ProjectPhase(await Utils.V("SELECT * FROM dbo.ProjectPhase WHERE EntryID=" + entryId.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<ProjectPhase>> ProjectPhase(string projectFk, string phaseTypeFk)
        {
            int parsed;
            // Each key accepts either the word "null" in any letter case, which becomes IS NULL,
            // or text that int.TryParse accepts. Anything else throws before a query is built, and
            // a null argument throws at ToLower.
            if (projectFk.ToLower() != "null" && !int.TryParse(projectFk, out parsed)) throw new Exception("ProjectFK value error");
            if (phaseTypeFk.ToLower() != "null" && !int.TryParse(phaseTypeFk, out parsed)) throw new Exception("PhaseTypeFK value error");
            // Example: ("12", "null") gives WHERE ProjectFK=12 AND PhaseTypeFK IS NULL.
            return DTO.ProjectPhase(await Utils.V("SELECT * FROM dbo.ProjectPhase WHERE ProjectFK" + (projectFk.ToLower() == "null" ? " IS NULL" : "=" + projectFk) + " AND PhaseTypeFK" + (phaseTypeFk.ToLower() == "null" ? " IS NULL" : "=" + phaseTypeFk)));
        }
        public static async Task<List<ProjectPhase>> ProjectPhase(string filter, int page, int pageSize)
        {
            return DTO.ProjectPhase(await Utils.V(ErpWeb.Services.Models.ProjectPhase.ALL(filter, page, pageSize)));
        }
        public static async Task<List<ProjectPhase>> ProjectPhase(string filter, string fieldName, int fieldValue, int page, int pageSize)
        {
            // Keeps only word characters and dots, so "p.Notes; x" becomes "p.Notesx"; a null name
            // becomes empty.
            string safeFieldName = Regex.Replace(fieldName ?? "", @"[^\w.]", "");
            // The field condition is joined to the ALL text with AND, and the value is formatted
            // with the invariant culture.
            return DTO.ProjectPhase(await Utils.V(ErpWeb.Services.Models.ProjectPhase.ALL(filter, page, pageSize) + " AND " + safeFieldName + "=" + fieldValue.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<ProjectPhase>> ProjectPhase(string filter, int page, int pageSize, string condition)
        {
            // The condition is appended verbatim, so it must pass IsFilterCondition first;
            // otherwise nothing is queried.
            if (!IsFilterCondition(condition)) throw new System.Exception("Invalid filter");
            return DTO.ProjectPhase(await Utils.V(ErpWeb.Services.Models.ProjectPhase.ALL(filter, page, pageSize) + condition));
        }
    }
}
