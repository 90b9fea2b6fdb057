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
        #region Building Attachment
        /// <summary>
        /// Runs before a building attachment is saved. Unlike the building hook, it makes no user
        /// or session check.
        /// </summary>
        public static async Task ValidateBeforePost(BuildingAttachment cc, CrudAction action)
        {
            string conString = Utils.GetDataSource();
           
            {
              
                
            }
        }
        /// <summary>
        /// Runs after a building attachment has been saved. The popup flag and new URL path come
        /// from the caller.
        /// </summary>
        #if REPEAT // built in BusinessLogic.Building-CarriageMode.cs
        public async static Task NotifyAfterPost(BuildingAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
          
            string conString = Utils.GetDataSource();
           
            {
             
              
            }
        }
        #endif
        #endregion
    }
}
