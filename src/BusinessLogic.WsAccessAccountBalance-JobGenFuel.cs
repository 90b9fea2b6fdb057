using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Sarf WsAccessAccountBalance

        /// <summary>
        /// These hooks are static overloads chosen at compile time by the declared type of cc. A
        /// caller holding the record under a base or object type will not reach the overload for
        /// its runtime type.
        /// </summary>
        public static async Task NotifyAfterPost(WsAccessAccountBalance cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion Sarf WsAccessAccountBalance

        #region Sarf WsAccessAccountStmt

        /// <summary>
        /// The body is empty, so every statement record passes for every CrudAction and the save
        /// goes ahead unchanged. Any rule added here runs before the post, and a throw would stop
        /// the save.
        /// </summary>
        public static async Task ValidateBeforePost(WsAccessAccountStmt cc, CrudAction action)
        {
        }

        /// <summary>
        /// This hook runs after the save, so anything it throws cannot undo the stored record.
        /// newUrlPath and isPopup are handed through with the record for use in a notification.
        /// </summary>
        public static async Task NotifyAfterPost(WsAccessAccountStmt cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion Sarf WsAccessAccountStmt

        #region Sarf WsAccessAccountStmtTrans

        public static async Task ValidateBeforePost(WsAccessAccountStmtTrans cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(WsAccessAccountStmtTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion Sarf WsAccessAccountStmtTrans

        #region Sarf WsAccessApi

        public static async Task ValidateBeforePost(WsAccessApi cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(WsAccessApi cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion Sarf WsAccessApi

        #region Sarf WsAccessAuthorizationToken

        /// <summary>
        /// Token records pass with no check of any field for any CrudAction. Adding checks here
        /// changes which saves succeed.
        /// </summary>
        public static async Task ValidateBeforePost(WsAccessAuthorizationToken cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(WsAccessAuthorizationToken cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion Sarf WsAccessAuthorizationToken

        #region Sarf SentChat

        /// <summary>
        /// With no body, a chat message is accepted as posted, including on delete.
        /// </summary>
        public static async Task ValidateBeforePost(SentChat cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(SentChat cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion Sarf SentChat

        #region Sarf SentChatAttachment

        public static async Task ValidateBeforePost(SentChatAttachment cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.SentChatAttachment-ChatLogin.cs
        public static async Task NotifyAfterPost(SentChatAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        #endregion Sarf SentChatAttachment

        #region Sarf SentChatAttachmentType

        public static async Task ValidateBeforePost(SentChatAttachmentType cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.SentChatAttachment-ChatLogin.cs
        public static async Task NotifyAfterPost(SentChatAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        #endregion Sarf SentChatAttachmentType

        #region Sarf ChatUser

        public static async Task ValidateBeforePost(ChatUser cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.SentChatAttachment-ChatLogin.cs
        public static async Task NotifyAfterPost(ChatUser cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        #endregion Sarf ChatUser

        #region Sarf ChatLogin

        public static async Task ValidateBeforePost(ChatLogin cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.SentChatAttachment-ChatLogin.cs
        public static async Task NotifyAfterPost(ChatLogin cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        #endregion Sarf ChatLogin

        #region Sarf ChatBlockedList

        public static async Task ValidateBeforePost(ChatBlockedList cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(ChatBlockedList cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion Sarf ChatBlockedList

        #region Sarf ChatNotes

        public static async Task ValidateBeforePost(ChatNotes cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(ChatNotes cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion Sarf ChatNotes

        #region Sarf WsHeritageAccountBalance

        /// <summary>
        /// The Heritage account hooks mirror the Access ones type for type. Each is a separate
        /// overload, so a rule written for one does not apply to the other.
        /// </summary>
        public static async Task ValidateBeforePost(WsHeritageAccountBalance cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(WsHeritageAccountBalance cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion Sarf WsHeritageAccountBalance

        #region Sarf WsHeritageAccountStmt

        public static async Task ValidateBeforePost(WsHeritageAccountStmt cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(WsHeritageAccountStmt cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion Sarf WsHeritageAccountStmt

        #region Sarf WsHeritageAccountStmtTrans

        public static async Task ValidateBeforePost(WsHeritageAccountStmtTrans cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(WsHeritageAccountStmtTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion Sarf WsHeritageAccountStmtTrans

        #region Sarf WsHeritageApi

        public static async Task ValidateBeforePost(WsHeritageApi cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(WsHeritageApi cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion Sarf WsHeritageApi

        #region Sarf WsHeritageAuthorizationToken

        public static async Task ValidateBeforePost(WsHeritageAuthorizationToken cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(WsHeritageAuthorizationToken cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion Sarf WsHeritageAuthorizationToken

        #region Sarf Equipment

        /// <summary>
        /// The equipment hook places no constraint on the record, so any values the caller supplies
        /// are saved.
        /// </summary>
        public static async Task ValidateBeforePost(Equipment cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(Equipment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion Sarf Equipment

        #region Sarf JobBandwidth

        public static async Task ValidateBeforePost(JobBandwidth cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(JobBandwidth cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion Sarf JobBandwidth

        #region Sarf JobBuildingMtce

        public static async Task ValidateBeforePost(JobBuildingMtce cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(JobBuildingMtce cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion Sarf JobBuildingMtce

        #region Sarf JobElectricty

        /// <summary>
        /// JobElectricty is spelled as the type declares it, and the overload binds to that exact
        /// name.
        /// </summary>
        public static async Task ValidateBeforePost(JobElectricty cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(JobElectricty cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion Sarf JobElectricty

        #region Sarf JobEquipmentMtce

        public static async Task ValidateBeforePost(JobEquipmentMtce cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(JobEquipmentMtce cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion Sarf JobEquipmentMtce

        #region Sarf JobFuelSupply

        public static async Task ValidateBeforePost(JobFuelSupply cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(JobFuelSupply cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion Sarf JobFuelSupply

        #region Sarf JobGenFuel

        /// <summary>
        /// Fuel generator jobs are accepted unchecked for every CrudAction.
        /// </summary>
        public static async Task ValidateBeforePost(JobGenFuel cc, CrudAction action)
        {
        }

        #endregion Sarf JobGenFuel
    }
}
