// BusinessLogic and CommonBusinessLogic members that other files call and no file held.
using System;
using System.Data;
using System.Data.Entity.Validation;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using OfficeOpenXml;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>The rows sql gives with these parameters, read on a new connection; closing the reader closes it.</summary>
        static SqlDataReader ReadWithParameters(string sql, params SqlParameter[] parameters)
        {
            var con = Utils.NewConnection();
            try
            {
                con.Open();
                using (var command = new SqlCommand(sql, con))
                {
                    command.Parameters.AddRange(parameters);
                    return command.ExecuteReader(CommandBehavior.CloseConnection);
                }
            }
            catch
            {
                con.Dispose();
                throw;
            }
        }

        /// <summary>The deployments of a department and KPI (BusinessLogic.DepartmentKpi-Deployment.cs mails only when there is none).</summary>
        public static Task<System.Collections.Generic.List<Deployment>> Deployment_GetOneBy_DepartmentFK_And_KeyPerformanceIndicatorFK(int departmentFK, int keyPerformanceIndicatorFK)
        {
            return Task.FromResult(DTO.Deployment(ReadWithParameters("SELECT * FROM tbDeployment WHERE DepartmentFK = @dept AND KeyPerformanceIndicatorFK = @kpi AND IsDeleted = 0",
                new SqlParameter("@dept", departmentFK), new SqlParameter("@kpi", keyPerformanceIndicatorFK))));
        }

        /// <summary>The EntryID of the department mapping of a department, 0 when it has none (BusinessLogic.DepartmentKpi-Deployment.cs).</summary>
        public static async Task<int> DepartmentMapping_KpiSuggestionEmail_ByDepartmentFK(int departmentFK)
        {
            var mapping = DTO.DepartmentMapping(ReadWithParameters("SELECT * FROM DepartmentMapping WHERE DepartmentFK = @dept AND IsDeleted = 0",
                new SqlParameter("@dept", departmentFK))).FirstOrDefault();
            return await Task.FromResult(mapping == null ? 0 : mapping.EntryID);
        }

        /// <summary>The EntryID of a KPI, 0 when there is none of that id (BusinessLogic.DepartmentKpi-Deployment.cs).</summary>
        public static async Task<int> KeyPerformanceIndicator_Notification_ById(int entryID)
        {
            var kpi = DTO.KeyPerformanceIndicator(ReadWithParameters("SELECT * FROM tbKeyPerformanceIndicator WHERE EntryID = @id",
                new SqlParameter("@id", entryID))).FirstOrDefault();
            return await Task.FromResult(kpi == null ? 0 : kpi.EntryID);
        }

        /// <summary>The department mapping of this EntryID, or null (BusinessLogic.DepartmentKpi-Deployment.cs names the department from it).</summary>
        public static Task<DepartmentMapping> DepartmentMapping_GetOneById(int entryID)
        {
            return Task.FromResult(DTO.DepartmentMapping(ReadWithParameters("SELECT * FROM DepartmentMapping WHERE EntryID = @id",
                new SqlParameter("@id", entryID))).FirstOrDefault());
        }

        /// <summary>The assessment frequency of this EntryID, or null (BusinessLogic.DepartmentKpi-Deployment.cs shows its name).</summary>
        public static async Task<AssessmentFrequency> AssessmentFrequency_GetById(int entryID)
        {
            using (var rdr = ReadWithParameters("SELECT AFName FROM AssessmentFrequency WHERE EntryID = @id", new SqlParameter("@id", entryID)))
                return await rdr.ReadAsync() ? new AssessmentFrequency { AFName = rdr["AFName"] as string } : null;
        }

    }

    public static partial class CommonBusinessLogic
    {

        /// <summary>The employee of the signed-in user (his Employee row by UserDataFK), or null (BusinessLogic.DepartmentKpi-Deployment.cs).</summary>
        public static Task<Employee> GetUserEmployee()
        {
            int userID;
            int.TryParse(Utils.GetSessionValue(Sessions.UserEntryID, "0"), out userID);
            using (var con = Utils.NewConnection())
            {
                con.Open();
                using (var command = new SqlCommand("SELECT * FROM tbEmployee WHERE UserDataFK = @user", con))
                {
                    command.Parameters.AddWithValue("@user", userID);
                    return Task.FromResult(DTO.Employee(command.ExecuteReader()).FirstOrDefault());
                }
            }
        }

        /// <summary>
        /// The user of a course (BusinessLogic.CourseRegistration-CourseVenue.cs mails the course's users): the row of tbUserData of the user who
        /// organises the course courseId, with the columns named in fields (all when null); null when fields names
        /// something other than a column name.
        /// </summary>
        public static DataRowCollection ReadCoursesUsers(string[] fields, int courseId)
        {
            if (fields != null && fields.Any(f => string.IsNullOrEmpty(f) || !f.All(c => char.IsLetterOrDigit(c) || c == '_'))) return null;
            var columns = fields == null || fields.Length == 0 ? "u.*" : string.Join(", ", fields.Select(f => "u.[" + f + "]"));
            using (var con = Utils.NewConnection())
            using (var command = new SqlCommand("SELECT " + columns + " FROM tbCourse c INNER JOIN tbUserData u ON u.EntryID = c.OrganisedBy WHERE c.EntryID = @courseId", con))
            using (var adapter = new SqlDataAdapter(command))
            {
                command.Parameters.AddWithValue("@courseId", courseId);
                var table = new DataTable();
                adapter.Fill(table);
                return table.Rows;
            }
        }
    }
}
