/*
 * Exercises Common and Utils helpers that work only in memory or on temp files. Each test builds
 * its input, calls one helper, checks the exact result and removes any file or folder it created.
 * The CSV and image tests name their temp files with a GUID, so parallel or repeated runs never
 * collide.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Xunit;

namespace ErpWeb.Services.Tests {
	// Common's tools that need no database: stored-value encryption, passwords and hashes, CSV files, menu trees,
	// month and year lists, image upload.
	public class CommonToolTests {
		/// <summary>
		/// The text mixes a non-ASCII letter, a colon and a space, so the round trip checks that
		/// every character survives. The first assert proves the stored form is not the plain text.
		/// </summary>
		[Fact]
		public void AnEncryptedValueDecryptsToTheText() {
			string stored = Common.EncryptData("ws-user:Pässword 1");
			Assert.NotEqual("ws-user:Pässword 1", stored);
			Assert.Equal("ws-user:Pässword 1", Common.DecryptString(stored));
		}

		[Fact]
		public void AGeneratedPasswordHasTenCharactersOfEachKind() {
			// Only the total length is fixed at 10. The four Contains checks ask for at least one
			// listed symbol, one upper-case letter, one lower-case letter and one digit, not ten
			// of each.
			string pwd = Common.GeneratePwd("");
			Assert.Equal(10, pwd.Length);
			Assert.Contains(pwd, c => "#@%&!?+='^~`".IndexOf(c) >= 0);
			Assert.Contains(pwd, c => c >= 'A' && c <= 'Z');
			Assert.Contains(pwd, c => c >= 'a' && c <= 'z');
			Assert.Contains(pwd, char.IsDigit);
		}

		[Fact]
		public void TheSha256SignatureIsTheHmacInLowercaseHex() {
			// The expected value is a fixed digest, so it pins both the HMAC-SHA256 computation
			// keyed by the second argument and the lower-case hex output.
			Assert.Equal("f7bc83f430538424b13298e6aa6fb143ef4d59a14946175997479dbc2d1a3cd8",
				Utils.sha256("The quick brown fox jumps over the lazy dog", "key"));
		}

		[Fact]
		public void ACsvFileReadsBackItsRows() {
			var table = new DataTable();
			table.Columns.Add("Name");
			table.Columns.Add("Amount");
			// The comma inside this value and the DBNull in the next row are the edge cases. After
			// the round trip the comma's place holds two spaces, and the null comes back as an
			// empty string.
			table.Rows.Add("Smith, John", "12.50");
			table.Rows.Add("Doe", DBNull.Value);
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
			Common.CreateCSVFile(table, file);
			// With true the first line supplies the column names, so the header is not counted
			// among the two rows.
			DataTable read = Common.GetDataTableFromCsvNew(file, true);
			Assert.Equal(new[] { "Name", "Amount" }, read.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
			Assert.Equal(2, read.Rows.Count);
			Assert.Equal(new object[] { "Smith  John", "12.50" }, read.Rows[0].ItemArray);
			Assert.Equal(new object[] { "Doe", "" }, read.Rows[1].ItemArray);
			// the file written again once read (the reader kept it locked), with a row that starts and ends with a quoted field (the import threw on it)
			File.WriteAllText(file, "Name,Amount\n\"Smith, John\",\"12.50\"\n");
			// Read directly, the quoted field loses its quotes and its comma, leaving one space
			// between the words.
			Assert.Equal(new object[] { "Smith John", "12.50" }, Assert.Single(Common.GetDataTableFromCsvNew(file, true).Rows.Cast<DataRow>()).ItemArray);
			File.Delete(file);
		}

		[Fact]
		public void MenuRowsBecomeTreeNodesWithFolderFlagsAndLinks() {
			var menu = new DataTable();
			menu.Columns.Add("Id", typeof(int));
			menu.Columns.Add("Name");
			menu.Columns.Add("ObjectType");
			menu.Rows.Add(5, "Payroll and Human Resources", "O");
			menu.Rows.Add(6, "Leave", "F");
			// Worked example: the 27-character name becomes a 15-character title plus "...", and
			// the full name moves to the tooltip. The window name in the link is that shortened
			// title with its spaces removed. ObjectType O marks a folder and F does not.
			var nodes = Common.AddChildNodes(menu, "Name", "/Menu/Open?id=");
			Assert.Equal(2, nodes.Count);
			Assert.Equal("5", nodes[0].key);
			Assert.Equal("Payroll and Hum...", nodes[0].title);
			Assert.Equal("Payroll and Human Resources", nodes[0].tooltip);
			Assert.True(nodes[0].folder);
			Assert.Equal("javascript:OpenWindow(\"/Menu/Open?id=5\",\"PayrollandHum\")", nodes[0].data["link"]);
			Assert.Equal("O", nodes[0].data["ObjectType"]);
			Assert.Equal("Leave", nodes[1].title);
			Assert.False(nodes[1].folder);
			Assert.Equal("javascript:OpenWindow(\"/Menu/Open?id=6\",\"Leave\")", nodes[1].data["link"]);
		}

		[Fact]
		public void MonthAndYearListsStartWithSelect() {
			var months = Common.MonthSelectList().ToList();
			Assert.Equal(13, months.Count);
			Assert.Equal(("Select", ""), (months[0].Text, months[0].Value));
			Assert.Equal(("January", "1"), (months[1].Text, months[1].Value));
			Assert.Equal(("December", "12"), (months[12].Text, months[12].Value));
			// In December the year list starts at next year, otherwise at the current year. After
			// the empty Select entry it holds five years counting down from first.
			int first = DateTime.Now.Month == 12 ? DateTime.Now.Year + 1 : DateTime.Now.Year;
			var years = Common.YearSelectList().ToList();
			Assert.Equal(new[] { "", first.ToString(), (first - 1).ToString(), (first - 2).ToString(), (first - 3).ToString(), (first - 4).ToString() },
				years.Select(y => y.Value));
			Assert.Equal("Select", years[0].Text);
		}

		[Fact]
		public void AnUploadedImageIsStoredAtHalfSize() {
			string png;
			// A 40 by 20 PNG is sent as a data URI. It should be stored at 20 by 10, still as PNG,
			// under a generated name that comes back through the out parameter.
			using (var image = new Bitmap(40, 20))
			using (var data = new MemoryStream()) {
				image.Save(data, ImageFormat.Png);
				png = "data:image/png;base64," + Convert.ToBase64String(data.ToArray());
			}
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Common.ImageUpload(png, folder, "", out string name);
			Assert.EndsWith(".png", name);
			using (var stored = Image.FromFile(Path.Combine(folder, name))) {
				Assert.Equal(new Size(20, 10), stored.Size);
				Assert.Equal(ImageFormat.Png, stored.RawFormat);
			}
			// The stored image was disposed above, so the folder and its file can be removed.
			Directory.Delete(folder, true);
		}
	}
}
