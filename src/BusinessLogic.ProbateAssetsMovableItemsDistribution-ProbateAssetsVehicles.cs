/*
 * Notifies contacts when probate asset records (movable item distributions, shares, share
 * distributions and vehicles) are created, edited or deleted. Each method looks up an email and
 * SMS address for the record's table and entry ID. It builds a subject line listing the record's
 * fields and mails it with a fixed lead body. Separately, it texts a short lead message. The two
 * channels are independent, so either, both or neither may be sent.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		/// <summary>
		/// Handles movable item distribution records; the subject carries the item and relative
		/// keys and the amount due.
		/// </summary>
		public async Task MailProbateAssetsMovableItemsDistribution(
			ProbateAssetsMovableItemsDistribution sender,
			Utils.CrudAction action,
			string extraInfo = "",
			bool sendMailInThisEntitySqlDataUpdateCommand = false)
		{
			// The client name is upper-cased in the mail body but used as-is in the SMS text.
			string clientName = Utils.GetClientName();
			// Both addresses start empty and are filled by the lookup; an empty result means that
			// channel is skipped.
			string sendTo = "";
			string sendSms = "";

			// get email address of client
			(sendTo, sendSms) = await Utils.GetEmailSmsAddress(sender._TableName, sender.EntryID, sendTo, sendSms);

			// The SMS check below does not depend on this one, so a record with only an SMS
			// address still gets a text.
			if (sendTo != "")
			{
				// send mail
				string subject = "Sales Rep New Probate Assets Movable Items Distribution";
				subject += " : ID Number " + sender.EntryID.ToString() + " ";
				// At most one of these three branches matches; any other action adds no actor
				// segment. A delete reports UpdatedBy, since that is the field the code reads for
				// it.
				if (action == Utils.CrudAction.Create) subject += " : Created By " + sender.CreatedBy.ToString() + " ";
				if (action == Utils.CrudAction.Edit) subject += " : Updated By " + sender.UpdatedBy.ToString() + " ";
				if (action == Utils.CrudAction.Delete) subject += " : Deleted By " + sender.UpdatedBy.ToString() + " ";
				subject += " : ProbateAssetsMovableItemsFK : " + sender.ProbateAssetsMovableItemsFK.ToString() + " ";
				subject += " : ProbateRelativesFK : " + sender.ProbateRelativesFK.ToString() + " ";
				// The "F" format gives fixed-point digits set by the current culture, typically
				// two, so 1234.5 becomes "1234.50".
				subject += " : AmountDue : " + sender.AmountDue.ToString("F") + " ";
				// Only null is skipped; an empty SysRef still appends the label with nothing after
				// it.
				if (sender.SysRef != null) subject += " : SysRef " + sender.SysRef + " ";

				string user = sendTo;
				// The result is passed as the second address argument of SendMail, next to the
				// looked-up recipient.
				string cc = await CommonBusinessLogic.GetUserEmail();
				// All record detail travels in the subject; the body is a fixed lead line.
				await Utils.SendMail(user, cc, "", "", subject, "Possible Lead for " + clientName.ToUpper() +" Sales Willy Person", true, "", Array.Empty<string>());
			}

			// send sms message
			if (sendSms != "")
			{
				// The text carries no record fields, only the lead line with the client name.
				await Utils.SendSMS(sendSms, "Possible Lead for " + clientName + " Sales Willy Person" , "", "+61400000000", "", "");
			}
		}

		/// <summary>
		/// Does the same for share holdings and lists more fields, several of them only when
		/// present.
		/// </summary>
		public async Task MailProbateAssetsShares(ProbateAssetsShares sender, Utils.CrudAction action, string extraInfo = "", bool sendMailInThisEntitySqlDataUpdateCommand = false)
		{
			string clientName = Utils.GetClientName();
			string sendTo = "";
			string sendSms = "";

			// get email address of client
			(sendTo, sendSms) = await Utils.GetEmailSmsAddress(sender._TableName, sender.EntryID, sendTo, sendSms);

			if (sendTo != "")
			{
				// send mail
				string subject = "Sales Rep New Probate Assets Shares";
				// Concatenating EntryID directly gives the same text as calling ToString on it.
				subject += " : ID Number " + sender.EntryID + " ";
				if (action == Utils.CrudAction.Create) subject += " : Created By " + sender.CreatedBy.ToString() + " ";
				if (action == Utils.CrudAction.Edit) subject += " : Updated By " + sender.UpdatedBy.ToString() + " ";
				if (action == Utils.CrudAction.Delete) subject += " : Deleted By " + sender.UpdatedBy.ToString() + " ";
				subject += " : ProbateFK : " + (sender.ProbateFK) + " ";
				subject += " : CorporateFK : " + sender.CorporateFK + " ";
				if (sender.QuotedStockSymbol!=null) subject += " : QuotedStockSymbol " + sender.QuotedStockSymbol + " ";
				subject += " : Quantity : " + sender.Quantity + " ";
				// Plain ToString is used here, so the price shows with as many digits as it holds,
				// not a fixed count as AmountDue does.
				subject += " : CurrentPricePerShare : " + sender.CurrentPricePerShare.ToString() + " ";
				// In a custom format "/" is replaced by the current culture's date separator, so
				// the fifth of March shows as 05/03 plus the four-digit year under a "/" culture.
				subject += " : PriceDate : " + sender.PriceDate.ToString("dd/MM/yyyy") + " ";
				if (sender.Notes != null) subject += " : Notes " + sender.Notes + " ";
				// The key is only added when it has a value; "F" then prints it with decimal
				// places, so 42 appears as "42.00".
				if (sender.ProbateAttachmentFK.HasValue) subject += " : ProbateAttachmentFK : " + sender.ProbateAttachmentFK.Value.ToString("F") + " ";
				if (sender.SysRef != null) subject += " : SysRef " + sender.SysRef + " ";

				string user = sendTo;
				string cc = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(user, cc, "", "", subject, "Possible Lead for " + clientName.ToUpper()+ " Sales Willy Person" , true, "", Array.Empty<string>());
			}

			// send sms message
			if (sendSms != "")
			{
				await Utils.SendSMS(sendSms, "Possible Lead for " + clientName + " Sales Willy Person" ,"", "+61400000000", "","");
			}
		}

		/// <summary>
		/// Mirrors the movable item distribution method, keyed on the shares record instead.
		/// </summary>
		public async Task MailProbateAssetsSharesDistribution(
			ProbateAssetsSharesDistribution sender,
			Utils.CrudAction action, 
			string extraInfo = "",
			bool sendMailInThisEntitySqlDataUpdateCommand = false)
		{
			string clientName = Utils.GetClientName();
			string sendTo = "";
			string sendSms = "";

			// get email address of client
			(sendTo, sendSms) = await Utils.GetEmailSmsAddress(sender._TableName, sender.EntryID, sendTo, sendSms);

			if (sendTo != "")
			{
				// send mail
				string subject = "Sales Rep New Probate Assets Shares Distribution";
				subject += " : ID Number " + sender.EntryID.ToString() + " ";
				if (action == Utils.CrudAction.Create) subject += " : Created By " + sender.CreatedBy.ToString() + " ";
				if (action == Utils.CrudAction.Edit) subject += " : Updated By " + sender.UpdatedBy.ToString() + " ";
				if (action == Utils.CrudAction.Delete) subject += " : Deleted By " + sender.UpdatedBy.ToString() + " ";
				subject += " : ProbateAssetsSharesFK : " + sender.ProbateAssetsSharesFK.ToString() + " ";
				subject += " : ProbateRelativesFK : " + sender.ProbateRelativesFK.ToString() + " ";
				subject += " : AmountDue : " + sender.AmountDue.ToString("F") + " ";
				if (sender.SysRef != null) subject += " : SysRef " + sender.SysRef + " ";

				string user = sendTo;
				string cc = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(user, cc, "", "", subject, "Possible Lead for " + clientName.ToUpper() + " Sales Willy Person", true, "", Array.Empty<string>());
			}

			// send sms message
			if (sendSms != "")
			{
				await Utils.SendSMS(sendSms, "Possible Lead for " + clientName + " Sales Willy Person" , "", "+61400000000", "", "");
			}
		}

		/// <summary>
		/// Handles vehicle records; the optional details are appended only when they are not null.
		/// </summary>
		public async Task MailProbateAssetsVehicles(
			ProbateAssetsVehicles sender,
			Utils.CrudAction action, 
			string extraInfo = "",
			bool sendMailInThisEntitySqlDataUpdateCommand = false)
		{
			string clientName = Utils.GetClientName();
			string sendTo = "";
			string sendSms = "";

			// get email address of client
			(sendTo, sendSms) = await Utils.GetEmailSmsAddress(sender._TableName, sender.EntryID, sendTo, sendSms);

			if (sendTo != "")
			{
				// send mail
				string subject = "Sales Rep New Probate Assets Vehicles";
				subject += " : ID Number " + (sender.EntryID) + " ";
				if (action == Utils.CrudAction.Create) subject += " : Created By " + sender.CreatedBy.ToString() + " ";
				if (action == Utils.CrudAction.Edit) subject += " : Updated By " + sender.UpdatedBy.ToString() + " ";
				if (action == Utils.CrudAction.Delete) subject += " : Deleted By " + sender.UpdatedBy.ToString() + " ";
				subject += " : ProbateFK : " + (sender.ProbateFK.ToString()) + " ";
				if (sender.PrimeMover!=null) subject += " : PrimeMover " + sender.PrimeMover + " ";
				if (sender.Trailer != null) subject += " : Trailer " + sender.Trailer + " ";
				if (sender.LicenseNumber != null) subject += " : LicenseNumber " + sender.LicenseNumber + " ";
				if (sender.LicenseState != null) subject += " : LicenseState " + sender.LicenseState + " ";
				// The expiry date uses default ToString, so its format follows the current culture
				// and includes the time, unlike PriceDate's fixed pattern.
				if (sender.LicenseExpiryDate != null) subject += " : LicenseExpiryDate " + sender.LicenseExpiryDate + " ";
				if (sender.VehicleOwnership != null) subject += " : VehicleOwnership " + sender.VehicleOwnership + " ";
				if (sender.OtherOwners != null) subject += " : OtherOwners " + sender.OtherOwners + " ";

				// MarketValue is always appended, in the same "F" fixed-point form as AmountDue.
				subject += " : MarketValue : " + sender.MarketValue.ToString("F") + " ";
				if (sender.SysRef != null) subject += " : SysRef " + sender.SysRef + " ";

				string user = sendTo;
				string cc = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(user, cc, "", "", subject, "Possible Lead for " + clientName.ToUpper()+ " Sales Willy Person" , true, "", Array.Empty<string>());
			}

			// send sms message
			if (sendSms != "")
			{
				await Utils.SendSMS(sendSms, "Possible Lead for " + clientName + " Sales Willy Person" , "", "+61400000000", "", "");
			}
		}
	}
}
