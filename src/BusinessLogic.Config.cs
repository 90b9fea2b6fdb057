/*
 * Hooks for Config records; unlike the sibling entity files, the before-post check needs an HTTP
 * request with a user and saves the posted form in session state.
 */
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
        #region Config
        public static async Task ValidateBeforePost(Config cc, CrudAction action)
        {
            var context = HttpContext.Current;

            // Runs before the session write, so a request with no User leaves Session unchanged;
            // outside a request, context is null and this line throws.
            if (context.User == null) throw new Exception("Login first to continue");

            context.Session["formData"] = context.Request.Form;

            var id = context.User.Identity.GetUserId();

            string conString = Utils.GetDataSource();
           
            {
             

            }

        }

        public async static Task NotifyAfterPost(Config cc, CrudAction action, string newUrlPath, bool isPopup)
        {
          
            string conString = Utils.GetDataSource();
           
            {
             
              

            }
        }
        #endregion
    }
}
