/*
 * Deletes, edits and reads contract attachment types, with GetEntryForUpdate as the guard that
 * Delete and Edit both call before building SQL. The guard reloads the row by EntryID, requires
 * exactly one match and an equal SysRowVersion, and when the updater differs from the creator it
 * looks up the updater, the session user and shared departments, throwing when no shared
 * department is found. Edit compares each field's valNull text with the stored row and sends only
 * the differences, returning null when there are none. Reads go through ContractAttachmentType.ALL
 * or direct selects and are turned into lists by DTO.ContractAttachmentType.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<int> Delete(ContractAttachmentType obj)
        {

            // Validation runs first, then GetEntryForUpdate; a throw from either stops the delete
            // before any SQL is sent.
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);


            #region SQL
            string sqlcmd = "";

            string entryID = "";

            // Only the checks inside GetEntryForUpdate matter here; the returned row is not used.
            var entryrow = await GetEntryForUpdate(obj);

            entryrow = null;
            #endregion SQL

            #region values
            // EntryID is an int, so this yields its digits; for 12, sqlcmd becomes " and
            // \"EntryID\"=12" and Substring(5) below leaves "EntryID"=12 in quotes.
            entryID = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID))
            {
                entryID = "null";
            }
            sqlcmd = sqlcmd + " and \"EntryID\"=" + entryID;
            #endregion values


            // Any null literal in the condition is uppercased to NULL before it is passed with the
            // table name to Utils.M, whose int is returned.
            return await Utils.M("public.\"ContractAttachmentType\"", sqlcmd.Substring(5).Replace("null", "NULL"));
        }
        public async static Task<List<ContractAttachmentType>> Edit(ContractAttachmentType obj)
        {


            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);


            #region SQL
            string sqlset = "";
            string sqlwhere = "";
            string newValue = "";
            string oldValue = "";

            // oldObj is the stored row after the existence, version and permission checks; each
            // field below is compared with it.
            var oldObj = await GetEntryForUpdate(obj);

            newValue = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID only forms the condition and is never part of sqlset.
            sqlwhere = sqlwhere + " and \"EntryID\"=" + newValue;

            // Each pair is compared as valNull text, so a field that renders the same on both
            // sides is left out; if only IsRequired changed, sqlset is ", \"IsRequired\"=" plus
            // the new value, and Substring(2) later strips the leading comma and space.
            newValue = Utils.valNull(obj.ContractAttachmentTypeName);
            oldValue = Utils.valNull(oldObj.ContractAttachmentTypeName);
            if (newValue != oldValue) sqlset = sqlset + ", \"ContractAttachmentTypeName\"=" + newValue;

            newValue = Utils.valNull(obj.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldObj.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) sqlset = sqlset + ", \"IsRequired\"=" + newValue;

            // Of the audit fields only UpdatedBy, UpdatedOn and IsDeleted can change; CreatedBy
            // and CreatedOn are never edited here.
            newValue = Utils.valNull(obj.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(oldObj.UpdatedBy.ToString(), true);
            if (newValue != oldValue) sqlset = sqlset + ", \"UpdatedBy\"=" + newValue;

            newValue = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(oldObj.UpdatedOn));
            if (newValue != oldValue) sqlset = sqlset + ", \"UpdatedOn\"=" + newValue;

            newValue = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) sqlset = sqlset + ", \"IsDeleted\"=" + newValue;

            //Only update if any of the properties has been changed.
            if (sqlset == "") return null;
            #endregion SQL

            // sqlset without its leading ", " and the condition without its leading " and " are
            // sent together, and the reader becomes the returned list.
            var rows = await Utils.K("public.\"ContractAttachmentType\"", sqlset.Substring(2), sqlwhere.Substring(5).Replace("null", "NULL"));
            return DTO.ContractAttachmentType(rows);
        }
        private async static Task<ContractAttachmentType> GetEntryForUpdate(ContractAttachmentType obj)
        {
            // Zero or several rows both throw, so Delete and Edit only go on with a single match.
            var entryrow = await ContractAttachmentType(obj.EntryID);
            if (entryrow == null || entryrow.Count != 1)
            {
                throw new Exception("The entry does not exist. Kindly check the details.");
            }
            var oldObj = entryrow[0];

            // The caller must carry the SysRowVersion it loaded; a row changed in between is
            // refused.
            if (oldObj.SysRowVersion != obj.SysRowVersion)
            {
                throw new Exception("This entry has been updated by another user. Kindly refresh the screen to get the updated entry.");
            }

            // Permission checks apply only when UpdatedBy and CreatedBy both have values and
            // differ; otherwise the stored row is returned at once.
            if (obj.UpdatedBy.HasValue && oldObj.CreatedBy.HasValue && oldObj.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                //Check if record has been created by a user in the same department or not.
                var users = await DTO.Config("select * from \"Users\" where \"EntryID\" = " + obj.UpdatedBy.Value + "");
                // Any row for the updater from this query returns the stored row immediately,
                // skipping the session and department checks.
                if (users != null && users.Count > 0)
                {
                    return oldObj;
                }

                var recordUser = await DTO.UserData("select * from users_view Where entry_id=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and session_id=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " and entry_id=" + oldObj.CreatedBy.Value + " and member_entry_id=" + 1 + " and module_entry_id=" + 1);
                // The department query runs only when users_view has an active, undeleted row
                // whose entry_id equals both the session user and the record's creator; when none
                // is found, no exception is raised and the row is returned.
                if (recordUser != null && recordUser.Count > 0 && recordUser[0].IsActive && !recordUser[0].IsDeleted)
                {
                    // Counts active, undeleted department memberships of the updater that share a
                    // department with the creator.
                    var v = await Utils.GetDTAsync("select count(*) from departments_users_mapping where deleted = 0 and lower(is_active)='true' and user_entry_id=" + obj.UpdatedBy.Value + " and department_entry_id in (select department_entry_id from departments_users_mapping where deleted = 0 and lower(is_active)='true' and user_entry_id=" + oldObj.CreatedBy.Value + ")", false, "", "");
                    // A null table, no rows or a count of "0" refuses the change; a count of one
                    // or more lets it through.
                    if (v == null || v.Rows.Count == 0 || v.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Not enough permission to perform this operation");
                    }
                    v = null;
                }
                users = null;
                recordUser = null;
            }

            return oldObj;
        }
        public async static Task<List<ContractAttachmentType>> ContractAttachmentType()
        {
            var rows = await Utils.V(ErpWeb.Services.Models.ContractAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ContractAttachmentType(rows);
        }
        public async static Task<List<ContractAttachmentType>> ContractAttachmentType(int entryID)
        {
            // Only rows with deleted=0 are returned, so a soft-deleted type counts as missing and
            // GetEntryForUpdate throws for it.
            var rows = await Utils.V("SELECT * FROM project_contract_attachment_types where deleted=0 and \"EntryID\"=" + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ContractAttachmentType(rows);
        }
        public async static Task<List<ContractAttachmentType>> ContractAttachmentType(string contractAttachmentTypeName)
        {
            // The literal "null" in any case skips the length check; names over 150 characters
            // throw, and the value goes through SingleQuotesExceptNull.
            if (contractAttachmentTypeName.ToLower() != "null" && contractAttachmentTypeName.Length > 150)
            {
                throw new Exception("Length should not be greater than 150");
            }
            var rows = await Utils.V("SELECT * FROM project_contract_attachment_types where deleted=0 and \"ContractAttachmentTypeName\"=" + Utils.SingleQuotesExceptNull(contractAttachmentTypeName));
            return DTO.ContractAttachmentType(rows);
        }
        public async static Task<List<ContractAttachmentType>> ContractAttachmentType(string search, int page, int pageSize)
        {
            var rows = await Utils.V(ErpWeb.Services.Models.ContractAttachmentType.ALL(search, page, pageSize));
            return DTO.ContractAttachmentType(rows);
        }
        public async static Task<List<ContractAttachmentType>> ContractAttachmentType(string search, string fieldName, int fieldValue, int page, int pageSize)
        {
            // fieldName is placed raw into the condition, so it must pass IsColumnName; fieldValue
            // uses the invariant culture, so IsRequired and 1 append " and IsRequired=1".
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            var rows = await Utils.V(ErpWeb.Services.Models.ContractAttachmentType.ALL(search, page, pageSize) + " and " + fieldName + "=" + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.ContractAttachmentType(rows);
        }
        public async static Task<List<ContractAttachmentType>> ContractAttachmentType(string search, int page, int pageSize, string filter)
        {
            // filter is appended raw after the ALL text, so IsFilterCondition must accept it
            // first.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            var rows = await Utils.V(ErpWeb.Services.Models.ContractAttachmentType.ALL(search, page, pageSize) + filter);
            return DTO.ContractAttachmentType(rows);
        }
    }
}
