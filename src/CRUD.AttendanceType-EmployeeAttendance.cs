/*
 * Groups AttendanceType reads with EmployeeAttendance create, edit, delete and read-by-key. Every
 * method builds SQL text and passes it to the Utils members V, I, K and M through the mc alias.
 * AttendanceType reads either execute stored procedures or extend the text produced by
 * AttendanceType.ALL. The EmployeeAttendance writes call ValidateBeforePost first; edit and delete
 * then load the current row through BeforeUpdateEmployeeAttendance, and edit sends only the
 * columns whose normalized text differs from that row. Create builds column names, values,
 * name=value pairs and a check condition in parallel from the same fields.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Security.Claims;
using System.Threading.Tasks;
using mc = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region "Holiday"

        #region "Read"

        public static async Task<List<AttendanceType>> AttendanceType_All(int selectTopRow)
        {
            // selectTopRow is formatted with the invariant culture and passed as the procedure's
            // argument.
            var readerOutput = await mc.V("EXEC spAttendanceType_Select " + selectTopRow.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.AttendanceType(readerOutput);
        }

        public static async Task<List<AttendanceType>> AttendanceType_Read(string search)
        {
            // The literal "null" (in any case) passes unchecked; any other value longer than 150
            // characters raises. A null argument throws on ToLower.
            if (search.ToLower() != "null" && search.Length > 150)
                throw new Exception("Invalid search value entered. Please keep it shorter than 150 characters.");

            // The search text is wrapped by SingleQuotesExceptNull before it becomes the procedure
            // argument.
            var readerOutput = await mc.V("EXEC spAttendanceType_Search " + mc.SingleQuotesExceptNull(search));
            return DTO.AttendanceType(readerOutput);
        }

        public static async Task<List<AttendanceType>> AttendanceType_Read(string searchByColumn, int pagesize, int pagenumber)
        {
            // ALL receives pagenumber before pagesize, the reverse of this method's parameter
            // order.
            var readerOutput = await mc.V(Models.AttendanceType.ALL(searchByColumn, pagenumber, pagesize));
            return DTO.AttendanceType(readerOutput);
        }

        public static async Task<List<AttendanceType>> AttendanceType_Read(string searchByColumn, string filterColumn, int filterValue, int pagesize, int pagenumber)
        {
            // filterColumn is concatenated as a name and must pass IsColumnName first.
            if (!IsColumnName(filterColumn)) throw new ArgumentException("Invalid column name.", nameof(filterColumn));
            // For example, filterColumn "IsActive" and filterValue 1 append " WHERE IsActive = 1"
            // to the ALL text.
            var readerOutput = await mc.V(Models.AttendanceType.ALL(searchByColumn, pagenumber, pagesize) + " WHERE " + filterColumn + " = " + filterValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.AttendanceType(readerOutput);
        }

        public static async Task<List<AttendanceType>> AttendanceType_Read(string searchByColumn, int pagesize, int pagenumber, string search)
        {
            // search is appended verbatim after ALL, so IsFilterCondition is its only check.
            if (!IsFilterCondition(search)) throw new Exception("Invalid filter");
            var readerOutput = await mc.V(Models.AttendanceType.ALL(searchByColumn, pagenumber, pagesize) + search);
            return DTO.AttendanceType(readerOutput);
        }

        #endregion "Read"

        #endregion "Holiday"

        #region "EmployeeAttendance"

        #region "Create"

        /// <summary>
        /// Create new EmployeeAttendance 
        /// </summary>
        /// <param name="employeeAttendance"></param>
        /// <returns></returns>
        public static async Task<List<EmployeeAttendance>> EmployeeAttendance_Create(EmployeeAttendance employeeAttendance)
        {
            // Validation runs with CrudAction.Create before any text is built, so a rejected
            // object never reaches I.
            await BusinessLogic.ValidateBeforePost(employeeAttendance, mc.CrudAction.Create);

            // Four strings grow in step: column names, values, and name=value pairs for every
            // column, plus a check condition that only EmployeeFK, StartDate and EndDate
            // contribute to.
            string CommaSeparatedColumnNames = "", CommaSeparatedValues = "";
            string columnCheckString = "", columnValue = "", commaSeparatedValuePairs = "";

            // EmployeeFK 12 adds " AND EmployeeFK=12" to the check, ", 12" to the values, ",
            // EmployeeFK" to the names and ", EmployeeFK=12" to the pairs.
            columnValue = mc.valNull(employeeAttendance.EmployeeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), isNumeric: true);
            columnCheckString += (" AND EmployeeFK=" + columnValue);
            CommaSeparatedValues += (", " + columnValue);
            CommaSeparatedColumnNames += ", EmployeeFK";
            commaSeparatedValuePairs += (", " + "EmployeeFK" + "=" + columnValue);

            // AttendanceTypeFK is added to the names, values and pairs but not to the check
            // condition. The same holds for AddressLocationFK and the audit columns.
            columnValue = mc.valNull(employeeAttendance.AttendanceTypeFK.ToString(), isNumeric: true);
            CommaSeparatedValues += (", " + columnValue);
            CommaSeparatedColumnNames += ", AttendanceTypeFK";  
            commaSeparatedValuePairs += (", " + "AttendanceTypeFK" + "=" + columnValue);

            // Dates go through ToDateString before valNull, so the check and the inserted value
            // share one text form.
            columnValue = mc.valNull(mc.ToDateString(employeeAttendance.StartDate));
            columnCheckString += (" AND StartDate=" + columnValue);
            CommaSeparatedValues += (", " + columnValue);
            CommaSeparatedColumnNames += ", StartDate";
            commaSeparatedValuePairs += (", " + "StartDate" + "=" + columnValue);

            columnValue = mc.valNull(mc.ToDateString(employeeAttendance.EndDate));
            columnCheckString += (" AND EndDate=" + columnValue);
            CommaSeparatedValues += (", " + columnValue);
            CommaSeparatedColumnNames += ", EndDate";
            commaSeparatedValuePairs += (", " + "EndDate" + "=" + columnValue);

            columnValue = mc.valNull(employeeAttendance.AddressLocationFK.ToString(), isNumeric: true);
            CommaSeparatedValues += (", " + columnValue);
            CommaSeparatedColumnNames += ", AddressLocationFK";  
            commaSeparatedValuePairs += (", " + "AddressLocationFK" + "=" + columnValue);

            columnValue = mc.valNull(employeeAttendance.CreatedBy.ToString(), isNumeric: true);
            CommaSeparatedValues += (", " + columnValue);
            CommaSeparatedColumnNames += ", CreatedBy";
            commaSeparatedValuePairs += (", " + "CreatedBy" + "=" + columnValue);
            columnValue = mc.valNull(mc.ToDateString(employeeAttendance.CreatedOn));
            CommaSeparatedValues += (", " + columnValue);
            CommaSeparatedColumnNames += ", CreatedOn";
            commaSeparatedValuePairs += (", " + "CreatedOn" + "=" + columnValue);
            // On create, UpdatedBy and UpdatedOn are always null and IsDeleted is always 0,
            // whatever the object holds.
            columnValue = "null";
            CommaSeparatedValues += (", " + columnValue);
            CommaSeparatedColumnNames += ", UpdatedBy";
            commaSeparatedValuePairs += (", " + "UpdatedBy" + "=" + columnValue);
            columnValue = "null";
            CommaSeparatedValues += (", " + columnValue);
            CommaSeparatedColumnNames += ", UpdatedOn";
            commaSeparatedValuePairs += (", " + "UpdatedOn" + "=" + columnValue);
            columnValue = "0";
            CommaSeparatedValues += (", " + columnValue);
            CommaSeparatedColumnNames += ", IsDeleted";
            commaSeparatedValuePairs += (", " + "IsDeleted" + "=" + columnValue);

            // Substring(2) strips the leading ", " from names, values and pairs. Substring(5)
            // strips the leading " AND " from the check, and Replace then turns any ", " still
            // inside it into " AND ".
            var readerOutput = await mc.I("EmployeeAttendance", CommaSeparatedColumnNames.Substring(2), CommaSeparatedValues.Substring(2),
                commaSeparatedValuePairs.Substring(2), columnCheckString.Substring(5).Replace(", ", " AND "));
            return DTO.EmployeeAttendance(readerOutput);
        }
        #endregion "Create"

        #region "Edit"

        /// <summary>
        /// Update a EmployeeAttendance
        /// </summary>
        /// <param name="employeeAttendance"></param>
        /// <returns></returns>
        public static async Task<List<EmployeeAttendance>> EmployeeAttendance_Edit(EmployeeAttendance employeeAttendance)
        {
            // Validation runs with CrudAction.Edit before the current row is loaded.
            await BusinessLogic.ValidateBeforePost(employeeAttendance, mc.CrudAction.Edit);

            string commaSeparatedValuePairs = "";
            string columnCheck = "", columnValue = "", columnValue1 = "";

            // The current row is the baseline for every comparison below. Its load throws when no
            // row matches.
            EmployeeAttendance beforeUpdateRow = await BeforeUpdateEmployeeAttendance(employeeAttendance);

            // EntryID forms only the condition, never a changed column.
            columnValue = mc.valNull(employeeAttendance.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), isNumeric: true);
            columnCheck += (" AND EntryID=" + columnValue);

            columnValue = mc.valNull(employeeAttendance.EmployeeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), isNumeric: true);
            columnValue1 = mc.valNull(beforeUpdateRow.EmployeeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), isNumeric: true);
            // A column is sent only when the valNull texts differ, so resubmitting unchanged data
            // sends nothing for that column.
            if(columnValue != columnValue1)
                commaSeparatedValuePairs += (", " + "EmployeeFK" + "=" + columnValue);

            columnValue = mc.valNull(employeeAttendance.AttendanceTypeFK.ToString(), isNumeric: true);
            columnValue1 = mc.valNull(beforeUpdateRow.AttendanceTypeFK.ToString(), isNumeric: true);
            if (columnValue != columnValue1)
                commaSeparatedValuePairs += (", " + "AttendanceTypeFK" + "=" + columnValue);

            columnValue = mc.valNull(mc.ToDateString(employeeAttendance.StartDate));
            columnValue1 = mc.valNull(mc.ToDateString(beforeUpdateRow.StartDate));
            if (columnValue != columnValue1)
                commaSeparatedValuePairs += (", " + "StartDate" + "=" + columnValue);

            columnValue = mc.valNull(mc.ToDateString(employeeAttendance.EndDate));
            columnValue1 = mc.valNull(mc.ToDateString(beforeUpdateRow.EndDate));
            if (columnValue != columnValue1)
                commaSeparatedValuePairs += (", " + "EndDate" + "=" + columnValue);

            columnValue = mc.valNull(employeeAttendance.AddressLocationFK.ToString(), isNumeric: true);
            columnValue1 = mc.valNull(beforeUpdateRow.AddressLocationFK.ToString(), isNumeric: true);
            if (columnValue != columnValue1)
                commaSeparatedValuePairs += (", " + "AddressLocationFK" + "=" + columnValue);


           // UpdatedBy, UpdatedOn and IsDeleted are compared the same way. CreatedBy and CreatedOn
           // are never sent on edit.
           columnValue = mc.valNull(employeeAttendance.UpdatedBy.ToString(), isNumeric: true);
            columnValue1 = mc.valNull(beforeUpdateRow.UpdatedBy.ToString(), isNumeric: true);
            if (columnValue != columnValue1)
                commaSeparatedValuePairs += (", " + "UpdatedBy" + "=" + columnValue);
            columnValue = mc.valNull(mc.ToDateString(employeeAttendance.UpdatedOn));
            columnValue1 = mc.valNull(mc.ToDateString(beforeUpdateRow.UpdatedOn));
            if (columnValue != columnValue1)
                commaSeparatedValuePairs += (", " + "UpdatedOn" + "=" + columnValue);
            columnValue = mc.valNull(employeeAttendance.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), isNumeric: true);
            columnValue1 = mc.valNull(beforeUpdateRow.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), isNumeric: true);
            if (columnValue != columnValue1)
                commaSeparatedValuePairs += (", " + "IsDeleted" + "=" + columnValue);
            // With no differences, K is not called and null is returned.
            if(commaSeparatedValuePairs == "")
                return null;

            // After Substring(5) the condition reads like "EntryID=5", and K receives it with the
            // pair list minus its first ", ".
            var readerOutput = await mc.K("EmployeeAttendance", commaSeparatedValuePairs.Substring(2), columnCheck.Substring(5).Replace(", ", " AND "));
            return DTO.EmployeeAttendance(readerOutput);
        }

        #endregion "Edit"

        #region "Delete"
        /// <summary>
        /// Delete a EmployeeAttendance
        /// </summary>
        /// <param name="employeeAttendance"></param>
        /// <returns></returns>
        public static async Task<int> EmployeeAttendance_Delete(EmployeeAttendance employeeAttendance)
        {
            // Validation runs with CrudAction.Delete before anything else.
            await BusinessLogic.ValidateBeforePost(employeeAttendance, mc.CrudAction.Delete);

            string columnCheckString = "", columnValue = ""; 
            // The row is loaded first, so a missing EntryID throws before M is reached.
            EmployeeAttendance beforeUpdateRow = await BeforeUpdateEmployeeAttendance(employeeAttendance);
            columnValue = employeeAttendance.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(columnValue)) columnValue = "null";
            columnCheckString += (" AND EntryID=" + columnValue);

            // The integer from M is returned unchanged.
            var rowseffected = await mc.M("EmployeeAttendance", columnCheckString.Substring(5).Replace(", ", " AND "));
            return rowseffected;
        }

        #endregion "Delete"

        #region "Read"

        public static async Task<EmployeeAttendance> BeforeUpdateEmployeeAttendance(EmployeeAttendance employeeAttendance)
        {
            // Runs spEmployeeAttendance_GetByPk with the EntryID formatted with the invariant
            // culture.
            var readerOutput = await mc.V("EXEC spEmployeeAttendance_GetByPk " + employeeAttendance.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture) + "");
            List<EmployeeAttendance> ob = DTO.EmployeeAttendance(readerOutput);
            // An empty or null list makes this line throw, which is how a missing row stops edit
            // and delete.
            return ob[0];
        }
        #endregion "Read"

        #endregion "EmployeeAttendance"
    }

}
