/*
 * Holds the user-name cookie key, whose text matches the field name.
 */
using System.Web;

namespace ErpWeb.Services.Models
{
    public static class Cookies
    {
        public static string UserName = "UserName";
    }
}
