using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using System.Web.Mvc;
using System.Security.Cryptography;
using System.Security.Policy;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.MyCode
{
}
