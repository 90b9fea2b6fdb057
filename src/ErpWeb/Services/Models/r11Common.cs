namespace ErpWeb.Services.Models
{
    /// <summary>Names of the data procedures (TaxIdVerificationLog_Search.cs).</summary>
    public static class r11Common
    {
        public const string DevINT = "DevINT";
    }
}
