using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// BusinessLogic event running before the BoreHoleUsage records are added, deleted or modified (CRUD.BoreHoleUsage.cs):
        /// hands on to ProcessBoreHoleUsageChange of BusinessLogic.BoreHoleCriteria-BoreHoleUsageType.cs, as the hooks of BusinessLogic.FsCard-TopUpGloResponse.cs do.
        /// </summary>
        public static async Task ValidateBeforePost(BoreHoleUsage cc, Utils.CrudAction action)
        {
            await new BusinessLogic().ProcessBoreHoleUsageChange(cc, action);
        }

        /// <summary>The action whose permission a user's roles are read for (CRUD.WsEcoGetBalance-WsEcoApi.cs).</summary>
        public enum Actions
        {
            RMA
        }

        /// <summary>The kind of user data read (CRUD.WsEcoGetBalance-WsEcoApi.cs).</summary>
        public enum Types
        {
            Role
        }

        /// <summary>The query of the RoadType row of this RoadTypeID (CRUD.EmployeeNetpay-RoadType.cs), as CRUD.RoadType(int) reads it.</summary>
        public static string RoadType(string roadTypeId)
        {
            return "Select * from [RoadType] where [RoadTypeID]=" + Utils.valNull(roadTypeId, true);
        }
    }
}
