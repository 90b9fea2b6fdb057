/*
 * Supplies the SearchWarrantProcessingAction overloads of ValidateBeforePost and NotifyAfterPost
 * in BusinessLogic; both bodies are empty, so no validation or after-post step applies to these
 * records.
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
        public async static Task ValidateBeforePost(SearchWarrantProcessingAction cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(SearchWarrantProcessingAction cc, CrudAction action, string newUrlPath, bool isPopup)
        { }
    }
}
