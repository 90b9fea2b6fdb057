/*
 * Checks one CustomerTurnover validation rule and the two log writers. Each log test writes a
 * unique message and reads the file back.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Xunit;

namespace ErpWeb.Services.Tests {
	// A ValidateBeforePost rule, and the log files the program writes its errors to.
	public class RuleAndLogTests {
		[Fact]
		public async Task TheTurnoverRuleRefusesABlankCustomerAndPassesAZeroTurnover() {
			var turnover = new CustomerTurnover { Date = new DateTime(2026, 3, 1), CustomerID = " ", Turnover = 0 };
			// ThrowsAsync needs the exact type, so the rule must throw a plain Exception for a
			// customer ID that is only whitespace. Once a real ID is set, a turnover of 0 passes.
			await Assert.ThrowsAsync<Exception>(() => BusinessLogic.ValidateBeforePost(turnover, Utils.CrudAction.Create));
			turnover.CustomerID = "C-17";
			await BusinessLogic.ValidateBeforePost(turnover, Utils.CrudAction.Create);
		}

		[Fact]
		public void AddtoLogFileWritesThePageAndMessage() {
			// The folder ends with a separator because the returned path is the folder text
			// followed directly by LogFile.
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + "/";
			Directory.CreateDirectory(folder);
			string file = Common.AddtoLogFile("Customer not found", folder, "Receipts");
			Assert.StartsWith(folder + "LogFile", file);
			string text = File.ReadAllText(file);
			Assert.Contains("ErrorPage : Receipts", text);
			Assert.Contains("Message : Customer not found", text);
			Directory.Delete(folder, true);
		}

		[Fact]
		public void AppendToFlatLogFileWritesItsLineToTheMonthsFlatLog() {
			string line = "flat log " + Guid.NewGuid().ToString("N");
			Directory.CreateDirectory(Path.GetDirectoryName(Utils.FlatLogPath));
			Utils.AppendToFlatLogFile(line);
			// The monthly file name is FlatLogPath, then the year and month, then .txt. The GUID
			// in the line tells this write apart from earlier ones in the same file.
			Assert.Contains(line, File.ReadAllText(Utils.FlatLogPath + DateTime.Now.ToString("yyyy-MM") + ".txt"));
		}
	}
}
