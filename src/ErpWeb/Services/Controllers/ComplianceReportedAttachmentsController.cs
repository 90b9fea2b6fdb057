/*
 * Removes every tbComplianceReportedAttachment row that shares the filter's Filename and returns
 * how many went. Matching is on that column alone, so two rows with the same Filename both go. The
 * connection opens only after the parameter is set.
 */
using System.Data.SqlClient;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Controllers
{
    public static class ComplianceReportedAttachmentsController
    {
        public static int RemoveFromDB(CrudModel crud, ComplianceReportedAttachment filter)
        {
            using (var con = Utils.NewConnection())
            using (var cmd = new SqlCommand("DELETE FROM [dbo].[tbComplianceReportedAttachment] WHERE [Filename] = @Filename", con))
            {
                cmd.Parameters.Add(new SqlParameter("@Filename", filter.Filename));
                con.Open();
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
