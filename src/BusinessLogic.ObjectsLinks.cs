/*
 * Provides the ObjectsLinks overloads of the BusinessLogic validation and notification hooks; both
 * are empty, so ObjectsLinks records pass through unchecked with no after-post action.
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
        public async static Task ValidateBeforePost(ObjectsLinks cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(ObjectsLinks cc, CrudAction action, string newUrlPath, bool isPopup)
        { }
    }
}
