/*
 * Reads, permission checks and attachment writes for StaffActivityReport records in the CRUD
 * class. Read overloads build SQL from StaffActivityReport.ALL, a direct SELECT or the
 * StaffActivityReportSearch procedure, run it with Utils.V and map it with
 * DTO.StaffActivityReport. The StaffActivityReport(data) overload reloads the row by EntryID,
 * enforces a matching row version, and checks role, session and manager rules when the updater
 * differs from the creator. The attachment methods validate first, then insert through Utils.I or
 * set IsDeleted through Utils.K on "_Attachment". The delete path also runs GetRecord's version
 * and permission checks.
 */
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
        #region StaffActivityReport

        /// <summary>
        /// Read StaffActivityReport Records by Page Number and Page Size
        /// </summary>
        /// <param name="searchQuery">Criteria</param>
        /// <returns>List of StaffActivityReport</returns>
        public static async Task<List<StaffActivityReport>> StaffActivityReport(string searchQuery, int n, int m)
        {
            // n and m are handed to ALL unchanged as page number and page size.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.StaffActivityReport.ALL(searchQuery, n, m));
            return DTO.StaffActivityReport(dr);
        }

        /// <summary>
        ///  Read the first page of StaffActivityReport Records
        /// </summary>
        /// <returns>Records in List of StaffActivityReport</returns>
        public static async Task<List<StaffActivityReport>> StaffActivityReport()
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.StaffActivityReport.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.StaffActivityReport(dr);
        }

        /// <summary>
        ///  Read StaffActivityReport Record by EntryID
        /// </summary>
        /// <param name="id">EntryID of Record</param>
        /// <returns>Records in List of StaffActivityReport</returns>
        public static async Task<List<StaffActivityReport>> StaffActivityReport(int id)
        {
            // The permission-check overload below relies on this query returning one row per
            // EntryID.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM StaffActivityReport WHERE EntryID=" + id.ToString(CultureInfo.InvariantCulture));
            return DTO.StaffActivityReport(dr);
        }

        /// <summary>
        /// Read StaffActivityReport Records by Page Number and Page Size, filtered by a foreign key
        /// </summary>
        /// <param name="searchQuery">Criteria</param>
        /// <param name="fkName">Name of the foreign key column</param>
        /// <param name="fkValue">Value of the foreign key</param>
        /// <returns>List of StaffActivityReport</returns>
        public static async Task<List<StaffActivityReport>> StaffActivityReport(string searchQuery, string fkName, int fkValue, int n, int m)
        {
            // The column name is spliced into SQL, so it must pass IsColumnName first. Appending "
            // AND name=value" yields valid SQL only when ALL's text ends inside a WHERE clause.
            if (!IsColumnName(fkName)) throw new ArgumentException("Invalid column name.", nameof(fkName));
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.StaffActivityReport.ALL(searchQuery, n, m) + " AND " + fkName + "=" + fkValue.ToString(CultureInfo.InvariantCulture));
            return DTO.StaffActivityReport(dr);
        }

        /// <summary>
        /// Read StaffActivityReport Records by Page Number and Page Size with an additional filter
        /// </summary>
        /// <param name="searchQuery">Criteria</param>
        /// <param name="filter">Additional filter</param>
        /// <returns>List of StaffActivityReport</returns>
        public static async Task<List<StaffActivityReport>> StaffActivityReport(string searchQuery, int n, int m, string filter)
        {
            // The filter text is appended after ALL's output unchanged, so IsFilterCondition is
            // the only gate on it.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.StaffActivityReport.ALL(searchQuery, n, m) + filter);
            return DTO.StaffActivityReport(dr);
        }

        /// <summary>
        /// Read StaffActivityReport Records by staff, user, date and count
        /// </summary>
        /// <returns>List of StaffActivityReport</returns>
        public static async Task<List<StaffActivityReport>> StaffActivityReport(string staffFK, string userFK, string date, string top)
        {
            // Each argument may be the text "null" in any case. That skips its check and reaches
            // the procedure as a SQL NULL token. The parsed number and dateValue only serve the
            // checks and are discarded.
            int number;
            DateTime dateValue;

            if (staffFK.ToLower() != "null" && !int.TryParse(staffFK, out number))
                throw new Exception("Invalid staff value");
            if (userFK.ToLower() != "null" && !int.TryParse(userFK, out number))
                throw new Exception("Invalid user value");
            if (date.ToLower() != "null" && !DateTime.TryParse(date, out dateValue))
                throw new Exception("Invalid date value");
            if (top.ToLower() != "null" && !int.TryParse(top, out number))
                throw new Exception("Invalid count value");

            // Numbers go in unquoted, and only the date is quoted by SingleQuotesExceptNull. For
            // staffFK "12", userFK "NULL" and top "10", the text begins "exec
            // StaffActivityReportSearch @StaffFK=12, @UserFK=NULL" and ends ", @Top=10;".
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("exec StaffActivityReportSearch @StaffFK=" + staffFK + ", @UserFK=" + userFK + ", @Date=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(date) + ", @Top=" + top + ";");
            return DTO.StaffActivityReport(dr);
        }

        /// <summary>
        /// Check that StaffActivityReport may be updated
        /// </summary>
        /// <param name="data">StaffActivityReport Object</param>
        /// <returns></returns>
        public static async Task<StaffActivityReport> StaffActivityReport(StaffActivityReport data)
        {
            // Returns the stored row if allowed, otherwise throws. The checks are exactly one row,
            // then an equal SysRowVersion, then the ownership rules.
            List<StaffActivityReport> list = await StaffActivityReport(data.EntryID);
            // The exception messages here are keys such as "Data.NoRecordsFound" rather than
            // display text.
            if (list == null || list.Count != 1) throw new Exception("Data.NoRecordsFound");
            StaffActivityReport dataR = list[0];

            //If the record is modified
            if (dataR.SysRowVersion != data.SysRowVersion)
                throw new Exception("Error.RecordModified");

            //If the record is not modified, but the same user makes the change, we allow the change as the user is the updater
            if (!(data.UpdatedBy.HasValue && dataR.CreatedBy.HasValue) ||
                (dataR.CreatedBy.Value == data.UpdatedBy.Value)) { } //Allow the action
            else
            {
                // Looks up undeleted RoleAssign rows linked to the Config entry whose AppKey
                // equals the updater id. Any row found allows the change without the later checks.
                var configList = await DTO.Config("SELECT * FROM RoleAssign WHERE IsDeleted=0 AND RoleAssign.ConfigFK=(SELECT EntryID FROM Config WHERE AppKey = '" + data.UpdatedBy.Value + "')");
                if (configList == null || configList.Count == 0)
                {
                    //Access level
                    List<UserData> uList = await DTO.UserData("SELECT * FROM UserData WHERE EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ";exec GenerateSession " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + "," + dataR.CreatedBy.Value.ToString() + "," + 1.ToString() + "," + 1.ToString());
                    // Sends two statements in one batch: a UserData select for the session user
                    // (default "1"), then exec GenerateSession with the session id, the creator
                    // id, 1 and 1. Only the select's rows are mapped. A missing, inactive or
                    // deleted user skips the manager check and allows the change.
                    if (uList != null && uList.Count > 0 && uList[0].IsActive && !uList[0].IsDeleted)
                    {
                        //Condition for manager
                        DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT dbo.ManagerCheckForEmployee(" + data.UpdatedBy.Value.ToString() + "," + dataR.CreatedBy.Value.ToString() + ")", false, "", "");
                        // dbo.ManagerCheckForEmployee is called with updater then creator. A null
                        // table, no rows, or the exact text "Condition Fails" throws
                        // "Error.AccessForbidden". Any other value allows the change.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "Condition Fails")
                        {
                            throw new Exception("Error.AccessForbidden");
                        }
                        dt = null;
                    }
                    uList = null;
                }
                configList = null;
            }
            // The caller receives the database copy, whose fields can differ from the object it
            // passed in.
            return dataR;
        }
        #endregion StaffActivityReport

        #region StaffActivityReportAttachment

        /// <summary>
        /// Create StaffActivityReport Attachment
        /// </summary>
        /// <param name="attachment">Attachment Object</param>
        /// <returns></returns>
        public static async Task<List<StaffActivityReportAttachment>> StaffActivityReportAttachment(StaffActivityReportAttachment attachment)
        {
            // Validates for Create, then builds four strings. fields is the column list, values is
            // the matching value list, and valuesUnsecure holds column=value pairs. searchCriteria
            // holds only StaffActivityReportFK and Filename joined by AND. For FK 5, fields ends
            // as "StaffActivityReportFK, Filename, FileSize, ..." once Substring(2) drops the
            // leading ", ". searchCriteria drops its leading " AND " through Substring(5).
            await BusinessLogic.ValidateBeforePost(attachment, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string fields;
            string searchCriteria;
            string values;
            string valuesUnsecure;
            string value;

            fields = "";
            searchCriteria = "";
            values = "";
            valuesUnsecure = "";

            // The true flag is passed for numeric fields. Text fields such as Filename use
            // valNull's default.
            value = ErpWeb.Services.MyCode.Utils.valNull(attachment.StaffActivityReportFK.ToString(CultureInfo.InvariantCulture), true);
            searchCriteria = searchCriteria + " AND StaffActivityReportFK=" + value;
            valuesUnsecure = valuesUnsecure + ", StaffActivityReportFK=" + value;
            values = values + ", " + value;
            fields += ", StaffActivityReportFK";

            value = ErpWeb.Services.MyCode.Utils.valNull(attachment.Filename);
            searchCriteria = searchCriteria + " AND Filename=" + value;
            valuesUnsecure = valuesUnsecure + ", Filename=" + value;
            values = values + ", " + value;
            fields += ", Filename";

            value = ErpWeb.Services.MyCode.Utils.valNull(attachment.FileSize.ToString(), true);
            valuesUnsecure = valuesUnsecure + ", FileSize=" + value;
            values = values + ", " + value;
            fields += ", FileSize";

            value = ErpWeb.Services.MyCode.Utils.valNull(attachment.MimeType);
            valuesUnsecure = valuesUnsecure + ", MimeType=" + value;
            values = values + ", " + value;
            fields += ", MimeType";

            value = ErpWeb.Services.MyCode.Utils.valNull(attachment.Notes);
            valuesUnsecure = valuesUnsecure + ", Notes=" + value;
            values = values + ", " + value;
            fields += ", Notes";

            value = ErpWeb.Services.MyCode.Utils.valNull(attachment.AttachmentType.ToString(), true);
            valuesUnsecure = valuesUnsecure + ", AttachmentType=" + value;
            values = values + ", " + value;
            fields += ", AttachmentType";

            value = ErpWeb.Services.MyCode.Utils.valNull(attachment.CreatedBy.ToString(), true);
            valuesUnsecure = valuesUnsecure + ", CreatedBy=" + value;
            values = values + ", " + value;
            fields += ", CreatedBy";

            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(attachment.CreatedOn));
            valuesUnsecure = valuesUnsecure + ", CreatedOn=" + value;
            values = values + ", " + value;
            fields += ", CreatedOn";

            // The last three columns are constants, not record values: IsActive 1, IsDeleted 0 and
            // SysRowVersion 0.
            value = "1";
            valuesUnsecure = valuesUnsecure + ", IsActive=" + value;
            values = values + ", " + value;
            fields += ", IsActive";

            value = "0";
            valuesUnsecure = valuesUnsecure + ", IsDeleted=" + value;
            values = values + ", " + value;
            fields += ", IsDeleted";

            value = "0";
            valuesUnsecure = valuesUnsecure + ", SysRowVersion=" + value;
            values = values + ", " + value;
            fields += ", SysRowVersion";

            // In the criteria, "%2C" sequences are turned back into commas before the insert call.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I("_Attachment", fields.Substring(2), values.Substring(2), valuesUnsecure.Substring(2), searchCriteria.Substring(5).Replace("%2C", ","));
            return DTO.StaffActivityReportAttachment(dr);
        }

        /// <summary>
        /// Delete StaffActivityReport Attachment
        /// </summary>
        /// <param name="attachment">StaffActivityReport Attachment Object</param>
        /// <returns></returns>
        public static async Task<List<StaffActivityReportAttachment>> StaffActivityReportAttachmentDelete(StaffActivityReportAttachment attachment)
        {
            // A soft delete. After validation, GetRecord is awaited for its checks, which throw on
            // a missing row, a version mismatch or a refused permission. Only then is IsDeleted
            // set to 1 on the matching EntryID. The reader is disposed after DTO maps it.
            await BusinessLogic.ValidateBeforePost(attachment, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            StaffActivityReportAttachment data = await GetRecord(attachment);
            using (SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K("_Attachment", "IsDeleted=1", "EntryID=" + attachment.EntryID))
            {
                return DTO.StaffActivityReportAttachment(dr);
            }
        }


        #endregion StaffActivityReportAttachment
    }
}
