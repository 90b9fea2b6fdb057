/*
 * After a hotel amenity, hotel room category or medical hospital fee record is created, edited or
 * deleted, these methods notify whoever is registered for that record's table and entry. Each
 * method follows the same path. GetEmailSmsAddress resolves an email address and an SMS number for
 * the entry. If an address came back, an HTML summary of the record's fields is built and passed
 * to SendMail. If a number came back, a short text is passed to SendSMS. The two channels are
 * gated separately, so either, both or neither may fire on a call.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using System.Web.UI.WebControls;
using static ErpWeb.Services.MyCode.Utils;
using System.Web.UI;

#pragma warning disable 618
#pragma warning disable 612
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
#region HotelAmenity

    		// Called After Create, Edit, And Delete.
		private async Task HotelAmenityNB(HotelAmenity HA, CrudAction action)
		{
            // The client name appears in the mail subject, where it is uppercased, and in the SMS
            // text.
            string Entry_Client = GetClientName();
            // Both start empty and are replaced by the lookup's result; an empty string afterwards
            // means no destination of that kind.
            string Email = "", SmsPhoneNo = "";
            (Email, SmsPhoneNo) = await GetEmailSmsAddress(HA._TableName, HA.EntryID, Email, SmsPhoneNo);
            // The email body is only built when an address was found; the SMS step below does not
            // depend on it.
            if (Email != "")
            {
                string EmailBody;

                // The body is HTML markup: a bold heading, then one "Label=value<br>" line per
                // field.
                EmailBody = "<div style=font-family:verdana><b>Details Of The Entry</b></br></br>";
                EmailBody += "ID=" + HA.EntryID + "<br>";
                // Only one audit line is added, chosen by the action: Create shows CreatedBy,
                // while Edit and Delete both show UpdatedBy. Text values are HTML-encoded because
                // they are inserted into markup.
                if (action == CrudAction.Create) EmailBody += "Created By=" + HttpUtility.HtmlEncode(HA.CreatedBy) + "<br>";
                if (action == CrudAction.Edit) EmailBody += "Updated By=" + HttpUtility.HtmlEncode(HA.UpdatedBy) + "<br>";
                if (action == CrudAction.Delete) EmailBody += "Updated By=" + HttpUtility.HtmlEncode(HA.UpdatedBy) + "<br>";
                EmailBody += "Hotel FK=" + HA.HotelFK + "<br>";
                EmailBody += "Amenity FK=" + HA.AmenityFK + "<br>";
                // Nullable fields are left out when null. Numbers use "#,##0.##", so 1234.5 prints
                // as "1,234.5", 1234.567 as "1,234.57" and 12 as "12".
                if (!(HA.Capacity == null)) EmailBody += "Capacity=" + HA.Capacity.Value.ToString("#,##0.##") + "<br>";
                // Dates are written as day, abbreviated month name and four-digit year, separated
                // by hyphens.
                if (!(HA.DateSupplied == null)) EmailBody += "Date Supplied=" + HA.DateSupplied.Value.ToString("dd-MMM-yyyy") + "<br>";
                if (!(HA.DateRemoved == null)) EmailBody += "Date Removed=" + HA.DateRemoved.Value.ToString("dd-MMM-yyyy") + "<br>";
                if (!(HA.Notes == null)) EmailBody += "Notes=" + HttpUtility.HtmlEncode(HA.Notes) + "<br>";
                if (!(HA.SysRef == null)) EmailBody += "System Reference=" + HttpUtility.HtmlEncode(HA.SysRef) + "<br>";
                if (!(HA.Quantity == null)) EmailBody += "Quantity=" + HA.Quantity.Value.ToString("#,##0.##") + "<br>";
                if (!(HA.NameOrSerialNo == null)) EmailBody += "Name Or Serial No=" + HttpUtility.HtmlEncode(HA.NameOrSerialNo) + "<br>";
                // IsRoomAmenity is written on every call, with no null check.
                EmailBody += "Is Room Amenity=" + HA.IsRoomAmenity + "<br>";
                if (!(HA.HourlyRate == null)) EmailBody += "Hourly Rate=" + HA.HourlyRate.Value.ToString("#,##0.##") + "<br>";
                if (!(HA.DailyRate == null)) EmailBody += "Daily Rate=" + HA.DailyRate.Value.ToString("#,##0.##") + "<br>";
                if (!(HA.WeeklyRate == null)) EmailBody += "Weekly Rate=" + HA.WeeklyRate.Value.ToString("#,##0.##") + "<br>";
                if (!(HA.MonthlyRate == null)) EmailBody += "Monthly Rate=" + HttpUtility.HtmlEncode(HA.MonthlyRate) + "<br>";
                if (!(HA.AnnualRate == null)) EmailBody += "Annual Rate=" + HA.AnnualRate.Value.ToString("#,##0.##") + "<br>";
                if (!(HA.MinimumHours == null)) EmailBody += "Minimum Hours=" + HA.MinimumHours.Value.ToString("#,##0.##") + "<br>";
				// The lookup's address is the first argument to SendMail, and the current user's
				// email from CommonBusinessLogic is the second.
				var EntryUserEmail = Email;
                var EmailUserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is the uppercased client name plus the entity name; for client
                // "north" it reads "NORTH HotelAmenity Notification".
                await SendMail(EntryUserEmail, EmailUserEmail, "", "", EmailBody, Entry_Client.ToUpper() + " HotelAmenity Notification", true);
            }
            if (SmsPhoneNo != "")
			{
                // The SMS carries no field values, only the entity type and the client name.
                string SmsMessage = "A HotelAmenity Has Been Changed On " + Entry_Client + ".";
                await SendSMS(SmsPhoneNo, SmsMessage, "", "SENDER_ID", "", "");
			}
        }

#endregion

#region HotelRoomCategory

    		// Called After Create, Edit, And Delete.
		private async Task HotelRoomCategoryNB(HotelRoomCategory HRC, CrudAction action, string EntryUserEmail, bool SendSms)
		{
            // Same lookup-and-notify sequence as HotelAmenityNB. In addition, links to the entry's
            // stored files are appended to the email.
            string Entry_Client = GetClientName();
            string Email = "", SmsPhoneNo = "";
            (Email, SmsPhoneNo) = await GetEmailSmsAddress(HRC._TableName, HRC.EntryID, Email, SmsPhoneNo);
            if (Email != "")
            {
                string EmailBody;

                EmailBody = "<div style=font-family:verdana><b>Details Of The Entry</b></br></br>";
                EmailBody += "ID=" + HRC.EntryID + "<br>";
                if (action == CrudAction.Create) EmailBody += "Created By=" + HttpUtility.HtmlEncode(HRC.CreatedBy) + "<br>";
                if (action == CrudAction.Edit) EmailBody += "Updated By=" + HttpUtility.HtmlEncode(HRC.UpdatedBy) + "<br>";
                if (action == CrudAction.Delete) EmailBody += "Updated By=" + HttpUtility.HtmlEncode(HRC.UpdatedBy) + "<br>";
                // Both foreign keys are written on every call.
                EmailBody += "Hotel FK=" + HRC.HotelFK + "<br>";
                EmailBody += "Room Category FK=" + HRC.RoomCategoryFK + "<br>";
                if (!(HRC.TotalCategoryRooms == null)) EmailBody += "Total Category Rooms=" + HRC.TotalCategoryRooms.Value.ToString("#,##0.##") + "<br>";
                if (!(HRC.DailyRate == null)) EmailBody += "Daily Rate=" + HRC.DailyRate.Value.ToString("#,##0.##") + "<br>";
                if (!(HRC.DailyRateExtendedCheckOut == null)) EmailBody += "Daily Rate Extended Check Out=" + HRC.DailyRateExtendedCheckOut.Value.ToString("#,##0.##") + "<br>";
                if (!(HRC.WeeklyRate == null)) EmailBody += "Weekly Rate=" + HRC.WeeklyRate.Value.ToString("#,##0.##") + "<br>";
                if (!(HRC.MonthlyRate == null)) EmailBody += "Monthly Rate=" + HttpUtility.HtmlEncode(HRC.MonthlyRate) + "<br>";
                if (!(HRC.DateStarted == null)) EmailBody += "Date Started=" + HRC.DateStarted.Value.ToString("dd-MMM-yyyy") + "<br>";
                if (!(HRC.DateStopped == null)) EmailBody += "Date Stopped=" + HRC.DateStopped.Value.ToString("dd-MMM-yyyy") + "<br>";
                if (!(HRC.SysRef == null)) EmailBody += "System Reference=" + HttpUtility.HtmlEncode(HRC.SysRef) + "<br>";
                if (!(HRC.AnnualRate == null)) EmailBody += "Annual Rate=" + HRC.AnnualRate.Value.ToString("#,##0.##") + "<br>";
                if (!(HRC.HourlyRate == null)) EmailBody += "Hourly Rate=" + HRC.HourlyRate.Value.ToString("#,##0.##") + "<br>";
                if (!(HRC.MinimumHours == null)) EmailBody += "Minimum Hours=" + HRC.MinimumHours.Value.ToString("#,##0.##") + "<br>";

				// Links are only added when the entry has at least one attachment record and its
				// document folder exists on disk.
				var RoomCategoryFKAttachments = await HRC.HotelRoomCategoryAttachmentHotelRoomCategoryFKs("HotelRoomCategory");
                if (RoomCategoryFKAttachments.Any())
                {
                    // The folder is DocumentsRelativePath + client name + "/" + EntryID, mapped to
                    // a physical path on the server.
                    var RoomCategoryFKFilePath = HttpContext.Current.Server.MapPath( CommonBusinessLogic.AppSetting.DocumentsRelativePath + Entry_Client + "/" + HRC.EntryID);
                    if (Directory.Exists(RoomCategoryFKFilePath))
                    {
                        EmailBody += "<br /><br /><b>File Attachments</b>";
                                var ApplicationPath = HttpContext.Current.Server.MapPath("~");
                                var ApplicationUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                                var AttachmentPhysicalPath = RoomCategoryFKFilePath.Replace(ApplicationPath, ApplicationUrl).Replace(@"\", "/");
                                // Null entries, and entries whose file is missing from the folder,
                                // are skipped, so every link points at a file that existed when
                                // the mail was built.
                                foreach (var a in await HRC.HotelRoomCategoryAttachmentHotelRoomCategoryFKs("HotelRoomCategory"))
                                {
                                    if (a == null || !File.Exists(Path.Combine(RoomCategoryFKFilePath, a.Filename))) continue;
                                    // UrlEncode turns spaces into "+", which is replaced with
                                    // "%20" for use in a path; "room plan.pdf" becomes
                                    // "room%20plan.pdf".
                                    var path = AttachmentPhysicalPath + "/" + HttpUtility.UrlEncode(a.Filename).Replace("+", "%20");
                                    EmailBody += "<div> <a href=\"" + path + "\">" + path + "</a></div>";
                                }
                    }
                }
				// The incoming EntryUserEmail value is replaced by the looked-up address before
				// sending.
				EntryUserEmail = Email;
                var EmailUserEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(EntryUserEmail, EmailUserEmail, "", "", EmailBody, Entry_Client.ToUpper() + " HotelRoomCategory Notification", true);
            }
            if (SmsPhoneNo != "")
			{
                // Same fixed text pattern as the other notifications, naming this entity.
                string SmsMessage = "A HotelRoomCategory Has Been Changed On " + Entry_Client + ".";
                await SendSMS(SmsPhoneNo, SmsMessage, "", "SENDER_ID", "", "");
			}
        }

#endregion

#region MedicalHospitalFee

    		// Called After Create, Edit, And Delete.
		private async Task MedicalHospitalFeeNB(MedicalHospitalFee MHF, CrudAction action, string EntryUserEmail, bool SendSms)
		{
            // Same sequence again, for hospital fee records, without attachment links.
            string Entry_Client = GetClientName();
            string Email = "", SmsPhoneNo = "";
            (Email, SmsPhoneNo) = await GetEmailSmsAddress(MHF._TableName, MHF.EntryID, Email, SmsPhoneNo);
            if (Email != "")
            {
                string EmailBody;

                EmailBody = "<div style=font-family:verdana><b>Details Of The Entry</b></br></br>";
                EmailBody += "ID=" + MHF.EntryID + "<br>";
                if (action == CrudAction.Create) EmailBody += "Created By=" + HttpUtility.HtmlEncode(MHF.CreatedBy) + "<br>";
                if (action == CrudAction.Edit) EmailBody += "Updated By=" + HttpUtility.HtmlEncode(MHF.UpdatedBy) + "<br>";
                if (action == CrudAction.Delete) EmailBody += "Updated By=" + HttpUtility.HtmlEncode(MHF.UpdatedBy) + "<br>";
                EmailBody += "Medical Hospital FK=" + MHF.MedicalHospitalFK + "<br>";
                EmailBody += "Invoice Item FK=" + MHF.InvoiceItemFK + "<br>";
                // CareGiver is numeric here and is formatted with the same pattern as the amounts.
                if (!(MHF.CareGiver == null)) EmailBody += "Care Giver=" + MHF.CareGiver.Value.ToString("#,##0.##") + "<br>";
                // Amount and DateStarted have no null check and are written on every call.
                EmailBody += "Amount=" + MHF.Amount.ToString("#,##0.##") + "<br>";
                // The key is followed by the name from the related frequency record, for example
                // "3/Monthly". This relies on the FrequencyFrequencyFK navigation being available
                // whenever FrequencyFK is set.
                if (!(MHF.FrequencyFK == null)) EmailBody += "Frequency FK=" + MHF.FrequencyFK + "/" + HttpUtility.HtmlEncode(MHF.FrequencyFrequencyFK.FrequencyName) + "<br>";
                // Currency uses the same key/name pair through CurrencyCurrencyFK.
                if (!(MHF.CurrencyFK == null)) EmailBody += "Currency FK=" + MHF.CurrencyFK + "/" + HttpUtility.HtmlEncode(MHF.CurrencyCurrencyFK.CurrencyName) + "<br>";
                EmailBody += "Date Started=" + MHF.DateStarted.ToString("dd-MMM-yyyy") + "<br>";
                if (!(MHF.DateStopped == null)) EmailBody += "Date Stopped=" + MHF.DateStopped.Value.ToString("dd-MMM-yyyy") + "<br>";
                if (!(MHF.SysRef == null)) EmailBody += "System Reference=" + HttpUtility.HtmlEncode(MHF.SysRef) + "<br>";

				// As with the room category, the parameter value is overwritten with the address
				// found by the lookup.
				EntryUserEmail = Email;
                var EmailUserEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(EntryUserEmail, EmailUserEmail, "", "", EmailBody, Entry_Client.ToUpper() + " MedicalHospitalFee Notification", true);
            }
            if (SmsPhoneNo != "")
			{
                // This is sent whenever a number was found, whether or not an email went out.
                string SmsMessage = "A MedicalHospitalFee Has Been Changed On " + Entry_Client + ".";
                await SendSMS(SmsPhoneNo, SmsMessage, "", "SENDER_ID", "", "");
			}
        }

#endregion

    }
}
