namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Texts of the models' URL parameters.
    /// </summary>
    public static class ConstantsWeb
    {
        /// <summary>The parameter text of an empty value (left out).</summary>
        public const string _TilleryString = "";
    }
}
