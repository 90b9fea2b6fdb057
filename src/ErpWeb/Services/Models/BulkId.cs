using System;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The id of a record added in a popup form, handed to the page that opened the popup (the referer of the request):
    /// the ids added from one page are kept in the session under that page's path, comma separated.
    /// </summary>
    public class BulkId
    {
        public int Id { get; set; }

        /// <summary>
        /// Adds Id to the ids kept for the page that referred the current request.
        /// </summary>
        public Task FromReferer()
        {
            Uri referer = HttpContext.Current?.Request.UrlReferrer;
            if (referer != null)
            {
                string key = "BulkId" + referer.AbsolutePath;
                string ids = Utils.GetSessionValue(key, "");
                Utils.SetSessionValue(key, (ids.Length == 0 ? "" : ids + ",") + Id.ToString(CultureInfo.InvariantCulture), false);
            }
            return Task.CompletedTask;
        }
    }
}
