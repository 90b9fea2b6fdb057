/*
 * Holds the ObjectsMenuRole overloads of the BusinessLogic save hooks; both are empty, so
 * ObjectsMenuRole records get no extra validation and no after-post notification.
 */
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.ViewModels;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async static Task ValidateBeforePost(ObjectsMenuRole cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(ObjectsMenuRole cc, CrudAction action, string newUrlPath, bool isPopup)
        { }
    }
}
