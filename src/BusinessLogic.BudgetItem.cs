/*
 * Pre-save and post-save hooks for BudgetItem records; other partial files of BusinessLogic
 * declare the same pair for their own types, and the argument's static type picks the overload.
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
        #region Budget Item
        public static async Task ValidateBeforePost(BudgetItem cc, CrudAction action)
        {
            // Only the data-source string is read, and the block below holds no statements, so the
            // hook returns without touching cc or action.
            string conString = Utils.GetDataSource();
           
            {
               
               
              
            }
        }
        public async static Task NotifyAfterPost(BudgetItem cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            string conString = Utils.GetDataSource();
           
            {
             
               
            }
        }
        #endregion
    }
}
