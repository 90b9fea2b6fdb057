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
		class FakeContext : HttpContextBase {
			readonly HttpSessionStateBase session = new FakeSession();
			public override HttpSessionStateBase Session { get { return session; } }
		}
		static T WithContext<T>(T controller, HttpContextBase context) where T : Controller {
			controller.ControllerContext = new ControllerContext(context, new RouteData(), controller);
			return controller;
		}

		[Fact]
		public void DebugMonitorReturnsItsView() {
			var result = new DebugMonitorController().Index();
			Assert.IsType<ViewResult>(result);
		}
	}
}
