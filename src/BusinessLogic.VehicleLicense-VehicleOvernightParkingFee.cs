/*
 * Builds and sends HTML notification emails for three kinds of vehicle records: licenses, models
 * and overnight parking fees, with one overload of SendNotificationAsync for each. The license and
 * model overloads look up email and SMS recipients for the record's table and entry ID, and send
 * each channel only when its address comes back non-empty. The parking fee overload always mails
 * fixed recipients and sends no SMS. The license and parking fee overloads add links to uploaded
 * files, which they find through HttpContext.Current, so they need a live web request.
 */
#region using
using System;
using System.Web;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.ViewModels;
#endregion

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic 
    {
		#region Notifications
		/// <summary>
		/// Email and SMS are gated separately, so either, both or neither may go out for one call.
		/// </summary>
		public async Task SendNotificationAsync(VehicleLicense entry, Utils.CrudAction action, string remarks, bool isTest)
		{
			var clientName = Utils.GetClientName();
			string notificationEmailAddress = string.Empty;
			string notificationMobileNumber = string.Empty;

			(notificationEmailAddress, notificationMobileNumber) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, notificationEmailAddress, notificationMobileNumber);
			if (notificationEmailAddress != "")
			{
				// Free text from the entry is HTML-encoded before it is appended, while IDs,
				// numbers and dates are appended as formatted.
				var message = "There is a new/updated request:<br /><br />";
				
				message += "<strong>Entry ID:</strong> " + entry.EntryID + "<br />";
				// Only one of these three lines matches the action, and a delete reports UpdatedBy
				// as the person who deleted.
				if (action == Utils.CrudAction.Create) message += "<strong>Created By:</strong> " + HttpUtility.HtmlEncode(entry.CreatedBy) + "<br />";
				if (action == Utils.CrudAction.Edit) message += "<strong>Updated By:</strong> " + HttpUtility.HtmlEncode(entry.UpdatedBy) + "<br />";
				if (action == Utils.CrudAction.Delete) message += "<strong>Deleted By:</strong> " + HttpUtility.HtmlEncode(entry.UpdatedBy) + "<br />";
				
				message += "<strong>Vehicle:</strong> " + HttpUtility.HtmlEncode(entry.VehicleFK) + "<br />";
				// The "dd MMM yyyy" format gives a two-digit day, an abbreviated month name and a
				// four-digit year.
				message += "<strong>License Start Date:</strong> " + entry.LicenseStartDate.ToString("dd MMM yyyy") + "<br />";
				message += "<strong>License Expiry Date:</strong> " + entry.LicenseExpiryDate.ToString("dd MMM yyyy") + "<br />";
				if (entry.LicenseNumber != null) message += "<strong>License Number:</strong> " + HttpUtility.HtmlEncode(entry.LicenseNumber) + "<br />";
				// "N0" adds group separators and drops decimals, so 12345 prints as "12,345" under
				// a culture that groups with commas.
				if (entry.IssuedBy.HasValue) message += "<strong>Issued By:</strong> " + entry.IssuedBy.Value.ToString("N0") + "<br />";
				if (entry.BillDetailsFK.HasValue) message += "<strong>Bill Details:</strong> " + entry.BillDetailsFK.Value.ToString("N0") + "<br />";
				if (entry.SysRef != null) message += "<strong>SysRef:</strong> " + HttpUtility.HtmlEncode(entry.SysRef) + "<br />";

				var entryAttachments = await entry.VehicleLicenseAttachmentVehicleLicenseFKs("");
				if (entryAttachments.Any())
				{
					entryAttachments = null;

					// Uploads live under ~/Uploads/{client}/{EntryID}, and the attachment heading
					// is added only when that folder exists on disk.
					string directoryInServer = HttpContext.Current.Server.MapPath(@"~/Uploads/" + clientName + "/" + entry.EntryID);
					if (Directory.Exists(directoryInServer))
					{
						message += "<br /><strong>Attachment(s):</strong>";

						/* Replace the physical path to URL */
						var applicationRoot = HttpContext.Current.Server.MapPath(@"~/");
						var applicationHostUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
						var directoryInServerHostUrl = directoryInServer.Replace(applicationRoot, applicationHostUrl).Replace(@"\", "/");

						var files = await entry.VehicleLicenseAttachmentVehicleLicenseFKs("");
						foreach (var file in files)
						{
							// Null records and files missing from the folder are skipped, so the
							// heading can appear with no links under it.
							if (file == null || !File.Exists(Path.Combine(directoryInServer, file.Filename)))
							{
								continue;
							}
							
							// UrlEncode turns spaces into '+', and the swap to %20 makes "my
							// file.pdf" come out as "my%20file.pdf" in the link.
							var fileURL = directoryInServerHostUrl + "/" + HttpUtility.UrlEncode(file.Filename).Replace("+", "%20");
							message += "<br /><a href=\"" + fileURL + "\">" + fileURL + "</a>";
						}
						
						files = null;
						applicationRoot = null;
						applicationHostUrl = null;
						directoryInServerHostUrl = null;
					}
					
					directoryInServer = null;
				}

				/* Mail Configuration */
				string sendTo = notificationEmailAddress;
				// The current user's email is copied on every notification this overload sends.
				string cc = await CommonBusinessLogic.GetUserEmail();
				string bcc = "";

				// The subject line carries the client name in upper case.
				await Utils.SendMail(sendTo, cc, bcc, "", message, "Notification for " + clientName.ToUpper() + " -- Vehicle License Details", true, "");

				/* Clear the objects */
				sendTo = null;
				cc = null;
				bcc = null;
				message = null;
			}

			if (notificationMobileNumber != "")
			{
				// The SMS carries no record details and only points the reader to the email, and
				// it is sent even when no email address was found.
				await Utils.SendSMS(notificationMobileNumber, "There is a new/updated request in " + clientName + ". Please check email.", "", "+6500000000", "", "");
			}
		}

		/// <summary>
		/// Uses the same recipient lookup and gating as the license overload, but with no
		/// attachment section.
		/// </summary>
		public async Task SendNotificationAsync(VehicleModel entry, Utils.CrudAction action, string remarks, bool isTest)
		{
			var clientName = Utils.GetClientName();
			string notificationEmailAddress = string.Empty;
			string notificationMobileNumber = string.Empty;

			(notificationEmailAddress, notificationMobileNumber) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, notificationEmailAddress, notificationMobileNumber);
			if (notificationEmailAddress != "")
			{
				var message = "There is a new/updated request:<br /><br />";
				
				message += "<strong>Entry ID:</strong> " + entry.EntryID + "<br />";
				if (action == Utils.CrudAction.Create) message += "<strong>Created By:</strong> " + HttpUtility.HtmlEncode(entry.CreatedBy) + "<br />";
				if (action == Utils.CrudAction.Edit) message += "<strong>Updated By:</strong> " + HttpUtility.HtmlEncode(entry.UpdatedBy) + "<br />";
				if (action == Utils.CrudAction.Delete) message += "<strong>Deleted By:</strong> " + HttpUtility.HtmlEncode(entry.UpdatedBy) + "<br />";
				
				message += "<strong>Manufacturer:</strong> " + HttpUtility.HtmlEncode(entry.VehicleManufacturerFK) + "<br />";
				message += "<strong>Model Name:</strong> " + HttpUtility.HtmlEncode(entry.ModelName) + "<br />";
				if (entry.VehicleMakeFK.HasValue) message += "<strong>Make:</strong> " + entry.VehicleMakeFK.Value.ToString("N0") + "<br />";
				if (entry.FuelTypeFK.HasValue) message += "<strong>Fuel Type:</strong> " + entry.FuelTypeFK.Value.ToString("N0") + "<br />";
				if (entry.FuelCapacity.HasValue) message += "<strong>Fuel Capacity (L):</strong> " + entry.FuelCapacity.Value.ToString("N0") + "<br />";
				if (entry.EngineCapacity.HasValue) message += "<strong>Engine Capacity (CC):</strong> " + entry.EngineCapacity.Value.ToString("N0") + "<br />";
				if (entry.KgWeight.HasValue) message += "<strong>Weight (Kg):</strong> " + entry.KgWeight.Value.ToString("N0") + "<br />";
				if (entry.WheelCount.HasValue) message += "<strong>Wheel Count:</strong> " + entry.WheelCount.Value.ToString("N0") + "<br />";
				if (entry.BrandnewPrice.HasValue) message += "<strong>Brand New Price:</strong> " + entry.BrandnewPrice.Value.ToString("N0") + "<br />";
				// When CurrencyFK is set, the related currency record must be loaded, because its
				// name is read directly.
				if (entry.CurrencyFK != null) message += "<strong>Currency:</strong> " + HttpUtility.HtmlEncode(entry.CurrencyFK) + "/" + HttpUtility.HtmlEncode(entry.CurrencyCurrencyFK.CurrencyName) + "<br />";
				if (entry.SysRef != null) message += "<strong>SysRef:</strong> " + HttpUtility.HtmlEncode(entry.SysRef) + "<br />";

				string notificationEmailAddressCC = await CommonBusinessLogic.GetUserEmail();

				/* Mail Configuration */
				string sendTo = notificationEmailAddress;
				string cc = notificationEmailAddressCC;
				string bcc = "";

				await Utils.SendMail(sendTo, cc, bcc, "", message, "Notification for " + clientName.ToUpper() + " -- Vehicle Model Details", true, "");

				/* Clear the objects */
				sendTo = null;
				cc = null;
				bcc = null;
				message = null;
			}

			if (notificationMobileNumber != "")
			{
				await Utils.SendSMS(notificationMobileNumber, "There is a new/updated request in " + clientName + ". Please check email.", "", "+6500000000", "", "");
			}
		}

		/// <summary>
		/// Skips the recipient lookup entirely, so every call sends the email and none sends an
		/// SMS.
		/// </summary>
		public async Task SendNotificationAsync(VehicleOvernightParkingFee entry, Utils.CrudAction action, string remarks, bool isTest)
		{
			string message = "There is a new/updated request:<br /><br />";
			
			message += "<strong>Entry ID:</strong> " + entry.EntryID + "<br />";
			if (action == Utils.CrudAction.Create) message += "<strong>Created By:</strong> " + HttpUtility.HtmlEncode(entry.CreatedBy) + "<br />";
			if (action == Utils.CrudAction.Edit) message += "<strong>Updated By:</strong> " + HttpUtility.HtmlEncode(entry.UpdatedBy) + "<br />";
			if (action == Utils.CrudAction.Delete) message += "<strong>Deleted By:</strong> " + HttpUtility.HtmlEncode(entry.UpdatedBy) + "<br />";
			
			message += "<strong>Overnight Parking:</strong> " + HttpUtility.HtmlEncode(entry.VehicleOvernightParkingFK) + "<br />";
			
			// The two customer checks are independent, so a customer with both keys set gets two
			// lines and one with neither gets none. CustomerCustomerFK itself must be loaded.
			if (entry.CustomerCustomerFK.CorporateFK.HasValue) message += "<strong>Customer:</strong>" + HttpUtility.HtmlEncode(entry.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "<br />";
			if (entry.CustomerCustomerFK.NoncorporateFK.HasValue) message += "<strong>Customer:</strong>" + HttpUtility.HtmlEncode(entry.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "<br />";
			
			// The amount is rounded to whole units by "N0", so 12345.6 shows as "12,346".
			message += "<strong>Amount (SGD):</strong> " + entry.AmountDue.ToString("N0") + "<br />";
			message += "<strong>Due Date:</strong> " + entry.DueDate.ToString("dd MMM yyyy") + "<br />";
			if (entry.WebGUID != null) message += "<strong>GUID:</strong> " + HttpUtility.HtmlEncode(entry.WebGUID) + "<br />";
			// The boolean is written as "True" or "False".
			message += "<strong>Fully Paid?:</strong> " + entry.IsFullyPaid + "<br />";
			if (entry.SysRef != null) message += "<strong>SysRef:</strong> " + HttpUtility.HtmlEncode(entry.SysRef) + "<br />";

			// The client name is read here, after the body is built, and is used for both the
			// upload folder and the subject.
			var clientName = Utils.GetClientName();
			var entryAttachments = await entry.VehicleOvernightParkingFeeAttachmentVehicleOvernightParkingFeeFKs("");
			if (entryAttachments.Any())
			{
				entryAttachments = null;

				string directoryInServer = HttpContext.Current.Server.MapPath(@"~/Uploads/" + clientName + "/" + entry.EntryID);
				if (Directory.Exists(directoryInServer))
				{
					message += "<br /><strong>Attachment(s):</strong>";

					/* Replace the physical path to URL */
					var applicationRoot = HttpContext.Current.Server.MapPath(@"~/");
					var applicationHostUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
					var directoryInServerHostUrl = directoryInServer.Replace(applicationRoot, applicationHostUrl).Replace(@"\", "/");

					var files = await entry.VehicleOvernightParkingFeeAttachmentVehicleOvernightParkingFeeFKs("");
					foreach (var file in files)
					{
						if (file == null || !File.Exists(Path.Combine(directoryInServer, file.Filename)))
						{
							continue;
						}
						
						var fileURL = directoryInServerHostUrl + "/" + HttpUtility.UrlEncode(file.Filename).Replace("+", "%20");
						message += "<br /><a href=\"" + fileURL + "\">" + fileURL + "</a>";
					}
					
					files = null;
					applicationRoot = null;
					applicationHostUrl = null;
					directoryInServerHostUrl = null;
				}
				
				directoryInServer = null;
			}

			/* Mail Configuration */
			string sendTo = "notifications@mail.example";
			string notificationEmailAddressCC = await CommonBusinessLogic.GetUserEmail();
			string cc = notificationEmailAddressCC;
			string bcc = "archive@mail.example";

			await Utils.SendMail(sendTo, cc, bcc, "", message, "Notification for " + clientName.ToUpper() + " -- Vehicle Overnight Parking Fee Details", true, "");

			/* Clear the objects */
			sendTo = null;
			cc = null;
			bcc = null;
			message = null;
		}
		#endregion
	}
}
