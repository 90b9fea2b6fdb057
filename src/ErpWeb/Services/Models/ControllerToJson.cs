using System;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /// <summary>Reads the JSON lists that the application's own controller actions answer (GetModelAll ...).</summary>
    public static class ControllerToJson
    {
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// GETs Options.RootURL + link (a query such as "?page=main&amp;action=GetModelAll&amp;modelName=X&amp;sqlWhere=...";
        /// action is added when the link names none) and reads the JSON array answered as a list of T.
        /// </summary>
        public static List<T> GetMethod<T>(string link, string action)
        {
            if (link.IndexOf("action=", StringComparison.OrdinalIgnoreCase) < 0)
                link += (link.Contains("?") ? "&" : "?") + "action=" + Uri.EscapeDataString(action);
            using (HttpResponseMessage response = client.GetAsync(Options.RootURL + link).GetAwaiter().GetResult())
            {
                response.EnsureSuccessStatusCode();
                string json = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                return JsonConvert.DeserializeObject<List<T>>(json) ?? new List<T>();
            }
        }
    }
}
