/*
 * Deletes every tbComplianceReporting row whose Attachment equals the filter's value and returns
 * the affected-row count, which is 0 when nothing matched. It uses a fresh connection that the
 * using blocks dispose.
 */
using System.Data.SqlClient;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Controllers
{
    public static class ComplianceReportingsController
    {
        public static int RemoveFromDB(CrudModel crud, ComplianceReporting filter)
        {
            using (var con = Utils.NewConnection())
            using (var cmd = new SqlCommand("DELETE FROM [dbo].[tbComplianceReporting] WHERE [Attachment] = @Attachment", con))
            {
                cmd.Parameters.Add(new SqlParameter("@Attachment", filter.Attachment));
                con.Open();
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
