/*
 * Deletes each tbComplianceVisitAttachment row whose Attachment equals filter.Attachment and
 * returns the number removed. The value travels as a parameter, not inside the SQL text, and the
 * command and connection are disposed on every exit path.
 */
using System.Data.SqlClient;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Controllers
{
    public static class ComplianceVisitAttachmentsController
    {
        public static int RemoveFromDB(CrudModel crud, ComplianceVisitAttachment filter)
        {
            using (var con = Utils.NewConnection())
            using (var cmd = new SqlCommand("DELETE FROM [dbo].[tbComplianceVisitAttachment] WHERE [Attachment] = @Attachment", con))
            {
                cmd.Parameters.Add(new SqlParameter("@Attachment", filter.Attachment));
                con.Open();
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
