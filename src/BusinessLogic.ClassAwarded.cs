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
        #region Class Awarded
        /// <summary>
        /// Runs before a class awarded record is saved. A user must be present before any request
        /// state is stored.
        /// </summary>
        public static async Task ValidateBeforePost(ClassAwarded cc, CrudAction action)
        {
            var context = HttpContext.Current;

            // A null user stops the save with an exception. The session write and user id read
            // below depend on this check.
            if (context.User == null) throw new Exception("Login first to continue");

            // Stores the current posted form in the session as "formData", replacing any earlier
            // value.
            context.Session["formData"] = context.Request.Form;

            // The user is known not to be null at this point.
            var id = context.User.Identity.GetUserId();
            string conString = Utils.GetDataSource();
           
            {
              
              
                
            }
        }
        /// <summary>
        /// Runs after a class awarded record has been saved. It reads the current request context,
        /// so it must run during a web request.
        /// </summary>
        #if REPEAT // built in BusinessLogic.ClassAwarded-ConfidentialReportAttachmentType.cs
        public async static Task NotifyAfterPost(ClassAwarded cc, CrudAction action, string newUrlPath, bool isPopup)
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
