/*
 * Saves a BankTransactionDownload through its CRUD method, then reads IsLocked and Status back
 * with a parameterized query, because the entity has no properties for them. The GUID reference
 * keeps the stored row distinct across runs, and the row is deleted afterwards.
 */
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Xunit;

namespace ErpWeb.Services.Tests {
	// A CRUD insert that writes columns its entity doesn't map (IsLocked, Status), on the table tools/schemagen made with them.
	public class UnmappedColumnTests {
		[Fact]
		public async Task ABankTransactionDownloadIsStoredUnlockedWithStatusA() {
			var reference = Guid.NewGuid().ToString("N");
			var stored = Assert.Single(await CRUD.BankTransactionDownload(new BankTransactionDownload { CustomerBankAccountFK = 5, TransDate = new DateTime(2026, 6, 1),
				DebitAmount = 10m, CreditAmount = 0m, DebitBalance = 90m, CreditBalance = 0m, BankNarration = "Transfer", TransReference = reference, BankUniqueID = reference,
				TransPartyBankAccountFK = 6, CreatedBy = 1 }));
			Assert.Equal(reference, stored.TransReference);
			using (SqlDataReader row = await Utils.V("SELECT IsLocked, Status FROM BankTransactionDownload WHERE EntryID = @id", new SqlParameter("@id", stored.EntryID))) {
				Assert.True(row.Read());
				Assert.False(row.GetBoolean(0));
				// The insert itself supplies these values, IsLocked false and Status A, since the
				// entity never set them.
				Assert.Equal("A", row.GetString(1));
			}
			Assert.Equal(1, await Utils.M("BankTransactionDownload", "EntryID = " + stored.EntryID));
		}
	}
}
