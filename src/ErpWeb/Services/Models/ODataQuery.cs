using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A query of the entity set tb&lt;T&gt; of the OData service (appSettings key ODataServiceUrl), with its query options.
    /// </summary>
    public class ODataQuery<T>
    {
        private readonly List<KeyValuePair<string, string>> options;

        /// <summary>A query of the rows that meet filter (an OData $filter expression).</summary>
        public ODataQuery(string filter)
            : this(new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("$filter", filter) })
        {
        }

        private ODataQuery(List<KeyValuePair<string, string>> options)
        {
            this.options = options;
        }

        /// <summary>The entity set queried: tb followed by the name of T.</summary>
        public string EntitySet
        {
            get { return "tb" + typeof(T).Name; }
        }

        /// <summary>
        /// This query with one more option; a second $filter is joined to the first with "and".
        /// </summary>
        public ODataQuery<T> AddQueryOption(string name, string value)
        {
            List<KeyValuePair<string, string>> copy = new List<KeyValuePair<string, string>>(options);
            int i = copy.FindIndex(o => o.Key == name);
            if (i >= 0 && name == "$filter")
                copy[i] = new KeyValuePair<string, string>(name, "(" + copy[i].Value + ") and (" + value + ")");
            else
                copy.Add(new KeyValuePair<string, string>(name, value));
            return new ODataQuery<T>(copy);
        }

        /// <summary>The query whose result is a collection of T (this query).</summary>
        public ODataQuery<T> ToCollection()
        {
            return this;
        }

        /// <summary>The url of the query.</summary>
        public string Url
        {
            get
            {
                return Utils.ODataServiceUrl + "/" + EntitySet + "?"
                    + string.Join("&", options.Select(o => o.Key + "=" + Uri.EscapeDataString(o.Value)));
            }
        }

        /// <summary>
        /// Sends the query and reads its rows (the "value" array of the answer, or the answer itself when it is an array).
        /// </summary>
        public async Task<IEnumerable<T>> GetValueAsync()
        {
            using (HttpClient client = new HttpClient())
            {
                JToken answer = JToken.Parse(await client.GetStringAsync(Url));
                JToken rows = answer.Type == JTokenType.Object ? answer["value"] : answer;
                return rows == null ? new List<T>() : rows.ToObject<List<T>>();
            }
        }
    }
}
