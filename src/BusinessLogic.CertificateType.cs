/*
 * Before-post and after-post hooks for CertificateType, with the same two-method shape as the
 * other entity files of this partial class.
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
        #region Certificate Type
        public static async Task ValidateBeforePost(CertificateType cc, CrudAction action)
        {
            
            // The check consists of fetching the connection string; cc and action are not read, so
            // no value of either can make it throw.
            string conString = Utils.GetDataSource();
           
            {
              
            }
        }
        public async static Task NotifyAfterPost(CertificateType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
          
            string conString = Utils.GetDataSource();
           
            {
              
            }
        }
        #endregion
    }
}
