using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>Start of a record in the text form of a model (ToStringUrlParameters).</summary>
        public const string dlmr = "{";

        /// <summary>End of a record in the text form of a model.</summary>
        public const string dlmcs = "}";

        /// <summary>Between two fields of a record in the text form of a model.</summary>
        public const string dlms = "|";

        /// <summary>Between the items of a list in the text form of a model.</summary>
        public const string dlmc = ",";

        /// <summary>Start of a list in the text form of a model.</summary>
        public const string dlmda = "<";

        /// <summary>End of a list in the text form of a model.</summary>
        public const string dlmdc = ">";

        /// <summary>Start of the parameters in the URL form of a model (ToStringUrlParameters).</summary>
        public const string ApiParameters = "?";

        /// <summary>After each parameter's value in the URL form of a model.</summary>
        public const string Van = "&";

        /// <summary>The separator as found in a model's text before JSON is made of it.</summary>
        public const string Van_symbl = "&";

        /// <summary>A second separator right after the first (an empty parameter), and what replaces it in JSON.</summary>
        public const string Van_Van1_symbl = "&";
        public const string Van_Van1_symbl_FIX = "";

        /// <summary>The key parameter.</summary>
        public const string ApiEntryID = "EntryID=";

        /// <summary>The parameters of a model with no key, no value or default values.</summary>
        public const string ApiStartEntryID0 = ApiEntryID + "0" + Van;
        public const string ApiStartCreatedByNull = "CreatedBy=" + Van;
        public const string ApiStartCreatedOnNull = "CreatedOn=" + Van;
        public const string ApiStartUpdatedByNull = "UpdatedBy=" + Van;
        public const string ApiStartUpdatedOnNull = "UpdatedOn=" + Van;
        public const string ApiStartReviewDateNull = "ReviewDate=" + Van;
        public const string ApiStartSysRefEmpty = "SysRef=" + Van;
        public const string ApiStartNotesEmpty = "Notes=" + Van;
        public const string ApiStartBatchNameEmpty = "BatchName=" + Van;

        /// <summary>The names of parameters that are always written, before their values.</summary>
        public const string ApiStartIsDeleted = "IsDeleted=";
        public const string ApiStartSysRowVersion = "SysRowVersion=";

        /// <summary>End of the URL form of a model.</summary>
        public const string ApiEndMagicSplitter = "#";

        /// <summary>A line break, as found in a model's text, and how JSON writes it.</summary>
        public const string Nl = "\n";
        public const string Nl_symbl = "\n";
        public const string Nl_symbl_FIX = "\\n";

        /// <summary>A tab, as found in a model's text, and how JSON writes it.</summary>
        public const string Nt_symbl = "\t";
        public const string Nt_symbl_FIX = "\\t";

        /// <summary>
        /// The report of an exception: its type, message and stack trace, with those of its inner exceptions.
        /// </summary>
        public static string BuildExceptionReport(Exception ex)
        {
            return ex == null ? "" : ex.ToString();
        }

        /// <summary>
        /// The connection string named DefaultConnection in Web.config, or null.
        /// </summary>
        public static string DefaultDBConnectionString
        {
            get
            {
                System.Configuration.ConnectionStringSettings settings = System.Configuration.ConfigurationManager.ConnectionStrings["DefaultConnection"];
                return settings == null ? null : settings.ConnectionString;
            }
        }

        /// <summary>
        /// A client of the application's web API (base address webapiurl), asking for JSON.
        /// </summary>
        public static System.Net.Http.HttpClient HttpClientApp()
        {
            System.Net.Http.HttpClient client = new System.Net.Http.HttpClient();
            if (!string.IsNullOrEmpty(webapiurl))
                client.BaseAddress = new Uri(webapiurl.EndsWith("/") ? webapiurl : webapiurl + "/");
            client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
            return client;
        }

        /// <summary>
        /// Whether the models log their timings: the appSettings value ModelSettingLoggingEnabled (true or false), or
        /// defaultValue when it is not set.
        /// </summary>
        public static bool ModelSettingLoggingEnabled(bool defaultValue)
        {
            bool enabled;
            return bool.TryParse(GetConfigValue("ModelSettingLoggingEnabled"), out enabled) ? enabled : defaultValue;
        }

        /// <summary>
        /// sql followed by " AND " and the filter, or sql alone when the filter is empty.
        /// </summary>
        public static string AddSqlFilter(this string sql, string sqlFilter)
        {
            return string.IsNullOrWhiteSpace(sqlFilter) ? sql : sql + " AND " + sqlFilter;
        }

        /// <summary>
        /// Writes an alert from a sender to a recipient to the log.
        /// </summary>
        public static void Alert_Add(string message, string from, string to)
        {
            LogError(null, "Alert from " + from + " to " + to + ": " + message);
        }
    }
}
