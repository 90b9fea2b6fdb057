/*
 * Builds and sends notifications about a billed customer item or a billed property record after it
 * is created, edited or deleted. Each overload asks Utils.GetEmailSmsAddress for an email address
 * and an SMS address tied to the record's table name and entry ID, and an empty result skips that
 * channel. The email body is an HTML fragment of "<br />"-separated label/value lines with free
 * text HTML-encoded. It goes to Utils.SendMail together with the current user's email and a
 * subject made of a fixed prefix, the upper-cased client name and the service label. The property
 * overload also adds links to active attachments whose files exist in the tenant folder for that
 * entry.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
		/// <summary>
		/// Non-nullable fields are always listed, while nullable ones appear only when they hold a
		/// value, so the body's line count varies from record to record.
		/// </summary>
		public async Task SJOBNTF(BilledCustomerItem Item, Utils.CrudAction enumAction)
		{
			string strClientName = Utils.GetClientName();

			// Both addresses start empty and are replaced by the tuple returned below, so a lookup
			// that finds nothing leaves "" and turns that channel off.
			string clientTo = "";
			string smsAddressTo = "";

			(clientTo, smsAddressTo) = await Utils.GetEmailSmsAddress(Item._TableName, Item.EntryID, clientTo, smsAddressTo);

			const string strService = @"Billed Customers";

			if (clientTo != "")
			{
				string emailBody = @"";
				emailBody += "<br />" + "Entry ID : " + Item.EntryID.ToString() + "";

				// Only one of these three lines can match a given action, and a Delete reports
				// UpdatedBy as the deleter.
				if (enumAction == Utils.CrudAction.Create) emailBody += "<br />" + "Created By : " + Item.CreatedBy.ToString() + "";
				if (enumAction == Utils.CrudAction.Edit) emailBody += "<br />" + "Updated By : " + Item.UpdatedBy.ToString() + "";
				if (enumAction == Utils.CrudAction.Delete) emailBody += "<br />" + "Deleted By : " + Item.UpdatedBy.ToString() + "";
				// The custom format "0;-0;0" has positive, negative and zero sections with no
				// decimals, so 12.6 prints "13", -3 prints "-3" and 0 prints "0".
				if (Item.ParentFK != null) emailBody += "<br />" + "Parent : " + Item.ParentFK.Value.ToString("0;-0;0") + "";
				emailBody += "<br />" + "Billed Customer Class : " + Item.BilledCustomerClassFK.ToString() + "";
				emailBody += "<br />" + "Bill Group : " + Item.BillGroupFK.ToString() + "";
				emailBody += "<br />" + "Bill Item : " + Item.BillItemFK.ToString() + "";
				// Dates print as two-digit day, two-digit month and four-digit year, separated by
				// hyphens.
				emailBody += "<br />" + "Date Started : " + Item.DateStarted.ToString("dd-MM-yyyy") + "";
				if (Item.DateStopped != null) emailBody += "<br />" + "Date Stopped : " + Item.DateStopped.Value.ToString("dd-MM-yyyy") + "";
				if (Item.FixedAmount != null) emailBody += "<br />" + "Fixed Amount : " + Item.FixedAmount.Value.ToString("0;-0;0") + "";
				if (Item.MinAmount != null) emailBody += "<br />" + "Min Amount : " + Item.MinAmount.Value.ToString("0;-0;0") + "";
				if (Item.MaxAmount != null) emailBody += "<br />" + "Max Amount : " + Item.MaxAmount.Value.ToString("0;-0;0") + "";
				// The key is followed by "/" and the encoded CurrencyName read from the related
				// CurrencyCurrencyFK object.
				if (Item.CurrencyFK != null) emailBody += "<br />" + "Currency : " + Item.CurrencyFK.ToString() + "/" + HttpUtility.HtmlEncode(Item.CurrencyCurrencyFK.CurrencyName) + "";
				// Unlike the neighbouring amounts, MeterRate uses plain ToString(), so its digits
				// are not rounded by the "0" format.
				if (Item.MeterRate != null) emailBody += "<br />" + "Meter Rate : " + Item.MeterRate.ToString() + "";
				if (Item.ValuationRate != null) emailBody += "<br />" + "Valuation Rate : " + Item.ValuationRate.Value.ToString("0;-0;0") + "";
				if (Item.ParentPercent != null) emailBody += "<br />" + "Parent Percent : " + Item.ParentPercent.Value.ToString("0;-0;0") + "";
				if (Item.PricePerUnit != null) emailBody += "<br />" + "Price Per Unit : " + Item.PricePerUnit.Value.ToString("0;-0;0") + "";
				if (Item.UnitsOfMeasureFK != null) emailBody += "<br />" + "Units Of Measure : " + Item.UnitsOfMeasureFK.Value.ToString("0;-0;0") + "";
				emailBody += "<br />" + "Is Deduction : " + Item.IsDeduction.ToString() + "";
				emailBody += "<br />" + "Is Once At Start : " + Item.IsOnceAtStart.ToString() + "";
				emailBody += "<br />" + "Is Once At End : " + Item.IsOnceAtEnd.ToString() + "";
				emailBody += "<br />" + "Is Monthly : " + Item.IsMonthly.ToString() + "";
				emailBody += "<br />" + "Is Yearly : " + Item.IsYearly.ToString() + "";
				emailBody += "<br />" + "Is Month 01 : " + Item.IsMonth01.ToString() + "";
				emailBody += "<br />" + "Is Month 02 : " + Item.IsMonth02.ToString() + "";
				emailBody += "<br />" + "Is Month 03 : " + Item.IsMonth03.ToString() + "";
				emailBody += "<br />" + "Is Month 04 : " + Item.IsMonth04.ToString() + "";
				emailBody += "<br />" + "Is Month 05 : " + Item.IsMonth05.ToString() + "";
				emailBody += "<br />" + "Is Month 06 : " + Item.IsMonth06.ToString() + "";
				emailBody += "<br />" + "Is Month 07 : " + Item.IsMonth07.ToString() + "";
				emailBody += "<br />" + "Is Month 08 : " + Item.IsMonth08.ToString() + "";
				emailBody += "<br />" + "Is Month 09 : " + Item.IsMonth09.ToString() + "";
				emailBody += "<br />" + "Is Month 10 : " + Item.IsMonth10.ToString() + "";
				emailBody += "<br />" + "Is Month 11 : " + Item.IsMonth11.ToString() + "";
				emailBody += "<br />" + "Is Month 12 : " + Item.IsMonth12.ToString() + "";
				emailBody += "<br />" + "Is By Schedule : " + Item.IsBySchedule.ToString() + "";
				if (Item.MinViolationCount != null) emailBody += "<br />" + "Min Violation Count : " + Item.MinViolationCount.Value.ToString("0;-0;0") + "";
				if (Item.MaxViolationCount != null) emailBody += "<br />" + "Max Violation Count : " + Item.MaxViolationCount.Value.ToString("0;-0;0") + "";
				if (Item.PostingChartFK != null) emailBody += "<br />" + "Posting Chart : " + Item.PostingChartFK.Value.ToString("0;-0;0") + "";
				// Notes is added even when empty, and HtmlEncode keeps markup in the text from
				// altering the email's HTML.
				emailBody += "<br />" + "Notes : " + HttpUtility.HtmlEncode(Item.Notes) + "";
				if (Item.SysRef != null) emailBody += "<br />" + "SysRef : " + HttpUtility.HtmlEncode(Item.SysRef) + "";

				// The looked-up recipient is passed as SendMail's first address argument.
				string clientFrom = clientTo;

				string clientCC = await CommonBusinessLogic.GetUserEmail();

				// For a client named "acme", the subject reads "<prefix> - ACME - Billed
				// Customers".
				await Utils.SendMail(clientFrom, clientCC, "", "", emailBody, @"ELROZA Group" + " - " + strClientName.ToUpper() + " - " + @"" + strService + "", true, "");
			}

			if (smsAddressTo != "")
			{
				// The SMS says "has been created" whatever enumAction is, so edits and deletes
				// send the same text.
				string smsBody = "Your " + strService + " " + strClientName + " has been created. Please check your email or login to see details. Thank you.";

				await Utils.SendSMS(smsAddressTo, smsBody, "", @"0", "", "");

			}

		}
		/// <summary>
		/// The flow matches the customer-item overload, but with property fields and an
		/// attachment-link section.
		/// </summary>
		public async Task SJOBNTF(BilledProperty Item, Utils.CrudAction enumAction, string PreviousDataJSON, bool IsSignificant)
		{
			string strClientName = Utils.GetClientName();

			string clientTo = "";
			string smsAddressTo = "";

			(clientTo, smsAddressTo) = await Utils.GetEmailSmsAddress(Item._TableName, Item.EntryID, clientTo, smsAddressTo);

			const string strService = @"Billed Property Addresse";

			if (clientTo != "")
			{
				string emailBody = @"";
				emailBody += "<br />" + "Entry ID : " + Item.EntryID.ToString() + "";

				if (enumAction == Utils.CrudAction.Create) emailBody += "<br />" + "Created By : " + Item.CreatedBy.ToString() + "";
				if (enumAction == Utils.CrudAction.Edit) emailBody += "<br />" + "Updated By : " + Item.UpdatedBy.ToString() + "";
				if (enumAction == Utils.CrudAction.Delete) emailBody += "<br />" + "Deleted By : " + Item.UpdatedBy.ToString() + "";
				// The address line joins the location key, "/", and the encoded text returned by
				// CommonBusinessLogic.GetAddressLocation for the related location object.
				emailBody += "<br />" + "Address Location : " + Item.AddressLocationFK.ToString() + "/" + HttpUtility.HtmlEncode(CommonBusinessLogic.GetAddressLocation(Item.AddressLocationAddressLocationFK)) + "";
				if (Item.BilledPropertyClassFK != null) emailBody += "<br />" + "Billed Property Class : " + Item.BilledPropertyClassFK.Value.ToString("0;-0;0") + "";
				emailBody += "<br />" + "Bill Group : " + Item.BillGroupFK.ToString() + "";
				emailBody += "<br />" + "Date Started : " + Item.DateStarted.ToString("dd-MM-yyyy") + "";
				if (Item.DateStopped != null) emailBody += "<br />" + "Date Stopped : " + Item.DateStopped.Value.ToString("dd-MM-yyyy") + "";
				if (Item.Notes != null) emailBody += "<br />" + "Notes : " + HttpUtility.HtmlEncode(Item.Notes) + "";
				if (Item.SysRef != null) emailBody += "<br />" + "SysRef : " + HttpUtility.HtmlEncode(Item.SysRef) + "";
				if (Item.PropertyRef != null) emailBody += "<br />" + "Property Ref : " + HttpUtility.HtmlEncode(Item.PropertyRef) + "";

				// Only "Active" attachments are fetched here, and this result is used just to
				// decide whether to build the attachment section.
				ICollection<BilledPropertyAttachment> BilledPropertyAttachments = await Item.BilledPropertyAttachmentBilledPropertyFKs("Active");
				if (BilledPropertyAttachments.Any() == true)
				{
					BilledPropertyAttachments = null;
					// With client "acme" and EntryID 42, the folder resolves to the physical path
					// of ~/Files/Tenantacme/42.
					string FolderPath = HttpContext.Current.Server.MapPath(@"~/Files/Tenant" + strClientName + @"/" + Item.EntryID.ToString());
					// If the folder is missing, the body gets no "Attachment(s)" header even
					// though active attachment rows exist.
					if (Directory.Exists(FolderPath))
					{
						emailBody += "<br />" + "Attachment(s) : ";
						string FolderPath1 = HttpContext.Current.Server.MapPath(@"~/Files");
						string FolderPath2 = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/Files";
						// The physical path of ~/Files is replaced by the request's scheme, host
						// and /Files, and backslashes become forward slashes. This turns the disk folder
						// into a URL prefix, so it depends on the current HTTP request.
						string FilePathAdj = FolderPath.Replace(FolderPath1, FolderPath2).Replace(@"\", "/");

						// The active attachments are fetched again here, because the first list
						// was set to null above.
						ICollection<BilledPropertyAttachment> Results = await Item.BilledPropertyAttachmentBilledPropertyFKs("Active");
						foreach (BilledPropertyAttachment Result in Results)
						{
							// Null entries, and entries whose file is not in the folder, are
							// skipped, so only files on disk become links.
							if (Result != null)
							{
								if (!File.Exists(Path.Combine(FolderPath, Result.Filename))) continue;
								{
									// UrlEncode writes spaces as "+", which is then turned into
									// "%20", so "my file.pdf" becomes "my%20file.pdf". A literal
									// "+" in a name is encoded as %2B and is not affected.
									string LinkURL = FilePathAdj + "/" + HttpUtility.UrlEncode(Result.Filename).Replace("+", "%20");
									// The link text is the URL itself, so the reader sees the full
									// address.
									emailBody += "<br />" + "<a href=\"" + LinkURL + "\">" + LinkURL + "</a>";
									LinkURL = null;
								}
							}
						}
						FolderPath1 = null;
						FolderPath2 = null;
						FilePathAdj = null;
					}
					FolderPath = null;
				}

				string clientFrom = clientTo;

				string clientCC = await CommonBusinessLogic.GetUserEmail();

				// Sending happens after the attachment section, so the links are part of the same
				// message.
				await Utils.SendMail(clientFrom, clientCC, "", "", emailBody, @"ELROZA Group" + " - " + strClientName.ToUpper() + " - " + @"" + strService + "", true, "");
			}

			if (smsAddressTo != "")
			{
				// As in the other overload, the SMS text does not vary with enumAction.
				string smsBody = "Your " + strService + " " + strClientName + " has been created. Please check your email or login to see details. Thank you.";

				await Utils.SendSMS(smsAddressTo, smsBody, "", @"0", "", "");

			}

		}

    }
}
