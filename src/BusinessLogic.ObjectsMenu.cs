/*
 * Supplies ObjectsMenu versions of ValidateBeforePost and NotifyAfterPost in BusinessLogic;
 * neither body has statements, so saves of this type are neither checked nor followed up here.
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
        public async static Task ValidateBeforePost(ObjectsMenu cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(ObjectsMenu cc, CrudAction action, string newUrlPath, bool isPopup)
        { }
    }
}
