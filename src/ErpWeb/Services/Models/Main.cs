using System.Configuration;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Where the models' queries go: the base URLs of the web API, and (by its name) the schema of the table functions.
    /// </summary>
    public static class Main
    {
        /// <summary>
        /// The base URL number n of the web API (appSettings "BaseUrl" + n, e.g. BaseUrl2), before the procedure's name.
        /// </summary>
        public static string BaseUrl(int n)
        {
            return ConfigurationManager.AppSettings["BaseUrl" + n.ToString(System.Globalization.CultureInfo.InvariantCulture)] ?? "";
        }
    }
}
