/*
 * Builds plain-text change notices for client category, category list and client records and sends
 * them by email and SMS. Each SendChangeNotification overload follows the same path: get the
 * client name, look up an email and SMS address for the record's table name and entry ID, build a
 * body of labelled lines ending in CRLF, send mail from the current user's address, then send a
 * fixed SMS. The email and SMS are decided separately, so either, both or neither may go out.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        // send emails and sms about important information changes
        public async Task SendChangeNotification(XSysClientCategory item, CrudAction action)
        {
            // Read once and reused: upper-cased in the mail subject and as-is in the SMS text.
            var clientName = GetClientName();
            // Both addresses start empty and are replaced by the tuple from GetEmailSmsAddress; a
            // channel whose returned value is still empty is skipped below.
            var emailAddress = "";
            var smsAddress = "";
            (emailAddress, smsAddress) = await GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                // Fixed prefix; every following field is appended to it as a "Label: value" line.
                var body = "KKNBZ";

                body = body + "Category ID: " + item.EntryID + "\r\n";
                // At most one of these three actor lines is added; an action other than Create,
                // Edit or Delete adds none. For example, Edit with UpdatedBy "admin" appends
                // "Edited by: admin\r\n".
                if (action == CrudAction.Create) body = body + "Created by: " + item.CreatedBy + "\r\n";
                if (action == CrudAction.Edit) body = body + "Edited by: " + item.UpdatedBy + "\r\n";
                if (action == CrudAction.Delete) body = body + "Deleted by: " + item.UpdatedBy + "\r\n";
                // ParentFK is nullable, so the line is left out when there is no parent rather
                // than printing a blank value.
                if (item.ParentFK != null) body = body + "Parent ID: " + item.ParentFK.Value.ToString() + "\r\n";
                body = body + "Name: " + item.CategoryName + "\r\n";

                var toAddress = emailAddress;
                // The sender is the signed-in user's email, so the notice appears to come from
                // whoever made the change.
                var fromAddress = await CommonBusinessLogic.GetUserEmail();
                // The last argument starts with a CRLF and ends with the upper-cased client name,
                // e.g. a client name of "acme" gives "...Submitted From ACME-Web".
                await SendMail(toAddress, fromAddress, "", "", body, "\r\nNotifications: New Business Category info Submitted From " + clientName.ToUpper() + "-Web");
                toAddress = null;
                fromAddress = null;
                body = null;
            }

            // Checked on its own, so the SMS still goes out when no email address was found.
            if (smsAddress != "")
            {
                // The SMS text names only the client; it carries no record ID, field values or
                // action.
                await SendSMS(smsAddress, "Dear Northwind Support,\r\n In " + clientName + " a CRUB was issued", "", "9421", "", "");
            }
        }

        public static async Task OnChange(XSysClientCategoryList item, CrudAction action)
        {
        }

        /// <summary>
        /// Same flow as the category overload, for a category list entry.
        /// </summary>
        public async Task SendChangeNotification(XSysClientCategoryList item, CrudAction action, string note = "", bool flag = false)
        {
            var clientName = GetClientName();
            var emailAddress = "";
            var smsAddress = "";
            (emailAddress, smsAddress) = await GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                var body = "KKNBZX";

                body = body + "Category List ID: " + item.EntryID + "\r\n";
                if (action == CrudAction.Create) body = body + "Created by: " + item.CreatedBy + "\r\n";
                if (action == CrudAction.Edit) body = body + "Edited by: " + item.UpdatedBy + "\r\n";
                if (action == CrudAction.Delete) body = body + "Deleted by: " + item.UpdatedBy + "\r\n";

                // Both foreign keys are written every time through ToString, with no null check.
                body = body + "Category FK: " + item.CategoryFK.ToString() + "\r\n";
                body = body + "Client FK: " + item.ClientFK.ToString() + "\r\n";
                var toAddress = emailAddress;
                var fromAddress = await CommonBusinessLogic.GetUserEmail();
                await SendMail(toAddress, fromAddress, "", "", body, "\r\nNotifications: New Business Member Submitted From " + clientName.ToUpper() + "-Web");
                toAddress = null;
                fromAddress = null;
                body = null;
            }

            if (smsAddress != "")
            {
                await SendSMS(smsAddress, "Dear Northwind Support,\r\n In " + clientName + " a CRUB was issued", "", "9421", "", "");
            }
        }

        public static async Task OnChange(XSysClient item, CrudAction action)
        {
        }

        /// <summary>
        /// Same flow again, for a client record, with a much longer body.
        /// </summary>
        public async Task SendChangeNotification(XSysClient item, CrudAction action, string note = "", bool flag = false)
        {
            var clientName = GetClientName();
            var emailAddress = "";
            var smsAddress = "";

            (emailAddress, smsAddress) = await GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                var body = "KKNBZXA";

                body = body + "Client ID: " + item.EntryID + "\r\n";
                if (action == CrudAction.Create) body = body + "Created by: " + item.CreatedBy + "\r\n";
                if (action == CrudAction.Edit) body = body + "Edited by: " + item.UpdatedBy + "\r\n";
                if (action == CrudAction.Delete) body = body + "Deleted by: " + item.UpdatedBy + "\r\n";
                // SubDomain is always written, under the label "Folder Name".
                body = body + "Folder Name: " + item.SubDomain + "\r\n";
                // Reference fields like this one are appended only when not null; an empty string
                // still yields a line with a blank value.
                if ((item.CrebitUrl != null)) body = body + "Web URL: " + item.CrebitUrl + "\r\n";
                if ((item.AltUrl != null)) body = body + "Alternative URL: " + item.AltUrl + "\r\n";
                body = body + "Client Name: " + item.ClientName + "\r\n";
                if ((item.AddressLocation != null)) body = body + "Address Location: " + item.AddressLocation + "\r\n";
                if ((item.AddressCountry != null)) body = body + "Country: " + item.AddressCountry + "\r\n";
                if ((item.ClientContacts != null)) body = body + "Client Contacts: " + item.ClientContacts + "\r\n";
                if ((item.AccountOfficers != null)) body = body + "Account Officers: " + item.AccountOfficers + "\r\n";
                // Format "d" is the short date pattern of the current culture, so the text depends
                // on the server's culture settings.
                body = body + "Date Started: " + item.DateStarted.ToString("d") + "\r\n";
                // Booleans print through ToString as "True" or "False".
                body = body + "Is Suspended?: " + item.IsSuspended.ToString() + "\r\n";
                if ((item.DbName != null)) body = body + "DB Name: " + item.DbName + "\r\n";
                // Nullable numbers are read through Value only after the null check, so a missing
                // size adds no line instead of throwing.
                if (item.DbSizeGB != null) body = body + "Actual DB Size GB: " + item.DbSizeGB.Value.ToString() + "\r\n";
                if (item.ActiveUsers != null) body = body + "Current Active Users: " + item.ActiveUsers.Value.ToString() + "\r\n";
                if (item.MaxUsers != null) body = body + "Max Users: " + item.MaxUsers.Value.ToString() + "\r\n";
                if ((item.CommonDB != null)) body = body + "Global DB ID: " + item.CommonDB + "\r\n";
                if ((item.Notes != null)) body = body + "Remarks: " + item.Notes + "\r\n";
                if ((item.MenuCategoryListAdmin != null)) body = body + "Admin Menu: " + item.MenuCategoryListAdmin + "\r\n";
                if ((item.MenuCategoryListEmployee != null)) body = body + "Employee Menu: " + item.MenuCategoryListEmployee + "\r\n";
                if ((item.MenuCategoryListCustomer != null)) body = body + "Customer Menu: " + item.MenuCategoryListCustomer + "\r\n";
                if ((item.MenuCategoryListUser != null)) body = body + "User Menu: " + item.MenuCategoryListUser + "\r\n";
                // Always written, like IsSuspended, since it is not guarded by a null check.
                body = body + "Is Offline?: " + item.IsOffLine.ToString() + "\r\n";
                if ((item.SeoKeywords != null)) body = body + "SEO Keywords: " + item.SeoKeywords + "\r\n";
                if ((item.SeoDescription != null)) body = body + "SEO Description: " + item.SeoDescription + "\r\n";
                if ((item.SeoPageTitle != null)) body = body + "SEO Page Title: " + item.SeoPageTitle + "\r\n";
                if ((item.SocialLinks != null)) body = body + "Social Links: " + item.SocialLinks + "\r\n";
                if ((item.favIconUrl != null)) body = body + "Icon URL: " + item.favIconUrl + "\r\n";
                if ((item.ContactPhones != null)) body = body + "Phone Contacts: " + item.ContactPhones + "\r\n";
                if ((item.ContactEmails != null)) body = body + "Email Contances: " + item.ContactEmails + "\r\n";
                if ((item.PrivacyUrl != null)) body = body + "Privacy URL: " + item.PrivacyUrl + "\r\n";
                if ((item.TermsOfServiceUrl != null)) body = body + "Terms of service URL: " + item.TermsOfServiceUrl + "\r\n";
                if ((item.MobilePhone != null)) body = body + "Mobile Phone: " + item.MobilePhone + "\r\n";

                var toAddress = emailAddress;
                var fromAddress = await CommonBusinessLogic.GetUserEmail();
                // Sent only after the whole body is built; the subject follows the same pattern as
                // the other overloads with "Client Account".
                await SendMail(toAddress, fromAddress, "", "", body, "\r\nNotifications: New Client Account Submitted From " + clientName.ToUpper() + "-Web");
                toAddress = null;
                fromAddress = null;
                body = null;
            }

            if (smsAddress != "")
            {
                // Same fixed SMS text as the other overloads, regardless of how much the email
                // body holds.
                await SendSMS(smsAddress, "Dear Northwind Support,\r\n In " + clientName + " a CRUB was issued", "", "9421", "", "");
            }
        }

        public static async Task OnChange(XSysClientMenu item, CrudAction action)
        {
        }
    }
}
