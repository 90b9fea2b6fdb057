namespace ErpWeb.Services.Models
{
    /// <summary>Names of appSettings keys read by the entity classes.</summary>
    public static class Statics
    {
        /// <summary>Key of the package (schema) name written before the names of the data procedures.</summary>
        public const string PKG_NAME = "PKG_NAME";
    }
}
