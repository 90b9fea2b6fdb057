namespace ErpWeb.Services.Models
{
    /// <summary>Names of the data procedures' databases, read by ChatBotSession.cs and CpDestination.cs.</summary>
    public static class SysDataSPs
    {
        public const string API = "API";
    }
}
