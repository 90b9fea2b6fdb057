using System;
using System.Net.Http;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Calls of the ERP's web API (Utils.webapiurl) whose JSON answer is read as the caller's type.
    /// </summary>
    public static class RESTFul
    {
        /// <summary>
        /// GETs resource with the key and the query as URL parameters and reads the JSON answer as T.
        /// </summary>
        public static async Task<T> GET<T>(string resource, string key, string query)
        {
            string url = Utils.webapiurl + resource + "?key=" + Uri.EscapeDataString(key ?? "") + "&query=" + Uri.EscapeDataString(query ?? "");
            using (HttpClient client = new HttpClient())
            {
                string json = await client.GetStringAsync(url);
                return JsonConvert.DeserializeObject<T>(json);
            }
        }

        /// <summary>
        /// GETs path (a resource with its URL parameters) and reads the JSON answer as T.
        /// </summary>
        public static async Task<T> GET<T>(string path)
        {
            using (HttpClient client = new HttpClient())
            {
                string json = await client.GetStringAsync(Utils.webapiurl + path);
                return JsonConvert.DeserializeObject<T>(json);
            }
        }
    }
}
