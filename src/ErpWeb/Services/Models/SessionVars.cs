namespace ErpWeb.Services.Models
{
    /// <summary>Session values, read by TaxPaymentExpected.cs.</summary>
    public static class SessionVars
    {
        /// <summary>The value of a session key that is not set: 0, as the procedures take ids.</summary>
        public const string DefaultValue = "0";
    }
}
