using System;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Writes what a model method does, and its errors, to the flat log, under the name of the method.
    /// </summary>
    public class Logger
    {
        private readonly string source;

        public Logger(string source)
        {
            this.source = source;
        }

        /// <summary>Logs an action with the data it is done for.</summary>
        public void LogDataModel(string action, object model, string details)
        {
            Utils.LogText(source + " " + action + ": " + JsonConvert.SerializeObject(model) + (string.IsNullOrEmpty(details) ? "" : Environment.NewLine + details));
        }

        /// <summary>Logs an error message.</summary>
        public void LogError(string message)
        {
            Utils.LogText(source + " error: " + message);
        }
    }
}
