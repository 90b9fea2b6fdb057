/*
 * Create, edit, delete and lookup operations for CrimeReportingAttachmentType in the CRUD partial
 * class; each turns a Utils result into a list via DTO.CrimeReportingAttachmentType. Edit and
 * Delete first call GetObjectBeforeSaving. It reloads the row by EntryID and checks SysRowVersion,
 * and when the editor is not the creator it checks rights through Config, UserData and a final
 * Utils.GetDTAsync lookup. Edit sends only the columns whose formatted value changed. Every await
 * uses ConfigureAwait(false), so continuations do not resume on the captured context.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Create builds column names, an "@@"-joined value list, update assignments and a
        /// comma-joined value list from the same formatted values. It passes them to Utils.I keyed
        /// by the entry form name.
        /// </summary>
        public async static Task<List<CrimeReportingAttachmentType>> Create(CrimeReportingAttachmentType obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create).ConfigureAwait(false);
            string fields = "", vals = "", displayVals = "", updateOperation = "";
            string val = "";

            // The comma-joined vals string receives only this name value; the columns after it go
            // into fields, displayVals and updateOperation.
            val = Utils.valNull(obj.CrimeReportingAttachmentTypeName);
            vals += ", " + val;
            displayVals += "@@" + val;
            fields += ", CrimeReportingAttachmentTypeName";
            updateOperation += ", CrimeReportingAttachmentTypeName = " + val;
            val = Utils.valNull(obj.IsRequired.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            displayVals += "@@" + val;
            fields += ", IsRequired";
            updateOperation += ", IsRequired = " + val;
            val = Utils.valNull(obj.CreatedBy.ToString(), isNumeric: true);
            displayVals += "@@" + val;
            fields += ", CreatedBy";
            updateOperation += ", CreatedBy = " + val;
            val = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            displayVals += "@@" + val;
            fields += ", CreatedOn";
            updateOperation += ", CreatedOn = " + val;
            // New rows start with UpdatedBy and UpdatedOn as NULL and IsDeleted as 0, regardless
            // of the incoming object.
            val = "NULL";
            displayVals += "@@" + val;
            fields += ", UpdatedBy";
            updateOperation += ", UpdatedBy = " + val;
            val = "NULL";
            displayVals += "@@" + val;
            fields += ", UpdatedOn";
            updateOperation += ", UpdatedOn = " + val;
            val = "0";
            displayVals += "@@" + val;
            fields += ", IsDeleted";
            updateOperation += ", IsDeleted = " + val;

            // Substring(2) trims the leading ", " or "@@" from each string. In the last argument
            // every occurrence of NULL is replaced with ''.
            SqlDataReader dr = await Utils.I(FormKeys.CrimeReportingAttachmentTypeEntryForm, fields.Substring(2), displayVals.Substring(2), updateOperation.Substring(2), vals.Substring(2).Replace("NULL", "''")).ConfigureAwait(false);
            return DTO.CrimeReportingAttachmentType(dr);
        }

        /// <summary>
        /// Edit returns null when nothing differs; otherwise it returns the rows produced by the
        /// update keyed by EntryID.
        /// </summary>
        public async static Task<List<CrimeReportingAttachmentType>> Edit(CrimeReportingAttachmentType obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit).ConfigureAwait(false);
            string condition = "", vals = "", val = "";

            //validation
            CrimeReportingAttachmentType objBeforeSaving = await GetObjectBeforeSaving(obj).ConfigureAwait(false);

            // EntryID becomes the condition, and Substring(5) later removes its leading " AND ".
            val = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            condition += " AND EntryID = " + val;

            // Each column formats the submitted and stored values the same way and adds an
            // assignment only when the strings differ. For example, IsRequired true over a stored
            // false adds "IsRequired = " with the submitted value.
            val = Utils.valNull(obj.CrimeReportingAttachmentTypeName);
            var valBeforeSaving = Utils.valNull(objBeforeSaving.CrimeReportingAttachmentTypeName);
            if (val != valBeforeSaving)
            {
                vals += ", CrimeReportingAttachmentTypeName = " + val;
            }
            val = Utils.valNull(obj.IsRequired.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            valBeforeSaving = Utils.valNull(objBeforeSaving.IsRequired.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            if (val != valBeforeSaving) vals += ", IsRequired = " + val;
            // CreatedBy and CreatedOn are not compared, so edits leave them as stored.
            val = Utils.valNull(obj.UpdatedBy.ToString(), isNumeric: true);
            valBeforeSaving = Utils.valNull(objBeforeSaving.UpdatedBy.ToString(), isNumeric: true);
            if (val != valBeforeSaving) vals += ", UpdatedBy = " + val;
            val = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            valBeforeSaving = Utils.valNull(Utils.ToDateString(objBeforeSaving.UpdatedOn));
            if (val != valBeforeSaving) vals += ", UpdatedOn = " + val;
            val = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            valBeforeSaving = Utils.valNull(objBeforeSaving.IsDeleted.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            if (val != valBeforeSaving) vals += ", IsDeleted = " + val;

            // Null rather than an empty list signals that nothing changed.
            if (vals == "") return null;

            // The NULL-to-'' replacement runs over the condition text only, not over the
            // assignments.
            SqlDataReader dr = await Utils.K(FormKeys.CrimeReportingAttachmentTypeEntryForm, vals.Substring(2), condition.Substring(5).Replace("NULL", "''")).ConfigureAwait(false);
            return DTO.CrimeReportingAttachmentType(dr);
        }

        /// <summary>
        /// Delete awaits GetObjectBeforeSaving only for its checks; the result is not used.
        /// </summary>
        public async static Task<int> Delete(CrimeReportingAttachmentType obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete).ConfigureAwait(false);
            string condition = "", val = "";

            //validation
            CrimeReportingAttachmentType objBeforeSaving = await GetObjectBeforeSaving(obj).ConfigureAwait(false);

            val = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            // Empty EntryID text falls back to NULL, which the replace below then turns into ''.
            condition += " AND EntryID = " + (string.IsNullOrEmpty(val) ? "NULL" : val);

            var result = await Utils.M(FormKeys.CrimeReportingAttachmentTypeEntryForm, condition.Substring(5).Replace("NULL", "''")).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// Shared check for Edit and Delete: it requires exactly one stored row and an equal
        /// SysRowVersion, or it throws.
        /// </summary>
        async private static Task<CrimeReportingAttachmentType> GetObjectBeforeSaving(CrimeReportingAttachmentType obj)
        {
            List<CrimeReportingAttachmentType> objList = await CrimeReportingAttachmentType(obj.EntryID).ConfigureAwait(false);
            if (objList == null || !(objList.Count == 1)) throw new Exception("Not valid. crimereportingattachmenttype not found");
			CrimeReportingAttachmentType objBeforeSaving = objList[0];
            if (objBeforeSaving.SysRowVersion != obj.SysRowVersion) throw new Exception("Data is modified by another user. Fetch the data again.");
			// Rights are checked only when UpdatedBy and the stored CreatedBy are both set and
			// differ.
			if (obj.UpdatedBy != null && objBeforeSaving.CreatedBy != null && objBeforeSaving.CreatedBy.Value != obj.UpdatedBy.Value)
            {

                //Checking user permission
                List<Config> readAccess = await DTO.Config(Sessions.FindConfig + obj.UpdatedBy.Value.ToString() + Sessions.AccessDataType).ConfigureAwait(false);
                // A Config hit for the updater allows the change without further lookups.
                if (readAccess == null || readAccess.Count == 0)
                {
                    // The permission query joins the session user and session IDs (NULL when
                    // absent), the creator's ID and two literal 1 values through the Sessions
                    // fragments.
                    List<UserData> permissions = await DTO.UserData(Sessions.FindPermission
                        + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                        + Sessions.PermissionSessionIDEquals + Utils.GetSessionValue(Sessions.SessionID, "NULL")
                        + Sessions.PermissionUSERIdEquals + objBeforeSaving.CreatedBy.Value.ToString()
                        + Sessions.PermissionOBJECTIdEquals + 1.ToString()
                        + Sessions.PermissionSCREENIdEquals + 1.ToString()
                    ).ConfigureAwait(false);
                    // Only an active, not-deleted first entry leads to the final check; otherwise
                    // the stored row is returned as is.
                    if (permissions != null && permissions.Count > 0 && permissions[0].IsActive && !permissions[0].IsDeleted)
                    {
                        // The updater's and creator's IDs are joined with "@@" between the two
                        // Sessions fragments.
                        var pCondition = Sessions.SpFindField + obj.UpdatedBy.Value.ToString() + "@@" + objBeforeSaving.CreatedBy.Value.ToString() + Sessions.SpFindValue;
                        var dt = await Utils.GetDTAsync(pCondition, pIsData: false).ConfigureAwait(false);
                        // No table, no rows or a first cell of "0" denies the edit with
                        // Sessions.EditAccessDeniedMsg.
                        if ((dt == null || dt.Rows.Count == 0) || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception(Sessions.EditAccessDeniedMsg);
                        }
                        dt = null;
                    }
                    permissions = null;
                }
                readAccess = null;
            }
            return objBeforeSaving;
        }

        /// <summary>
        /// Lookup by EntryID used by GetObjectBeforeSaving. The ID is appended in invariant culture
        /// to the select text.
        /// </summary>
        public async static Task<List<CrimeReportingAttachmentType>> CrimeReportingAttachmentType(int entryId)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CrimeReportingAttachmentType.CrimeReportingAttachmentTypeSelectPart + entryId.ToString(CultureInfo.InvariantCulture)).ConfigureAwait(false);
            return DTO.CrimeReportingAttachmentType(dr);
        }

        public async static Task<List<CrimeReportingAttachmentType>> CrimeReportingAttachmentType()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CrimeReportingAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)).ConfigureAwait(false);
            return DTO.CrimeReportingAttachmentType(dr);
        }

        /// <summary>
        /// Exact-name match. The word null in any case selects rows with no name. Any other keyword
        /// over 150 characters throws; otherwise it is compared through SingleQuotesExceptNull.
        /// </summary>
        public async static Task<List<CrimeReportingAttachmentType>> CrimeReportingAttachmentType(string searchKeyWord)
        {
            if (searchKeyWord.ToLower() != "null" && searchKeyWord.Length > 150)
            {
                throw new Exception("Search keyword is too long.");
            }
            SqlDataReader dr = await Utils.V("SELECT * FROM CrimeReportingAttachmentType WHERE CrimeReportingAttachmentTypeName" + (searchKeyWord.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(searchKeyWord))).ConfigureAwait(false);
            return DTO.CrimeReportingAttachmentType(dr);
        }

        /// <summary>
        /// Here searchKeyWord is passed as the filter argument to ALL together with the paging
        /// values.
        /// </summary>
        public async static Task<List<CrimeReportingAttachmentType>> CrimeReportingAttachmentType(string searchKeyWord, int pageIndex, int pageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CrimeReportingAttachmentType.ALL(searchKeyWord, pageIndex, pageSize)).ConfigureAwait(false);
            return DTO.CrimeReportingAttachmentType(dr);
        }

    }
}
