/*
 * Sends notifications after a record is saved, with one NotifyAfterPost overload per record type.
 * Each overload looks up an email address and a phone number for the record's table and EntryID.
 * It sends an HTML email when an address comes back and a fixed SMS text when a number comes back,
 * and the two channels are checked independently. The room category attachment overload builds no
 * mail of its own; instead it forwards to the overload for its related room category record.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
		#region HotelAttachmentType

		public async static Task NotifyAfterPost(HotelAttachmentType HotelAttachmentType, Utils.CrudAction eAction, string eNote = "", bool eFlag = false)
		{

			// The client name is read once and reused in the email subject and the SMS text.
			string ClientName = Utils.GetClientName();
			// Both channels start empty, so an empty value returned by the lookup means that
			// channel is skipped.
			string fromEmail = "";
			string fromPhoneNo = "";
			(fromEmail, fromPhoneNo) = await Utils.GetEmailSmsAddress(HotelAttachmentType._TableName, HotelAttachmentType.EntryID, fromEmail, fromPhoneNo);



			// Email is sent only when the lookup produced an address.
			if (fromEmail != "")
			{

				var tt = "HotelAttachmentType";
				// There is no separator after the type name, so the body opens like
				// "HotelAttachmentTypeEntryID: 5<br>".
				tt += "EntryID: " + HotelAttachmentType.EntryID + "<br>";
				// At most one of these three lines matches. Delete reports UpdatedBy as the
				// deleting user, and any other action value adds no user line.
				if (eAction == Utils.CrudAction.Create) tt += " Created By: " + HotelAttachmentType.CreatedBy + "<br>";
				if (eAction == Utils.CrudAction.Edit) tt += " Updated By: " + HotelAttachmentType.UpdatedBy + "<br>";
				if (eAction == Utils.CrudAction.Delete) tt += " Deleted By: " + HotelAttachmentType.UpdatedBy + "<br>";
				tt += " Hotel Attachment Type Name: " + HotelAttachmentType.HotelAttachmentTypeName + "<br>";
				tt += " Is Required: " + HotelAttachmentType.IsRequired + "<br>";
				// The mail goes to the looked-up address, with the current user's email fetched
				// for the copy field.
				var toEmail = fromEmail;
				var ccEmail = await CommonBusinessLogic.GetUserEmail();

				// The subject is the upper-cased client name followed by a fixed section label,
				// for example "ACME | HOTEL ATTACHMENT TYPE" for a client named Acme.
				await Utils.SendMail(toEmail, ccEmail, "", "", tt, ClientName.ToUpper() +" | HOTEL ATTACHMENT TYPE", true);

			}
			// The SMS check runs whether or not an email was sent, so both, one or neither can go
			// out.
			if (fromPhoneNo != "")
			{
				// The SMS carries only the list name and client name, with no record details.
				await Utils.SendSMS(fromPhoneNo, "Hotel Attachment Type list: " + ClientName + "; There was an update", "", "9421", "", "");
			}
		}

		#endregion HotelAttachmentType

		#region HotelRoomCategoryAttachment

		public async static Task NotifyAfterPost(HotelRoomCategoryAttachment HotelRoomCategoryAttachment, Utils.CrudAction eAction, string eNote = "", bool eFlag = false)
		{

			string ClientName = Utils.GetClientName();
			string fromEmail = "";
			string fromPhoneNo = "";
			(fromEmail, fromPhoneNo) = await Utils.GetEmailSmsAddress(HotelRoomCategoryAttachment._TableName, HotelRoomCategoryAttachment.EntryID, fromEmail, fromPhoneNo);



			if (fromEmail != "")
			{

				// When an address exists and the room category key is positive, this forwards to
				// the NotifyAfterPost overload that matches the related record's type. That call
				// does its own address lookup for the category record. With a key of zero or less,
				// no email is sent for the attachment.
				if (HotelRoomCategoryAttachment.HotelRoomCategoryFK > 0) await BusinessLogic.NotifyAfterPost(HotelRoomCategoryAttachment.HotelRoomCategoryHotelRoomCategoryFK, eAction, eNote, eFlag);
			}
			if (fromPhoneNo != "")
			{
				await Utils.SendSMS(fromPhoneNo, "Hotel Room Category Attachment list: " + ClientName + "; There was an update", "", "9421", "", "");
			}
		}

		#endregion HotelRoomCategoryAttachment

		#region HotelRoomCategoryAttachmentType

		public async static Task NotifyAfterPost(HotelRoomCategoryAttachmentType HotelRoomCategoryAttachmentType, Utils.CrudAction eAction, string eNote = "", bool eFlag = false)
		{

			string ClientName = Utils.GetClientName();
			string fromEmail = "";
			string fromPhoneNo = "";
			(fromEmail, fromPhoneNo) = await Utils.GetEmailSmsAddress(HotelRoomCategoryAttachmentType._TableName, HotelRoomCategoryAttachmentType.EntryID, fromEmail, fromPhoneNo);



			if (fromEmail != "")
			{

				// This body has the same layout as the hotel attachment type body, with the field
				// labels changed.
				var tt = "HotelRoomCategoryAttachmentType";
				tt += "EntryID: " + HotelRoomCategoryAttachmentType.EntryID + "<br>";
				if (eAction == Utils.CrudAction.Create) tt += " Created By: " + HotelRoomCategoryAttachmentType.CreatedBy + "<br>";
				if (eAction == Utils.CrudAction.Edit) tt += " Updated By: " + HotelRoomCategoryAttachmentType.UpdatedBy + "<br>";
				if (eAction == Utils.CrudAction.Delete) tt += " Deleted By: " + HotelRoomCategoryAttachmentType.UpdatedBy + "<br>";
				tt += " Hotel Room Category Attachment Type Name: " + HotelRoomCategoryAttachmentType.HotelRoomCategoryAttachmentTypeName + "<br>";
				tt += " Is Required: " + HotelRoomCategoryAttachmentType.IsRequired + "<br>";
				var toEmail = fromEmail;
				var ccEmail = await CommonBusinessLogic.GetUserEmail();

				await Utils.SendMail(toEmail, ccEmail, "", "", tt, ClientName.ToUpper() +" | HOTEL ROOM CATEGORY ATTACHMENT TYPE", true);

			}
			if (fromPhoneNo != "")
			{
				await Utils.SendSMS(fromPhoneNo, "Hotel Room Category Attachment Type list: " + ClientName + "; There was an update", "", "9421", "", "");
			}
		}

		#endregion HotelRoomCategoryAttachmentType

		#region SchoolFees_AcademicPeriod

		public async static Task NotifyAfterPost(SchoolFeesAcademicPeriod SchoolFeesAcademicPeriod, Utils.CrudAction eAction, string eNote = "", bool eFlag = false)
		{

			string ClientName = Utils.GetClientName();
			string fromEmail = "";
			string fromPhoneNo = "";
			(fromEmail, fromPhoneNo) = await Utils.GetEmailSmsAddress(SchoolFeesAcademicPeriod._TableName, SchoolFeesAcademicPeriod.EntryID, fromEmail, fromPhoneNo);



			if (fromEmail != "")
			{

				var tt = "SchoolFeesAcademicPeriod";
				tt += "EntryID: " + SchoolFeesAcademicPeriod.EntryID + "<br>";
				if (eAction == Utils.CrudAction.Create) tt += " Created By: " + SchoolFeesAcademicPeriod.CreatedBy + "<br>";
				if (eAction == Utils.CrudAction.Edit) tt += " Updated By: " + SchoolFeesAcademicPeriod.UpdatedBy + "<br>";
				if (eAction == Utils.CrudAction.Delete) tt += " Deleted By: " + SchoolFeesAcademicPeriod.UpdatedBy + "<br>";
				tt += " School Year FK: " + SchoolFeesAcademicPeriod.SchoolYearFK + "<br>";
				tt += " Academic Period FK: " + SchoolFeesAcademicPeriod.AcademicPeriodFK + "<br>";
				tt += " Bill Item FK: " + SchoolFeesAcademicPeriod.BillItemFK + "<br>";
				// The amount is formatted with two decimals and group separators for the current
				// culture, so 1234.5 becomes "1,234.50".
				tt += " Amount: " + SchoolFeesAcademicPeriod.Amount.ToString("N2") + "<br>";
				tt += " Date Started: " + SchoolFeesAcademicPeriod.DateStarted.ToString("dd-MMM-yyyy") + "<br>";
				// The optional fields add a line only when they have a value, so an open-ended
				// period shows no stop date.
				if (SchoolFeesAcademicPeriod.DateStopped != null) tt += " Date Stopped: " + SchoolFeesAcademicPeriod.DateStopped.Value.ToString("dd-MMM-yyyy") + "<br>";
				if (SchoolFeesAcademicPeriod.SysRef != null) tt += " SysRef: " + SchoolFeesAcademicPeriod.SysRef + "<br>";
				var toEmail = fromEmail;
				var ccEmail = await CommonBusinessLogic.GetUserEmail();

				await Utils.SendMail(toEmail, ccEmail, "", "", tt, ClientName.ToUpper() +" | SCHOOL FEES ACADEMIC PERIOD", true);

			}
			if (fromPhoneNo != "")
			{
				await Utils.SendSMS(fromPhoneNo, "School Fees Academic Period list: " + ClientName + "; There was an update", "", "9421", "", "");
			}
		}

		#endregion SchoolFees_AcademicPeriod

		#region SchoolFees_Class

		public async static Task NotifyAfterPost(SchoolFeesClass SchoolFeesClass, Utils.CrudAction eAction, string eNote = "", bool eFlag = false)
		{

			string ClientName = Utils.GetClientName();
			string fromEmail = "";
			string fromPhoneNo = "";
			(fromEmail, fromPhoneNo) = await Utils.GetEmailSmsAddress(SchoolFeesClass._TableName, SchoolFeesClass.EntryID, fromEmail, fromPhoneNo);



			if (fromEmail != "")
			{

				// Unlike the other bodies, each line break comes before its line rather than after
				// it. The body holds only the ID and the acting user.
				var tt = "SchoolFeesClassEntryID: " + SchoolFeesClass.EntryID;
				if (eAction == Utils.CrudAction.Create) tt += "<br> Created By: " + SchoolFeesClass.CreatedBy;
				if (eAction == Utils.CrudAction.Edit) tt += "<br> Updated By: " + SchoolFeesClass.UpdatedBy;
				if (eAction == Utils.CrudAction.Delete) tt += "<br> Deleted By: " + SchoolFeesClass.UpdatedBy;
				var toEmail = fromEmail;
				var ccEmail = await CommonBusinessLogic.GetUserEmail();

				await Utils.SendMail(toEmail, ccEmail, "", "", tt, ClientName.ToUpper() +" | SCHOOL FEES CLASS", true);

			}
			if (fromPhoneNo != "")
			{
				// This SMS puts the client name first, unlike the other SMS texts, which lead with
				// the list name.
				await Utils.SendSMS(fromPhoneNo, ClientName + "; There was an update in School Fees Class list", "", "9421", "", "");
			}
		}

		#endregion SchoolFees_Class

	}
}
