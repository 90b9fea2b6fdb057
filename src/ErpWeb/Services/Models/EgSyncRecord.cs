using System.Data.SqlClient;
using System.Web;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// What the NotifyAfterPost hooks of BusinessLogic.HotelStaysAttachment-InsurancePlanBenefits.cs read and set on the record they send to the EG database:
    /// the connection and sender they send with, the warehouse root, the file name whose first id keys the upload,
    /// the last send's or post's result and the page to go to after the save.
    /// </summary>
    public abstract class EgSyncRecord
    {
        [JsonIgnore] public SqlConnection sqlConn { get; set; }
        [JsonIgnore] public string egId { get; set; }
        [JsonIgnore] public string webUser { get; set; }
        [JsonIgnore] public string clientId { get; set; }
        [JsonIgnore] public string company { get; set; }
        [JsonIgnore] public string user { get; set; }
        [JsonIgnore] public string urlRoot { get; set; }
        [JsonIgnore] public string fileName { get; set; }
        [JsonIgnore] public WebResult webResult { get; set; }
        [JsonIgnore] public string RedirectUrl { get; private set; }
        [JsonIgnore] public bool RedirectIsPopup { get; private set; }

        public void SetRedirectUrl(string newUrlPath, bool isPopup)
        {
            RedirectUrl = newUrlPath;
            RedirectIsPopup = isPopup;
        }
    }

    public static class CrudActionControllerExtensions
    {
        extension(CrudAction action)
        {
            /// <summary>The controller of the request that made the change (its route value "controller").</summary>
            public string ControllerName => HttpContext.Current?.Request.RequestContext.RouteData.Values["controller"] as string;
        }
    }
}
