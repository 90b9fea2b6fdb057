/*
 * Sends email and SMS notices after a hotel room amenity, hotel room category, judicial court or
 * medical hospital fee record is created, edited or deleted. Each method asks GetEmailSmsAddress
 * for recipients keyed by the record's table name and EntryID. If an email address comes back, the
 * method builds an HTML body of labelled fields and hands it to SendMail. If a phone number comes
 * back, it sends a short fixed SMS. The methods share no state, and the category method also needs
 * a live HttpContext request so it can link attachment files found on disk.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Builds the amenity email from its two foreign keys, supply date and optional fields.
        /// Only one of the Created By, Updated By or Deleted By lines is added, picked by oAction,
        /// and none is added for any other action value.
        /// </summary>
        public static async Task HotelRoomAmenityEmailSmsReceiverAsync(HotelRoomAmenity HotelRoomAmenity, MyCode.Utils.CrudAction oAction)
        {

            // The client name appears upper-cased in the email subject and unchanged inside the
            // SMS text.
            string ClientName = MyCode.Utils.GetClientName();
            string sEmailRecipient = "";
            string sPhoneRecipient = "";

            (sEmailRecipient, sPhoneRecipient) = await MyCode.Utils.GetEmailSmsAddress(HotelRoomAmenity._TableName, HotelRoomAmenity.EntryID, sEmailRecipient, sPhoneRecipient);

            // An empty address from the lookup means no email is built or sent; the SMS check
            // below runs either way.
            if (sEmailRecipient != "")
            {
                // Every field is written as a comma, a bold label, a colon and the value, then a
                // line break, so each shown line begins with a stray comma.
                string sBody = "A new Hotel Room Amenity has been Added" + ", with the following details: ";
                sBody = sBody + ",  <b> Entry ID  </b> : " + HotelRoomAmenity.EntryID.ToString() + "<br/>";
                if (oAction == MyCode.Utils.CrudAction.Create) sBody = sBody + ",  <b> Created By  </b> : " + HotelRoomAmenity.CreatedBy.ToString() + "<br/>";
                if (oAction == MyCode.Utils.CrudAction.Edit) sBody = sBody + ",  <b> Updated By  </b> : " + HotelRoomAmenity.UpdatedBy.ToString() + "<br/>";
                // A delete reports the record's UpdatedBy value under the Deleted By label.
                if (oAction == MyCode.Utils.CrudAction.Delete) sBody = sBody + ",  <b> Deleted By  </b> : " + HotelRoomAmenity.UpdatedBy.ToString() + "<br/>";
                sBody = sBody + ",  <b> Hotel Room FK  </b> : " + HotelRoomAmenity.HotelRoomFK.ToString() + "<br/>";
                sBody = sBody + ",  <b> Hotel Amenity FK  </b> : " + HotelRoomAmenity.HotelAmenityFK.ToString() + "<br/>";
                // DateSupplied is always written, formatted as abbreviated month, two-digit day,
                // four-digit year and 12-hour time with AM/PM; DateRemoved below uses the same
                // format only when it has a value.
                sBody = sBody + ",  <b> Date Supplied  </b> : " + HotelRoomAmenity.DateSupplied.ToString("MMM dd, yyyy hh:mm tt") + "<br/>";
                if (HotelRoomAmenity.DateRemoved != null) sBody = sBody + ",  <b> Date Removed  </b> : " + HotelRoomAmenity.DateRemoved.Value.ToString("MMM dd, yyyy hh:mm tt") + "<br/>";
                // Free-text fields are HTML-encoded so characters such as < or & in them are not
                // read as markup in the HTML body; numeric keys are appended without encoding.
                if (HotelRoomAmenity.Notes != null) sBody = sBody + ",  <b> Notes  </b> : " + HttpUtility.HtmlEncode(HotelRoomAmenity.Notes) + "<br/>";
                if (HotelRoomAmenity.SysRef != null) sBody = sBody + ",  <b> System Reference  </b> : " + HttpUtility.HtmlEncode(HotelRoomAmenity.SysRef) + "<br/>";

                string oSender = sEmailRecipient;
                string oSenderPassword = await CommonBusinessLogic.GetUserEmail();
                // The subject is the upper-cased client name, two spaces, then the entity label
                // followed by "(s) Notification".
                await MyCode.Utils.SendMail(oSender, oSenderPassword, "", "", sBody, "" + ClientName.ToUpper() + "  Hotel Room Amenity(s) Notification", true, "");

            }
            // Email and SMS are decided separately, so a record can trigger both, one, or neither.
            if (sPhoneRecipient != "")
            {
                // The SMS carries no record fields, only the client name inside a fixed sentence.
                await MyCode.Utils.SendSMS(sPhoneRecipient, "A new Hotel Room Amenity has been created by [ " + ClientName + " ] System.", "", "App", "", "");
            }
        }

        /// <summary>
        /// Follows the same steps as the amenity method, adding rate and period fields and then
        /// links to attachment files that exist on disk.
        /// </summary>
        public static async Task HotelRoomCategoryEmailSmsReceiverAsync(HotelRoomCategory HotelRoomCategory, MyCode.Utils.CrudAction oAction, string sOption = "", bool bOption = false)
        {

            string ClientName = MyCode.Utils.GetClientName();
            string sEmailRecipient = "";
            string sPhoneRecipient = "";

            (sEmailRecipient, sPhoneRecipient) = await MyCode.Utils.GetEmailSmsAddress(HotelRoomCategory._TableName, HotelRoomCategory.EntryID, sEmailRecipient, sPhoneRecipient);

            if (sEmailRecipient != "")
            {
                string sBody = "A new Hotel Room Category has been Added" + ", with the following details: ";
                sBody = sBody + ",  <b> Entry ID  </b> : " + HotelRoomCategory.EntryID.ToString() + "<br/>";
                if (oAction == MyCode.Utils.CrudAction.Create) sBody = sBody + ",  <b> Created By  </b> : " + HotelRoomCategory.CreatedBy.ToString() + "<br/>";
                if (oAction == MyCode.Utils.CrudAction.Edit) sBody = sBody + ",  <b> Updated By  </b> : " + HotelRoomCategory.UpdatedBy.ToString() + "<br/>";
                if (oAction == MyCode.Utils.CrudAction.Delete) sBody = sBody + ",  <b> Deleted By  </b> : " + HotelRoomCategory.UpdatedBy.ToString() + "<br/>";
                sBody = sBody + ",  <b> Hotel FK  </b> : " + HotelRoomCategory.HotelFK.ToString() + "<br/>";
                sBody = sBody + ",  <b> Room Category FK  </b> : " + HotelRoomCategory.RoomCategoryFK.ToString() + "<br/>";
                // Nullable numbers use the "n2" format, so 1234.5 shows as "1,234.50" in an en-US
                // culture, and a room count of 12 shows as "12.00".
                if (HotelRoomCategory.TotalCategoryRooms != null) sBody = sBody + ",  <b> Total Category Rooms  </b> : " + HotelRoomCategory.TotalCategoryRooms.Value.ToString("n2") + "<br/>";
                if (HotelRoomCategory.DailyRate != null) sBody = sBody + ",  <b> Daily Rate  </b> : " + HotelRoomCategory.DailyRate.Value.ToString("n2") + "<br/>";
                if (HotelRoomCategory.DailyRateExtendedCheckOut != null) sBody = sBody + ",  <b> Daily Rate Extended Check Out  </b> : " + HotelRoomCategory.DailyRateExtendedCheckOut.Value.ToString("n2") + "<br/>";
                if (HotelRoomCategory.WeeklyRate != null) sBody = sBody + ",  <b> Weekly Rate  </b> : " + HotelRoomCategory.WeeklyRate.Value.ToString("n2") + "<br/>";
                // MonthlyRate is appended with its default string form, so it gets no fixed
                // decimals or group separators.
                if (HotelRoomCategory.MonthlyRate != null) sBody = sBody + ",  <b> Monthly Rate  </b> : " + HotelRoomCategory.MonthlyRate + "<br/>";
                if (HotelRoomCategory.DateStarted != null) sBody = sBody + ",  <b> Date Started  </b> : " + HotelRoomCategory.DateStarted.Value.ToString("MMM dd, yyyy hh:mm tt") + "<br/>";
                if (HotelRoomCategory.DateStopped != null) sBody = sBody + ",  <b> Date Stopped  </b> : " + HotelRoomCategory.DateStopped.Value.ToString("MMM dd, yyyy hh:mm tt") + "<br/>";
                if (HotelRoomCategory.SysRef != null) sBody = sBody + ",  <b> System Reference  </b> : " + HttpUtility.HtmlEncode(HotelRoomCategory.SysRef) + "<br/>";
                if (HotelRoomCategory.AnnualRate != null) sBody = sBody + ",  <b> Annual Rate  </b> : " + HotelRoomCategory.AnnualRate.Value.ToString("n2") + "<br/>";
                if (HotelRoomCategory.HourlyRate != null) sBody = sBody + ",  <b> Hourly Rate  </b> : " + HotelRoomCategory.HourlyRate.Value.ToString("n2") + "<br/>";
                if (HotelRoomCategory.MinimumHours != null) sBody = sBody + ",  <b> Minimum Hours  </b> : " + HotelRoomCategory.MinimumHours.Value.ToString("n2") + "<br/>";
                // This first fetch of attachments, ordered by the "-EntryID" argument, only
                // decides whether the document folder is checked at all.
                var otHotelRoomCategoryAttachmentList = await HotelRoomCategory.HotelRoomCategoryAttachmentHotelRoomCategoryFKs("-EntryID");
                if (otHotelRoomCategoryAttachmentList.Any())
                {
                    otHotelRoomCategoryAttachmentList = null;
                    // The folder path is ~/Content/Documents/<client>/<EntryID>. MapPath reaches
                    // through HttpContext.Current, so this branch only works during a web request.
                    var sSiteFolder = HttpContext.Current.Server.MapPath("~/Content/Documents/" + ClientName + "/" + HotelRoomCategory.EntryID.ToString());
                    // If the record has attachment rows but no folder exists, no attachment
                    // heading or links are added and the email still goes out.
                    if (Directory.Exists(sSiteFolder))
                    {
                        sBody += "<br/> The following Attachment(s) have been Added: <br/>";
                        string siteRootFolder = HttpContext.Current.Server.MapPath("~/");
                        string siteFolderName = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string FullPathName = sSiteFolder.Replace(siteRootFolder, siteFolderName).Replace("\\", "/");
                        // The attachment list is fetched again here, and the links follow the
                        // order it returns.
                        foreach (var item in await HotelRoomCategory.HotelRoomCategoryAttachmentHotelRoomCategoryFKs("-EntryID"))
                        {
                            // Null entries in the list are skipped.
                            if (item != null)
                            {
                                // A link is written only when the named file is actually in the
                                // folder; rows whose file is gone are left out without notice.
                                if (File.Exists(Path.Combine(sSiteFolder, item.Filename)))
                                {
                                    // UrlEncode turns spaces into "+", so they are replaced with
                                    // "%20". For example, "my file.pdf" becomes "my%20file.pdf" in
                                    // the link.
                                    string sFullPathName = FullPathName + "/" + HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");
                                    // Each link opens in a new tab and shows its own full URL as
                                    // the link text.
                                    sBody = sBody + "<a target=\"_blank\" href=\"" + sFullPathName + "\">" + sFullPathName + "</a>" + "<br/>";
                                    sFullPathName = null;
                                }
                            }
                        }
                        siteRootFolder = null;
                        siteFolderName = null;
                        FullPathName = null;
                    }
                    sSiteFolder = null;
                }

                string oSender = sEmailRecipient;
                string oSenderPassword = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(oSender, oSenderPassword, "", "", sBody, "" + ClientName.ToUpper() + "  Hotel Room Category(s) Notification", true, "");

            }
            if (sPhoneRecipient != "")
            {
                await MyCode.Utils.SendSMS(sPhoneRecipient, "A new Hotel Room Category has been created by [ " + ClientName + " ] System.", "", "App", "", "");
            }
        }

        /// <summary>
        /// Follows the same steps as the amenity method, with the court name, address, department
        /// and optional reference as fields.
        /// </summary>
        public static async Task JudicialCourtEmailSmsReceiverAsync(JudicialCourt JudicialCourt, MyCode.Utils.CrudAction oAction, string sOption = "", bool bOption = false)
        {

            string ClientName = MyCode.Utils.GetClientName();
            string sEmailRecipient = "";
            string sPhoneRecipient = "";

            (sEmailRecipient, sPhoneRecipient) = await MyCode.Utils.GetEmailSmsAddress(JudicialCourt._TableName, JudicialCourt.EntryID, sEmailRecipient, sPhoneRecipient);

            if (sEmailRecipient != "")
            {
                string sBody = "A new Judicial Court has been Added" + ", with the following details: ";
                sBody = sBody + ",  <b> Entry ID  </b> : " + JudicialCourt.EntryID.ToString() + "<br/>";
                if (oAction == MyCode.Utils.CrudAction.Create) sBody = sBody + ",  <b> Created By  </b> : " + JudicialCourt.CreatedBy.ToString() + "<br/>";
                if (oAction == MyCode.Utils.CrudAction.Edit) sBody = sBody + ",  <b> Updated By  </b> : " + JudicialCourt.UpdatedBy.ToString() + "<br/>";
                if (oAction == MyCode.Utils.CrudAction.Delete) sBody = sBody + ",  <b> Deleted By  </b> : " + JudicialCourt.UpdatedBy.ToString() + "<br/>";
                // CourtName is always encoded and written, with no null check.
                sBody = sBody + ",  <b> Court Name  </b> : " + HttpUtility.HtmlEncode(JudicialCourt.CourtName) + "<br/>";
                // The address line shows AddressLocationFK, a slash, then the encoded text that
                // GetAddressLocation returns for AddressLocationAddressLocationFK.
                sBody = sBody + ",  <b> Address Location  </b> : " + JudicialCourt.AddressLocationFK.ToString() + "/" + HttpUtility.HtmlEncode(CommonBusinessLogic.GetAddressLocation(JudicialCourt.AddressLocationAddressLocationFK)) + "<br/>";
                sBody = sBody + ",  <b> Department  </b> : " + JudicialCourt.DepartmentFK.ToString() + "<br/>";
                if (JudicialCourt.SysRef != null) sBody = sBody + ",  <b> System Reference  </b> : " + HttpUtility.HtmlEncode(JudicialCourt.SysRef) + "<br/>";

                string oSender = sEmailRecipient;
                string oSenderPassword = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(oSender, oSenderPassword, "", "", sBody, "" + ClientName.ToUpper() + "  Judicial Court(s) Notification", true, "");

            }
            if (sPhoneRecipient != "")
            {
                await MyCode.Utils.SendSMS(sPhoneRecipient, "A new Judicial Court has been created by [ " + ClientName + " ] System.", "", "App", "", "");
            }
        }

        /// <summary>
        /// This email carries only the EntryID and the one user line chosen by oAction, with no fee
        /// fields.
        /// </summary>
        public static async Task MedicalHospitalFeeEmailSmsReceiverAsync(MedicalHospitalFee MedicalHospitalFee, MyCode.Utils.CrudAction oAction, string sOption = "", bool bOption = false)
        {

            string ClientName = MyCode.Utils.GetClientName();
            string sEmailRecipient = "";
            string sPhoneRecipient = "";

            (sEmailRecipient, sPhoneRecipient) = await MyCode.Utils.GetEmailSmsAddress(MedicalHospitalFee._TableName, MedicalHospitalFee.EntryID, sEmailRecipient, sPhoneRecipient);

            if (sEmailRecipient != "")
            {
                string sBody = "A new Medical Hospital Fee has been Added" + ", with the following details: ";
                sBody = sBody + ",  <b> Entry ID  </b> : " + MedicalHospitalFee.EntryID.ToString() + "<br/>";
                if (oAction == MyCode.Utils.CrudAction.Create) sBody = sBody + ",  <b> Created By  </b> : " + MedicalHospitalFee.CreatedBy.ToString() + "<br/>";
                if (oAction == MyCode.Utils.CrudAction.Edit) sBody = sBody + ",  <b> Updated By  </b> : " + MedicalHospitalFee.UpdatedBy.ToString() + "<br/>";
                if (oAction == MyCode.Utils.CrudAction.Delete) sBody = sBody + ",  <b> Deleted By  </b> : " + MedicalHospitalFee.UpdatedBy.ToString() + "<br/>";

                string oSender = sEmailRecipient;
                string oSenderPassword = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(oSender, oSenderPassword, "", "", sBody, "" + ClientName.ToUpper() + "  Medical Hospital Fee(s) Notification", true, "");

            }
            if (sPhoneRecipient != "")
            {
                await MyCode.Utils.SendSMS(sPhoneRecipient, "A new Medical Hospital Fee has been created by [ " + ClientName + " ] System.", "", "App", "", "");
            }
        }


    }



}
