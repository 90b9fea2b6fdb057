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
	}
}
