/*
 * Lists JobBankCharges through the uspListSend procedure or JobBankCharges.ALL queries, and
 * creates, updates, deletes and loads ProjectTeam rows. Create and update validate with
 * BusinessLogic.ValidateBeforePost, then build comma-led column text and " AND "-led condition
 * text, whose leading separators Substring strips. Update compares each column against the row
 * from ReadSingle and sends only changed ones through Utils.K. Delete sends an EntryID condition
 * to Utils.M. Results come back as readers mapped by DTO.
 */
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each string argument must be the word null (any case) or parse as an int, or as a
        /// DateTime for LastUpdated. The parse result i only serves the check.
        /// </summary>
        public static async Task<List<JobBankCharges>> ListJobBankCharges(string ItemType, string ItemId, string LastUpdated, string Year, string Week)
        {
            // dateTime holds a value only when LastUpdated is not "null"; otherwise the procedure
            // receives null.
            int i = 0; DateTime dateTime = DateTime.UtcNow;

            if (ItemType.ToLower() != "null")
            {
                if (!int.TryParse(ItemType, out i))
                    throw new Exception("Invalid name for 'ItemType'");
            }
            if (ItemId.ToLower() != "null")
            {
                if (!int.TryParse(ItemId, out i))
                    throw new Exception("Invalid name for 'ItemId'");
            }
            if (LastUpdated.ToLower() != "null")
            {
                if (!DateTime.TryParse(LastUpdated, out dateTime))
                    throw new Exception("Invalid name for 'LastUpdated'");
            }
            if (Year.ToLower() != "null")
            {
                if (!int.TryParse(Year, out i))
                    throw new Exception("Invalid name for 'Year'");
            }
            if (Week.ToLower() != "null")
            {
                if (!int.TryParse(Week, out i))
                    throw new Exception("Invalid name for 'Week'");
            }

            // A parsed LastUpdated is resent in yyyy-MM-ddTHH:mm:ss.fff form inside single quotes,
            // so the procedure gets one fixed format whatever culture the input used.
            string lastUpdatedValue = LastUpdated.ToLower() != "null" ? "'" + dateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'" : "null";
            // The other parameters go in as given, either digits or the word null.
            SqlDataReader awaited = await Utils.V("uspListSend @ItemType=" + ItemType + ", @ItemId=" + ItemId + ", @LastUpdated=" + lastUpdatedValue + ", @Year=" + Year + ", @Week=" + Week);
            return DTO.JobBankCharges(awaited);
        }
        public static async Task<List<JobBankCharges>> ReadJobBankCharges(string EntityName, int EntityPk, int JobFk)
        {
            SqlDataReader awaited = await Utils.V(JobBankCharges.ALL(EntityName, EntityPk, JobFk));
            return DTO.JobBankCharges(awaited);
        }
        public static async Task<List<JobBankCharges>> ReadJobBankChargesByIds(string EntityName, string ID, int GetSingleRows, int EntityPk, int JobFk)
        {
            // Keeps only comma-separated tokens that parse as long, so "5, x,7" becomes "5,7". If
            // none survive, the text reads IN ().
            string safeIds = string.Join(",", (ID ?? "").Split(',').Select(x => x.Trim()).Where(x => long.TryParse(x, NumberStyles.Integer, CultureInfo.InvariantCulture, out long n)));
            // GetSingleRows is compared with IsDeleted.
            SqlDataReader awaited = await Utils.V(JobBankCharges.ALL(EntityName, EntityPk, JobFk) + " AND Id IN (" + safeIds + ")" + " and IsDeleted = " + GetSingleRows.ToString(CultureInfo.InvariantCulture));
            return DTO.JobBankCharges(awaited);
        }
        public static async Task<List<JobBankCharges>> ReadJobBankChargesWhere(string EntityName, int EntityPk, int JobFk, string Condition)
        {
            // Condition must pass IsFilterCondition before it is appended.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            SqlDataReader awaited = await Utils.V(JobBankCharges.ALL(EntityName, EntityPk, JobFk) + Condition);
            return DTO.JobBankCharges(awaited);
        }
        public static async Task<List<ProjectTeam>> CreateProjectTeam(ProjectTeam projectTeam)
        {
            string columns = "", condition = "", columnParams = "", values = "";
            await BusinessLogic.ValidateBeforePost(projectTeam, Utils.CrudAction.Create);

            string tmpv0 = Utils.valNull(projectTeam.TeamFK.ToString(CultureInfo.InvariantCulture), true);
            values += ", @TeamFK=" + tmpv0;

            columns += ", TeamFK";
            columnParams += ", " + tmpv0;

            tmpv0 = Utils.valNull(projectTeam.TeamMemberFK.ToString(CultureInfo.InvariantCulture), true);
            condition += " AND TeamMemberFK=" + tmpv0;
            columnParams += ", " + tmpv0;
            values += ", @TeamMemberFK=" + tmpv0;

            columns += ", TeamMemberFK";

            tmpv0 = Utils.valNull(Utils.ToDateString(projectTeam.DateStarted));
            condition += " AND DateStarted=" + tmpv0;
            columnParams += ", " + tmpv0;
            values += ", @DateStarted=" + tmpv0;

            columns += ", DateStarted";

            tmpv0 = Utils.valNull(Utils.ToDateString(projectTeam.DateStopped));
            columnParams += ", " + tmpv0;
            values += ", @DateStopped=" + tmpv0;

            columns += ", DateStopped";

            tmpv0 = Utils.valNull(projectTeam.CreatedBy.ToString(), true);
            columnParams += ", " + tmpv0;
            values += ", @CreatedBy=" + tmpv0;

            columns += ", CreatedBy";

            tmpv0 = Utils.valNull(Utils.ToDateString(projectTeam.CreatedOn));
            columnParams += ", " + tmpv0;
            values += ", @CreatedOn=" + tmpv0;

            columns += ", CreatedOn";

            tmpv0 = "null";
            columnParams += ", " + tmpv0;
            values += ", @UpdatedBy=" + tmpv0;

            columns += ", UpdatedBy";

            tmpv0 = "null";
            columnParams += ", " + tmpv0;
            values += ", @UpdatedOn=" + tmpv0;

            columns += ", UpdatedOn";

            // IsDeleted is inserted as the quoted text 'N', and UpdatedBy and UpdatedOn as null.
            tmpv0 = "'" + "N" + "'";
            columnParams += ", " + tmpv0;
            values += ", @IsDeleted=" + tmpv0;

            columns += ", IsDeleted";
            // Substring(2) removes the leading ", " from the three lists, and Substring(5) removes
            // the leading " AND " from the condition.
            SqlDataReader awaited = await Utils.I("uspProjectTeam", columns.Substring(2), columnParams.Substring(2), values.Substring(2), condition.Substring(5).Replace("@UpdatedBy,", "UpdatedBy,"));

            return DTO.ProjectTeam(awaited);
        }
        public static async Task<List<ProjectTeam>> UpdateProjectTeam(ProjectTeam projectTeam)
        {
            await BusinessLogic.ValidateBeforePost(projectTeam, Utils.CrudAction.Edit);
            string columnParams = "", columns = "", tmpv0 = "", tmpv1 = "";

            ProjectTeam oldprojectteam;
            // The stored row from ReadSingle is the baseline each column is compared against.
            oldprojectteam = await ReadSingle(projectTeam);

            tmpv0 = Utils.valNull(projectTeam.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // Despite its name, columns holds the EntryID condition that identifies the row.
            columns += " AND EntryID=" + tmpv0;

            tmpv0 = Utils.valNull(projectTeam.TeamFK.ToString(CultureInfo.InvariantCulture), true);
            tmpv1 = Utils.valNull(oldprojectteam.TeamFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides pass through the same formatting, so an unchanged value gives equal
            // strings and is left out of the SET list.
            if (tmpv0 != tmpv1) columnParams += ", TeamFK=" + tmpv0;
            tmpv0 = Utils.valNull(projectTeam.TeamMemberFK.ToString(CultureInfo.InvariantCulture), true);
            tmpv1 = Utils.valNull(oldprojectteam.TeamMemberFK.ToString(CultureInfo.InvariantCulture), true);
            if (tmpv0 != tmpv1) columnParams += ", TeamMemberFK=" + tmpv0;
            tmpv0 = Utils.valNull(Utils.ToDateString(projectTeam.DateStarted));
            tmpv1 = Utils.valNull(Utils.ToDateString(oldprojectteam.DateStarted));
            if (tmpv0 != tmpv1) columnParams += ", DateStarted=" + tmpv0;
            tmpv0 = Utils.valNull(Utils.ToDateString(projectTeam.DateStopped));
            tmpv1 = Utils.valNull(Utils.ToDateString(oldprojectteam.DateStopped));
            if (tmpv0 != tmpv1) columnParams += ", DateStopped=" + tmpv0;
            tmpv0 = Utils.valNull(projectTeam.UpdatedBy.ToString(), true);
            tmpv1 = Utils.valNull(oldprojectteam.UpdatedBy.ToString(), true);
            if (tmpv0 != tmpv1) columnParams += ", UpdatedBy=" + tmpv0;
            tmpv0 = Utils.valNull(Utils.ToDateString(projectTeam.UpdatedOn));
            tmpv1 = Utils.valNull(Utils.ToDateString(oldprojectteam.UpdatedOn));
            if (tmpv0 != tmpv1) columnParams += ", UpdatedOn=" + tmpv0;
            tmpv0 = Utils.valNull(projectTeam.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            tmpv1 = Utils.valNull(oldprojectteam.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (tmpv0 != tmpv1) columnParams += ", IsDeleted=" + tmpv0;

            // With nothing changed the method returns null rather than an empty list, and Utils.K
            // is not called.
            if (columnParams == "")
                return null;

            // Substring(2) drops the first ", " of the SET list, and Substring(5) drops the " AND
            // " before EntryID.
            SqlDataReader awaited = await Utils.K("uspProjectTeam", columnParams.Substring(2), columns.Substring(5).Replace("@UpdatedBy,", "UpdatedBy,"));
            return DTO.ProjectTeam(awaited);
        }
        public static async Task<int> DeleteProjectTeam(ProjectTeam projectTeam)
        {
            await BusinessLogic.ValidateBeforePost(projectTeam, Utils.CrudAction.Delete);
            string columnParams = "", PKID = "";

            ProjectTeam readRow;
            readRow = await ReadSingle(projectTeam);

            PKID = projectTeam.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(PKID))
                PKID = "null";
            columnParams += " AND EntryID=" + PKID;
            // For EntryID 12, " AND EntryID=12" becomes "EntryID=12" before it reaches Utils.M,
            // whose int result is returned.
            return await Utils.M("uspProjectTeam", columnParams.Substring(5).Replace("@UpdatedBy,", "UpdatedBy,"));
        }
        public static async Task<ProjectTeam> LoadProjectTeam(ProjectTeam projectTeam)
        {
            try
            {
                // The row from BusinessLogic.ReadId is the result. The later reads are awaited one
                // after another, so a failure in any of them surfaces as an exception instead of a
                // returned row.
                ProjectTeam projectteam = await BusinessLogic.ReadId(projectTeam);

                List<ProjectTeam> projectteamRows = await ReadAll(projectTeam);
                List<Config> configRows = await BusinessLogic.ReadTeam();
                List<UserData> userdataRows = await BusinessLogic.ReadTeamMember();
                List<Config> configRows2 = await BusinessLogic.ReadTeam();
                List<UserData> userdataRows2 = await BusinessLogic.ReadTeamMember();

                DataTable configDataTable = new DataTable();
                DataTable userdataDataTable = new DataTable();

                return projectteam;
            }
            catch (Exception e) { throw e; }
        }
    }
}
