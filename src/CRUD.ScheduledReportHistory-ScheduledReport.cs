/*
 * Reads scheduled reports and reads, inserts, updates and deletes scheduled report history rows.
 * Every write awaits BusinessLogic.ValidateBeforePost first. Update and Delete then call
 * GetOldScheduledReportHistory, which reloads the row through a parameterized EntryID query,
 * refuses a changed SysRowVersion and applies config, user and role checks for cross-user edits
 * before returning the stored row. Insert builds field, value, assignment and condition strings in
 * one pass for Utils.I. Update builds only the changed assignments for Utils.K, and Delete returns
 * the count from Utils.M.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ScheduledReportHistory>> ScheduledReportHistory()
        {
            // Uses an empty filter with the Utils default page number and page size.
            SqlDataReader SQLDR = await Utils.V(Models.ScheduledReportHistory.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.ScheduledReportHistory(SQLDR);
        }

        public static async Task<List<ScheduledReport>> ScheduledReport(string Filter, int PageNumber, int PageSize, string SqlSuffix)
        {
            // SqlSuffix is appended raw, so it must pass IsFilterCondition or the method throws
            // before querying.
            if (!IsFilterCondition(SqlSuffix)) throw new Exception("Invalid filter");
            SqlDataReader SQLDR = await Utils.V(Models.ScheduledReport.ALL(Filter, PageNumber, PageSize) + SqlSuffix);

            return DTO.ScheduledReport(SQLDR);
        }

        public static async Task<List<ScheduledReport>> ScheduledReport(string Filter, string FieldName, int FieldValue, int PageNumber, int PageSize)
        {
            // FieldName and FieldValue, the latter formatted with the invariant culture, are
            // joined after the ALL text with OTWB.B values in between.
            SqlDataReader SQLDR = await Utils.V(Models.ScheduledReport.ALL(Filter, PageNumber, PageSize) + /*ENCRYPTED: */OTWB.B(1493668) + FieldName + /*ENCRYPTED: */OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture));

            return DTO.ScheduledReport(SQLDR);
        }

        public static async Task<List<ScheduledReportHistory>> InsertScheduledReportHistory(ScheduledReportHistory ScheduledReportHistory)
        {
            await BusinessLogic.ValidateBeforePost(ScheduledReportHistory, Utils.CrudAction.Create);

            // Four strings grow in step: field names, values, field=value pairs, and a condition
            // in wheres. tmpValue holds the current formatted value.
            string insertFields = "";
            string wheres = "";
            string tmpValue = "";
            string insertValues = "";
            string insertFieldsValues = "";

            // Only ScheduledReportFK and Execdate add to wheres, so the condition passed to
            // Utils.I is built from those two values alone.
            tmpValue = Utils.valNull(ScheduledReportHistory.ScheduledReportFK.ToString(CultureInfo.InvariantCulture), true);
            wheres = wheres + /*ENCRYPTED: */OTWB.B(2830432) + tmpValue;
            insertValues = insertValues + /*ENCRYPTED: */OTWB.B(2226) + tmpValue;
            insertFields += /*ENCRYPTED: */OTWB.B(2830483);
            insertFieldsValues = insertFieldsValues + /*ENCRYPTED: */OTWB.B(2830522) + tmpValue;

            // Numeric values pass true to valNull and dates and text do not; Update uses the same
            // split for each column.
            tmpValue = Utils.valNull(Utils.ToDateString(ScheduledReportHistory.Execdate));
            wheres = wheres + /*ENCRYPTED: */OTWB.B(2830567) + tmpValue;
            insertValues = insertValues + /*ENCRYPTED: */OTWB.B(2226) + tmpValue;
            insertFields += /*ENCRYPTED: */OTWB.B(2830600);
            insertFieldsValues = insertFieldsValues + /*ENCRYPTED: */OTWB.B(2830621) + tmpValue;

            tmpValue = Utils.valNull(ScheduledReportHistory.IsCompletedOk.ToString(CultureInfo.InvariantCulture), true);
            insertValues = insertValues + /*ENCRYPTED: */OTWB.B(2226) + tmpValue;
            insertFields += /*ENCRYPTED: */OTWB.B(2027987);
            insertFieldsValues = insertFieldsValues + /*ENCRYPTED: */OTWB.B(2028018) + tmpValue;

            tmpValue = Utils.valNull(ScheduledReportHistory.ErrorMessage);
            insertValues = insertValues + /*ENCRYPTED: */OTWB.B(2226) + tmpValue;
            insertFields += /*ENCRYPTED: */OTWB.B(1860672);
            insertFieldsValues = insertFieldsValues + /*ENCRYPTED: */OTWB.B(1860701) + tmpValue;

            // CreatedBy is nullable, so ToString gives an empty string when it has no value, and
            // valNull receives that.
            tmpValue = Utils.valNull(ScheduledReportHistory.CreatedBy.ToString(), true);
            insertValues = insertValues + /*ENCRYPTED: */OTWB.B(2226) + tmpValue;
            insertFields += /*ENCRYPTED: */OTWB.B(1492285);
            insertFieldsValues = insertFieldsValues + /*ENCRYPTED: */OTWB.B(1492308) + tmpValue;

            tmpValue = Utils.valNull(Utils.ToDateString(ScheduledReportHistory.CreatedOn));
            insertValues = insertValues + /*ENCRYPTED: */OTWB.B(2226) + tmpValue;
            insertFields += /*ENCRYPTED: */OTWB.B(1492337);
            insertFieldsValues = insertFieldsValues + /*ENCRYPTED: */OTWB.B(1492360) + tmpValue;

            // The last three columns take fixed values, not anything from the model.
            tmpValue = /*ENCRYPTED: */OTWB.B(1525);
            insertValues = insertValues + /*ENCRYPTED: */OTWB.B(2226) + tmpValue;
            insertFields += /*ENCRYPTED: */OTWB.B(1492389);
            insertFieldsValues = insertFieldsValues + /*ENCRYPTED: */OTWB.B(1492412) + tmpValue;

            tmpValue = /*ENCRYPTED: */OTWB.B(1525);
            insertValues = insertValues + /*ENCRYPTED: */OTWB.B(2226) + tmpValue;
            insertFields += /*ENCRYPTED: */OTWB.B(1492441);
            insertFieldsValues = insertFieldsValues + /*ENCRYPTED: */OTWB.B(1492464) + tmpValue;

            tmpValue = /*ENCRYPTED: */OTWB.B(1534);
            insertValues = insertValues + /*ENCRYPTED: */OTWB.B(2226) + tmpValue;
            insertFields += /*ENCRYPTED: */OTWB.B(1492493);
            insertFieldsValues = insertFieldsValues + /*ENCRYPTED: */OTWB.B(1492516) + tmpValue;

            // Substring(2) trims the first two characters of the three lists and Substring(5)
            // trims the first five of wheres, before the Replace and the Utils.I call.
            SqlDataReader SQLDR = await Utils.I(/*ENCRYPTED: */OTWB.B(2830648), insertFields.Substring(2), insertValues.Substring(2), insertFieldsValues.Substring(2), wheres.Substring(5).Replace(/*ENCRYPTED: */OTWB.B(1492606), /*ENCRYPTED: */OTWB.B(1492621)));

            return DTO.ScheduledReportHistory(SQLDR);
        }

        public static async Task<List<ScheduledReportHistory>> UpdateScheduledReportHistory(ScheduledReportHistory NewValues)
        {
            await BusinessLogic.ValidateBeforePost(NewValues, Utils.CrudAction.Edit);

            string UpdatedFields = "";
            string wheres = "";
            string tmpValueNew = "";
            string tmpValueOld = "";
            // OldValues must be loaded before any comparison: it is the baseline for each column,
            // and loading it throws on a stale or refused update.
            ScheduledReportHistory OldValues = await GetOldScheduledReportHistory(NewValues);

            // tmpValueOld holds the EntryID here only to build the condition, so the row is picked
            // by EntryID alone.
            tmpValueOld = Utils.valNull(NewValues.EntryID.ToString(CultureInfo.InvariantCulture), true);
            wheres = wheres + /*ENCRYPTED: */OTWB.B(1492638) + tmpValueOld;

            tmpValueNew = Utils.valNull(NewValues.ScheduledReportFK.ToString(CultureInfo.InvariantCulture), true);
            tmpValueOld = Utils.valNull(OldValues.ScheduledReportFK.ToString(CultureInfo.InvariantCulture), true);
            // A column is added only when its formatted new value differs from the stored one.
            // CreatedBy and CreatedOn are never compared.
            if (tmpValueNew != tmpValueOld)
            {
                UpdatedFields = UpdatedFields + /*ENCRYPTED: */OTWB.B(2830522) + tmpValueNew;
            }

            tmpValueNew = Utils.valNull(Utils.ToDateString(NewValues.Execdate));
            tmpValueOld = Utils.valNull(Utils.ToDateString(OldValues.Execdate));
            if (tmpValueNew != tmpValueOld)
                UpdatedFields = UpdatedFields + /*ENCRYPTED: */OTWB.B(2830621) + tmpValueNew;

            tmpValueNew = Utils.valNull(NewValues.IsCompletedOk.ToString(CultureInfo.InvariantCulture), true);
            tmpValueOld = Utils.valNull(OldValues.IsCompletedOk.ToString(CultureInfo.InvariantCulture), true);
            if (tmpValueNew != tmpValueOld)
                UpdatedFields = UpdatedFields + /*ENCRYPTED: */OTWB.B(2028018) + tmpValueNew;

            tmpValueNew = Utils.valNull(NewValues.ErrorMessage);
            tmpValueOld = Utils.valNull(OldValues.ErrorMessage);
            if (tmpValueNew != tmpValueOld)
                UpdatedFields = UpdatedFields + /*ENCRYPTED: */OTWB.B(1860701) + tmpValueNew;

            tmpValueNew = Utils.valNull(NewValues.UpdatedBy.ToString(), true);
            tmpValueOld = Utils.valNull(OldValues.UpdatedBy.ToString(), true);
            if (tmpValueNew != tmpValueOld)
                UpdatedFields = UpdatedFields + /*ENCRYPTED: */OTWB.B(1492412) + tmpValueNew;

            tmpValueNew = Utils.valNull(Utils.ToDateString(NewValues.UpdatedOn));
            tmpValueOld = Utils.valNull(Utils.ToDateString(OldValues.UpdatedOn));
            if (tmpValueNew != tmpValueOld)
                UpdatedFields = UpdatedFields + /*ENCRYPTED: */OTWB.B(1492464) + tmpValueNew;

            tmpValueNew = Utils.valNull(NewValues.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            tmpValueOld = Utils.valNull(OldValues.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (tmpValueNew != tmpValueOld)
                UpdatedFields = UpdatedFields + /*ENCRYPTED: */OTWB.B(1492516) + tmpValueNew;

            // When nothing changed, no update is sent and null is returned, not an empty list.
            if (UpdatedFields == "") return null;

            // UpdatedFields loses its first two characters and wheres its first five before the
            // Utils.K call, and the reader it returns goes to DTO.
            SqlDataReader SQLDR = await Utils.K(/*ENCRYPTED: */OTWB.B(2830648), UpdatedFields.Substring(2), wheres.Substring(5).Replace(/*ENCRYPTED: */OTWB.B(1492606), /*ENCRYPTED: */OTWB.B(1492621)));

            return DTO.ScheduledReportHistory(SQLDR);
        }

        public static async Task<int> DeleteScheduledReportHistory(ScheduledReportHistory Values)
        {
            await BusinessLogic.ValidateBeforePost(Values, Utils.CrudAction.Delete);

            string wheres = "";
            string tmpValue = "";
            // The stored row returned here is discarded; the call is made for the exceptions it
            // throws.
            await GetOldScheduledReportHistory(Values);

            tmpValue = Values.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(tmpValue)) tmpValue = /*ENCRYPTED: */OTWB.B(1525);
            wheres = wheres + /*ENCRYPTED: */OTWB.B(1492638) + tmpValue;

            int DeletedRows = await Utils.M(/*ENCRYPTED: */OTWB.B(2830648), wheres.Substring(5).Replace(/*ENCRYPTED: */OTWB.B(1492606), /*ENCRYPTED: */OTWB.B(1492621)));

            // The count from Utils.M is returned as it is.
            return DeletedRows;
        }

        /// <summary>
        /// Public, so it can be called on its own to get the stored row with these checks applied.
        /// </summary>
        public static async Task<ScheduledReportHistory> GetOldScheduledReportHistory(ScheduledReportHistory NewValue)
        {
            var Rows = await ScheduledReportHistory(NewValue.EntryID);
            // Zero rows or several rows for the EntryID throw.
            if (Rows == null || Rows.Count != 1) throw new Exception(/*ENCRYPTED: */OTWB.B(1492669));
            ScheduledReportHistory OldValue = Rows[0];
            // A SysRowVersion different from the caller's means the row changed after it was read,
            // so the write is refused.
            if (OldValue.SysRowVersion != NewValue.SysRowVersion) throw new Exception(/*ENCRYPTED: */OTWB.B(1492740));

            // Only an updater who is set and differs from a set creator reaches the checks below;
            // otherwise the stored row comes straight back.
            if (NewValue.UpdatedBy.HasValue && OldValue.CreatedBy.HasValue && OldValue.CreatedBy.Value != NewValue.UpdatedBy.Value)
            {
                var Config = await DTO.Config(/*ENCRYPTED: */OTWB.B(14533) + NewValue.UpdatedBy.Value.ToString() + /*ENCRYPTED: */OTWB.B(14705));
                // Any config row found for the updater's id returns the stored row at once and
                // skips the user and role checks.
                if (Config != null && Config.Count > 0)
                    return OldValue;

                var UserData = await DTO.UserData(/*ENCRYPTED: */OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, /*ENCRYPTED: */OTWB.B(1525)) + /*ENCRYPTED: */OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, /*ENCRYPTED: */OTWB.B(1525)) + /*ENCRYPTED: */OTWB.B(393186) + OldValue.CreatedBy.Value.ToString() + /*ENCRYPTED: */OTWB.B(16452) + 1.ToString() + /*ENCRYPTED: */OTWB.B(16477) + 1.ToString());
                // The role query runs only for an active, undeleted first user row; without one,
                // the stored row is returned without it.
                if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                {
                    DataTable DT = await Utils.GetDTAsync(/*ENCRYPTED: */OTWB.B(1492892) + NewValue.UpdatedBy.Value.ToString() + /*ENCRYPTED: */OTWB.B(2226) + OldValue.CreatedBy.Value.ToString() + /*ENCRYPTED: */OTWB.B(1492969), false, "", "");
                    // The update is refused when the query gives no table, no rows, or a first
                    // cell equal to the OTWB.B(1534) value.
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == /*ENCRYPTED: */OTWB.B(1534)) throw new Exception(/*ENCRYPTED: */OTWB.B(1492988));
                    DT = null;
                }
                Config = null;
                UserData = null;
            }
            return OldValue;
        }

        public static async Task<List<ScheduledReportHistory>> ScheduledReportHistory(int EntryID)
        {
            // The EntryID goes in as the @EntryID SqlParameter, not as text joined into the query.
            return DTO.ScheduledReportHistory(await Utils.V("SELECT * FROM [dbo].[tbScheduledReportHistory] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
