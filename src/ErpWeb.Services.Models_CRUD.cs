/*
 * Reads GL transaction rows and creates, updates and deletes GLTransRecurring rows by building SQL
 * text and handing it to the Utils helpers V, I, K and M, then mapping the returned rows through
 * DTO. Create, update and delete each call BusinessLogic.ValidateBeforePost first. Update and
 * delete also call PreEdit, which reloads the stored row by EntryID, rejects a stale SysRowVersion
 * and may run a rights check. Column values become SQL literals through Utils.valNull and
 * Utils.ToDateString, and update writes only the columns whose literal differs from the stored
 * row.
 */
using System;
using System.Globalization;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using Microsoft.CSharp.RuntimeBinder;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Gets the base query text from GLTrans.ALL for the given where, AccountFK and DocType,
        /// runs it through Utils.V and maps the rows with DTO.GLTrans.
        /// </summary>
        public async static Task<List<GLTrans>> GLTrans(string where, int AccountFK, int DocType)
        {
            var dr = await Utils.V(ErpWeb.Services.Models.GLTrans.ALL(where, AccountFK, DocType));
            var ls = DTO.GLTrans(dr);
            return ls;
        }

        /// <summary>
        /// Same query as above, with strWhere appended unchanged to the end of the text returned by
        /// GLTrans.ALL.
        /// </summary>
        public async static Task<List<GLTrans>> GLTrans(string where, int BranchFK, int DocType, string strWhere)
        {
            // The check runs before any SQL is built, so a filter that IsFilterCondition rejects
            // never reaches Utils.V and the caller gets an exception instead.
            if (!IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            var dr = await Utils.V(ErpWeb.Services.Models.GLTrans.ALL(where, BranchFK, DocType) + strWhere);
            var ls = DTO.GLTrans(dr);
            return ls;
        }

        public async static Task<List<GLTrans>> GLTrans(string where, string field, int value, int BranchFK, int DocType)
        {
            // Only a field accepted by IsColumnName is concatenated into the SQL; anything else
            // throws ArgumentException before a query is built.
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            // Invariant culture keeps the number free of culture-specific formatting, so field
            // "Year" with value 2023 appends " AND Year = 2023".
            var dr = await Utils.V(ErpWeb.Services.Models.GLTrans.ALL(where, BranchFK, DocType) + " AND " + field + " = " + value.ToString(CultureInfo.InvariantCulture));
            var ls = DTO.GLTrans(dr);
            return ls;
        }

        /// <summary>
        /// Builds four lists in step: column names, value literals, "col = val" SET pairs and a
        /// WHERE condition. Only GLTransFK and FrequencyFK go into the WHERE list. Each piece
        /// starts with a separator that is cut off before the call to Utils.I.
        /// </summary>
        public async static Task<List<GLTransRecurring>> C(GLTransRecurring GLTransRecurring)
        {
            await BusinessLogic.ValidateBeforePost(GLTransRecurring, Utils.CrudAction.Create);

            string strUpdatedFields = "", strNewValues = "", strVal = "", strSetFields = "", strWhereFields = "";


            // create the field and value for sql
            {
                // Each column's literal is computed once into strVal and reused in every list, so
                // names, values and SET pairs stay in the same order.
                strVal = Utils.valNull(GLTransRecurring.GLTransFK.ToString(CultureInfo.InvariantCulture), true);
                strUpdatedFields = strUpdatedFields + ", GLTransFK";
                strNewValues = strNewValues + ", " + strVal;
                strSetFields = strSetFields + ", GLTransFK = " + strVal;
                strWhereFields = strWhereFields + " AND GLTransFK = " + strVal;

                strVal = Utils.valNull(GLTransRecurring.FrequencyFK.ToString(CultureInfo.InvariantCulture), true);
                strUpdatedFields = strUpdatedFields + ", FrequencyFK";
                strNewValues = strNewValues + ", " + strVal;
                strSetFields = strSetFields + ", FrequencyFK = " + strVal;
                strWhereFields = strWhereFields + " AND FrequencyFK = " + strVal;

                strVal = Utils.valNull(Utils.ToDateString(GLTransRecurring.StartDate));
                strUpdatedFields = strUpdatedFields + ", StartDate";
                strNewValues = strNewValues + ", " + strVal;
                strSetFields = strSetFields + ", StartDate = " + strVal;

                strVal = Utils.valNull(Utils.ToDateString(GLTransRecurring.StopDate));
                strUpdatedFields = strUpdatedFields + ", StopDate";
                strNewValues = strNewValues + ", " + strVal;
                strSetFields = strSetFields + ", StopDate = " + strVal;

                strVal = Utils.valNull(Utils.ToDateString(GLTransRecurring.LastPostedDate));
                strUpdatedFields = strUpdatedFields + ", LastPostedDate";
                strNewValues = strNewValues + ", " + strVal;
                strSetFields = strSetFields + ", LastPostedDate = " + strVal;

                strVal = Utils.valNull(GLTransRecurring.CreatedBy.ToString(), true);
                strUpdatedFields = strUpdatedFields + ", CreatedBy";
                strNewValues = strNewValues + ", " + strVal;
                strSetFields = strSetFields + ", CreatedBy = " + strVal;

                strVal = Utils.valNull(Utils.ToDateString(GLTransRecurring.CreatedOn));
                strUpdatedFields = strUpdatedFields + ", CreatedOn";
                strNewValues = strNewValues + ", " + strVal;
                strSetFields = strSetFields + ", CreatedOn = " + strVal;

                // On create, UpdatedBy and UpdatedOn are always written as NULL and IsDeleted as
                // 0, whatever the incoming object holds.
                strVal = "NULL";
                strUpdatedFields = strUpdatedFields + ", UpdatedBy";
                strNewValues = strNewValues + ", " + strVal;
                strSetFields = strSetFields + ", UpdatedBy = " + strVal;

                strVal = "NULL";
                strUpdatedFields = strUpdatedFields + ", UpdatedOn";
                strNewValues = strNewValues + ", " + strVal;
                strSetFields = strSetFields + ", UpdatedOn = " + strVal;

                strVal = "0";
                strUpdatedFields = strUpdatedFields + ", IsDeleted";
                strNewValues = strNewValues + ", " + strVal;
                strSetFields = strSetFields + ", IsDeleted = " + strVal;

            }

            // Substring(2) strips the leading ", " and Substring(5) the leading " AND ". For
            // example, " AND GLTransFK = 5 AND FrequencyFK = 2" becomes "GLTransFK = 5 AND
            // FrequencyFK = 2".
            var dr = await Utils.I("GLTransRecurring", strUpdatedFields.Substring(2), strNewValues.Substring(2), strSetFields.Substring(2), strWhereFields.Substring(5));

            var ls = DTO.GLTransRecurring(dr);
            return ls;
        }

        /// <summary>
        /// Writes only the columns whose new literal differs from the stored row that PreEdit
        /// returns, keyed by EntryID.
        /// </summary>
        public async static Task<List<GLTransRecurring>> U(GLTransRecurring GLTransRecurring)
        {
            await BusinessLogic.ValidateBeforePost(GLTransRecurring, Utils.CrudAction.Edit);

            String TSqlCommand = "";
            string strUpdatedFields = "", strVal = "", strOld = "";

            // PreEdit must run before the comparison. It throws on a missing or changed row and
            // returns the stored copy that every column below is compared against.
            var GLTransRecurringOld = await CRUD.PreEdit(GLTransRecurring);

            // create the field and value for sql
            {
                // EntryID only goes into the key condition and is never part of the SET list.
                strVal = Utils.valNull(GLTransRecurring.EntryID.ToString(CultureInfo.InvariantCulture), true);
                TSqlCommand += " AND EntryID = " + strVal;

                strVal = Utils.valNull(GLTransRecurring.GLTransFK.ToString(CultureInfo.InvariantCulture), true);
                strOld = Utils.valNull(GLTransRecurringOld.GLTransFK.ToString(CultureInfo.InvariantCulture), true);
                // Both sides pass through the same valNull conversion, so the comparison is
                // between SQL literals. Two values that render as the same literal count as
                // unchanged.
                if (strVal != strOld) strUpdatedFields = strUpdatedFields + ", GLTransFK = " + strVal;

                strVal = Utils.valNull(GLTransRecurring.FrequencyFK.ToString(CultureInfo.InvariantCulture), true);
                strOld = Utils.valNull(GLTransRecurringOld.FrequencyFK.ToString(CultureInfo.InvariantCulture), true);
                if (strVal != strOld) strUpdatedFields = strUpdatedFields + ", FrequencyFK = " + strVal;

                strVal = Utils.valNull(Utils.ToDateString(GLTransRecurring.StartDate));
                strOld = Utils.valNull(Utils.ToDateString(GLTransRecurringOld.StartDate));
                if (strVal != strOld) strUpdatedFields = strUpdatedFields + ", StartDate = " + strVal;

                strVal = Utils.valNull(Utils.ToDateString(GLTransRecurring.StopDate));
                strOld = Utils.valNull(Utils.ToDateString(GLTransRecurringOld.StopDate));
                if (strVal != strOld) strUpdatedFields = strUpdatedFields + ", StopDate = " + strVal;

                strVal = Utils.valNull(Utils.ToDateString(GLTransRecurring.LastPostedDate));
                strOld = Utils.valNull(Utils.ToDateString(GLTransRecurringOld.LastPostedDate));
                if (strVal != strOld) strUpdatedFields = strUpdatedFields + ", LastPostedDate = " + strVal;

                strVal = Utils.valNull(GLTransRecurring.UpdatedBy.ToString(), true);
                strOld = Utils.valNull(GLTransRecurringOld.UpdatedBy.ToString(), true);
                if (strVal != strOld) strUpdatedFields = strUpdatedFields + ", UpdatedBy = " + strVal;

                strVal = Utils.valNull(Utils.ToDateString(GLTransRecurring.UpdatedOn));
                strOld = Utils.valNull(Utils.ToDateString(GLTransRecurringOld.UpdatedOn));
                if (strVal != strOld) strUpdatedFields = strUpdatedFields + ", UpdatedOn = " + strVal;

                strVal = Utils.valNull(GLTransRecurring.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                strOld = Utils.valNull(GLTransRecurringOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (strVal != strOld) strUpdatedFields = strUpdatedFields + ", IsDeleted = " + strVal;

                // When no column changed, the method returns null rather than an empty list and
                // does not call Utils.K, so callers must handle null.
                if (strUpdatedFields == "") return null;
            }

            // TSqlCommand " AND EntryID = 7" becomes "EntryID = 7" after Substring(5). Replace("
            // AND", ",") would turn any further key conditions into a comma-separated list.
            var dr = await Utils.K("GLTransRecurring", strUpdatedFields.Substring(2), TSqlCommand.Substring(5).Replace(" AND", ","));

            var ls = DTO.GLTransRecurring(dr);
            return ls;
        }

        /// <summary>
        /// Reloads the row by EntryID and enforces optimistic concurrency through SysRowVersion.
        /// When the updater is not the creator, it may also check rights before returning the
        /// stored row.
        /// </summary>
        public async static Task<GLTransRecurring> PreEdit(GLTransRecurring GLTransRecurring)
        {
            // Pre - Edit ====================================================|

            var GLTransRecurringLS = await CRUD.GLTransRecurringGetByEntryId(GLTransRecurring.EntryID);

            // Anything other than exactly one match, including a row that no longer exists, stops
            // the edit.
            if (GLTransRecurringLS == null || GLTransRecurringLS.Count != 1) 
                throw new Exception("The GLTransRecurring was not changed from another user. But.\\nsomething went wrong that app cannot proceed.");

            var GLTransRecurringOld = GLTransRecurringLS[0];

            // A different SysRowVersion means the stored row changed after the caller loaded it,
            // so the edit is refused rather than overwriting that change.
            if (GLTransRecurringOld.SysRowVersion != GLTransRecurring.SysRowVersion)
                throw new Exception("The GLTransRecurring was changed from another user. Just\\nrevert the changes and try again.");


            // Validates rows from User ======================================|

            if (GLTransRecurring.UpdatedBy.HasValue && GLTransRecurringOld.CreatedBy.HasValue && GLTransRecurringOld.CreatedBy.Value != GLTransRecurring.UpdatedBy.Value)
            {
                // The rights check only applies when the updater differs from the creator. It
                // continues only if no Config rows exist for the updater.
                List<Config> GLTransRecurringCreatedByUser = await DTO.Config(DTO.Config_byUserFK + GLTransRecurring.UpdatedBy.Value.ToString() + "\\n");
                if (GLTransRecurringCreatedByUser == null || GLTransRecurringCreatedByUser.Count == 0)
                {

                    // Looks up the creator's UserData row, restricted to the current session's
                    // UserEntryID and SessionID, with single quotes doubled inside the SessionID
                    // literal. It also requires the row to be active and not deleted.
                    List<UserData> dtu = await DTO.UserData(" AND UserData.UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND UserData.SessionID = '" + (Convert.ToString(Utils.GetSessionValue(Sessions.SessionID, "NULL")) ?? "").Replace("'", "''") + "' AND UserData.EntryID = " + GLTransRecurringOld.CreatedBy.Value.ToString() + " AND UserData.IsActive = " + 1.ToString() + " AND UserData.IsDeleted = " + 0.ToString());
                    if (dtu != null && dtu.Count > 0 && dtu[0].IsActive && !dtu[0].IsDeleted)
                    {
                        // The stored procedure receives the updater and creator IDs. No rows, or a
                        // first cell reading "false", aborts with a rights error.
                        DataTable dt = await Utils.GetDTAsync("exec C_BL_CRUD_GLTransRecurring_Pre_Edit " + GLTransRecurring.UpdatedBy.Value.ToString() + ", " + GLTransRecurringOld.CreatedBy.Value.ToString() + ";", false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "false") throw new Exception("There are not functional rights.\\\\nJust ask from your administrator.");
                        dt = null;
                    }
                    dtu = null;
                }
                GLTransRecurringCreatedByUser = null;
            }

            // The stored row is returned so that U can diff against it. D ignores the return value
            // and relies only on the exceptions.
            return GLTransRecurringOld;
        }

        /// <summary>
        /// Deletes by EntryID after validation and the PreEdit concurrency and rights checks, and
        /// returns the int from Utils.M unchanged.
        /// </summary>
        public async static Task<int> D(GLTransRecurring GLTransRecurring)
        {
            await BusinessLogic.ValidateBeforePost(GLTransRecurring, Utils.CrudAction.Delete);

            await CRUD.PreEdit(GLTransRecurring);

            var ALL = GLTransRecurring.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ALL)) ALL = "NULL";
            string TSqlCommand = " AND EntryID = " + ALL;

            // Same key-condition trimming as in U: " AND EntryID = 7" is passed as "EntryID = 7".
            var dr = await Utils.M("GLTransRecurring", TSqlCommand.Substring(5).Replace(" AND", ","));

            var ls = dr;
            return ls;
        }
    }
}
