/*
 * Deletes every tbComplianceRecommendation row whose TheAction equals the filter's and returns
 * ExecuteNonQuery's count of rows removed: 0 when none match, several when the value repeats. The
 * using blocks close the connection on return or on an exception.
 */
using System.Data.SqlClient;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Controllers
{
    public static class ComplianceRecommendationsController
    {
        public static int RemoveFromDB(CrudModel crud, ComplianceRecommendation filter)
        {
            using (var con = Utils.NewConnection())
            using (var cmd = new SqlCommand("DELETE FROM [dbo].[tbComplianceRecommendation] WHERE [TheAction] = @TheAction", con))
            {
                cmd.Parameters.Add(new SqlParameter("@TheAction", filter.TheAction));
                con.Open();
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
