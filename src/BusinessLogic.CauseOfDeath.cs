/*
 * Hooks for before and after a CauseOfDeath record is posted; the after-post hook also receives a
 * new URL path and a popup flag, and neither hook reads its arguments.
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
        #region Cause Of Death
        public static async Task ValidateBeforePost(CauseOfDeath cc, CrudAction action)
        {
            
            // A failure of GetDataSource is the only way this check can fault its task.
            string conString = Utils.GetDataSource();
           
            {
              
              
            }
        }
        public async static Task NotifyAfterPost(CauseOfDeath cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            string conString = Utils.GetDataSource();
           
            {
              
            }
        }
        #endregion
    }
}
