namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Texts the models use when they turn their URL parameters into JSON.
    /// </summary>
    public static class JSON
    {
        /// <summary>Put in place of a field marker that is to be left out of the JSON.</summary>
        public const string JSON_string_to_Delete_field = "";
    }
}
