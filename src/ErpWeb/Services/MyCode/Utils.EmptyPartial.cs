using System.Data.SqlClient;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.InteropServices.ComTypes;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.MyCode
{
	public static partial class Utils
	{
	}
}
