// Stand-in for another program's core classes that src/BusinessLogic.CarriageMode-ChangeOfName.cs builds a portal link with:
// ConfigItems.WebUrl / ConfigItems.WebPortalSub (the web portal's address and its sub-path) and
// new clsCore_CompSys(CoreStatics.CoreSession).GetCompSys(-1, CoreStatics.CoreSession) (the company system code of
// the current session). That program can't be had; this replacement takes the address from the appSettings WebUrl
// and WebPortalSub (else the address of the current request), and the company system code from the session value
// CompSys (else the client name of the session).
using System.Configuration;
using System.Web;
using System.Web.SessionState;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static class ConfigItems
    {
        public static string WebUrl
        {
            get
            {
                string url = ConfigurationManager.AppSettings["WebUrl"];
                if (string.IsNullOrWhiteSpace(url) && HttpContext.Current != null)
                    url = HttpContext.Current.Request.Url.GetLeftPart(System.UriPartial.Authority) + HttpContext.Current.Request.ApplicationPath.TrimEnd('/') + "/";
                return url ?? "";
            }
        }

        public static string WebPortalSub
        {
            get { return ConfigurationManager.AppSettings["WebPortalSub"] ?? ""; }
        }
    }

    public static class CoreStatics
    {
        /// <summary>The session of the current request (null outside a request).</summary>
        public static HttpSessionState CoreSession
        {
            get { return HttpContext.Current?.Session; }
        }
    }

    public class clsCore_CompSys
    {
        private readonly HttpSessionState session;

        public clsCore_CompSys(HttpSessionState session)
        {
            this.session = session;
        }

        /// <summary>The company system code of the session (id -1: the session's own company).</summary>
        public string GetCompSys(int id, HttpSessionState session)
        {
            HttpSessionState s = session ?? this.session;
            object value = s?["CompSys"];
            if (value == null) value = Utils.GetSessionValue(Sessions.ClientName, "");
            return value.ToString();
        }
    }
}
