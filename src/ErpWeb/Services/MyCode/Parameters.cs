namespace ErpWeb.Services.MyCode
{
    /// <summary>
    /// Fixed values of the business rules.
    /// </summary>
    public static partial class Parameters
    {
        /// <summary>The end of the stand-in email address given to a customer who has none.</summary>
        public const string NonExistingEmailPostfix = "@nonexisting.email";
    }
}
