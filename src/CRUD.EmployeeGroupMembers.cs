/*
 * Creates, updates and deletes rows in employee_groups_members through Utils.I, K and M, each
 * after BusinessLogic.ValidateBeforePost. Update and delete first load the stored row through
 * CanDeleteEmployeeGroupMembers, which throws on a missing, stale or unauthorized row. Update
 * writes only the columns that changed.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Insert path: the two foreign keys form the match condition, the audit columns get
        /// creation values, and the update-side columns are fixed.
        /// </summary>
        async public static Task<List<EmployeeGroupMembers>> CreateEmployeeGroupMember(EmployeeGroupMembers member)
        {
            await BusinessLogic.ValidateBeforePost(member, Utils.CrudAction.Create);
            var columns = "";
            var whereClause = "";
            var value = "";
            var values = "";
            var assignments = "";
            // EmployeeFK and EmployeeGroupFK are the only parts of the condition passed to I.
            value = Utils.valNull(member.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + " AND EmployeeFK = " + value;
            values = values + ", " + value;
            columns = columns + ", EmployeeFK";
            assignments = assignments + ", EmployeeFK = " + value;
            value = Utils.valNull(member.EmployeeGroupFK.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + " AND EmployeeGroupFK = " + value;
            values = values + ", " + value;
            columns = columns + ", EmployeeGroupFK";
            assignments = assignments + ", EmployeeGroupFK = " + value;
            value = Utils.valNull(member.CreatedBy.ToString(), true);
            values = values + ", " + value;
            columns = columns + ", CreatedBy";
            assignments = assignments + ", CreatedBy = " + value;
            value = Utils.valNull(Utils.ToDateString(member.CreatedOn));
            values = values + ", " + value;
            columns = columns + ", CreatedOn";
            assignments = assignments + ", CreatedOn = " + value;
            // UpdatedBy and UpdatedOn are written as null and IsDeleted as 0, regardless of the
            // member object.
            value = "null";
            values = values + ", " + value;
            columns = columns + ", UpdatedBy";
            assignments = assignments + ", UpdatedBy = " + value;
            value = "null";
            values = values + ", " + value;
            columns = columns + ", UpdatedOn";
            assignments = assignments + ", UpdatedOn = " + value;
            value = "0";
            values = values + ", " + value;
            columns = columns + ", IsDeleted";
            assignments = assignments + ", IsDeleted = " + value;
            // For example, " AND EmployeeFK = 3 AND EmployeeGroupFK = 9" becomes "EmployeeFK = 3
            // AND EmployeeGroupFK = 9". The column and value lists lose their leading ", ".
            SqlDataReader result = await Utils.I("employee_groups_members", columns.Substring(2), values.Substring(2), assignments.Substring(2), whereClause.Substring(5).Replace(",", ","));
            return DTO.EmployeeGroupMembers(result);
        }
        async public static Task<List<EmployeeGroupMembers>> UpdateEmployeeGroupMember(EmployeeGroupMembers member)
        {
            await BusinessLogic.ValidateBeforePost(member, Utils.CrudAction.Edit);
            var changes = "";
            var whereClause = "";
            var newValue = "";
            var oldValue = "";
            // The stored row becomes the comparison baseline. This call throws before anything is
            // written if the row is missing, stale or not editable by the caller.
            EmployeeGroupMembers existing = await CRUD.CanDeleteEmployeeGroupMembers(member);
            // EntryID is used only for the key clause and is never written.
            newValue = Utils.valNull(member.EntryID.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + " AND EntryID = " + newValue + "";
            newValue = Utils.valNull(member.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            // A pair is added only on a difference. For example, moving a member from group 4 to
            // group 9 adds ", EmployeeGroupFK = 9".
            if (newValue != oldValue) changes = changes + ", EmployeeFK = " + newValue + "";
            newValue = Utils.valNull(member.EmployeeGroupFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.EmployeeGroupFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes = changes + ", EmployeeGroupFK = " + newValue + "";
            newValue = Utils.valNull(member.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (newValue != oldValue) changes = changes + ", UpdatedBy = " + newValue + "";
            newValue = Utils.valNull(Utils.ToDateString(member.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
            if (newValue != oldValue) changes = changes + ", UpdatedOn = " + newValue + "";
            newValue = Utils.valNull(member.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes = changes + ", IsDeleted = " + newValue + "";
            // No changed columns means null is returned and K is not called.
            if (changes == "") return null;
            SqlDataReader result = await Utils.K("employee_groups_members", changes.Substring(2), whereClause.Substring(5).Replace(",", ","));
            return DTO.EmployeeGroupMembers(result);
        }
        async public static Task<int> DeleteEmployeeGroupMember(EmployeeGroupMembers member)
        {
            await BusinessLogic.ValidateBeforePost(member, Utils.CrudAction.Delete);
            var whereClause = "";
            var entryId = "";
            // The returned row is not used further; the call matters because it throws, which
            // stops the delete when a check fails.
            EmployeeGroupMembers existing = await CRUD.CanDeleteEmployeeGroupMembers(member);
            entryId = member.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId)) entryId = "NULL";
            whereClause = whereClause + " AND EntryID = " + entryId + "";
            // M receives the table name and the single EntryID condition. Its int result is
            // returned unchanged.
            int deleted = await Utils.M("employee_groups_members", whereClause.Substring(5).Replace(",", ","));
            return deleted;
        }
    }
}
