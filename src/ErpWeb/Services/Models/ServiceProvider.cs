using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A row of the ServiceProvider set that BusinessLogic.ValidateBeforePost looks up by service_provider_name (AppState.Shop.ServiceProviders).
    /// </summary>
    public class ServiceProvider
    {
        [Key]
        public int service_provider_id { get; set; }

        public string service_provider_name { get; set; }
    }
}
