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
        #region Communication Type
        /// <summary>
        /// Runs before a communication type is saved. It makes no user check and uses the live
        /// connection string.
        /// </summary>
        public static async Task ValidateBeforePost(CommunicationType cc, CrudAction action)
        {
            string conString = Utils.GetDataSource();
           
            {
               

            }
        }
        /// <summary>
        /// Runs after a communication type has been saved. The popup flag shows whether the form
        /// was opened as a popup.
        /// </summary>
        #if REPEAT // built in BusinessLogic.ClassAwarded-ConfidentialReportAttachmentType.cs
        public async static Task NotifyAfterPost(CommunicationType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
         
            string conString = Utils.GetDataSource();
           
            {
             
             

            }
        }
        #endif
        #endregion
    }
}
