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
        #region Confidential Report
        /// <summary>
        /// Runs before a confidential report is saved. Requests without a user object are rejected
        /// before anything else happens.
        /// </summary>
        public static async Task ValidateBeforePost(ConfidentialReport cc, CrudAction action)
        {
            var context = HttpContext.Current;

            // This check must stay first, because every step below dereferences the user or writes
            // to the session.
            if (context.User == null) throw new Exception("Login first to continue");

            // Replaces the session's "formData" entry with the form posted in this request.
            context.Session["formData"] = context.Request.Form;

            // The user id is read only after the null check has passed.
            var id = context.User.Identity.GetUserId();

            string conString = Utils.GetDataSource();
           
            {
               
               
                
            }
        }
        /// <summary>
        /// Runs after a confidential report has been saved. It reads the current request context,
        /// so it must run during a web request.
        /// </summary>
        #if REPEAT // built in BusinessLogic.ClassAwarded-ConfidentialReportAttachmentType.cs
        public async static Task NotifyAfterPost(ConfidentialReport cc, CrudAction action, string newUrlPath, bool isPopup)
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
