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
        #region Building Units
        /// <summary>
        /// Runs before building units are saved. No login check is made here, so anonymous requests
        /// reach this point.
        /// </summary>
        public static async Task ValidateBeforePost(BuildingUnits cc, CrudAction action)
        {
            string conString = Utils.GetDataSource();
           
            {
              
             
            }
        }
        /// <summary>
        /// Runs after building units have been saved. It receives the same arguments as every other
        /// after-save hook in this class.
        /// </summary>
        #if REPEAT // built in BusinessLogic.Building-CarriageMode.cs
        public async static Task NotifyAfterPost(BuildingUnits cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            string conString = Utils.GetDataSource();
           
            {
              
            }
        }
        #endif
        #endregion
    }
}
