using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Used for the Controller to display all employee groups
        /// </summary>
        /// <returns>List(Of EmployeeGroup)</returns>
        async public static Task<List<EmployeeGroup>> GetEmployeeGroups(string entryId, string groupName, string employeeFk, string employeeGroupFk)
        {
            if (entryId.ToLower() != "null" && !int.TryParse(entryId, out int parsed))
            {
                throw new Exception("Invalid Entry ID");
            }

            if (groupName.ToLower() != "null" && groupName.Length > 250)
            {
                throw new Exception("Group Name must be within 250 characters.");
            }

            //We don't exactly know what the Browser or User input could contain for employeeFk
            if (employeeFk.ToLower() != "null" && !int.TryParse(employeeFk, out parsed))
            {
                throw new Exception("Invalid Employee FK");
            }

            if (employeeGroupFk.ToLower() != "null" && !int.TryParse(employeeGroupFk, out parsed))
            {
                throw new Exception("Invalid Employee Group FK");
            }

            SqlDataReader reader = await Utils.V("SELECT emg.EntryID, emg.Name, emg.Description, emg.CreatedBy, emg.CreatedOn, " +
                "emg.UpdatedBy, emg.UpdatedOn, emg.IsDeleted " +
                "FROM dbo.employee_groups AS emg WHERE emg.EntryID" + (entryId.ToLower() == "null" ? " IS NULL" : " = " + entryId) +
                " AND emg.Name" + (groupName.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(groupName)) +
                " AND emg.IsDeleted" + (employeeFk.ToLower() == "null" ? " IS NULL" : " = " + employeeFk) +
                " AND emg.IsDeleted" + (employeeGroupFk.ToLower() == "null" ? " IS NULL" : " = " + employeeGroupFk) + "");

            return DTO.EmployeeGroup(reader);
        }

        /// <summary>
        /// Used to bring back the employee groups of a group id
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="groupEmployeeArchived"></param>
        /// <param name="groupArchived"></param>
        /// <returns>List(Of EmployeeGroup)</returns>
        async public static Task<List<EmployeeGroup>> GetEmployeeGroupsByGroup(string groupId, int groupEmployeeArchived = 0, int groupArchived = 0)
        {
            SqlDataReader reader = await Utils.V(Models.EmployeeGroup.ALL(groupId, groupEmployeeArchived, groupArchived));
            return DTO.EmployeeGroup(reader);
        }

        /// <summary>
        /// Get a collection employee groups. 
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="groupName"></param>
        /// <param name="isDeleted"></param>
        /// <param name="groupEmployeeArchived"></param>
        /// <param name="groupArchived"></param>
        /// <returns>List(Of EmployeeGroup)</returns>
        async public static Task<List<EmployeeGroup>> GetEmployeeGroupsByName(string groupId, string groupName, int isDeleted = 0, int groupEmployeeArchived = 0, int groupArchived = 0)
        {
            SqlDataReader reader = await Utils.V(Models.EmployeeGroup.ALL(groupId, groupEmployeeArchived, groupArchived)
                + " AND emg.Name = " + Utils.SingleQuotesExceptNull(groupName)
                + " AND emg.IsDeleted = " + isDeleted.ToString(CultureInfo.InvariantCulture));

            return DTO.EmployeeGroup(reader);
        }

        /// <summary>
        /// Get a collection employee groups with an additional filter appended to the query.
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="groupEmployeeArchived"></param>
        /// <param name="groupArchived"></param>
        /// <param name="filter"></param>
        /// <returns>List(Of EmployeeGroup)</returns>
        async public static Task<List<EmployeeGroup>> GetEmployeeGroupsFiltered(string groupId, int groupEmployeeArchived, int groupArchived, string filter)
        {
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Models.EmployeeGroup.ALL(groupId, groupEmployeeArchived, groupArchived) + filter);
            return DTO.EmployeeGroup(reader);
        }
    }
}
