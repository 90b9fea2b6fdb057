namespace ErpWeb.Services.Models
{
    /// <summary>Data commands of the web site, named by their procedure (read with ToString()).</summary>
    public enum GeneratedVelnovioDataCommand
    {
        CommandVehicleParkingFee_Website
    }
}
