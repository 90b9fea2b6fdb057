/*
 * Renders the config view only when the session holds an ID, and otherwise redirects to login.
 */
using System;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Controllers {
	public class ConfigController : Controller {
		// GET: config
		public ActionResult Index() {
			if(Session[Sessions.SessionID] == null) {
				// Sends page to the login action as a route value.
				return RedirectToAction(PageFrom.LoginAction, PageFrom.LoginController, new { page = PageFrom.ReceiptSummaryProject });
			}

			return View();
		}
	}
}
