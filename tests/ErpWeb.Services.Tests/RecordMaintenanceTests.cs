using System;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Xunit;

namespace ErpWeb.Services.Tests {
	// An entity's record maintenance through its CRUD methods, on the table that tools/schemagen made for it.
	public class RecordMaintenanceTests {
		[Fact]
		public async Task AnEditOfAHospitalChangedSinceItWasReadIsRefused() {
			Hospital read = Assert.Single(await CRUD.Post(new Hospital { CorporateFK = 1772, DateAdded = new DateTime(2026, 4, 1), CreatedBy = 1 }));
			// another user's edit moves the row's version on
			using (await Utils.K("Hospital", "SysRowVersion = SysRowVersion + 1", "EntryID = " + read.EntryID)) { }

			read.IsSuspended = true;
			Exception refused = await Assert.ThrowsAsync<Exception>(() => CRUD.Put(read));
			Assert.Equal("The hospital record has been changed by another user.", refused.Message);
			Assert.False(Assert.Single(await CRUD.Hospital(read.EntryID)).IsSuspended);
			Assert.Equal(1, await Utils.M("Hospital", "EntryID = " + read.EntryID));
		}
	}
}
