/*
 * Builds and sends notification messages after changes to several record kinds, and checks who may
 * verify a customer email. Each sender follows the same order. It first looks up the recipient
 * email and the admin SMS target for the record's table and entry. When the email target is
 * non-empty it builds an HTML body of record fields and mails it from the current user's address,
 * and when the admin target is non-empty it sends a fixed SMS text. User-entered text is
 * HTML-encoded before it goes into a body, and the location attachment sender hands its email step
 * to NotifyAfterPost instead of building one.
 */
#region

using System;
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static ErpWeb.Services.MyCode.Utils;

#endregion

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

		

		#region Exception Send Mail And SMS

		/// <summary>
		/// Sends mail and SMS for a biometric iris exception; the action picks which audit line is
		/// shown, so an action other than Create, Edit or Delete adds no audit line at all.
		/// </summary>
		private static async Task SendGoogleVisionMail(BiometricIrisProcessingException obj, CrudAction action)
		{
			var clientname = Utils.GetClientName();

			// Both targets start empty and are passed into the lookup, which returns the pair; a
			// target still empty after the lookup means that channel is skipped.
			var toAddress = "";
			var clientsAdminEmail = "";


			(toAddress, clientsAdminEmail) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, toAddress, clientsAdminEmail);

			
			// Email USER
			if (toAddress != "")
			{
				var strB = new System.Text.StringBuilder("");

				strB.Append("<p><b>" + "Transaction Details:" + "</b></p>");
				strB.Append("<p> Entry No: " + obj.EntryID + "</p>");
				if (action == CrudAction.Create) strB.Append("<p> Created By: " + HttpUtility.HtmlEncode(obj.CreatedBy) + "</p>");
				if (action == CrudAction.Edit) strB.Append("<p> Edited By: " + HttpUtility.HtmlEncode(obj.UpdatedBy) + "</p>");
				if (action == CrudAction.Delete) strB.Append("<p> Modified By: " + HttpUtility.HtmlEncode(obj.UpdatedBy) + "</p>");
				// Foreign keys and notes are encoded as text, while dates are written as
				// zero-padded year-month-day with no time part.
				strB.Append("<p> Biometric Iris No: " + HttpUtility.HtmlEncode(obj.BiometricIrisFK) + "</p>");
				strB.Append("<p> Exception Type Fk: " + HttpUtility.HtmlEncode(obj.ExceptionTypeFK) + "</p>");
				strB.Append("<p> Date Raised: " + obj.DateRaised.ToString("yyyy-MM-dd") + "</p>");
				// Optional fields get a line only when set, so an exception with no resolved date
				// or resolution notes simply omits those lines.
				if (obj.DateResolved != null) strB.Append("<p> Date Resolved: " + obj.DateResolved.Value.ToString("yyyy-MM-dd") + "</p>");
				strB.Append("<p> Exception Notes: " + HttpUtility.HtmlEncode(obj.ExceptionNotes) + "</p>");
				if (obj.ResolutionNotes != null) strB.Append("<p> Resolution Notes: " + HttpUtility.HtmlEncode(obj.ResolutionNotes) + "</p>");
				if (obj.SysRef != null) strB.Append("<p> SysRef No: " + HttpUtility.HtmlEncode(obj.SysRef) + "</p>");

				var strBody = strB.ToString();

				// The looked-up address is passed straight through as the recipient.
				var recepientsName = toAddress;

				var from = await CommonBusinessLogic.GetUserEmail();

				// The subject upper-cases the client name, so a client named north gives
				// "Notification from NORTH - Biometric Iris Processing Exception".
				await Utils.SendMail(recepientsName, from, "", "", strBody
					, "Notification from "
						+ clientname.ToUpper()
						+ " - Biometric Iris Processing Exception"
					, true, "");


			}

			// Sms
			if (clientsAdminEmail != "")
			{
				// The SMS text is fixed and says new data was added whatever the action was.
				await Utils.SendSMS(clientsAdminEmail, "New Data Added by " + clientname + " SYSTEM ADMIN", "", "PHP", "", "");
			}
		}

		#endregion

		#region Location Email

		/// <summary>
		/// This validation hook for location attachments has an empty body, so every input passes
		/// it.
		/// </summary>
		public static async Task ValidateCorporateLocationAttachment(CorporateLocationAttachment obj, CrudAction action)
		{
		}

		/// <summary>
		/// Nothing is built locally here; NotifyAfterPost receives the location navigation object
		/// together with the action, the remarks and the posted flag.
		/// </summary>
		private static async Task SendCorporateLocationMail(CorporateLocationAttachment obj, CrudAction action, string remarks, bool isPosted)
		{
			var clientname = Utils.GetClientName();

			var toAddress = "";
			var clientsAdminEmail = "";


			(toAddress, clientsAdminEmail) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, toAddress, clientsAdminEmail);

			// Email USER
			if (toAddress != "")
			{
				// The call happens only when a positive location key is set, so a zero or negative
				// key skips the email even when an address was found.
				if (obj.CorporateLocationFK > 0)
				{
					await NotifyAfterPost(obj.CorporateLocationCorporateLocationFK, action, remarks, isPosted);
				}
			}

			// Sms
			if (clientsAdminEmail != "")
			{
				await Utils.SendSMS(clientsAdminEmail, "New Location Attachment Added by " + clientname + " SYSTEM ADMIN", "", "PHP", "", "");
			}
		}

		/// <summary>
		/// This validation hook for attachment types has an empty body, so every input passes it.
		/// </summary>
		public static async Task ValidateCorporateLocationAttachmentType(CorporateLocationAttachmentType obj, CrudAction action)
		{
		}

		/// <summary>
		/// Follows the same lookup, mail and SMS flow as the iris sender, with a body listing the
		/// type name and its required flag.
		/// </summary>
		private static async Task CorporateLocationAttachmentTypes(CorporateLocationAttachmentType obj, CrudAction action, string remarks, bool isPosted)
		{
			var clientname = Utils.GetClientName();

			var toAddress = "";
			var clientsAdminEmail = "";


			(toAddress, clientsAdminEmail) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, toAddress, clientsAdminEmail);

			// Email USER
			if (toAddress != "")
			{
				var strB = new System.Text.StringBuilder("");

				strB.Append("<p><b>" + "Transaction Details:" + "</b></p>");
				strB.Append("<p> Entry No: " + obj.EntryID + "</p>");
				if (action == CrudAction.Create) strB.Append("<p> Created By: " + HttpUtility.HtmlEncode(obj.CreatedBy) + "</p>");
				if (action == CrudAction.Edit) strB.Append("<p> Edited By: " + HttpUtility.HtmlEncode(obj.UpdatedBy) + "</p>");
				if (action == CrudAction.Delete) strB.Append("<p> Modified By: " + HttpUtility.HtmlEncode(obj.UpdatedBy) + "</p>");
				strB.Append("<p> Attachment Type Name: " + HttpUtility.HtmlEncode(obj.CorporateLocationAttachmentTypeName) + "</p>");
				// The boolean is appended with default formatting, so it prints as True or False.
				strB.Append("<p> Is Required: " + obj.IsRequired + "</p>");

				var strBody = strB.ToString();

				var recepientsName = toAddress;

				var from = await CommonBusinessLogic.GetUserEmail();

				await Utils.SendMail(recepientsName, from, "", "", strBody
					, "Notification from "
						+ clientname.ToUpper()
						+ " - Location Attachment Type"
					, true, "");
			}

			// Sms
			if (clientsAdminEmail != "")
			{
				await Utils.SendSMS(clientsAdminEmail, "New Location Attachment Type Added by " + clientname + " SYSTEM ADMIN", "", "PHP", "", "");
			}
		}
		#endregion

		#region Customer Email

		/// <summary>
		/// The customer email notification uses a subject that carries only the client name, with
		/// no record-type suffix.
		/// </summary>
		public static async Task SendCustomerEmailMail(CustomerEmail obj, CrudAction action, string remarks, bool isPosted)
		{
			var clientname = Utils.GetClientName();

			var toAddress = "";
			var clientsAdminEmail = "";


			(toAddress, clientsAdminEmail) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, toAddress, clientsAdminEmail);

			// Email USER
			if (toAddress != "")
			{
				var strB = new System.Text.StringBuilder("");

				strB.Append("<p><b>" + "Transaction Details:" + "</b></p>");
				strB.Append("<p> Entry No: " + obj.EntryID + "</p>");
				if (action == CrudAction.Create) strB.Append("<p> Created By: " + HttpUtility.HtmlEncode(obj.CreatedBy) + "</p>");
				if (action == CrudAction.Edit) strB.Append("<p> Edited By: " + HttpUtility.HtmlEncode(obj.UpdatedBy) + "</p>");
				if (action == CrudAction.Delete) strB.Append("<p> Modified By: " + HttpUtility.HtmlEncode(obj.UpdatedBy) + "</p>");
				strB.Append("<p> Email Address: " + HttpUtility.HtmlEncode(obj.EmailAddress) + "</p>");
				strB.Append("<p> Is Primary: " + obj.IsPrimary + "</p>");

				var strBody = strB.ToString();

				var recepientsName = toAddress;

				var from = await CommonBusinessLogic.GetUserEmail();

				await Utils.SendMail(recepientsName, from, "", "", strBody
					, "Notification from "
						+ clientname.ToUpper()
					, true, "");

			}

			// Sms
			if (clientsAdminEmail != "")
			{
				await Utils.SendSMS(clientsAdminEmail, "New Data Added by " + clientname + " SYSTEM ADMIN", "", "PHP", "", "");
			}
		}

		/// <summary>
		/// The check runs only when a verifier code is set, so an email with no verifier always
		/// passes. Otherwise the verifier must pass customer validation, must have at least one
		/// active employee link, and must not be the same non-corporate party as the owning
		/// customer; each failure throws to the caller.
		/// </summary>
		public static async Task ValidateVerifiedCustomerEmail(CustomerEmail obj, CrudAction action)
		{
			if (obj.CodeVerifiedBy != null)
			{
				await CommonBusinessLogic.ValidateCustomer(obj.NoncorporateCodeVerifiedBy, false, false);
				var verifyingEmployeeLinks = await obj.NoncorporateCodeVerifiedBy.EmployeeNoncorporateFKs("Active");
				// An empty list of active links means the verifier is not on staff.
				if (!verifyingEmployeeLinks.Any())
				{
					throw new Exception("Verifying Informant is not an Employee of The Company");
				}

				// The self-verification check applies only to customers linked to a non-corporate
				// party.
				if (obj.CustomerCustomerFK.NoncorporateFK != null)
				{
					// Casting to object forces a reference comparison, so this matches only when
					// both navigations yield the same instance, not merely the same key.
					if ((object)obj.CustomerCustomerFK.NoncorporateNoncorporateFK == (object)obj.NoncorporateCodeVerifiedBy)
					{
						throw new Exception("Cannot Verify Your Own Instance of Customer");
					}
				}
			}
		}

		#endregion
    }
}
