/*
 * Reads EmployeeAttendance rows, guards an attendance edit and inserts EmployeeAttendanceDetails
 * rows. Reads go through EmployeeAttendance.ALL, a direct EntryID query or the
 * EmployeeAttendanceByPeriod procedure, and every reader is mapped by DTO.EmployeeAttendance.
 * EditEmployeeAttendance reloads the row, rejects a changed SysRowVersion and, when the editor is
 * not the creator, needs a Config entry or a supervisor link. AddEmployeeAttendanceDetails
 * validates the item, then passes column, value, update and key lists to Utils.I.
 */
using System;
using System.IO;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Only checks and returns the stored row; it writes nothing itself.
        /// </summary>
        internal static async Task<EmployeeAttendance> EditEmployeeAttendance(EmployeeAttendance FormInternal)
        {
            // The named argument selects the int overload, which queries by EntryID.
            List<EmployeeAttendance> cList = await Models.CRUD.EmployeeAttendance(entryID: FormInternal.EntryID);

            // Exactly one row must come back; none or several throw.
            if (cList == null || cList.Count != 1) throw new Exception("Error Employee Attendance Load the Data");
            EmployeeAttendance cDataRow = cList[0];


            // A different SysRowVersion means the row changed after the list was loaded.
            if (cDataRow.SysRowVersion != FormInternal.SysRowVersion) throw new Exception("Error Employee Attendance item was modified, refresh list");
            // The extra checks run only when UpdatedBy and the stored CreatedBy both have values
            // and those values differ.
            if (FormInternal.UpdatedBy.HasValue && cDataRow.CreatedBy.HasValue && cDataRow.CreatedBy.Value != FormInternal.UpdatedBy.Value)
            {

                // Any non-deleted Config row created by the updater allows the edit.
                List<Config> cListEAEC = await DTO.Config(" isnull(IsDeleted,0)=0 and CreatedBy=" + FormInternal.UpdatedBy.Value.ToString());

                if (cListEAEC == null || cListEAEC.Count == 0)
                {
                    // Otherwise the session's user id, the session id and the creator's id must
                    // match a UserData row that is active and valid at the current date. Missing
                    // session values become the text null.
                    List<UserData> cListUD = await DTO.UserData("UserData.IsDeleted=0 and T1.UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and T1.SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + " and UserData.EntryID=" + cDataRow.CreatedBy.Value.ToString() + " and GETDATE() between UserData.ValidSince and isnull(UserData.ValidTill,GETDATE()) and UserData.IsActive=" + 1.ToString() + " and T1.IsActive=" + 1.ToString());

                    if (cListUD != null && cListUD.Count > 0 && cListUD[0].IsActive && !cListUD[0].IsDeleted)
                    {
                        // The updater must then appear in EmployeeAttendanceEditSupervisors with
                        // the creator as supervisor. No row, or a first value of "0", refuses the
                        // edit.
                        DataTable cdtPMEAE = await ErpWeb.Services.MyCode.Utils.GetDTAsync(" select top 1 EntryID from EmployeeAttendanceEditSupervisors where EmployeeFK=" + FormInternal.UpdatedBy.Value.ToString() + " and SupervisorFK=" + cDataRow.CreatedBy.Value.ToString());

                        if (cdtPMEAE == null || cdtPMEAE.Rows.Count == 0 || cdtPMEAE.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Error Employee Attendance Unable to Edit, not created by you");
                        }
                    }
                }
            }

            return cDataRow;
        }

        internal static async Task<List<EmployeeAttendance>> EmployeeAttendance()
        {
            // Uses an empty filter and the default page number and page size.
            SqlDataReader c = await MyCode.Utils.V(global::ErpWeb.Services.Models.EmployeeAttendance.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.EmployeeAttendance(c);
        }

        internal static async Task<List<EmployeeAttendance>> EmployeeAttendance(int entryID)
        {
            // The id is appended in invariant-culture form.
            SqlDataReader c = await MyCode.Utils.V("select * from EmployeeAttendance where EntryID=" + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.EmployeeAttendance(c);
        }

        internal static async Task<List<EmployeeAttendance>> EmployeeAttendance(string employeeFK, string dateFrom, string dateTo)
        {
            int employeeID;
            DateTime date;
            // Each argument must be the text null (in any case) or must parse, as an int or a
            // date; "NULL" passes and "abc" throws. The parsed values are discarded and the
            // original strings are used.
            if (employeeFK.ToLower() != "null" && !int.TryParse(employeeFK, out employeeID)) throw new Exception("Error Employee Attendance invalid employee");
            if (dateFrom.ToLower() != "null" && !DateTime.TryParse(dateFrom, out date)) throw new Exception("Error Employee Attendance invalid date from");
            if (dateTo.ToLower() != "null" && !DateTime.TryParse(dateTo, out date)) throw new Exception("Error Employee Attendance invalid date to");

            // A null-text date becomes bare null. Any other date is wrapped in single quotes with
            // inner quotes doubled. employeeFK is inserted as given, and the check above limits it
            // to an int or null.
            SqlDataReader c = await MyCode.Utils.V("exec EmployeeAttendanceByPeriod @EmployeeFK=" + employeeFK + ", @DateFrom=" + (dateFrom.ToLower() == "null" ? "null" : "'" + dateFrom.Replace("'", "''") + "'") + ", @DateTo=" + (dateTo.ToLower() == "null" ? "null" : "'" + dateTo.Replace("'", "''") + "'"));
            return DTO.EmployeeAttendance(c);
        }

        internal static async Task<List<EmployeeAttendance>> EmployeeAttendance(string where, int skipCount, int pageSize)
        {
            SqlDataReader c = await MyCode.Utils.V(global::ErpWeb.Services.Models.EmployeeAttendance.ALL(where, skipCount, pageSize));
            return DTO.EmployeeAttendance(c);
        }

        internal static async Task<List<EmployeeAttendance>> EmployeeAttendance(string where, string extraValue, int extraID, int skipCount, int pageSize)
        {
            // A null extraValue becomes an empty string. The value is quoted with inner quotes
            // doubled and appended after ", ", followed by extraID.
            SqlDataReader c = await MyCode.Utils.V(global::ErpWeb.Services.Models.EmployeeAttendance.ALL(where, skipCount, pageSize) + ", '" + (extraValue ?? "").Replace("'", "''") + "', " + extraID.ToString(CultureInfo.InvariantCulture));
            return DTO.EmployeeAttendance(c);
        }

        internal static async Task<List<EmployeeAttendance>> EmployeeAttendance(string where, int skipCount, int pageSize, string ColumnNameValues)
        {
            // The column text must pass IsFilterCondition and is appended directly.
            if (!IsFilterCondition(ColumnNameValues)) throw new Exception("Invalid filter");
            SqlDataReader c = await MyCode.Utils.V(global::ErpWeb.Services.Models.EmployeeAttendance.ALL(where, skipCount, pageSize) + ColumnNameValues);
            return DTO.EmployeeAttendance(c);
        }

        internal static async Task<List<EmployeeAttendanceDetails>> AddEmployeeAttendanceDetails(EmployeeAttendanceDetails FormInternal)
        {
            // Validation runs with the Create action before the lists are built.
            await BusinessLogic.ValidateBeforePost(FormInternal, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            // columns, values and updates grow in step with ", " prefixes. where collects " and
            // Column=value" terms for the two foreign keys only.
            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string updates = "";

            value = ErpWeb.Services.MyCode.Utils.valNull(FormInternal.EmployeeAttendanceFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + " and EmployeeAttendanceFK=" + value;
            values = values + ", " + value;
            columns += ", EmployeeAttendanceFK";
            updates = updates + ", EmployeeAttendanceFK=" + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(FormInternal.AttendedPersonFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + " and AttendedPersonFK=" + value;
            values = values + ", " + value;
            columns += ", AttendedPersonFK";
            updates = updates + ", AttendedPersonFK=" + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(FormInternal.Notes);
            values = values + ", " + value;
            columns += ", Notes";
            updates = updates + ", Notes=" + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(FormInternal.CreatedBy.ToString(), true);
            values = values + ", " + value;
            columns += ", CreatedBy";
            updates = updates + ", CreatedBy=" + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(FormInternal.CreatedOn));
            values = values + ", " + value;
            columns += ", CreatedOn";
            updates = updates + ", CreatedOn=" + value;

            // UpdatedBy and UpdatedOn are always inserted as null and IsDeleted as 0.
            value = "null";
            values = values + ", " + value;
            columns += ", UpdatedBy";
            updates = updates + ", UpdatedBy=" + value;

            value = "null";
            values = values + ", " + value;
            columns += ", UpdatedOn";
            updates = updates + ", UpdatedOn=" + value;

            value = "0";
            values = values + ", " + value;
            columns += ", IsDeleted";
            updates = updates + ", IsDeleted=" + value;

            // Substring(2) and Substring(5) remove the leading separators. Any "=null" in the key
            // becomes " is null", since an equality test against NULL never matches in SQL: for
            // example, "AttendedPersonFK=null" becomes "AttendedPersonFK is null".
            SqlDataReader c = await ErpWeb.Services.MyCode.Utils.I("EmployeeAttendanceDetails", columns.Substring(2), values.Substring(2), updates.Substring(2), where.Substring(5).Replace("=null", " is null"));
            return DTO.EmployeeAttendanceDetails(c);
        }
    }
}
