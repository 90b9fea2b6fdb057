using System;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.MyCode {
	public static partial class Utils {
		/// <summary>The opening square bracket.</summary>
		public const string OPENBRACKET = "[";

		/// <summary>
		/// The scheme and host (with port) of the current request, e.g. https://erp.example:8443; "" outside a request.
		/// </summary>
		public static string GetHost() {
			System.Web.HttpContext context = System.Web.HttpContext.Current;
			return context == null ? "" : context.Request.Url.GetLeftPart(UriPartial.Authority);
		}

		/// <summary>Writes a text to the flat log.</summary>
		public static void LogText(string text) {
			WriteFlatLog(text);
		}

		/// <summary>
		/// A value as URL parameter: "name=value&amp;" (or "value&amp;" without a name); "" for a null value.
		/// </summary>
		public static string PipeEquals<T>(this T value, string name = "") {
			object boxed = value;
			if (boxed == null)
				return "";
			return (string.IsNullOrEmpty(name) ? "" : name + "=") + Convert.ToString(boxed) + "&";
		}

		/// <summary>The messages of an exception and of its inner exceptions, one a line.</summary>
		public static string GetExceptionMessages(this Exception ex) {
			string messages = "";
			for (Exception e = ex; e != null; e = e.InnerException)
				messages += (messages == "" ? "" : Environment.NewLine) + e.Message;
			return messages;
		}

		/// <summary>
		/// GETs uri (relative to the web API's address) and gives its JSON answer; null, logged, if the answer is an error.
		/// </summary>
		public static async Task<JObject> GetHttpDataService(string uri, ErpWeb.Services.Models.Logger log) {
			using (HttpClient client = new HttpClient()) {
				HttpResponseMessage response = await client.GetAsync(webapiurl + uri);
				string body = await response.Content.ReadAsStringAsync();
				if (!response.IsSuccessStatusCode) {
					log.LogError(uri + ": " + (int)response.StatusCode + " " + body);
					return null;
				}
				return JObject.Parse(body);
			}
		}
	}
}
