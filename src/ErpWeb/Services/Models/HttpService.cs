using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Client of the backend web API (appSettings key WebApiUrl): sends records to its resource paths as JSON.
    /// </summary>
    public class HttpService : IDisposable
    {
        private readonly HttpClient client = new HttpClient();

        private static readonly JsonSerializerSettings recordSettings = new JsonSerializerSettings { ContractResolver = new RecordContractResolver() };

        /// <summary>
        /// Posts body (the record's own values) as JSON to the resource path (added to the WebApiUrl base address)
        /// and returns the reply.
        /// </summary>
        public Task<HttpResponseMessage> POST(string path, object body)
        {
            StringContent content = new StringContent(JsonConvert.SerializeObject(body, recordSettings), Encoding.UTF8, "application/json");
            return client.PostAsync(MyCode.Utils.webapiurl + path, content);
        }

        public void Dispose()
        {
            client.Dispose();
        }

        /// <summary>
        /// Leaves out a record's parent and child records (class-typed properties marked ForeignKey or
        /// InverseProperty), which load themselves from the database when read.
        /// </summary>
        private sealed class RecordContractResolver : DefaultContractResolver
        {
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty property = base.CreateProperty(member, memberSerialization);
                if (property.PropertyType.IsClass && property.PropertyType != typeof(string)
                    && (member.IsDefined(typeof(ForeignKeyAttribute), true) || member.IsDefined(typeof(InversePropertyAttribute), true)))
                    property.Ignored = true;
                return property;
            }
        }
    }
}
