/*
 * Sends notifications after a record of one of several kinds is saved, by email and by SMS. Each
 * callback first asks GetEmailSmsAddress for the recipients of the record, keyed by its table name
 * and EntryID. When an email address comes back, most callbacks build an HTML body from the
 * record's fields and send it, with the address from GetUserEmail as BCC. The two attachment
 * callbacks hand the parent record to NotifyAfterPost instead. The SMS step is checked on its own,
 * so a record may get email, SMS, both or neither.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Handles a wire transfer record after a create, edit or delete, listing its id, form
        /// link, date, amount and references in the mail.
        /// </summary>
        public static async Task FormqWireTransferAfterPostCallBack(FormqWireTransfer _Rec, MyCode.Utils.CrudAction _CrudAction, string _Message, bool _SendNotification)
        {
			string ClientName = MyCode.Utils.GetClientName(); //to include in subject line
			string EmailAddress = "", SmsNumber = "";
			(EmailAddress, SmsNumber) = await MyCode.Utils.GetEmailSmsAddress(_Rec._TableName, _Rec.EntryID, EmailAddress, SmsNumber); //send to participants
			if (EmailAddress != "")
			{
				string ToEmailAddress = EmailAddress; //to(semi-colon separated)
				// The address from GetUserEmail goes in the BCC slot, separate from the
				// participant list.
				string ToBccEmailAddress = await CommonBusinessLogic.GetUserEmail();

                string MailBody = "Message 2171ZvRw3VGacZY8W3q6itw==";

				MailBody += "Message 21636/SORv7K2rDqn8F1crrg==" + _Rec.EntryID.ToString() + "<br>";
				// At most one of these three lines is added: Create shows CreatedBy, while Edit
				// and Delete both show UpdatedBy; any other action adds none.
				if (_CrudAction == MyCode.Utils.CrudAction.Create) MailBody += "Message 216QWAGTWeKxXmk/s/2stX3A=="    + _Rec.CreatedBy.ToString() + "<br>";
				if (_CrudAction == MyCode.Utils.CrudAction.Edit)   MailBody += "Message 2170L3Z00rj+Y01xWmGltog=="   + _Rec.UpdatedBy.ToString() + "<br>";
				if (_CrudAction == MyCode.Utils.CrudAction.Delete) MailBody += "Message 216R9Uddnrt7WkJtPQBokEQ=="  + _Rec.UpdatedBy.ToString() + "<br>";

				MailBody += "Message 217HYCMZewqsezHK7B/pkn0w=="       + _Rec.FormqFK.ToString() + "<br>";
				// "d" gives the current culture's short date, and "N2" gives two decimals with
				// group separators, so 1234.5 becomes 1,234.50 under en-US.
				MailBody += "Message 2172ns3wSFJ6zNnqYRGfS6WQ=="  + _Rec.TransferDate.ToString("d") + "<br>";
				MailBody += "Message 216D1oH2JJYGvqFYdrNg23OQ==" + _Rec.Amount.ToString("N2") + "<br>";
				// Free-text references are HTML-encoded because the mail is sent as HTML (the true
				// flag). A null reference leaves its whole line out rather than printing it empty.
				if (_Rec.TransferRef != null)         MailBody += "Message 217HmjAOqc9Ms91A+tggj4Sw=="          + HttpUtility.HtmlEncode(_Rec.TransferRef) + "<br>";
				if (_Rec.SysRef != null)              MailBody += "Message 216D4Emlyj3FaUckukjE8QWg=="               + HttpUtility.HtmlEncode(_Rec.SysRef) + "<br>";

				// The client name is upper-cased here, but the SMS text below uses it as returned.
				string Subject = "Message 217FDmCGLmN8F4wk19mKyZg==" + ClientName.ToUpper() + "Message 3067630";

				// using email
				await MyCode.Utils.SendMail(ToEmailAddress, ToBccEmailAddress, "", "", MailBody, Subject, true, "", Array.Empty<string>());
			}

			// The SMS carries no record fields, only the client name inside fixed text.
			if (SmsNumber != "")
			{
				string SmsMessage = "Message 217Iu2xYQ8FDu3U2mlKqDRdg==" + ClientName + "Message 216Avd/1Sd7i2jjWA+6UfR+Q==";

				await MyCode.Utils.SendSMS(SmsNumber, SmsMessage, "", "Message 1TvLg==", "", "");
			}
		}

		/// <summary>
		/// Works like the wire transfer callback, but the mail lists the recipient type's name and
		/// its required flag.
		/// </summary>
		public static async Task RecipientTypeAfterPostCallBack(RecipientType _Rec, MyCode.Utils.CrudAction _CrudAction, string _Message, bool _SendNotification)
		{
			string ClientName = MyCode.Utils.GetClientName(); //to include in subject line
			string EmailAddress = "", SmsNumber = "";
			(EmailAddress, SmsNumber) = await MyCode.Utils.GetEmailSmsAddress(_Rec._TableName, _Rec.EntryID, EmailAddress, SmsNumber); //send to participants
			if (EmailAddress != "")
			{
				string ToEmailAddress = EmailAddress; //to(semi-colon separated)
				string ToBccEmailAddress = await CommonBusinessLogic.GetUserEmail();

                string MailBody = "Message 2171ZvRw3VGacZY8T2i6pGZV";

				MailBody += "Message 21636y4A5KFA9o2ehePRrw/6NIfiKnq54DgQ3Xzvks/uDhOw==" + _Rec.EntryID.ToString() + "<br>";
				if (_CrudAction == MyCode.Utils.CrudAction.Create) MailBody += "Message 216QWAGTWeKxXmk/s/2stX3A=="    + _Rec.CreatedBy.ToString() + "<br>";
				if (_CrudAction == MyCode.Utils.CrudAction.Edit)   MailBody += "Message 2170L3Z00rj+Y01xWmGltog=="   + _Rec.UpdatedBy.ToString() + "<br>";
				if (_CrudAction == MyCode.Utils.CrudAction.Delete) MailBody += "Message 216R9Uddnrt7WkJtPQBokEQ=="  + _Rec.UpdatedBy.ToString() + "<br>";

				MailBody += "Message 217G2noN/Uinw4z//ZVpuHWA==" + HttpUtility.HtmlEncode(_Rec.RecipientTypeName) + "<br>";
				// bool.ToString gives "True" or "False", which is printed as is.
				MailBody += "Message 216reoP6F6bz6etelMwXjqhg==" + _Rec.IsRequired.ToString() + "<br>";

				string Subject = "Message 217KqDCDgIvtZiWaKI9g9JU37naQXIVibaXcc+VrP/49JaRV0WY7JEjEx3+kJkuL0gKB63FV9uxG3oRzv5R2Id1V9zN/uMaU3FKVEher9DD0PCOnDQK4as2lxMpFS5i7w==" + ClientName.ToUpper() + "Message 320f4f10e2da575a24782f8a2543756984011b6eb78feb56bfe2f9758e342c683";

				// using email
				await MyCode.Utils.SendMail(ToEmailAddress, ToBccEmailAddress, "", "", MailBody, Subject, true, "", Array.Empty<string>());
			}

			if (SmsNumber != "")
			{
				string SmsMessage = "Message 217Iu2xYQ8FDu3U2mlKqDRdg==" + ClientName + "Message 216Avd/1Sd7i2jjWAhwNkEDw==";

				await MyCode.Utils.SendSMS(SmsNumber, SmsMessage, "", "Message 1TvLg==", "", "");
			}
		}

		/// <summary>
		/// Builds no mail body of its own. When email recipients exist, it forwards the parent
		/// hotel record to NotifyAfterPost, so the notification follows the parent's handling.
		/// </summary>
		public static async Task HotelAttachmentAfterPostCallBack(HotelAttachment _Rec, MyCode.Utils.CrudAction _CrudAction, string _Message, bool _SendNotification)
		{
			string ClientName = MyCode.Utils.GetClientName(); //to include in subject line
			string EmailAddress = "", SmsNumber = "";
			(EmailAddress, SmsNumber) = await MyCode.Utils.GetEmailSmsAddress(_Rec._TableName, _Rec.EntryID, EmailAddress, SmsNumber); //send to participants
			if (EmailAddress != "")
			{
				// from here you can get parent table columns to send notification
				if (_Rec.HotelFK > 0)
					await NotifyAfterPost(_Rec.HotelHotelFK, _CrudAction, _Message, _SendNotification);
			}

			if (SmsNumber != "")
			{
				// The SMS still goes out when HotelFK is zero, because this step does not depend
				// on the parent check.
				string SmsMessage = "Message 217Iu2xYQ8FDu3U2mlKqDRdg==" + ClientName + "Message 216Avd/1Sd7i2jjWAtI39TIg==";

				await MyCode.Utils.SendSMS(SmsNumber, SmsMessage, "", "Message 1TvLg==", "", "");
			}
		}

		/// <summary>
		/// Takes the record and action but runs no code, so awaiting it finishes at once.
		/// </summary>
		public static async Task HotelAttachmentAfterPostCallBack1(HotelAttachment _Rec, ErpWeb.Services.MyCode.Utils.CrudAction _Action)
		{
		}

		/// <summary>
		/// Follows the recipient type pattern: header, action line, encoded type name and required
		/// flag.
		/// </summary>
		public static async Task SchoolAttachmentTypeAfterPostCallBack(SchoolAttachmentType _Rec, MyCode.Utils.CrudAction _CrudAction, string _Message, bool _SendNotification)
		{
			string ClientName = MyCode.Utils.GetClientName(); //to include in subject line
			string EmailAddress = "", SmsNumber = "";
			(EmailAddress, SmsNumber) = await MyCode.Utils.GetEmailSmsAddress(_Rec._TableName, _Rec.EntryID, EmailAddress, SmsNumber); //send to participants
			if (EmailAddress != "")
			{
				string ToEmailAddress = EmailAddress; //to(semi-colon separated)
				string ToBccEmailAddress = await CommonBusinessLogic.GetUserEmail();

                string MailBody = "Message 2171ZvRw3VGacZY8Vmab1780";

				MailBody += "Message 21636qGesDRJjwX896x1o3FQ==" + _Rec.EntryID.ToString() + "<br>";
				if (_CrudAction == MyCode.Utils.CrudAction.Create) MailBody += "Message 216QWAGTWeKxXmk/s/2stX3A=="    + _Rec.CreatedBy.ToString() + "<br>";
				if (_CrudAction == MyCode.Utils.CrudAction.Edit)   MailBody += "Message 2170L3Z00rj+Y01xWmGltog=="   + _Rec.UpdatedBy.ToString() + "<br>";
				if (_CrudAction == MyCode.Utils.CrudAction.Delete) MailBody += "Message 216R9Uddnrt7WkJtPQBokEQ=="  + _Rec.UpdatedBy.ToString() + "<br>";

				// The type name is HTML-encoded. A null name passes through HtmlEncode, so the
				// line is still written.
				MailBody += "Message 217+RkCStzJ6/OCRW2AjyKo4w==" + HttpUtility.HtmlEncode(_Rec.SchoolAttachmentTypeName) + "<br>";
				MailBody += "Message 216reoP6F6bz6etelMwXjqhg==" + _Rec.IsRequired.ToString() + "<br>";

				string Subject = "Message 217A+0GjULAo8Ma+SxElM2TrLAh12Evlyy0riCKa2ssq9aZdqgoSgnuvLBMqcE4s2UAOK26bWZICZQzmlB9RIvIUobMZ9YnBsZRwOLhXAe3Z65dVQw==" + ClientName.ToUpper() + "Message 320ef05156dec76d8db7e81b3c0203403621008c8b0f9599b5842567deaee3383";

				// using email
				await MyCode.Utils.SendMail(ToEmailAddress, ToBccEmailAddress, "", "", MailBody, Subject, true, "", Array.Empty<string>());
			}

			if (SmsNumber != "")
			{
				string SmsMessage = "Message 217Iu2xYQ8FDu3U2mlKqDRdg==" + ClientName + "Message 216Avd/1Sd7i2jjWA8vaZvMUa";

				await MyCode.Utils.SendSMS(SmsNumber, SmsMessage, "", "Message 1TvLg==", "", "");
			}
		}

		/// <summary>
		/// Mirrors the hotel attachment callback, forwarding the parent school record when SchoolFK
		/// is positive.
		/// </summary>
		public static async Task SchoolAttachmentAfterPostCallBack(SchoolAttachment _Rec, MyCode.Utils.CrudAction _CrudAction, string _Message, bool _SendNotification)
		{
			string ClientName = MyCode.Utils.GetClientName(); //to include in subject line
			string EmailAddress = "", SmsNumber = "";
			(EmailAddress, SmsNumber) = await MyCode.Utils.GetEmailSmsAddress(_Rec._TableName, _Rec.EntryID, EmailAddress, SmsNumber); //send to participants
			if (EmailAddress != "")
			{
				// from here you can get parent table columns to send notification
				if (_Rec.SchoolFK > 0)
					await NotifyAfterPost(_Rec.SchoolSchoolFK, _CrudAction, _Message, _SendNotification);
			}

			if (SmsNumber != "")
			{
				string SmsMessage = "Message 217Iu2xYQ8FDu3U2mlKqDRdg==" + ClientName + "Message 216Avd/1Sd7i2jjWA5tTRYRI6";

				await MyCode.Utils.SendSMS(SmsNumber, SmsMessage, "", "Message 1TvLg==", "", "");
			}
		}

		/// <summary>
		/// Same shape as HotelAttachmentAfterPostCallBack1: no statements, and its task is already
		/// complete when returned.
		/// </summary>
		public static async Task SchoolAttachmentAfterPostCallBack1(SchoolAttachment _Rec, ErpWeb.Services.MyCode.Utils.CrudAction _Action)
		{
		}

	}
}
