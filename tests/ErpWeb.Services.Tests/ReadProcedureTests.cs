using System;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Xunit;

namespace ErpWeb.Services.Tests {
	// An entity's first-page read through the read procedure that tools/procgen made for it (Schema.sql), as a logged-in user,
	// on the table its CRUD writes use.
	public class ReadProcedureTests {
		[Fact]
		public async Task ReadsTheFirstPageOfHospitalsThroughServicesHospitals() {
			Utils.SetSessionValue(Sessions.UserEntryID, "1", true);
			Utils.SetSessionValue(Sessions.SessionID, "42", true);
			var stored = Assert.Single(await CRUD.Post(new Hospital { CorporateFK = 31, DateAdded = new DateTime(2026, 4, 1), CreatedBy = 1 }));
			var page = await CRUD.Hospital();
			var read = Assert.Single(page.Where(h => h.EntryID == stored.EntryID));
			Assert.Equal(31, read.CorporateFK);
			Assert.Equal(new DateTime(2026, 4, 1), read.DateAdded);
		}
	}
}
