/*
 * Builds and sends change notifications for VAT input tax, VAT output tax and vehicle records.
 * Each method asks Utils.GetEmailSmsAddress for the email and mobile tied to the record's table
 * and EntryID. If an email comes back, it builds an HTML body from the record's fields,
 * HTML-encoding the free-text ones, and mails it with the current user's address copied. If a
 * mobile number comes back, it sends a fixed SMS. For vehicles, the email also gets links to
 * attachment files on disk, mapped from the server folder to the request's host.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends notification to HQB user for Vat Input Tax Record
        /// </summary>
        /// <param name="vatIn">Saved Vat Input Tax</param>
        /// <param name="actionType">Create/Edit/Delete</param>
        public async Task VatInNotesAndAlerts(VatIn vatIn, Utils.CrudAction actionType)
        {
            // The client name goes into the email subject (upper-cased) and into the SMS text.
            string client = Utils.GetClientName();

            // Both start as "" and are passed into the lookup; the later checks against "" decide
            // whether each channel is used.
            string email = "";
            string mobile = "";

            //Check for HQB User send email and sms accordingly
            (email, mobile) = await Utils.GetEmailSmsAddress(vatIn._TableName, vatIn.EntryID, email, mobile);

            // The email body is built only when the lookup produced a non-empty address.
            if (email != "")
            {
                // EntryID is added without encoding; the string fields that follow are passed
                // through HtmlEncode before being added.
                string EmailMessage = "<p>Vat Input Tax ID : <strong>" + vatIn.EntryID + "</strong>";
                // At most one of these three lines matches the action; any other action adds no
                // actor line. Edit and Delete both report UpdatedBy.
                if (actionType == Utils.CrudAction.Create) EmailMessage += "<p>Created by : " + System.Web.HttpUtility.HtmlEncode(vatIn.CreatedBy) + "</strong>";
                if (actionType == Utils.CrudAction.Edit) EmailMessage += "<p>Modified by : " + System.Web.HttpUtility.HtmlEncode(vatIn.UpdatedBy) + "</strong>";
                if (actionType == Utils.CrudAction.Delete) EmailMessage += "<p>Deleted by : " + System.Web.HttpUtility.HtmlEncode(vatIn.UpdatedBy) + "</strong>";
                EmailMessage += "<p>VAT Retrun ID : " + vatIn.VatFilingFK + "</strong>";
                EmailMessage += "<p>" + System.Web.HttpUtility.HtmlEncode(vatIn.TransRef) + "</strong>";

                // The date is written as year-month-day whatever the culture, so the 5th of March
                // 2024 reads 2024-03-05.
                if (vatIn.TransactionDate != null) EmailMessage += "<p>Transaction Date : " + vatIn.TransactionDate.Value.ToString("yyyy-MM-dd") + "</strong>";
                // The customer name comes from the corporate or the non-corporate navigation
                // record, whichever key is set; if both are set, both lines are added.
                if (vatIn.CustomerFK != null)
                {
                    if (vatIn.CustomerCustomerFK.CorporateFK != null) EmailMessage += "<p>Customer Name : " + System.Web.HttpUtility.HtmlEncode(vatIn.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "</strong>";
                    if (vatIn.CustomerCustomerFK.NoncorporateFK != null) EmailMessage += "<p>Customer Name : " + System.Web.HttpUtility.HtmlEncode(vatIn.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "</strong>";
                }
                    
                // The "n" format adds group separators and culture-default decimals, so under
                // en-US a key of 5 reads "5.00" and 1234 reads "1,234.00".
                if (vatIn.IncomeSourceFK != null) EmailMessage += "<p>Income Source Type : " + vatIn.IncomeSourceFK.Value.ToString("n") + "</strong>";
                // Reads the loaded currency navigation whenever CurrencyFK is set and shows the
                // key and name joined by a slash, e.g. "3/Euro".
                if (vatIn.CurrencyFK != null) EmailMessage += "<p>Currency : " + vatIn.CurrencyFK.ToString() + "/" + System.Web.HttpUtility.HtmlEncode(vatIn.CurrencyCurrencyFK.CurrencyName) + "</strong>";
                // GrossAmount has no null check here and always appears in the body.
                EmailMessage += "<p>Gross Amount : " + vatIn.GrossAmount.ToString("n") + "</strong>";
                if (vatIn.VatIncluded != null) EmailMessage += "<p>VAT Amount : " + vatIn.VatIncluded.Value.ToString("n") + "</strong>";
                if (vatIn.SettlementTypeFK != null) EmailMessage += "<p>Settlement Type : " + vatIn.SettlementTypeFK.Value.ToString("n") + "</strong>";

                if (vatIn.SysRef != null) EmailMessage += "<p>System Reference : " + System.Web.HttpUtility.HtmlEncode(vatIn.SysRef) + "</strong>";
                if (vatIn.IceCheckFK != null) EmailMessage += "<p>Sales Type : " + vatIn.IceCheckFK.Value.ToString("n") + "</strong>";

                string messageTo = email;
                // The current user's email becomes the copy address, so the editor also receives
                // the notice.
                string messageCopyTo = await CommonBusinessLogic.GetUserEmail();
                // The subject puts the client name in upper case, so client "abc" gives
                // "Notification from ABC HQB Account".
                await Utils.SendMail(messageTo, messageCopyTo, "", "", EmailMessage, "Notification from " + client.ToUpper() + " HQB Account", true);
            }

            // The SMS does not depend on the email branch; its text says "modified" for every
            // action type.
            if (mobile != "")
            {
                await Utils.SendSMS(mobile, "Vat Input Tax record has been modified by " + client + " Mobile User Account");
            }

            return;
        }

        /// <summary>
        /// Sends notification to HQB user for Vat Output Tax Record
        /// </summary>
        /// <param name="vatOut">Saved Vat Output Tax</param>
        /// <param name="actionType">Create/Edit/Delete</param>
        public async Task VatOutNotesAndAlerts(VatOut vatOut, Utils.CrudAction actionType, string remarks, bool notify)
        {
            // Same flow as the input-tax method, but the body lists supplier and expenditure
            // source instead of customer and income source.
            string client = Utils.GetClientName();

            string email = "";
            string mobile = "";

            //Check for HQB User send email and sms accordingly
            (email, mobile) = await Utils.GetEmailSmsAddress(vatOut._TableName, vatOut.EntryID, email, mobile);

            // Only a non-empty address from the lookup leads to building and sending the email.
            if (email != "")
            {
                string EmailMessage = "<p>Vat Output Tax ID : <strong>" + vatOut.EntryID + "</strong>";
                if (actionType == Utils.CrudAction.Create) EmailMessage += "<p>Created by : " + System.Web.HttpUtility.HtmlEncode(vatOut.CreatedBy) + "</strong>";
                if (actionType == Utils.CrudAction.Edit) EmailMessage += "<p>Modified by : " + System.Web.HttpUtility.HtmlEncode(vatOut.UpdatedBy) + "</strong>";
                if (actionType == Utils.CrudAction.Delete) EmailMessage += "<p>Deleted by : " + System.Web.HttpUtility.HtmlEncode(vatOut.UpdatedBy) + "</strong>";
                EmailMessage += "<p>VAT Retrun ID : " + vatOut.VatFilingFK + "</strong>";
                EmailMessage += "<p>" + System.Web.HttpUtility.HtmlEncode(vatOut.TransRef) + "</strong>";

                if (vatOut.TransactionDate != null) EmailMessage += "<p>Transaction Date : " + vatOut.TransactionDate.Value.ToString("yyyy-MM-dd") + "</strong>";
                // Supplier is a numeric value, so it is shown with the "n" number format rather
                // than as a name.
                if (vatOut.Supplier != null) EmailMessage += "<p>Supplier : " + vatOut.Supplier.Value.ToString("n") + "</strong>";
                if (vatOut.ExpenditureSourceFK != null) EmailMessage += "<p>Expenditure Source Type : " + vatOut.ExpenditureSourceFK.Value.ToString("n") + "</strong>";
                if (vatOut.CurrencyFK != null) EmailMessage += "<p>Currency : " + vatOut.CurrencyFK.ToString() + "/" + System.Web.HttpUtility.HtmlEncode(vatOut.CurrencyCurrencyFK.CurrencyName) + "</strong>";
                EmailMessage += "<p>Gross Amount : " + vatOut.GrossAmount.ToString("n") + "</strong>";
                if (vatOut.VatIncluded != null) EmailMessage += "<p>VAT Amount : " + vatOut.VatIncluded.Value.ToString("n") + "</strong>";
                if (vatOut.SettlementTypeFK != null) EmailMessage += "<p>Settlement Type : " + vatOut.SettlementTypeFK.Value.ToString("n") + "</strong>";

                if (vatOut.SysRef != null) EmailMessage += "<p>System Reference : " + System.Web.HttpUtility.HtmlEncode(vatOut.SysRef) + "</strong>";
                // The value comes from IcePaymentFK and is shown under the label "Sales Type".
                if (vatOut.IcePaymentFK != null) EmailMessage += "<p>Sales Type : " + vatOut.IcePaymentFK.Value.ToString("n") + "</strong>";


                string messageTo = email;
                // Copies the acting user, as in the input-tax notice.
                string messageCopyTo = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(messageTo, messageCopyTo, "", "", EmailMessage, "Notification from " + client.ToUpper() + " HQB Account", true);
                
            }

            // Sent whenever a mobile number was found, whether or not an email was sent.
            if (mobile != "")
            {
                await Utils.SendSMS(mobile, "Vat Output Tax record has been modified by " + client + " Mobile User Account");
            }

            return;
        }

        /// <summary>
        /// Sends notification to HQB user for Vehicle Tax Record
        /// </summary>
        /// <param name="vehicle">Saved Vehicle Record</param>
        /// <param name="actionType">Create/Edit/Delete</param>
        public async Task VehicleNotesAndAlerts(Vehicle vehicle, Utils.CrudAction actionType, string remarks, bool notify)
        {
            // Besides the field list, this variant appends links to non-cancelled attachments
            // whose files exist in the record's attachment folder.
            string client = Utils.GetClientName();

            string email = "";
            string mobile = "";

            //Check for HQB User send email and sms accordingly
            (email, mobile) = await Utils.GetEmailSmsAddress(vehicle._TableName, vehicle.EntryID, email, mobile);

            if (email != "")
            {
                string EmailMessage = "<p>Vehicle Record ID : <strong>" + vehicle.EntryID + "</strong>";
                if (actionType == Utils.CrudAction.Create) EmailMessage += "<p>Created by : " + System.Web.HttpUtility.HtmlEncode(vehicle.CreatedBy) + "</strong>";
                if (actionType == Utils.CrudAction.Edit) EmailMessage += "<p>Modified by : " + System.Web.HttpUtility.HtmlEncode(vehicle.UpdatedBy) + "</strong>";
                if (actionType == Utils.CrudAction.Delete) EmailMessage += "<p>Deleted by : " + System.Web.HttpUtility.HtmlEncode(vehicle.UpdatedBy) + "</strong>";

                EmailMessage += "<p>Chassis Numbber : " + System.Web.HttpUtility.HtmlEncode(vehicle.ChassisNumber) + "</strong>";
                if (vehicle.TagID != null) EmailMessage += "<p>Number Plate Number : " + System.Web.HttpUtility.HtmlEncode(vehicle.TagID) + "</strong>";
                // The type and model keys are printed with plain ToString, not the "n" format, so
                // no decimals are added.
                EmailMessage += "<p>Vehicle Type : " + vehicle.VehicleTypeFK.ToString() + "</strong>";
                EmailMessage += "<p>Model : " + vehicle.VehicleModelFK.ToString() + "</strong>";
                if (vehicle.VehicleColorFK != null) EmailMessage += "<p>Color : " + vehicle.VehicleColorFK.Value.ToString("n") + "</strong>";
                // The boolean prints as "True" or "False"; the same holds for Right Hand Drive
                // below.
                EmailMessage += "<p>Private Use : " + vehicle.IsPrivateUse.ToString() + "</strong>";
                if (vehicle.RegistrationNumber != null) EmailMessage += "<p>Registration Number : " + System.Web.HttpUtility.HtmlEncode(vehicle.RegistrationNumber) + "</strong>";
                if (vehicle.EngineNumber != null) EmailMessage += "<p>Engine Number : " + System.Web.HttpUtility.HtmlEncode(vehicle.EngineNumber) + "</strong>";
                if (vehicle.SeatingCapacity != null) EmailMessage += "<p>Seating Capacity : " + vehicle.SeatingCapacity.Value.ToString("n") + "</strong>";
                
                if (vehicle.DateImported != null) EmailMessage += "<p>Import Date : " + vehicle.DateImported.Value.ToString("yyyy-MM-dd") + "</strong>";
                if (vehicle.CifValue != null) EmailMessage += "<p>CIF Value : " + vehicle.CifValue.Value.ToString("n") + "</strong>";
                if (vehicle.CurrencyFK != null) EmailMessage += "<p>Currency : " + vehicle.CurrencyFK.ToString() + "/" + System.Web.HttpUtility.HtmlEncode(vehicle.CurrencyCurrencyFK.CurrencyName) + "</strong>";
                if (vehicle.CustomsDutyFK != null) EmailMessage += "<p>Customs Duty : " + vehicle.CustomsDutyFK.Value.ToString("n") + "</strong>";

                EmailMessage += "<p>Right Hand Drive : " + vehicle.IsRightHandDrive.ToString() + "</strong>";
                if (vehicle.Notes != null) EmailMessage += "<p>Notes : " + System.Web.HttpUtility.HtmlEncode(vehicle.Notes) + "</strong>";
                if (vehicle.SysRef != null) EmailMessage += "<p>System Reference : " + System.Web.HttpUtility.HtmlEncode(vehicle.SysRef) + "</strong>";
                if (vehicle.YearOfManufacture != null) EmailMessage += "<p>Year of Manufacture : " + vehicle.YearOfManufacture.ToString() + "</strong>";

                if (vehicle.ParentFK != null) EmailMessage += "<p>Parent Record : " + vehicle.ParentFK.Value.ToString("n") + "</strong>";

                // The string argument is appended as an extra SQL condition that limits the query
                // to rows where TransCancelled is 0. Here the result only decides whether the
                // attachment section is considered at all.
                IEnumerable<VehicleAttachment> vehicleAttachments = await vehicle.VehicleAttachmentVehicleFKs(" AND TransCancelled = 0 ");
                if (vehicleAttachments.Any())
                {
                    vehicleAttachments = null;
                    // The folder is keyed by client and record, e.g. client "abc" and EntryID 42
                    // map ~/Attachments/Vehicle/abc/42 to a physical path.
                    string attachmentPath = System.Web.HttpContext.Current.Server.MapPath(@"~/Attachments/Vehicle/" + client + @"/" + vehicle.EntryID);
                    if (System.IO.Directory.Exists(attachmentPath))
                    {
                        // The heading is added whenever the folder exists, even if no file in the
                        // loop below turns out to match.
                        EmailMessage += "<p>Vehicle Attachments : </p>";

                        string localPath = System.Web.HttpContext.Current.Server.MapPath(@"~/");
                        string requestPath = System.Web.HttpContext.Current.Request.Url.Scheme + @"://" + System.Web.HttpContext.Current.Request.Url.Authority + @"/";

                        string remotePath = attachmentPath.Replace(localPath, requestPath).Replace(@"\", @"/");

                        // The attachment rows are queried again with the same filter to get the
                        // collection that is walked below.
                        ICollection<VehicleAttachment> vehicleAttachment = await vehicle.VehicleAttachmentVehicleFKs(" AND TransCancelled = 0 ");
                        foreach (var eAttachment in vehicleAttachment)
                        {
                            // Skips null entries and rows whose file is not in the folder, so
                            // every link added points to a file that exists.
                            if (eAttachment is null || !System.IO.File.Exists(System.IO.Path.Combine(attachmentPath, eAttachment.Filename))) continue;

                            // UrlEncode writes spaces as '+'. Each '+' is then rewritten as %20.
                            string attachementURL = remotePath + @"/" + System.Web.HttpUtility.UrlEncode(eAttachment.Filename).Replace(@"+", "%20");
                            // The URL is attribute-encoded inside href and HTML-encoded as the
                            // visible link text.
                            EmailMessage += @"<br />" + @"<a href='" + System.Web.HttpUtility.HtmlAttributeEncode(attachementURL) + @"'>" + System.Web.HttpUtility.HtmlEncode(attachementURL) + @"</a>";
                            attachementURL = null;
                        }
                    }
                    attachmentPath = null;
                }

                string messageTo = email;
                string messageCopyTo = await CommonBusinessLogic.GetUserEmail();
                // Sent once with the full body, attachment links included, copying the current
                // user.
                await Utils.SendMail(messageTo, messageCopyTo, "", "", EmailMessage, "Notification from " + client.ToUpper() + " HQB Account", true);
            }

            if (mobile != "")
            {
                // A fixed text that names only the client, not the record.
                await Utils.SendSMS(mobile, "Vehicle record has been modified by " + client + " Mobile User Account");
            }

            return;
        }

    }
}
