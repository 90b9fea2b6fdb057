/*
 * Provides the XSysCategoryMenu overloads of the BusinessLogic save hooks; both bodies are empty,
 * so these records get no extra validation and no after-post action.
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
        public async static Task ValidateBeforePost(XSysCategoryMenu cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(XSysCategoryMenu cc, CrudAction action, string newUrlPath, bool isPopup)
        { }
    }
}
