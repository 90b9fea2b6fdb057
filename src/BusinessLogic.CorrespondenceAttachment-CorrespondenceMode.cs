/*
 * Holds the save-validation hooks and post-save notifications for four correspondence-related
 * record kinds in the BusinessLogic partial class. Each notify method looks up the email and SMS
 * addresses set for the record's table and entry ID. When an email address is found, it builds an
 * HTML body with the entry ID, who created, updated or deleted the entry, and a few record fields,
 * then mails it with the current user's email as CC. When an SMS address is found, it sends a
 * fixed SMS text. The attachment variant sends no mail of its own and instead forwards to its
 * parent correspondence's notification. Contacts validation rejects corporate customers and checks
 * staffing links; the other hooks accept every action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
	//start user functions
	public partial class BusinessLogic
	{
		#region "Correspondence EmailSmsAddress"
		/// <summary>
		/// Each action branch has no body, so this hook returns without throwing for Create, Edit
		/// and Delete alike, and the save goes ahead.
		/// </summary>
		public static async Task ValidateCorrespondenceAttachmentSave(CorrespondenceAttachment correspondenceAttachment, MyCode.Utils.CrudAction crudAddEditRemove)
		{
			if (crudAddEditRemove == MyCode.Utils.CrudAction.Create) { };
			if (crudAddEditRemove == MyCode.Utils.CrudAction.Edit) { };
			if (crudAddEditRemove == MyCode.Utils.CrudAction.Delete) { };
		}

		/// <summary>
		/// Unlike the other notify methods, this one builds no email for the attachment itself. Its
		/// email work is to pass the parent correspondence to the NotifyAfterPost overload that
		/// takes a Correspondence.
		/// </summary>
		public static async Task NotifyAfterPost(CorrespondenceAttachment correspondenceAttachment, MyCode.Utils.CrudAction crudAddEditRemove, string user, bool bypassNotify)
		{
			string clientName = MyCode.Utils.GetClientName();
			string emailAddress = "";
			string smsAddress = "";
			(emailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(correspondenceAttachment._TableName, correspondenceAttachment.EntryID, emailAddress, smsAddress);
			if (emailAddress != "")
			{
				if (crudAddEditRemove == MyCode.Utils.CrudAction.Create) { };
				if (crudAddEditRemove == MyCode.Utils.CrudAction.Create) { };
				if (crudAddEditRemove == MyCode.Utils.CrudAction.Create) { };
				// A key of zero or less is treated as having no parent correspondence, so nothing
				// is forwarded; a key of 7, for example, forwards the loaded parent with the same
				// action, user and bypass flag.
				if (correspondenceAttachment.CorrespondenceFK > 0)
				{
					await NotifyAfterPost(correspondenceAttachment.CorrespondenceCorrespondenceFK, crudAddEditRemove, user, bypassNotify);
				};
			};
			// This check is separate from the email branch, so an SMS still goes out when only an
			// SMS address is set up.
			if (smsAddress != "")
			{ await MyCode.Utils.SendSMS(smsAddress, "A new entry has just been posted in the " + clientName + " database. Please take necessary action", "", WebConfig.SmsSenderId, "", ""); };
		}
		#endregion
		#region "CorrespondenceAttachmentType EmailSmsAddress"
		/// <summary>
		/// Each branch is empty, so attachment types pass validation for any action.
		/// </summary>
		public static async Task ValidateCorrespondenceAttachmentTypeSave(CorrespondenceAttachmentType correspondenceAttachmentType, MyCode.Utils.CrudAction crudAddEditRemove)
		{
			if (crudAddEditRemove == MyCode.Utils.CrudAction.Create) { };
			if (crudAddEditRemove == MyCode.Utils.CrudAction.Edit) { };
			if (crudAddEditRemove == MyCode.Utils.CrudAction.Delete) { };
		}

		/// <summary>
		/// Follows the same lookup, email and SMS path as the other notify methods, adding the type
		/// name and its IsRequired flag to the body.
		/// </summary>
		public static async Task CorrespondenceAttachmentTypeEmailSmsAddress(CorrespondenceAttachmentType correspondenceAttachmentType, MyCode.Utils.CrudAction crudAddEditRemove, string user, bool bypassNotify)
		{
			string clientName = MyCode.Utils.GetClientName();
			string emailAddress = "";
			string smsAddress = "";
			(emailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(correspondenceAttachmentType._TableName, correspondenceAttachmentType.EntryID, emailAddress, smsAddress);
			if (emailAddress != "")
			{
				if (crudAddEditRemove == MyCode.Utils.CrudAction.Create) { };
				if (crudAddEditRemove == MyCode.Utils.CrudAction.Create) { };
				if (crudAddEditRemove == MyCode.Utils.CrudAction.Create) { };
				string bodyWithEntry = "";
				// The body is assembled as HTML, with lines separated by <br>. Free-text values
				// are passed through HtmlEncode so that characters such as < or & in a name don't
				// break that markup.
				bodyWithEntry = "New entry information:<br>";
				bodyWithEntry = bodyWithEntry + "-Entry's Unique ID#: " + correspondenceAttachmentType.EntryID.ToString() + "<br>";
				// Exactly one of these three lines matches the action. A delete reports UpdatedBy,
				// because the record has no separate deleted-by field here.
				if (crudAddEditRemove == MyCode.Utils.CrudAction.Create) bodyWithEntry = bodyWithEntry + "-Entry created by: " + HttpUtility.HtmlEncode(correspondenceAttachmentType.CreatedBy.ToString()) + "<br>";
				if (crudAddEditRemove == MyCode.Utils.CrudAction.Edit) bodyWithEntry = bodyWithEntry + "-Entry updated by: " + HttpUtility.HtmlEncode(correspondenceAttachmentType.UpdatedBy.ToString()) + "<br>";
				if (crudAddEditRemove == MyCode.Utils.CrudAction.Delete) bodyWithEntry = bodyWithEntry + "-Entry deleted by: " + HttpUtility.HtmlEncode(correspondenceAttachmentType.UpdatedBy.ToString()) + "<br>";
				bodyWithEntry = bodyWithEntry + "-Correspondence Attachment Type: " + HttpUtility.HtmlEncode(correspondenceAttachmentType.CorrespondenceAttachmentTypeName) + "<br>";
				bodyWithEntry = bodyWithEntry + "-Required: " + correspondenceAttachmentType.IsRequired.ToString() + "<br>";

				string sendTo = emailAddress;
				// The signed-in user's email is the CC, so whoever made the change gets a copy of
				// what was sent to the configured address.
				string ccEmail = await CommonBusinessLogic.GetUserEmail();
				// The subject upper-cases the client name; a client named "north" gives
				// "NORTH-WEB-NOTIFICATION: DEX SVC NOTIFICATION".
				await MyCode.Utils.SendMail(sendTo, ccEmail, "", "", bodyWithEntry, clientName.ToUpper() + "-WEB-NOTIFICATION:" + " DEX SVC NOTIFICATION", true);
			};
			if (smsAddress != "")
			{ await MyCode.Utils.SendSMS(smsAddress, "A new entry has just been posted in the " + clientName + " database. Please take necessary action", "", WebConfig.SmsSenderId, "", ""); };
		}

		#endregion
		#region "CorrespondenceContacts EmailSmsAddress"
		/// <summary>
		/// Adds the parent correspondence key and the contact's name and reference to the shared
		/// body format, reading them through the contact's customer navigation.
		/// </summary>
		public static async Task CorrespondenceContactsEmailSmsAddress(CorrespondenceContacts correspondenceContacts, MyCode.Utils.CrudAction crudAddEditRemove, string user, bool bypassNotify)
		{
			string clientName = MyCode.Utils.GetClientName();
			string emailAddress = "";
			string smsAddress = "";
			(emailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(correspondenceContacts._TableName, correspondenceContacts.EntryID, emailAddress, smsAddress);
			if (emailAddress != "")
			{
				if (crudAddEditRemove == MyCode.Utils.CrudAction.Create) { };
				if (crudAddEditRemove == MyCode.Utils.CrudAction.Create) { };
				if (crudAddEditRemove == MyCode.Utils.CrudAction.Create) { };
				string bodyWithEntry = "";
				bodyWithEntry = "New entry information:<br>";
				bodyWithEntry = bodyWithEntry + "-Entry's Unique ID#: " + correspondenceContacts.EntryID.ToString() + "<br>";
				if (crudAddEditRemove == MyCode.Utils.CrudAction.Create) bodyWithEntry = bodyWithEntry + "-Entry created by: " + HttpUtility.HtmlEncode(correspondenceContacts.CreatedBy.ToString()) + "<br>";
				if (crudAddEditRemove == MyCode.Utils.CrudAction.Edit) bodyWithEntry = bodyWithEntry + "-Entry updated by: " + HttpUtility.HtmlEncode(correspondenceContacts.UpdatedBy.ToString()) + "<br>";
				if (crudAddEditRemove == MyCode.Utils.CrudAction.Delete) bodyWithEntry = bodyWithEntry + "-Entry deleted by: " + HttpUtility.HtmlEncode(correspondenceContacts.UpdatedBy.ToString()) + "<br>";
				bodyWithEntry = bodyWithEntry + "-Transaction No.#: " + HttpUtility.HtmlEncode(correspondenceContacts.CorrespondenceFK.ToString()) + "<br>";
				// The corporate and noncorporate checks run independently; a customer with both
				// keys set gets two Employee/Company lines, and one with neither gets none.
				if (correspondenceContacts.CustomerCustomerFK.CorporateFK != null) bodyWithEntry = bodyWithEntry + "-Employee/Company: " + HttpUtility.HtmlEncode(correspondenceContacts.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "<br>";
				if (correspondenceContacts.CustomerCustomerFK.NoncorporateFK != null) bodyWithEntry = bodyWithEntry + "-Employee/Company: " + HttpUtility.HtmlEncode(correspondenceContacts.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "<br>";
				// The contact reference is added only when SysRef is non-null.
				if (correspondenceContacts.SysRef != null) bodyWithEntry = bodyWithEntry + "-Contact ID #: " + HttpUtility.HtmlEncode(correspondenceContacts.SysRef.ToString()) + "<br>";

				string sendTo = emailAddress;
				string ccEmail = await CommonBusinessLogic.GetUserEmail();
				await MyCode.Utils.SendMail(sendTo, ccEmail, "", "", bodyWithEntry, clientName.ToUpper() + "-WEB-NOTIFICATION:" + " DEX SVC NOTIFICATION", true);
			};
			if (smsAddress != "")
			{ await MyCode.Utils.SendSMS(smsAddress, "A new entry has just been posted in the " + clientName + " database. Please take necessary action", "", WebConfig.SmsSenderId, "", ""); };
		}
		/// <summary>
		/// Any exception thrown here stops the contact from being saved, and its message is the
		/// text shown for the rejection.
		/// </summary>
		public static async Task ValidateCorrespondenceContactsSave(CorrespondenceContacts correspondenceContacts, MyCode.Utils.CrudAction crudAddEditRemove)
		{
			if (crudAddEditRemove == MyCode.Utils.CrudAction.Create) { };
			if (crudAddEditRemove == MyCode.Utils.CrudAction.Edit) { };
			if (crudAddEditRemove == MyCode.Utils.CrudAction.Delete) { };
			Correspondence correspondencecorrespondenceFK = correspondenceContacts.CorrespondenceCorrespondenceFK;
			// The party the contact is checked against is the SentBy customer when SentBy is set;
			// otherwise it is the SentTo customer.
			Customer contactByBeneficiary = correspondencecorrespondenceFK.SentBy != null ? correspondencecorrespondenceFK.CustomerSentBy : correspondencecorrespondenceFK.CustomerSentTo;
			Customer customerCustomerFK = correspondenceContacts.CustomerCustomerFK;

			// Only noncorporate customers can be added as correspondence contacts; a corporate
			// customer is rejected before any further checks run.
			if (customerCustomerFK.CorporateFK != null)
			{
				throw new Exception("*Cannot add " + CommonBusinessLogic.CustomerFullName(customerCustomerFK.CorporateCorporateFK));
			};

			// Runs the shared customer checks on the contact. Any exception from it propagates and
			// blocks the save.
			await CommonBusinessLogic.ValidateCustomer(customerCustomerFK);
			// The staffing check applies only when the correspondence party is a corporate
			// customer; contacts on a noncorporate party skip it.
			if (contactByBeneficiary.CorporateFK != null)
			{
				// Looks for a staffing row that links the party's corporate key to the contact's
				// noncorporate key; for example, corporateFk 12 with noncorporateFk 40 must have a
				// matching tbCorporateStaffing row.
				List<CorporateStaffing> existingEmployee = await DTO.CorporateStaffing("SELECT * FROM tbCorporateStaffing WHERE corporateFk = " + contactByBeneficiary.CorporateFK.ToString() + " and noncorporateFk = " + customerCustomerFK.NoncorporateFK.ToString());
				// A null or empty result both mean no staffing link exists, so the contact is
				// refused with guidance on registering them as an employee.
				if (existingEmployee == null || existingEmployee.Count < 1)
				{
					throw new Exception("The Customer " + CommonBusinessLogic.CustomerFullName(customerCustomerFK.NoncorporateNoncorporateFK) + " is not an employee of " + CommonBusinessLogic.CustomerFullName(contactByBeneficiary.CorporateCorporateFK) + ". Please proceed to their Manage Employee folder to add them as an employee. If the customer is not yet registered, create a new customer record then register as an employee.");
				};
			};
			await CommonBusinessLogic.ValidateCustomer(correspondenceContacts.CustomerCustomerFK);
		}
		#endregion
		#region "CorrespondenceMode EmailSmsAddress"
		/// <summary>
		/// Like the attachment hooks, every branch is empty, so dispatch modes pass validation for
		/// any action.
		/// </summary>
		public static async Task ValidateCorrespondenceModeSave(CorrespondenceMode correspondenceMode, MyCode.Utils.CrudAction crudAddEditRemove)
		{
			if (crudAddEditRemove == MyCode.Utils.CrudAction.Create) { };
			if (crudAddEditRemove == MyCode.Utils.CrudAction.Edit) { };
			if (crudAddEditRemove == MyCode.Utils.CrudAction.Delete) { };
		}

		/// <summary>
		/// Uses the same address lookup, HTML email and SMS steps as the other notify methods; the
		/// only record field in the body is the dispatch mode name.
		/// </summary>
		public static async Task CorrespondenceModeEmailSmsAddress(CorrespondenceMode correspondenceMode, MyCode.Utils.CrudAction crudAddEditRemove, string user, bool bypassNotify)
		{
			string clientName = MyCode.Utils.GetClientName();
			string emailAddress = "";
			string smsAddress = "";
			(emailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(correspondenceMode._TableName, correspondenceMode.EntryID, emailAddress, smsAddress);
			if (emailAddress != "")
			{
				if (crudAddEditRemove == MyCode.Utils.CrudAction.Create) { };
				if (crudAddEditRemove == MyCode.Utils.CrudAction.Create) { };
				if (crudAddEditRemove == MyCode.Utils.CrudAction.Create) { };
				string bodyWithEntry = "";
				bodyWithEntry = "New entry information:<br>";
				bodyWithEntry = bodyWithEntry + "-Entry's Unique ID#: " + correspondenceMode.EntryID.ToString() + "<br>";
				if (crudAddEditRemove == MyCode.Utils.CrudAction.Create) bodyWithEntry = bodyWithEntry + "-Entry created by: " + HttpUtility.HtmlEncode(correspondenceMode.CreatedBy.ToString()) + "<br>";
				if (crudAddEditRemove == MyCode.Utils.CrudAction.Edit) bodyWithEntry = bodyWithEntry + "-Entry updated by: " + HttpUtility.HtmlEncode(correspondenceMode.UpdatedBy.ToString()) + "<br>";
				if (crudAddEditRemove == MyCode.Utils.CrudAction.Delete) bodyWithEntry = bodyWithEntry + "-Entry deleted by: " + HttpUtility.HtmlEncode(correspondenceMode.UpdatedBy.ToString()) + "<br>";
				bodyWithEntry = bodyWithEntry + "-Dispatch Mode: " + HttpUtility.HtmlEncode(correspondenceMode.CorrespondenceModeName) + "<br>";

				string sendTo = emailAddress;
				string ccEmail = await CommonBusinessLogic.GetUserEmail();
				await MyCode.Utils.SendMail(sendTo, ccEmail, "", "", bodyWithEntry, clientName.ToUpper() + "-WEB-NOTIFICATION:" + " DEX SVC NOTIFICATION", true);
			};
			// As in the methods above, this SMS check runs whether or not an email was sent.
			if (smsAddress != "")
			{ await MyCode.Utils.SendSMS(smsAddress, "A new entry has just been posted in the " + clientName + " database. Please take necessary action", "", WebConfig.SmsSenderId, "", ""); };
		}
		#endregion
	}
}
