/*
 * Reads InspectionTeamAgent rows in several filtered forms and writes InspectionTeamStaff rows.
 * Reads either use the text from Models.InspectionTeamAgent.ALL, sometimes followed by caller
 * text, or build their own SELECT; every result goes through DTO.InspectionTeamAgent. The
 * InspectionTeamStaff create, update and delete first await BusinessLogic.ValidateBeforePost.
 * Update and delete then call Verify_InspectionTeamStaff, which throws on a missing row, a
 * row-version mismatch or a refused cross-user change before any write is built.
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
        /// Uses an empty search with the Utils paging defaults.
        /// </summary>
        public async static Task<List<InspectionTeamAgent>> InspectionTeamAgents()
            => DTO.InspectionTeamAgent(
                    await Utils.V(
                        Models.InspectionTeamAgent.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)
                    )
                );

        /// <summary>
        /// The int is formatted with the invariant culture and passed as the only argument of
        /// ufn_01INSPECTIONTEAMAGENT_ALL.
        /// </summary>
        public async static Task<List<InspectionTeamAgent>> InspectionTeamAgents(int searchTerm)
            => DTO.InspectionTeamAgent(
                    await Utils.V(
                        "SELECT * FROM [dbo].[ufn_01INSPECTIONTEAMAGENT_ALL](" + searchTerm.ToString(CultureInfo.InvariantCulture) + ")"
                    )
                );

        /// <summary>
        /// Each argument is either the word null in any case, which becomes an IS NULL test, or
        /// must parse: team and employee as int, dateStarted as DateTime in the current culture.
        /// Any other value throws an exception naming the field. For example, team "5" and employee
        /// "NULL" give "InspectionFK = 5 AND EmployeeFK IS NULL". An accepted date is quoted as
        /// given, not reformatted. A null argument throws NullReferenceException at ToLower.
        /// </summary>
        public async static Task<List<InspectionTeamAgent>> InspectionTeamAgents(string team, string employee, string dateStarted)
        {
            if (team.ToLower() != "null" && !int.TryParse(team, out _))
            {
                throw new Exception("Invalid InspectionFK");
            }
            if (employee.ToLower() != "null" && !int.TryParse(employee, out _))
            {
                throw new Exception("Invalid EmployeeFK");
            }
            if (dateStarted.ToLower() != "null" && !DateTime.TryParse(dateStarted, out _))
            {
                throw new Exception("Invalid DateStarted");
            }

            return DTO.InspectionTeamAgent(
                    await Utils.V(
                        "SELECT * FROM [dbo].[InspectionTeamAgent] WHERE InspectionFK" + (team.ToLower() == "null" ? " IS NULL" : " = " + team)
                        + " AND EmployeeFK" + (employee.ToLower() == "null" ? " IS NULL" : " = " + employee)
                        + " AND DateStarted" + (dateStarted.ToLower() == "null" ? " IS NULL" : " = '" + dateStarted + "'")
                    )
                );
        }

        /// <summary>
        /// team, isTeamlead and isTeamMember go straight to ALL, and nothing is appended.
        /// </summary>
        public async static Task<List<InspectionTeamAgent>> InspectionTeamAgents(string team, int isTeamlead, int isTeamMember)
            => DTO.InspectionTeamAgent(
                    await Utils.V(
                        Models.InspectionTeamAgent.ALL(team, isTeamlead, isTeamMember)
                    )
                );
        /// <summary>
        /// where is concatenated right after ALL's text with no separator, so it must supply its
        /// own leading space.
        /// </summary>
        public async static Task<List<InspectionTeamAgent>> InspectionTeamAgents(string team, int isTeamlead, int isTeamMember, string where)
            => DTO.InspectionTeamAgent(
                    await Utils.V(
                        Models.InspectionTeamAgent.ALL(team, isTeamlead, isTeamMember) + where
                    )
                );
        /// <summary>
        /// Joins ALL's text, a space, the caller's where and an AND on b.StatusFK, with status in
        /// invariant format. For example, status 3 ends the text with " AND b.StatusFK = 3".
        /// </summary>
        public async static Task<List<InspectionTeamAgent>> InspectionTeamAgents(string team, string where, int status, int isTeamlead, int isTeamMember)
            => DTO.InspectionTeamAgent(
                    await Utils.V(
                        Models.InspectionTeamAgent.ALL(team, isTeamlead, isTeamMember) + " " + where + " AND b.StatusFK = " + status.ToString(CultureInfo.InvariantCulture)
                    )
                );

        /// <summary>
        /// Renders each field once into cv and appends it to four lists: wh, values, fields and
        /// sql. wh is the match clause and holds only InspectionFK, EmployeeFK and DateStarted; sql
        /// holds the SET pairs. On creation UpdatedBy and UpdatedOn are always null and IsDeleted
        /// is 0.
        /// </summary>
        public async static Task<List<InspectionTeamStaff>> InspectionTeamStaffPost(InspectionTeamStaff InspectionTeamStaff)
        {
            await BusinessLogic.ValidateBeforePost(InspectionTeamStaff, MyCode.Utils.CrudAction.Create);
            string
                fields = "",
                wh = "",
                cv = "",
                values = "",
                sql = "";

            cv = MyCode.Utils.valNull(InspectionTeamStaff.InspectionFK.ToString(CultureInfo.InvariantCulture), true);
            wh += " AND InspectionFK = " + cv;
            values += ", " + cv;
            fields += ", InspectionFK";
            sql += ", " + " InspectionFK = " + cv;

            cv = MyCode.Utils.valNull(InspectionTeamStaff.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            wh += " AND EmployeeFK = " + cv;
            values += ", " + cv;
            fields += ", EmployeeFK";
            sql += ", " + " EmployeeFK = " + cv;

            cv = MyCode.Utils.valNull(MyCode.Utils.ToDateString(InspectionTeamStaff.DateStarted));
            wh += " AND DateStarted = " + cv;
            values += ", " + cv;
            fields += ", DateStarted";
            sql += ", " + " DateStarted = " + cv;

            cv = MyCode.Utils.valNull(MyCode.Utils.ToDateString(InspectionTeamStaff.DateEnded));
            values += ", " + cv;
            fields += ", DateEnded";
            sql += ", " + " DateEnded = " + cv;

            cv = MyCode.Utils.valNull(InspectionTeamStaff.IsTeamLeader.ToString(CultureInfo.InvariantCulture), true);
            values += ", " + cv;
            fields += ", IsTeamLeader";
            sql += ", " + " IsTeamLeader = " + cv;

            cv = MyCode.Utils.valNull(InspectionTeamStaff.CreatedBy.ToString(), true);
            values += ", " + cv;
            fields += ", CreatedBy";
            sql += ", " + " CreatedBy = " + cv;

            cv = MyCode.Utils.valNull(MyCode.Utils.ToDateString(InspectionTeamStaff.CreatedOn));
            values += ", " + cv;
            fields += ", CreatedOn";
            sql += ", " + " CreatedOn = " + cv;

            cv = "null";
            values += ", " + cv;
            fields += ", UpdatedBy";
            sql += ", " + " UpdatedBy = " + cv;

            cv = "null";
            values += ", " + cv;
            fields += ", UpdatedOn";
            sql += ", " + " UpdatedOn = " + cv;

            cv = "0";
            values += ", " + cv;
            fields += ", IsDeleted";
            sql += ", " + " IsDeleted = " + cv;

            // Substring(2) drops each list's leading ", ", so sql entries keep one leading space.
            // Substring(5) drops the leading " AND " from wh, turning " AND InspectionFK = 4 AND
            // EmployeeFK = 8 ..." into "InspectionFK = 4 AND EmployeeFK = 8 ...".
            return DTO.InspectionTeamStaff(
                    await Utils.I(
                        "InspectionTeamStaff",
                        fields.Substring(2),
                        values.Substring(2),
                        sql.Substring(2),
                        wh.Substring(5).Replace("and", "AND")
                    )
                );
        }

        public async static Task<List<InspectionTeamStaff>> InspectionTeamStaffPut(InspectionTeamStaff InspectionTeamStaff)
        {
            await BusinessLogic.ValidateBeforePost(InspectionTeamStaff, MyCode.Utils.CrudAction.Edit);
            string
                sql = "",
                wh = "",
                cf = "",
                cv = "";
            // Throws on a missing row, a different SysRowVersion or a refused cross-user edit. Its
            // result is held in oldObj for the comparisons below.
            var old = await Verify_InspectionTeamStaff(InspectionTeamStaff);
            InspectionTeamStaff oldObj = old;
            old = null;

            // The row is addressed by EntryID only. The following fields go into sql only when
            // their rendered new and old values differ. CreatedBy and CreatedOn are never
            // compared.
            cf = MyCode.Utils.valNull(InspectionTeamStaff.EntryID.ToString(CultureInfo.InvariantCulture), true);
            wh += " AND EntryID = " + cf;

            cf = MyCode.Utils.valNull(InspectionTeamStaff.InspectionFK.ToString(CultureInfo.InvariantCulture), true);
            cv = MyCode.Utils.valNull(oldObj.InspectionFK.ToString(CultureInfo.InvariantCulture), true);
            if (cf != cv) sql += ", " + " InspectionFK = " + cf;

            cf = MyCode.Utils.valNull(InspectionTeamStaff.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            cv = MyCode.Utils.valNull(oldObj.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            if (cf != cv) sql += ", " + " EmployeeFK = " + cf;

            cf = MyCode.Utils.valNull(MyCode.Utils.ToDateString(InspectionTeamStaff.DateStarted));
            cv = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oldObj.DateStarted));
            if (cf != cv) sql += ", " + " DateStarted = " + cf;

            cf = MyCode.Utils.valNull(MyCode.Utils.ToDateString(InspectionTeamStaff.DateEnded));
            cv = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oldObj.DateEnded));
            if (cf != cv) sql += ", " + " DateEnded = " + cf;

            cf = MyCode.Utils.valNull(InspectionTeamStaff.IsTeamLeader.ToString(CultureInfo.InvariantCulture), true);
            cv = MyCode.Utils.valNull(oldObj.IsTeamLeader.ToString(CultureInfo.InvariantCulture), true);
            if (cf != cv) sql += ", " + " IsTeamLeader = " + cf;

            cf = MyCode.Utils.valNull(InspectionTeamStaff.UpdatedBy.ToString(), true);
            cv = MyCode.Utils.valNull(oldObj.UpdatedBy.ToString(), true);
            if (cf != cv) sql += ", " + " UpdatedBy = " + cf;

            cf = MyCode.Utils.valNull(MyCode.Utils.ToDateString(InspectionTeamStaff.UpdatedOn));
            cv = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oldObj.UpdatedOn));
            if (cf != cv) sql += ", " + " UpdatedOn = " + cf;

            cf = MyCode.Utils.valNull(InspectionTeamStaff.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            cv = MyCode.Utils.valNull(oldObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (cf != cv) sql += ", " + " IsDeleted = " + cf;

            // With no changed field, the method returns null and K is not called.
            if (sql == "") return null;
            return DTO.InspectionTeamStaff(
                    await Utils.K("InspectionTeamStaff",
                        sql.Substring(2),
                        wh.Substring(5).Replace("and", "AND")
                    )
                );
        }

        /// <summary>
        /// Verify_InspectionTeamStaff runs first for its checks. M's result is then reduced to 1
        /// when positive and 0 otherwise. The condition is built directly as "EntryID = n", without
        /// the AND prefix and trim used by the other writers.
        /// </summary>
        public async static Task<int> InspectionTeamStaffDELETE(InspectionTeamStaff InspectionTeamStaff)
        {
            await BusinessLogic.ValidateBeforePost(InspectionTeamStaff, MyCode.Utils.CrudAction.Delete);
            InspectionTeamStaff check = await Verify_InspectionTeamStaff(InspectionTeamStaff);
            if (check == null) return -1;
            return await Utils.M("InspectionTeamStaff", "EntryID = " + InspectionTeamStaff.EntryID.ToString()) > 0 ? 1 : 0;
        }
    }
}
