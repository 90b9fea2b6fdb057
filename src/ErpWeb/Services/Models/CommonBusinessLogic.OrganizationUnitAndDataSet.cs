// CommonBusinessLogic members that other files call and no file held.
using System;
using System.Data;
using System.Data.Entity.Validation;
using System.Data.SqlClient;
using System.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class CommonBusinessLogic
    {
        /// <summary>
        /// The name of an organisation unit for a notice (BusinessLogic.WsTsaRcNotifications-OnlineJob.cs): the OrganizationUnitName of the
        /// tbOrganizationUnit row of that EntryID; "" for none.
        /// </summary>
        public static string GetOrganizationUnit(int? organizationUnitFK)
        {
            if (organizationUnitFK == null) return "";
            using (SqlConnection connection = Utils.NewConnection())
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand("SELECT OrganizationUnitName FROM tbOrganizationUnit WHERE EntryID = @EntryID", connection))
                {
                    command.Parameters.AddWithValue("@EntryID", organizationUnitFK.Value);
                    return Convert.ToString(command.ExecuteScalar()) ?? "";
                }
            }
        }

        /// <summary>The rows of sql as a DataSet (its first table), as the job exports read them (BusinessLogic_Job_JobCostWB.cs).</summary>
        public static DataSet GetDataSet(string sql)
        {
            var ds = new DataSet();
            using (SqlConnection connection = new SqlConnection(Utils.GetDataSource("", "", sql)))
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, connection))
            {
                adapter.Fill(ds);
            }
            return ds;
        }

        /// <summary>The validation errors of an entity save as one text: "Property: message" for each, joined by "; ".</summary>
        public static string GetEntityException(DbEntityValidationException e)
        {
            return string.Join("; ", e.EntityValidationErrors.SelectMany(v => v.ValidationErrors).Select(v => v.PropertyName + ": " + v.ErrorMessage));
        }
    }
}
