/*
 * Drives the outgoing mail, SMS and back-end API paths, then inspects what the local servers
 * recorded. SMTP leaves one file per message, and HTTP leaves one JSON record per request holding
 * path, method, query and body. The helpers read every recorded file, so each test picks out its
 * own entry by subject, path or number. Records persist between tests, so the SMS test depends on
 * the notice test removing its request.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ErpWeb.Services.Tests {
	// Mail, SMS and the back-end web API as the program sends them, to the stand-ins that tools/test starts
	// (stubs/Smtp stores each message in STANDIN_SMTP_DATA, stubs/Http each request in STANDIN_HTTP_DATA).
	public class NotifyTests {
		/// <summary>
		/// Fails with a clear message when the variable is unset, instead of letting
		/// Directory.GetFiles throw on a null path.
		/// </summary>
		static string[] Stored(string variable, string pattern) {
			string folder = Environment.GetEnvironmentVariable(variable);
			Assert.False(string.IsNullOrEmpty(folder), variable + " is not set: run the tests with tools/test");
			return Directory.GetFiles(folder, pattern).Select(File.ReadAllText).ToArray();
		}

		/// <summary>
		/// Keeps only the records whose path field equals the given path exactly.
		/// </summary>
		static JObject[] Requests(string path) {
			return Stored("STANDIN_HTTP_DATA", "*.json").Select(JObject.Parse).Where(r => (string)r["path"] == path).ToArray();
		}

		[Fact]
		public async Task SendGridEmailDeliversTheMessageToTheSmtpServer() {
			await Utils.SendGridEmail(new MailMessage("no-reply@example.com", "buyer@example.org", "Requisition 41 approved", "Your requisition 41 was approved."));
			// Single with a predicate tolerates other messages in the folder but requires exactly
			// one with this subject.
			string message = Assert.Single(Stored("STANDIN_SMTP_DATA", "*.eml"), m => m.Contains("Subject: Requisition 41 approved"));
			Assert.Contains("X-RcptTo: buyer@example.org\r\n", message);
			Assert.Contains("To: buyer@example.org", message);
			// The body follows the blank line that ends the headers, with CRLF line ends.
			Assert.EndsWith("\r\n\r\nYour requisition 41 was approved.\r\n", message);
		}

		[Fact]
		public async Task SendSmsCallsTheGatewayWithNumberAndText() {
			await Utils.SendSMS("+15550100001", "Your requisition have been updated.", "", "Smart", "Requisition", "41");
			// (not HttpUtility: outside a web host it makes System.Web take over the config, and SmtpClient loses its host)
			var query = ((string)Assert.Single(Requests("/sms"))["query"]).Split('&').Select(p => p.Split('='))
				.ToDictionary(p => p[0], p => Uri.UnescapeDataString(p[1]));
			// The query is split on & and = by hand and each value unescaped, so the plus sign of
			// the number stays a plus.
			Assert.Equal("+15550100001", query["to"]);
			Assert.Equal("Your requisition have been updated.", query["message"]);
			Assert.Equal("Smart", query["sender"]);
		}

		[Fact]
		public async Task CreateValidatesWithTheBackEndThenStoresTheRow() {
			// Create posts the entity as JSON to the back-end validation endpoint for its type
			// before storing it, and returns the stored rows. Exactly one is expected, carrying
			// the new EntryID.
			var stored = Assert.Single(await CRUD.Create(new ContainerTypeAttachment { ContainerTypeFK = 5, Filename = "manifest-41.pdf", FileSize = 2048,
				MimeType = "application/pdf", AttachmentType = 2, CreatedBy = 1, CreatedOn = new DateTime(2026, 4, 1, 9, 30, 0) }));
			var posted = Assert.Single(Requests("/BusinessLogic/ValidateBeforePost/ContainerTypeAttachment"));
			Assert.Equal("POST", (string)posted["method"]);
			var record = JObject.Parse((string)posted["body"]);
			Assert.Equal(5, (int)record["ContainerTypeFK"]);
			Assert.Equal("manifest-41.pdf", (string)record["Filename"]);
			Assert.Equal(5, stored.ContainerTypeFK);
			Assert.Equal("manifest-41.pdf", stored.Filename);
			Assert.Equal(2048, stored.FileSize);
			Assert.Equal(new DateTime(2026, 4, 1, 9, 30, 0), stored.CreatedOn);
			// ContainerTypeAttachment rows are stored in the AttachmentsType table, so the cleanup
			// deletes there by EntryID.
			Assert.Equal(1, await Utils.M("AttachmentsType", "EntryID = " + stored.EntryID));
		}

		[Fact]
		public async Task ARecordChangeNoticeTextsTheNumberListedForItsTable() {
			// The recipient row is saved with the insert-or-update call keyed on the entity's
			// _TableName, so a rerun updates the same row rather than adding another.
			var type = new TaxNoticeAttachmentType { EntryID = 41, TaxNoticeAttachmentTypeName = "Receipt", CreatedBy = 1 };
			(await Utils.I("dbo.NotifyRecipient", "TableName, SmsAddress", Utils.valNull(type._TableName) + ", '+15550100041'",
				"SmsAddress = '+15550100041'", "TableName = " + Utils.valNull(type._TableName))).Close();
			// With Create as the action, NotifyAfterPost texts the number listed for the entity's
			// table through the SMS gateway.
			await BusinessLogic.NotifyAfterPost(type, Utils.CrudAction.Create, "", false);
			string folder = Environment.GetEnvironmentVariable("STANDIN_HTTP_DATA");
			string sent = Assert.Single(Directory.GetFiles(folder, "*.json"),
				f => Uri.UnescapeDataString((string)JObject.Parse(File.ReadAllText(f))["query"] ?? "").Contains("to=+15550100041&"));
			File.Delete(sent); // SendSmsCallsTheGatewayWithNumberAndText expects the gateway's only request
		}
	}
}
