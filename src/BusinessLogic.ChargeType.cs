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
        #region Charge Type
        /// <summary>
        /// Runs before a charge type is saved. It takes no request state, only the record and the
        /// operation.
        /// </summary>
        public static async Task ValidateBeforePost(ChargeType cc, CrudAction action)
        {
            string conString = Utils.GetDataSource();
           
            {
             
            }
        }
        /// <summary>
        /// Runs after a charge type has been saved. The action argument tells which operation has
        /// just finished.
        /// </summary>
        #if REPEAT // built in BusinessLogic.ChangeOfNameCorporate-ClassAwarded.cs
        public async static Task NotifyAfterPost(ChargeType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
          
            string conString = Utils.GetDataSource();
           
            {
               
             
            }
        }
        #endif
        #endregion
    }
}
