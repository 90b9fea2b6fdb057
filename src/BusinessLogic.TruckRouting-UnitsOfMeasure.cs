using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;
using System.Collections.Generic;

namespace ErpWeb.Services.Models
{ 

    /// <summary>
    /// Per-entity hooks for create, edit and delete. Validate methods throw to reject a record.
    /// Notify methods send an HTML mail and an SMS notice about the record.
    /// </summary>
    public partial class BusinessLogic
    {
        /// <summary>
        /// Record values go into an HTML mail body. Encoding turns &lt;, &gt;, &amp; and quotes
        /// into entities so stored text shows as text and not markup. A null value becomes empty
        /// text.
        /// </summary>
        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        private static string HtmlText(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }
        #endif

        /// <summary>
        /// Mails a field list for a truck routing record. Optional fields are added only when they
        /// hold a value. The e-mail and SMS parts are checked separately, so either, both or
        /// neither may be sent.
        /// </summary>
        private async Task NotifyTruckRoutingAsync(TruckRouting entity, Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();

            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                string message = "details:<br />";
                message += "EntryID: " + entity.EntryID.ToString() + "<br />";
                // Create reports the creator; Edit and Delete both report UpdatedBy.
                if (action == Utils.CrudAction.Create) message += "CreatedBy: " + entity.CreatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Edit) message += "UpdatedBy: " + entity.UpdatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Delete) message += "UpdatedBy: " + entity.UpdatedBy.ToString() + "<br />";
                message += "WasteTruckFK: " + entity.WasteTruckFK.ToString() + "<br />";
                message += "AddressStreetFK: " + entity.AddressStreetFK.ToString() + "<br />";
                // 24-hour clock with a fixed field order, for example 14:05:09, regardless of
                // server culture.
                message += "ArrivalDateTime: " + entity.ArrivalDateTime.ToString("yyyy-MM-dd HH:mm:ss") + "<br />";
                if (entity.DepartureDateTime != null) message += "DepartureDateTime: " + entity.DepartureDateTime.Value.ToString("yyyy-MM-dd HH:mm:ss") + "<br />";
                // Up to eight decimals with trailing zeros dropped: 2.50 prints as "2.5" and 3
                // prints as "3".
                if (entity.DriverFK != null) message += "DriverFK: " + entity.DriverFK.Value.ToString("0.########") + "<br />";
                if (entity.SysRef != null) message += "SysRef: " + HtmlText(entity.SysRef) + "<br />";
                string email = emailAddress;

                string userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject uses the upper-cased client name, while the SMS text uses it as
                // returned.
                await Utils.SendMail(email, userEmail, "", "", message, "Notification of " + clientName.ToUpper() + " - Truck Routing (Waste Center)", true, "", new string[0] { });

                email = null;
                userEmail = null;
                message = null;
            }
            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, "Notification Of " + clientName + " - TtruckRouting (Waste center)", "", "1041", "", "");
            }
        }

        private async Task ValidateTypeOfConfidentialReportAsync(TypeOfConfidentialReport entity, Utils.CrudAction action)
        {
        }

        private async Task NotifyTypeOfConfidentialReportAsync(TypeOfConfidentialReport entity, Utils.CrudAction action, string Email, bool Sms)
        {
            string clientName = Utils.GetClientName();

            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                string message = "details:<br />";
                message += "EntryID: " + entity.EntryID.ToString() + "<br />";
                if (action == Utils.CrudAction.Create) message += "CreatedBy: " + entity.CreatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Edit) message += "UpdatedBy: " + entity.UpdatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Delete) message += "UpdatedBy: " + entity.UpdatedBy.ToString() + "<br />";
                message += "Name: " + HtmlText(entity.TypeOfConfidentialReportName) + "<br />";
                string email = emailAddress;

                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(email, userEmail, "", "", message, "Notification of " + clientName.ToUpper() + " - Type of confidential report", true, "", new string[0] { });

                email = null;
                userEmail = null;
                message = null;
            }
            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, "Notification Of " + clientName + " - TypeOfConfidentialReport", "", "1041", "", "");
            }
        }

        private async Task ValidateTypeOfCrimeAsync(TypeOfCrime entity, Utils.CrudAction action)
        {
        }

        private async Task NotifyTypeOfCrimeAsync(TypeOfCrime entity, Utils.CrudAction action, string Email, bool Sms)
        {
            string clientName = Utils.GetClientName();

            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                string message = "details:<br />";
                message += "EntryID: " + entity.EntryID.ToString() + "<br />";
                if (action == Utils.CrudAction.Create) message += "CreatedBy: " + entity.CreatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Edit) message += "UpdatedBy: " + entity.UpdatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Delete) message += "UpdatedBy: " + entity.UpdatedBy.ToString() + "<br />";
                message += "Name: " + HtmlText(entity.TypeOfCrimeName) + "<br />";
                string email = emailAddress;

                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(email, userEmail, "", "", message, "Notification of " + clientName.ToUpper() + " - Type of crime", true, "", new string[0] { });

                email = null;
                userEmail = null;
                message = null;
            }
            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, "Notification Of " + clientName + " - TypeOfCrime", "", "1041", "", "");
            }
        }

        private async Task ValidateUnitsOfMeasureAsync(UnitsOfMeasure entity, Utils.CrudAction action)
        {
        }

        private async Task NotifyUnitsOfMeasureAsync(UnitsOfMeasure entity, Utils.CrudAction action, string Email, bool Sms)
        {
            string clientName = Utils.GetClientName();

            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                string message = "details:<br />";
                message += "EntryID: " + entity.EntryID.ToString() + "<br />";
                if (action == Utils.CrudAction.Create) message += "CreatedBy: " + entity.CreatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Edit) message += "UpdatedBy: " + entity.UpdatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Delete) message += "UpdatedBy: " + entity.UpdatedBy.ToString() + "<br />";
                if (entity.ParentFK != null) message += "Compatible: " + entity.ParentFK.Value.ToString("0.########") + "<br />";
                message += "Name: " + HtmlText(entity.UnitsOfMeasureName) + "<br />";
                if (entity.EquivParentQuantity != null) message += "EquivParentQuantity: " + entity.EquivParentQuantity.Value.ToString("0.########") + "<br />";
                if (entity.SysRef != null) message += "SysRef: " + HtmlText(entity.SysRef) + "<br />";
                string email = emailAddress;

                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(email, userEmail, "", "", message, "Notification of " + clientName.ToUpper() + " - Units of measure", true, "", new string[0] { });

                email = null;
                userEmail = null;
                message = null;
            }
            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, "Notification Of " + clientName + " - UnitsOfMeasure", "", "1041", "", "");
            }
        }

        private async Task ValidateUserDataAsync(UserData entity, Utils.CrudAction action)
        {
            // Deletes skip the password and age rules, so an existing record can always be
            // removed.
            if (action == Utils.CrudAction.Delete)
            {
                return;
            }

            if (entity.Password == null)
            {
                throw new Exception("Password Is Required For Record: " + entity.Email);
            }
            // Whole-year age. Someone turning 18 later this year gets a year difference of 18, but
            // this year's birthday is still ahead, so age drops to 17 and the record is rejected.
            // For a 29 February birthday, AddYears lands on 28 February in non-leap years, which
            // then counts as the birthday.
            int age = DateTime.Now.Year - entity.BirthDate.Year;
            if (DateTime.Now.Date < entity.BirthDate.Date.AddYears(age)) age--;
            if (age < 18)
            {
                throw new Exception("Age Must Be At Least 18 Years.");
            }
        }

        private async Task NotifyUserDataAsync(UserData entity, Utils.CrudAction action, string Email, bool Sms)
        {
            string clientName = Utils.GetClientName();

            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                string message = "details:<br />";
                message += "EntryID: " + entity.EntryID.ToString() + "<br />";
                if (action == Utils.CrudAction.Create) message += "CreatedBy: " + entity.CreatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Edit) message += "UpdatedBy: " + entity.UpdatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Delete) message += "UpdatedBy: " + entity.UpdatedBy.ToString() + "<br />";
                // Name, Email and Role are always listed. A null value prints as an empty field.
                if (true) message += "Name: " + HtmlText(entity.Name) + "<br />";
                if (true) message += "Email: " + HtmlText(entity.Email) + "<br />";
                if (true) message += "Role: " + HtmlText(entity.Role) + "<br />";
                if (entity.RegistryDate != null) message += "RegistryDate: " + entity.RegistryDate.Value.ToString("yyyy-MM-dd HH:mm:ss") + "<br />";
                if (entity.Locked != null) message += "Locked: " + HtmlText(entity.Locked) + "<br />";
                if (entity.MobileNumber != null) message += "MobileNumber: " + HtmlText(entity.MobileNumber) + "<br />";
                if (entity.LanguageCode != null) message += "LanguageCode: " + HtmlText(entity.LanguageCode) + "<br />";
                if (entity.RecordsPage != null) message += "RecordsPage: " + HtmlText(entity.RecordsPage) + "<br />";
                if (entity.GroupRecordsPage != null) message += "GroupRecordsPage: " + HtmlText(entity.GroupRecordsPage) + "<br />";
                if (entity.CounterReportRecords != null) message += "CounterReportRecords: " + entity.CounterReportRecords.Value.ToString("0.########") + "<br />";
                if (entity.IntervalCounterReport != null) message += "IntervalCounterReport: " + entity.IntervalCounterReport.Value.ToString("0.########") + "<br />";
                if (entity.BirthDate != null) message += "BirthDate: " + entity.BirthDate.ToString("yyyy-MM-dd") + "<br />";
                if (entity.SysRef != null) message += "SysRef: " + HtmlText(entity.SysRef) + "<br />";

                // Each attachment adds an inline image, a download link or a not-found line after
                // the user fields.
                ICollection<UserDataAttachment> Rp = await CommonBusinessLogic.RetrieveNestedRecords_UserDataAttachmentUserFK(entity.EntryID, entity.CreatedBy);
                foreach (UserDataAttachment record in Rp)
                {
                    string rPath = record.Path;
                    string fName = record.FileName;
                    // Plain string concatenation, so the separator must come from the end of the
                    // repository path or the start of the stored path.
                    string path = Host.DataRepository + rPath;
                    // A file missing on disk gets a text line in the mail instead of a link.
                    bool exists = File.Exists(path);

                    string url = Utils.GetConfigValue("Host.Url", null, null, null, " ", " ");
                    // Drop one trailing slash so joining with "/MyApplication/..." does not give a
                    // double slash.
                    if (url.EndsWith("/")) url = url.Substring(0, url.Length - 1);

                    if (exists)
                    {
                        // Only these four extensions are shown inline as 100-pixel-wide images.
                        // The check ignores case. Every other existing file gets a plain download
                        // link instead.
                        if (fName.ToLower().EndsWith(".jpeg") || fName.ToLower().EndsWith(".jpg") || fName.ToLower().EndsWith(".png") || fName.ToLower().EndsWith(".gif"))
                        {
                            // The '=' inside QueryString is pre-escaped as %3D so "EntryID=<id>"
                            // stays one parameter value. The path is escaped so '&' or '=' in it
                            // cannot split the query. The whole URL is then HTML-encoded for the
                            // attribute, turning '&' into "&amp;", which the mail client decodes
                            // back.
                            message += "<img src=\"" + WebUtility.HtmlEncode(url + "/MyApplication/Download?TableName=UserDataAttachment&QueryString=EntryID%3D" + record.EntryID.ToString() + "&a=" + Uri.EscapeDataString(rPath ?? "")) + "\" width=\"100\" />";
                        }
                        else
                        {
                            message += "<a href=\"" + WebUtility.HtmlEncode(url + "/MyApplication/Download?TableName=UserDataAttachment&QueryString=EntryID%3D" + record.EntryID.ToString() + "&a=" + Uri.EscapeDataString(rPath ?? "")) + "\">Download</a>";
                        }
                    }
                    else
                    {
                        message += "FILE NOT FOUND TO ATTATCH - " + HtmlText(rPath) + "<br />";
                    }
                }

                string email = emailAddress;

                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(email, userEmail, "", "", message, "Notification of " + clientName.ToUpper() + " - User data", true, "", new string[0] { });

                email = null;
                userEmail = null;
                message = null;
            }
            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, "Notification Of " + clientName + " - UserData", "", "1041", "", "");
            }
        }
    }
}
