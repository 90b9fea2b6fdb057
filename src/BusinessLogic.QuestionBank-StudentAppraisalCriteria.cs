/*
 * Sends notifications after question bank, question bank attachment, attachment type, question
 * category and student appraisal criteria records are posted. Each AfterPost or NotifyAfterPost
 * asks GetEmailSmsAddress for an email and a mobile tied to the record's table and entry. A
 * non-empty email produces an HTML body of the record's fields, sent by SendMail from that address
 * to the one CommonBusinessLogic.GetUserEmail returns. A non-empty mobile produces a short SMS. An
 * attachment post hands its email to NotifyAfterPost on the parent question bank, which also links
 * any attachment files found on disk.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Web;
using System.IO;
using System.Security;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
		/// <summary>
		/// Builds and sends the notification for a QuestionBank record. AfterPost for an attachment
		/// also calls it with the attachment's parent question bank.
		/// </summary>
		public static async Task NotifyAfterPost(QuestionBank QuestionBank, CrudAction sAction, string sUserEmail = "", bool isImplicitSend = false)
		{
			string clientName = GetClientName();

			// Both start empty and are replaced by the lookup's tuple. An empty result turns that
			// channel off.
			string email = "";
			string mobile = "";
			(email, mobile) = await GetEmailSmsAddress(QuestionBank._TableName, QuestionBank.EntryID, email, mobile);

			// email notification
			if (email != "")
			{
					// Collects the email body as HTML lines, each ending in a br tag.
					string debugMsg = "";
					debugMsg = debugMsg + "EntryID: " + QuestionBank.EntryID.ToString() + "<br>";
					// Only one audit field is added for each action, and a delete reports
					// UpdatedBy. Any other CrudAction adds neither field.
					if (sAction == CrudAction.Create) debugMsg = debugMsg + "CreatedBy: " + QuestionBank.CreatedBy.ToString() + "<br>";
					if (sAction == CrudAction.Edit) debugMsg = debugMsg + "UpdatedBy: " + QuestionBank.UpdatedBy.ToString() + "<br>";
					if (sAction == CrudAction.Delete) debugMsg = debugMsg + "UpdatedBy: " + QuestionBank.UpdatedBy.ToString() + "<br>";
					debugMsg = debugMsg + "SchoolFK: " + QuestionBank.SchoolFK.ToString() + "<br>";
					debugMsg = debugMsg + "QuestionCategoryFK: " + QuestionBank.QuestionCategoryFK.ToString() + "<br>";
					debugMsg = debugMsg + "QuestionSummary: " + QuestionBank.QuestionSummary + "<br>";
					// Optional text fields are left out when null, so no empty label appears in
					// the body.
					if (QuestionBank.QuestionDetails != null) debugMsg = debugMsg + "QuestionDetails: " + QuestionBank.QuestionDetails + "<br>";
					if (QuestionBank.SysRef != null) debugMsg = debugMsg + "SysRef: " + QuestionBank.SysRef + "<br>";

				// The attachment list is fetched here only to test whether any exist. The loop
				// below fetches it again.
				if ((await QuestionBank.QuestionBankAttachmentQuestionBankFKs("")).Any())
				{
					// Attachment files for a question bank sit in a folder named after the client
					// and the entry. For client "demo" and EntryID 12, the virtual path is
					// /ERPDatabase/QuestionBank/demo/12, mapped to the server's physical folder.
					string strAttachmentPath = HttpContext.Current.Server.MapPath("/ERPDatabase/QuestionBank/" + clientName + "/" + QuestionBank.EntryID.ToString());
					// If the folder is missing, the separator and the whole links section are left
					// out, even when attachment records exist.
					if (Directory.Exists(strAttachmentPath))
					{
						debugMsg = debugMsg + "<br><hr><br>";
						string serverPath = HttpContext.Current.Server.MapPath("/");
						string serverUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
						string urlPath = strAttachmentPath.Replace(serverPath, serverUrl).Replace(@"\", "/");
						foreach (QuestionBankAttachment QuestionBankAttachment in await QuestionBank.QuestionBankAttachmentQuestionBankFKs(""))
						{
							// Skips null entries and records whose file is not on disk, so every
							// listed link points to an existing file.
							if (QuestionBankAttachment == null || !File.Exists(Path.Combine(strAttachmentPath, QuestionBankAttachment.Filename)))
							{
								continue;
							}
							// UrlEncode writes spaces as "+", which a URL path does not read as a
							// space. They are replaced with %20, so "my file.pdf" becomes
							// "my%20file.pdf".
							string strURL = urlPath + "/" + HttpUtility.UrlEncode(QuestionBankAttachment.Filename).Replace("+", "%20");
							debugMsg = debugMsg + @"<span style=""width: 100%; display: block; margin-bottom: 10px;""><span style=""font-size: 1.15em; color: #444; background-color:#f5f5f5; padding: 5px 10px; border: #ddd 1px solid;""><b>" + "Attachment" + @":</b></span> <a href=""" + strURL + @"""><span style=""font-size: 1.15em; color: blue;"">" + strURL + @"</span></a></span>";
						}
					}
				}

				// The looked-up address is the sender. The recipient is whatever GetUserEmail
				// returns.
				string emailFrom = email;
				string emailTo = await CommonBusinessLogic.GetUserEmail();
				string emailCC = "";
				string emailBCC = "";
				string emailSubject = clientName.ToUpper() + " ERP: User Question Bank Post";
				string emailBody = debugMsg;
				bool isUnsend = true;
				string replyTo = "";
				string[] blindCarbonCopyAddresses = { };
				await SendMail(emailFrom, emailTo, emailCC, emailBCC, emailBody, emailSubject, isUnsend, replyTo, blindCarbonCopyAddresses);
			}

			// SMS
			if (mobile != "")
			{
				// The SMS carries only the client name and a label, with none of the record's
				// fields.
				await SendSMS(mobile, "ERP Notification: " + clientName + " User Question Bank Post", "", false.ToString(), "", "");
			}
		}

		public static async Task BeforePost(QuestionBankAttachment QuestionBankAttachment, CrudAction sAction)
		{
		}

		/// <summary>
		/// The address lookup here is for the attachment's own table and entry. NotifyAfterPost
		/// then makes a second lookup for the parent question bank, so the parent email goes out
		/// only when both lookups return an email.
		/// </summary>
		public static async Task AfterPost(QuestionBankAttachment QuestionBankAttachment, CrudAction sAction, string sUserEmail = "", bool isImplicitSend = false)
		{
			string clientName = GetClientName();

			string email = "";
			string mobile = "";
			(email, mobile) = await GetEmailSmsAddress(QuestionBankAttachment._TableName, QuestionBankAttachment.EntryID, email, mobile);

			// email notification
			if (email != "")
			{
				// A foreign key of zero or less means there is no parent question bank, so no
				// email is sent.
				if (QuestionBankAttachment.QuestionBankFK > 0)
				{
					await NotifyAfterPost(QuestionBankAttachment.QuestionBankQuestionBankFK, sAction, sUserEmail, isImplicitSend);
				}
			}

			// SMS
			if (mobile != "")
			{
				await SendSMS(mobile, "ERP Notification: " + clientName + " Question Bank Attachment Post", "", false.ToString(), "", "");
			}
		}

		public static async Task BeforePost(QuestionBankAttachmentType QuestionBankAttachmentType, CrudAction sAction)
		{
		}

		/// <summary>
		/// Follows the same lookup, email and SMS steps as the other AfterPost methods, for an
		/// attachment type record.
		/// </summary>
		public static async Task AfterPost(QuestionBankAttachmentType QuestionBankAttachmentType, CrudAction sAction, string sUserEmail = "", bool isImplicitSend = false)
		{
			string clientName = GetClientName();

			string email = "";
			string mobile = "";
			(email, mobile) = await GetEmailSmsAddress(QuestionBankAttachmentType._TableName, QuestionBankAttachmentType.EntryID, email, mobile);

			// email notification
			if (email != "")
			{
					string debugMsg = "";
					debugMsg = debugMsg + "EntryID: " + QuestionBankAttachmentType.EntryID.ToString() + "<br>";
					if (sAction == CrudAction.Create) debugMsg = debugMsg + "CreatedBy: " + QuestionBankAttachmentType.CreatedBy.ToString() + "<br>";
					if (sAction == CrudAction.Edit) debugMsg = debugMsg + "UpdatedBy: " + QuestionBankAttachmentType.UpdatedBy.ToString() + "<br>";
					if (sAction == CrudAction.Delete) debugMsg = debugMsg + "UpdatedBy: " + QuestionBankAttachmentType.UpdatedBy.ToString() + "<br>";
					debugMsg = debugMsg + "QuestionBankAttachmentTypeName: " + QuestionBankAttachmentType.QuestionBankAttachmentTypeName + "<br>";
					// IsRequired is always included, unlike the nullable fields of the other
					// records.
					debugMsg = debugMsg + "IsRequired: " + QuestionBankAttachmentType.IsRequired.ToString() + "<br>";

				string emailFrom = email;
				string emailTo = await CommonBusinessLogic.GetUserEmail();
				string emailCC = "";
				string emailBCC = "";
				string emailSubject = clientName.ToUpper() + " ERP: Question Bank Attachment Type Post";
				string emailBody = debugMsg;
				bool isUnsend = true;
				string replyTo = "";
				string[] blindCarbonCopyAddresses = { };
				await SendMail(emailFrom, emailTo, emailCC, emailBCC, emailBody, emailSubject, isUnsend, replyTo, blindCarbonCopyAddresses);
			}

			// SMS
			if (mobile != "")
			{
				await SendSMS(mobile, "ERP Notification: " + clientName + " Question Bank Attachment Type Post", "", false.ToString(), "", "");
			}
		}

		public static async Task BeforePost(QuestionCategory QuestionCategory, CrudAction sAction)
		{
		}

		/// <summary>
		/// Notifies on a question category post. The body lists the name and, when set, the parent
		/// key and SysRef.
		/// </summary>
		public static async Task AfterPost(QuestionCategory QuestionCategory, CrudAction sAction, string sUserEmail = "", bool isImplicitSend = false)
		{
			string clientName = GetClientName();

			string email = "";
			string mobile = "";
			(email, mobile) = await GetEmailSmsAddress(QuestionCategory._TableName, QuestionCategory.EntryID, email, mobile);

			// email notification
			if (email != "")
			{
					string debugMsg = "";
					debugMsg = debugMsg + "EntryID: " + QuestionCategory.EntryID.ToString() + "<br>";
					if (sAction == CrudAction.Create) debugMsg = debugMsg + "CreatedBy: " + QuestionCategory.CreatedBy.ToString() + "<br>";
					if (sAction == CrudAction.Edit) debugMsg = debugMsg + "UpdatedBy: " + QuestionCategory.UpdatedBy.ToString() + "<br>";
					if (sAction == CrudAction.Delete) debugMsg = debugMsg + "UpdatedBy: " + QuestionCategory.UpdatedBy.ToString() + "<br>";
					debugMsg = debugMsg + "QuestionCategoryName: " + QuestionCategory.QuestionCategoryName + "<br>";
					// The optional parent key is added only when present. The format drops
					// trailing zeros, so 5 prints as "5" and 5.25 as "5.25".
					if (QuestionCategory.ParentFK.HasValue) debugMsg = debugMsg + "ParentFK: " + QuestionCategory.ParentFK.Value.ToString("0.########") + "<br>";
					if (QuestionCategory.SysRef != null) debugMsg = debugMsg + "SysRef: " + QuestionCategory.SysRef + "<br>";

				string emailFrom = email;
				string emailTo = await CommonBusinessLogic.GetUserEmail();
				string emailCC = "";
				string emailBCC = "";
				string emailSubject = clientName.ToUpper() + " ERP: Question Category Post";
				string emailBody = debugMsg;
				bool isUnsend = true;
				string replyTo = "";
				string[] blindCarbonCopyAddresses = { };
				await SendMail(emailFrom, emailTo, emailCC, emailBCC, emailBody, emailSubject, isUnsend, replyTo, blindCarbonCopyAddresses);
			}

			// SMS
			if (mobile != "")
			{
				await SendSMS(mobile, "ERP Notification: " + clientName + " Question Category Post", "", false.ToString(), "", "");
			}
		}

		public static async Task BeforePost(StudentAppraisalCriteria StudentAppraisalCriteria, CrudAction sAction)
		{
		}

		/// <summary>
		/// Notifies on a student appraisal criteria post. The body holds only EntryID and the audit
		/// field for the action.
		/// </summary>
		public static async Task AfterPost(StudentAppraisalCriteria StudentAppraisalCriteria, CrudAction sAction, string sUserEmail = "", bool isImplicitSend = false)
		{
			string clientName = GetClientName();

			string email = "";
			string mobile = "";
			(email, mobile) = await GetEmailSmsAddress(StudentAppraisalCriteria._TableName, StudentAppraisalCriteria.EntryID, email, mobile);

			// email notification
			if (email != "")
			{
					string debugMsg = "";
					debugMsg = debugMsg + "EntryID: " + StudentAppraisalCriteria.EntryID.ToString() + "<br>";
					if (sAction == CrudAction.Create) debugMsg = debugMsg + "CreatedBy: " + StudentAppraisalCriteria.CreatedBy.ToString() + "<br>";
					if (sAction == CrudAction.Edit) debugMsg = debugMsg + "UpdatedBy: " + StudentAppraisalCriteria.UpdatedBy.ToString() + "<br>";
					if (sAction == CrudAction.Delete) debugMsg = debugMsg + "UpdatedBy: " + StudentAppraisalCriteria.UpdatedBy.ToString() + "<br>";

				string emailFrom = email;
				string emailTo = await CommonBusinessLogic.GetUserEmail();
				string emailCC = "";
				string emailBCC = "";
				string emailSubject = clientName.ToUpper() + " ERP: Student Appraisal Criteria Post";
				string emailBody = debugMsg;
				bool isUnsend = true;
				string replyTo = "";
				string[] blindCarbonCopyAddresses = { };
				await SendMail(emailFrom, emailTo, emailCC, emailBCC, emailBody, emailSubject, isUnsend, replyTo, blindCarbonCopyAddresses);
			}

			// SMS
			if (mobile != "")
			{
				// As in the other methods, the SMS is sent separately from the email, whether or
				// not an email address was found.
				await SendSMS(mobile, "ERP Notification: " + clientName + " Student Appraisal Criteria Post", "", false.ToString(), "", "");
			}
		}

	}
}
