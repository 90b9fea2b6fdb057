/*
 * Builds the JSON warning response returned by controllers, using the one-value StatusType enum.
 */
using System.Security.Cryptography;
using System.Web.Mvc;
using System.Web;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using System.Net.Http;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.MyCode
{
    public partial class Utils
    {
        public enum StatusType
        {
            Warning,
        }

        #region "JSON MESSAGES"

        

        public static JsonResult WarningJSON(string Message = null)
        {
            // A null Message falls back to "Warning". AllowGet lets the result be returned to GET
            // requests, which MVC otherwise refuses.
            return new JsonResult()
            {
                Data = new
                {
                    StatusType = StatusType.Warning,
                    Status = StatusType.Warning.ToString(),
                    Message = Message ?? StatusType.Warning.ToString()
                },
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }

        #endregion
    }
}
