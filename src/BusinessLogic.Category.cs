/*
 * Category's pair of hooks, one for before a record is posted and one for after, matched to the
 * caller by the parameter type.
 */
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
        #region Category
        public static async Task ValidateBeforePost(Category cc, CrudAction action)
        {
            string conString = Utils.GetDataSource();
           
            {
               
                
            }
        }
        public async static Task NotifyAfterPost(Category cc, CrudAction action, string newUrlPath, bool isPopup)
        {
          
            // Nothing is awaited, so this runs synchronously and returns an already finished task
            // unless reading the data source throws.
            string conString = Utils.GetDataSource();
           
            {
               
                
            }
        }
        #endregion
    }
}
