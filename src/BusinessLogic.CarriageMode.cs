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
        #region Carriage Mode
        /// <summary>
        /// Runs before a carriage mode record is saved. It takes only the record and the operation,
        /// with no request state.
        /// </summary>
        public static async Task ValidateBeforePost(CarriageMode cc, CrudAction action)
        {
            string conString = Utils.GetDataSource();
           
            {
                
               
            }
        }
        /// <summary>
        /// Runs after a carriage mode record has been saved. The popup flag shows whether the form
        /// was opened as a popup.
        /// </summary>
        #if REPEAT // built in BusinessLogic.Building-CarriageMode.cs
        public async static Task NotifyAfterPost(CarriageMode cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            string conString = Utils.GetDataSource();
           
            {
               
                
            }
        }
        #endif
        #endregion
    }
}
