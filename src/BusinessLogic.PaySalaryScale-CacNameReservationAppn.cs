/*
 * Builds and sends mail and SMS notices after a salary scale or a name-reservation record is
 * saved. Each sender passes the record's table name and entry id to Utils.GetEmailSmsAddress,
 * which returns a mail recipient and a phone number. An empty string for either one skips that
 * channel, so a record can get mail, SMS, both or neither. The mail body is HTML with <br> line
 * breaks. Its "by" line depends on the CrudAction.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        private async Task SendPayrollAdjustmentMail(PaySalaryScale PaySalaryScaleL, Utils.CrudAction Action)
        {
            string ClName_ = Utils.GetClientName();
            string BodyOfMail = "";
            // These empty strings are only starting values. The returned tuple replaces both.
            string SendToPhoneNumber = "";
            (BodyOfMail, SendToPhoneNumber) = await Utils.GetEmailSmsAddress(PaySalaryScaleL._TableName, PaySalaryScaleL.EntryID, BodyOfMail, SendToPhoneNumber);

            // Only the mail block depends on BodyOfMail. The SMS check below is separate.
            if (BodyOfMail != "")
            {
                string BodyOfMessage = $"Payroll Level has been saved successfully. <br>";
                BodyOfMessage += $"Salary Scale ID: {PaySalaryScaleL.EntryID}<br>";
                // Create shows CreatedBy, while Edit and Delete both show UpdatedBy. Any other
                // action adds no "by" line.
                if (Action == Utils.CrudAction.Create) BodyOfMessage += $"Created By: {PaySalaryScaleL.CreatedBy}<br>";
                if (Action == Utils.CrudAction.Edit) BodyOfMessage += $"Edited By: {PaySalaryScaleL.UpdatedBy}<br>";
                if (Action == Utils.CrudAction.Delete) BodyOfMessage += $"Deleted By: {PaySalaryScaleL.UpdatedBy}<br>";
                BodyOfMessage += $"Salary Scale Name: {PaySalaryScaleL.SalaryScaleName}<br>";
                // The flag is written with its default text form, such as "True" or "False".
                BodyOfMessage += $"Exclude Pension: {PaySalaryScaleL.IsPensionExcluded}<br>";
                string EmailAddress = BodyOfMail;
                string HREmail = await CommonBusinessLogic.GetUserEmail();
                // The subject upper-cases the client name, so "abc" becomes "HR SYSTEM - ABC -
                // PAYROLL ADJUSTMENTS ALERT". The current user's email is passed as the second
                // address.
                await Utils.SendMail(EmailAddress, HREmail, "", "", BodyOfMessage, "HR SYSTEM - " + ClName_.ToUpper() + " - PAYROLL ADJUSTMENTS ALERT", true, "");
                EmailAddress = null;
                HREmail = null;
                BodyOfMessage = null;
            }
            if (SendToPhoneNumber != "")
            {
                // The SMS uses the client name as returned, not upper-cased, and its text is fixed
                // regardless of Action.
                await Utils.SendSMS(SendToPhoneNumber, "HR SYSTEM/PAYROLL ADJUSTMENTS ALERT: " + ClName_ + " PAYROLL ADJUSTMENT DETAILS ARE UPDATED , Please Check Your Dashboard For Be Informed", "", "7669", "", "");
            }
        }
        private async Task SendCacNameReservationMail(CacNameReservation CacNameReservationL, Utils.CrudAction Action)
        {
        }
        /// <summary>
        /// Follows the same lookup-then-send path as the salary scale sender, but only adds the
        /// optional fields that hold a value.
        /// </summary>
        private async Task SendPayLevelMail(CacNameReservation CacNameReservationL, Utils.CrudAction Action, string Comment, bool IsApproved)
        {
            string ClName_ = Utils.GetClientName();
            string BodyOfMail = "";
            string SendToPhoneNumber = "";
            (BodyOfMail, SendToPhoneNumber) = await Utils.GetEmailSmsAddress(CacNameReservationL._TableName, CacNameReservationL.EntryID, BodyOfMail, SendToPhoneNumber);

            if (BodyOfMail != "")
            {
                string BodyOfMessage = $"Payroll Level has been saved successfully. <br>";
                BodyOfMessage += $"Pay Level ID: {CacNameReservationL.EntryID}<br>";
                if (Action == Utils.CrudAction.Create) BodyOfMessage += $"Created By: {CacNameReservationL.CreatedBy}<br>";
                if (Action == Utils.CrudAction.Edit) BodyOfMessage += $"Edited By: {CacNameReservationL.UpdatedBy}<br>";
                if (Action == Utils.CrudAction.Delete) BodyOfMessage += $"Deleted By: {CacNameReservationL.UpdatedBy}<br>";
                BodyOfMessage += $"Application Reference ID: {CacNameReservationL.CacNameReservationAppnFK}<br>";
                BodyOfMessage += $"Company Name: {CacNameReservationL.CompanyName}<br>";
                // "0.##" drops trailing zeros and rounds to two places: 3 prints "3", 2.5 prints
                // "2.5" and 1.456 prints "1.46".
                if (CacNameReservationL.NameCount.HasValue) BodyOfMessage += $"Name Count: {CacNameReservationL.NameCount.Value.ToString("0.##")}<br>";
                if (CacNameReservationL.CacCompanyFK.HasValue == true) BodyOfMessage += $"CAC Company FK: {CacNameReservationL.CacCompanyFK.Value.ToString("0.##")}<br>";
                // Only null omits this line. An empty SysRef still prints an empty "System ID:"
                // line.
                if (CacNameReservationL.SysRef != null) BodyOfMessage += $"System ID: {CacNameReservationL.SysRef}<br>";
                string EmailAddress = BodyOfMail;
                string HREmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(EmailAddress, HREmail, "", "", BodyOfMessage, "HR SYSTEM - " + ClName_.ToUpper() + " - PAY LEVEL ALERT", true, "");
                EmailAddress = null;
                HREmail = null;
                BodyOfMessage = null;
            }
            if (SendToPhoneNumber != "")
            {
                // Sent whenever a phone number was found, even when no mail went out.
                await Utils.SendSMS(SendToPhoneNumber, "HR SYSTEM/PAY LEVEL ALERT: " + ClName_ + " PAY LEVEL DETAILS ARE UPDATED , Please Check Your Dashboard For Be Informed", "", "7669", "", "");
            }
        }
        private async Task SendCacNameReservationMail(CacNameReservationAppn _Appn, Utils.CrudAction Action)
        {
        }
    }
}
