/*
 * Validates a CorporateGroupMembersManagement model for a CRUD action, and every action passes.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async static Task<bool> CorporateGroupMembersManagement_Validate(CorporateGroupMembersManagement Model, Utils.CrudAction CurrentAction)
        {
            bool ValidationSuccess = true;

            switch (CurrentAction)
            {
                case Utils.CrudAction.Delete:
                    break;
                
                default:
                    break;
            }
            // Wraps the flag in an already completed task, so callers can await it; the result is
            // always true because no case changes it.
            return await Task.FromResult(ValidationSuccess);
        }
    }
}
