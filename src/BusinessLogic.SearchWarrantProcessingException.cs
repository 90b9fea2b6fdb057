/*
 * Gives SearchWarrantProcessingException its own empty pre-post and post-post hooks in
 * BusinessLogic, so, unlike the detention exception type, it is not checked for repeated names or
 * missing categories.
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
        public async static Task ValidateBeforePost(SearchWarrantProcessingException cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(SearchWarrantProcessingException cc, CrudAction action, string newUrlPath, bool isPopup)
        { }
    }
}
