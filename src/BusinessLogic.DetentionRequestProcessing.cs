/*
 * Adds DetentionRequestProcessing overloads to the shared BusinessLogic hooks; the validator adds
 * no errors and the after-post hook does nothing, so every action passes straight through here.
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
        public async static Task ValidateBeforePost(DetentionRequestProcessing cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(DetentionRequestProcessing cc, CrudAction action, string newUrlPath, bool isPopup)
        { }
    }
}
