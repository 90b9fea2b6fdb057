using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Xunit;

namespace ErpWeb.Services.Tests {
	// Utils' data layer as the CRUD code calls it, through SqlClient and the SQL Server stand-in (tools/test starts it).
	public class DataLayerTests {
		[Fact]
		public async Task CreateReadChangeAndDeleteARow() {
			string name = "Oak " + Guid.NewGuid().ToString("N");
			string where = "VesselMaterialName = " + Utils.valNull(name);
			// IsDeleted goes through valNull with the second argument true, so it is written
			// unquoted. The name and the date are quoted.
			using (SqlDataReader created = await Utils.I("tbVesselMaterial", "VesselMaterialName, CreatedOn, IsDeleted",
				Utils.valNull(name) + ", " + Utils.valNull(Utils.ToDateString(new DateTime(2026, 1, 2))) + ", " + Utils.valNull("False", true),
				"IsDeleted = 0", where)) {
				Assert.True(created.Read());
				Assert.Equal(name, created["VesselMaterialName"]);
				// The date comes back unchanged through ToDateString on the way in and
				// GetDBDateTimeNull on the way out.
				Assert.Equal(new DateTime(2026, 1, 2), Utils.GetDBDateTimeNull(created["CreatedOn"]));
				Assert.False(Utils.GetDBBool(created["IsDeleted"]));
			}
			using (SqlDataReader changed = await Utils.K("tbVesselMaterial", "UpdatedBy = " + Utils.valNull("7", true) + ", IsDeleted = 1", where)) {
				Assert.True(changed.Read());
				Assert.Equal(7, Utils.GetDBInt32Null(changed["UpdatedBy"]));
				Assert.True(Utils.GetDBBool(changed["IsDeleted"]));
				// K returns only the rows its WHERE matched, so a second Read must fail.
				Assert.False(changed.Read());
			}
			// M reports how many rows it deleted. Exactly one proves the update did not add a
			// second row.
			Assert.Equal(1, await Utils.M("tbVesselMaterial", where));
			using (SqlDataReader gone = await Utils.V("SELECT * FROM tbVesselMaterial WHERE " + where))
				Assert.False(gone.Read());
		}

		[Fact]
		public async Task SavingAnExistingRowUpdatesIt() {
			string name = "Pine " + Guid.NewGuid().ToString("N");
			string where = "VesselMaterialName = " + Utils.valNull(name);
			(await Utils.I("tbVesselMaterial", "VesselMaterialName", Utils.valNull(name), "UpdatedBy = 1", where)).Close();
			// This uses the same WHERE as the save above, so the call updates instead of
			// inserting. The row shows the new UpdatedBy, and the count below stays at one.
			using (SqlDataReader saved = await Utils.I("tbVesselMaterial", "VesselMaterialName", Utils.valNull(name), "UpdatedBy = 2", where)) {
				Assert.True(saved.Read());
				Assert.Equal(2, Utils.GetDBInt32Null(saved["UpdatedBy"]));
				Assert.False(saved.Read());
			}
			Assert.Equal(1, await Utils.M("tbVesselMaterial", where));
		}

		[Fact]
		public async Task AQuoteInAValueStaysInTheValue() {
			// The apostrophe checks that valNull quotes the value so that it reaches the table
			// intact and still matches in WHERE.
			string name = "O'Brien " + Guid.NewGuid().ToString("N");
			string where = "VesselMaterialName = " + Utils.valNull(name);
			(await Utils.I("tbVesselMaterial", "VesselMaterialName", Utils.valNull(name), "IsDeleted = 0", where)).Close();
			using (SqlDataReader read = await Utils.V("SELECT VesselMaterialName FROM tbVesselMaterial WHERE " + where)) {
				Assert.True(read.Read());
				Assert.Equal(name, read.GetString(0));
			}
			Assert.Equal(1, await Utils.M("tbVesselMaterial", where));
		}

		[Fact]
		public async Task AMissingTableIsSqlError208() {
			// 208 is SQL Server's invalid object name error, which reaches the caller as a
			// SqlException.
			var e = await Assert.ThrowsAsync<SqlException>(() => Utils.V("SELECT * FROM tbNoSuchTable"));
			Assert.Equal(208, e.Number);
		}

		[Fact]
		public void NullsAndNumbersBecomeSqlLiterals() {
			// Null and whitespace become the SQL keyword null. With the second argument true,
			// numbers stay unquoted and "True" becomes 1. Without it, even digits are quoted.
			Assert.Equal("null", Utils.valNull(null));
			Assert.Equal("null", Utils.valNull(" ", true));
			Assert.Equal("12", Utils.valNull("12", true));
			Assert.Equal("1", Utils.valNull("True", true));
			Assert.Equal("'12'", Utils.valNull("12"));
		}

		[Fact]
		public void DbNullsBecomeDefaultsOrNulls() {
			// A DBNull reads as null for the nullable getters and as the supplied default for
			// GetDBInt32. GetDBDateTimeNull also accepts a plain null.
			Assert.Null(Utils.GetDBInt32Null(DBNull.Value));
			Assert.Equal(5, Utils.GetDBInt32(DBNull.Value, 5));
			Assert.Null(Utils.GetDBString(DBNull.Value));
			Assert.Null(Utils.GetDBDateTimeNull(null));
		}
	}
}
