/*
 * Builds HTML notification e-mails and optional SMS messages for TripTicket, UserData, UserDevice
 * and UserSession records after a create, edit or delete. Each static method gets the client name
 * and awaits Utils.GetEmailSmsAddress for the record's table and EntryID. It uses the first
 * returned value as the mail recipient and the second as the SMS target. The mail body is a run of
 * bold-labelled lines, one per field: text is HTML-encoded, nullable fields are skipped when null
 * and password fields are masked. The current user's e-mail is fetched only once a mail is about
 * to be sent.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// For a TripTicket, mails a summary of the ticket's keys and amounts and then sends a
        /// fixed confirmation SMS. The action only picks the Created By or Updated By line.
        /// </summary>
        async public static Task SendMailTripTicketAsync(TripTicket dataRow, Utils.CrudAction action, string AppPath, bool isLoginHTML = false)
        {
            var ClientName = Utils.GetClientName();

            // Despite its name, mobileNumber receives the first tuple element, which is used below
            // as the mail recipient. email receives the second element and is used as the SMS
            // target.
            string mobileNumber = "";
            string email = "";
            (mobileNumber, email) = await Utils.GetEmailSmsAddress(dataRow._TableName, dataRow.EntryID, mobileNumber, email);

            if (mobileNumber != "")
            {
                var subject = "New TripTicket form received";
                var emailMessage = "New TripTicket form has been received. Below is the summary: <br /><br />";

                // HtmlEncode turns characters such as < and & into entities, so record text shows
                // literally in the HTML body. For EntryID 42 the line shows 42 after the bold File
                // Number label.
                emailMessage += "<strong>File Number <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.EntryID) + "<br />";

                if (action == Utils.CrudAction.Create) emailMessage += "<strong>Created By <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.CreatedBy) + "<br />";
                if (action == Utils.CrudAction.Edit) emailMessage += "<strong>Updated By <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.UpdatedBy) + "<br />";
                if (action == Utils.CrudAction.Delete) emailMessage += "<strong>Updated By <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.UpdatedBy) + "<br />";

                emailMessage += "<strong>TripFK <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.TripFK) + "<br />";
                // Nullable keys and amounts are printed only when they have a value, using the n
                // format. That format adds group separators and two decimals, so 1234 shows as
                // 1,234.00 under an en-US culture.
                if (dataRow.FareTypeFK.HasValue) emailMessage += "<strong>FareTypeFK <span style='color:#f37ac1'>#</span>: </strong>" + dataRow.FareTypeFK.Value.ToString("n") + "<br />";
                if (dataRow.TicketTypeFK.HasValue) emailMessage += "<strong>TicketTypeFK <span style='color:#f37ac1'>#</span>: </strong>" + dataRow.TicketTypeFK.Value.ToString("n") + "<br />";
                if (dataRow.TicketTenorFK.HasValue) emailMessage += "<strong>TicketTenorFK <span style='color:#f37ac1'>#</span>: </strong>" + dataRow.TicketTenorFK.Value.ToString("n") + "<br />";
                if (dataRow.AmountPaid.HasValue) emailMessage += "<strong>AmountPaid <span style='color:#f37ac1'>#</span>: </strong>" + dataRow.AmountPaid.Value.ToString("n") + "<br />";

                if (dataRow.TransactionFee.HasValue) emailMessage += "<strong>TransactionFee <span style='color:#f37ac1'>#</span>: </strong>" + dataRow.TransactionFee.Value.ToString("n") + "<br />";

                // TicketID is checked for null, whereas TripFK and ChatLoginFK are always printed.
                if (dataRow.TicketID != null) emailMessage += "<strong>TicketID <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.TicketID) + "<br />";

                emailMessage += "<strong>ChatLoginFK <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.ChatLoginFK) + "<br />";

                if (dataRow.SysRef != null) emailMessage += "<strong>SysRef <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.SysRef) + "<br />";


                var to = mobileNumber;
                // The current user's address goes in the second argument. The summary goes fifth
                // and the client-prefixed subject sixth, the same slots the _AML methods use for
                // their summary and header.
                var cc = await CommonBusinessLogic.GetUserEmail();
                
                await Utils.SendMail(to, cc, "", "", emailMessage, ClientName.ToUpper() + " - " + subject, true, "");
            }

            if (email != "")
            {

                // The SMS goes out whether or not a mail was sent. It carries no record details,
                // only the client name.
                await Utils.SendSMS(email, ClientName + ": Your form has been received.", "", "2929", "", "");
            }
        }

        /// <summary>
        /// Mails a full UserData summary, including links to any uploaded attachments still found
        /// on disk, and then sends the same confirmation SMS as TripTicket.
        /// </summary>
        async public static Task SendMailUserDataAsync(UserData dataRow, Utils.CrudAction action, string AppPath, bool isLoginHTML = false)
        {
            var ClientName = Utils.GetClientName();

            string mobileNumber = "";
            string email = "";
            (mobileNumber, email) = await Utils.GetEmailSmsAddress(dataRow._TableName, dataRow.EntryID, mobileNumber, email);

            if (mobileNumber != "")
            {
                var subject = "New UserData form received";
                var emailMessage = "New UserData form has been received. Below is the summary: <br /><br />";

                emailMessage += "<strong>File Number <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.EntryID) + "<br />";

                if (action == Utils.CrudAction.Create) emailMessage += "<strong>Created By <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.CreatedBy) + "<br />";
                if (action == Utils.CrudAction.Edit) emailMessage += "<strong>Updated By <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.UpdatedBy) + "<br />";
                if (action == Utils.CrudAction.Delete) emailMessage += "<strong>Updated By <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.UpdatedBy) + "<br />";

                emailMessage += "<strong>Email <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.Email) + "<br />";
                emailMessage += "<strong>FirstName <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.FirstName) + "<br />";
                if (dataRow.MiddleName != null) emailMessage += "<strong>MiddleName <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.MiddleName) + "<br />";
                emailMessage += "<strong>LastName <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.LastName) + "<br />";
                if (dataRow.DisplayName != null) emailMessage += "<strong>DisplayName <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.DisplayName) + "<br />";
                if (dataRow.TitleFK.HasValue) emailMessage += "<strong>TitleFK <span style='color:#f37ac1'>#</span>: </strong>" + dataRow.TitleFK.Value.ToString("n") + "<br />";
                // BirthDate is printed without a null check as a two-digit day, abbreviated month
                // name and four-digit year joined by hyphens. The month name follows the current
                // culture.
                emailMessage += "<strong>BirthDate <span style='color:#f37ac1'>#</span>: </strong>" + dataRow.BirthDate.ToString("dd-MMM-yyyy") + "<br />";
                if (dataRow.CompanyName != null) emailMessage += "<strong>CompanyName <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.CompanyName) + "<br />";
                // Boolean flags are appended without encoding and print as True or False.
                emailMessage += "<strong>IsAdmin <span style='color:#f37ac1'>#</span>: </strong>" + dataRow.IsAdmin + "<br />";
                emailMessage += "<strong>IsActive <span style='color:#f37ac1'>#</span>: </strong>" + dataRow.IsActive + "<br />";
                emailMessage += "<strong>IsEmailVerified <span style='color:#f37ac1'>#</span>: </strong>" + dataRow.IsEmailVerified + "<br />";
                emailMessage += "<strong>IsSuspended <span style='color:#f37ac1'>#</span>: </strong>" + dataRow.IsSuspended + "<br />";
                emailMessage += "<strong>IsAgreeWithTermsAndConditions <span style='color:#f37ac1'>#</span>: </strong>" + dataRow.IsAgreeWithTermsAndConditions + "<br />";
                emailMessage += "<strong>IsSubscribeToNewsLetter <span style='color:#f37ac1'>#</span>: </strong>" + dataRow.IsSubscribeToNewsLetter + "<br />";
                if (dataRow.EmailGuid != null) emailMessage += "<strong>EmailGuid <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.EmailGuid) + "<br />";
                // For the three password fields only their presence is reported. A non-null value
                // prints eight asterisks, and a null one leaves the line out.
                if (dataRow.Password != null) emailMessage += "<strong>Password <span style='color:#f37ac1'>#</span>: </strong>" + "********" + "<br />";
                if (dataRow.ReadOnlyPassword != null) emailMessage += "<strong>ReadOnlyPassword <span style='color:#f37ac1'>#</span>: </strong>" + "********" + "<br />";
                if (dataRow.SmsPassword != null) emailMessage += "<strong>SmsPassword <span style='color:#f37ac1'>#</span>: </strong>" + "********" + "<br />";
                if (dataRow.ipAddress != null) emailMessage += "<strong>ipAddress <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.ipAddress) + "<br />";
                emailMessage += "<strong>IsEmployee <span style='color:#f37ac1'>#</span>: </strong>" + dataRow.IsEmployee + "<br />";
                emailMessage += "<strong>IsCustomer <span style='color:#f37ac1'>#</span>: </strong>" + dataRow.IsCustomer + "<br />";
                if (dataRow.DeviceToken != null) emailMessage += "<strong>DeviceToken <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.DeviceToken) + "<br />";
                if (dataRow.SysRef != null) emailMessage += "<strong>SysRef <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.SysRef) + "<br />";


                // The attachment query is awaited here only to test for any rows, and again below
                // to iterate them, so the data source is queried twice.
                if ((await dataRow.UserDataAttachmentUserDataFKs("AllData&Filters;")).Any())
                {
                    // Attachments are looked up under Uploads, then the client name, then the
                    // EntryID, below the site root. MapPath goes through HttpContext.Current,
                    // which is null outside request handling.
                    var rootFolder = HttpContext.Current.Server.MapPath($@"~/Uploads/{ClientName}/{dataRow.EntryID}");

                    // If that folder is missing, no attachment section is added, even when the
                    // query returned rows.
                    if (System.IO.Directory.Exists(rootFolder))
                    {
                        // The heading is added as soon as the folder exists, before any single
                        // file is checked.
                        emailMessage += "<br />Attachments:" + "<ul>";

                        var serverFolder = HttpContext.Current.Server.MapPath(@"~/"); ;
                        var httpFolder = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var mailFolder = rootFolder.Replace(serverFolder, httpFolder).Replace(@"\", "/");

                        var AttachmentsFileList = await dataRow.UserDataAttachmentUserDataFKs("AllData&Filters;");
                        foreach (var filename in AttachmentsFileList)
                        {
                            // Null entries in the result are skipped before their Filename is
                            // read.
                            if (filename is null) continue;

                            var FilePath = System.IO.Path.Combine(rootFolder, filename.Filename);
                            // A row whose file is no longer on disk gets no link, so the list
                            // shows only files that are present.
                            if (System.IO.File.Exists(FilePath))
                            {
                                // UrlEncode writes spaces as +, which is then replaced by %20, so
                                // my report.pdf becomes my%20report.pdf. A literal + in a name was
                                // already encoded as %2b and is left alone.
                                string itemLink = mailFolder + "/" + System.Web.HttpUtility.UrlEncode(filename.Filename).Replace(@"+", "%20");
                                // The link is attribute-encoded for the href and HTML-encoded for
                                // the visible text, so the same address appears in both places.
                                emailMessage += "<li><a href='" + HttpUtility.HtmlAttributeEncode(itemLink) + "'>" + HttpUtility.HtmlEncode(itemLink) + "</a> (<i>Right click then save as</i>)</li>";
                            }
                        }
                    }
                }


                var to = mobileNumber;
                var cc = await CommonBusinessLogic.GetUserEmail();
                
                await Utils.SendMail(to, cc, "", "", emailMessage, ClientName.ToUpper() + " - " + subject, true, "");
            }

            if (email != "")
            {

                await Utils.SendSMS(email, ClientName + ": Your form has been received.", "", "2929", "", "");
            }
        }

        /// <summary>
        /// Mails a UserDevice summary that includes the customer's corporate or non-corporate name,
        /// and then sends the confirmation SMS.
        /// </summary>
        async public static Task SendMailUserDeviceAsync(UserDevice dataRow, Utils.CrudAction action, string AppPath, bool isLoginHTML = false)
        {
            var ClientName = Utils.GetClientName();

            string mobileNumber = "";
            string email = "";
            (mobileNumber, email) = await Utils.GetEmailSmsAddress(dataRow._TableName, dataRow.EntryID, mobileNumber, email);

            if (mobileNumber != "")
            {
                var subject = "New UserDevice form received";
                var emailMessage = "New UserDevice form has been received. Below is the summary: <br /><br />";

                emailMessage += "<strong>File Number <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.EntryID) + "<br />";

                if (action == Utils.CrudAction.Create) emailMessage += "<strong>Created By <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.CreatedBy) + "<br />";
                if (action == Utils.CrudAction.Edit) emailMessage += "<strong>Updated By <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.UpdatedBy) + "<br />";
                if (action == Utils.CrudAction.Delete) emailMessage += "<strong>Updated By <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.UpdatedBy) + "<br />";

                // CustomerCustomerFK must be loaded, and whichever of CorporateFK or
                // NoncorporateFK has a value needs its navigation loaded too. Otherwise a
                // NullReferenceException stops both the mail and the SMS. Both names print under
                // the CorporateFullName# label, so a customer with both keys set gets two such
                // lines.
                if (dataRow.CustomerCustomerFK.CorporateFK.HasValue) emailMessage += "<strong>CorporateFullName#: </strong>" + HttpUtility.HtmlEncode(dataRow.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "<br />";
                if (dataRow.CustomerCustomerFK.NoncorporateFK.HasValue) emailMessage += "<strong>CorporateFullName#: </strong>" + HttpUtility.HtmlEncode(dataRow.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "<br />";
                emailMessage += "<strong>DeviceID <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.DeviceID) + "<br />";
                emailMessage += "<strong>StartDate <span style='color:#f37ac1'>#</span>: </strong>" + dataRow.StartDate.ToString("dd-MMM-yyyy") + "<br />";
                if (dataRow.EndDate.HasValue) emailMessage += "<strong>EndDate <span style='color:#f37ac1'>#</span>: </strong>" + dataRow.EndDate.Value.ToString("dd-MMM-yyyy") + "<br />";
                emailMessage += "<strong>MobileNo <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.MobileNo) + "<br />";
                if (dataRow.GoogleStreetName != null) emailMessage += "<strong>GoogleStreetName <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.GoogleStreetName) + "<br />";
                // Lat and Lng also use the n format, which keeps two decimals, so 12.34567 shows
                // as 12.35 under an en-US culture.
                if (dataRow.Lat.HasValue) emailMessage += "<strong>Lat <span style='color:#f37ac1'>#</span>: </strong>" + dataRow.Lat.Value.ToString("n") + "<br />";
                if (dataRow.Lng.HasValue) emailMessage += "<strong>Lng <span style='color:#f37ac1'>#</span>: </strong>" + dataRow.Lng.Value.ToString("n") + "<br />";
                if (dataRow.Balance.HasValue) emailMessage += "<strong>Balance <span style='color:#f37ac1'>#</span>: </strong>" + dataRow.Balance.Value.ToString("n") + "<br />";
                if (dataRow.DefaultNfcCardFK.HasValue) emailMessage += "<strong>DefaultNfcCardFK <span style='color:#f37ac1'>#</span>: </strong>" + dataRow.DefaultNfcCardFK.Value.ToString("n") + "<br />";
                emailMessage += "<strong>IsApproved <span style='color:#f37ac1'>#</span>: </strong>" + dataRow.IsApproved + "<br />";
                emailMessage += "<strong>IsSuspended <span style='color:#f37ac1'>#</span>: </strong>" + dataRow.IsSuspended + "<br />";
                emailMessage += "<strong>IsGovt <span style='color:#f37ac1'>#</span>: </strong>" + dataRow.IsGovt + "<br />";
                if (dataRow.SysRef != null) emailMessage += "<strong>SysRef <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.SysRef) + "<br />";
                if (dataRow.OsVersion != null) emailMessage += "<strong>OsVersion <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.OsVersion) + "<br />";
                // CustomerPhoneFK is printed under the ChatCustomerIdFK label.
                if (dataRow.CustomerPhoneFK != null) emailMessage += "<strong>ChatCustomerIdFK <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.CustomerPhoneFK) + "<br />";


                var to = mobileNumber;
                var cc = await CommonBusinessLogic.GetUserEmail();
                
                await Utils.SendMail(to, cc, "", "", emailMessage, ClientName.ToUpper() + " - " + subject, true, "");
            }

            if (email != "")
            {

                await Utils.SendSMS(email, ClientName + ": Your form has been received.", "", "2929", "", "");
            }
        }

        /// <summary>
        /// Mails a UserSession summary whose subject phrase and opening sentence depend on the
        /// action.
        /// </summary>
        async public static Task SendMailUserSessionAsync(UserSession dataRow, Utils.CrudAction action, string AppPath, bool isLoginHTML = false)
        {
            var ClientName = Utils.GetClientName();

            string mobileNumber = "";
            string email = "";
            (mobileNumber, email) = await Utils.GetEmailSmsAddress(dataRow._TableName, dataRow.EntryID, mobileNumber, email);

            if (mobileNumber != "")
            {
                // All three start empty. For an action other than Create, Edit or Delete, the
                // subject phrase and opening sentence stay empty and the summary begins directly
                // with the File Number line.
                var subject = "";
                var emailMessage = "";
                var file = "";

                // Create and Edit set the same CreateEdit.html path under AppPath, while Delete
                // sets Delete.html.
                if (action == Utils.CrudAction.Create)
                {
                    subject = "New UserSession form received";
                    emailMessage = "New UserSession form has been received. Below is the summary: <br /><br />";
                    file = AppPath + ("/MailForm/UserSession/CreateEdit.html");
                }

                if (action == Utils.CrudAction.Edit)
                {
                    subject = "UserSession form updated";
                    emailMessage = "UserSession form has been updated. Below is the summary: <br /><br />";
                    file = AppPath + ("/MailForm/UserSession/CreateEdit.html");
                }

                if (action == Utils.CrudAction.Delete)
                {
                    subject = "UserSession form deleted";
                    emailMessage = "UserSession form has been deleted. Below is the summary: <br /><br />";
                    file = AppPath + ("/MailForm/UserSession/Delete.html");
                }

                // Appended with += so the field lines follow whichever opening sentence the action
                // chose.
                emailMessage += "<strong>File Number <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.EntryID) + "<br />";

                if (action == Utils.CrudAction.Create) emailMessage += "<strong>Created By <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.CreatedBy) + "<br />";
                if (action == Utils.CrudAction.Edit) emailMessage += "<strong>Updated By <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.UpdatedBy) + "<br />";
                if (action == Utils.CrudAction.Delete) emailMessage += "<strong>Updated By <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.UpdatedBy) + "<br />";

                emailMessage += "<strong>Bookmark <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.Bookmark) + "<br />";
                emailMessage += "<strong>Encrypt <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.Encrypt) + "<br />";
                // Unlike in SendMailUserDataAsync, DeviceToken is printed even when null, and the
                // label is then followed by an empty value.
                emailMessage += "<strong>DeviceToken <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.DeviceToken) + "<br />";
                emailMessage += "<strong>LastLatitude <span style='color:#f37ac1'>#</span>: </strong>" + dataRow.LastLatitude.ToString("n") + "<br />";
                emailMessage += "<strong>LastLongitude <span style='color:#f37ac1'>#</span>: </strong>" + dataRow.LastLongitude.ToString("n") + "<br />";
                // LastLocationDateTime uses the date-only pattern, so its time of day does not
                // appear in the mail.
                emailMessage += "<strong>LastLocationDateTime <span style='color:#f37ac1'>#</span>: </strong>" + dataRow.LastLocationDateTime.ToString("dd-MMM-yyyy") + "<br />";
                if (dataRow.SysRef != null) emailMessage += "<strong>SysRef <span style='color:#f37ac1'>#</span>: </strong>" + HttpUtility.HtmlEncode(dataRow.SysRef) + "<br />";


                var to = mobileNumber;
                var cc = await CommonBusinessLogic.GetUserEmail();
                
                // The subject is the upper-cased client name, a dash and the action's phrase. With
                // an unmatched action it ends in the dash and a trailing space.
                await Utils.SendMail(to, cc, "", "", emailMessage, ClientName.ToUpper() + " - " + subject, true, "");
            }
        }
    }
}
