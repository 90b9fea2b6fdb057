/*
 * Builds HTML notification emails, and short SMS messages, for create, edit and delete actions on
 * four kinds of records: environmental nuisance complaints, event tickets, fixed-asset disposals
 * and email report schedules. Each method first asks Utils.GetEmailSmsAddress for the addresses
 * tied to the record's table name and entry ID. It builds and sends the email only when an email
 * address comes back, and sends the SMS only when an SMS address comes back. The body is a run of
 * "<br>"-separated label and value lines, with free-text fields passed through HtmlEncode. The
 * methods share no state beyond these static helpers.
 */
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
	public partial
	class BusinessLogic
	{
        /// <summary>
        /// Works in a fixed order: look up addresses, build the body from the fixed and optional
        /// fields, add links to attachment files found on disk, mail it with the current user's
        /// email in copy, then send the SMS.
        /// </summary>
        public static async Task EnvironmentalNuisanceComplaintCUDSendMail(EnvironmentalNuisanceComplaint obj, ErpWeb.Services.MyCode.Utils.CrudAction action)
		{
            // The client name is used in three places: the subject, the attachment folder path and
            // the SMS text.
            string userid = ErpWeb.Services.MyCode.Utils.GetClientName();
            string EmailAddress = "";
            string SmsAddress = "";
            (EmailAddress, SmsAddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, "", "");

            // An empty email address skips the whole email part, including the attachment lookups.
            // The SMS check further down still runs on its own.
            if (EmailAddress != "")
            {
                string stRecipients = "";
                string stCopyRecipients = "";
                // For example, client name "north" gives the subject "NORTH - Environmental
                // Nuisance Complaint".
                string stSubject = "" + userid.ToUpper() + " - Environmental Nuisance Complaint";

                string body = @"Environmental Nuisance Complaint Details";
                body = body + "<br>Entry No : " + obj.EntryID;

                // At most one of these three lines applies. Create shows CreatedBy, while Edit and
                // Delete both show UpdatedBy. Any other action adds no author line.
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) body += "<br>Created By : " + HttpUtility.HtmlEncode(obj.CreatedBy);
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body += "<br>Updated By : " + HttpUtility.HtmlEncode(obj.UpdatedBy);
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body += "<br>Updated By : " + HttpUtility.HtmlEncode(obj.UpdatedBy);

                body += "<br>NuisanceBy : " + HttpUtility.HtmlEncode(obj.NuisanceBy);
                body += "<br>NuisanceTypeFK : " + obj.NuisanceTypeFK;
                // The "dd-MMM-yyyy" format gives a two-digit day, the abbreviated month name in
                // the current culture, and a four-digit year.
                body += "<br>ViolationDate : " + obj.ViolationDate.ToString("dd-MMM-yyyy");
                // Each nullable field below is written only when it has a value, so missing values
                // leave out the whole line rather than printing an empty label.
                if (obj.BookedBy != null)
                {
                    // "N2" adds group separators and two decimals, so a value of 1234 prints as
                    // "1,234.00" under an English culture.
                    body += "<br>BookedBy : " + Convert.ToInt32(obj.BookedBy.Value).ToString("N2");
                }
                if (obj.ReportedBy != null)
                {
                    body += "<br>ReportedBy : " + Convert.ToInt32(obj.ReportedBy.Value).ToString("N2");
                }
                if (obj.AmountDue != null)
                {
                    body += "<br>AmountDue : " + Convert.ToDecimal(obj.AmountDue.Value).ToString("N2");
                }
                if (obj.DueDate != null)
                {
                    body += "<br>DueDate : " + obj.DueDate.Value.ToString("dd-MMM-yyyy");
                }
                if (obj.BillDetailsFK != null)
                {
                    body += "<br>Bill Details : " + Convert.ToInt32(obj.BillDetailsFK.Value).ToString("N2");
                }

                if (obj.SysRef != null) body += "<br>Document Reference : " + HttpUtility.HtmlEncode(obj.SysRef);

                // This first read of the attachment rows, ordered by EntryID, only decides whether
                // an attachment section is considered at all.
                var attachments = await obj.EnvironmentalNuisanceComplaintAttachmentEnvironmentalNuisanceComplaintFKs("ORDER BY EntryID ");
                // The attachment section is built only when the complaint has at least one
                // attachment row.
                if (attachments.Any())
                {
                    attachments = null;

                    // Attachment files are expected under content\images\<client>\<entry id>. If
                    // that folder does not exist, no attachment section is written, even when
                    // attachment rows exist.
                    var singleSignOnFolderPath = System.Web.HttpContext.Current.Server.MapPath(@"content\images\" + userid + @"/" + obj.EntryID);
                    if (Directory.Exists(singleSignOnFolderPath))
                    {
                        body += "<p><strong>Attachments:</strong></p><ol>";
                        string serrverMapPath = System.Web.HttpContext.Current.Server.MapPath(@"content");
                        string urlRootServer = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + @"/content";


                        string sdocUrl = singleSignOnFolderPath.Replace(serrverMapPath, urlRootServer).Replace(@"\", @"/");

                        // The attachment rows are read again here to build the link list.
                        var attc = await obj.EnvironmentalNuisanceComplaintAttachmentEnvironmentalNuisanceComplaintFKs("ORDER BY EntryID ");
                        foreach (var item in attc)
                        {
                            if (item != null)
                            {
                                string fullPath = Path.Combine(singleSignOnFolderPath, item.Filename);
                                // A link is added only for a row whose file is present in the
                                // folder. Rows without a matching file are skipped with no
                                // message.
                                if (File.Exists(fullPath))
                                {
                                    // UrlEncode turns spaces into '+', which is replaced with
                                    // "%20" so the link works as a path segment. For example,
                                    // "site plan.pdf" becomes "site%20plan.pdf".
                                    string url4 = sdocUrl + @"/" + HttpUtility.UrlEncode(item.Filename).Replace(@"+", @"%20");
                                    body += @"<li><i>" + @"<a href=""" + url4 + @""" target=""_blank"">" + url4 + "</a>" + @"</i></li>";

                                    url4 = null;
                                }
                            }
                        }

                        serrverMapPath = null;
                        urlRootServer = null;
                        sdocUrl = null;
                    }
                    singleSignOnFolderPath = null;
                }

                stRecipients = EmailAddress;

                // The signed-in user's email is taken as the copy recipient.
                stCopyRecipients = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(stRecipients, stCopyRecipients, "", "", body, stSubject, true, "");

                stRecipients = null;
                stCopyRecipients = null;
                body = null;
            }
            if (SmsAddress != "")
            {
                // The SMS carries only the record kind and the client name, not any field values.
                await ErpWeb.Services.MyCode.Utils.SendSMS(SmsAddress, @"Environmental Nuisance Complaint Was " + userid + "-[Notification]", "", "461", "", "");
            }
        }

		/// <summary>
		/// Follows the same lookup, body, mail and SMS sequence for an event ticket, but with no
		/// attachment section.
		/// </summary>
		public static async Task EventsTicketCUDSendMail(EventsTicket obj, ErpWeb.Services.MyCode.Utils.CrudAction action, string exception, bool sendImmediately)
		{
			string userid = ErpWeb.Services.MyCode.Utils.GetClientName();

			string EmailAddress = "";
			string SmsAddress = "";
			(EmailAddress, SmsAddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, "", "");



			if (EmailAddress != "")
			{
				string stRecipients = "";
				string stCopyRecipients = "";
				string stSubject = "" + userid.ToUpper() + " - Events Ticket";

				string body = @"Events Ticket Details";
				body = body + "<br>Entry No : " + obj.EntryID;

				if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) body += "<br>Created By : " + HttpUtility.HtmlEncode(obj.CreatedBy);
				if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body += "<br>Updated By : " + HttpUtility.HtmlEncode(obj.UpdatedBy);
				if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body += "<br>Updated By : " + HttpUtility.HtmlEncode(obj.UpdatedBy);

				body += "<br>Device ID : " + HttpUtility.HtmlEncode(obj.DeviceID);
				body += "<br>Tag ID : " + HttpUtility.HtmlEncode(obj.TagId);
				body += "<br>Events Activity : " + obj.EventsActivityFK;

				// The ticket type line is preceded by an extra line break, which leaves a blank
				// line in the body.
				if (obj.TicketTypeFK != null)
					body += "<br><br>Ticket Type : " + Convert.ToInt32(obj.TicketTypeFK.Value).ToString("N2");

				// AmountPaid and TransactionFee are each written only when they have a value.
				if (obj.AmountPaid != null)
					body += "<br>Amount : " + Convert.ToDecimal(obj.AmountPaid.Value).ToString("N2");
				if (obj.TransactionFee != null)
					body += "<br>Amount : " + Convert.ToDecimal(obj.TransactionFee.Value).ToString("N2");
				if (obj.TicketID != null) body += "<br>Document Reference : " + HttpUtility.HtmlEncode(obj.TicketID);
				if (obj.SysRef != null) body += "<br>Document Reference : " + HttpUtility.HtmlEncode(obj.SysRef);

				stRecipients = EmailAddress;

				stCopyRecipients = await CommonBusinessLogic.GetUserEmail();
				await ErpWeb.Services.MyCode.Utils.SendMail(stRecipients, stCopyRecipients, "", "", body, stSubject, true, "");

				stRecipients = null;
				stCopyRecipients = null;
				body = null;
			}

			if (SmsAddress != "")
			{
				await ErpWeb.Services.MyCode.Utils.SendSMS(SmsAddress, @"Events Ticket Was " + userid + "-[Notification]", "", "461", "", "");
			}
		}

		/// <summary>
		/// Follows the same sequence for a fixed-asset disposal. The body also draws on the linked
		/// currency and employee records.
		/// </summary>
		public static async Task FADisposalsCUDSendMail(FADisposals obj, ErpWeb.Services.MyCode.Utils.CrudAction action, string exception, bool sendImmediately)
		{
			string userid = ErpWeb.Services.MyCode.Utils.GetClientName();

			string EmailAddress = "";
			string SmsAddress = "";
			(EmailAddress, SmsAddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, "", "");



			if (EmailAddress != "")
			{
				string stRecipients = "";
				string stCopyRecipients = "";
				string stSubject = "" + userid.ToUpper() + " - FA Disposals";

				string body = @"FA Disposals Details";
				body = body + "<br>Entry No : " + obj.EntryID;

				if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) body += "<br>Created By : " + HttpUtility.HtmlEncode(obj.CreatedBy);
				if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body += "<br>Updated By : " + HttpUtility.HtmlEncode(obj.UpdatedBy);
				if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body += "<br>Updated By : " + HttpUtility.HtmlEncode(obj.UpdatedBy);

				body += "<br>Transaction Date : " + obj.TransDate.ToString("dd-MMM-yyyy");
				body += "<br>Transaction No : " + HttpUtility.HtmlEncode(obj.TransRef);
				body += "<br>Amount : " + obj.Amount.ToString("N2");

				// This line reads CurrencyCurrencyFK.CurrencyName, so the linked currency record
				// must be loaded whenever CurrencyFK is set. The line shows the id and the name
				// joined by "/".
				if (obj.CurrencyFK != null) body += "<br>Currency : " + obj.CurrencyFK + "/" + HttpUtility.HtmlEncode(obj.CurrencyCurrencyFK.CurrencyName);

				// EmployeeEmployeeFK must be loaded. The middle name and its trailing space are
				// added only when present, so employee 7 shows as "7/Ann Lee" or "7/Ann Marie
				// Lee".
				body += "<br>Disposer : " + obj.EmployeeFK + "/" + HttpUtility.HtmlEncode(obj.EmployeeEmployeeFK.FirstName) + " " + (obj.EmployeeEmployeeFK.MiddleName != null ? HttpUtility.HtmlEncode(obj.EmployeeEmployeeFK.MiddleName) + " " : "") + HttpUtility.HtmlEncode(obj.EmployeeEmployeeFK.LastName);
				body += "<br>Goods Received Notes : " + obj.GoodsReceivedNotesFK;

				if (obj.BuyerFK != null)
					body += "<br>Buyer : " + Convert.ToInt32(obj.BuyerFK.Value).ToString("N2");

				body += "<br>Date Disposed : " + obj.DateDisposed.ToString("dd-MMM-yyyy");

				// Both posting-chart keys are optional and are written only when set.
				if (obj.PostingChartProceedFK != null) body += "<br>PostingChart Proceed : " + Convert.ToInt32(obj.PostingChartProceedFK.Value).ToString("N2");
				if (obj.PostingChartDepnCostFK != null) body += "<br>PostingChart Cost : " + Convert.ToInt32(obj.PostingChartDepnCostFK.Value).ToString("N2");

				body += "<br>Notes : " + HttpUtility.HtmlEncode(obj.Notes);


				if (obj.SysRef != null) body += "<br>Document Reference : " + HttpUtility.HtmlEncode(obj.SysRef);

				stRecipients = EmailAddress;

				stCopyRecipients = await CommonBusinessLogic.GetUserEmail();
				await ErpWeb.Services.MyCode.Utils.SendMail(stRecipients, stCopyRecipients, "", "", body, stSubject, true, "");

				stRecipients = null;
				stCopyRecipients = null;
				body = null;
			}

			if (SmsAddress != "")
			{
				await ErpWeb.Services.MyCode.Utils.SendSMS(SmsAddress, @"FA Disposals Was " + userid + "-[Notification]", "", "461", "", "");
			}
		}

        /// <summary>
        /// Sends the notification for an email report schedule. Everything runs inside a try block,
        /// so an exception from the lookup or the mail send stops the remaining steps, including
        /// the SMS, without leaving the method.
        /// </summary>
        public static async Task EmailReportsCUDSendMail(EmailReportSchedule obj, ErpWeb.Services.MyCode.Utils.CrudAction action, string exception, bool sendImmediately)
        {
            try
            {
                string EmailAddress = "";
                string SmsAddress = "";
                (EmailAddress, SmsAddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, "", "");

                var profileName = "";

                if (EmailAddress != "")
                {
                    string stProfileName = profileName;
                    string stRecipients = "";
                    string stCopyRecipients = "";
                    string stSubject = "";

                    string body = @"Email Reports Schedule Details";
                    body = body + "<br>Entry No : " + obj.EntryID;

                    // EmailReportScheduleReportsPaperFK must be loaded, because its Name is read
                    // without a null check.
                    body += "<br>Report Name : " + HttpUtility.HtmlEncode(obj.EmailReportScheduleReportsPaperFK.Name);
                    body += "<br>Start Date : " + obj.StartDate.ToString("dd-MMM-yyyy");
                    body += "<br>Interval (Days) : " + obj.IntervalDays;
                    body += "<br>Active : " + obj.Active;

                    // The recipients string starts empty, so one address "x" gives ";x".
                    stRecipients = stRecipients + ";" + EmailAddress;

                    stCopyRecipients = await CommonBusinessLogic.GetUserEmail();

                    // A single attachment entry with an empty name and empty content is passed to
                    // the SendMail overload that takes attachments.
                    var attachments = new List<ReportAttachment>();
                    attachments.Add(new ReportAttachment { DocumentName = "", DocumentBytes = "" });
                    await ErpWeb.Services.MyCode.Utils.SendMail(stCopyRecipients, stProfileName, stRecipients, stCopyRecipients, body, stSubject, true, "", attachments.ToArray());

                    stCopyRecipients = null;
                    stSubject = null;
                    body = null;
                }

                if (SmsAddress != "")
                {
                    // The SMS names the action and the entry. For example, Edit on entry 42 gives
                    // "Store Requisition-[Edit#42]".
                    await ErpWeb.Services.MyCode.Utils.SendSMS(SmsAddress, "Store Requisition-[" + action.ToString() + "#" + obj.EntryID + "]", "", "461", "", "");
                }
            }
            catch (Exception ex)
            {
            }
        }




    }
}
