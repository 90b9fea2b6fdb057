/*
 * Registers one default MVC route at startup, so requests without segments go to Config's Index.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace ErpWeb.Services {
	public class MvcApplication : System.Web.HttpApplication {
		protected void Application_Start() {
			RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}", new { controller = "Config", action = "Index", id = UrlParameter.Optional });
		}
	}
}
