/*
 * Before-post and after-post hooks for ContactUs records; each only reads the data-source string,
 * so neither alters the record nor stops the action.
 */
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
        #region Contact Us
        public static async Task ValidateBeforePost(ContactUs cc, CrudAction action)
        {
            string conString = Utils.GetDataSource();
           
            {
              
               
            }
        }
        public async static Task NotifyAfterPost(ContactUs cc, CrudAction action, string newUrlPath, bool isPopup)
        {
          
            // newUrlPath and isPopup are not read, and the call completes without awaiting
            // anything.
            string conString = Utils.GetDataSource();
           
            {
          
               
              
            }
        }
        #endregion
    }
}
