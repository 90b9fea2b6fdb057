/*
 * Sends change notifications for link book, link type and loan provider records after a create,
 * edit or delete. Each notifying method reads the client name, then asks GetEmailSmsAddress for
 * the email and SMS targets of the record's table name and entry ID. If an email address comes
 * back, it builds an HTML body from the record's fields by string concatenation and mails it from
 * the current user's address. Separately, if an SMS address comes back, it sends a short fixed
 * text, so either channel, both or neither may fire.
 */
using System;
using System.Linq;
using System.Dynamic;
using System.Threading.Tasks;
using System.Security.Claims;
using System.IO;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        //LINK BOOK
        public async static Task LinkBookIPB(LinkBook linkBook, MyCode.Utils.CrudAction Action, string message, bool notify)
        {

            //Get client name
            string clientName = MyCode.Utils.GetClientName();

            //Determine whether to send mail or message based on settings
            string emailAdd = "";
            // Both addresses start empty and are passed into GetEmailSmsAddress; the returned
            // tuple replaces them, and an empty result for either one skips that channel below.
            string smsAdd = "";

            //Get email and sms settings
            (emailAdd, smsAdd) = await MyCode.Utils.GetEmailSmsAddress(linkBook._TableName, linkBook.EntryID, emailAdd, smsAdd);

            // The mail body is only built when an email target was configured for this table and
            // entry.
            if (emailAdd != "")
            {
                //Now notify
                string mailMessage = "Configuration/BankDetails/LinkBook/<br/>";
                // Every field is wrapped in <br/> tags so each value lands on its own line of the
                // HTML body.
                mailMessage += "<br/>RefID: " + linkBook.EntryID + "<br/>";
                // At most one of these three lines applies, chosen by Action: Create shows
                // CreatedBy, while Edit and Delete both show UpdatedBy. Any other action value
                // adds no actor line.
                if (Action == MyCode.Utils.CrudAction.Create) mailMessage += "<br/>Created By: " + linkBook.CreatedBy + "<br/>";
                if (Action == MyCode.Utils.CrudAction.Edit) mailMessage += "<br/>Modified by: " + linkBook.UpdatedBy + "<br/>";
                if (Action == MyCode.Utils.CrudAction.Delete) mailMessage += "<br/>Deleted by: " + linkBook.UpdatedBy + "<br/>";


                mailMessage += "<br/>UserDataFK: " + linkBook.UserDataFK + "<br/>";
                mailMessage += "<br/>IndustryTypeFK: " + linkBook.LinkTypeFK + "<br/>";
                mailMessage += "<br/>Link Address: " + linkBook.LinkAddress + "<br/>";
                // Optional fields are appended only when non-null, so a missing value leaves no
                // empty label in the mail.
                if (linkBook.Notes != null) mailMessage += "<br/> Notes: " + linkBook.Notes + "<br/>";
                mailMessage += "<br/> IsActive: " + linkBook.IsActive + "<br/>";
                mailMessage += "<br/> IsPrimary: " + linkBook.IsPrimary + "<br/>";
                if (linkBook.VerificationCode != null) mailMessage += "<br/>Verification Code: " + linkBook.VerificationCode + "<br/>";
                // Dates use a fixed 24-hour format, so a time of 9:05 pm prints as 21:05:00 after
                // the year-month-day part.
                if (linkBook.DateVerificationCodeSent != null) mailMessage += "<br/> Date Verification Code Sent: " + linkBook.DateVerificationCodeSent.Value.ToString("yyyy-MM-dd HH:mm:ss") + "<br/>";
                if (linkBook.DateCodeVerified != null) mailMessage += "<br/> Date Code Verified: " + linkBook.DateCodeVerified.Value.ToString("yyyy-MM-dd HH:mm:ss") + "<br/>";
                // CodeVerifiedBy is formatted with "0.00", so a value of 12 prints as 12.00.
                if (linkBook.CodeVerifiedBy != null) mailMessage += "<br/>Code Verified By: " + linkBook.CodeVerifiedBy.Value.ToString("0.00") + "<br/>";
                if (linkBook.SysRef != null) mailMessage += "<br/> SysRef: " + linkBook.SysRef + "<br/>";


                string toAddress = emailAdd;
                // The sender is the current user's email, fetched only when a mail is actually
                // going out.
                string fromAddress = await CommonBusinessLogic.GetUserEmail();

                
                // The subject upper-cases the client name, so a client named "north" gives "Info
                // from: NORTH Notification".
                await MyCode.Utils.SendMail(toAddress, fromAddress, "", "", mailMessage, "Info from: " + clientName.ToUpper() + " Notification", true, "");

                toAddress = null;
                fromAddress = null;
                mailMessage = null;
            }

            // The SMS is sent independently of whether an email went out, and its text carries
            // only the client name, not the record fields or the action.
            if (smsAdd != "")
            {
                await MyCode.Utils.SendSMS(smsAdd, "Info from " + clientName + " Finance: A new LinkBook has been created.", "", "0200000000", "", ""); 

            }
        }

        //LINK TYPE
        public async static Task LinkTypeIPB(LinkType entity, MyCode.Utils.CrudAction Action)
        {
        }

        /// <summary>
        /// Follows the same lookup-then-notify flow as LinkBookIPB, but the mail body carries only
        /// the link type name besides the reference and actor lines.
        /// </summary>
        public async static Task LinkTypeIPB(LinkType resource, MyCode.Utils.CrudAction Action, string message, bool notify)
        {

            //Get client name
            string clientName = MyCode.Utils.GetClientName();

            //Determine whether to send mail or message based on settings
            string emailAdd = "";
            string smsAdd = "";

            //Get email and sms settings
            (emailAdd, smsAdd) = await MyCode.Utils.GetEmailSmsAddress(resource._TableName, resource.EntryID, emailAdd, smsAdd);

            if (emailAdd != "")
            {
                //Now notify
                string mailMessage = "Configuration/BankDetails/LinkType/<br/>";
                mailMessage += "<br/>RefID: " + resource.EntryID + "<br/>";
                if (Action == MyCode.Utils.CrudAction.Create) mailMessage += "<br/>Created By: " + resource.CreatedBy + "<br/>";
                if (Action == MyCode.Utils.CrudAction.Edit) mailMessage += "<br/>Modified by: " + resource.UpdatedBy + "<br/>";
                if (Action == MyCode.Utils.CrudAction.Delete) mailMessage += "<br/>Deleted by: " + resource.UpdatedBy + "<br/>";


                // The type name is appended without a null check, so a null name simply
                // concatenates as empty text.
                mailMessage += "<br/>Link Type Name: " + resource.LinkTypeName + "<br/>";

                string toAddress = emailAdd;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();


                await MyCode.Utils.SendMail(toAddress, fromAddress, "", "", mailMessage, "Info from: " + clientName.ToUpper() + " Notification", true, "");

                toAddress = null;
                fromAddress = null;
                mailMessage = null;
            }

            // As with link books, the SMS channel depends only on the looked-up SMS address.
            if (smsAdd != "")
            {
                await MyCode.Utils.SendSMS(smsAdd, "Info from " + clientName + " Finance: A new LinkType has been created.", "", "0200000000", "", "");

            }
        }

        //LOAN PROVIDER
        public async static Task LoanProviderIPB(LoanProvider entity, MyCode.Utils.CrudAction Action)
        {
        }

        /// <summary>
        /// Uses the same notification flow for loan providers, adding the account and purpose keys
        /// and the interest rates to the mail body.
        /// </summary>
        public async static Task LoanProviderIPB(LoanProvider entity, MyCode.Utils.CrudAction Action, string message, bool notify)
        {

            //Get client name
            string clientName = MyCode.Utils.GetClientName();

            //Determine whether to send mail or message based on settings
            string emailAdd = "";
            string smsAdd = "";

            //Get email and sms settings
            (emailAdd, smsAdd) = await MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAdd, smsAdd);

            if (emailAdd != "")
            {
                //Now notify
                string mailMessage = "Configuration/BankDetails/LoanProvider<br/>";
                mailMessage += "<br/>RefID: " + entity.EntryID + "<br/>";
                if (Action == MyCode.Utils.CrudAction.Create) mailMessage += "<br/>Created By: " + entity.CreatedBy + "<br/>";
                if (Action == MyCode.Utils.CrudAction.Edit) mailMessage += "<br/>Modified by: " + entity.UpdatedBy + "<br/>";
                if (Action == MyCode.Utils.CrudAction.Delete) mailMessage += "<br/>Deleted by: " + entity.UpdatedBy + "<br/>";

                // Both foreign keys are added unconditionally, so they appear in every loan
                // provider mail regardless of action.
                mailMessage += "<br/>CustomerBankAccountFK: " + entity.CustomerBankAccountFK.ToString() + "<br/>";
                mailMessage += "<br/>LoanPurposeFK: " + entity.LoanPurposeFK.ToString() + "<br/>";
                
                if (entity.SysRef != null) mailMessage += "<br/> SysRef: " + entity.SysRef + "<br/>";

                // The monthly rate uses its default ToString, while the annual rate below uses
                // "0.00", so an annual rate of 1.5 prints as 1.50.
                if (entity.InterestRatePerMonth != null) mailMessage += "<br/> InterestRatePerMonth" + entity.InterestRatePerMonth.ToString() + "<br/>";
                if (entity.InterestRatePerAnnum != null) mailMessage += "<br/>InterestRatePerAnnum: " + entity.InterestRatePerAnnum.Value.ToString("0.00") + "<br/>";

                string toAddress = emailAdd;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();


                await MyCode.Utils.SendMail(toAddress, fromAddress, "", "", mailMessage, "Info from: " + clientName.ToUpper() + " Notification", true, "");

                toAddress = null;
                fromAddress = null;
                mailMessage = null;
            }

            if (smsAdd != "")
            {
                // The SMS text names LoanProvider and the client only, matching the fixed pattern
                // of the other two methods.
                await MyCode.Utils.SendSMS(smsAdd, "Info from " + clientName + " Finance: A new LoanProvider has been created.", "", "0200000000", "", "");

            }
        }

        //LOAN
        public async static Task LoanIPB(Loan entity, MyCode.Utils.CrudAction Action)
        {
        }

    }

}
