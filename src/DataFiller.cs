/*
 * Declares DataFiller as an empty static class in the models namespace, so it offers nothing to
 * call.
 */
using System.Web;
using System.Web.Script.Serialization;
using System.Security.Cryptography;
using System.Security;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Net.Mail;

namespace ErpWeb.Services.Models
{
    public static class DataFiller
    {
    }
}
