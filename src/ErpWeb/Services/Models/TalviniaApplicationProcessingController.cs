using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Housekeeping for a newly created Talvinia application (BusinessLogic.AuditPlanWorkAttachmentType-VerificationLog.cs, NotifyAfterPost): puts the application
    /// into the processing table at the first step of its workflow (the action with no parent, first by SortOrder), taken
    /// by the staff member that action names, as CRUD.TalviniaApplicationProcessing.cs keeps the TalviniaApplicationProcessing and
    /// TalviniaApplicationProcessingAction tables.
    /// </summary>
    public class TalviniaApplicationProcessingController
    {
        public int TalviniaAppCreateHousekeep(int appId)
        {
            const string sql = "INSERT INTO TalviniaApplicationProcessing (TalviniaApplicationFK, TalviniaApplicationProcessingActionFK, ActionBy, DateStarted, CreatedBy, CreatedOn, IsDeleted) "
                + "SELECT TOP 1 @AppId, EntryID, ActionBy, GETDATE(), @UserId, GETDATE(), 0 FROM TalviniaApplicationProcessingAction "
                + "WHERE ParentFK IS NULL AND IsDeleted = 0 ORDER BY SortOrder, EntryID";
            using (var con = Utils.NewConnection())
            using (var cmd = new SqlCommand(sql, con))
            {
                cmd.Parameters.Add(new SqlParameter("@AppId", appId));
                cmd.Parameters.Add(new SqlParameter("@UserId", new CrudModel().GetUserId()));
                con.Open();
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
