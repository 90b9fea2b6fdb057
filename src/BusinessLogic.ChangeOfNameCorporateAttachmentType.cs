using System;
using System.Threading.Tasks;
using System.Web;
using System.Web.Helpers;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Change Of Name Corporate Attachment Type
        /// <summary>
        /// Runs before a corporate name change attachment type is saved. It reads only the live
        /// connection string.
        /// </summary>
        public static async Task ValidateBeforePost(ChangeOfNameCorporateAttachmentType cc, CrudAction action)
        {
            string conString = Utils.GetDataSource();
           
            {
               

            }
        }
        /// <summary>
        /// Runs after a corporate name change attachment type has been saved. No connection string
        /// is read in this hook.
        /// </summary>
        #if REPEAT // built in BusinessLogic.ChangeOfNameCorporate-ClassAwarded.cs
        public async static Task NotifyAfterPost(ChangeOfNameCorporateAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            
            {
               
            }
        }
        #endif
        #endregion
    }
}
