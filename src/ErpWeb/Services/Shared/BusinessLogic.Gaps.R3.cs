// BusinessLogic and CommonBusinessLogic members that the files of issue 18, part r3 call and no file held.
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
        /// <summary>The message of the last export that failed (BusinessLogic_Job_*.cs write it and never rethrow).</summary>
        public string bsErrorMsg;

        /// <summary>
        /// Sends the tables of ds to the current response as the download docName.xFormat (BusinessLogic_Job_JobHotelStay.cs):
        /// "csv" as comma-separated text of the first table, any other format as a workbook with a sheet a table.
        /// </summary>
        public static async Task ExportDataSetIntoExcelSpreadsheet(string docName, DataSet ds, string xFormat)
        {
            var format = string.IsNullOrEmpty(xFormat) ? "xlsx" : xFormat.TrimStart('.').ToLowerInvariant();
            byte[] bytes;
            string contentType;
            if (format == "csv")
            {
                var table = ds.Tables[0];
                var lines = new System.Text.StringBuilder();
                lines.AppendLine(string.Join(",", table.Columns.Cast<DataColumn>().Select(c => CsvField(c.ColumnName))));
                foreach (DataRow row in table.Rows)
                    lines.AppendLine(string.Join(",", row.ItemArray.Select(v => CsvField(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)))));
                bytes = System.Text.Encoding.UTF8.GetBytes(lines.ToString());
                contentType = "text/csv";
            }
            else
            {
                using (var package = new ExcelPackage())
                {
                    foreach (DataTable table in ds.Tables)
                        package.Workbook.Worksheets.Add(string.IsNullOrEmpty(table.TableName) ? "Sheet" + (package.Workbook.Worksheets.Count + 1) : table.TableName)
                            .Cells["A1"].LoadFromDataTable(table, true);
                    bytes = package.GetAsByteArray();
                }
                contentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
            }
            var response = HttpContext.Current.Response;
            response.Clear();
            response.ContentType = contentType;
            response.AddHeader("Content-Disposition", "attachment; filename=" + docName + "." + format);
            await response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
            response.Flush();
        }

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

        /// <summary>The deployments of a department and KPI (BusinessLogic.638.cs mails only when there is none).</summary>
        public static Task<System.Collections.Generic.List<Deployment>> Deployment_GetOneBy_DepartmentFK_And_KeyPerformanceIndicatorFK(int departmentFK, int keyPerformanceIndicatorFK)
        {
            return Task.FromResult(DTO.Deployment(ReadWithParameters("SELECT * FROM tbDeployment WHERE DepartmentFK = @dept AND KeyPerformanceIndicatorFK = @kpi AND IsDeleted = 0",
                new SqlParameter("@dept", departmentFK), new SqlParameter("@kpi", keyPerformanceIndicatorFK))));
        }

        /// <summary>The EntryID of the department mapping of a department, 0 when it has none (BusinessLogic.638.cs).</summary>
        public static async Task<int> DepartmentMapping_KpiSuggestionEmail_ByDepartmentFK(int departmentFK)
        {
            var mapping = DTO.DepartmentMapping(ReadWithParameters("SELECT * FROM DepartmentMapping WHERE DepartmentFK = @dept AND IsDeleted = 0",
                new SqlParameter("@dept", departmentFK))).FirstOrDefault();
            return await Task.FromResult(mapping == null ? 0 : mapping.EntryID);
        }

        /// <summary>The EntryID of a KPI, 0 when there is none of that id (BusinessLogic.638.cs).</summary>
        public static async Task<int> KeyPerformanceIndicator_Notification_ById(int entryID)
        {
            var kpi = DTO.KeyPerformanceIndicator(ReadWithParameters("SELECT * FROM tbKeyPerformanceIndicator WHERE EntryID = @id",
                new SqlParameter("@id", entryID))).FirstOrDefault();
            return await Task.FromResult(kpi == null ? 0 : kpi.EntryID);
        }

        /// <summary>The department mapping of this EntryID, or null (BusinessLogic.638.cs names the department from it).</summary>
        public static Task<DepartmentMapping> DepartmentMapping_GetOneById(int entryID)
        {
            return Task.FromResult(DTO.DepartmentMapping(ReadWithParameters("SELECT * FROM DepartmentMapping WHERE EntryID = @id",
                new SqlParameter("@id", entryID))).FirstOrDefault());
        }

        /// <summary>The assessment frequency of this EntryID, or null (BusinessLogic.638.cs shows its name).</summary>
        public static async Task<AssessmentFrequency> AssessmentFrequency_GetById(int entryID)
        {
            using (var rdr = ReadWithParameters("SELECT AFName FROM AssessmentFrequency WHERE EntryID = @id", new SqlParameter("@id", entryID)))
                return await rdr.ReadAsync() ? new AssessmentFrequency { AFName = rdr["AFName"] as string } : null;
        }

        static string CsvField(string text)
        {
            text = text ?? "";
            return text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? text : "\"" + text.Replace("\"", "\"\"") + "\"";
        }
    }

    public static partial class CommonBusinessLogic
    {
        /// <summary>The tables that sql gives, read on a new connection to the DefaultConnection database (BusinessLogic_Job_*.cs).</summary>
        public static DataSet GetDataSet(string sql)
        {
            using (var con = Utils.NewConnection())
            using (var command = new SqlCommand(sql, con))
            using (var adapter = new SqlDataAdapter(command))
            {
                var ds = new DataSet();
                adapter.Fill(ds);
                return ds;
            }
        }

        /// <summary>The employee of the signed-in user (his Employee row by UserDataFK), or null (BusinessLogic.638.cs).</summary>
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

        /// <summary>The validation errors of e, one "Entity: Property: message" a line (BusinessLogic_Job_*.cs).</summary>
        public static string GetEntityException(DbEntityValidationException e)
        {
            return string.Join(Environment.NewLine, e.EntityValidationErrors.SelectMany(r => r.ValidationErrors
                .Select(v => r.Entry.Entity.GetType().Name + ": " + v.PropertyName + ": " + v.ErrorMessage)));
        }

        /// <summary>
        /// The user of a course (BusinessLogic.632.cs mails the course's users): the row of tbUserData of the user who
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
