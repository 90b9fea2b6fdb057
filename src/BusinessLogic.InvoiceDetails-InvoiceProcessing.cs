/*
 * Sends internal email and SMS notifications after a create, edit or delete on an invoice detail
 * row, an invoice item or an invoice processing record. Each method asks GetEmailSmsAddress for
 * recipients using the record's table name and entry ID. If an email address comes back, it builds
 * an HTML body of "Name: value<br/>" lines and sends it from the current user's address. If a
 * mobile number comes back, it sends a short SMS. The two channels are independent, and either can
 * be skipped on its own. The invoice item variant also lists links to attachment files it finds on
 * disk, and it builds those links from HttpContext.Current.
 */
using ErpWeb.Services.MyCode;

using System;
using System.Data;
using System.Dynamic;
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
		/// Builds and sends the notification for one invoice detail row; crudAction only decides
		/// which user field appears in the email.
		/// </summary>
		static async Task ManageDocumentPrintingBL(InvoiceDetails _BusinessObject, CrudAction crudAction)
		{
			// The client name appears in the email subject, uppercased, and in the SMS text.
			var clientName = GetClientName();

			// Both locals start empty and are overwritten by the returned pair; a channel whose
			// returned value is an empty string is skipped.
			string userEmailAddress = string.Empty,
					userMobilephoneNumber = string.Empty;
			(userEmailAddress, userMobilephoneNumber) = await GetEmailSmsAddress(_BusinessObject._TableName, _BusinessObject.EntryID, userEmailAddress, userMobilephoneNumber);

			//==== INTERNAL EMAIL NOTIFICATION ====
			if (userEmailAddress != string.Empty)
			{
				// The body is HTML built by concatenation, and nameof supplies each label; an
				// entry ID of 42 gives "EntryID: 42<br/>".
				string strMailBody = string.Empty;

				strMailBody += nameof(_BusinessObject._TableName) + ": " + _BusinessObject._TableName + "<br/>";
				strMailBody += nameof(_BusinessObject.EntryID) + ": " + _BusinessObject.EntryID + "<br/>";

				// At most one of these three lines is added: Create shows CreatedBy, while Edit
				// and Delete both show UpdatedBy.
				if (crudAction == CrudAction.Create) strMailBody += nameof(_BusinessObject.CreatedBy) + ": " + HttpUtility.HtmlEncode(_BusinessObject.CreatedBy) + "<br/>";
				if (crudAction == CrudAction.Edit) strMailBody += nameof(_BusinessObject.UpdatedBy) + ": " + HttpUtility.HtmlEncode(_BusinessObject.UpdatedBy) + "<br/>";
				if (crudAction == CrudAction.Delete) strMailBody += nameof(_BusinessObject.UpdatedBy) + ": " + HttpUtility.HtmlEncode(_BusinessObject.UpdatedBy) + "<br/>";

				strMailBody += nameof(_BusinessObject.InvoiceFK) + ": " + _BusinessObject.InvoiceFK + "<br/>";
				strMailBody += nameof(_BusinessObject.InvoiceItemFK) + ": " + _BusinessObject.InvoiceItemFK + "<br/>";

				strMailBody += nameof(_BusinessObject.UnitPrice) + ": " + _BusinessObject.UnitPrice + "<br/>";
				strMailBody += nameof(_BusinessObject.Quantity) + ": " + _BusinessObject.Quantity + "<br/>";
				// Nullable keys appear only when they hold a value, so unset fields leave no empty
				// line.
				if (_BusinessObject.UnitsOfMeasureFK.HasValue) strMailBody += nameof(_BusinessObject.UnitsOfMeasureFK) + ": " + _BusinessObject.UnitsOfMeasureFK.Value + "<br/>";

				// EmployeeEmployeeFK is dereferenced directly, so it must be non-null here; the
				// middle name plus a trailing space is inserted only when present, giving "First
				// Middle Last" or "First Last".
				strMailBody += nameof(_BusinessObject.EmployeeFK) + ": " + _BusinessObject.EmployeeFK + "/"
						+ HttpUtility.HtmlEncode(_BusinessObject.EmployeeEmployeeFK.FirstName) + " "
						+ (_BusinessObject.EmployeeEmployeeFK.MiddleName != null ? HttpUtility.HtmlEncode(_BusinessObject.EmployeeEmployeeFK.MiddleName) + " " : "")
						+ HttpUtility.HtmlEncode(_BusinessObject.EmployeeEmployeeFK.LastName) + "<br/>";

				// IsNullOrEmpty skips both null and empty telephone numbers.
				if (!string.IsNullOrEmpty(_BusinessObject.TelephoneNumber)) strMailBody += nameof(_BusinessObject.TelephoneNumber) + ": " + _BusinessObject.TelephoneNumber + "<br/>";
				if (_BusinessObject.FuelTypeFK.HasValue) strMailBody += nameof(_BusinessObject.FuelTypeFK) + ": " + _BusinessObject.FuelTypeFK.Value + "<br/>";
				if (_BusinessObject.GoodsReceivedNotesFK.HasValue) strMailBody += nameof(_BusinessObject.GoodsReceivedNotesFK) + ": " + _BusinessObject.GoodsReceivedNotesFK.Value + "<br/>";

				if (_BusinessObject.Mileage.HasValue) strMailBody += nameof(_BusinessObject.Mileage) + ": " + _BusinessObject.Mileage.Value + "<br/>";
				if (_BusinessObject.Durationdays.HasValue) strMailBody += nameof(_BusinessObject.Durationdays) + ": " + _BusinessObject.Durationdays.Value + "<br/>";
				if (_BusinessObject.PostingChartFK.HasValue) strMailBody += nameof(_BusinessObject.PostingChartFK) + ": " + _BusinessObject.PostingChartFK.Value + "<br/>";
				// JobFK is written unconditionally, with no HasValue check.
				strMailBody += nameof(_BusinessObject.JobFK) + ": " + _BusinessObject.JobFK + "<br/>";

				// Only null is tested here, so an empty SysRef still yields "SysRef: <br/>".
				if (_BusinessObject.SysRef != null) strMailBody += nameof(_BusinessObject.SysRef) + ": " + HttpUtility.HtmlEncode(_BusinessObject.SysRef) + "<br/>";

				var userEmailAddress2 = userEmailAddress;
				// The sender address is the current user's email, read just before sending.
				var from_email_address = await CommonBusinessLogic.GetUserEmail();

				// The subject for a client named "acme" becomes "INVOICE ITEM NOTIFICATION - ACME
				// ERP".
				await SendMail(userEmailAddress2, from_email_address, "", "", strMailBody,
				"INVOICE ITEM NOTIFICATION - " + clientName.ToUpper() + " ERP", true);

				// These locals are cleared after sending and are not read again.
				userEmailAddress2 = null;
				from_email_address = null;
				strMailBody = null;
			}

			//==== INTERNAL SMS NOTIFICATION ====
			if (userMobilephoneNumber != string.Empty)
				await SendSMS(userMobilephoneNumber, "NEW ERP " + clientName + " INVOICE ITEM ADDED");
		}

		/// <summary>
		/// Builds and sends the notification for an invoice item, appending links to its stored
		/// attachment files when any exist.
		/// </summary>
		static async Task ManageInvoiceItemPrintingBL(InvoiceItem _BusinessObject, CrudAction crudAction, string attachmentsFolderName = "", bool hasUploadedFiles = false)
		{
			var clientName = GetClientName();

			string userEmailAddress = string.Empty,
					userMobilephoneNumber = string.Empty;
			(userEmailAddress, userMobilephoneNumber) = await GetEmailSmsAddress(_BusinessObject._TableName, _BusinessObject.EntryID, userEmailAddress, userMobilephoneNumber);

			//==== INTERNAL EMAIL NOTIFICATION ====
			if (userEmailAddress != string.Empty)
			{
				string strMailBody = string.Empty;

				strMailBody += nameof(_BusinessObject._TableName) + ": " + _BusinessObject._TableName + "<br/>";
				strMailBody += nameof(_BusinessObject.EntryID) + ": " + _BusinessObject.EntryID + "<br/>";

				if (crudAction == CrudAction.Create) strMailBody += nameof(_BusinessObject.CreatedBy) + ": " + HttpUtility.HtmlEncode(_BusinessObject.CreatedBy) + "<br/>";
				if (crudAction == CrudAction.Edit) strMailBody += nameof(_BusinessObject.UpdatedBy) + ": " + HttpUtility.HtmlEncode(_BusinessObject.UpdatedBy) + "<br/>";
				if (crudAction == CrudAction.Delete) strMailBody += nameof(_BusinessObject.UpdatedBy) + ": " + HttpUtility.HtmlEncode(_BusinessObject.UpdatedBy) + "<br/>";

				// InvoiceItemName is always written and HTML-encoded, with no null check.
				strMailBody += nameof(_BusinessObject.InvoiceItemName) + ": " + HttpUtility.HtmlEncode(_BusinessObject.InvoiceItemName) + "<br/>";

				if (_BusinessObject.DetailSpecification != null) strMailBody += nameof(_BusinessObject.DetailSpecification) + ": " + HttpUtility.HtmlEncode(_BusinessObject.DetailSpecification) + "<br/>";
				if (_BusinessObject.RevenueFK.HasValue) strMailBody += nameof(_BusinessObject.RevenueFK) + ": " + _BusinessObject.RevenueFK.Value + "<br/>";
				if (_BusinessObject.ReOrderQuantity.HasValue) strMailBody += nameof(_BusinessObject.ReOrderQuantity) + ": " + _BusinessObject.ReOrderQuantity.Value + "<br/>";

				if (_BusinessObject.UnitsOfMeasureFK.HasValue) strMailBody += nameof(_BusinessObject.UnitsOfMeasureFK) + ": " + _BusinessObject.UnitsOfMeasureFK.Value + "<br/>";
				if (_BusinessObject.InvoiceItemCategoryFK.HasValue) strMailBody += nameof(_BusinessObject.InvoiceItemCategoryFK) + ": " + _BusinessObject.InvoiceItemCategoryFK.Value + "<br/>";
				if (_BusinessObject.SysRef != null) strMailBody += nameof(_BusinessObject.SysRef) + ": " + HttpUtility.HtmlEncode(_BusinessObject.SysRef) + "<br/>";
				// IsDeduction is always written, rendered as "True" or "False".
				strMailBody += nameof(_BusinessObject.IsDeduction) + ": " + _BusinessObject.IsDeduction + "<br/>";

				if (_BusinessObject.PostingChartFK.HasValue) strMailBody += nameof(_BusinessObject.PostingChartFK) + ": " + _BusinessObject.PostingChartFK.Value + "<br/>";
				if (_BusinessObject.ParentFK.HasValue) strMailBody += nameof(_BusinessObject.ParentFK) + ": " + _BusinessObject.ParentFK.Value + "<br/>";
				if (_BusinessObject.DueDays.HasValue) strMailBody += nameof(_BusinessObject.DueDays) + ": " + _BusinessObject.DueDays.Value + "<br/>";
				if (_BusinessObject.DepartmentFK.HasValue) strMailBody += nameof(_BusinessObject.DepartmentFK) + ": " + _BusinessObject.DepartmentFK.Value + "<br/>";
				if (_BusinessObject.BelongsTo.HasValue) strMailBody += nameof(_BusinessObject.BelongsTo) + ": " + _BusinessObject.BelongsTo.Value + "<br/>";

				if (_BusinessObject.ParentDiscountRate.HasValue) strMailBody += nameof(_BusinessObject.ParentDiscountRate) + ": " + _BusinessObject.ParentDiscountRate.Value + "<br/>";
				if (_BusinessObject.MinDiscountAmount.HasValue) strMailBody += nameof(_BusinessObject.MinDiscountAmount) + ": " + _BusinessObject.MinDiscountAmount.Value + "<br/>";
				if (_BusinessObject.MinDiscountQuantity.HasValue) strMailBody += nameof(_BusinessObject.MinDiscountQuantity) + ": " + _BusinessObject.MinDiscountQuantity.Value + "<br/>";

				// The attachment list is fetched here only to test whether any exist; it is
				// cleared and fetched again before the loop.
				var invoiceItemAttachments = await _BusinessObject.InvoiceItemAttachmentInvoiceItemFKs();
				if (invoiceItemAttachments.Any())
				{
					invoiceItemAttachments = null;

					// MapPath turns the virtual path into a physical folder under the application
					// root, with one folder per client and entry ID.
					string attachmentsFilesNamesFolderName = HttpContext.Current.Server.MapPath(
								"~/_Documents/InvoiceItemAttachment/" + clientName + "/" + _BusinessObject.EntryID);
					// If the folder does not exist, no "Attachments" heading or links are added,
					// even when attachment records exist.
					if (Directory.Exists(attachmentsFilesNamesFolderName))
					{
						strMailBody += "<br/>Attachments :";

						// The physical application root and the request's scheme and authority are
						// paired so that a file path can be rewritten as a URL.
						string erp2DBDirectory = HttpContext.Current.Server.MapPath("~/");
						string erp2UrlBaseAddress = HttpContext.Current.Request.Url.Scheme + "://"
													+ HttpContext.Current.Request.Url.Authority + "/";

						string erp2ReplacedResult = attachmentsFilesNamesFolderName
													.Replace(erp2DBDirectory, erp2UrlBaseAddress).Replace(@"\", "/");

						invoiceItemAttachments = await _BusinessObject.InvoiceItemAttachmentInvoiceItemFKs();
						foreach (var item in invoiceItemAttachments)
						{
							// Null entries, and records whose file is not in the folder, are
							// skipped silently, so the heading can appear with no links beneath
							// it.
							if (item == null || !File.Exists(Path.Combine(attachmentsFilesNamesFolderName, item.Filename))) continue;

							// UrlEncode turns spaces into '+'. These are turned into %20 so
							// that a file name such as "my file.pdf" keeps its space (as %20) in
							// the link text and href.
							var attachmentName = erp2ReplacedResult + "/" + HttpUtility.UrlEncode(item.Filename).Replace(@"+", "%20");
							// The same encoded URL serves as both href and visible link text.
							strMailBody += "<br/>" + "<a href='" + HttpUtility.HtmlEncode(attachmentName) + "'>" + HttpUtility.HtmlEncode(attachmentName) + "</a>";
							attachmentName = null;
						}
					}
					attachmentsFilesNamesFolderName = null;
				}

				var userEmailAddress2 = userEmailAddress;
				var from_email_address = await CommonBusinessLogic.GetUserEmail();
				// Email is sent whether or not any attachment links were added.
				await SendMail(userEmailAddress2, from_email_address, "", "", strMailBody,
													"INVOICE ITEM NOTIFICATION - " + clientName.ToUpper() + " ERP", true);

				userEmailAddress2 = null;
				from_email_address = null;
				strMailBody = null;
			}

			//==== INTERNAL SMS NOTIFICATION ====
			if (userMobilephoneNumber != string.Empty)
				await SendSMS(userMobilephoneNumber, "NEW ERP " + clientName + " INVOICE ITEM ADDED");
		}
		/// <summary>
		/// Builds and sends the notification for an invoice processing record, using its own
		/// subject and SMS text.
		/// </summary>
		static async Task ManageInvoiceProcessingPrintingBL(InvoiceProcessing _BusinessObject, CrudAction crudAction, string attachmentsFolderName = "", bool hasUploadedFiles = false)
		{
			var clientName = GetClientName();

			string userEmailAddress = string.Empty,
					userMobilephoneNumber = string.Empty;
			(userEmailAddress, userMobilephoneNumber) = await GetEmailSmsAddress(_BusinessObject._TableName, _BusinessObject.EntryID, userEmailAddress, userMobilephoneNumber);

			//==== INTERNAL EMAIL NOTIFICATION ====
			if (userEmailAddress != string.Empty)
			{
				string strMailBody = string.Empty;

				string strMailBodyTemp;

				// ds, dt1 and dt2 are created empty in this method and are not filled before ds is
				// tested.
				var ds = new DataTable(); var dt1 = new DataTable(); var dt2 = new DataTable();
				string retValInfo;
				string retValError;

				// The heading and fields are appended only when ds has rows; otherwise strMailBody
				// stays empty and is sent as it is.
				if (ds.Rows.Count > 0)
				{
					strMailBody += "<br/><br/><b>Invoice Process Updated!</b>";

					strMailBody += "<br/>" + nameof(_BusinessObject._TableName) + ": " + _BusinessObject._TableName + "<br/>";
					strMailBody += nameof(_BusinessObject.EntryID) + ": " + _BusinessObject.EntryID + "<br/>";

					// InitiatedBy is a string that is checked for null or empty and is written
					// without HTML encoding.
					if (!string.IsNullOrEmpty(_BusinessObject.InitiatedBy)) strMailBody += nameof(_BusinessObject.InitiatedBy) + ": " + _BusinessObject.InitiatedBy + "<br/>";
					// On this type UpdatedBy is nullable and is written as its Value, unlike the
					// string UpdatedBy on the other two types.
					if (_BusinessObject.UpdatedBy.HasValue) strMailBody += nameof(_BusinessObject.UpdatedBy) + ": " + _BusinessObject.UpdatedBy.Value + "<br/>";

				}


				var userEmailAddress2 = userEmailAddress;
				var from_email_address = await CommonBusinessLogic.GetUserEmail();
				// The subject here reads "PROCESS INVOICE NOTIFICATION - <CLIENT> ERP".
				await SendMail(userEmailAddress2, from_email_address, "", "", strMailBody,
													"PROCESS INVOICE NOTIFICATION - " + clientName.ToUpper() + " ERP", true);

				userEmailAddress2 = null;
				from_email_address = null;
				strMailBody = null;
			}

			//==== INTERNAL SMS NOTIFICATION ====
			if (userMobilephoneNumber != string.Empty)
				await SendSMS(userMobilephoneNumber, "NEW ERP " + clientName + " INVOICE PROCESS UPDATED");
		}
	}
}
