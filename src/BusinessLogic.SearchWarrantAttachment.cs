/*
 * Adds SearchWarrantAttachment overloads of the pre-post and post-post hooks to BusinessLogic;
 * both bodies are empty, so no errors are raised and nothing runs after posting.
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
        public async static Task ValidateBeforePost(SearchWarrantAttachment cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(SearchWarrantAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        { }
    }
}
