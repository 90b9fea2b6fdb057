/*
 * Sends a notification email and SMS after records of several entity types are saved, and holds
 * the before-save hooks for the same types. Each after-save hook gets the client name and asks
 * MyCode.Utils.GetEmailSmsAddress for the recipients of the entity's table and entry. When an
 * email address comes back, the hook builds an HTML body field by field, gets the current user's
 * email and passes both to SendMail; an SMS follows when a number comes back. The vehicle plate
 * number hook also appends a table of processing actions and links to attachment files found on
 * the server. Of the before-save hooks, only the vehicle plate number one does any work: it
 * validates the applicant customer.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		/// <summary>
		/// Builds the body by appending one line per field, each wrapped in fixed text, to a
		/// growing string. Optional fields (resolution date, resolution notes, system reference)
		/// are added only when set, so a record with none of them yields only entry ID, actor,
		/// permit, exception type, raised date and notes.
		/// </summary>
		internal static async Task PublicEventPermitProcessingExceptionAfterSave(PublicEventPermitProcessingException entity, MyCode.Utils.CrudAction action)
		{
			string clientName = MyCode.Utils.GetClientName();
			// Both start empty and are passed into the lookup as well as receiving its results; an
			// empty result for either one skips that channel.
			string emailAddress = "";
			string smsNumber = "";
			(emailAddress, smsNumber) = await MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);
			// Email and SMS are independent, so a record can trigger both, either or neither.
			// Because each step is awaited in turn, an exception while building or sending the
			// mail stops the SMS step from running.
			if (emailAddress != "")
			{
				string body = global::A.OTWB.B(3240625);
				body = body + (global::A.OTWB.B(2951020) + entity.EntryID.ToString() + global::A.OTWB.B(1490130));
				// At most one actor line is added per call, chosen by action: Create reports
				// CreatedBy, while Edit and Delete both report UpdatedBy; any other action value
				// adds no actor line.
				if (action == MyCode.Utils.CrudAction.Create)
				{
					body = body + (global::A.OTWB.B(2951041) + entity.CreatedBy.ToString() + global::A.OTWB.B(1490130));
				}
				if (action == MyCode.Utils.CrudAction.Edit)
				{
					body = body + (global::A.OTWB.B(2951066) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130));
				}
				if (action == MyCode.Utils.CrudAction.Delete)
				{
					body = body + (global::A.OTWB.B(2951089) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130));
				}
				body = body + global::A.OTWB.B(3238777) + entity.PublicEventPermitFK.ToString() + global::A.OTWB.B(1490130);
				body = body + global::A.OTWB.B(3159192) + entity.ExceptionTypeFK.ToString() + global::A.OTWB.B(1490130);
				// Dates use the same format string as every other date in this file, so raised and
				// resolved dates render alike.
				body = body + (global::A.OTWB.B(3083078) + entity.DateRaised.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130));
				if (entity.DateResolved.HasValue)
				{
					body = body + (global::A.OTWB.B(3159225) + entity.DateResolved.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130));
				}
				body = body + global::A.OTWB.B(3159256) + entity.ExceptionNotes + global::A.OTWB.B(1490130);
				if (entity.ResolutionNotes != null)
				{
					body = body + (global::A.OTWB.B(3159291) + entity.ResolutionNotes + global::A.OTWB.B(1490130));
				}
				if (entity.SysRef != null)
				{
					body = body + (global::A.OTWB.B(2951187) + entity.SysRef + global::A.OTWB.B(1490130));
				}
				// The current user's address goes in as the second argument of SendMail, alongside
				// the resolved recipient.
				string userEmail = await CommonBusinessLogic.GetUserEmail();
				// The subject joins fixed text around the client name in upper case; the trailing
				// arguments pass empty strings and an empty array, so no files are attached to the
				// mail itself.
				await MyCode.Utils.SendMail(emailAddress, userEmail, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3240819), true, "", new string[0]);
			}
			if (smsNumber != "")
			{
				// The SMS text carries only the client name between fixed pieces, not record
				// details.
				await MyCode.Utils.SendSMS(smsNumber, global::A.OTWB.B(3240894) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
			}
		}

		/// <summary>
		/// Runs before a religion is saved; the body is empty, so saving proceeds with no checks.
		/// </summary>
		internal static async Task ReligionBeforeSave(Religion entity, MyCode.Utils.CrudAction action)
		{
		}

		/// <summary>
		/// Follows the same flow as the permit exception hook, with a single data field, the
		/// religion name.
		/// </summary>
		internal static async Task ReligionAfterSave(Religion entity, MyCode.Utils.CrudAction action, string info, bool flag)
		{
			string clientName = MyCode.Utils.GetClientName();
			string emailAddress = "";
			string smsNumber = "";
			(emailAddress, smsNumber) = await MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);
			if (emailAddress != "")
			{
				string body = global::A.OTWB.B(3241028);
				body = body + (global::A.OTWB.B(2951020) + entity.EntryID.ToString() + global::A.OTWB.B(1490130));
				if (action == MyCode.Utils.CrudAction.Create)
				{
					body = body + (global::A.OTWB.B(2951041) + entity.CreatedBy.ToString() + global::A.OTWB.B(1490130));
				}
				if (action == MyCode.Utils.CrudAction.Edit)
				{
					body = body + (global::A.OTWB.B(2951066) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130));
				}
				if (action == MyCode.Utils.CrudAction.Delete)
				{
					body = body + (global::A.OTWB.B(2951089) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130));
				}
				body = body + global::A.OTWB.B(3241158) + entity.ReligionName + global::A.OTWB.B(1490130);
				string userEmail = await CommonBusinessLogic.GetUserEmail();
				await MyCode.Utils.SendMail(emailAddress, userEmail, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3241189), true, "", new string[0]);
			}
			if (smsNumber != "")
			{
				await MyCode.Utils.SendSMS(smsNumber, global::A.OTWB.B(3241208) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
			}
		}

		internal static async Task VehiclePlateNumberAppnBeforeSave(VehiclePlateNumberAppn entity, MyCode.Utils.CrudAction action)
		{
			// Awaited before saving, so any exception thrown by the customer check surfaces before
			// the plate number application is persisted.
			await CommonBusinessLogic.ValidateCustomer(entity.CustomerApplicantFK);
		}

		internal static async Task VehiclePlateNumberAppnAfterSave(VehiclePlateNumberAppn entity, MyCode.Utils.CrudAction action, string info, bool flag)
		{
			string clientName = MyCode.Utils.GetClientName();
			string emailAddress = "";
			string smsNumber = "";
			(emailAddress, smsNumber) = await MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);
			if (emailAddress != "")
			{
				string body = global::A.OTWB.B(3241277);
				body = body + (global::A.OTWB.B(2951020) + entity.EntryID.ToString() + global::A.OTWB.B(1490130));
				if (action == MyCode.Utils.CrudAction.Create)
				{
					body = body + (global::A.OTWB.B(2951041) + entity.CreatedBy.ToString() + global::A.OTWB.B(1490130));
				}
				if (action == MyCode.Utils.CrudAction.Edit)
				{
					body = body + (global::A.OTWB.B(2951066) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130));
				}
				if (action == MyCode.Utils.CrudAction.Delete)
				{
					body = body + (global::A.OTWB.B(2951089) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130));
				}
				// The vehicle and applicant keys are appended as they are, without a format
				// string.
				body = body + global::A.OTWB.B(2977671) + entity.VehicleFK + global::A.OTWB.B(1490130);
				body = body + global::A.OTWB.B(3063322) + entity.ApplicantFK + global::A.OTWB.B(1490130);
				if (entity.FancyNumber != null)
				{
					body = body + (global::A.OTWB.B(3241441) + entity.FancyNumber + global::A.OTWB.B(1490130));
				}
				body = body + (global::A.OTWB.B(2987054) + entity.DateSubmitted.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130));
				if (entity.DateCompleted.HasValue)
				{
					body = body + (global::A.OTWB.B(2954538) + entity.DateCompleted.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130));
				}
				if (entity.BillDetailsFK.HasValue)
				{
					// BillDetailsFK is optional and is appended with its own numeric format only
					// when it has a value.
					body = body + (global::A.OTWB.B(2969724) + entity.BillDetailsFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130));
				}
				if (entity.SysRef != null)
				{
					body = body + (global::A.OTWB.B(2951187) + entity.SysRef + global::A.OTWB.B(1490130));
				}
				// The processing actions section sits between this fixed piece and the one added
				// after the table.
				body += global::A.OTWB.B(3153565);
				// The list is fetched with a fixed argument string, not a value from entity. Each
				// row is projected to action time, reference, record count and remarks before
				// HtmlTableFromList renders it.
				List<VehiclePlateNumberAppnProcessingAction> processingActions = await DTO.VehiclePlateNumberAppnProcessingAction(global::A.OTWB.B(3241470));
				body += MyCode.Utils.HtmlTableFromList(processingActions.Select((VehiclePlateNumberAppnProcessingAction item) => new { ActionDateTime = item.ActionDateTime.ToString() ?? "", item.SysRef, item._RecCount, item.Remarks }), global::A.OTWB.B(3153796), global::A.OTWB.B(3153895));
				body += global::A.OTWB.B(3154020);
				ICollection<VehiclePlateNumberAppnAttachment> attachments = await entity.VehiclePlateNumberAppnAttachmentVehiclePlateNumberAppnFKs(global::A.OTWB.B(2954852));
				// Links are added only when the application has attachment records and its folder,
				// derived from client name and EntryID, exists; otherwise the section is left out
				// without notice.
				if (attachments.Any())
				{
					// Server.MapPath and Request depend on HttpContext.Current, so this branch
					// only works while a web request is being handled.
					string attachmentFolder = HttpContext.Current.Server.MapPath(global::A.OTWB.B(3241620) + clientName + global::A.OTWB.B(9524) + entity.EntryID);
					if (Directory.Exists(attachmentFolder))
					{
						body += global::A.OTWB.B(2954964);
						string rootPath = HttpContext.Current.Server.MapPath(global::A.OTWB.B(2955067));
						// The public base URL is built from the current request's scheme and
						// authority.
						string rootUrl = HttpContext.Current.Request.Url.Scheme + global::A.OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + global::A.OTWB.B(9524);
						// Turns the physical folder into a URL by swapping the mapped site root
						// path for the base URL and then replacing separator characters. This only
						// yields a URL when the folder lies under that mapped root.
						string folderUrl = attachmentFolder.Replace(rootPath, rootUrl).Replace(global::A.OTWB.B(7656), global::A.OTWB.B(9524));
						ICollection<VehiclePlateNumberAppnAttachment> currentAttachments = await entity.VehiclePlateNumberAppnAttachmentVehiclePlateNumberAppnFKs(global::A.OTWB.B(2954852));
						foreach (VehiclePlateNumberAppnAttachment attachment in currentAttachments)
						{
							// Records whose file is not present on disk are skipped, so the mail
							// links only files that exist in the folder.
							if (attachment != null && File.Exists(Path.Combine(attachmentFolder, attachment.Filename)))
							{
								// The file name is URL-encoded, and one substring of the encoded
								// result is replaced before it is joined to the folder URL.
								string fileUrl = folderUrl + global::A.OTWB.B(9524) + HttpUtility.UrlEncode(attachment.Filename).Replace(global::A.OTWB.B(7514), global::A.OTWB.B(2955070));
								// The same fileUrl is inserted twice between fixed pieces for each
								// file.
								body = body + global::A.OTWB.B(2955077) + fileUrl + global::A.OTWB.B(2955096) + fileUrl + global::A.OTWB.B(2955101);
							}
						}
					}
				}
				string userEmail = await CommonBusinessLogic.GetUserEmail();
				await MyCode.Utils.SendMail(emailAddress, userEmail, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3241733), true, "", new string[0]);
			}
			if (smsNumber != "")
			{
				await MyCode.Utils.SendSMS(smsNumber, global::A.OTWB.B(3241780) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
			}
		}

		/// <summary>
		/// Runs before an attachment is saved and performs no checks.
		/// </summary>
		internal static async Task VehiclePlateNumberAppnAttachmentBeforeSave(VehiclePlateNumberAppnAttachment entity, MyCode.Utils.CrudAction action)
		{
		}

		internal static async Task VehiclePlateNumberAppnAttachmentAfterSave(VehiclePlateNumberAppnAttachment entity, MyCode.Utils.CrudAction action, string info, bool flag)
		{
			string clientName = MyCode.Utils.GetClientName();
			string emailAddress = "";
			string smsNumber = "";
			(emailAddress, smsNumber) = await MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);
		}
	}
}
