/*
 * Sends change notifications for four record types (WsRmtUnLinkAccountOut and the Hdr, In and Out
 * records of WsRmtValidateLinkAccountReq), and holds empty change hooks for three record types.
 * Every Notify method follows the same path. It reads the client name, then asks
 * GetEmailSmsAddress for email and SMS receivers keyed by the record's _TableName and EntryID. If
 * email receivers came back, it builds an HTML body from the record's fields and mails it. If SMS
 * receivers came back, it texts a short message. The two channels are independent, so a change can
 * produce an email, an SMS, both or neither. The methods share no state beyond the static helpers
 * they call.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using System.Web.Configuration;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
	{
		/// <summary>
		/// Sends the email and SMS for a changed WsRmtUnLinkAccountOut. The body lists its header
		/// key, response id, code, status and description.
		/// </summary>
		private static async Task NotifyWsRmtUnLinkAccountOutChange(WsRmtUnLinkAccountOut parsWsRmtUnLinkAccountOut, CrudAction action)
		{
			// The client name is used twice: uppercased inside the email subject, and unchanged
			// inside the SMS text.
			var emailTitle = GetClientName();
			//notification related part...

			var notificationReceivers = ""; 
			// These start empty and are passed into the lookup, which returns the pair that
			// replaces them; a channel left empty by the lookup is skipped below.
			var smsNotificationReceivers = "";

			(notificationReceivers, smsNotificationReceivers) = await GetEmailSmsAddress(parsWsRmtUnLinkAccountOut._TableName, parsWsRmtUnLinkAccountOut.EntryID, notificationReceivers, smsNotificationReceivers);
			// The email is built and sent only when the lookup produced email receivers.
			if (notificationReceivers != "")
			{
				var bodyHTML = OTWB.B(3313575);

				bodyHTML += OTWB.B(2951020) + parsWsRmtUnLinkAccountOut.EntryID.ToString() + OTWB.B(1490130);
				// Only one of these three checks can match, because action holds a single value.
				// Create adds CreatedBy, while Edit and Delete both add UpdatedBy. Any other
				// action adds no user line, so the body goes straight from EntryID to the record
				// fields.
				if(action == CrudAction.Create)
					bodyHTML += OTWB.B(2951041) + parsWsRmtUnLinkAccountOut.CreatedBy.ToString() + OTWB.B(1490130);
				if(action == CrudAction.Edit)
					bodyHTML += OTWB.B(2951066) + parsWsRmtUnLinkAccountOut.UpdatedBy.ToString() + OTWB.B(1490130);
				if(action == CrudAction.Delete)
					bodyHTML += OTWB.B(2951089) + parsWsRmtUnLinkAccountOut.UpdatedBy.ToString() + OTWB.B(1490130);

				// Each field line is a label fragment, the value, then the same closing fragment
				// OTWB.B(1490130), so lines can be added or reordered independently.
				bodyHTML += OTWB.B(3313341) + parsWsRmtUnLinkAccountOut.WsRmtUnLinkAccountHdrFK.ToString() + OTWB.B(1490130);
				// String fields here are appended without a null check; in C# concatenating a null
				// string adds nothing, so a null responseId yields a label with an empty value.
				bodyHTML += OTWB.B(3300317) + parsWsRmtUnLinkAccountOut.responseId + OTWB.B(1490130);
				bodyHTML += OTWB.B(3300344) + parsWsRmtUnLinkAccountOut.responseCode + OTWB.B(1490130);
				bodyHTML += OTWB.B(2958480) + parsWsRmtUnLinkAccountOut.status + OTWB.B(1490130);
				bodyHTML += OTWB.B(3300375) + parsWsRmtUnLinkAccountOut.responseDescription + OTWB.B(1490130);
				// SysRef is the one optional field in this record: its whole line, label included,
				// is left out when it is null.
				if (parsWsRmtUnLinkAccountOut.SysRef != null)
					bodyHTML += OTWB.B(2951187) + parsWsRmtUnLinkAccountOut.SysRef + OTWB.B(1490130);

				var emailTo = notificationReceivers;
				var userMail = await CommonBusinessLogic.GetUserEmail();
				// The current user's address from GetUserEmail goes in as the second argument,
				// beside the receiver list. The subject wraps the uppercased client name in two
				// fragments, and the closing fragment differs for each record type.
				await SendMail(emailTo, userMail, "", "", bodyHTML, OTWB.B(1490557) + emailTitle.ToUpper() + OTWB.B(3313741), true);
				emailTo = null; userMail = null; bodyHTML = null;
			}

			if (smsNotificationReceivers != "")
			{
				// The SMS text carries only the client name between two fragments, with no record
				// fields. It is sent even when no email went out, because the two checks are
				// separate.
				var messageText = OTWB.B(3313786) + emailTitle + OTWB.B(2951288);
				var numbersToSendStr = smsNotificationReceivers;
				await SendSMS(numbersToSendStr, messageText, "", OTWB.B(9421));
			}
		}
		/// <summary>
		/// Has an empty body, so awaiting it does nothing for any action on a
		/// WsRmtValidateLinkAccountReqHdr.
		/// </summary>
		private static async Task OnWsRmtValidateLinkAccountReqHdrChange(WsRmtValidateLinkAccountReqHdr parsWsRmtValidateLinkAccountReqHdr, CrudAction action)
		{
		}
		/// <summary>
		/// Same flow as the unlink notice, for a WsRmtValidateLinkAccountReqHdr. Its body carries
		/// the gateway function key, request id, merchant id, timestamp, hash and sender key, plus
		/// sender name, sender id and SysRef when they are present.
		/// </summary>
		private static async Task NotifyWsRmtValidateLinkAccountReqHdrChange(WsRmtValidateLinkAccountReqHdr parsWsRmtValidateLinkAccountReqHdr, CrudAction action)
		{
			var emailTitle = GetClientName();
			//notification related part...

			var notificationReceivers = ""; 
			var smsNotificationReceivers = "";

			(notificationReceivers, smsNotificationReceivers) = await GetEmailSmsAddress(parsWsRmtValidateLinkAccountReqHdr._TableName, parsWsRmtValidateLinkAccountReqHdr.EntryID, notificationReceivers, smsNotificationReceivers);
			if (notificationReceivers != "")
			{
				var bodyHTML = OTWB.B(3313891);

				bodyHTML += OTWB.B(2951020) + parsWsRmtValidateLinkAccountReqHdr.EntryID.ToString() + OTWB.B(1490130);
				if(action == CrudAction.Create)
					bodyHTML += OTWB.B(2951041) + parsWsRmtValidateLinkAccountReqHdr.CreatedBy.ToString() + OTWB.B(1490130);
				if(action == CrudAction.Edit)
					bodyHTML += OTWB.B(2951066) + parsWsRmtValidateLinkAccountReqHdr.UpdatedBy.ToString() + OTWB.B(1490130);
				if(action == CrudAction.Delete)
					bodyHTML += OTWB.B(2951089) + parsWsRmtValidateLinkAccountReqHdr.UpdatedBy.ToString() + OTWB.B(1490130);

				// Foreign keys are value-converted with ToString, while the request fields below
				// are appended as they are.
				bodyHTML += OTWB.B(3263093) + parsWsRmtValidateLinkAccountReqHdr.WsRmtGatewayFunctionsFK.ToString() + OTWB.B(1490130);
				bodyHTML += OTWB.B(3263146) + parsWsRmtValidateLinkAccountReqHdr.REQUEST_ID + OTWB.B(1490130);
				bodyHTML += OTWB.B(3299526) + parsWsRmtValidateLinkAccountReqHdr.MERCHANT_ID + OTWB.B(1490130);
				bodyHTML += OTWB.B(3263171) + parsWsRmtValidateLinkAccountReqHdr.REQUEST_TS + OTWB.B(1490130);
				bodyHTML += OTWB.B(3263196) + parsWsRmtValidateLinkAccountReqHdr.REQUEST_HASH + OTWB.B(1490130);
				// SenderName and SenderId are each optional: a null value drops its line entirely
				// rather than printing an empty label.
				if (parsWsRmtValidateLinkAccountReqHdr.SenderName != null)
					bodyHTML += OTWB.B(3078407) + parsWsRmtValidateLinkAccountReqHdr.SenderName + OTWB.B(1490130);
				if (parsWsRmtValidateLinkAccountReqHdr.SenderId != null)
					bodyHTML += OTWB.B(3263225) + parsWsRmtValidateLinkAccountReqHdr.SenderId + OTWB.B(1490130);
				// SenderFK is always written, even when the optional sender name and id lines
				// above were skipped.
				bodyHTML += OTWB.B(2961554) + parsWsRmtValidateLinkAccountReqHdr.SenderFK.ToString() + OTWB.B(1490130);
				if (parsWsRmtValidateLinkAccountReqHdr.SysRef != null)
					bodyHTML += OTWB.B(2951187) + parsWsRmtValidateLinkAccountReqHdr.SysRef + OTWB.B(1490130);

				var emailTo = notificationReceivers;
				var userMail = await CommonBusinessLogic.GetUserEmail();
				await SendMail(emailTo, userMail, "", "", bodyHTML, OTWB.B(1490557) + emailTitle.ToUpper() + OTWB.B(3314077), true);
				emailTo = null; userMail = null; bodyHTML = null;
			}

			if (smsNotificationReceivers != "")
			{
				var messageText = OTWB.B(3314140) + emailTitle + OTWB.B(2951288);
				var numbersToSendStr = smsNotificationReceivers;
				await SendSMS(numbersToSendStr, messageText, "", OTWB.B(9421));
			}
		}
		/// <summary>
		/// Empty body; awaiting it has no effect for a WsRmtValidateLinkAccountReqIn.
		/// </summary>
		private static async Task OnWsRmtValidateLinkAccountReqInChange(WsRmtValidateLinkAccountReqIn parsWsRmtValidateLinkAccountReqIn, CrudAction action)
		{
		}
		/// <summary>
		/// Notification for a WsRmtValidateLinkAccountReqIn. Only the header key and RmtTransRef
		/// are unconditional; the two param/value pairs, DatePosted, SysRef and TransactionId each
		/// appear only when non-null.
		/// </summary>
		private static async Task NotifyWsRmtValidateLinkAccountReqInChange(WsRmtValidateLinkAccountReqIn parsWsRmtValidateLinkAccountReqIn, CrudAction action)
		{
			var emailTitle = GetClientName();
			//notification related part...

			var notificationReceivers = ""; 
			var smsNotificationReceivers = "";

			(notificationReceivers, smsNotificationReceivers) = await GetEmailSmsAddress(parsWsRmtValidateLinkAccountReqIn._TableName, parsWsRmtValidateLinkAccountReqIn.EntryID, notificationReceivers, smsNotificationReceivers);
			if (notificationReceivers != "")
			{
				var bodyHTML = OTWB.B(3314265);

				bodyHTML += OTWB.B(2951020) + parsWsRmtValidateLinkAccountReqIn.EntryID.ToString() + OTWB.B(1490130);
				if(action == CrudAction.Create)
					bodyHTML += OTWB.B(2951041) + parsWsRmtValidateLinkAccountReqIn.CreatedBy.ToString() + OTWB.B(1490130);
				if(action == CrudAction.Edit)
					bodyHTML += OTWB.B(2951066) + parsWsRmtValidateLinkAccountReqIn.UpdatedBy.ToString() + OTWB.B(1490130);
				if(action == CrudAction.Delete)
					bodyHTML += OTWB.B(2951089) + parsWsRmtValidateLinkAccountReqIn.UpdatedBy.ToString() + OTWB.B(1490130);

				bodyHTML += OTWB.B(3314449) + parsWsRmtValidateLinkAccountReqIn.WsRmtValidateLinkAccountReqHdrFK.ToString() + OTWB.B(1490130);
				bodyHTML += OTWB.B(3310256) + parsWsRmtValidateLinkAccountReqIn.RmtTransRef + OTWB.B(1490130);
				// Each name and value is checked on its own, so a param1 with a null param1_value
				// prints the name line alone.
				if (parsWsRmtValidateLinkAccountReqIn.param1 != null)
					bodyHTML += OTWB.B(3310287) + parsWsRmtValidateLinkAccountReqIn.param1 + OTWB.B(1490130);
				if (parsWsRmtValidateLinkAccountReqIn.param1_value != null)
					bodyHTML += OTWB.B(3314526) + parsWsRmtValidateLinkAccountReqIn.param1_value + OTWB.B(1490130);
				if (parsWsRmtValidateLinkAccountReqIn.param2 != null)
					bodyHTML += OTWB.B(3310345) + parsWsRmtValidateLinkAccountReqIn.param2 + OTWB.B(1490130);
				if (parsWsRmtValidateLinkAccountReqIn.param2_value != null)
					bodyHTML += OTWB.B(3314555) + parsWsRmtValidateLinkAccountReqIn.param2_value + OTWB.B(1490130);
				// DatePosted is nullable; Value is read only after the null check, and the date is
				// formatted with a format string taken from OTWB.B(2954571).
				if (parsWsRmtValidateLinkAccountReqIn.DatePosted != null)
					bodyHTML += OTWB.B(3026486) + parsWsRmtValidateLinkAccountReqIn.DatePosted.Value.ToString(OTWB.B(2954571)) + OTWB.B(1490130);
				if (parsWsRmtValidateLinkAccountReqIn.SysRef != null)
					bodyHTML += OTWB.B(2951187) + parsWsRmtValidateLinkAccountReqIn.SysRef + OTWB.B(1490130);
				if (parsWsRmtValidateLinkAccountReqIn.TransactionId != null)
					bodyHTML += OTWB.B(3128621) + parsWsRmtValidateLinkAccountReqIn.TransactionId + OTWB.B(1490130);

				var emailTo = notificationReceivers;
				var userMail = await CommonBusinessLogic.GetUserEmail();
				await SendMail(emailTo, userMail, "", "", bodyHTML, OTWB.B(1490557) + emailTitle.ToUpper() + OTWB.B(3314584), true);
				emailTo = null; userMail = null; bodyHTML = null;
			}

			if (smsNotificationReceivers != "")
			{
				var messageText = OTWB.B(3314645) + emailTitle + OTWB.B(2951288);
				var numbersToSendStr = smsNotificationReceivers;
				await SendSMS(numbersToSendStr, messageText, "", OTWB.B(9421));
			}
		}
		/// <summary>
		/// Empty body; awaiting it has no effect for a WsRmtValidateLinkAccountReqOut.
		/// </summary>
		private static async Task OnWsRmtValidateLinkAccountReqOutChange(WsRmtValidateLinkAccountReqOut parsWsRmtValidateLinkAccountReqOut, CrudAction action)
		{
		}
		/// <summary>
		/// Notification for a WsRmtValidateLinkAccountReqOut. It reports the header key,
		/// transaction reference, account token and the four response fields, with SysRef as the
		/// only optional line.
		/// </summary>
		private static async Task NotifyWsRmtValidateLinkAccountReqOutChange(WsRmtValidateLinkAccountReqOut parsWsRmtValidateLinkAccountReqOut, CrudAction action)
		{
			var emailTitle = GetClientName();
			//notification related part...

			var notificationReceivers = ""; 
			var smsNotificationReceivers = "";

			(notificationReceivers, smsNotificationReceivers) = await GetEmailSmsAddress(parsWsRmtValidateLinkAccountReqOut._TableName, parsWsRmtValidateLinkAccountReqOut.EntryID, notificationReceivers, smsNotificationReceivers);
			if (notificationReceivers != "")
			{
				var bodyHTML = OTWB.B(3314768);

				bodyHTML += OTWB.B(2951020) + parsWsRmtValidateLinkAccountReqOut.EntryID.ToString() + OTWB.B(1490130);
				if(action == CrudAction.Create)
					bodyHTML += OTWB.B(2951041) + parsWsRmtValidateLinkAccountReqOut.CreatedBy.ToString() + OTWB.B(1490130);
				if(action == CrudAction.Edit)
					bodyHTML += OTWB.B(2951066) + parsWsRmtValidateLinkAccountReqOut.UpdatedBy.ToString() + OTWB.B(1490130);
				if(action == CrudAction.Delete)
					bodyHTML += OTWB.B(2951089) + parsWsRmtValidateLinkAccountReqOut.UpdatedBy.ToString() + OTWB.B(1490130);

				// These two lines reuse the same label fragments as the header-key and RmtTransRef
				// lines of the ReqIn notice, so both bodies label those values identically.
				bodyHTML += OTWB.B(3314449) + parsWsRmtValidateLinkAccountReqOut.WsRmtValidateLinkAccountReqHdrFK.ToString() + OTWB.B(1490130);
				bodyHTML += OTWB.B(3310256) + parsWsRmtValidateLinkAccountReqOut.RmtTransRef + OTWB.B(1490130);
				// accountToken is written into the mail body unmasked, like every other field
				// here.
				bodyHTML += OTWB.B(3313398) + parsWsRmtValidateLinkAccountReqOut.accountToken + OTWB.B(1490130);
				bodyHTML += OTWB.B(3300317) + parsWsRmtValidateLinkAccountReqOut.responseId + OTWB.B(1490130);
				bodyHTML += OTWB.B(3300344) + parsWsRmtValidateLinkAccountReqOut.responseCode + OTWB.B(1490130);
				bodyHTML += OTWB.B(2958480) + parsWsRmtValidateLinkAccountReqOut.status + OTWB.B(1490130);
				bodyHTML += OTWB.B(3300375) + parsWsRmtValidateLinkAccountReqOut.responseDescription + OTWB.B(1490130);
				if (parsWsRmtValidateLinkAccountReqOut.SysRef != null)
					bodyHTML += OTWB.B(2951187) + parsWsRmtValidateLinkAccountReqOut.SysRef + OTWB.B(1490130);

				var emailTo = notificationReceivers;
				var userMail = await CommonBusinessLogic.GetUserEmail();
				await SendMail(emailTo, userMail, "", "", bodyHTML, OTWB.B(1490557) + emailTitle.ToUpper() + OTWB.B(3314954), true);
				emailTo = null; userMail = null; bodyHTML = null;
			}

			if (smsNotificationReceivers != "")
			{
				var messageText = OTWB.B(3315017) + emailTitle + OTWB.B(2951288);
				var numbersToSendStr = smsNotificationReceivers;
				await SendSMS(numbersToSendStr, messageText, "", OTWB.B(9421));
			}
		}
		/// <summary>
		/// Empty body; awaiting it does nothing for a CsvCacAffiliates change, and no Notify method
		/// for that type appears here.
		/// </summary>
		private static async Task OnCsvCacAffiliatesChange(CsvCacAffiliates parsCsvCacAffiliates, CrudAction action)
		{
		}
    }
}
