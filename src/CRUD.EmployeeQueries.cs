/*
 * Reads EmployeeQueries rows and guards edits to them. Each read overload builds SQL from
 * TblEmployee, a stored procedure or the EmployeeQueries ALL builder, awaits Utils.V and maps the
 * reader with DTO.EmployeeQueries. Edit uses the by-id overload to reload a record. It then
 * decides from the row version, config and user data in the Utils.SysDataSP database whether the
 * caller may change it. The EmployeeQueries update and delete methods call Edit before writing.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region GetRecords

        public static async Task<List<EmployeeQueries>> EmployeeQueries()
        {
            SqlDataReader sqlDataReader = await MyCode.Utils.V(ErpWeb.Services.Models.EmployeeQueries.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.EmployeeQueries(sqlDataReader);
        }

        /// <summary>
        /// Looks up TblEmployee by ENTRY_ID. Edit depends on this returning exactly one row for the
        /// given EntryID.
        /// </summary>
        public static async Task<List<EmployeeQueries>> EmployeeQueries(int EntryID)
        {
            SqlDataReader sqlDataReader = await MyCode.Utils.V("SELECT * FROM TblEmployee WHERE TblEmployee.ENTRY_ID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.EmployeeQueries(sqlDataReader);
        }

        public static async Task<List<EmployeeQueries>> EmployeeQueries(string UseCaseEntryID, string UserNameOrEmployeeFullName, string DateTimeEntryOn, string UserEntryComment)
        {
            // Each argument may be the text "null" in any casing. Otherwise the first two must
            // parse as ints, the third must parse as a date or time, and the comment may be at
            // most 250 characters.
            if (UseCaseEntryID.ToLower() != "null" && !int.TryParse(UseCaseEntryID, out _))
                throw new Exception("Employee/Applicant is not a valid.");

            if (UserNameOrEmployeeFullName.ToLower() != "null" && !int.TryParse(UserNameOrEmployeeFullName, out _))
                throw new Exception("Employee/Applicant is not a valid.");

            if (DateTimeEntryOn.ToLower() != "null" && !DateTime.TryParse(DateTimeEntryOn, out _))
                throw new Exception("Date/Time is not a valid date nor time.");

            if (UserEntryComment.ToLower() != "null" && UserEntryComment.Length > 250)
                throw new Exception("Comments must be maximum of 250 characters long.");

            // The first three arguments are inserted as written, and only the comment goes through
            // Utils.SingleQuotesExceptNull. The verbatim string carries its line breaks and
            // indentation into the SQL text.
            SqlDataReader sqlDataReader = await MyCode.Utils.V($@"EXEC dbo.Hris_SP_Employee_GET " +
                                                                $@"{UseCaseEntryID}, 
                                                                {UserNameOrEmployeeFullName}, 
                                                                {DateTimeEntryOn},
                                                                {MyCode.Utils.SingleQuotesExceptNull(UserEntryComment)}");

            return DTO.EmployeeQueries(sqlDataReader);
        }

        public static async Task<List<EmployeeQueries>> EmployeeQueries(string columnName, int pageIndex, int pageSize, string searchQuery)
        {
            // searchQuery must pass IsFilterCondition before it is appended to ALL's output.
            if (!IsFilterCondition(searchQuery)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await MyCode.Utils.V(ErpWeb.Services.Models.EmployeeQueries.ALL(columnName, pageIndex, pageSize) + searchQuery);

            return DTO.EmployeeQueries(sqlDataReader);
        }

        public static async Task<List<EmployeeQueries>> EmployeeQueries(string columnName, int pageIndex, int pageSize)
        {
            SqlDataReader sqlDataReader = await MyCode.Utils.V(ErpWeb.Services.Models.EmployeeQueries.ALL(columnName, pageIndex, pageSize));

            return DTO.EmployeeQueries(sqlDataReader);
        }

        public static async Task<List<EmployeeQueries>> EmployeeQueries(string columnName, string searchQuery, int UseCaseEntryID, int pageIndex, int pageSize)
        {
            // A null searchQuery becomes empty, and single quotes are doubled. The result is
            // wrapped in % signs and followed directly by the id, so "O'Neil" and 4 give
            // "%O''Neil%4".
            string escapedSearchQuery = (searchQuery ?? "").Replace("'", "''");

            SqlDataReader sqlDataReader = await MyCode.Utils.V(ErpWeb.Services.Models.EmployeeQueries.ALL(columnName, pageIndex, pageSize) + "%" + escapedSearchQuery + "%" + UseCaseEntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.EmployeeQueries(sqlDataReader);
        }
        #endregion

        #region EditRecord
        public static async Task<EmployeeQueries> Edit(EmployeeQueries employeeQueries)
        {
            // The record must come back exactly once and carry the caller's SysRowVersion.
            // Otherwise the edit is refused before any permission check.
            List<EmployeeQueries> lstEmployees = await EmployeeQueries(employeeQueries.EntryID);

            if (lstEmployees == null || lstEmployees.Count != 1)
                throw new Exception("Associated data could not be found in the database.");

            EmployeeQueries employeeQueriesDB = lstEmployees[0];

            if (employeeQueriesDB.SysRowVersion != employeeQueries.SysRowVersion)
                throw new Exception("This data have been modified by another user. Please begin the editing process again.");

            // Permission checks run only when UpdatedBy and CreatedBy both have values and differ.
            // Otherwise the stored record is returned as it is.
            if (employeeQueries.UpdatedBy.HasValue && employeeQueriesDB.CreatedBy.HasValue && employeeQueriesDB.CreatedBy.Value != employeeQueries.UpdatedBy.Value)
            {
                List<Config> lstConfigs = await DTO.Config("SELECT * FROM " + $@"[{ErpWeb.Services.MyCode.Utils.SysDataSP}]" + " .dbo.Config_UserParameter WHERE ENTRY_ID = " + employeeQueries.UpdatedBy.Value.ToString() + ";");

                // Any Config_UserParameter row for the updater allows the edit immediately.
                if (lstConfigs != null && lstConfigs.Count > 0)
                {
                    return employeeQueriesDB;
                }


                List<UserData> lstUserData = await DTO.UserData($@"SELECT TblEmployee.* FROM [{ErpWeb.Services.MyCode.Utils.SysDataSP}]..TblEmployee WHERE TblEmployee.ENTRY_ID IN (SELECT " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + $@" UNION SELECT EmployeePlusAllImmediateDescendants.ENTRY_ID FROM {ErpWeb.Services.MyCode.Utils.SysDataSP}..[GetAllImmediateDescendants] (" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "," + employeeQueriesDB.CreatedBy.Value.ToString() + "," + 1.ToString() + "," + 1.ToString());

                // If no active, undeleted user row comes back, the method falls through and
                // returns the stored record.
                if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
                {
                    // ISNULL(NULLIF(...,''),0) turns an empty or null access string into 0. The
                    // edit is refused when no row comes back or when the first row's value is "1".
                    DataTable dataTableUUP = await MyCode.Utils.GetDTAsync("SELECT ISNULL(NULLIF([" + DbConstants.C_Config_UserParameter_ACCESS_STRING + $@"],''),0) AS C_Config_UserParameter_ACCESS_STRING FROM {ErpWeb.Services.MyCode.Utils.SysDataSP}..Config_UserParameter WHERE ENTRY_ID IN (" + employeeQueries.UpdatedBy.Value.ToString() + ", " + employeeQueriesDB.CreatedBy.Value.ToString() + ");", false, "", "");

                    if (dataTableUUP == null || dataTableUUP.Rows.Count == 0 || dataTableUUP.Rows[0][0].ToString() == "1")
                    {
                        throw new Exception("Associated data could not be found in the database.");
                    }
                }
            }

            return employeeQueriesDB;
        }
        #endregion
    }
}
