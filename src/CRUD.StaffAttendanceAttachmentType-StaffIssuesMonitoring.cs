/*
 * Reads StaffAttendanceAttachmentType rows through the model's ALL query text, and adds, edits,
 * deletes and reads StaffIssuesMonitoring rows; each returned SqlDataReader is mapped through DTO.
 * Add builds parallel field, value, assignment and filter lists and hands them to Utils.I in one
 * call. Edit and Delete first run BusinessLogic.ValidateBeforePost and then
 * GetOriginalStaffIssuesMonitoring. That method reloads the row by EntryID, enforces SysRowVersion
 * and may check the updater's right to change another user's row. After that, Edit sends only the
 * changed columns to Utils.K, and Delete passes the key filter to Utils.M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Get record(s) of "StaffAttendanceAttachmentType" table based on criterias provided.
        /// </summary>
        /// <param name="ByAttTypeEntryID">Record with EntryID = "ByAttTypeEntryID". Value = 0 indicate no filter required</param>
        /// <param name="ByEntryCreatedBy">Record created by "ByEntryCreatedBy". Value = 0 indicate no filter required</param>
        /// <returns></returns>
        public static async Task<List<StaffAttendanceAttachmentType>> StaffAttendanceAttachmentType(string ActionType, int ByAttTypeEntryID, int ByEntryCreatedBy)
        {
            SqlDataReader myDR = await Utils.V(ErpWeb.Services.Models.StaffAttendanceAttachmentType.ALL(ActionType, ByAttTypeEntryID, ByEntryCreatedBy));
            return DTO.StaffAttendanceAttachmentType(myDR);
        }
        /// <summary>
        /// Get record(s) of "StaffAttendanceAttachmentType" table based on criterias provided.
        /// </summary>
        /// <param name="ByAttTypeEntryID">Record with EntryID = "ByAttTypeEntryID". Value = 0 indicate no filter required</param>
        /// <param name="ByEntryCreatedBy">Record created by "ByEntryCreatedBy". Value = 0 indicate no filter required</param>
        /// <returns></returns>
        public static async Task<List<StaffAttendanceAttachmentType>> StaffAttendanceAttachmentType(string ActionType, int ByAttTypeEntryID, int ByEntryCreatedBy, string WHERE)
        {
            // WHERE must pass IsFilterCondition before it is appended to the ALL text; otherwise
            // nothing is run.
            if (!IsFilterCondition(WHERE)) throw new Exception("Invalid filter");
            SqlDataReader myDR = await Utils.V(ErpWeb.Services.Models.StaffAttendanceAttachmentType.ALL(ActionType, ByAttTypeEntryID, ByEntryCreatedBy) + WHERE);
            return DTO.StaffAttendanceAttachmentType(myDR);
        }
        /// <summary>
        /// Get record(s) of "StaffAttendanceAttachmentType" table based on criterias provided.
        /// </summary>
        /// <param name="ByAttTypeEntryID">Record with EntryID = "ByAttTypeEntryID". Value = 0 indicate no filter required</param>
        /// <param name="ByEntryCreatedBy">Record created by "ByEntryCreatedBy". Value = 0 indicate no filter required</param>
        /// <returns></returns>
        public static async Task<List<StaffAttendanceAttachmentType>> StaffAttendanceAttachmentType(string ActionType, string WHERE, int ByParentEntryID, int ByAttTypeEntryID, int ByEntryCreatedBy)
        {
            // WHERE and then ByParentEntryID are appended directly after the ALL text with nothing
            // between them, so the id text follows the last character of WHERE.
            SqlDataReader myDR = await Utils.V(ErpWeb.Services.Models.StaffAttendanceAttachmentType.ALL(ActionType, ByAttTypeEntryID, ByEntryCreatedBy) + WHERE + ByParentEntryID.ToString(CultureInfo.InvariantCulture));//ByParentEntryID needed when getting child record(s)
            return DTO.StaffAttendanceAttachmentType(myDR);
        }

        /// <summary>
        /// Add staffissuesmonitoring
        /// </summary>
        /// <param name="rec"></param>
        /// <returns>Added record(s)</returns>
        public static async Task<List<StaffIssuesMonitoring>> AddStaffIssuesMonitoring(StaffIssuesMonitoring rec)
        {
            // Validation runs before any list is built, so a rejected record never reaches
            // Utils.I.
            await BusinessLogic.ValidateBeforePost(rec, Utils.CrudAction.Create);
            // The four lists grow in step, and each entry starts with a separator that the
            // Substring calls strip before Utils.I is called.
            string FieldList = string.Empty, Where = string.Empty, FormElementValue = string.Empty, ValueList = string.Empty, Updated = string.Empty;

            FormElementValue = Utils.valNull(rec.StaffReportIssuesFK.ToString(CultureInfo.InvariantCulture), true);
            // Only StaffReportIssuesFK and TrackingBy enter Where, so these two columns alone form
            // the condition given to Utils.I alongside the field, value and assignment lists.
            Where = Where + " AND StaffReportIssuesFK = " + FormElementValue;
            ValueList = ValueList + ", " + FormElementValue;
            FieldList = FieldList + ", StaffReportIssuesFK";
            Updated = Updated + ", StaffReportIssuesFK = " + FormElementValue;

            FormElementValue = Utils.valNull(rec.TrackingBy.ToString(CultureInfo.InvariantCulture), true);
            Where = Where + " AND TrackingBy = " + FormElementValue;
            ValueList = ValueList + ", " + FormElementValue;
            FieldList = FieldList + ", TrackingBy";
            Updated = Updated + ", TrackingBy = " + FormElementValue;

            // CreatedBy and CreatedOn come from the record but are left out of Where.
            FormElementValue = Utils.valNull(rec.CreatedBy.ToString(), true);
            ValueList = ValueList + ", " + FormElementValue;
            FieldList = FieldList + ", CreatedBy";
            Updated = Updated + ", CreatedBy = " + FormElementValue;

            FormElementValue = Utils.valNull(Utils.ToDateString(rec.CreatedOn));
            ValueList = ValueList + ", " + FormElementValue;
            FieldList = FieldList + ", CreatedOn";
            Updated = Updated + ", CreatedOn = " + FormElementValue;

            // UpdatedBy, UpdatedOn and IsDeleted are fixed as NULL, NULL and 0 for a new row,
            // whatever the record holds.
            FormElementValue = "NULL";
            ValueList = ValueList + ", " + FormElementValue;
            FieldList = FieldList + ", UpdatedBy";
            Updated = Updated + ", UpdatedBy = " + FormElementValue;

            FormElementValue = "NULL";
            ValueList = ValueList + ", " + FormElementValue;
            FieldList = FieldList + ", UpdatedOn";
            Updated = Updated + ", UpdatedOn = " + FormElementValue;

            FormElementValue = "0";
            ValueList = ValueList + ", " + FormElementValue;
            FieldList = FieldList + ", IsDeleted";
            Updated = Updated + ", IsDeleted = " + FormElementValue;

            // Where starts with " AND ", which is five characters, so Substring(5) leaves
            // "StaffReportIssuesFK = " plus the first value, then " AND TrackingBy = " plus the
            // second. The other lists start with ", " and lose two characters, giving for example
            // "StaffReportIssuesFK, TrackingBy, CreatedBy, ...".
            SqlDataReader myDR = await Utils.I("StaffIssuesMonitoring", FieldList.Substring(2), ValueList.Substring(2), Updated.Substring(2), Where.Substring(5).Replace(", ", " AND "));
            return DTO.StaffIssuesMonitoring(myDR);
        }

        /// <summary>
        /// Edit staffissuesmonitoring
        /// </summary>
        /// <param name="rec"></param>
        /// <returns>Updated record(s). null indicate no changes found</returns>
        public static async Task<List<StaffIssuesMonitoring>> EditStaffIssuesMonitoring(StaffIssuesMonitoring rec)
        {
            // Returns null when no compared column differs; otherwise it returns the rows mapped
            // from the reader that Utils.K returns.
            await BusinessLogic.ValidateBeforePost(rec, Utils.CrudAction.Edit);
            string Updated = string.Empty, Where = string.Empty, FormElementValue = string.Empty, OriElementValue = string.Empty;
            // Throws if the row is missing, stale or not editable by the updater; the returned row
            // is the baseline for every comparison below.
            StaffIssuesMonitoring oriRow = await CRUD.GetOriginalStaffIssuesMonitoring(rec);

            // EntryID only feeds Where, the key filter, and is never compared or updated.
            FormElementValue = Utils.valNull(rec.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Where = Where + ", EntryID = " + FormElementValue;

            // Each column is added to Updated only when the formatted new and stored values
            // differ, so unchanged columns are never sent.
            FormElementValue = Utils.valNull(rec.StaffReportIssuesFK.ToString(CultureInfo.InvariantCulture), true);
            OriElementValue = Utils.valNull(oriRow.StaffReportIssuesFK.ToString(CultureInfo.InvariantCulture), true);
            if (FormElementValue != OriElementValue)
            {
                Updated = Updated + ", StaffReportIssuesFK = " + FormElementValue;
            }

            FormElementValue = Utils.valNull(rec.TrackingBy.ToString(CultureInfo.InvariantCulture), true);
            OriElementValue = Utils.valNull(oriRow.TrackingBy.ToString(CultureInfo.InvariantCulture), true);
            if (FormElementValue != OriElementValue)
            {
                Updated = Updated + ", TrackingBy = " + FormElementValue;
            }

            FormElementValue = Utils.valNull(rec.UpdatedBy.ToString(), true);
            OriElementValue = Utils.valNull(oriRow.UpdatedBy.ToString(), true);
            if (FormElementValue != OriElementValue)
            {
                Updated = Updated + ", UpdatedBy = " + FormElementValue;
            }

            // Dates are compared as ToDateString text rather than as DateTime values.
            FormElementValue = Utils.valNull(Utils.ToDateString(rec.UpdatedOn));
            OriElementValue = Utils.valNull(Utils.ToDateString(oriRow.UpdatedOn));
            if (FormElementValue != OriElementValue)
            {
                Updated = Updated + ", UpdatedOn = " + FormElementValue;
            }

            FormElementValue = Utils.valNull(rec.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OriElementValue = Utils.valNull(oriRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (FormElementValue != OriElementValue)
            {
                Updated = Updated + ", IsDeleted = " + FormElementValue;
            }

            if (Updated == "")
            {
                return null;
            }

            // Where holds ", EntryID = " plus the key. Substring(2) strips the separator, and the
            // Replace turns any remaining ", " into AND.
            var task = Utils.K("StaffIssuesMonitoring", Updated.Substring(2), Where.Substring(2).Replace(", ", " AND "));
            SqlDataReader myDR = await task;
            return DTO.StaffIssuesMonitoring(myDR);
        }

        /// <summary>
        /// Delete StaffIssuesMonitoring based on the primary key.
        /// </summary>
        /// <param name="rec"></param>
        /// <returns>Result of the delete</returns>
        public static async Task<int> DeleteStaffIssuesMonitoring(StaffIssuesMonitoring rec)
        {
            await BusinessLogic.ValidateBeforePost(rec, Utils.CrudAction.Delete);
            string Where = string.Empty, KeyValue = string.Empty;

            // Called for its checks only: a missing, stale or off-limits row throws before the
            // delete filter is built.
            StaffIssuesMonitoring oriRow = await CRUD.GetOriginalStaffIssuesMonitoring(rec);

            KeyValue = rec.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(KeyValue)) { KeyValue = "1"; }
            Where = Where + ", EntryID = " + KeyValue;

            // Returns the integer result of Utils.M for the filter "EntryID = " plus the key.
            int myInt = await Utils.M("StaffIssuesMonitoring", Where.Substring(2).Replace(", ", " AND "));
            return myInt;
        }
        /// <summary>
        /// Shared by Edit and Delete. It reloads the stored row by EntryID, requires exactly one
        /// match and a matching SysRowVersion, then applies the ownership rules below.
        /// </summary>
        private static async Task<StaffIssuesMonitoring> GetOriginalStaffIssuesMonitoring(StaffIssuesMonitoring rec)
        {
            List<StaffIssuesMonitoring> oriRows = await CRUD.StaffIssuesMonitoring(rec.EntryID);
            if (oriRows == null || oriRows.Count != 1)
            {
                throw new System.Exception("Record not found.");
            }
            StaffIssuesMonitoring oriRow = oriRows[0];
            // A SysRowVersion that differs from the stored one means the row changed after the
            // caller read it, so the write is refused.
            if (oriRow.SysRowVersion != rec.SysRowVersion)
            {
                throw new System.Exception("sys_row_version outdated. Record may have been updated by other user.");
            }
            // The right check applies only when both the updater and the creator are set and they
            // differ.
            if (rec.UpdatedBy.HasValue && oriRow.CreatedBy.HasValue && oriRow.CreatedBy.Value != rec.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("SELECT * FROM Config WHERE NonAllowEditUserEntryID = " + rec.UpdatedBy.Value.ToString() + " AND Fields != ''");
                // Any Config row naming the updater in NonAllowEditUserEntryID with a non-empty
                // Fields value returns the row at once, skipping the checks below.
                if (configs != null && configs.Count > 0)
                {
                    return oriRow;
                }
                // Fetches at most one tbUser row, joined to fnTableCheckAccessRights. That
                // function is called with the session user, the session id, the creator id and two
                // fixed text arguments. Missing session values become the text NULL.
                List<UserData> users = await DTO.UserData(" SELECT TOP 1 tbUser.* FROM tbUser INNER JOIN (SELECT * FROM fnTableCheckAccessRights('" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "', " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " + oriRow.CreatedBy.Value.ToString() + ", 'Evsatro', 'RO') ) AS tbEvsatro ON " + 1.ToString() + " = " + 1.ToString());
                // When no active, undeleted user row comes back, fnCanUpdateRecordOf is not
                // consulted and the row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable getDT = await Utils.GetDTAsync("SELECT dbo.fnCanUpdateRecordOf(" + rec.UpdatedBy.Value.ToString() + ", " + oriRow.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null or empty result, or a first cell of "0", refuses the write.
                    if (!(getDT != null && getDT.Rows.Count != 0) || getDT.Rows[0][0].ToString() == "0")
                    {
                        throw new System.Exception("Insufficient User Right to Update Staff Attendance Report");
                    }
                }
            }

            return oriRow;
        }

        /// <summary>
        /// Unlike the other lookups here, the key is passed as a SqlParameter rather than joined
        /// into the SQL text.
        /// </summary>
        public static async Task<List<StaffIssuesMonitoring>> StaffIssuesMonitoring(int EntryID)
        {
            return DTO.StaffIssuesMonitoring(await Utils.V("SELECT * FROM [dbo].[tbStaffIssuesMonitoring] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
