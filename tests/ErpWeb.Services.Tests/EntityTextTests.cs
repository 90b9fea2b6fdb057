using System.Linq;
using ErpWeb.Services.Models;
using Xunit;

namespace ErpWeb.Services.Tests {
	// The text forms of an entity (ToStringUrl, ToStringJson) and of a search's query, as the generated classes build them.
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

		// A pricing's URL text keeps each name to its value (its '=' were stripped, so names and values ran together).
		[Fact]
		public void APricingsUrlTextKeepsEachNameToItsValue() {
			Assert.StartsWith("entryID=3amount=5isHourly=False", new SubscriptionPricing { EntryID = 3, Amount = 5 }.ToStringUrl());
		}

		// A billed customer's JSON text is an object of its fields (an '&' was left between each two).
		[Fact]
		public void ABilledCustomersJsonTextIsAnObjectOfItsFields() {
			var json = Newtonsoft.Json.Linq.JObject.Parse(new BilledCustomer { EntryID = 5, CustomerFK = 2, BillGroupFK = 3 }.ToStringJson(false));
			Assert.Equal("2", (string)json["CustomerFK"]);
		}

		// A file name with '&' and '=' stays within its parameter of the search's query text (it was sent unescaped).
		[Fact]
		public void ASearchsFileNameStaysWithinItsParameter() {
			var value = new DeathsAttachment_Search { Filename_1 = "a&b=c.pdf" }.Search().Split('&').Single(p => p.StartsWith("Filename_1="));
			Assert.Equal("Filename_1='a&b=c.pdf'", System.Uri.UnescapeDataString(value));
		}

		// A search's positional arguments keep their places when filters are unset (unset ones were left out, so each later
		// value moved onto another parameter).
		[Fact]
		public void ASearchsPositionalArgumentsKeepTheirPlaces() {
			string[] arguments = new BilledPropertyAttachment_Search { Filename_1 = "deed.pdf", AttachmentType_2 = 3 }.Search().Split(',');
			Assert.Equal(15, arguments.Length);
			Assert.Equal("'deed.pdf'", arguments[8]);
			Assert.Equal("3", arguments[14]);
		}
	}
}
