/*
 * Renders the debug monitor view with no model and no session check.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Controllers {
	public class DebugMonitorController : Controller {
		// GET: DebugMonitor
		public ActionResult Index() {
			return View();
		}
	}
}
