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
        #region Change Of Name
        /// <summary>
        /// Runs before a name change is saved. The user must be present before the form is stored
        /// in the session or the user id is read.
        /// </summary>
        public static async Task ValidateBeforePost(ChangeOfName cc, CrudAction action)
        {
            var context = HttpContext.Current;

            // A null user stops the save with this message. Later steps dereference the user, so
            // this check has to stay above them.
            if (context.User == null) throw new Exception("Login first to continue");

            // Overwrites any earlier "formData" entry with the form from this request. That means
            // the session always holds the latest posted form.
            context.Session["formData"] = context.Request.Form;

            // The user id is read only after the null check above.
            var id = context.User.Identity.GetUserId();

            string conString = Utils.GetDataSource();
           
            {
              
               
               
            }
        }
        /// <summary>
        /// Runs after a name change has been saved. It reads the current request context, so it
        /// must run during a web request.
        /// </summary>
        #if REPEAT // built in BusinessLogic.ChangeOfName-ChangeOfNameCorporate.cs
        public async static Task NotifyAfterPost(ChangeOfName cc, CrudAction action, string newUrlPath, bool isPopup)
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
