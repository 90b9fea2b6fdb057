namespace ErpWeb.Services.MyCode.Portal
{
    /// <summary>
    /// A log record of the portal (Utils.GetCountry makes one for each IP address it looks up).
    /// </summary>
    public class LogDT
    {
    }
}
