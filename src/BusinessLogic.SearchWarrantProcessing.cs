/*
 * Provides SearchWarrantProcessing versions of the BusinessLogic validation and notification
 * hooks; both are empty, so every create, update or other action passes through unchanged here.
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
        public async static Task ValidateBeforePost(SearchWarrantProcessing cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(SearchWarrantProcessing cc, CrudAction action, string newUrlPath, bool isPopup)
        { }
    }
}
