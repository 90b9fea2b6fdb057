using System.Configuration;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Settings of the application read from the appSettings of Web.config.
    /// </summary>
    public static class Conf
    {
        /// <summary>
        /// The stored procedure that the search classes call with @mode='read', @model='X' (appSettings key SearchDataSp).
        /// </summary>
        public static string SearchDataSp => ConfigurationManager.AppSettings["SearchDataSp"];

        /// <summary>The SQL text of an empty value and of false (CRUD.SparepartTransRating.cs: compared with lower-cased input, used as values).</summary>
        public const string NullStr = "null";
        public const string False = "0";

        /// <summary>The key of the setting of the GPRS speed class (CRUDFeedback.cs reads its value with Utils.GetSharedConfigValue).</summary>
        public const string gprsSpeedClass = "gprsSpeedClass";
    }
}
