/*
 * Runs controller actions outside a web host. Each controller gets a minimal HttpContextBase whose
 * only working member is a dictionary-backed session. The tests check which ActionResult comes
 * back with and without a session ID.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using ErpWeb.Services.Controllers;
using Xunit;

namespace ErpWeb.Services.Tests {
	public class ControllerTests {
		// A request context whose session holds the given values.
		class FakeSession : HttpSessionStateBase {
			readonly Dictionary<string, object> values = new Dictionary<string, object>();
			public override object this[string name] { get { object v; return values.TryGetValue(name, out v) ? v : null; } set { values[name] = value; } }
		}
		/// <summary>
		/// HttpContextBase members that are not overridden throw NotImplementedException, so only
		/// actions that touch nothing but Session can run against this context.
		/// </summary>
		class FakeContext : HttpContextBase {
			readonly HttpSessionStateBase session = new FakeSession();
			public override HttpSessionStateBase Session { get { return session; } }
		}
		static T WithContext<T>(T controller, HttpContextBase context) where T : Controller {
			// The ControllerContext is what lets the controller's Session property reach the fake
			// session.
			controller.ControllerContext = new ControllerContext(context, new RouteData(), controller);
			return controller;
		}

		[Fact]
		public void DebugMonitorReturnsItsView() {
			var result = new DebugMonitorController().Index();
			Assert.IsType<ViewResult>(result);
		}

		[Fact]
		public void ConfigWithoutSessionRedirectsToLoginWithThePage() {
			var result = WithContext(new ConfigController(), new FakeContext()).Index();
			var redirect = Assert.IsType<RedirectToRouteResult>(result);
			Assert.Equal(PageFrom.LoginAction, redirect.RouteValues["action"]);
			Assert.Equal(PageFrom.LoginController, redirect.RouteValues["controller"]);
			// Besides the login action and controller, the route values name the page, here
			// ReceiptSummaryProject.
			Assert.Equal(PageFrom.ReceiptSummaryProject, redirect.RouteValues["page"]);
		}

		[Fact]
		public void ConfigWithSessionReturnsItsView() {
			var context = new FakeContext();
			// Setting only SessionID is enough for Index to return its view instead of
			// redirecting.
			context.Session[ErpWeb.Services.Models.Sessions.SessionID] = "42";
			Assert.IsType<ViewResult>(WithContext(new ConfigController(), context).Index());
		}
	}
}
