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
        #region Change Of Name Corporate
        /// <summary>
        /// Runs before a corporate name change is saved. It follows the same order as the other
        /// checked hooks: the user check, then storing the form in the session, then reading the
        /// user id.
        /// </summary>
        public static async Task ValidateBeforePost(ChangeOfNameCorporate cc, CrudAction action)
        {
            var context = HttpContext.Current;
            // Throws when there is no user object. This must come before the session write and the
            // user id read that follow.
            if (context.User == null) throw new Exception("Login first to continue");

            // The posted form replaces any earlier "formData" session value. This runs only for
            // requests that pass the check above.
            context.Session["formData"] = context.Request.Form;

            // This is reached only when the user object is not null.
            var id = context.User.Identity.GetUserId();

            string conString = Utils.GetDataSource();
           
            {
               
               
                
            }
        }
        /// <summary>
        /// Runs after a corporate name change has been saved. It needs the current request context,
        /// which is present only during a web request.
        /// </summary>
        #if REPEAT // built in BusinessLogic.ChangeOfName-ChangeOfNameCorporate.cs
        public async static Task NotifyAfterPost(ChangeOfNameCorporate cc, CrudAction action, string newUrlPath, bool isPopup)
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
