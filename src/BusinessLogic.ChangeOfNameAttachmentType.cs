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
        #region Change Of Name Attachment Type
        /// <summary>
        /// Runs before a name change attachment type is saved. It uses only the live connection
        /// string.
        /// </summary>
        public static async Task ValidateBeforePost(ChangeOfNameAttachmentType cc, CrudAction action)
        {
            string conString = Utils.GetDataSource();
           
            {
               
                
            }
        }
        /// <summary>
        /// Runs after a name change attachment type has been saved. Unlike the other hooks, it
        /// reads no connection string.
        /// </summary>
        #if REPEAT // built in BusinessLogic.ChangeOfName-ChangeOfNameCorporate.cs
        public async static Task NotifyAfterPost(ChangeOfNameAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            
            {
               
                
            }
        }
        #endif
        #endregion
    }
}
