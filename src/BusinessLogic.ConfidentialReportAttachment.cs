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
        #region Confidential Report Attachment
        /// <summary>
        /// Runs before a confidential report attachment is saved. No user check is made here,
        /// unlike the report's own hook.
        /// </summary>
        public static async Task ValidateBeforePost(ConfidentialReportAttachment cc, CrudAction action)
        {
            string conString = Utils.GetDataSource();
           
            {
                
               
            }
        }
        /// <summary>
        /// Runs after a confidential report attachment has been saved. The action argument tells
        /// which operation has just finished.
        /// </summary>
        #if REPEAT // built in BusinessLogic.ClassAwarded-ConfidentialReportAttachmentType.cs
        public async static Task NotifyAfterPost(ConfidentialReportAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
          
            string conString = Utils.GetDataSource();
           
            {
               
                
            }
        }
        #endif
        #endregion
    }
}
