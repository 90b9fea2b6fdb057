using ErpWeb.Services.Models;
using Xunit;

namespace ErpWeb.Services.Tests {
	// The text forms of an entity (ToStringUrl), as the generated entity classes build them.
	public class EntityTextTests {
		[Fact]
		public void ARolesUrlTextHoldsItsFields() {
			var text = new ACLRole { EntryID = 3, RoleName = "Clerk", SecLevel = 2 }.ToStringUrl();
			Assert.StartsWith("EntryID=3RoleName=Clerk", text);
			Assert.Contains("SecLevel=2", text);
		}

		// An empty field's X marker is taken out of the URL text, and a filled one keeps its '&' and '='.
		[Fact]
		public void AnAttachmentsUrlTextKeepsItsKeysApart() {
			var text = new CorporateAttachment { EntryID = 1, CorporateFK = 2, Filename = "a.pdf" }.ToStringUrl();
			Assert.Contains("EntryID=1&CorporateFK=2&Filename=a.pdf&FileSize&", text);
			Assert.Contains("&IsDeleted=False&SysRowVersion=0&", text);
		}

		// A coordinate below 1 (south or west of zero, or a fraction of a degree) is written, not taken for an empty field.
		[Fact]
		public void AQuerysUrlTextKeepsCoordinatesBelowOne() {
			Assert.Contains("Lat=-6.45&Lng=0.5&", new GarvaliaQuery { Lat = -6.45m, Lng = 0.5m }.ToStringUrlParameters());
		}
	}
}
