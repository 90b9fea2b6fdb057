using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// BusinessLogic event running before the BoreHoleUsage records are added, deleted or modified (CRUD.102.cs):
        /// hands on to ProcessBoreHoleUsageChange of BusinessLogic.592.cs, as the hooks of BusinessLogic.3.cs do.
        /// </summary>
        public static async Task ValidateBeforePost(BoreHoleUsage cc, Utils.CrudAction action)
        {
            await new BusinessLogic().ProcessBoreHoleUsageChange(cc, action);
        }

        /// <summary>The action whose permission a user's roles are read for (CRUD.1024.cs).</summary>
        public enum Actions
        {
            RMA
        }

        /// <summary>The kind of user data read (CRUD.1024.cs).</summary>
        public enum Types
        {
            Role
        }
    }
}
