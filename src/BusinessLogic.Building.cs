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
        #region Building
        /// <summary>
        /// Runs before a building is saved. The login check comes first, so nothing is written to
        /// the session for a request without a user.
        /// </summary>
        public static async Task ValidateBeforePost(Building cc, CrudAction action)
        {
            var context = HttpContext.Current;

            // Only a missing user object stops the save here. Whether the user is actually signed
            // in is not checked on this line.
            if (context.User == null) throw new Exception("Login first to continue");

            // Keeps the posted form in the session under "formData", replacing any earlier value.
            // This happens only after the login check has passed.
            context.Session["formData"] = context.Request.Form;

            // This is safe to call here because the check above has already ruled out a null user.
            var id = context.User.Identity.GetUserId();
            string conString = Utils.GetDataSource();
           
            {
               
              
                
            }
        }
        /// <summary>
        /// Runs after a building is saved. It reads the current request context, which is only
        /// there while a web request is being handled.
        /// </summary>
        #if REPEAT // built in BusinessLogic.Building-CarriageMode.cs
        public async static Task NotifyAfterPost(Building cc, CrudAction action, string newUrlPath, bool isPopup)
        {
          
            var context = HttpContext.Current;
            string conString = Utils.GetDataSource();
           
            {
              
               
            }
        }
        #endif
        #endregion
    }
}
