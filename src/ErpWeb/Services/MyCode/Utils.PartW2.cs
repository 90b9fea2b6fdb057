using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>The SQL value of a false (no) bit column, as written into [deleted] on insert (CRUD.1323.cs).</summary>
        public const string No = "0";
        /// <summary>A field value as HTML-encoded text for a mail body ("" for null) (BusinessLogic.PayRun.cs).</summary>
        public static string HtmlEncodeField(object value)
        {
            return System.Web.HttpUtility.HtmlEncode(Convert.ToString(value));
        }
        /// <summary>A parameter passed with the current request (query string, form...), "" when not passed (BusinessLogic.607.cs).</summary>
        public static string GetPassedParameter(string name)
        {
            return ErpWeb.Services.Models.CS.Params[name] ?? "";
        }
        /// <summary>The text made safe to put in an HTML mail body: HTML-encoded (BusinessLogic.252.cs, BusinessLogic.2.10.cs).</summary>
        public static string InternetSafe(string text)
        {
            return System.Web.HttpUtility.HtmlEncode(text);
        }
    }
}
