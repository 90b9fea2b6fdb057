namespace ErpWeb.Services.MyCode
{
    /// <summary>The data procedure of the vehicle insurance models, read by VehicleInsuranceRate.cs.</summary>
    public static class VehicleInsurancesSP
    {
        public const string SysDataSPs = "SysDataSPs";
    }
}
