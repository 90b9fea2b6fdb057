/*
 * Sends email and SMS notifications about changes to four kinds of ERP records: job professional
 * fees, service types, service menus and payroll manager entries. Each method first looks up the
 * email and SMS recipients for the record's table and entry id. If an email address comes back, it
 * builds an HTML body of labelled fields joined by <BR /> breaks and sends it. Separately, if an
 * SMS number comes back, it sends a short fixed text. The methods share no state and do not depend
 * on each other, so each can be called on its own.
 */
using System;
using System.Web;
using System.IO;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Web.Hosting;
using System.Security.Cryptography;
using System.Drawing;
using System.Drawing.Imaging;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Code for JobProfessionalFees

        /// <summary>
        /// Builds the fullest of the four messages, covering the job, provider, amounts, dates and
        /// references of a professional fees entry.
        /// </summary>
        public async Task JobProfessionalFeesNotification(JobProfessionalFees m, Utils.CrudAction a)
        {
            string clientName = Utils.GetClientName();
            // Both recipients start empty and are passed into GetEmailSmsAddress, which returns
            // the pair for this table and entry id; a value still empty afterwards means that
            // channel is skipped.
            string toEmail = "";
            string toSMS = "";
            (toEmail, toSMS) = await Utils.GetEmailSmsAddress(m._TableName, m.EntryID, toEmail, toSMS);

            // The email and SMS branches are independent, so a record can trigger an SMS without
            // an email, or the reverse.
            if (toEmail != "")
            {
                string mailBody = "Project Professional Fees No:  " + m.EntryID;

                // These checks compare against a single action value, so at most one actor line is
                // added; any other action value adds none.
                if (a == Utils.CrudAction.Create)
                    mailBody += "<BR />Logged by:  " + HttpUtility.HtmlEncode(m.CreatedBy);

                if (a == Utils.CrudAction.Edit)
                    mailBody += "<BR />Edited by:  " + HttpUtility.HtmlEncode(m.UpdatedBy);

                if (a == Utils.CrudAction.Delete)
                    mailBody += "<BR />Deleted by:  " + HttpUtility.HtmlEncode(m.UpdatedBy);

                // Because the body is assembled as HTML, text fields are HTML-encoded first, so a
                // value such as "A&B <x>" shows as literal text instead of being read as markup.
                mailBody += "<BR />Job:  " + HttpUtility.HtmlEncode(m.JobFK);
                mailBody += "<BR />Service Provider:  " + HttpUtility.HtmlEncode(m.ServiceProvider);
                mailBody += "<BR />Service Type:  " + HttpUtility.HtmlEncode(m.ServiceTypeFK);

                // Team size is always written, while each nullable figure below gets a line only
                // when it has a value.
                mailBody += "<BR />Team Size:  " + m.TeamSize;
                // "N2" gives thousands separators and two decimals, so 1234.5 appears as
                // "1,234.50" under an English culture.
                if (m.TurnOver.HasValue == true)
                    mailBody += "<BR />Turn Over:  " + m.TurnOver.Value.ToString("N2");

                if (m.BillingRate.HasValue == true)
                    mailBody += "<BR />Billing Rate:  " + m.BillingRate.Value.ToString("N2");
                if (m.BillingFrequencyFK.HasValue == true)
                    mailBody += "<BR />Billing Frequency:  " + m.BillingFrequencyFK.Value.ToString("N2");

                mailBody += "<BR />Amount:  " + m.Amount.ToString("N2");
                // When a currency key is set, the name is read from CurrencyCurrencyFK, so that
                // related object must be loaded; if it is null, the member access throws before
                // any mail is sent.
                if (m.CurrencyFK.HasValue != false)
                    mailBody += "<BR />Currency:  " + HttpUtility.HtmlEncode(m.CurrencyFK    + " " + m.CurrencyCurrencyFK.CurrencyName);

                // The transaction date is shown as year-month-day digits, with no time part.
                mailBody += "<BR />Transaction Date:  " + m.TransDate.ToString("yyyy-MM-dd");
                mailBody += "<BR />Reference:  " + HttpUtility.HtmlEncode(m.Reference);

                // Only null is skipped; an empty Notes string still adds an empty "Note(s):" line.
                if (m.Notes != null)
                    mailBody += "<BR />Note(s):  " + HttpUtility.HtmlEncode(m.Notes);            

                if (m.CostAllocation.HasValue == true)
                    mailBody += "<BR />Cost Allocation:  " + m.CostAllocation.Value.ToString("N2");    
                if (m.ItemCount.HasValue == true)
                    mailBody += "<BR />Item Count:  " + m.ItemCount.Value.ToString("N2");  

                if (m.SysRef != null)
                    mailBody += "<BR />Sys. Ref:  " + HttpUtility.HtmlEncode(m.SysRef);

                // The sender is set to the address that was found for the recipient.
                string fromEmail = toEmail;            

                string fromEmailPassword = await CommonBusinessLogic.GetUserEmail();

                // The subject puts the client name in upper case, so a client named "north" gives
                // "Job Professional Fees NORTH ERP".
                await Utils.SendMail(fromEmail, fromEmailPassword, "", "", mailBody, "Job Professional Fees " + clientName.ToUpper() + " ERP", true, "", new string[] { });                

                fromEmail = null;
                fromEmailPassword = null;
                mailBody = null;
            }

            // The SMS names only the client and the record type; none of the field values in the
            // email are included.
            if (toSMS != "")
                await Utils.SendSMS(toSMS, "Rendavan " + clientName + ": Job Professional Fees Transaction", "", "9421", "", "");
        }

        #endregion

        #region Code for ServiceType

        /// <summary>
        /// Follows the same lookup-then-send sequence, but the email body holds only the entry id,
        /// the actor line for the action and the service type name.
        /// </summary>
        public async Task ServiceTypeNotification(ServiceType m, Utils.CrudAction a, string note, bool flag)
        {
            string clientName = Utils.GetClientName();
            string toEmail = "";
            string toSMS = "";
            (toEmail, toSMS) = await Utils.GetEmailSmsAddress(m._TableName, m.EntryID, toEmail, toSMS);

            if (toEmail != "")
            {
                string mailBody = "Service Type No:  " + m.EntryID;

                if (a == Utils.CrudAction.Create)
                    mailBody += "<BR />Logged by:  " + HttpUtility.HtmlEncode(m.CreatedBy);

                if (a == Utils.CrudAction.Edit)
                    mailBody += "<BR />Edited by:  " + HttpUtility.HtmlEncode(m.UpdatedBy);

                if (a == Utils.CrudAction.Delete)
                    mailBody += "<BR />Deleted by:  " + HttpUtility.HtmlEncode(m.UpdatedBy);

                mailBody += "<BR />Service Type:  " + HttpUtility.HtmlEncode(m.ServiceTypeName);

                string fromEmail = toEmail;            

                string fromEmailPassword = await CommonBusinessLogic.GetUserEmail();

                // The subject follows the same pattern, for example "Service Type NORTH ERP" for a
                // client named "north".
                await Utils.SendMail(fromEmail, fromEmailPassword, "", "", mailBody, "Service Type " + clientName.ToUpper() + " ERP", true, "", new string[] { });                

                fromEmail = null;
                fromEmailPassword = null;
                mailBody = null;
            }

            if (toSMS != "")
                await Utils.SendSMS(toSMS, "Rendavan " + clientName + ": Service Type Transaction", "", "9421", "", "");
        }

        #endregion

        #region Code for ServiceMenu

        /// <summary>
        /// Same shape as the service type notification, with the service menu name as the only
        /// record field in the body.
        /// </summary>
        public async Task ServiceMenuNotification(ServiceMenu m, Utils.CrudAction a, string note, bool flag)
        {
            string clientName = Utils.GetClientName();
            string toEmail = "";
            string toSMS = "";
            (toEmail, toSMS) = await Utils.GetEmailSmsAddress(m._TableName, m.EntryID, toEmail, toSMS);

            if (toEmail != "")
            {
                string mailBody = "Service Menu No:  " + m.EntryID;

                if (a == Utils.CrudAction.Create)
                    mailBody += "<BR />Logged by:  " + HttpUtility.HtmlEncode(m.CreatedBy);

                if (a == Utils.CrudAction.Edit)
                    mailBody += "<BR />Edited by:  " + HttpUtility.HtmlEncode(m.UpdatedBy);

                if (a == Utils.CrudAction.Delete)
                    mailBody += "<BR />Deleted by:  " + HttpUtility.HtmlEncode(m.UpdatedBy);

                mailBody += "<BR />Service Menu:  " + HttpUtility.HtmlEncode(m.ServiceMenuName);

                string fromEmail = toEmail;            

                string fromEmailPassword = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(fromEmail, fromEmailPassword, "", "", mailBody, "Service Menu " + clientName.ToUpper() + " ERP", true, "", new string[] { });                

                fromEmail = null;
                fromEmailPassword = null;
                mailBody = null;
            }

            if (toSMS != "")
                await Utils.SendSMS(toSMS, "Rendavan " + clientName + ": Service Menu Transaction", "", "9421", "", "");
        }

        #endregion

        #region Code for Payroll Manager

        /// <summary>
        /// Reports which user and department a payroll manager entry applies to, along with its
        /// date range.
        /// </summary>
        public async Task PayrollManagerNotification(PayrollManager m, Utils.CrudAction a, string note, bool flag)
        {
            string clientName = Utils.GetClientName();
            string toEmail = "";
            string toSMS = "";
            (toEmail, toSMS) = await Utils.GetEmailSmsAddress(m._TableName, m.EntryID, toEmail, toSMS);

            if (toEmail != "")
            {
                string mailBody = "Payroll Manager No:  " + m.EntryID;

                if (a == Utils.CrudAction.Create)
                    mailBody += "<BR />Logged by:  " + HttpUtility.HtmlEncode(m.CreatedBy);

                if (a == Utils.CrudAction.Edit)
                    mailBody += "<BR />Edited by:  " + HttpUtility.HtmlEncode(m.UpdatedBy);

                if (a == Utils.CrudAction.Delete)
                    mailBody += "<BR />Deleted by:  " + HttpUtility.HtmlEncode(m.UpdatedBy);

                // UserDataFK and DepartmentFK are encoded and written as they are stored, so the
                // labels show the key values and not looked-up names.
                mailBody += "<BR />User Name:  " + HttpUtility.HtmlEncode(m.UserDataFK);
                mailBody += "<BR />Department Name:  " + HttpUtility.HtmlEncode(m.DepartmentFK);
                // The start date is always included in year-month-day form, even though it is
                // labelled as a month.
                mailBody += "<BR />Start Month:  " + m.StartDate.ToString("yyyy-MM-dd");
                // The end date is optional, so an entry with no end date simply has no "End Month"
                // line.
                if(m.EndDate.HasValue != false)    
                    mailBody += "<BR />End Month:  " + m.EndDate.Value.ToString("yyyy-MM-dd");
                if (m.SysRef != null)
                    mailBody += "<BR />Sys. Ref:  " + HttpUtility.HtmlEncode(m.SysRef);

                string fromEmail = toEmail;            

                string fromEmailPassword = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(fromEmail, fromEmailPassword, "", "", mailBody, "Payroll Manager " + clientName.ToUpper() + " ERP", true, "", new string[] { });                

                fromEmail = null;
                fromEmailPassword = null;
                mailBody = null;
            }

            // As in the other methods, the SMS is sent whether or not an email was sent.
            if (toSMS != "")
                await Utils.SendSMS(toSMS, "Rendavan " + clientName + ": Payroll Manager Transaction", "", "9421", "", "");
        }

        #endregion
    }
}
