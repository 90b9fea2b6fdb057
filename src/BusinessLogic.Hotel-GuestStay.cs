/*
 * Sends change alerts for hotel records: hotels, hotel amenities, guest booking amenities and
 * guest stays. Every sender follows the same path. It reads the client name and looks up email and
 * SMS addresses for the record's table and EntryID. If the email address is non-empty, it builds
 * an HTML body one "<br />"-terminated line at a time and mails it to that address, with the
 * current user's email as the second address. If the SMS address is non-empty, it then sends a
 * fixed SMS. Only the hotel sender adds links to attachment files found on disk.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Besides the shared fields, this sender lists links to attachment files. The list appears
        /// only when attachment records exist and this client's folder for the EntryID exists on
        /// disk. UserID and redirectToDetails are not read here.
        /// </summary>
        public static async Task SendHotelAttachment(Hotel dataItem, Utils.CrudAction crudAction, string UserID, bool redirectToDetails)
        {
            // get the email settings
            string msClientName = Utils.GetClientName();
            string strEmailNotify = "";
            string strSmsNotify = "";
            (strEmailNotify, strSmsNotify) = await Utils.GetEmailSmsAddress(dataItem._TableName, dataItem.EntryID, strEmailNotify, strSmsNotify);
            if (strEmailNotify != "")
            {
                // The nested conditional maps Create to "Created", Edit to "Modified" and any
                // other action to "Deleted".
                string htmlBody = "Entity: <b>Hotel</b> has been " + (crudAction == Utils.CrudAction.Create ? "Created" : (crudAction == Utils.CrudAction.Edit ? "Modified" : "Deleted")) + "<br />";
                htmlBody += "EntryID: " + dataItem.EntryID.ToString() + "<br />";
                if (crudAction == Utils.CrudAction.Create) htmlBody += "CreatedBy: " + dataItem.CreatedBy.ToString() + "<br />";
                if (crudAction == Utils.CrudAction.Edit) htmlBody += "UpdatedBy: " + dataItem.UpdatedBy.ToString() + "<br />";
                if (crudAction == Utils.CrudAction.Delete) htmlBody += "DeletedBy: " + dataItem.UpdatedBy.ToString() + "<br />";
                htmlBody += "HotelName: " + dataItem.HotelName + "<br />";
                // The raw key and the location text resolved from AddressLocationAddressLocationFK
                // are joined by a slash.
                htmlBody += "AddressLocation: " + dataItem.AddressLocationFK + "/" + CommonBusinessLogic.GetAddressLocation(dataItem.AddressLocationAddressLocationFK) + "<br />";
                htmlBody += "HotelOwner: " + dataItem.HotelOwnerFK + "<br />";
                // Nullable fields are appended only when set. The int cast with format "0" prints
                // a capacity of 40 as "40".
                if (dataItem.RoomCapacity != null) htmlBody += "RoomCapacity: " + ((int)dataItem.RoomCapacity).ToString("0") + "<br />";
                if (dataItem.SysRef != null) htmlBody += "SysRef: " + dataItem.SysRef + "<br />";
                if (dataItem.DepartmentFK != null) htmlBody += "Department: " + ((int)dataItem.DepartmentFK).ToString("0") + "<br />";
                // get attachments 
                var HotelAttachmentDataItems = await dataItem.HotelAttachmentHotelFKs("");
                // This first fetch only answers whether any attachment records exist.
                if (HotelAttachmentDataItems.Any())
                {
                    HotelAttachmentDataItems = null; // Let them get loaded again
                    // MapPath turns the virtual folder for this client and EntryID into a physical
                    // path. That path is tested with Directory.Exists, used to check each file,
                    // and converted to a URL below.
                    string AttachmentsHotel = @HttpContext.Current.Server.MapPath(@"/__ERP_Attachments/" + msClientName + @"/" + dataItem.EntryID);
                    // When the folder is missing, no list is added, even though records exist.
                    if (Directory.Exists(AttachmentsHotel))
                    {
                        htmlBody += "<ul>";
                        // This is the site's physical root, which is stripped from the folder path
                        // below.
                        string serverRoot = HttpContext.Current.Server.MapPath(@"/");
                        string siteRoot = HttpContext.Current.Request.Url.Scheme + @"://" + HttpContext.Current.Request.Url.Authority + @"/"; // This keeps the solution dynamic regardless of what site is being ran
                        // The physical root is swapped for the request's scheme and authority,
                        // then backslashes become slashes. With root C:\site\ and folder
                        // C:\site\__ERP_Attachments\north\7, the result is the scheme and
                        // authority followed by __ERP_Attachments/north/7. The swap only takes
                        // effect when the folder path starts with exactly the root text.
                        string AttachmentsURL = AttachmentsHotel.Replace(serverRoot, siteRoot).Replace(@"\", @"/"); // Create the url
                        // The records are fetched again here to drive the loop.
                        foreach (var HotelAttachmentDataItem in await dataItem.HotelAttachmentHotelFKs(""))
                        {
                            // Null entries in the returned collection are skipped.
                            if (HotelAttachmentDataItem != null)
                            {
                                // A record whose file is absent from the folder gets no link and
                                // no notice in the body.
                                if (File.Exists(Path.Combine(AttachmentsHotel, HotelAttachmentDataItem.Filename)))
                                {
                                    // UrlEncode writes spaces as "+", which is then swapped for
                                    // "%20", so "my file.pdf" becomes "my%20file.pdf".
                                    string url = AttachmentsURL + @"/" + HttpUtility.UrlEncode(HotelAttachmentDataItem.Filename).Replace(@"+", "%20");
                                    // The same URL serves as both the href and the visible link
                                    // text.
                                    htmlBody += "<li><a href=\"" + url + "\" target=\"_blank\">" + url + "</a></li>";
                                }
                            }
                        }
                        // The closing tag is added whenever the folder exists, so zero matching
                        // files leave an empty list in the body.
                        htmlBody += "</ul>";
                        AttachmentsURL = null;
                    }
                    AttachmentsHotel = null;
                }
                string emailAddress = strEmailNotify;
                string sAgentEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject upper-cases the client name, e.g. "Entity NORTH Notification!". An
                // exception thrown here ends the method before the SMS branch.
                await Utils.SendMail(emailAddress, sAgentEmail, "", "", htmlBody, "Entity " + msClientName.ToUpper() + " Notification!", true, "");
            }
            // This is tested regardless of the email branch, so both channels can fire for one
            // change.
            if (strSmsNotify != "")
            {
                // The SMS text is fixed apart from the client name and includes no record fields.
                await Utils.SendSMS(strSmsNotify, "Entity " + msClientName + " has raised a notification for your attention!", "", "123", "", "");
            }
        }
        /// <summary>
        /// Same flow as the hotel sender, without attachments. Several keys are printed beside the
        /// text returned by BusinessLogic lookups, in the form "key | text".
        /// </summary>
        public static async Task SendHotelAmenity(HotelAmenity dataItem, Utils.CrudAction crudAction, string UserID, bool redirectToDetails)
        {
            // get the email settings
            string msClientName = Utils.GetClientName();
            string strEmailNotify = "";
            string strSmsNotify = "";
            (strEmailNotify, strSmsNotify) = await Utils.GetEmailSmsAddress(dataItem._TableName, dataItem.EntryID, strEmailNotify, strSmsNotify);
            if (strEmailNotify != "")
            {
                string htmlBody = "Entity: <b>HotelAmenity</b> has been " + (crudAction == Utils.CrudAction.Create ? "Created" : (crudAction == Utils.CrudAction.Edit ? "Modified" : "Deleted")) + "<br />";
                htmlBody += "EntryID: " + dataItem.EntryID.ToString() + "<br />";
                if (crudAction == Utils.CrudAction.Create) htmlBody += "CreatedBy: " + dataItem.CreatedBy.ToString() + "<br />";
                if (crudAction == Utils.CrudAction.Edit) htmlBody += "UpdatedBy: " + dataItem.UpdatedBy.ToString() + "<br />";
                // For deletions the name comes from DeletedBy here, whereas the other senders in
                // this file read UpdatedBy.
                if (crudAction == Utils.CrudAction.Delete) htmlBody += "DeletedBy: " + dataItem.DeletedBy.ToString() + "<br />";
                htmlBody += "Amenity: " + BusinessLogic.GetAmenity(dataItem.AmenityAmenityFK) + "<br />";
                htmlBody += "Hotel: " + dataItem.HotelFK + " | " + dataItem.HotelHotelName + "<br />";
                htmlBody += "StandardItem: " + dataItem.StandardItemFK + " | " + BusinessLogic.GetStandardItem(dataItem.StandardItemStandardItemFK) + "<br />";
                htmlBody += "Unit: " + dataItem.UnitFK + " | " + BusinessLogic.GetUnit(dataItem.UnitUnitFK) + "<br />";
                // The billing service item text is resolved from StandardItemStandardItemFK, the
                // same value passed to GetStandardItem above.
                htmlBody += "BillingServiceItemFK: " + BusinessLogic.GetBillingServiceItem(dataItem.StandardItemStandardItemFK) + "<br />";
                // The int cast drops any fraction before the "0.00" format is applied, so 3.75
                // prints as "3.00".
                if (dataItem.DefaultQuantity != null) htmlBody += "DefaultQuantity: " + ((int)dataItem.DefaultQuantity).ToString("0.00") + "<br />";
                htmlBody += "Active: " + dataItem.Active + "<br />";
                // SysRef is always appended here, passed through DecodeFromXSS and then
                // HtmlEncode. The other senders append SysRef raw and only when it is non-null.
                htmlBody += "SysRef: " + HttpUtility.HtmlEncode(Utils.DecodeFromXSS(dataItem.SysRef)) + "<br />";
                htmlBody += "DepartmentFK: " + dataItem.DepartmentFK + " | " + BusinessLogic.GetDepartment(dataItem.DepartmentDepartmentFK) + "<br />";
                string emailAddress = strEmailNotify;
                string sAgentEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailAddress, sAgentEmail, "", "", htmlBody, "Entity " + msClientName.ToUpper() + " Notification!", true, "");
            }
            if (strSmsNotify != "")
            {
                await Utils.SendSMS(strSmsNotify, "Entity " + msClientName + " has raised a notification for your attention!", "", "123", "", "");
            }
        }
        /// <summary>
        /// Takes only the record and the action. Quantity, notes, stop date and billing fields are
        /// appended only when set.
        /// </summary>
        public static async Task SendGuestBookingAmenity(GuestBookingAmenity dataItem, Utils.CrudAction crudAction)
        {
            // get the email settings
            string msClientName = Utils.GetClientName();
            string strEmailNotify = "";
            string strSmsNotify = "";
            (strEmailNotify, strSmsNotify) = await Utils.GetEmailSmsAddress(dataItem._TableName, dataItem.EntryID, strEmailNotify, strSmsNotify);
            if (strEmailNotify != "")
            {
                string htmlBody = "Entity: <b>GuestBookingAmenity</b> has been " + (crudAction == Utils.CrudAction.Create ? "Created" : (crudAction == Utils.CrudAction.Edit ? "Modified" : "Deleted")) + "<br />";
                htmlBody += "EntryID: " + dataItem.EntryID.ToString() + "<br />";
                if (crudAction == Utils.CrudAction.Create) htmlBody += "CreatedBy: " + dataItem.CreatedBy.ToString() + "<br />";
                if (crudAction == Utils.CrudAction.Edit) htmlBody += "UpdatedBy: " + dataItem.UpdatedBy.ToString() + "<br />";
                if (crudAction == Utils.CrudAction.Delete) htmlBody += "DeletedBy: " + dataItem.UpdatedBy.ToString() + "<br />";
                htmlBody += "BookedBy: " + dataItem.BookedBy + "<br />";
                htmlBody += "HotelAmenity: " + dataItem.HotelAmenityFK + "<br />";
                if (dataItem.Quantity != null) htmlBody += "Quantity: " + ((int)dataItem.Quantity).ToString("0") + "<br />";
                if (dataItem.Notes != null) htmlBody += "Notes: " + dataItem.Notes + "<br />";
                // The 12-hour format with an AM/PM designator prints a time of 14:05 as "02:05:00
                // PM" after the date part.
                htmlBody += "DateStarted: " + dataItem.DateStarted.ToString("MM/dd/yyyy hh:mm:ss tt") + "<br />";
                if (dataItem.DateStopped != null) htmlBody += "DateStopped: " + ((DateTime)dataItem.DateStopped).ToString("MM/dd/yyyy hh:mm:ss tt") + "<br />";
                // BillTo and BillingServiceItemFK print as bare integers, not as resolved names.
                if (dataItem.BillTo != null) htmlBody += "BillTo: " + ((int)dataItem.BillTo).ToString("0") + "<br />";
                if (dataItem.BillingServiceItemFK != null) htmlBody += "BillingServiceItem: " + ((int)dataItem.BillingServiceItemFK).ToString("0") + "<br />";
                if (dataItem.SysRef != null) htmlBody += "SysRef: " + dataItem.SysRef + "<br />";
                string emailAddress = strEmailNotify;
                string sAgentEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailAddress, sAgentEmail, "", "", htmlBody, "Entity " + msClientName.ToUpper() + " Notification!", true, "");
            }
            if (strSmsNotify != "")
            {
                await Utils.SendSMS(strSmsNotify, "Entity " + msClientName + " has raised a notification for your attention!", "", "123", "", "");
            }
        }
        /// <summary>
        /// Same pattern for a guest stay: check-in is always shown, while rate, check-out and
        /// billing fields appear only when set.
        /// </summary>
        public static async Task SendGuestStay(GuestStay dataItem, Utils.CrudAction crudAction, string UserID, bool redirectToDetails)
        {
            // get the email settings
            string msClientName = Utils.GetClientName();
            string strEmailNotify = "";
            string strSmsNotify = "";
            (strEmailNotify, strSmsNotify) = await Utils.GetEmailSmsAddress(dataItem._TableName, dataItem.EntryID, strEmailNotify, strSmsNotify);
            if (strEmailNotify != "")
            {
                string htmlBody = "Entity: <b>GuestStay</b> has been " + (crudAction == Utils.CrudAction.Create ? "Created" : (crudAction == Utils.CrudAction.Edit ? "Modified" : "Deleted")) + "<br />";
                htmlBody += "EntryID: " + dataItem.EntryID.ToString() + "<br />";
                if (crudAction == Utils.CrudAction.Create) htmlBody += "CreatedBy: " + dataItem.CreatedBy.ToString() + "<br />";
                if (crudAction == Utils.CrudAction.Edit) htmlBody += "UpdatedBy: " + dataItem.UpdatedBy.ToString() + "<br />";
                if (crudAction == Utils.CrudAction.Delete) htmlBody += "DeletedBy: " + dataItem.UpdatedBy.ToString() + "<br />";
                htmlBody += "GuestRegistration: " + dataItem.GuestRegistrationFK + "<br />";
                htmlBody += "HotelRoom: " + dataItem.HotelRoomFK + "<br />";
                htmlBody += "Checkin: " + dataItem.Checkin.ToString("MM/dd/yyyy hh:mm:ss tt") + "<br />";
                // If RoomRate carries a fraction, the int cast truncates it, so 120.75 shows as
                // "120".
                if (dataItem.RoomRate != null) htmlBody += "RoomRate: " + ((int)dataItem.RoomRate).ToString("0") + "<br />";
                if (dataItem.Checkout != null) htmlBody += "Checkout: " + ((DateTime)dataItem.Checkout).ToString("MM/dd/yyyy hh:mm:ss tt") + "<br />";
                // A bool prints as "True" or "False".
                htmlBody += "IsExtendedCheckout: " + dataItem.IsExtendedCheckout + "<br />";
                if (dataItem.BillingServiceItemFK != null) htmlBody += "BillingServiceItem: " + ((int)dataItem.BillingServiceItemFK).ToString("0") + "<br />";
                if (dataItem.BillTo != null) htmlBody += "BillTo: " + ((int)dataItem.BillTo).ToString("0") + "<br />";
                if (dataItem.Notes != null) htmlBody += "Notes: " + dataItem.Notes + "<br />";
                if (dataItem.SysRef != null) htmlBody += "SysRef: " + dataItem.SysRef + "<br />";
                string emailAddress = strEmailNotify;
                string sAgentEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailAddress, sAgentEmail, "", "", htmlBody, "Entity " + msClientName.ToUpper() + " Notification!", true, "");
            }
            // As in the other senders, the SMS is sent independently of the email and carries only
            // the client name.
            if (strSmsNotify != "")
            {
                await Utils.SendSMS(strSmsNotify, "Entity " + msClientName + " has raised a notification for your attention!", "", "123", "", "");
            }
        }
    }
}
