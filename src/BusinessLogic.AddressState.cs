/*
 * Adds two static async hooks for AddressState to the partial BusinessLogic class. Both return at
 * once and read no argument.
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

        public static async Task ValidateBeforePost(AddressState cc, CrudAction action)
        {

// Nothing is checked, so this never throws, even for a null cc.
return;
        }
        

        public static async Task NotifyAfterPost(AddressState cc, CrudAction action, string newUrlPath, bool isPopup)
        {
return;
        }

    }
}
