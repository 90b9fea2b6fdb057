/*
 * Adds two static async hooks for AddressStreetValuation to the partial BusinessLogic class. Both
 * return at once and leave the record unchanged.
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

        public static async Task ValidateBeforePost(AddressStreetValuation cc, CrudAction action)
        {

// No rule is applied here, so every cc and action passes, null included.
return;
        }
        

        public static async Task NotifyAfterPost(AddressStreetValuation cc, CrudAction action, string newUrlPath, bool isPopup)
        {
return;
        }

    }
}
