using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Client of the backend web API (appSettings key WebApiUrl): sends records to its resource paths as JSON.
    /// </summary>
    public class HttpService : IDisposable
    {
        private readonly HttpClient client = new HttpClient();

        /// <summary>
        /// Posts body as JSON to the resource path (added to the WebApiUrl base address) and returns the reply.
        /// </summary>
        public Task<HttpResponseMessage> POST(string path, object body)
        {
            StringContent content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            return client.PostAsync(MyCode.Utils.webapiurl + path, content);
        }

        public void Dispose()
        {
            client.Dispose();
        }
    }
}
