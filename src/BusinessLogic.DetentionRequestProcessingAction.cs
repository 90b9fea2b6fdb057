/*
 * Holds the DetentionRequestProcessingAction overloads of the pre-post and post-post hooks in
 * BusinessLogic; both bodies are empty, so no check is made and no follow-up work runs for these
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
        public async static Task ValidateBeforePost(DetentionRequestProcessingAction cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(DetentionRequestProcessingAction cc, CrudAction action, string newUrlPath, bool isPopup)
        { }
    }
}
