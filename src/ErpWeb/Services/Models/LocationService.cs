using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A row of the LocationService set that BusinessLogic.ValidateBeforePost looks up by location_service_name (AppState.Shop.LocationServices).
    /// </summary>
    public class LocationService
    {
        [Key]
        public int location_service_id { get; set; }

        public string location_service_name { get; set; }
    }
}
