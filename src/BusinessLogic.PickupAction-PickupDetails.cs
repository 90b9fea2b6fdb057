/*
 * Sends notices about pickup records. Each of the four public methods takes a saved pickup entity
 * and the CRUD action applied to it. It builds an e-mail body by joining B(...) results with the
 * entity's field values, then calls Utils.SendMail with the current user's address as the second
 * argument. Recipients come from Utils.GetEmailSmsAddress, keyed by the entity's _TableName and
 * EntryID, except that PickupDetails on Create mails the current user and the requester instead.
 * Three methods also send an SMS when the lookup returns an SMS address, while
 * PickupDetailsSendMail sends e-mail only. A channel whose address comes back empty is skipped.
 */
using System;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;
using System.Web.Mvc;
using System.Net;
using System.Net.Mail;
using static A.OTWB;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		/// <summary>
		/// Takes a PickupAction record. E-mail and SMS are decided separately, so an empty e-mail
		/// address still lets the SMS go out, and the other way round.
		/// </summary>
		public async Task PickupRequestSendMail(PickupAction pickupaction, Utils.CrudAction action)
		{
			//****************************************
			string _DatabaseName = MyCode.Utils.GetClientName();
			// Empty strings are both the starting values handed to the lookup and the "no address"
			// marker tested below.
			string _EmailAddress = "";
			string _SmsAddress = "";
			//****************************************
			(_EmailAddress, _SmsAddress) = await MyCode.Utils.GetEmailSmsAddress(pickupaction._TableName, pickupaction.EntryID,
				_EmailAddress, _SmsAddress);
			//****************************************
			if (_EmailAddress != "")
			{
				//****************************************
				string _Body = B(2978785);
				// Each body line is a B(...) result, then a value, then B(1490130); every line in
				// this file ends with that same closing call.
				_Body += B(2951020) + pickupaction.EntryID.ToString() + B(1490130);
				//****************************************
				if (action == MyCode.Utils.CrudAction.Create)
					_Body += B(2951041) + pickupaction.CreatedBy.ToString() + B(1490130);
				// At most one of these three branches matches. Create reports CreatedBy, Edit and
				// Delete both report UpdatedBy, and any other action adds no line.
				if (action == MyCode.Utils.CrudAction.Edit)
					_Body += B(2951066) + pickupaction.UpdatedBy.ToString() + B(1490130);
				if (action == MyCode.Utils.CrudAction.Delete)
					_Body += B(2951089) + pickupaction.UpdatedBy.ToString() + B(1490130);
				//****************************************
				_Body += B(2978925) + WebUtility.HtmlEncode(pickupaction.PickupActionName) + B(1490130);
				//****************************************
				string _Recepient = _EmailAddress;
				// The user's address is looked up after the body is built and goes to SendMail
				// next to the recipient string.
				string _UserEmail = await CommonBusinessLogic.GetUserEmail();
				//****************************************
				await Utils.SendMail(_Recepient, _UserEmail, "", "",
					_Body, B(1490557) + _DatabaseName.ToUpper() + B(2978966),
					true, "", new string[] { });
				//****************************************
				_Recepient = null;
				_UserEmail = null;
				_Body = null;
			}
			//****************************************
			if (_SmsAddress != "")
			{
				// The SMS text uses the client name as returned, whereas the e-mail subject
				// upper-cases it.
				await Utils.SendSMS(_SmsAddress, B(2978993) + _DatabaseName + B(2951288),
					"", B(9421), "", "");
			}
		}

		/// <summary>
		/// Same flow as PickupRequestSendMail, for PickupActionDetails; the optional ApplyTo and
		/// SysRef lines appear only when those values are non-null.
		/// </summary>
		public async Task PickupActionDetailsSendMail(PickupActionDetails pickupactiondetails, Utils.CrudAction action)
		{
			//****************************************
			string _DatabaseName = MyCode.Utils.GetClientName();
			string _EmailAddress = "";
			string _SmsAddress = "";
			//****************************************
			(_EmailAddress, _SmsAddress) = await MyCode.Utils.GetEmailSmsAddress(pickupactiondetails._TableName, pickupactiondetails.EntryID,
				_EmailAddress, _SmsAddress);
			//****************************************
			if (_EmailAddress != "")
			{
				//****************************************
				string _Body = B(2979072);
				_Body += B(2951020) + pickupactiondetails.EntryID.ToString() + B(1490130);
				//****************************************
				if (action == MyCode.Utils.CrudAction.Create)
					_Body += B(2951041) + pickupactiondetails.CreatedBy.ToString() + B(1490130);
				if (action == MyCode.Utils.CrudAction.Edit)
					_Body += B(2951066) + pickupactiondetails.UpdatedBy.ToString() + B(1490130);
				if (action == MyCode.Utils.CrudAction.Delete)
					_Body += B(2951089) + pickupactiondetails.UpdatedBy.ToString() + B(1490130);
				//****************************************
				_Body += B(2979228) + pickupactiondetails.PickupRequestFK.ToString() + B(1490130);
				_Body += B(2979261) + pickupactiondetails.PickupActionFK.ToString() + B(1490130);
				// Free-text fields go through HtmlEncode, so characters such as < and & appear as
				// escaped entities in the body. Numeric keys are appended with plain ToString.
				_Body += B(2979292) + WebUtility.HtmlEncode(pickupactiondetails.ActionDetails) + B(1490130);
				if (pickupactiondetails.ApplyTo != null)
					_Body += B(2979325) + WebUtility.HtmlEncode(pickupactiondetails.ApplyTo) + B(1490130);
				if (pickupactiondetails.SysRef != null)
					_Body += B(2951187) + WebUtility.HtmlEncode(pickupactiondetails.SysRef) + B(1490130);
				//****************************************
				string _Recepient = _EmailAddress;
				string _UserEmail = await CommonBusinessLogic.GetUserEmail();
				//****************************************
				await Utils.SendMail(_Recepient, _UserEmail, "", "",
					_Body, B(1490557) + _DatabaseName.ToUpper() + B(2979346),
					true, "", new string[] { });
				//****************************************
				_Recepient = null;
				_UserEmail = null;
				_Body = null;
			}
			//****************************************
			if (_SmsAddress != "")
			{
				await Utils.SendSMS(_SmsAddress, B(2979387) + _DatabaseName + B(2951288),
					"", B(9421), "", "");
			}
		}

		/// <summary>
		/// Same flow for PickupDetailsFrequency, adding the linked keys, the frequency name and the
		/// start and stop dates to the body.
		/// </summary>
		public async Task PickupDetailsFrequencySendMail(PickupDetailsFrequency pickupdetailsfrequency, Utils.CrudAction action)
		{
			//****************************************
			string _DatabaseName = MyCode.Utils.GetClientName();
			string _EmailAddress = "";
			string _SmsAddress = "";
			//****************************************
			(_EmailAddress, _SmsAddress) = await MyCode.Utils.GetEmailSmsAddress(pickupdetailsfrequency._TableName, pickupdetailsfrequency.EntryID,
				_EmailAddress, _SmsAddress);
			//****************************************
			if (_EmailAddress != "")
			{
				//****************************************
				string _Body = B(2979482);
				_Body += B(2951020) + pickupdetailsfrequency.EntryID.ToString() + B(1490130);
				//****************************************
				if (action == MyCode.Utils.CrudAction.Create)
					_Body += B(2951041) + pickupdetailsfrequency.CreatedBy.ToString() + B(1490130);
				if (action == MyCode.Utils.CrudAction.Edit)
					_Body += B(2951066) + pickupdetailsfrequency.UpdatedBy.ToString() + B(1490130);
				if (action == MyCode.Utils.CrudAction.Delete)
					_Body += B(2951089) + pickupdetailsfrequency.UpdatedBy.ToString() + B(1490130);
				//****************************************
				_Body += B(2975103) + pickupdetailsfrequency.PickupDetailsFK.ToString() + B(1490130);
				// Joins the frequency key with the name read from the FrequencyFrequencyFK
				// navigation, separated by B(9524), on one body line.
				_Body += B(2956412) + pickupdetailsfrequency.FrequencyFK.ToString()
					+ B(9524) + WebUtility.HtmlEncode(pickupdetailsfrequency.FrequencyFrequencyFK.FrequencyName)
					+ B(1490130);
				_Body += B(2979644) + pickupdetailsfrequency.PickupScheduleFK.ToString() + B(1490130);
				// Both dates pass the same B(2953735) format argument, so the start and stop lines
				// render alike. DateStopped is nullable and is written only when it has a value.
				_Body += B(2953706) + pickupdetailsfrequency.DateStarted.ToString(B(2953735)) + B(1490130);
				if (pickupdetailsfrequency.DateStopped.HasValue)
					_Body += B(2953738) + pickupdetailsfrequency.DateStopped.Value.ToString(B(2953735)) + B(1490130);
				if (pickupdetailsfrequency.SysRef != null)
					_Body += B(2951187) + WebUtility.HtmlEncode(pickupdetailsfrequency.SysRef) + B(1490130);
				//****************************************
				string _Recepient = _EmailAddress;
				string _UserEmail = await CommonBusinessLogic.GetUserEmail();
				//****************************************
				await Utils.SendMail(_Recepient, _UserEmail, "", "",
					_Body, B(1490557) + _DatabaseName.ToUpper() + B(2979679),
					true, "", new string[] { });
				//****************************************
				_Recepient = null;
				_UserEmail = null;
				_Body = null;
			}
			//****************************************
			if (_SmsAddress != "")
			{
				await Utils.SendSMS(_SmsAddress, B(2979726) + _DatabaseName + B(2951288),
					"", B(9421), "", "");
			}
		}

		/// <summary>
		/// Unlike the other three methods, recipients depend on the action, and no SMS is sent on
		/// any path.
		/// </summary>
		public async Task PickupDetailsSendMail(PickupDetails pickupdetails, Utils.CrudAction action)
		{
			//****************************************
			string _DatabaseName = MyCode.Utils.GetClientName();
			// Create builds the list from the current user and the requester. Every other action
			// falls back to the table lookup, whose SMS result is discarded.
			string _EmailAddress = "";
			//****************************************
			if (action == MyCode.Utils.CrudAction.Create)
			{
				//************************************
				_EmailAddress = await CommonBusinessLogic.GetUserEmail();
				//************************************
				if (pickupdetails.RequestedByFK != null)
				{
					if (_EmailAddress != "" && pickupdetails.RequestedByFK.Email != "")
					{
						_EmailAddress += ";" + pickupdetails.RequestedByFK.Email;
					}
					else if (pickupdetails.RequestedByFK.Email != "")
					{
						_EmailAddress = pickupdetails.RequestedByFK.Email;
					}
				}
				//************************************
			}
			else
			{
				(_EmailAddress, _) = await MyCode.Utils.GetEmailSmsAddress(pickupdetails._TableName, pickupdetails.EntryID,
					_EmailAddress, "");
			}
			//****************************************
			if (_EmailAddress != "")
			{
				//****************************************
				string _Body = B(2979818);
				_Body += B(2951020) + pickupdetails.EntryID.ToString() + B(1490130);
				//****************************************
				if (action == MyCode.Utils.CrudAction.Create)
					_Body += B(2951041) + pickupdetails.CreatedBy.ToString() + B(1490130);
				if (action == MyCode.Utils.CrudAction.Edit)
					_Body += B(2951066) + pickupdetails.UpdatedBy.ToString() + B(1490130);
				if (action == MyCode.Utils.CrudAction.Delete)
					_Body += B(2951089) + pickupdetails.UpdatedBy.ToString() + B(1490130);
				//****************************************
				_Body += B(2979980) + pickupdetails.PickupRequestFK.ToString() + B(1490130);
				_Body += B(2980011) + pickupdetails.CompanyFK.ToString() + B(1490130);
				_Body += B(2956323) + pickupdetails.CompanyBranchFK.ToString() + B(1490130);
				_Body += B(2956365) + pickupdetails.CompanyBranchDeliveryFK.ToString() + B(1490130);
				_Body += B(2980150) + pickupdetails.EstimatedSalesOrder.ToString() + B(1490130);
				// These values are appended through default string conversion, unlike the
				// frequency dates, which pass an explicit format argument.
				if (pickupdetails.ActualSalesOrderDateTime != null)
					_Body += B(2980191) + pickupdetails.ActualSalesOrderDateTime + B(1490130);
				// The ActualSalesOrder line is added only when EstimatedSalesOrder is non-null and
				// differs from it. For example, 5 against 7 adds the line, while 5 against 5 does
				// not.
				if (pickupdetails.EstimatedSalesOrder != null)
					if (pickupdetails.EstimatedSalesOrder != pickupdetails.ActualSalesOrder)
						_Body += B(2980232) + pickupdetails.ActualSalesOrder + B(1490130);
				if (pickupdetails.PickupOrderDueFirst != null)
					_Body += B(2980269) + pickupdetails.PickupOrderDueFirst + B(1490130);
				if (pickupdetails.PickupOrderDueLast != null)
					_Body += B(2980299) + pickupdetails.PickupOrderDueLast + B(1490130);
				if (pickupdetails.PickupOrderDueNext != null)
					_Body += B(2980333) + pickupdetails.PickupOrderDueNext + B(1490130);
				if (pickupdetails.DateStarted != null)
					_Body += B(2980368) + pickupdetails.DateStarted + B(1490130);
				if (pickupdetails.DateStopped != null)
					_Body += B(2980400) + pickupdetails.DateStopped + B(1490130);
				// At most one of these two lines appears; both share the B(2980430) prefix and
				// differ only in the suffix call.
				if (pickupdetails.Enabled == true)
					_Body += B(2980430) + B(2980462) + B(1490130);
				if (pickupdetails.Enabled == false)
					_Body += B(2980430) + B(2980465) + B(1490130);
				if (pickupdetails.SpecialInstructions != null)
					_Body += B(2980473) + WebUtility.HtmlEncode(pickupdetails.SpecialInstructions) + B(1490130);
				if (pickupdetails.SysRef != null)
					_Body += B(2951187) + WebUtility.HtmlEncode(pickupdetails.SysRef) + B(1490130);
				//****************************************
				foreach (PickupDetailsAttachment item in pickupdetails.PickupDetailsAttachmentEntity)
				{
					_Body += B(2980498) + WebUtility.HtmlEncode(item.AttachFileDesc) + B(1490130);
					_Body += B(2980522) + WebUtility.HtmlEncode(item.BlobContainerName) + B(1490130);
					_Body += B(2951197) + WebUtility.HtmlEncode(item.BlobFileName) + B(1490130);
					_Body += B(2980545) + item.AttachmentDownload + B(1490130);
					if (item.SysRef != null)
						_Body += B(2951190) + WebUtility.HtmlEncode(item.SysRef) + B(1490130);
				}
				//****************************************
				string _Recepient = _EmailAddress;
				string _UserEmail = await CommonBusinessLogic.GetUserEmail();
				//****************************************
				await MyCode.Utils.SendMail(_Recepient, _UserEmail, "", "",
					_Body, B(1490557) + _DatabaseName.ToUpper() + B(2980574),
					true, "", new string[] { });
				//****************************************
				_Recepient = null;
				_UserEmail = null;
				_Body = null;
			}
		}
	}
}
