/*
 * Sends change notifications by email and SMS for price catalog and probate records. Both methods
 * look up recipient addresses for the record's table and entry ID, then build an HTML email body
 * from the record's fields. The email goes out from the current user's address, with a subject
 * that carries the upper-cased client name, followed by a short fixed SMS. Each channel is skipped
 * when its looked-up address is empty, and the email is awaited before the SMS starts. The probate
 * version also appends links to attachment files that exist on disk under the client's upload
 * folder.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.IO;
using System.Linq;
using System.Security.Claims;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Web;
using static System.Net.WebRequestMethods;
using File = System.IO.File;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		/// <summary>
		/// logMode decides which actor line appears: the creator for Create, and the updater for
		/// Edit and Delete.
		/// </summary>
		public static async Task NotifyStockUsage(PriceCatalog priceCatalog, Utils.CrudAction logMode)
		{
			string clientName = Utils.GetClientName();

			// Both values are replaced by the pair returned from GetEmailSmsAddress, and the email
			// and SMS blocks below run only when their value is non-empty.
			var emailAddress = "";
			var phoneNumber = "";
			(emailAddress, phoneNumber) = await Utils.GetEmailSmsAddress(priceCatalog._TableName, priceCatalog.EntryID, emailAddress, phoneNumber);

			//construct email message
			if (emailAddress != "")
			{
				string messageBody;

				// create message content
				messageBody = $"Hey, <br /><br />";
				messageBody += $"The item with Entry ID: {priceCatalog.EntryID}<br />";
				// At most one of these three lines is added, since logMode matches one value at a
				// time; any other CrudAction adds no actor line.
				if (logMode == Utils.CrudAction.Create) messageBody += $"<strong>Log In By:</strong> {HttpUtility.HtmlEncode(priceCatalog.CreatedBy)}<br />";
				if (logMode == Utils.CrudAction.Edit) messageBody += $"<strong>Modified By:</strong> {HttpUtility.HtmlEncode(priceCatalog.UpdatedBy)}<br />";
				if (logMode == Utils.CrudAction.Delete) messageBody += $"<strong>Removed By:</strong> {HttpUtility.HtmlEncode(priceCatalog.UpdatedBy)}<br />";
				// Both checks can be true, which gives two Customer lines. Free text is
				// HTML-encoded because it is embedded in an HTML body.
				if (priceCatalog.CustomerCustomerFK.CorporateFK != null) messageBody += $"<strong>Customer:</strong> {HttpUtility.HtmlEncode(priceCatalog.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName)}<br />";
				if (priceCatalog.CustomerCustomerFK.NoncorporateFK != null) messageBody += $"<strong>Customer:</strong> {HttpUtility.HtmlEncode(priceCatalog.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName)}<br />";
				
				messageBody += $"<strong>Merchandise FK:</strong> {priceCatalog.MerchandiseFK}<br />";
				messageBody += $"<strong>Quantity Min:</strong> {priceCatalog.QuantityMin}<br />";
				// "#,##0.##" groups thousands and keeps up to two decimals, so 1234.5 renders as
				// 1,234.5 and 1000 as 1,000, using the current culture's separators.
				if (priceCatalog.QuantityMax != null) messageBody += $"<strong>Quantity Max:</strong> {priceCatalog.QuantityMax.Value.ToString("#,##0.##")}<br />";
				messageBody += $"<strong>Units Of Measure FK:</strong> {priceCatalog.UnitsOfMeasureFK}<br />";
				messageBody += $"<strong>Price Per Unit Of Measure:</strong> {priceCatalog.PricePerUnitOfMeasure}<br />";
				// Dates render as a two-digit day, the abbreviated month name and a four-digit
				// year, with month names from the current culture.
				if (priceCatalog.PriceValidFrom != null) messageBody += $"<strong>Price Valid From:</strong> {priceCatalog.PriceValidFrom.Value.ToString("dd-MMM-yyyy")}<br />";
				if (priceCatalog.PriceValidTo != null) messageBody += $"<strong>Price Valid To:</strong> {priceCatalog.PriceValidTo.Value.ToString("dd-MMM-yyyy")}<br />";
				if (priceCatalog.Notes != null) messageBody += $"<strong>Notes:</strong> {HttpUtility.HtmlEncode(priceCatalog.Notes)}<br />";
				if (priceCatalog.SysRef != null) messageBody += $"<strong>Sys Ref:</strong> {HttpUtility.HtmlEncode(priceCatalog.SysRef)}<br />";

				var toEmail = emailAddress;
				var fromEmail = await CommonBusinessLogic.GetUserEmail();
				var sendMail = Utils.SendMail(toEmail, fromEmail, "", "", messageBody, $"Notification of Logging - {clientName.ToUpper()}", true);
				// The mail is awaited before the SMS block, so an exception from SendMail
				// propagates and the SMS is not sent.
				await sendMail;

				toEmail = null;
				fromEmail = null;
				messageBody = null;
			}

			// construct SMS message
			if (phoneNumber != "")
			{
                // The SMS text names only the client, so it is identical for create, edit and
                // delete.
                var sendSms = Utils.SendSMS(phoneNumber, $"This is to inform you that an item  has been logged in - {clientName}.", "");
				await sendSms;
			}
		}

		/// <summary>
		/// Builds the same kind of notification for a probate record, plus links to its attachment
		/// files that are still on disk.
		/// </summary>
		public static async Task NotifyProbateLogIn(Probate probate, Utils.CrudAction logMode, string remarks = "", bool sendCopy = false)
		{
			string clientName = Utils.GetClientName();

			var emailAddress = "";
			var phoneNumber = "";
			(emailAddress, phoneNumber) = await Utils.GetEmailSmsAddress(probate._TableName, probate.EntryID, emailAddress, phoneNumber);

			//construct email message
			if (emailAddress != "")
			{
				string messageBody;

				// create message content
				messageBody = $"Hey, <br /><br />";
				messageBody += $"The item with Entry ID: {probate.EntryID}<br />";
				if (logMode == Utils.CrudAction.Create) messageBody += $"<strong>Log In By:</strong> {HttpUtility.HtmlEncode(probate.CreatedBy)}<br />";
				if (logMode == Utils.CrudAction.Edit) messageBody += $"<strong>Modified By:</strong> {HttpUtility.HtmlEncode(probate.UpdatedBy)}<br />";
				if (logMode == Utils.CrudAction.Delete) messageBody += $"<strong>Removed By:</strong> {HttpUtility.HtmlEncode(probate.UpdatedBy)}<br />";

				messageBody += $"<strong>Deaths FK:</strong> {probate.DeathsFK}<br />";
				// ApplicationDate is formatted without a null check, unlike the optional dates
				// below it.
				messageBody += $"<strong>Application Date:</strong> {probate.ApplicationDate.ToString("dd-MMM-yyyy")}<br />";
				if (probate.GrantDate != null) messageBody += $"<strong>Grant Date:</strong> {probate.GrantDate.Value.ToString("dd-MMM-yyyy")}<br />";
				// These person fields are nullable numbers printed with number grouping, so a
				// value of 1234 appears as 1,234.
				if (probate.GrantedByJudge != null) messageBody += $"<strong>Granted By Judge:</strong> {probate.GrantedByJudge.Value.ToString("#,##0.##")}<br />";
				if (probate.Notes != null) messageBody += $"<strong>Notes:</strong> {HttpUtility.HtmlEncode(probate.Notes)}<br />";
				if (probate.BillDetailsFK != null) messageBody += $"<strong>Bill Details FK:</strong> {probate.BillDetailsFK.Value.ToString("#,##0.##")}<br />";
				messageBody += $"<strong>Applicant:</strong> {HttpUtility.HtmlEncode(probate.Applicant)}<br />";
				if (probate.SysRef != null) messageBody += $"<strong>Sys Ref:</strong> {HttpUtility.HtmlEncode(probate.SysRef)}<br />";
				if (probate.ApplicationReviewedBy != null) messageBody += $"<strong>Application Reviewed By:</strong> {probate.ApplicationReviewedBy.Value.ToString("#,##0.##")}<br />";
				if (probate.ApplicationReviewedOn != null) messageBody += $"<strong>Application Reviewed On:</strong> {probate.ApplicationReviewedOn.Value.ToString("dd-MMM-yyyy")}<br />";
				if (probate.ApplicationApprovedByRegistrar != null) messageBody += $"<strong>Application Approved By Registrar:</strong> {probate.ApplicationApprovedByRegistrar.Value.ToString("#,##0.##")}<br />";
				if (probate.ApplicationApprovedOn != null) messageBody += $"<strong>Application Approved On:</strong> {probate.ApplicationApprovedOn.Value.ToString("dd-MMM-yyyy")}<br />";
				if (probate.GrantByCommissionerOfOaths != null) messageBody += $"<strong>Grant By Commissioner Of Oaths:</strong> {probate.GrantByCommissionerOfOaths.Value.ToString("#,##0.##")}<br />";
				if (probate.DistributionReviewedBy != null) messageBody += $"<strong>Distribution Reviewed By:</strong> {probate.DistributionReviewedBy.Value.ToString("#,##0.##")}<br />";
				if (probate.DistributionReviewedOn != null) messageBody += $"<strong>Distribution Reviewed On:</strong> {probate.DistributionReviewedOn.Value.ToString("dd-MMM-yyyy")}<br />";
				if (probate.DistributionApprovedByJudge != null) messageBody += $"<strong>Distribution Approved By Judge:</strong> {probate.DistributionApprovedByJudge.Value.ToString("#,##0.##")}<br />";
				if (probate.DistributionApprovedOn != null) messageBody += $"<strong>Distribution Approved On:</strong> {probate.DistributionApprovedOn.Value.ToString("dd-MMM-yyyy")}<br />";
				if (probate.DistributionCompletedOn != null) messageBody += $"<strong>Distribution Completed On:</strong> {probate.DistributionCompletedOn.Value.ToString("dd-MMM-yyyy")}<br />";
				if (probate.DistributionConfirmedBy != null) messageBody += $"<strong>Distribution Confirmed By:</strong> {probate.DistributionConfirmedBy.Value.ToString("#,##0.##")}<br />";
				// The attachment query only decides whether the upload folder is checked at all;
				// the list is fetched again below for the links.
				var probateAttachment = await probate.ProbateAttachmentProbateFKs("");
				if (probateAttachment.Any())
				{
					probateAttachment = null;
					// Attachments are expected under Uploads/Probate/{client}/{entry ID}; when
					// that folder is missing, no attachment section is added.
					var directoryPath = HttpContext.Current.Server.MapPath($"~/Uploads/Probate/{clientName}/{probate.EntryID}");
					if (Directory.Exists(directoryPath))
					{
						messageBody += "<br />The following attachments are also associated with this entry: <ul>";

						var pathToReplace = HttpContext.Current.Server.MapPath("~");
						var replacedWith = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

						// replace the path with the url (collect the full url)
						var uploadDirectory = directoryPath.Replace(pathToReplace, replacedWith).Replace(@"\", "/");

						var probateAttachments = await probate.ProbateAttachmentProbateFKs("");
						foreach (var item in probateAttachments)
						{
							if (item == null) continue;
							// Records whose file is no longer on disk are skipped, so only files
							// that are actually present get a link.
							if (!File.Exists(Path.Combine(directoryPath, item.Filename))) continue;

							// UrlEncode turns spaces into "+", which is replaced with "%20" for
							// use in a path, so "my file.pdf" becomes "my%20file.pdf".
							var uploadedFile = $"{uploadDirectory}/{HttpUtility.UrlEncode(item.Filename).Replace("+", "%20")}";

							messageBody += $"<li><a href=\"{uploadedFile}\">{uploadedFile}</a></li>";
							uploadedFile = null;
						}
						probateAttachments = null;

						pathToReplace = null;
						replacedWith = null;
						uploadDirectory = null;
					}

					directoryPath = null;
				}

				var toEmail = emailAddress;
				var fromEmail = await CommonBusinessLogic.GetUserEmail();
				var sendMail = Utils.SendMail(toEmail, fromEmail, "", "", messageBody, $"Notification of Logging - {clientName.ToUpper()}", true);
				await sendMail;

				toEmail = null;
				fromEmail = null;
				messageBody = null;
			}

			// construct SMS message
			if (phoneNumber != "")
			{
                // The SMS is sent only after the email has completed, and its text is the same
                // fixed message used for price catalog entries.
                var sendSms = Utils.SendSMS(phoneNumber, $"This is to inform you that an item  has been logged in - {clientName}.", "");
				await sendSms;
			}
		}
	}
}
