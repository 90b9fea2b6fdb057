/*
 * Sends change notifications for four kinds of record. Each Assign method takes a record and the
 * CRUD action done on it. It looks up email and SMS recipients by the record's table name and
 * entry ID. When an email recipient is found, it builds an HTML body listing the record's fields
 * and mails it. A fixed-text SMS is sent on its own whenever an SMS recipient is found, whether or
 * not an email went out. The methods share no state and follow the same steps, differing only in
 * the fields they list.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Drawing.Drawing2D;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds one line per field, each ended by an HTML line break. Nullable fields appear only
        /// when they hold a value. Free-text fields are HTML-encoded so their content cannot change
        /// the markup of the mail body.
        /// </summary>
        public async Task AssignCustomerGroup(CustomerGroup a, Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();
            string EmailTo = ""; string SmsTo = "";
            (EmailTo, SmsTo) = await Utils.GetEmailSmsAddress(a._TableName, a.EntryID, EmailTo, SmsTo);

            if (EmailTo != "")
            {
                string body1 = "ENTRYID: " + a.EntryID + "<br />";
                // Exactly one of these three lines applies, for Create, Edit or Delete; any other
                // action adds no user line. A delete reports UpdatedBy, so that field is read as
                // the user who deleted the record.
                if (action == Utils.CrudAction.Create) body1 += "Created By : " + a.CreatedBy.ToString() + "<br />"; 
                if (action == Utils.CrudAction.Edit) body1 += "Updated By : " + a.UpdatedBy.ToString() + "<br />"; 
                if (action == Utils.CrudAction.Delete) body1 += "Deleted By : " + a.UpdatedBy.ToString() + "<br />"; 
                // The "0" format prints a whole number with no group separators, so 12345 comes
                // out as 12345 rather than 12,345.
                if (a.ParentFK != null) body1 += "ParentFK: " + a.ParentFK.Value.ToString("0") + "<br />"; 
                // Appended with no null check, unlike the optional fields around it.
                body1 += "CustomerGroupName: " + HttpUtility.HtmlEncode(a.CustomerGroupName) + "<br />"; 
                if (a.DepartmentFK != null) body1 += "DepartmentFK: " + a.DepartmentFK.Value.ToString("0") + "<br />";  

                if (a.MemberSql != null) body1 += "MemberSql: " + HttpUtility.HtmlEncode(a.MemberSql) + "<br />";  
                if (a.Notes != null) body1 += "Notes: " + HttpUtility.HtmlEncode(a.Notes) + "<br />";  
                if (a.SysRef != null) body1 += "SysRef: " + HttpUtility.HtmlEncode(a.SysRef) + "<br />"; 
                if (a.Email != null) body1 += "Email: " + HttpUtility.HtmlEncode(a.Email) + "<br />";  
                if (a.BelongsTo != null) body1 += "BelongsTo: " + a.BelongsTo.Value.ToString("0") + "<br />";  

                string EmailFrom = EmailTo;
                // The current user's email is fetched only on this branch, so no lookup happens
                // when there is no email recipient.
                string emailFrom = await CommonBusinessLogic.GetUserEmail();
                // The looked-up recipient string goes in the first argument and the current user's
                // email in the second. The display text after the body carries the client name in
                // upper case.
                await Utils.SendMail(EmailFrom, emailFrom, "", "", body1, "Notification From " + clientName.ToUpper() + " management <notifications@mail.example>", true, "");

                EmailFrom = null; emailFrom = null; body1 = null;
            }

            // Independent of the email branch. It runs whenever SmsTo is non-empty and sends only
            // a fixed message with the client name as returned, without any of the record's
            // fields.
            if (SmsTo != "")
                await Utils.SendSMS(SmsTo, "Notification From " + clientName + " management. There is a new transaction... Please check your email ", "", "", "", "");
        }

        /// <summary>
        /// Follows the same steps for 2FA records. Timestamps pair a 24-hour clock with an AM/PM
        /// designator, so 14:05 prints as "14:05 PM" and 09:30 as "09:30 AM".
        /// </summary>
        public async Task AssignLogin2Fa(Login2Fa a, Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();
            string EmailTo = ""; string SmsTo = "";
            (EmailTo, SmsTo) = await Utils.GetEmailSmsAddress(a._TableName, a.EntryID, EmailTo, SmsTo);

            if (EmailTo != "")
            {
                string body1 = "ENTRYID: " + a.EntryID + "<br />";
                if (action == Utils.CrudAction.Create) body1 += "Created By : " + a.CreatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Edit) body1 += "Updated By : " + a.UpdatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Delete) body1 += "Deleted By : " + a.UpdatedBy.ToString() + "<br />";
                body1 += "UserDataFK: " + a.UserDataFK.ToString() + "<br />";
                // Always listed, unlike EncryptedSmsCode below, which appears only when set.
                body1 += "EncryptedSharedKey: " + HttpUtility.HtmlEncode(a.EncryptedSharedKey) + "<br />"; 
                if (a.EncryptedSmsCode != null) body1 += "EncryptedSmsCode: " + HttpUtility.HtmlEncode(a.EncryptedSmsCode) + "<br />"; 
                // The "/" in these patterns is replaced by the current culture's date separator.
                // The times are printed as stored, with no time-zone conversion.
                if (a.TimeSentBySms != null) body1 += "TimeSentBySms: " + a.TimeSentBySms.Value.ToString("dd/MM/yyyy HH:mm tt") + "<br />";  
                if (a.TimeSentByEmail != null) body1 += "TimeSentByEmail: " + a.TimeSentByEmail.Value.ToString("dd/MM/yyyy HH:mm tt") + "<br />";  
                if (a.FirstTimeKeyConfirmed != null) body1 += "FirstTimeKeyConfirmed: " + a.FirstTimeKeyConfirmed.Value.ToString("dd/MM/yyyy HH:mm tt") + "<br />";  
                if (a.LastTimeKeyConfirmed != null) body1 += "LastTimeKeyConfirmed: " + a.LastTimeKeyConfirmed.Value.ToString("dd/MM/yyyy HH:mm tt") + "<br />";  
                if (a.FirstTimeSmsConfirmed != null) body1 += "FirstTimeSmsConfirmed: " + a.FirstTimeSmsConfirmed.Value.ToString("dd/MM/yyyy HH:mm tt") + "<br />";  
                if (a.LastTimeSmsConfirmed != null) body1 += "LastTimeSmsConfirmed: " + a.LastTimeSmsConfirmed.Value.ToString("dd/MM/yyyy HH:mm tt") + "<br />";  
                // The check is for null, not zero, so a stored count of zero still appears as "0".
                if (a.KeyAttemptCount != null) body1 += "KeyAttemptCount: " + a.KeyAttemptCount.Value.ToString("0") + "<br />";  
                if (a.SmsAttemptCount != null) body1 += "SmsAttemptCount: " + a.SmsAttemptCount.Value.ToString("0") + "<br />";  

                if (a.SysRef != null) body1 += "SysRef: " + HttpUtility.HtmlEncode(a.SysRef) + "<br />"; 

                string EmailFrom = EmailTo;
                string emailFrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(EmailFrom, emailFrom, "", "", body1, "Notification From " + clientName.ToUpper() + " management <notifications@mail.example>", true, "");

                EmailFrom = null; emailFrom = null; body1 = null;
            }

            if (SmsTo != "")
                await Utils.SendSMS(SmsTo, "Notification From " + clientName + " management. There is a new transaction... Please check your email ", "", "", "", "");
        }

        /// <summary>
        /// Builds the notification for building leases. The building, landlord and tenant keys and
        /// the start date are always listed. The end date, amounts, registration date and bill link
        /// appear only when present.
        /// </summary>
        public async Task AssignAddressBuildingLease(AddressBuildingLease a, Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();
            string EmailTo = ""; string SmsTo = "";
            (EmailTo, SmsTo) = await Utils.GetEmailSmsAddress(a._TableName, a.EntryID, EmailTo, SmsTo);

            if (EmailTo != "") 
            {
                string body1 = "ENTRYID: " + a.EntryID + "<br />";
                if (action == Utils.CrudAction.Create) body1 += "Created By : " + a.CreatedBy.ToString() + "<br />"; 
                if (action == Utils.CrudAction.Edit) body1 += "Updated By : " + a.UpdatedBy.ToString() + "<br />"; 
                if (action == Utils.CrudAction.Delete) body1 += "Deleted By : " + a.UpdatedBy.ToString() + "<br />"; 
                body1 += "AddressBuildingFK: " + a.AddressBuildingFK.ToString() + "<br />"; 
                body1 += "LandlordFK: " + a.LandlordFK.ToString() + "<br />"; 
                body1 += "TenantFK: " + a.TenantFK.ToString() + "<br />";  
                // Prints the date alone, with no time part, as day, month, then four-digit year.
                body1 += "TenancyStartDate: " + a.TenancyStartDate.ToString("dd/MM/yyyy") + "<br />"; 
                if (a.TenancyEndDate != null) body1 += "TenancyEndDate: " + a.TenancyEndDate.Value.ToString("dd/MM/yyyy") + "<br />";  
                // The "0" format rounds away any fraction, so an amount of 1500.75 prints as 1501
                // and 1500.25 as 1500.
                if (a.TotalRentalAmount != null) body1 += "TotalRentalAmount: " + a.TotalRentalAmount.Value.ToString("0") + "<br />";  
                if (a.DateRegistered != null) body1 += "DateRegistered: " + a.DateRegistered.Value.ToString("dd/MM/yyyy") + "<br />";  
                if (a.StampDuty != null) body1 += "StampDuty: " + a.StampDuty.Value.ToString("0") + "<br />";  
                if (a.BillDetailsFK != null) body1 += "BillDetailsFK: " + a.BillDetailsFK.Value.ToString("0") + "<br />";  

                if (a.Notes != null) body1 += "Notes: " + HttpUtility.HtmlEncode(a.Notes) + "<br />";  
                if (a.SysRef != null) body1 += "SysRef: " + HttpUtility.HtmlEncode(a.SysRef) + "<br />"; 

                string EmailFrom = EmailTo; 
                string emailFrom = await CommonBusinessLogic.GetUserEmail();
                // Because the mail is awaited before the SMS branch, an exception from SendMail
                // ends the method and the SMS below is not sent.
                await Utils.SendMail(EmailFrom, emailFrom, "", "", body1, "Notification From " + clientName.ToUpper() + " management <notifications@mail.example>", true, "");

                EmailFrom = null; emailFrom = null; body1 = null;
            }

            if (SmsTo != "")
                await Utils.SendSMS(SmsTo, "Notification From " + clientName + " management. There is a new transaction... Please check your email ", "", "", "", "");
        }

        /// <summary>
        /// Matches AssignAddressBuildingLease except that it lists AddressLocationFK where that
        /// method lists AddressBuildingFK. Any change to the body layout has to be made in both
        /// methods.
        /// </summary>
        public async Task AssignAddressLocationLease(AddressLocationLease a, Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();
            string EmailTo = ""; string SmsTo = "";
            (EmailTo, SmsTo) = await Utils.GetEmailSmsAddress(a._TableName, a.EntryID, EmailTo, SmsTo);

            if (EmailTo != "") 
            {
                string body1 = "ENTRYID: " + a.EntryID + "<br />";
                if (action == Utils.CrudAction.Create) body1 += "Created By : " + a.CreatedBy.ToString() + "<br />";  
                if (action == Utils.CrudAction.Edit) body1 += "Updated By : " + a.UpdatedBy.ToString() + "<br />";  
                if (action == Utils.CrudAction.Delete) body1 += "Deleted By : " + a.UpdatedBy.ToString() + "<br />";  
                body1 += "AddressLocationFK: " + a.AddressLocationFK.ToString() + "<br />";  
                body1 += "LandlordFK: " + a.LandlordFK.ToString() + "<br />";  
                body1 += "TenantFK: " + a.TenantFK.ToString() + "<br />";  
                body1 += "TenancyStartDate: " + a.TenancyStartDate.ToString("dd/MM/yyyy") + "<br />";  
                if (a.TenancyEndDate != null) body1 += "TenancyEndDate: " + a.TenancyEndDate.Value.ToString("dd/MM/yyyy") + "<br />";  
                if (a.TotalRentalAmount != null) body1 += "TotalRentalAmount: " + a.TotalRentalAmount.Value.ToString("0") + "<br />";   
                if (a.DateRegistered != null) body1 += "DateRegistered: " + a.DateRegistered.Value.ToString("dd/MM/yyyy") + "<br />";  
                // Uses the same whole-number format, so a stamp duty of 250.6 prints as 251.
                if (a.StampDuty != null) body1 += "StampDuty: " + a.StampDuty.Value.ToString("0") + "<br />";  
                if (a.BillDetailsFK != null) body1 += "BillDetailsFK: " + a.BillDetailsFK.Value.ToString("0") + "<br />";  

                if (a.Notes != null) body1 += "Notes: " + HttpUtility.HtmlEncode(a.Notes) + "<br />";  
                if (a.SysRef != null) body1 += "SysRef: " + HttpUtility.HtmlEncode(a.SysRef) + "<br />";  

                string EmailFrom = EmailTo;
                string emailFrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(EmailFrom, emailFrom, "", "", body1, "Notification From " + clientName.ToUpper() + " management <notifications@mail.example>", true, "");

                EmailFrom = null; emailFrom = null; body1 = null;
            }

            // Depends on the email branch having finished without throwing. Otherwise it runs
            // whenever SmsTo is non-empty, even if no mail was built.
            if (SmsTo != "")
                await Utils.SendSMS(SmsTo, "Notification From " + clientName + " management. There is a new transaction... Please check your email ", "", "", "", "");
        }

    }
}
