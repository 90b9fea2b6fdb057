/*
 * Validation and notification hooks for ConfidentialReportAttachmentType records, each taking the
 * record and its CrudAction; the notification hook also gets a new URL path and a popup flag.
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
        #region Confidential Report Attachment Type
        public static async Task ValidateBeforePost(ConfidentialReportAttachmentType cc, CrudAction action)
        {
            string conString = Utils.GetDataSource();
           
            {
              

            }
        }
        public async static Task NotifyAfterPost(ConfidentialReportAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
           
            // newUrlPath and isPopup are not read here; the only work is fetching the data-source
            // string.
            string conString = Utils.GetDataSource();
           
            {
               
                  
            }
        }
        #endregion
    }
}
