/*
 * Deletes the file that a virtual path maps to, which needs a live HTTP request.
 */
using System.IO;
using System.Web;

namespace ErpWeb.Services.Models
{
    public static class EmailSystem
    {
        public static void DeleteFile(CrudModel crud, string path)
        {
            File.Delete(HttpContext.Current.Server.MapPath(path));
        }
    }
}
