using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /// <summary>Reads lists of records from the web API at Options.RootURL (StaffIssueProgress.cs).</summary>
    public static class APIRestClient
    {
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// GETs Options.RootURL + name with the arguments as query parameters and reads the JSON array answered.
        /// Each argument is "name|type|value"; the value is sent as text.
        /// </summary>
        public static async Task<List<T>> GeAsync<T>(string name, string[] arguments)
        {
            string query = string.Join("&", (arguments ?? new string[0]).Select(a => a.Split(new[] { '|' }, 3))
                .Select(p => Uri.EscapeDataString(p[0]) + "=" + Uri.EscapeDataString(p.Length > 2 ? p[2] : "")));
            string url = Options.RootURL + name + (query == "" ? "" : (name.Contains("?") ? "&" : "?") + query);
            using (HttpResponseMessage response = await client.GetAsync(url).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
                string json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                return JsonConvert.DeserializeObject<List<T>>(json) ?? new List<T>();
            }
        }
    }
}
