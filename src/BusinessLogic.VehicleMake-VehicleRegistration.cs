/*
 * Builds and sends change notices for vehicle makes, license attachment types, registrations and
 * registration rates. Each Notify method looks up an email address and a phone number for the
 * record's table name and entry id, then sends a mail and an SMS independently, each only when its
 * address came back non-empty. The mail body is built by plain string concatenation: a header for
 * the record type, the entry id, one actor line picked by the action, then the record's own
 * fields, with nullable fields left out when unset. The mail is awaited before the SMS, so an
 * exception from the mail call means the SMS is never attempted.
 */
using ErpWeb.Services.MyCode;

using System;
using System.IO;
using System.Net.Mail;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

using Newtonsoft.Json;
using System.Drawing.Imaging;
using System.Net.Cache;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		/// <summary>
		/// Mails the make's entry id, the actor and the make name. The SMS carries only the client
		/// name, not the record data.
		/// </summary>
		private static async Task NotifyVehicleMakeChange(VehicleMake entity, MyCode.Utils.CrudAction action, string extraInfo = null, bool notify = true)
		{
			string clientName = MyCode.Utils.GetClientName();
			string emailAddress = "";
			string phoneNumber = "";
			(emailAddress, phoneNumber) = await MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, phoneNumber);
			// An empty address skips the whole mail block, including the call that fetches the
			// sender, and the SMS check below still runs.
			if (emailAddress != "")
			{
				string body = global::A.OTWB.B(3373411);
				body = body + global::A.OTWB.B(2951020) + entity.EntryID + global::A.OTWB.B(1490130);
				// The action can hold only one value, so at most one of these three blocks adds an
				// actor line. Create names CreatedBy, while Edit and Delete both name UpdatedBy.
				// Any other action adds no actor line.
				if (action == MyCode.Utils.CrudAction.Create)
				{
					body = body + global::A.OTWB.B(2951041) + entity.CreatedBy + global::A.OTWB.B(1490130);
				}
				if (action == MyCode.Utils.CrudAction.Edit)
				{
					body = body + global::A.OTWB.B(2951066) + entity.UpdatedBy + global::A.OTWB.B(1490130);
				}
				if (action == MyCode.Utils.CrudAction.Delete)
				{
					body = body + global::A.OTWB.B(2951089) + entity.UpdatedBy + global::A.OTWB.B(1490130);
				}
				body = body + global::A.OTWB.B(3373549) + entity.VehicleMakeName + global::A.OTWB.B(1490130);
				string recipient = emailAddress;
				// The sender is the current user's address from CommonBusinessLogic. The recipient
				// is the looked-up address.
				string sender = await CommonBusinessLogic.GetUserEmail();
				// The client name is upper-cased in the mail subject, but the SMS below uses it
				// unchanged.
				await MyCode.Utils.SendMail(recipient, sender, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3373588));
			}
			if (phoneNumber != "")
			{
				// Runs whether or not a mail was sent, as long as the lookup gave a phone number.
				await MyCode.Utils.SendSMS(phoneNumber, global::A.OTWB.B(3373613) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
			}
		}

		private static async Task ProcessVehicleMakeChange(VehicleMake entity, MyCode.Utils.CrudAction action, string extraInfo = null, bool notify = true)
		{
		}

		/// <summary>
		/// Follows the same steps as the make notice. The body then lists the attachment type name
		/// and its IsRequired value in place of the make name.
		/// </summary>
		private static async Task NotifyVehicleLicenseAttachmentTypeChange(VehicleLicenseAttachmentType entity, MyCode.Utils.CrudAction action, string extraInfo = null, bool notify = true)
		{
			string clientName = MyCode.Utils.GetClientName();
			string emailAddress = "";
			string phoneNumber = "";
			(emailAddress, phoneNumber) = await MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, phoneNumber);
			if (emailAddress != "")
			{
				string body = global::A.OTWB.B(3372984);
				body = body + global::A.OTWB.B(2951020) + entity.EntryID + global::A.OTWB.B(1490130);
				if (action == MyCode.Utils.CrudAction.Create)
				{
					body = body + global::A.OTWB.B(2951041) + entity.CreatedBy + global::A.OTWB.B(1490130);
				}
				if (action == MyCode.Utils.CrudAction.Edit)
				{
					body = body + global::A.OTWB.B(2951066) + entity.UpdatedBy + global::A.OTWB.B(1490130);
				}
				if (action == MyCode.Utils.CrudAction.Delete)
				{
					body = body + global::A.OTWB.B(2951089) + entity.UpdatedBy + global::A.OTWB.B(1490130);
				}
				body = body + global::A.OTWB.B(3373160) + entity.VehicleLicenseAttachmentTypeName + global::A.OTWB.B(1490130);
				body = body + global::A.OTWB.B(2955534) + entity.IsRequired + global::A.OTWB.B(1490130);
				string recipient = emailAddress;
				string sender = await CommonBusinessLogic.GetUserEmail();
				await MyCode.Utils.SendMail(recipient, sender, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3373237));
			}
			if (phoneNumber != "")
			{
				await MyCode.Utils.SendSMS(phoneNumber, global::A.OTWB.B(3373296) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
			}
		}

		private static async Task ProcessVehicleRegistrationRateChange(VehicleRegistrationRate entity, MyCode.Utils.CrudAction action, string extraInfo = null, bool notify = true)
		{
		}

		private static async Task ProcessVehicleRegistrationChange(VehicleRegistration entity, MyCode.Utils.CrudAction action, string extraInfo = null, bool notify = true)
		{
		}

		/// <summary>
		/// Has the longest body. Take an Edit where the expiration date, registration number, bill
		/// details and SysRef are all unset: the body has the header, entry id, UpdatedBy, vehicle,
		/// registration date, register company, owner flag, amount and bill item lines, nine lines
		/// in all.
		/// </summary>
		private static async Task NotifyVehicleRegistrationChange(VehicleRegistration entity, MyCode.Utils.CrudAction action, string extraInfo = null, bool notify = true)
		{
			string clientName = MyCode.Utils.GetClientName();
			string emailAddress = "";
			string phoneNumber = "";
			(emailAddress, phoneNumber) = await MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, phoneNumber);
			if (emailAddress != "")
			{
				string body = global::A.OTWB.B(3373690);
				body = body + global::A.OTWB.B(2951020) + entity.EntryID + global::A.OTWB.B(1490130);
				if (action == MyCode.Utils.CrudAction.Create)
				{
					body = body + global::A.OTWB.B(2951041) + entity.CreatedBy + global::A.OTWB.B(1490130);
				}
				if (action == MyCode.Utils.CrudAction.Edit)
				{
					body = body + global::A.OTWB.B(2951066) + entity.UpdatedBy + global::A.OTWB.B(1490130);
				}
				if (action == MyCode.Utils.CrudAction.Delete)
				{
					body = body + global::A.OTWB.B(2951089) + entity.UpdatedBy + global::A.OTWB.B(1490130);
				}
				body = body + global::A.OTWB.B(2977671) + entity.VehicleFK + global::A.OTWB.B(1490130);
				// The same format argument is used for every date in this file, so registration,
				// expiration, start and end dates all print alike.
				body = body + global::A.OTWB.B(3174845) + entity.RegistrationDate.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
				// A nullable date is read through Value only after HasValue is checked. When it is
				// unset, the whole line, label included, is left out.
				if (entity.ExpirationDate.HasValue)
				{
					body = body + global::A.OTWB.B(3122108) + entity.ExpirationDate.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
				}
				body = body + global::A.OTWB.B(3373844) + entity.RegisterCompanyFK + global::A.OTWB.B(1490130);
				body = body + global::A.OTWB.B(3373881) + entity.RegisteredByOwner + global::A.OTWB.B(1490130);
				// Amount and BillDetailsFK share one format argument, so both numbers print in the
				// same form.
				body = body + global::A.OTWB.B(2953101) + entity.Amount.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
				body = body + global::A.OTWB.B(2964217) + entity.BillItemFK + global::A.OTWB.B(1490130);
				// RegistrationNumber and SysRef are skipped when null rather than printed with an
				// empty value.
				if (entity.RegistrationNumber != null)
				{
					body = body + global::A.OTWB.B(3373924) + entity.RegistrationNumber + global::A.OTWB.B(1490130);
				}
				if (entity.BillDetailsFK.HasValue)
				{
					body = body + global::A.OTWB.B(2969724) + entity.BillDetailsFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
				}
				if (entity.SysRef != null)
				{
					body = body + global::A.OTWB.B(2951187) + entity.SysRef + global::A.OTWB.B(1490130);
				}
				string recipient = emailAddress;
				string sender = await CommonBusinessLogic.GetUserEmail();
				await MyCode.Utils.SendMail(recipient, sender, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3373967));
			}
			if (phoneNumber != "")
			{
				await MyCode.Utils.SendSMS(phoneNumber, global::A.OTWB.B(3374008) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
			}
		}

		/// <summary>
		/// Lists the register company, vehicle model, amount, start date, optional end date, bill
		/// item and optional SysRef. It has no vehicle or registration number lines.
		/// </summary>
		private static async Task NotifyVehicleRegistrationRateChange(VehicleRegistrationRate entity, MyCode.Utils.CrudAction action, string extraInfo = null, bool notify = true)
		{
			string clientName = MyCode.Utils.GetClientName();
			string emailAddress = "";
			string phoneNumber = "";
			(emailAddress, phoneNumber) = await MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, phoneNumber);
			if (emailAddress != "")
			{
				string body = global::A.OTWB.B(3374101);
				body = body + global::A.OTWB.B(2951020) + entity.EntryID + global::A.OTWB.B(1490130);
				if (action == MyCode.Utils.CrudAction.Create)
				{
					body = body + global::A.OTWB.B(2951041) + entity.CreatedBy + global::A.OTWB.B(1490130);
				}
				if (action == MyCode.Utils.CrudAction.Edit)
				{
					body = body + global::A.OTWB.B(2951066) + entity.UpdatedBy + global::A.OTWB.B(1490130);
				}
				if (action == MyCode.Utils.CrudAction.Delete)
				{
					body = body + global::A.OTWB.B(2951089) + entity.UpdatedBy + global::A.OTWB.B(1490130);
				}
				body = body + global::A.OTWB.B(3373844) + entity.RegisterCompanyFK + global::A.OTWB.B(1490130);
				body = body + global::A.OTWB.B(2952754) + entity.VehicleModelFK + global::A.OTWB.B(1490130);
				body = body + global::A.OTWB.B(2953101) + entity.Amount.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
				body = body + global::A.OTWB.B(2953706) + entity.DateStarted.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
				// An open-ended rate with no DateEnded gets no end-date line in the body.
				if (entity.DateEnded.HasValue)
				{
					body = body + global::A.OTWB.B(3008003) + entity.DateEnded.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
				}
				body = body + global::A.OTWB.B(2964217) + entity.BillItemFK + global::A.OTWB.B(1490130);
				if (entity.SysRef != null)
				{
					body = body + global::A.OTWB.B(2951187) + entity.SysRef + global::A.OTWB.B(1490130);
				}
				string recipient = emailAddress;
				string sender = await CommonBusinessLogic.GetUserEmail();
				await MyCode.Utils.SendMail(recipient, sender, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3374265));
			}
			if (phoneNumber != "")
			{
				// Same SMS shape as the other three Notify methods: the client name between two
				// pieces of text, with empty strings in three of the remaining arguments.
				await MyCode.Utils.SendSMS(phoneNumber, global::A.OTWB.B(3374314) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
			}
		}
	}
}
