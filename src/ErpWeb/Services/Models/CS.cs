using System.Collections.Specialized;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>Values of the current request and separators the models write.</summary>
    public static class CS
    {
        /// <summary>The parameters of the current request (query string, form, cookies, server variables), empty outside a request.</summary>
        public static NameValueCollection Params
        {
            get { return HttpContext.Current == null ? new NameValueCollection() : HttpContext.Current.Request.Params; }
        }

        /// <summary>A colon and a space, between a name and its value.</summary>
        public const string ColonSep2 = ": ";
    }
}
