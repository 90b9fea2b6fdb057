/*
 * Four EventLog overloads send a change notice for an FsOwner, FsPos, FsRefund or FsTrans record
 * after a create, edit or delete. Each one asks Utils.GetEmailSmsAddress for an email target and
 * an SMS target, keyed by the record's _TableName and EntryID. If the email target is non-empty,
 * it builds a body of labelled field lines and sends it through Utils.SendMail, passing the
 * current user's email as the second argument. If the SMS target is non-empty, it sends a short
 * text naming the client. The two channels are independent, so either, both or neither may fire.
 */
using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
	// BUSINESS LOGIC FILE
	public partial class BusinessLogic
	{
		/// <summary>
		/// To Email when working with FsOwner data
		/// </summary>
		public async Task EventLog(FsOwner FsOwner, Utils.CrudAction crudAction, string sendLogToThisEmail = "", bool useLevel3or4 = false)
		{
			#region For Logs
			// The client name goes into the email subject in upper case and into the SMS text
			// unchanged.
			var clientName = Utils.GetClientName();
			string sendTheLogToThisEmailAddress = "";
			string sendTheLogToThisSMSAddress = "";

			(sendTheLogToThisEmailAddress, sendTheLogToThisSMSAddress) = await Utils.GetEmailSmsAddress(FsOwner._TableName, FsOwner.EntryID, sendTheLogToThisEmailAddress, sendTheLogToThisSMSAddress);

			// An empty string means no email target, and the whole body-building block is skipped.
			if (sendTheLogToThisEmailAddress != "")
			{
				// The body opens with a header for this record type. Every later field is appended
				// as label, value and the closing segment OTWB.B(1490130), so each field forms its
				// own line unit.
				var str = OTWB.B(2951317);
				str += OTWB.B(2951020) + FsOwner.EntryID.ToString() + OTWB.B(1490130);

				// At most one of these three audit lines is added. Create reports CreatedBy, while
				// Edit and Delete both report UpdatedBy. Any other CrudAction value adds no audit
				// line.
				if (crudAction == Utils.CrudAction.Create) str += OTWB.B(2951041) + FsOwner.CreatedBy.ToString() + OTWB.B(1490130);
				if (crudAction == Utils.CrudAction.Edit) str += OTWB.B(2951066) + FsOwner.UpdatedBy.ToString() + OTWB.B(1490130);
				if (crudAction == Utils.CrudAction.Delete) str += OTWB.B(2951089) + FsOwner.UpdatedBy.ToString() + OTWB.B(1490130);

				str += OTWB.B(2951447) + FsOwner.FullName + OTWB.B(1490130);
				str += OTWB.B(2951470) + FsOwner.EmailAddress + OTWB.B(1490130);
				// Optional fields are appended only when they hold a value, so a missing phone
				// number leaves no empty label.
				if (FsOwner.PhoneNumber.HasValue) str += OTWB.B(2951501) + FsOwner.PhoneNumber.ToString() + OTWB.B(1490130);

				// The customer name comes from the corporate link, the noncorporate link, or both.
				// If both foreign keys are set, two lines with the same label are appended. If
				// neither is set, no customer line appears.
				if (FsOwner.CustomerFK.HasValue)
				{
					if (FsOwner.CustomerCustomerFK.CorporateFK.HasValue)
						str += OTWB.B(2951530) + FsOwner.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + OTWB.B(1490130);

					if (FsOwner.CustomerCustomerFK.NoncorporateFK.HasValue)
						str += OTWB.B(2951530) + FsOwner.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + OTWB.B(1490130);
				}

				// SysRef is tested only against null, so an empty reference still produces a
				// labelled line.
				if (FsOwner.SysRef != null) str += OTWB.B(2951187) + FsOwner.SysRef + OTWB.B(1490130);

				var EmailAddress = sendTheLogToThisEmailAddress;
				var UserEmail = await CommonBusinessLogic.GetUserEmail();
				// The subject joins a shared prefix, the upper-cased client name and a suffix
				// specific to this record type.
				await Utils.SendMail(EmailAddress, UserEmail, "", "", str, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(2951551), true);
			}

			if (sendTheLogToThisSMSAddress != "")
			{
				// The SMS carries no record fields, only the client name between two fixed text
				// segments.
				await Utils.SendSMS(sendTheLogToThisSMSAddress, OTWB.B(2951568) + clientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
			}
			#endregion
		} // EventLog para FsOwner

		/// <summary>
		/// To Email when working with FsPos data
		/// </summary>
		public async Task EventLog(FsPos FsPos, Utils.CrudAction crudAction, string sendLogToThisEmail = "", bool useLevel3or4 = false)
		{
			#region For Logs
			var clientName = Utils.GetClientName();
			string sendTheLogToThisEmailAddress = "";
			string sendTheLogToThisSMSAddress = "";

			(sendTheLogToThisEmailAddress, sendTheLogToThisSMSAddress) = await Utils.GetEmailSmsAddress(FsPos._TableName, FsPos.EntryID, sendTheLogToThisEmailAddress, sendTheLogToThisSMSAddress);

			if (sendTheLogToThisEmailAddress != "")
			{
				var str = OTWB.B(2951637);
				str += OTWB.B(2951020) + FsPos.EntryID.ToString() + OTWB.B(1490130);

				if (crudAction == Utils.CrudAction.Create) str += OTWB.B(2951041) + FsPos.CreatedBy.ToString() + OTWB.B(1490130);
				if (crudAction == Utils.CrudAction.Edit) str += OTWB.B(2951066) + FsPos.UpdatedBy.ToString() + OTWB.B(1490130);
				if (crudAction == Utils.CrudAction.Delete) str += OTWB.B(2951089) + FsPos.UpdatedBy.ToString() + OTWB.B(1490130);

				// The POS number is appended with no presence check, unlike the coordinates below.
				str += OTWB.B(2951762) + FsPos.PosNumber + OTWB.B(1490130);
				if (FsPos.Lat.HasValue)
					str += OTWB.B(2951787) + FsPos.Lat.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				if (FsPos.Lng.HasValue)
					str += OTWB.B(2951798) + FsPos.Lng.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);

				var EmailAddress = sendTheLogToThisEmailAddress;
				var UserEmail = await CommonBusinessLogic.GetUserEmail();
				// Only the subject suffix differs from the other overloads. Recipient, sender and
				// the trailing flag follow the same pattern.
				await Utils.SendMail(EmailAddress, UserEmail, "", "", str, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(2951809), true);
			}

			if (sendTheLogToThisSMSAddress != "")
			{
				await Utils.SendSMS(sendTheLogToThisSMSAddress, OTWB.B(2951822) + clientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
			}
			#endregion
		} // EventLog para FsPos

		/// <summary>
		/// To Email when working with FsRefund data
		/// </summary>
		public async Task EventLog(FsRefund FsRefund, Utils.CrudAction crudAction, string sendLogToThisEmail = "", bool useLevel3or4 = false)
		{
			#region For Logs
			var clientName = Utils.GetClientName();
			string sendTheLogToThisEmailAddress = "";
			string sendTheLogToThisSMSAddress = "";

			(sendTheLogToThisEmailAddress, sendTheLogToThisSMSAddress) = await Utils.GetEmailSmsAddress(FsRefund._TableName, FsRefund.EntryID, sendTheLogToThisEmailAddress, sendTheLogToThisSMSAddress);

			if (sendTheLogToThisEmailAddress != "")
			{
				var str = OTWB.B(2951887);
				str += OTWB.B(2951020) + FsRefund.EntryID.ToString() + OTWB.B(1490130);

				if (crudAction == Utils.CrudAction.Create) str += OTWB.B(2951041) + FsRefund.CreatedBy.ToString() + OTWB.B(1490130);
				if (crudAction == Utils.CrudAction.Edit) str += OTWB.B(2951066) + FsRefund.UpdatedBy.ToString() + OTWB.B(1490130);
				if (crudAction == Utils.CrudAction.Delete) str += OTWB.B(2951089) + FsRefund.UpdatedBy.ToString() + OTWB.B(1490130);

				// The linked transaction key and the refund amount are appended with no presence
				// check. Only the date and SysRef are optional.
				str += OTWB.B(2952019) + FsRefund.FsTransFK.ToString() + OTWB.B(1490130);
				str += OTWB.B(2952040) + FsRefund.RefundAmount.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				// RefundDate is formatted with the default ToString, so its text follows the
				// current culture rather than the fixed amount format.
				if (FsRefund.RefundDate.HasValue) str += OTWB.B(2952071) + FsRefund.RefundDate.ToString() + OTWB.B(1490130);
				if (FsRefund.SysRef != null) str += OTWB.B(2951187) + FsRefund.SysRef + OTWB.B(1490130);

				var EmailAddress = sendTheLogToThisEmailAddress;
				var UserEmail = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(EmailAddress, UserEmail, "", "", str, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(2952098), true);
			}

			if (sendTheLogToThisSMSAddress != "")
			{
				await Utils.SendSMS(sendTheLogToThisSMSAddress, OTWB.B(2952117) + clientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
			}
			#endregion
		} // EventLog para FsRefund

		/// <summary>
		/// To Email when working with FsTrans data
		/// </summary>
		public async Task EventLog(FsTrans FsTrans, Utils.CrudAction crudAction, string sendLogToThisEmail = "", bool useLevel3or4 = false)
		{
			#region For Logs
			var clientName = Utils.GetClientName();
			string sendTheLogToThisEmailAddress = "";
			string sendTheLogToThisSMSAddress = "";

			(sendTheLogToThisEmailAddress, sendTheLogToThisSMSAddress) = await Utils.GetEmailSmsAddress(FsTrans._TableName, FsTrans.EntryID, sendTheLogToThisEmailAddress, sendTheLogToThisSMSAddress);

			if (sendTheLogToThisEmailAddress != "")
			{
				var str = OTWB.B(2952188);
				str += OTWB.B(2951020) + FsTrans.EntryID.ToString() + OTWB.B(1490130);

				if (crudAction == Utils.CrudAction.Create) str += OTWB.B(2951041) + FsTrans.CreatedBy.ToString() + OTWB.B(1490130);
				if (crudAction == Utils.CrudAction.Edit) str += OTWB.B(2951066) + FsTrans.UpdatedBy.ToString() + OTWB.B(1490130);
				if (crudAction == Utils.CrudAction.Delete) str += OTWB.B(2951089) + FsTrans.UpdatedBy.ToString() + OTWB.B(1490130);

				// TransDate also uses the default ToString, while TransAmount uses the shared
				// format string.
				str += OTWB.B(2952318) + FsTrans.TransDate.ToString() + OTWB.B(1490130);
				str += OTWB.B(2952343) + FsTrans.TransAmount.ToString(OTWB.B(1485974)) + OTWB.B(1490130);

				// The vehicle, card and POS keys are appended with no presence check, giving one
				// line for each key.
				str += OTWB.B(2952372) + FsTrans.FsVehicleFk.ToString() + OTWB.B(1490130);
				str += OTWB.B(2952397) + FsTrans.FsCardFK.ToString() + OTWB.B(1490130);
				str += OTWB.B(2952416) + FsTrans.FsPosFK.ToString() + OTWB.B(1490130);

				if (FsTrans.Lat.HasValue)
					str += OTWB.B(2951787) + FsTrans.Lat.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				if (FsTrans.Lng.HasValue)
					str += OTWB.B(2951798) + FsTrans.Lng.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				if (FsTrans.SysRef != null) str += OTWB.B(2951187) + FsTrans.SysRef + OTWB.B(1490130);

				var EmailAddress = sendTheLogToThisEmailAddress;
				var UserEmail = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(EmailAddress, UserEmail, "", "", str, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(2952433), true);
			}

			if (sendTheLogToThisSMSAddress != "")
			{
				// This follows the same SMS pattern as the other overloads, with a text segment
				// specific to this record type before the client name.
				await Utils.SendSMS(sendTheLogToThisSMSAddress, OTWB.B(2952450) + clientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
			}
			#endregion
		} // EventLog para FsTrans

	} // BusinessLogic

} // ErpWeb.Services.Models
