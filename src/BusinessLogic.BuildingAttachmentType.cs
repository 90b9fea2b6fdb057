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
        #region Building Attachment Type
        /// <summary>
        /// Runs before a building attachment type is saved. It uses only the live connection string
        /// and reads nothing from the request.
        /// </summary>
        public static async Task ValidateBeforePost(BuildingAttachmentType cc, CrudAction action)
        {
            string conString = Utils.GetDataSource();
           
            {
             
            }
        }
        /// <summary>
        /// Runs after a building attachment type has been saved. The action argument tells which
        /// operation has just finished.
        /// </summary>
        #if REPEAT // built in BusinessLogic.Building-CarriageMode.cs
        public async static Task NotifyAfterPost(BuildingAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
          
            string conString = Utils.GetDataSource();
           
            {
               
            }
        }
        #endif
        #endregion
    }
}
