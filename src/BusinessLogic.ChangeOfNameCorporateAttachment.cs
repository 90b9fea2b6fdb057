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
        #region Change Of Name Corporate Attachment
        /// <summary>
        /// Runs before a corporate name change attachment is saved. No login check is made here,
        /// unlike the parent record's hook.
        /// </summary>
        public static async Task ValidateBeforePost(ChangeOfNameCorporateAttachment cc, CrudAction action)
        {
            string conString = Utils.GetDataSource();
           
            {
                
               
            }
        }
        /// <summary>
        /// Runs after a corporate name change attachment has been saved. The caller passes the new
        /// URL path and the popup flag.
        /// </summary>
        #if REPEAT // built in BusinessLogic.ChangeOfNameCorporate-ClassAwarded.cs
        public async static Task NotifyAfterPost(ChangeOfNameCorporateAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
           
            string conString = Utils.GetDataSource();
           
            {
                
              
            }
        }
        #endif
        #endregion
    }
}
