/*
 * Adds one static async hook for AddressLocationValuation to the partial BusinessLogic class. It
 * returns at once, so awaiting it finishes with no effect for any input.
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

        public static async Task NotifyAfterPost(AddressLocationValuation cc, CrudAction action, string newUrlPath, bool isPopup)
        {
return;
        }

    }
}
