using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// BusinessLogic NotifyAfterPost: BusinessLogic event running after the LucBuilding records has been added, delete or modified.
        /// </summary>
        #if REPEAT // built in BusinessLogic.LocationType-LucBuildingAttachmentType.cs
        public static async Task NotifyAfterPost(LucBuilding cc
            , CrudAction action
            , string newUrlPath
            , bool isPopup
        ) { }
        #endif
    }
}
