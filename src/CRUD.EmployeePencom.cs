/*
 * Updates, deletes and reads EmployeePencom rows by building SQL text, passing it to Utils helpers
 * and mapping the returned reader with DTO.EmployeePencom. Update and Delete first await
 * BusinessLogic.ValidateBeforePost, then GetLastEntry. GetLastEntry reloads the row by EntryID and
 * throws on a missing row or a SysRowVersion mismatch. When the updater is not the creator, it
 * also checks an AllowEditOthersEntries config entry, the creator's user record and an
 * EmployeeSupervisor link. Update sends only the columns whose formatted value changed. The read
 * overloads cover the default page, a single EntryID, a lookup by employee, manager and start
 * date, and paged lookups with a column filter or a suffix.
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
        /// Returns null without writing when no column changed. Otherwise it returns the list that
        /// DTO.EmployeePencom maps from the reader Utils.K yields.
        /// </summary>
        public static async Task<List<EmployeePencom>> Update(EmployeePencom model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Edit);

            string SQLFieldNames;
            string SQLValues;
            SQLFieldNames = "";
            SQLValues = "";
            string ModelValue = "";
            string LastValue = "";
            // Must run before the comparisons: it supplies the stored values and throws for a
            // missing, stale or forbidden record.
            EmployeePencom lastEntry = await GetLastEntry(model);

            ModelValue = Utils.valNull(model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // Going by the code, SQLValues holds the WHERE text and SQLFieldNames the SET list.
            // EntryID goes only into the WHERE text, so it is never updated.
            SQLValues = SQLValues + " AND EntryID=" + ModelValue;
            ModelValue = Utils.valNull(model.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            LastValue = Utils.valNull(lastEntry.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            // A column is appended only when the new formatted text differs from the stored text.
            // EmployeeFK 12 on both sides adds nothing; a change from 12 to 15 appends ",
            // EmployeeFK=" followed by the formatted 15.
            if (ModelValue != LastValue) SQLFieldNames = SQLFieldNames + ", EmployeeFK=" + ModelValue;
            ModelValue = Utils.valNull(model.PencomManagerFK.ToString(CultureInfo.InvariantCulture), true);
            LastValue = Utils.valNull(lastEntry.PencomManagerFK.ToString(CultureInfo.InvariantCulture), true);
            if (ModelValue != LastValue) SQLFieldNames = SQLFieldNames + ", PencomManagerFK=" + ModelValue;
            // Dates are compared after Utils.ToDateString, so two values that format to the same
            // text count as unchanged.
            ModelValue = Utils.valNull(Utils.ToDateString(model.DateStarted));
            LastValue = Utils.valNull(Utils.ToDateString(lastEntry.DateStarted));
            if (ModelValue != LastValue) SQLFieldNames = SQLFieldNames + ", DateStarted=" + ModelValue;
            ModelValue = Utils.valNull(Utils.ToDateString(model.DateStopped));
            LastValue = Utils.valNull(Utils.ToDateString(lastEntry.DateStopped));
            if (ModelValue != LastValue) SQLFieldNames = SQLFieldNames + ", DateStopped=" + ModelValue;
            ModelValue = Utils.valNull(model.UpdatedBy.ToString(), true);
            LastValue = Utils.valNull(lastEntry.UpdatedBy.ToString(), true);
            if (ModelValue != LastValue) SQLFieldNames = SQLFieldNames + ", UpdatedBy=" + ModelValue;
            ModelValue = Utils.valNull(Utils.ToDateString(model.UpdatedOn));
            LastValue = Utils.valNull(Utils.ToDateString(lastEntry.UpdatedOn));
            if (ModelValue != LastValue) SQLFieldNames = SQLFieldNames + ", UpdatedOn=" + ModelValue;
            ModelValue = Utils.valNull(model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            LastValue = Utils.valNull(lastEntry.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (ModelValue != LastValue) SQLFieldNames = SQLFieldNames + ", IsDeleted=" + ModelValue;
            // PencomID is text, so valNull is called without the second argument, as for other
            // text columns.
            ModelValue = Utils.valNull(model.PencomID);
            LastValue = Utils.valNull(lastEntry.PencomID);
            if (ModelValue != LastValue) SQLFieldNames = SQLFieldNames + ", PencomID=" + ModelValue;

            // Null rather than an empty list signals that nothing changed and no SQL was sent.
            if (SQLFieldNames == "") return null;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ", so "
            // AND EntryID=9" becomes "EntryID=9". The Replace of ", N'" with " N'" applies to the
            // WHERE text only.
            SqlDataReader r = await Utils.K("EmployeePencom",
                       SQLFieldNames.Substring(2),
                       SQLValues.Substring(5).Replace(", N'", " N'")
                     );
            List<EmployeePencom> x = DTO.EmployeePencom(r);
            return x;
        }

        /// <summary>
        /// Returns the int from Utils.M for the row whose EntryID matches, and only after
        /// validation and GetLastEntry have both passed.
        /// </summary>
        public static async Task<int> Delete(EmployeePencom model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Delete);

            // Checkout if this Business can be Deleted...
            string SQLMsg;
            string ActionKeyParameters;
            SQLMsg = "";
            ActionKeyParameters = "";
            // Awaited only for its checks: it throws before the delete text is built if the record
            // is missing, stale or protected.
            EmployeePencom lastEntry = await GetLastEntry(model);

            ActionKeyParameters = model.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(ActionKeyParameters)) ActionKeyParameters = "null";
            SQLMsg = SQLMsg + " AND EntryID=" + ActionKeyParameters;

            int i = await Utils.M("EmployeePencom",
                     SQLMsg.Substring(5).Replace(", N'", " N'")
                   );

            return i;
        }

        /// <summary>
        /// Returns the stored copy of the model's row and guards it. Exactly one row must exist,
        /// its SysRowVersion must equal the model's, and a change by someone other than the creator
        /// must pass the checks below.
        /// </summary>
        private static async Task<EmployeePencom> GetLastEntry(EmployeePencom model)
        {
            List<EmployeePencom> entries = await EmployeePencom(model.EntryID);
            if (entries == null || entries.Count != 1) throw new Exception("The record could not be found.");
            EmployeePencom lastEntry = entries[0];
            if (lastEntry.SysRowVersion != model.SysRowVersion) throw new Exception("The record has been changed by another user. Reload it and try again.");

            // These checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ; otherwise the stored row is returned unchecked.
            if (model.UpdatedBy.HasValue && lastEntry.CreatedBy.HasValue && lastEntry.CreatedBy.Value != model.UpdatedBy.Value)
            {
                // A config row named AllowEditOthersEntries whose value equals the updater's id
                // allows the edit outright.
                List<Config> config = await DTO.Config("ConfigName=N'AllowEditOthersEntries' AND ConfigValue=N'" + model.UpdatedBy.Value.ToString() + "'");
                if (config != null && config.Count > 0) return lastEntry;

                // Looks up the creator's user record, passing the session user id and session id,
                // with the text "null" used when a session value is missing.
                List<UserData> users = await DTO.UserData("@ActionEmployeeFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                                                          + ", @SessionID=N'" + Utils.GetSessionValue(Sessions.SessionID, "null")
                                                          + "', @EntryID=" + lastEntry.CreatedBy.Value.ToString()
                                                          + ", @PageNo=1, @PageSize=1");
                // If the creator has no active, undeleted user record, the edit is allowed without
                // the supervisor check.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // Counts undeleted EmployeeSupervisor rows in which the updater supervises the
                    // creator. A null table, no rows or a count of 0 throws.
                    DataTable dt = await Utils.GetDTAsync("SELECT COUNT(*) FROM EmployeeSupervisor WHERE SupervisorFK=" + model.UpdatedBy.Value.ToString()
                                                          + " AND EmployeeFK=" + lastEntry.CreatedBy.Value.ToString()
                                                          + " AND IsDeleted=0", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not permitted to change a record entered by another user.");
                }
            }

            return lastEntry;
        }

        /// <summary>
        /// Empty condition with the default page number and size from Utils.
        /// </summary>
        public static async Task<List<EmployeePencom>> EmployeePencom()
        {
            SqlDataReader r = await Utils.V(ErpWeb.Services.Models.EmployeePencom.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.EmployeePencom(r);
        }

        /// <summary>
        /// Reads one row by EntryID. GetLastEntry treats any count other than one as not found.
        /// </summary>
        public static async Task<List<EmployeePencom>> EmployeePencom(int entryID)
        {
            SqlDataReader r = await Utils.V("SELECT * FROM EmployeePencom WHERE EntryID=" + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.EmployeePencom(r);
        }

        /// <summary>
        /// Each argument is either the text "null" in any case, which becomes an IS NULL test, or
        /// must parse as an int or a DateTime; otherwise the method throws before building SQL.
        /// DateTime.TryParse uses the current culture. A null argument throws
        /// NullReferenceException at ToLower. For example, ("5", "null", date) gives "EmployeeFK=5
        /// AND PencomManagerFK IS NULL AND DateStarted=" followed by the date as quoted by
        /// Utils.SingleQuotesExceptNull.
        /// </summary>
        public static async Task<List<EmployeePencom>> EmployeePencom(string employeeFK, string pencomManagerFK, string dateStarted)
        {
            int intValue;
            DateTime dateValue;
            if (employeeFK.ToLower() != "null" && !int.TryParse(employeeFK, out intValue))
                throw new Exception("The employee is not valid.");
            if (pencomManagerFK.ToLower() != "null" && !int.TryParse(pencomManagerFK, out intValue))
                throw new Exception("The pension manager is not valid.");
            if (dateStarted.ToLower() != "null" && !DateTime.TryParse(dateStarted, out dateValue))
                throw new Exception("The start date is not valid.");

            SqlDataReader r = await Utils.V("SELECT * FROM EmployeePencom WHERE EmployeeFK" + (employeeFK.ToLower() == "null" ? " IS NULL" : "=" + employeeFK)
                                            + " AND PencomManagerFK" + (pencomManagerFK.ToLower() == "null" ? " IS NULL" : "=" + pencomManagerFK)
                                            + " AND DateStarted" + (dateStarted.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(dateStarted)));
            return DTO.EmployeePencom(r);
        }

        public static async Task<List<EmployeePencom>> EmployeePencom(string where, int pageNo, int pageSize)
        {
            SqlDataReader r = await Utils.V(ErpWeb.Services.Models.EmployeePencom.ALL(where, pageNo, pageSize));
            return DTO.EmployeePencom(r);
        }

        /// <summary>
        /// fieldName must pass IsColumnName. The filter " AND fieldName=value" is appended after
        /// the text ALL returns, so "PencomManagerFK" with 3 adds " AND PencomManagerFK=3".
        /// </summary>
        public static async Task<List<EmployeePencom>> EmployeePencom(string where, string fieldName, int fieldValue, int pageNo, int pageSize)
        {
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            SqlDataReader r = await Utils.V(ErpWeb.Services.Models.EmployeePencom.ALL(where, pageNo, pageSize)
                                            + " AND " + fieldName
                                            + "=" + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.EmployeePencom(r);
        }

        public static async Task<List<EmployeePencom>> EmployeePencom(string where, int pageNo, int pageSize, string orderBy)
        {
            // orderBy must pass IsFilterCondition and is appended with no separator.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader r = await Utils.V(ErpWeb.Services.Models.EmployeePencom.ALL(where, pageNo, pageSize) + orderBy);
            return DTO.EmployeePencom(r);
        }
    }
}
