using System.Net.Http;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// GET calls of the application's own web API.
    /// </summary>
    public static class HttpClientWrapper
    {
        private static readonly HttpClient client = new HttpClient();

        /// <summary>The response to a GET of url.</summary>
        public static Task<HttpResponseMessage> Execute(string url)
        {
            return client.GetAsync(url);
        }
    }
}
