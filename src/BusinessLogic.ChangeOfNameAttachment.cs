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
        #region Change Of Name Attachment
        /// <summary>
        /// Runs before a name change attachment is saved. No user or session check is made for
        /// attachments.
        /// </summary>
        public static async Task ValidateBeforePost(ChangeOfNameAttachment cc, CrudAction action)
        {
            string conString = Utils.GetDataSource();
           
            {
               
                
            }
        }
        /// <summary>
        /// Runs after a name change attachment has been saved. The action argument tells whether it
        /// was created, updated or deleted.
        /// </summary>
        #if REPEAT // built in BusinessLogic.ChangeOfName-ChangeOfNameCorporate.cs
        public async static Task NotifyAfterPost(ChangeOfNameAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
           
            string conString = Utils.GetDataSource();
           
            {
                
               
            }
        }
        #endif
        #endregion
    }
}
