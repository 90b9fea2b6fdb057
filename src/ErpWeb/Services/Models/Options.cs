using System.Configuration;

namespace ErpWeb.Services.Models
{
    /// <summary>Options of the models that are served by the web API (StaffIssueFeedback.cs, StaffIssueProgress.cs).</summary>
    public static class Options
    {
        /// <summary>The root URL of the web API (appSettings "RootURL"), before the procedure's name.</summary>
        public static string RootURL
        {
            get { return ConfigurationManager.AppSettings["RootURL"] ?? ""; }
        }
    }
}
