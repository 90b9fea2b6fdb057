/*
 * Builds and sends change notifications for individual-customer records. Each of the three
 * QueueMailSms overloads takes a changed entity and the CRUD action, composes an HTML summary of
 * its fields, and sends it through SendMail, using the account returned by
 * CommonBusinessLogic.GetUserEmail. The first two overloads resolve an email and a phone number
 * through GetEmailSmsAddress, using the entity's table name and id. They mail only when the email
 * is non-empty and text only when the phone is non-empty, and they append links to attachment
 * files found in a per-client, per-record folder. The link overload mails the address it is given
 * and sends no SMS. All of them read HttpContext.Current, so they need a live request context.
 */
using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		/// <summary>
		/// Recipients are resolved before the body is built, so when both come back empty no fields
		/// are read and no attachments are queried.
		/// </summary>
		public static async Task QueueMailSms(Noncorporate _noncorporate, Utils.CrudAction _crudAction)
		{
			string clientName = GetClientName();
			string emailAddress = "";
			string phoneNumber = "";
			(emailAddress, phoneNumber) = await GetEmailSmsAddress(_noncorporate._TableName, _noncorporate.EntryID, emailAddress, phoneNumber);

			// An empty address skips the whole email branch, including the attachment scan and the
			// GetUserEmail call.
			if (emailAddress != "")
			{
				string body = $"A customer has been modified.<br/><br/>" +
					  $"ID: {_noncorporate.EntryID}<br/>";

				// Only one actor line is added: Create reports CreatedBy, while Edit and Delete
				// both report UpdatedBy. Any other action adds none.
				if (_crudAction == Utils.CrudAction.Create)
					body += $"CreatedBy: {HttpUtility.HtmlEncode(_noncorporate.CreatedBy)}<br/>";
				if (_crudAction == Utils.CrudAction.Edit)
					body += $"EditedBy: {HttpUtility.HtmlEncode(_noncorporate.UpdatedBy)}<br/>";
				if (_crudAction == Utils.CrudAction.Delete)
					body += $"DeletedBy: {HttpUtility.HtmlEncode(_noncorporate.UpdatedBy)}<br/>";

				//Populate Body with changes
				body += $"Noncorporate Name: {HttpUtility.HtmlEncode(_noncorporate.NoncorporateFullName)}<br/>";
				// Optional fields are listed only when non-null, so a missing value drops the
				// whole line rather than printing an empty label. Text values are HTML-encoded
				// because they are spliced into markup built with <br/>.
				if (_noncorporate.FirstName != null)
					body += $"First Name: {HttpUtility.HtmlEncode(_noncorporate.FirstName)}<br/>";
				if (_noncorporate.SurName != null)
					body += $"Surname: {HttpUtility.HtmlEncode(_noncorporate.SurName)}<br/>";
				if (_noncorporate.TitleFK != null)
					body += $"TitleFK: {_noncorporate.TitleFK:d1}<br/>";
				// This flag is printed on every mail, whatever its value, as is IsFromJtb further
				// down.
				body += $"Is Female: {_noncorporate.IsFemale}<br/>";
				if (_noncorporate.MotherFK != null)
					body += $"MotherFK: {_noncorporate.MotherFK:d1}<br/>";
				if (_noncorporate.FatherFK != null)
					body += $"FatherFK: {_noncorporate.FatherFK:d1}<br/>";
				if (_noncorporate.BirthDate != null)
					body += $"BirthDate: {_noncorporate.BirthDate:d}<br/>";
				if (_noncorporate.StateOfBirth != null)
					body += $"StateOfBirth: {_noncorporate.StateOfBirth:d1}<br/>";
				if (_noncorporate.Nationality != null)
					body += $"Nationality: {_noncorporate.Nationality:d1}<br/>";
				if (_noncorporate.UserDataFK != null)
					body += $"UserDataFK: {_noncorporate.UserDataFK:d1}<br/>";
				if (_noncorporate.AcctOfficer != null)
					body += $"AcctOfficer: {_noncorporate.AcctOfficer:d1}<br/>";
				if (_noncorporate.BVN != null)
					body += $"BVN: {HttpUtility.HtmlEncode(_noncorporate.BVN)}<br/>";
				if (_noncorporate.Notes != null)
					body += $"Notes: {HttpUtility.HtmlEncode(_noncorporate.Notes)}<br/>";
				if (_noncorporate.SysRef != null)
					body += $"SysRef: {HttpUtility.HtmlEncode(_noncorporate.SysRef)}<br/>";
				body += $"IsFromJtb: {_noncorporate.IsFromJtb}<br/>";
				if (_noncorporate.JtbTaxPayerNo != null)
					body += $"JtbTaxPayerNo: {_noncorporate.JtbTaxPayerNo:d1}<br/>";
				if (_noncorporate.JtbAllocatedTin != null)
					body += $"JtbAllocatedTin: {_noncorporate.JtbAllocatedTin:d1}<br/>";
				if (_noncorporate.EbsPayerID != null)
					body += $"EbsPayerID: {_noncorporate.EbsPayerID:d1}<br/>";
				if (_noncorporate.NameClean != null)
					body += $"NameClean: {HttpUtility.HtmlEncode(_noncorporate.NameClean)}<br/>";
				if (_noncorporate.PhoneCountryCodeFK != null)
					body += $"PhoneCountryCodeFK: {HttpUtility.HtmlEncode(_noncorporate.PhoneCountryCodeFK)}<br/>";
				if (_noncorporate.PhoneNumber != null)
					body += $"PhoneNumber: {HttpUtility.HtmlEncode(_noncorporate.PhoneNumber)}<br/>";
				if (_noncorporate.EmailAddress != null)
					body += $"EmailAddress: {HttpUtility.HtmlEncode(_noncorporate.EmailAddress)}<br/>";
				if (_noncorporate.ReligionFK != null)
					body += $"ReligionFK: {_noncorporate.ReligionFK:d1}<br/>";

				// The attachment rows are queried first only to decide whether to look on disk at
				// all. With no rows, no folder or link section appears.
				var noncorporateAttachment = await _noncorporate.NoncorporateAttachmentNoncorporateFKs("");
				if (noncorporateAttachment.Any())
				{
					noncorporateAttachment = null;
					//Get Attachment Directory path
					string directoryOnDisk = HttpContext.Current.Server.MapPath($"{BindingConstant.AttachmentDirectory}Noncorporate/{clientName}/" + _noncorporate.EntryID);
					if (Directory.Exists(directoryOnDisk))
					{
						body += $"<br/><br/>Attachements:<br/>-----------------------------------------<br/>";

						string serverDir = HttpContext.Current.Server.MapPath("~");
						string serverUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
						string directoryOnNetwork = directoryOnDisk.Replace(serverDir, serverUrl).Replace("\\", "/");

						var noncorporateAttachments = await _noncorporate.NoncorporateAttachmentNoncorporateFKs("");
						foreach (var attach in noncorporateAttachments)
						{
							// Null rows and rows whose file is absent from the folder are skipped,
							// so only files present on disk get a link.
							if (attach == null || !File.Exists(Path.Combine(directoryOnDisk, attach.Filename))) continue;
							// UrlEncode writes spaces as +, which would not read as a space in a
							// path, so + is swapped for %20. For example, "my scan.pdf" becomes
							// my%20scan.pdf. A literal + is already encoded as %2b, so it is not
							// affected.
							string linkFromMainSite = directoryOnNetwork + "/" + HttpUtility.UrlEncode(attach.Filename).Replace("+", "%20");
							// The URL is attribute-encoded for the href and HTML-encoded for the
							// visible text.
							body += $"<a href='{HttpUtility.HtmlAttributeEncode(linkFromMainSite)}'>{HttpUtility.HtmlEncode(linkFromMainSite)}</a><br/>";
							linkFromMainSite = null;
						}
						serverDir = serverUrl = directoryOnNetwork = null;
					}
					directoryOnDisk = null;
				}

				// The current user's address is passed as the second SendMail argument. The
				// subject ends with the client name in upper case.
				String smtpUser = await CommonBusinessLogic.GetUserEmail();
				await SendMail(emailAddress, smtpUser, "", "", body,
					$"DraveLia.EvteMex Customer Maintenance - {clientName.ToUpper()}", true, "");
				smtpUser = null;
				body = null;
			}

			// The SMS does not depend on the email branch and goes out whenever a phone number was
			// found. It carries no field details and points the reader to the mail.
			if (phoneNumber != "")
			{
				string message = $"Hi, your customer {clientName} has been updated. Kindly check your mail for the latest changes";
				await SendSMS(phoneNumber, message, "", "common", "", "");
				message = null;
			}
			clientName = emailAddress = phoneNumber = null;
		}

		/// <summary>
		/// This overload follows the same lookup, body, attachment and SMS flow as the record
		/// overload, applied to an identification row and its own attachment folder.
		/// </summary>
		public static async Task QueueMailSms(NoncorporateIdentification _noncorporateIdentification, Utils.CrudAction _crudAction, string _ebsTaxpayerId_Out, bool PostBackDataFromEbs)
		{
			string clientName = GetClientName();
			string emailAddress = "";
			string phoneNumber = "";
			(emailAddress, phoneNumber) = await GetEmailSmsAddress(_noncorporateIdentification._TableName, _noncorporateIdentification.EntryID, emailAddress, phoneNumber);

			if (emailAddress != "")
			{
				string body = $"A customer identification has been modified.<br/><br/>" +
					$"ID: {_noncorporateIdentification.EntryID}<br/>";

				if (_crudAction == Utils.CrudAction.Create)
					body += $"CreatedBy: {HttpUtility.HtmlEncode(_noncorporateIdentification.CreatedBy)}<br/>";
				if (_crudAction == Utils.CrudAction.Edit)
					body += $"EditedBy: {HttpUtility.HtmlEncode(_noncorporateIdentification.UpdatedBy)}<br/>";
				if (_crudAction == Utils.CrudAction.Delete)
					body += $"DeletedBy: {HttpUtility.HtmlEncode(_noncorporateIdentification.UpdatedBy)}<br/>";

				//Populate Body with changes
				body += $"Noncorporate: {_noncorporateIdentification.NoncorporateFK}<br/>";
				body += $"Identification Type: {_noncorporateIdentification.IdentificationTypeFK}<br/>";
				if (_noncorporateIdentification.IssuedBy != null)
					body += $"Issued By: {_noncorporateIdentification.IssuedBy:d1}<br/>";
				if (_noncorporateIdentification.RefCode != null)
					body += $"Ref Code: {HttpUtility.HtmlEncode(_noncorporateIdentification.RefCode)}<br/>";
				body += $"Issued Date: { _noncorporateIdentification.IssuedDate:d}<br/>";
				body += $"Expiry Date: {_noncorporateIdentification.ExpiryDate:d}<br/>";
				if (_noncorporateIdentification.StateOfIssue != null)
					body += $"State Of Issue: {_noncorporateIdentification.StateOfIssue:d1}<br/>";
				if (_noncorporateIdentification.SysRef != null)
					body += $"SysRef: {HttpUtility.HtmlEncode(_noncorporateIdentification.SysRef)}<br/>";

				var noncorporateIdentificationAttachment = await _noncorporateIdentification.NoncorporateIdentificationAttachmentNoncorporateIdentificationFKs("");
				if (noncorporateIdentificationAttachment.Any())
				{
					noncorporateIdentificationAttachment = null;
					// Identification attachments live under
					// NoncorporateIdentification/<client>/<EntryID>, apart from the customer's own
					// folder.
					string directoryOnDisk = HttpContext.Current.Server.MapPath($"{BindingConstant.AttachmentDirectory}NoncorporateIdentification/{clientName}/" + _noncorporateIdentification.EntryID);
					if (Directory.Exists(directoryOnDisk))
					{
						body += $"<br/><br/>Attachements:<br/>-----------------------------------------<br/>";

						string serverDir = HttpContext.Current.Server.MapPath("~");
						string serverUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
						string directoryOnNetwork = directoryOnDisk.Replace(serverDir, serverUrl).Replace("\\", "/");

						var noncorporateAttachments = await _noncorporateIdentification.NoncorporateIdentificationAttachmentNoncorporateIdentificationFKs("");
						foreach (var attach in noncorporateAttachments)
						{
							if (attach == null || !File.Exists(Path.Combine(directoryOnDisk, attach.Filename))) continue;
							string linkFromMainSite = directoryOnNetwork + "/" + HttpUtility.UrlEncode(attach.Filename).Replace("+", "%20");
							body += $"<a href='{HttpUtility.HtmlAttributeEncode(linkFromMainSite)}'>{HttpUtility.HtmlEncode(linkFromMainSite)}</a><br/>";
							linkFromMainSite = null;
						}
						serverDir = serverUrl = directoryOnNetwork = null;
					}
					directoryOnDisk = null;
				}

				String smtpUser = await CommonBusinessLogic.GetUserEmail();
				await SendMail(emailAddress, smtpUser, "", "", body,
					$"DraveLia.EvteMex Customer Identification - {clientName.ToUpper()}", true, "");
				smtpUser = null;
				body = null;
			}

			if (phoneNumber != "")
			{
				string message = $"Hi, your customer identification for {clientName} has been updated. Kindly check your mail for the latest changes";
				await SendSMS(phoneNumber, message, "", "common", "", "");
				message = null;
			}
			clientName = emailAddress = phoneNumber = null;
		}

		/// <summary>
		/// In this link overload the recipient is the emailAddress argument, and no text message is
		/// sent.
		/// </summary>
		public static async Task QueueMailSms(NoncorporateLink _noncorLink, Utils.CrudAction _crudAction, string emailAddress, bool isTest)
		{
			string clientName = GetClientName();
			string data, body;
			await GetEmailSmsAddress(_noncorLink._TableName, _noncorLink.EntryID, _emailAddr_noncor: null, phoneNumber_noncor: null);
			// Only the caller-supplied address decides whether mail goes out.
			if (emailAddress != "")
			{
				data = body = "";

				body = $"A Customer Link has been modified.<br/><br/>" +
					$"ID: {_noncorLink.EntryID}<br/>";

				if (_crudAction == Utils.CrudAction.Create)
					body += $"CreatedBy: {HttpUtility.HtmlEncode(_noncorLink.CreatedBy)}<br/>";
				if (_crudAction == Utils.CrudAction.Edit)
					body += $"EditedBy: {HttpUtility.HtmlEncode(_noncorLink.UpdatedBy)}<br/>";
				if (_crudAction == Utils.CrudAction.Delete)
					body += $"DeletedBy: {HttpUtility.HtmlEncode(_noncorLink.UpdatedBy)}<br/>";

				// Both linked customers are loaded so they can be named. linkA's name also labels
				// the NoncorporateFK line.
				string linkA = HttpUtility.HtmlEncode((await _noncorLink.GetLinkedA()).NoncorporateFullName),
					   linkB = HttpUtility.HtmlEncode((await _noncorLink.GetLinkedB()).NoncorporateFullName);
				byte b1 = 1, b2 = 2;
				//Populate Body with changes
				body += $"Noncorporate: {_noncorLink.NoncorporateFK} {linkA}<br/>";
				body += $"Link Type: {_noncorLink.LinkTypeFK}<br/>";
				// LinkedTo chooses which side is named: 1 shows linkA, 2 shows linkB, and any
				// other value prints the word error.
				body += $"Linked to: {(_noncorLink.LinkedTo == b1 ? linkA : _noncorLink.LinkedTo == b2 ? linkB : "error")}";

				// data stays empty, so the subject ends with the upper-cased client name followed
				// by two spaces.
				String smtpUser = await CommonBusinessLogic.GetUserEmail();
				await SendMail(emailAddress, smtpUser, "", "", body,
					$"DraveLia.EvteMex Customer Maintenance - {clientName.ToUpper()}  {data}", true, "");
				smtpUser = body = null;
			}
			clientName = data = body = null;
		}
	}
}
