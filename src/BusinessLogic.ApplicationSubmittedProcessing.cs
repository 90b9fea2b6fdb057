/*
 * Adds one static async hook for ApplicationSubmittedProcessing to the partial BusinessLogic
 * class. It returns at once, so every cc and action pass without error.
 */
using System.Security.Claims;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Net.Http;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{

        public static async Task ValidateBeforePost(ApplicationSubmittedProcessing cc, CrudAction action)
        {

return;
        }

    }
}
