using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Encodes free text before it goes into the HTML body, so a value such as "&lt;b&gt;"
        /// shows as "&amp;lt;b&amp;gt;" and adds no markup. A null value becomes an empty string,
        /// not an exception.
        /// </summary>
        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        private static string HtmlText(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }
        #endif

        #region Software

        /// <summary>
        /// Builds one alert for a Software change and sends it. The mail goes first, then the SMS.
        /// Neither call is wrapped, so if the mail send throws, the SMS is never sent.
        /// </summary>
        public async Task SendEmailSoftware(Software software, Utils.CrudAction crudAction)
        {
            var clientName = Utils.GetClientName();

            string EmailAddress = "";
            string smsAddress = "";

            ////Get system reporting preferences
            (EmailAddress, smsAddress) = await Utils.GetEmailSmsAddress(software._TableName, software.EntryID, EmailAddress, smsAddress);

            if (EmailAddress != "" && EmailAddress != "")
            {
                string _bodyText;

                _bodyText = "";
                _bodyText = _bodyText + "Entry ID: " + software.EntryID + "<br>";
                // Exactly one "by" line is added for each action. Delete reports UpdatedBy, the
                // same as Edit. Any other action adds no user line.
                if (crudAction == Utils.CrudAction.Create) _bodyText = _bodyText + "Created by: " + HtmlText(software.CreatedBy) + "<br>";
                if (crudAction == Utils.CrudAction.Edit) _bodyText = _bodyText + "Updated by: " + HtmlText(software.UpdatedBy) + "<br>";
                if (crudAction == Utils.CrudAction.Delete) _bodyText = _bodyText + "Updated by: " + HtmlText(software.UpdatedBy) + "<br>";

                _bodyText = _bodyText + "Software Name: " + HtmlText(software.SoftwareName) + "<br>";
                _bodyText = _bodyText + "Manufacturer FK: " + software.ManufacturerFK + "<br>";
                // Optional fields are left out when null, so the mail never shows a label with
                // nothing after it.
                if (software.Notes != null) _bodyText = _bodyText + "Notes: " + HtmlText(software.Notes) + "<br>";
                if (software.SysRef != null) _bodyText = _bodyText + "SysRef: " + HtmlText(software.SysRef) + "<br>";

                string _emailSubject = EmailAddress;
                string _emailBcc = await CommonBusinessLogic.GetUserEmail();

                // Every record type shares this subject, so alerts are told apart only by the
                // body. The client name is upper-cased here but not in the SMS text.
                await Utils.SendMail(_emailSubject, _emailBcc, "", "", _bodyText, "System Alert: " + clientName.ToUpper() + " | Record Changes", true, "", Array.Empty<string>());
                _bodyText = null;
                _emailBcc = null;
            }


            // The SMS check is separate from the mail branch, so an SMS can go out when no mail is
            // sent.
            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, "Hi, " + clientName + " software has been updated on the system.", "", Config.TWILIO_SMS_FROM_NUMBER, "", "");
            }

        }

        #endregion

        #region Software License Deployed

        public async Task ValidateSoftwareLicenseDeployed(SoftwareLicenseDeployed softwareLicenseDeployed, Utils.CrudAction crudAction)
        {

        }

        /// <summary>
        /// Same flow as SendEmailSoftware, with the fields of a deployed licence.
        /// </summary>
        public async Task SendEmailSoftwareLicenseDeployed(SoftwareLicenseDeployed softwareLicenseDeployed, Utils.CrudAction crudAction)
        {
			var clientName = Utils.GetClientName();
            
			string EmailAddress = "";
            string smsAddress = "";

            ////Get system reporting preferences
            (EmailAddress, smsAddress) = await Utils.GetEmailSmsAddress(softwareLicenseDeployed._TableName, softwareLicenseDeployed.EntryID, EmailAddress, smsAddress);

            if (EmailAddress != "" && EmailAddress != "")
            {
                string _bodyText;

                _bodyText = "";
                _bodyText = _bodyText + "Entry ID: " + softwareLicenseDeployed.EntryID + "<br>";
                if (crudAction == Utils.CrudAction.Create) _bodyText = _bodyText + "Created by: " + HtmlText(softwareLicenseDeployed.CreatedBy) + "<br>";
                if (crudAction == Utils.CrudAction.Edit) _bodyText = _bodyText + "Updated by: " + HtmlText(softwareLicenseDeployed.UpdatedBy) + "<br>";
                if (crudAction == Utils.CrudAction.Delete) _bodyText = _bodyText + "Updated by: " + HtmlText(softwareLicenseDeployed.UpdatedBy) + "<br>";

                _bodyText = _bodyText + "License Purchased FK: " + softwareLicenseDeployed.SoftwareLicensePurchasedFK + "<br>";
                _bodyText = _bodyText + "License Count: " + softwareLicenseDeployed.LicenseCount + "<br>";
                _bodyText = _bodyText + "Device FK key: " + softwareLicenseDeployed.DeviceFK + "<br>";
                // Day comes before month. The "/" in this pattern is replaced by the current
                // culture's date separator, so the output can differ between servers.
                _bodyText = _bodyText + "Date Deployed: " + softwareLicenseDeployed.DateDeployed.ToString("dd/MM/yyyy") + "<br>";
                // AllocatedTo is nullable and is printed only when it has a value.
                if(softwareLicenseDeployed.AllocatedTo != null) _bodyText = _bodyText + "Allocated To: " + softwareLicenseDeployed.AllocatedTo.Value.ToString() + "<br>";
                if (softwareLicenseDeployed.Notes != null) _bodyText = _bodyText + "Notes: " + HtmlText(softwareLicenseDeployed.Notes) + "<br>";
                if (softwareLicenseDeployed.SysRef != null) _bodyText = _bodyText + "SysRef: " + HtmlText(softwareLicenseDeployed.SysRef) + "<br>";

                string _emailSubject = EmailAddress;
                string _emailBcc = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(_emailSubject, _emailBcc, "", "", _bodyText, "System Alert: " + clientName.ToUpper() + " | Record Changes", true, "", Array.Empty<string>());
                _bodyText = null;
                _emailBcc = null;
            }


            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, "Hi, " + clientName + " software licence deployed record has been updated on the system.", "", Config.TWILIO_SMS_FROM_NUMBER, "", "");
            }

        }

		#endregion

        #region Software License Purchased

        /// <summary>
        /// When DistributorFK is null, the record is accepted without a customer check. The
        /// crudAction argument does not change what is checked.
        /// </summary>
        public async Task ValidateSoftwareLicensePurchased(SoftwareLicensePurchased softwareLicensePurchased, Utils.CrudAction crudAction)
        {
            if(softwareLicensePurchased.DistributorFK != null)
            {
                await CommonBusinessLogic.ValidateCustomer(softwareLicensePurchased.CustomerDistributorFK);
            }
        }

        /// <summary>
        /// Same flow as SendEmailSoftware, with the fields of a purchased licence.
        /// </summary>
        public async Task SendEmailSoftwareLicensePurchased(SoftwareLicensePurchased softwareLicensePurchased, Utils.CrudAction crudAction)
        {
            var clientName = Utils.GetClientName();
            
            string EmailAddress = "";
            string smsAddress = "";

            ////Get system reporting preferences
            (EmailAddress, smsAddress) = await Utils.GetEmailSmsAddress(softwareLicensePurchased._TableName, softwareLicensePurchased.EntryID, EmailAddress, smsAddress);

            if (EmailAddress != "" && EmailAddress != "")
            {
                string _bodyText;

                _bodyText = "";
                _bodyText = _bodyText + "Entry ID: " + softwareLicensePurchased.EntryID + "<br>";
                if (crudAction == Utils.CrudAction.Create) _bodyText = _bodyText + "Created by: " + HtmlText(softwareLicensePurchased.CreatedBy) + "<br>";
                if (crudAction == Utils.CrudAction.Edit) _bodyText = _bodyText + "Updated by: " + HtmlText(softwareLicensePurchased.UpdatedBy) + "<br>";
                if (crudAction == Utils.CrudAction.Delete) _bodyText = _bodyText + "Updated by: " + HtmlText(softwareLicensePurchased.UpdatedBy) + "<br>";

                _bodyText = _bodyText + "Software FK: " + softwareLicensePurchased.SoftwareFK + "<br>";
                if (softwareLicensePurchased.Version != null) _bodyText = _bodyText + "Version: " + HtmlText(softwareLicensePurchased.Version) + "<br>";
                if(softwareLicensePurchased.DistributorFK != null) _bodyText = _bodyText + "Customer FK: " + softwareLicensePurchased.DistributorFK.Value + "<br>";
                _bodyText = _bodyText + "GRN FK: " + softwareLicensePurchased.GoodsReceivedNotesFK + "<br>";
                _bodyText = _bodyText + "License Count: " + softwareLicensePurchased.LicenseCount + "<br>";
                // The expiry line appears only when an expiry date is set. It uses the same
                // day-first pattern as the other dates.
                if (softwareLicensePurchased.LicenseExpiryDate != null) _bodyText = _bodyText + "License Expiry: " + softwareLicensePurchased.LicenseExpiryDate.Value.ToString("dd/MM/yyyy") + "<br>";
                if (softwareLicensePurchased.Notes != null) _bodyText = _bodyText + "Notes: " + HtmlText(softwareLicensePurchased.Notes) + "<br>";
                if (softwareLicensePurchased.SysRef != null) _bodyText = _bodyText + "SysRef: " + HtmlText(softwareLicensePurchased.SysRef) + "<br>";

                string _emailSubject = EmailAddress;
                string _emailBcc = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(_emailSubject, _emailBcc, "", "", _bodyText, "System Alert: " + clientName.ToUpper() + " | Record Changes", true, "", Array.Empty<string>());
                _bodyText = null;
                _emailBcc = null;
            }


            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, "Hi, " + clientName + " software license has been updated on the system.", "", Config.TWILIO_SMS_FROM_NUMBER, "", "");
            }

        }

		#endregion

        #region xSysMenuCategory

        public async Task ValidateXSysMenuCategory(XSysMenuCategory xSysMenuCategory, Utils.CrudAction crudAction)
        {
            
        }

        /// <summary>
        /// Same flow as SendEmailSoftware, with the fields of a menu category record.
        /// </summary>
        public async Task SendEmailXSysMenuCategory(XSysMenuCategory xSysMenuCategory, Utils.CrudAction crudAction)
        {
            var clientName = Utils.GetClientName();

            string EmailAddress = "";
            string smsAddress = "";

            ////Get system reporting preferences
            (EmailAddress, smsAddress) = await Utils.GetEmailSmsAddress(xSysMenuCategory._TableName, xSysMenuCategory.EntryID, EmailAddress, smsAddress);

            if (EmailAddress != "" && EmailAddress != "")
            {
                string _bodyText;

                _bodyText = "";
                _bodyText = _bodyText + "Entry ID: " + xSysMenuCategory.EntryID + "<br>";
                if (crudAction == Utils.CrudAction.Create) _bodyText = _bodyText + "Created by: " + HtmlText(xSysMenuCategory.CreatedBy) + "<br>";
                if (crudAction == Utils.CrudAction.Edit) _bodyText = _bodyText + "Updated by: " + HtmlText(xSysMenuCategory.UpdatedBy) + "<br>";
                if (crudAction == Utils.CrudAction.Delete) _bodyText = _bodyText + "Updated by: " + HtmlText(xSysMenuCategory.UpdatedBy) + "<br>";

                _bodyText = _bodyText + "SysClient FK: " + xSysMenuCategory.xSysClientFK + "<br>";
                // CategoryFK is nullable, so its line appears only when it has a value.
                // xSysClientFK is always printed.
                if(xSysMenuCategory.CategoryFK != null) _bodyText = _bodyText + "Category FK: " + xSysMenuCategory.CategoryFK.Value + "<br>";

                string _emailSubject = EmailAddress;
                string _emailBcc = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(_emailSubject, _emailBcc, "", "", _bodyText, "System Alert: " + clientName.ToUpper() + " | Record Changes", true, "", Array.Empty<string>());
                _bodyText = null;
                _emailBcc = null;
            }


            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, "Hi, " + clientName + " menu category record has been updated on the system.", "", Config.TWILIO_SMS_FROM_NUMBER, "", "");
            }

        }

        #endregion

        #region Project Deliverable Item Details

        public async Task ValidateProjectDeliverableItem(BillItemTax billItemTax, Utils.CrudAction crudAction)
        {

        }

        #endregion

    }
}
