using System.Threading.Tasks;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// BusinessLogic ValidateBeforePost: BusinessLogic event running before the LucBuildingAttachment records are added, deleted or modified.
        /// </summary>
        public static async Task ValidateBeforePost(LucBuildingAttachment cc
            , CrudAction action
        ) { }

        /// <summary>
        /// BusinessLogic NotifyAfterPost: BusinessLogic event running after the LucBuildingAttachment records has been added, delete or modified.
        /// </summary>
        #if REPEAT // built in BusinessLogic.LocationType-LucBuildingAttachmentType.cs
        public static async Task NotifyAfterPost(LucBuildingAttachment cc
            , CrudAction action
            , string newUrlPath
            , bool isPopup
        ){ }
        #endif

    }
}
