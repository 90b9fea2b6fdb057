using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.ViewModels;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Pre-save check for a search warrant; it adds no errors, so every create and update
        /// passes this stage.
        /// </summary>
        public async static Task ValidateBeforePost(SearchWarrant cc, CrudAction action)
        {
        }
        #if REPEAT // built in BusinessLogic.NoncorporateWorkHistory-SearchWarrant.cs
        public async static Task NotifyAfterPost(SearchWarrant cc, CrudAction action, string newUrlPath, bool isPopup)
        { }
        #endif
    }
}
